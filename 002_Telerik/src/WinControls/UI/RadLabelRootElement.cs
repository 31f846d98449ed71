/*
 * Root element for labels that reports StretchHorizontally, StretchVertically and AutoSizeMode as
 * not to be serialized, and leaves the decision for every other property to RootRadElement.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
	public  class RadLabelRootElement : RootRadElement
	{
		public override bool? ShouldSerializeProperty(PropertyDescriptor property)
		{
			bool? result;
			if (property.Name == "StretchHorizontally" || property.Name == "StretchVertically" || property.Name == "AutoSizeMode")
			{
				result = false;
			}
			else
			{
				result = base.ShouldSerializeProperty(property);
			}
			return result;
		}
	}
}
