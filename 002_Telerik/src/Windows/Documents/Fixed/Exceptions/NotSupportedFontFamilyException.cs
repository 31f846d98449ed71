/*
 * Signals a FontFamily that is not supported, as a kind of NotSupportedFeatureException. It
 * provides the usual constructors, including the protected one used when deserializing.
 */
using System;
using System.Runtime.Serialization;
using Telerik.Windows.Documents.Exceptions;
namespace Telerik.Windows.Documents.Fixed.Exceptions
{
    [Serializable]
    public class NotSupportedFontFamilyException : NotSupportedFeatureException
    {
        const string DefaultMessage = "The FontFamily is not supported.";
        /// <summary>
        /// Passes DefaultMessage to the base, so even the parameterless form carries a specific
        /// message.
        /// </summary>
        public NotSupportedFontFamilyException()
            : base(DefaultMessage)
        {
        }
        public NotSupportedFontFamilyException(string message)
            : base(message)
        {
        }
        public NotSupportedFontFamilyException(string message, Exception cause)
            : base(message, cause)
        {
        }
        protected NotSupportedFontFamilyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
