/*
 * Holds the entries shared by the outline root and outline items. First and Last point to the
 * first and last child item and must be written as indirect references. Count stores the child
 * count as a PdfInt. Each value is resolved through its load-on-demand property.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Outlines
{
	internal abstract class BaseOutlineObject : PdfObject
	{
		private readonly ReferenceLoadOnDemandProperty<OutlineItemObject> first;
		private readonly ReferenceLoadOnDemandProperty<OutlineItemObject> last;
		private readonly DirectLoadOnDemandProperty<PdfInt> count;
		public BaseOutlineObject() : base()
		{
			this.first = this.RegisterReferenceProperty<OutlineItemObject>(new PdfPropertyDescriptor("First", false, PdfPropertyRestrictions.MustBeIndirectReference));
			this.last = this.RegisterReferenceProperty<OutlineItemObject>(new PdfPropertyDescriptor("Last", false, PdfPropertyRestrictions.MustBeIndirectReference));
			this.count = this.RegisterDirectProperty<PdfInt>(new PdfPropertyDescriptor("Count"));
		}
		internal OutlineItemObject First
		{
			get
			{
				return this.first.GetValue(true);
			}
			set
			{
				this.first.SetValue(value);
			}
		}
		internal OutlineItemObject Last
		{
			get
			{
				return this.last.GetValue(true);
			}
			set
			{
				this.last.SetValue(value);
			}
		}
		/// <summary>
		/// OutlineItemObject reads the sign of this value as the expanded state: positive means
		/// open, while zero or negative means closed.
		/// </summary>
		internal PdfInt Count
		{
			get
			{
				return this.count.GetValue(true);
			}
			set
			{
				this.count.SetValue(value);
			}
		}
	}
}
