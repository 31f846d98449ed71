/*
 * Wraps the ErrorSeverity scale, running from Debug = 1 up to Fatal = 7, each member one above the
 * previous.
 */
using Microsoft.VisualBasic;

namespace SELVETIA
{
    public class Enums
    {
        public Enums()
        {
        }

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
