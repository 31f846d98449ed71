/*
 * A content element that groups child content under a tag marker and optional properties, and can
 * carry a structure element for the document's structure tree. The public constructor uses the
 * default tag. A structure element is either attached as given or built from a tag and the page
 * found by walking up from this element.
 */
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>
    /// Represents marked content element.
    /// </summary>
    public class MarkedContent : ContentElementBase, IContainerElement, IStructuralElement
    {
        internal const string DefaultTagValue = "Artifact";
        /// <summary>
        /// Initializes a new instance of the <see cref="MarkedContent"/> class.
        /// </summary>
        public MarkedContent()
            : this(DefaultTagValue)
        {
           
        }

        internal MarkedContent(string tag)
        {
            // The child collection is created with this element as its owner.
            this.Content = new ContentElementCollection(this);
            this.Tag = new Marker(tag);
        }

        /// <summary>
        /// Gets the content.
        /// </summary>
        public ContentElementCollection Content { get; private set; }

        StructureElement IStructuralElement.StructureElement { get; set; }

        internal override FixedDocumentElementType ElementType
        {
            get
            {
                return FixedDocumentElementType.MarkedContent;
            }
        }

        internal Marker Tag { get; set; }

        internal MarkedContentProperties Properties { get; set; }       

        /// <summary>
        /// The interface form builds a structure element with the default tag.
        /// </summary>
        StructureElement IStructuralElement.AddStructureElement()
        {
            return this.AddStructureElement(DefaultTagValue);
        }

        /// <summary>
        /// The given element replaces any current one, and no page is attached to it.
        /// </summary>
        void IStructuralElement.AddStructureElement(StructureElement element)
        {
            ((IStructuralElement)this).StructureElement = element;
        }

        /// <summary>
        /// Finds the page by walking the parent chain, builds the structure element for that page,
        /// stores it as this element's StructureElement (replacing any previous one) and returns
        /// it.
        /// </summary>
        internal StructureElement AddStructureElement(string tag)
        {
            RadFixedPage radFixedPage = FixedDocumentElementBase.GetPageRecursive(this);
            return ((IStructuralElement)this).StructureElement = new StructureElement(tag, radFixedPage);
        }
    }
}
