/*
 * Stands in as a content root that has no parent, no size and no annotation support, and exposes
 * only an empty content collection that it owns itself.
 */
using System;
using System.Windows;

using Telerik.Windows.Documents.Fixed.Model.Collections;

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    internal class EmptyContentRoot : IContentRootElement
    {
        private readonly ContentElementCollection content;

        public EmptyContentRoot()
        {
            // The collection is created with this instance as its owner, so elements added to it
            // see this root as their container.
            this.content = new ContentElementCollection(this);
        }

        bool IContentRootElement.SupportsAnnotations
        {
            get
            {
                return false;
            }
        }

        AnnotationCollection IContentRootElement.Annotations
        {
            get
            {
                // Callers are expected to check SupportsAnnotations, which is always false here,
                // before reading this.
                throw new NotSupportedException();
            }
        }

        ContentElementCollection IContainerElement.Content
        {
            get
            {
                return this.content;
            }
        }

        IFixedDocumentElement IFixedDocumentElement.Parent
        {
            get 
            { 
                return null;
            }
        }

        Size IContentRootElement.Size
        {
            get
            {
                return Size.Empty;
            }
        }
    }
}
