using System;
using System.Linq;

using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling;
using Telerik.Windows.Documents.Fixed.Model;


namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    /// <summary>
    /// Defines the options available when a <see cref="RadFixedDocument"/> is exported with <see cref="PdfFormatProvider"/>.
    /// </summary>
    public class PdfExportSettings : IOnExceptionEventRaiser
    {
        /// <summary>
        /// Passwords are kept as char arrays and the getters build a new string on every call. The
        /// user password is never set in the constructor, only by its setter.
        /// </summary>
        char[] userPassword;
        char[] ownerPassword;
        ImageFilterTypes[] imageCompression;
        StreamFilterTypes[] streamCompression;
        /// <summary>
        /// Initializes a new instance of the <see cref="PdfExportSettings"/> class.
        /// </summary>
        public PdfExportSettings()
        {
            this.IsEncrypted = false;
            this.EncryptionType = Export.EncryptionType.RC4;
            // Only the owner password gets a default. The user password stays unset until
            // UserPassword is assigned.
            this.ownerPassword = FixedDocumentDefaults.Password;
            this.ImageQuality = FixedDocumentDefaults.ImageQuality;
            this.ComplianceLevel = PdfComplianceLevel.None;
            this.FontEmbeddingType = Export.FontEmbeddingType.Subset;
            // Both filter arrays start with exactly one entry, the rule their setters enforce.
            // default(ImageFilterTypes) is the enum's zero value.
            this.imageCompression = new ImageFilterTypes[]
            {
                default(ImageFilterTypes)
            };
            this.streamCompression = new StreamFilterTypes[]
            {
                StreamFilterTypes.FlateDecode
            };
            this.StripJavaScriptActions = false;
            this.ShouldExportXfa = false;
            this.StripStructureTree = false;
        }

        /// <summary>
        /// Gets or sets whether the document will be encrypted.
        /// </summary>
        public bool IsEncrypted { get; set; }

        /// <summary>
        /// Gets or sets whether the JavaScript actions found in the document will be stripped. 
        /// </summary>
        public bool StripJavaScriptActions { get; set; }

        /// <summary>
        /// Gets or sets whether the StructureTree will be stripped from the document. <c>False</c> by default.
        /// </summary>
        public bool StripStructureTree { get; set; }

        /// <summary>
        /// Gets or sets the user password if the document is encrypted.
        /// </summary>
        public string UserPassword
        {
            get
            {
                return new string(this.userPassword);
            }
            set
            {
                // A null value throws NullReferenceException here, so a password cannot be cleared
                // by assigning null.
                this.userPassword = value.ToCharArray();
            }
        }

        /// <summary>
        /// Gets or sets the owner password if the document is encrypted.
        /// </summary>
        public string OwnerPassword
        {
            get
            {
                return new string(this.ownerPassword);
            }
            set
            {
                this.ownerPassword = value.ToCharArray();
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ImageQuality"/> of the document images during export.
        /// </summary>
        public ImageQuality ImageQuality { get; set; }

        /// <summary>
        /// Gets or sets the applied <see cref="PdfComplianceLevel"/> of the document.
        /// </summary>
        public PdfComplianceLevel ComplianceLevel { get; set; }
        
        /// <summary>
        /// Gets or sets the <see cref="UserAccessPermissions"/> if the document is encrypted.
        /// </summary>
        public Model.Encryption.UserAccessPermissions UserAccessPermissions { get; set; }

        /// <summary>
        /// Gets or sets the font embedding type.
        /// </summary>
        public FontEmbeddingType FontEmbeddingType { get; set; }

        /// <summary>
        /// Gets or sets the encryption type of the document if it is encrypted.
        /// </summary>
        public EncryptionType EncryptionType { get; set; }

        /// <summary>
        /// Gets or sets the compression methods of the embedded images during export.
        /// </summary>
        public ImageFilterTypes[] ImageCompression
        {
            get
            {
                return this.imageCompression;
            }
            set
            {
                // Exactly one filter is accepted. An empty array or one with two or more entries
                // throws NotSupportedException, and null throws NullReferenceException. The array
                // is kept by reference, so later changes to its elements by the caller take
                // effect.
                if (value.Length != 1)
                {
                    throw new NotSupportedException("The option to pass more than one filter is provided for compatibility with PDF standard but with the current implementation of the library, only one image filter type can be passed.");
                }
                this.imageCompression = value;
            }
        }

        /// <summary>
        /// Gets or sets the compression methods of the embedded streams during export.
        /// </summary>
        public StreamFilterTypes[] StreamCompression
        {
            get
            {
                return this.streamCompression;
            }
            set
            {
                // The same one-entry rule as ImageCompression. The array is also stored by
                // reference, not copied.
                if (value.Length != 1)
                {
                    throw new NotSupportedException("The option to pass more than one filter is provided for compatibility with PDF standard but with the current implementation of the library, only one image filter type can be passed.");
                }
                this.streamCompression = value;
            }
        }

        /// <summary>
        /// Gets or sets whether to export the original XFA.
        /// </summary>
        public bool ShouldExportXfa { get; set; }

        /// <inheritdoc/>
        public bool CanRaiseEvent()
        {
            // Always true, so every unhandled export exception is offered to RaiseEvent.
            return true;
        }

        /// <summary>
        /// Occurs when an unhandled exception is thrown during export process.
        /// </summary>
        public event EventHandler<DocumentUnhandledExceptionEventArgs> DocumentUnhandledException;

        /// <inheritdoc/>
        public void RaiseEvent(DocumentUnhandledExceptionEventArgs args)
        {
            // With no subscriber the exception args are dropped and nothing is raised.
            if (this.DocumentUnhandledException != null)
            {
                this.DocumentUnhandledException(this, args);
            }
        }
    }
}
