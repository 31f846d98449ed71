/*
 * Exception whose message is paired with the name of an unsupported action, which stays readable
 * afterwards through ActionName.
 */
using System.Diagnostics.CodeAnalysis;
namespace Telerik.Windows.Documents.Fixed.Exceptions
{
    [SuppressMessage("Microsoft.Design", "CA1032: ImplementStandardExceptionConstructors")]
    public class NotSupportedActionException : System.Exception
    {
        public NotSupportedActionException(string message, string name): base(message) 
        {
            this.ActionName = name;
        }
        public string ActionName { get; private set; }
    }
}
