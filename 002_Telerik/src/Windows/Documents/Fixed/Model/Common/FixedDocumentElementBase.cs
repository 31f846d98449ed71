/*
 * Base for every fixed-document element, holding a parent link that only SetParent changes.
 * GetPageRecursive follows those links upward to find the page that contains an element.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    /// <summary>
    /// Represents a base class for an element of a fixed document.
    /// </summary>
    public abstract class FixedDocumentElementBase : IFixedDocumentElement
    {
        private IFixedDocumentElement parent;

        /// <summary>
        /// Leaves the parent null until SetParent is called.
        /// </summary>
        internal FixedDocumentElementBase()
        {
        }

        internal FixedDocumentElementBase(IFixedDocumentElement parent)
        {
            this.SetParent(parent);
        }

        /// <summary>
        /// Gets the parent element of a fixed document.
        /// </summary>
        public IFixedDocumentElement Parent
        {
            get
            {
                return this.parent;
            }
        }

        internal abstract FixedDocumentElementType ElementType { get; }

        internal void SetParent(IFixedDocumentElement newParent)
        {
            // Comparing by reference makes assigning the same parent again a no-op.
            if (object.ReferenceEquals(this.Parent, newParent))
            {
                return;
            }

            this.parent = newParent;
        }

        /// <summary>
        /// Checks the immediate parent, not the element itself, then recurses one level up; for
        /// element, then group, then page, the second call returns the page.
        /// </summary>
        internal static RadFixedPage GetPageRecursive(IFixedDocumentElement element)
        {
            RadFixedPage page = element.Parent as RadFixedPage;
            if (page != null)
            {
                return page;
            }
            else
            {
                return FixedDocumentElementBase.GetPageRecursive(element.Parent);
            }
        }
    }
}
