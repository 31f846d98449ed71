/*
 * Sets the default values used for an owner's fill and stroke colors.
 */
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    interface IDefaultValueGeometryPropertiesOwner
    {
        void SetFillColorDefaultValue(ColorBase color);

        void SetStrokeColorDefaultValue(ColorBase color);
    }
}
