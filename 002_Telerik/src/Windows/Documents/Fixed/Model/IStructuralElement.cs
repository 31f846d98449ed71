/*
 * An element that can carry a StructureElement, which can be assigned directly, created by
 * AddStructureElement, or added from an existing instance.
 */
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.Model
{
    interface IStructuralElement : IFixedDocumentElement
    {
        StructureElement StructureElement { get; set; }

        StructureElement AddStructureElement();

        void AddStructureElement(StructureElement element);
    }
}
