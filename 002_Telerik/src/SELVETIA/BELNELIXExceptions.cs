using System;

namespace SELVETIA
{
    /// <summary>
    /// Exception type carrying only a message, used for BELNELIX errors.
    /// </summary>
    public class BELNELIXExceptions : ApplicationException
    {
        public BELNELIXExceptions(string Message) : base(Message)
        {
        }
    }
}
