/*
 * Maps a PDF group dictionary, stored under the keys S and Type, to and from the model's
 * TransparencyGroup. Both entries are direct values that load on demand. The two copy methods move
 * the subtype and group type between this object and the model, converting between PdfName and
 * plain values.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; 
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; 
using Telerik.Windows.Documents.Fixed.Model.Resources;
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects
{
	internal class GroupXObject : PdfObject
	{
		private readonly DirectLoadOnDemandProperty<PdfName> subtype;
		private readonly DirectLoadOnDemandProperty<PdfName> type;
		public GroupXObject() : base()
		{
			this.subtype = this.RegisterDirectProperty<PdfName>(new PdfPropertyDescriptor("S", true));
			this.type = this.RegisterDirectProperty<PdfName>(new PdfPropertyDescriptor("Type"));
		}
		public PdfName Subtype
		{
			get
			{
				return this.subtype.GetValue(true);
			}
			set
			{
				this.subtype.SetValue(value);
			}
		}
		public PdfName GroupType
		{
			get
			{
				return this.type.GetValue(true);
			}
			set
			{
				this.type.SetValue(value);
			}
		}
		/// <summary>
		/// Subtype is always overwritten. GroupType is written only when the model has one, so a
		/// missing type leaves the Type key unset.
		/// </summary>
		internal virtual void CopyPropertiesFrom(TransparencyGroup group)
		{
			this.Subtype = new PdfName(group.Subtype);
			if (group.GroupType != null)
			{
				this.GroupType = new PdfName(group.GroupType);
			}
		}
		/// <summary>
		/// Null PDF values are skipped, which leaves the model's existing values in place.
		/// </summary>
		internal virtual void CopyPropertiesTo(TransparencyGroup group)
		{
			if (this.Subtype != null)
			{
				group.Subtype = this.Subtype.Value;
			}
			if (this.GroupType != null)
			{
				group.GroupType = this.GroupType.Value;
			}
		}
	}
}
