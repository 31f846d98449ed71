/*
 * Signals an encryption revision that is not supported, as a kind of NotSupportedFeatureException.
 * It can carry the numeric revision code. The code is written by GetObjectData and read back by
 * the serialization constructor, so it survives serialization alongside the base exception data.
 */
using System;
using System.Runtime.Serialization;
using Telerik.Windows.Documents.Exceptions;
namespace Telerik.Windows.Documents.Fixed.Exceptions
{
    [Serializable]
    public class NotSupportedEncryptionRevisionException : NotSupportedFeatureException
    {
        const string DefaultMessage = "The encryption revision is not supported.";
        /// <summary>
        /// Composite format whose {0} takes the revision code. For example, code 7 gives "The
        /// encryption revision with code 7 is not supported."
        /// </summary>
        const string FilterTypeNotSupportedMessage = "The encryption revision with code {0} is not supported.";
        /// <summary>
        /// This constructor and the message-and-cause one leave RevisionCode at 0.
        /// </summary>
        public NotSupportedEncryptionRevisionException()
            : base(DefaultMessage)
        {
        }
        public NotSupportedEncryptionRevisionException(int revisionCode)
            : this(revisionCode, string.Format(FilterTypeNotSupportedMessage, revisionCode))
        {
        }
        public NotSupportedEncryptionRevisionException(int revisionCode, string message)
            : base(message)
        {
            this.RevisionCode = revisionCode;
        }
        public NotSupportedEncryptionRevisionException(string message, Exception cause)
            : base(message, cause)
        {
        }
        public int RevisionCode { get; private set; }
        protected NotSupportedEncryptionRevisionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the same key that GetObjectData writes. Renaming either string alone would
            // make deserialization fail.
            this.RevisionCode = info.GetInt32("RevisionCode");
        }
        [System.Security.SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("RevisionCode", this.RevisionCode);
            // The base data is added after the revision code, so the info carries both.
            base.GetObjectData(info, context);
        }
    }
}
