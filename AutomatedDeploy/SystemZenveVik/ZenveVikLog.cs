/*
 * Appends exception details to a monthly text file under the application's Log folder.
 * SetException decides whether to write and which inner message to include, and GravarLog builds
 * the file name, creates the folder if needed and appends one separated record.
 */
using System;
using System.IO;
namespace AutomatedDeploy.SystemZenveVik
{
    public enum EnumLevelException
    {
        Error = 1,
        Warning = 2,
        Information = 3,
        Success = 4
    }
    public class ZenveVikLog
    {
        public ZenveVikLog()
        {
   
        }
        /// <summary>
        /// Only WriteLog decides whether anything is written; when an inner exception exists only
        /// its own message is recorded, not deeper ones, and the stack trace is the outer
        /// exception's.
        /// </summary>
        public void SetException(Exception ex, bool ShowWindow = true, bool WriteLog = true)
        {
            //Gravar Log...
            if (WriteLog && ex.InnerException != null)
            {
                GravarLog(ex.Message, ex.InnerException.Message, ex.StackTrace);
            }
            else
            {
                if (WriteLog)
                {
                    GravarLog(ex.Message, "", ex.StackTrace);
                }
            }
        }
        private void GravarLog(string Message, string InnerException, string StackTrace)
        {
            // The name joins the unpadded month and the four-digit year, so month 3 gives a name
            // starting "3", then the year, then "_log.txt"; every entry of one month goes to the
            // same file.
            var filename = string.Format("{0}{1}_log.txt", DateTime.Now.Month, DateTime.Now.Year).Replace("/", "").Replace("-", "");

            string path;

            path = AppDomain.CurrentDomain.BaseDirectory + "Log\\";

            var dInfo = new DirectoryInfo(path);

            if (!dInfo.Exists)
            {
                dInfo.Create();
            }

            // Write failures are swallowed here, while an error from creating the folder above is
            // not caught and reaches the caller; the append flag keeps earlier records in the
            // file.
            try
            {
                using (StreamWriter outputFile = new StreamWriter(Path.Combine(path, filename), true))
                {
                    outputFile.WriteLine("***************************************************************************************");
                    outputFile.WriteLine(DateTime.Now);
                    outputFile.WriteLine("Mensagem:");
                    outputFile.WriteLine(Message);
                    outputFile.WriteLine("");
                    outputFile.WriteLine("InnerException:");
                    outputFile.WriteLine(InnerException);
                    outputFile.WriteLine("");
                    outputFile.WriteLine("StackTrace");
                    outputFile.WriteLine(StackTrace);
                    outputFile.WriteLine("");
                    outputFile.Close();
                }
            }
            catch { }
        }
    }
}
