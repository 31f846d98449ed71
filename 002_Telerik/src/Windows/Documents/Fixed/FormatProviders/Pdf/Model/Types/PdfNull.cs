namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Utilities;

    /// <summary>
    /// Represents the PDF null object. The specification (1.7) defines one single instance of the PdfNull so we 
    /// provide a static property. 
    /// </summary>
    internal class PdfNull : PdfPrimitive
    {
        public const string NullValue = "null";

        private static readonly PdfNull instance;

        /// <summary>
        /// The static constructor creates the one shared instance that Instance returns.
        /// </summary>
        static PdfNull()
        {
            instance = new PdfNull();
        }

        /// <summary>
        /// Gets the null instance.
        /// </summary>
        public static PdfNull Instance
        {
            get
            {
                return instance;
            }
        }

        public override PdfElementType Type
        {
            get
            {
                return PdfElementType.Null;
            }
        }

        public override void Write(PdfWriter writer, IPdfExportContext context)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            // Context is checked even though it is unused, so a null context still throws.
            Guard.ThrowExceptionIfNull(context, "context");

            writer.Write(NullValue);
        }
    }
}
