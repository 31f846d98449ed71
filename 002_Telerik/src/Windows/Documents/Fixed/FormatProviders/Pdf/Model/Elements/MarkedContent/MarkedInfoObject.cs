/*
 * Models a PDF dictionary with three boolean entries, Marked, UserProperties and Suspects. The
 * constructor registers each one as a reference load-on-demand property whose default value is a
 * false PdfBool. The public properties read and write through these registered holders, so a
 * property and its dictionary entry are the same data. On export, CopyPropertiesFrom turns the
 * Marked flag on.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

    internal class MarkedInfoObject : PdfObject
    {
        private const string MarkedName = "Marked";
        private const string UserPropertiesName = "UserProperties";
        private const string SuspectsName = "Suspects";
        private readonly ReferenceLoadOnDemandProperty<PdfBool> marked;
        private readonly ReferenceLoadOnDemandProperty<PdfBool> userProperties;
        private readonly ReferenceLoadOnDemandProperty<PdfBool> suspects;

        public MarkedInfoObject()
        {
            // Each registration creates its own new PdfBool(false) as the default value, so the
            // three holders never share one default instance.
            this.marked = this.RegisterReferenceProperty<PdfBool>(new PdfPropertyDescriptor(MarkedName, false), new PdfBool(false));

            this.userProperties = this.RegisterReferenceProperty<PdfBool>(new PdfPropertyDescriptor(UserPropertiesName, false), new PdfBool(false));

            this.suspects = this.RegisterReferenceProperty<PdfBool>(new PdfPropertyDescriptor(SuspectsName, false), new PdfBool(false));
        }

        public PdfBool Marked
        {
            get
            {
                return this.marked.GetValue(true);
            }

            set
            {
                this.marked.SetValue(value);
            }
        }

        public PdfBool UserProperties
        {
            get
            {
                return this.userProperties.GetValue(true);
            }

            set
            {
                this.userProperties.SetValue(value);
            }
        }

        public PdfBool Suspects
        {
            get
            {
                return this.suspects.GetValue(true);
            }

            set
            {
                this.suspects.SetValue(value);
            }
        }

        /// <summary>
        /// Takes no source object and sets only Marked to true. UserProperties and Suspects keep
        /// whatever they held, which on a new object is the registered false default.
        /// </summary>
        internal void CopyPropertiesFrom()
        {
            this.Marked = new PdfBool(true);
        }

        internal void CopyPropertiesTo(IRadFixedDocumentImportContext context, MarkedInfoObject markedInfoObject)
        {
        }
    }
}
