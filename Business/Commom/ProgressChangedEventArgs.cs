/*
 * Immutable event data carrying a progress value, a text and a maximum, all fixed by the
 * constructor; ToString gives only the progress value.
 */
using System;
namespace Business.Commom
{
    public class ProgressChangedEventArgs : EventArgs
    {
        private readonly int _progressPercentage;
        private readonly string _progresstext;
        private readonly int _progressmax;

        public ProgressChangedEventArgs(int progressPercentage, string progressText, int progressmax)
        {
            _progressPercentage = progressPercentage;
            _progresstext = progressText;
            _progressmax = progressmax;
        }
        /// <summary>
        /// Holds whatever number the sender passes; ZenveVikUpdateApp passes a stage index from 0
        /// to 6 rather than a percentage, with ProgressMax left at 0.
        /// </summary>
        public int ProgressPercentage
        {
            get
            {
                return _progressPercentage;
            }
        }

        public string ProgressText
        {
            get
            {
                return _progresstext;
            }
        }

        public int ProgressMax
        {
            get
            {
                return _progressmax;
            }
        }
        public override string ToString()
        {
            return ProgressPercentage.ToString();
        }
    }
}
