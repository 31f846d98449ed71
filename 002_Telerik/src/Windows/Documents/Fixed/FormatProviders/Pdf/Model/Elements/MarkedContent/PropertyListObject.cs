/*
 * Wraps a marked-content property list dictionary with four entries, keyed MCID, Lang, Name and
 * Type. The constructor registers one typed property per key, and the public properties read and
 * write through those registrations. GetMcid turns the stored integer into a nullable int, and
 * ToProperties copies whichever text entries are present into a MarkedContentProperties. The
 * second class is a PdfArray that starts empty and always writes itself through the base overload
 * with its flag set to true.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Lists;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Tables;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Primitives;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent
{
    internal class PropertyListObject : PdfObject
    {
        /// <summary>
        /// Dictionary keys that the constructor registers each property under.
        /// </summary>
        internal const string MarkedContentIdName = "MCID";
        internal const string LanguageName = "Lang";
        internal const string NameName = "Name";
        internal const string TypeName = "Type";

        private readonly DirectLoadOnDemandProperty<PdfString> language;
        private readonly DirectLoadOnDemandProperty<PdfString> name;
        private readonly DirectLoadOnDemandProperty<PdfName> type;
        private readonly DirectLoadOnDemandProperty<PdfInt> mcid;

        public PropertyListObject()
        {
            // The fields are readonly, so the registrations can only happen here. Each call binds
            // one field to its key.
            this.language = this.RegisterDirectProperty<PdfString>(new PdfPropertyDescriptor(LanguageName));
            this.name = this.RegisterDirectProperty<PdfString>(new PdfPropertyDescriptor(NameName));
            this.type = this.RegisterDirectProperty<PdfName>(new PdfPropertyDescriptor(TypeName));
            this.mcid = this.RegisterDirectProperty<PdfInt>(new PdfPropertyDescriptor(MarkedContentIdName));
        }

        /// <summary>
        /// Null when the dictionary has no MCID entry; GetMcid relies on this.
        /// </summary>
        public PdfInt MCID
        {
            get
            {
                return this.mcid.GetValue();
            }
            set
            {
                this.mcid.SetValue(value);
            }
        }

        public PdfString Language
        {
            get
            {
                return this.language.GetValue();
            }
            set
            {
                this.language.SetValue(value);
            }
        }

        public PdfString Name
        {
            get
            {
                return this.name.GetValue();
            }
            set
            {
                this.name.SetValue(value);
            }
        }

        public PdfName ObjectType
        {
            get
            {
                return this.type.GetValue();
            }
            set
            {
                this.type.SetValue(value);
            }
        }

        /// <summary>
        /// Returns null when MCID is absent and the integer otherwise. For example, a stored MCID
        /// of 3 gives 3, so callers can tell a missing entry apart from an MCID of 0.
        /// </summary>
        internal int? GetMcid()
        {
            if (this.MCID == null)
            {
                return null;
            }
            return this.MCID.Value;
        }

        /// <summary>
        /// Only entries that are present are copied. Language and Name go through the PDF string's
        /// ToString, and Type takes the name's Value. MCID is not carried over.
        /// </summary>
        internal MarkedContentProperties ToProperties()
        {
            MarkedContentProperties prop = new MarkedContentProperties();
            if (this.Language != null)
            {
                prop.Language = this.Language.ToString();
            }
            if (this.Name != null)
            {
                prop.Name = this.Name.ToString();
            }
            if (this.ObjectType != null)
            {
                prop.Type = this.ObjectType.Value;
            }
            return prop;
        }
    }

    /// <summary>
    /// Starts with no items. Write replaces the default behaviour with the base three-argument
    /// overload and passes true every time.
    /// </summary>
    internal class StructElementObjectPdfArray : PdfArray
    {
        public StructElementObjectPdfArray()
            : base(Array.Empty<IPdfPrimitive>())
        {
        }

        public override void Write(PdfWriter writer, IPdfExportContext context)
        {
            base.Write(writer, context, true);
        }
    }
}
