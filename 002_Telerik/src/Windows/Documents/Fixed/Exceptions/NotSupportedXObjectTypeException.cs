/*
 * Signals an XObject that is not supported, as a kind of NotSupportedFeatureException. It provides
 * the usual constructors, including the protected one used when deserializing.
 */
using System;
using System.Runtime.Serialization;
using Telerik.Windows.Documents.Exceptions;
namespace Telerik.Windows.Documents.Fixed.Exceptions
{
    [Serializable]
    public class NotSupportedXObjectTypeException : NotSupportedFeatureException
    {
        const string DefaultMessage = "XObject is not supported.";
        /// <summary>
        /// Passes DefaultMessage to the base, so even the parameterless form carries a specific
        /// message.
        /// </summary>
        public NotSupportedXObjectTypeException()
            : base(DefaultMessage)
        {
        }
        public NotSupportedXObjectTypeException(string message)
            : base(message)
        {
        }
        public NotSupportedXObjectTypeException(string message, Exception cause)
            : base(message, cause)
        {
        }
        protected NotSupportedXObjectTypeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
