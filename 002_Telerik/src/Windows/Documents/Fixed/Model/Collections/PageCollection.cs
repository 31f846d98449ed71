/*
 * Keeps the document's AcroForm field list in step with the widgets on its pages. AddPage numbers
 * a new page one past the current count and adds it. After a page is added, each widget's field on
 * it is added to the form fields unless already present; after a page is removed, each of its
 * widgets' fields is removed unless a widget on a remaining page still uses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Collections
{
    /// <summary>
    /// Represents a collection of <see cref="RadFixedPage"/>.
    /// </summary>
    public sealed class PageCollection : DocumentElementCollection<RadFixedPage, RadFixedDocument>
    {
        internal PageCollection(RadFixedDocument parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Creates a new <see cref="RadFixedPage"/> and adds it to the collection.
        /// </summary>
        /// <returns>The created page.</returns>
        public RadFixedPage AddPage()
        {
            var page = new RadFixedPage();
            int pageNumber = this.Count;
            // Page numbers start at 1: for an empty collection the first page gets number 1.
            page.PageNumber = pageNumber + 1;
            this.Add(page);
            return page;
        }

        protected override void OnAfterAdd(RadFixedPage item)
        {
            Guard.ThrowExceptionIfNull(item.Parent, "Parent");

            var widgets = item.Annotations.Where(annotation => annotation is Widget).Cast<Widget>();
            foreach (var widget in widgets)
            {
                var document = item.Parent as RadFixedDocument;

                // The Contains check stops a field with several widgets, or one already
                // registered, from being added twice.
                if (document != null && !document.AcroForm.FormFields.Contains(widget.Field))
                {
                    document.AcroForm.FormFields.Add(widget.Field);
                }
            }
        }

        protected override void OnAfterRemove(RadFixedPage item)
        {
            Guard.ThrowExceptionIfNull(item.Parent, "Parent");

            RadFixedDocument document = item.Parent as RadFixedDocument;

            if (document != null)
            {
                //lets try to avoid O(n2) complexity
                var fieldsOnPages = new HashSet<FormField>(document.Pages.SelectMany(p => p.Annotations.OfType<Widget>()).Select(w => w.Field));
                var widgets = item.Annotations.OfType<Widget>();

                foreach (var widget in widgets)
                {
                    var field = widget.Field;

                    // A field that still has a widget on another page stays in the form.
                    if (!fieldsOnPages.Contains(field))
                    {
                        document.AcroForm.FormFields.Remove(field);
                    }
                }
            }
        }
    }
}
