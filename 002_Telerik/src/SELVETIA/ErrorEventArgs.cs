/*
 * Event data for reporting an error: a settable bag of sender, method name, exception text,
 * severity, comment and SQL text, each null until assigned. It also declares its own ErrorSeverity
 * scale.
 */
using System;
using Microsoft.VisualBasic;

namespace SELVETIA
{
    public class ErrorEventArgs : EventArgs
    {
        private object _Sender;
        private string _CurrentMethod;
        private string _ExString;
        /// <summary>
        /// Severity is kept as a string, not as either ErrorSeverity enum, so any text can be
        /// stored.
        /// </summary>
        private string _Error_Severity;
        private string _Comment;
        private string _SQL;
        public ErrorEventArgs()
        {
        }
        /// <summary>
        /// This is separate from the sender argument of the event itself; handlers read whatever is
        /// assigned here.
        /// </summary>
        public object Sender
        {
            get
            {
                return _Sender;
            }
            set
            {
                _Sender = value;
            }
        }

        public string CurrentMethod
        {
            get
            {
                return _CurrentMethod;
            }
            set
            {
                _CurrentMethod = value;
            }
        }

        public string ExString
        {
            get
            {
                return _ExString;
            }
            set
            {
                _ExString = value;
            }
        }

        public string Error_Severity
        {
            get
            {
                return _Error_Severity;
            }
            set
            {
                _Error_Severity = value;
            }
        }

        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                _Comment = value;
            }
        }

        public string SQL
        {
            get
            {
                return _SQL;
            }
            set
            {
                _SQL = value;
            }
        }

        /// <summary>
        /// Has the same names and values as Enums.ErrorSeverity, Debug = 1 through Fatal = 7, but
        /// is a distinct type, so converting between the two needs a cast.
        /// </summary>
        public enum ErrorSeverity
        {
            Debug = 1,
            Info,
            Status,
            Warning,
            Error,
            Critical,
            Fatal
        }
    }
}
