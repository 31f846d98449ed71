/*
 * Root of a structure hierarchy; its child collection is created with this tree as owner, so the
 * Parent of each child added to it is set to this tree.
 */
namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class StructureTree
    {
        public StructureElementsCollection ChildElements { get; internal set; }

        public StructureTree()
        {
            this.ChildElements = new StructureElementsCollection(this);
        }
       
    }
}
