/*
 * Represents the outline root. It adds only a Type name to the First, Last and Count entries
 * inherited from BaseOutlineObject, and its children are the top-level items.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Outlines
{
	internal class OutlinesObject : BaseOutlineObject
	{
		private readonly DirectLoadOnDemandProperty<PdfName> outlineType;
		public OutlinesObject() : base()
		{
			this.outlineType = this.RegisterDirectProperty<PdfName>(new PdfPropertyDescriptor("Type"));
		}
		internal PdfName OutlineType
		{
			get
			{
				return this.outlineType.GetValue(true);
			}
			set
			{
				this.outlineType.SetValue(value);
			}
		}
	}
}
