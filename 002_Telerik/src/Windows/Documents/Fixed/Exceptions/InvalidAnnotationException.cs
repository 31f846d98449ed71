/*
 * Defines the exception for an annotation found to be invalid. It offers the usual exception
 * constructors, including the protected one that rebuilds the exception from serialized data.
 */
using System;
using System.Runtime.Serialization;
namespace Telerik.Windows.Documents.Fixed.Exceptions
{
    [Serializable]
    public class InvalidAnnotationException : Exception
    {
        public InvalidAnnotationException()
        {
        }
        public InvalidAnnotationException(string message)
            : base(message)
        {
        }
        public InvalidAnnotationException(string message, Exception cause)
            : base(message, cause)
        {
        }
        protected InvalidAnnotationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
