/*
 * Creates the owner objects that hold text and geometry drawing properties.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Common.Factories
{
    interface IPropertiesOwnerFactory
    {
        ITextPropertiesOwner CreateTextPropertiesOwner();

        IGeometryPropertiesOwner CreateGeometryPropertiesOwner();
    }
}
