/*
 * A node of the structure tree with a type, text alternatives, a list of attributes, an optional
 * page and a parent link; the collection that holds the node sets the parent link.
 */
namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class StructureElement : StructureTree
    {
        /// <summary>
        /// Parameterless construction gives the type "Artifact" and no page.
        /// </summary>
        internal StructureElement() : this("Artifact")
        {

        }

        public StructureElement(string type)
            : this(type, null)
        {
        }

        internal StructureElement(string type, RadFixedPage page)
        {
            this.Attributes = new StructureElementAttributesCollection();
            this.Page = page;
            this.Type = type;
        }

        public string ActualText { get; internal set; }

        public string AlternateDiscription { get; internal set; }

        public string Type { get; internal set; }

        internal RadFixedPage Page { get; set; }

        internal StructureTree Parent { get; set; }

        public StructureElementAttributesCollection Attributes { get; set; }
    }
}
