/*
 * Builds an exception that records a level and an optional error-code list, then writes its own
 * ToString to the console before the constructor returns. Each public constructor hands its
 * message, formatted text or inner exception to the base Exception. It then calls one of two
 * private setup methods, picked by whether a code list is given. Setup stores the state DoLog
 * reads, then starts a log thread with the UI culture and joins it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;

namespace Exceptions
{
    /// <summary>
    /// Exception that logs itself to the console on a new thread as soon as it is constructed, so
    /// every instance is logged even if it is never thrown. The constructor waits for the log, so
    /// the text is written before any throw sets the stack trace.
    /// </summary>
    [Serializable]
    public class CustomExceptionHandler : Exception
    {
        /// <summary>
        /// Set to the instance itself during setup so DoLog has something to print; it must be
        /// assigned before the thread starts, or DoLog would dereference null.
        /// </summary>
        protected Exception _ex { get; set; }

        public EnumLevelException _levelException { get; set; }

        /// <summary>
        /// Stays null when a constructor without a code list is used; otherwise it holds the
        /// caller's list reference, not a copy.
        /// </summary>
        public List<string> _customErrorCode { get; set; }

        /// <summary>
        /// Filled with pt-BR during setup if still unset, so after construction it names the
        /// culture the log thread ran with.
        /// </summary>
        public CultureInfo _currentUICulture { get; set; }

        private void SetCustomsException(EnumLevelException levelException)
        {
            _levelException = levelException;
            _ex = this;

            // The ?? assignment both picks the culture and stores it back; it only affects
            // culture-dependent resource text produced by ToString on the log thread, not the
            // caller's thread culture.
            Thread log = new Thread(DoLog) { CurrentUICulture = _currentUICulture ?? (_currentUICulture = new CultureInfo("pt-BR")) };
            log.Start();
            // Join blocks the constructor until the console write finishes.
            log.Join();
        }

        private void SetCustomsException(EnumLevelException levelException, List<string> customErrorCode)
        {
            _levelException = levelException;
            _customErrorCode = customErrorCode;
            _ex = this;

            Thread log = new Thread(DoLog) { CurrentUICulture = _currentUICulture ?? (_currentUICulture = new CultureInfo("pt-BR")) };
            log.Start();
            log.Join();
        }

        public CustomExceptionHandler(EnumLevelException levelException)
            : base()
        {
            SetCustomsException(levelException);
        }

        public CustomExceptionHandler(EnumLevelException levelException, List<string> customErrorCode)
            : base()
        {
            SetCustomsException(levelException, customErrorCode);
        }

        public CustomExceptionHandler(EnumLevelException levelException, string message)
            : base(message)
        {
            SetCustomsException(levelException);
        }

        public CustomExceptionHandler(EnumLevelException levelException, string message, List<string> customErrorCode)
            : base(message)
        {
            SetCustomsException(levelException, customErrorCode);
        }

        /// <summary>
        /// string.Format runs before the body: "Code {0}" with args 42 gives "Code 42", while too
        /// few args throws FormatException, so nothing is logged.
        /// </summary>
        public CustomExceptionHandler(EnumLevelException levelException, string format, params object[] args)
            : base(string.Format(format, args))
        {
            SetCustomsException(levelException);
        }

        public CustomExceptionHandler(EnumLevelException levelException, string format, List<string> customErrorCode, params object[] args)
            : base(string.Format(format, args))
        {
            SetCustomsException(levelException, customErrorCode);
        }

        public CustomExceptionHandler(EnumLevelException levelException, string message, Exception innerException)
            : base(message, innerException)
        {
            SetCustomsException(levelException);
        }

        public CustomExceptionHandler(EnumLevelException levelException, string message, Exception innerException, List<string> customErrorCode)
            : base(message, innerException)
        {
            SetCustomsException(levelException, customErrorCode);
        }

        public CustomExceptionHandler(EnumLevelException levelException, string format, Exception innerException, params object[] args)
            : base(string.Format(format, args), innerException)
        {
            SetCustomsException(levelException);
        }

        public CustomExceptionHandler(EnumLevelException levelException, string format, Exception innerException, List<string> customErrorCode, params object[] args)
            : base(string.Format(format, args), innerException)
        {
            SetCustomsException(levelException, customErrorCode);
        }

        /// <summary>
        /// Runs on the log thread while the constructor waits, before the exception can be thrown.
        /// ToString includes the message and inner exceptions.
        /// </summary>
        private void DoLog()
        {
            Console.WriteLine(_ex.ToString());
        }
    }
}
