using System;
using Telerik.Windows.Documents.Core.Data;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Collections
{
    /// <summary>
    /// Represents a generic collection of <see cref="FixedDocumentElementBase"/> elements.
    /// </summary>
    /// <typeparam name="T">
    /// The type of <see cref="FixedDocumentElementBase"/> that are inside the collection.
    /// </typeparam>
    public class DocumentElementCollection<T, TOwner> : DocumentElementCollectionBase<T, TOwner>
        where T : FixedDocumentElementBase
        where TOwner : IFixedDocumentElement
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentElementCollection&lt;T, TOwner&gt;"/> class.
        /// </summary>
        /// <param name="parent">The document element owner.</param>
        public DocumentElementCollection(TOwner parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Sets the parent document element.
        /// </summary>
        protected override void SetParent(T item, TOwner parent)
        {
            Guard.ThrowExceptionIfNull(item, "item");

            item.SetParent(parent);
        }

        /// <summary>
        /// Verifies that the <see cref="IDocumentElementCollection&lt;T, TOwner&gt;"/> can insert 
        /// the specified item.
        /// </summary>
        protected override void VerifyDocumentElementOnInsert(T item)
        {
            Guard.ThrowExceptionIfNull(item, "item");

            // Ownership is decided by Equals, not by reference comparison. An item with no parent,
            // or one already owned by this Owner, passes. This check alone therefore does not stop
            // the same item from being inserted twice.
            if (item.Parent != null && !item.Parent.Equals(Owner))
            {
                const string message = "The document element is associated with another parent.";
                throw new ArgumentException(message, "item");
            }
        }
    }
}
