using System;
using System.ComponentModel;

namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>
    /// Provides data for the <see cref="RadFixedDocument.DocumentUnhandledExceptionOccurred"/> event.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Use DocumentUnhandledExceptionEventArgs instead.")]
    public class OnDocumentExceptionEventArgs : EventArgs
    {
        /// <summary>
        /// Set once and exposed read-only. No null check is made.
        /// </summary>
        private readonly Exception documentException;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnDocumentExceptionEventArgs"/> class.
        /// </summary>
        /// <param name="documentException">The document exception.</param>
        public OnDocumentExceptionEventArgs(Exception documentException)
        {
            this.documentException = documentException;
            // Handle defaults to true, so the exception counts as handled unless a handler sets it
            // to false.
            this.Handle = true;
        }

        /// <summary>
        /// Gets the document exception.
        /// </summary>
        public Exception DocumentException
        {
            get
            {
                return this.documentException;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the document exception is handled or not.
        /// </summary>
        public bool Handle { get; set; }       
    }
}
