using System;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    /// <summary>
    /// Contains information for the event that is invoked when a password is needed.
    /// </summary>
    public class PasswordNeededEventArgs : EventArgs
    {
        /// <summary>
        /// The password is kept as a char array, and the getter builds a new string on each call.
        /// </summary>
        private char[] password;

        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordNeededEventArgs" /> class.
        /// </summary>
        public PasswordNeededEventArgs()
        {
            this.password = FixedDocumentDefaults.Password;
        }

        /// <summary>
        /// Gets or sets the password to open the PDF.
        /// </summary>
        public string Password
        {
            get
            {
                return new string( this.password );
            }
            set
            {
                // A null value throws NullReferenceException here and leaves the previous password
                // in place.
                this.password = value.ToCharArray();
            }
        }
    }
}
