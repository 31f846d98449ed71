/*
 * Models a number tree node whose only entry, Nums, is registered with the MustBeIndirectReference
 * restriction and holds a NumberedStructElementArrayObject. CopyPropertiesFrom fills it for export
 * from the structure elements export context.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.StructElements;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.NamedTrees
{
    internal class StructElementParentNumberTreeNode : PdfObject
    {
        public const string NumsName = "Nums";

        private readonly ReferenceLoadOnDemandProperty<NumberedStructElementArrayObject> nums;

        public StructElementParentNumberTreeNode()
        {
            this.nums = this.RegisterReferenceProperty<NumberedStructElementArrayObject>(new PdfPropertyDescriptor(NumsName, false, PdfPropertyRestrictions.MustBeIndirectReference));
        }

        public NumberedStructElementArrayObject Nums
        {
            get { return this.nums.GetValue(); }
            set { this.nums.SetValue(value); }
        }

        internal void CopyPropertiesFrom(StructureElementsExportContext context)
        {
            // A new array is created on every call, so calling twice discards the first result
            // instead of merging the two.
            this.Nums = new NumberedStructElementArrayObject();
            this.Nums.CopyPropertiesFrom(context);
        }
    }
}
