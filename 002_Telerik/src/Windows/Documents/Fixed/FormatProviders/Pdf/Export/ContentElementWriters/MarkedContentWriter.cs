/*
 * Writes a marked-content sequence: a begin operator, the children, then the matching end
 * operator. An element tied to a structure element first gets a marked-content id from the owner,
 * and that id is recorded against the structure element and the page. The form of the begin
 * operator depends on whether properties and a tag exist. Optional content group properties are
 * referenced by resource name, and other properties are written inline as a dictionary.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    using Model.Collections;
    using Operators;
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Provide methods for exporting <see cref="MarkedContent"/> to PDF format.
    /// </summary>
    internal class MarkedContentWriter : ContentElementWriterBase
    {
        private const string OptionalContentGroup = "OCG";

        /// <summary>
        /// Writes the element.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="context">The export context.</param>
        /// <param name="element">The element.</param>
        public override void Write(PdfWriter writer, IPdfContentExportContext context, object element)
        {
            MarkedContent markedContent = (MarkedContent)element;
            int? mcid = null;

            if (((IStructuralElement)markedContent).StructureElement != null)
            {
                var page = FixedDocumentElementBase.GetPageRecursive(markedContent);
                mcid = context.Owner.MapStrutureElement(page, markedContent);

                // Creating empty properties sends the element into the with-properties branch
                // below, where the id is passed on. For example, a tagged element with a structure
                // element but no properties writes the properties form, not the plain begin.
                if (markedContent.Properties == null)
                {
                    markedContent.Properties = new MarkedContentProperties();
                }

                context.Owner.MapStructureElementToMcid(((IStructuralElement)markedContent).StructureElement, page, mcid.Value);
            }

            if (markedContent.Properties != null)
            {
                ResourceEntry optionalContentGroup;
                IPdfPrimitive properties;
                if (markedContent.Properties.Type == OptionalContentGroup)
                {
                    optionalContentGroup = context.GetResource(markedContent.Properties);
                    properties = new PdfName(optionalContentGroup.ResourceKey);
                }
                else
                {
                    // Without a structure element, mcid is still null here.
                    properties = markedContent.Properties.GetPropertiesToPdfDictionary(mcid);
                }

                if (markedContent.Tag != null)
                {
                    ContentStreamOperators.BeginMarkedContentWithPropertiesOperator.Write(writer, context, markedContent.Tag.Name, properties);
                }
                else
                {
                    ContentStreamOperators.BeginMarkedContentWithPropertiesOperator.Write(writer, context, properties);
                }
            }
            else if (markedContent.Tag != null)
            {
                ContentStreamOperators.BeginMarkedContentOperator.Write(writer, context, markedContent.Tag.Name);
            }
            else
            {
                ContentStreamOperators.BeginMarkedContentOperator.Write(writer, context);
            }

            // Children are written through a child context built for this element. The end
            // operator uses the outer context, the same one the begin operator used.
            MarkedContentExportContext markedContentContext = new MarkedContentExportContext(context, markedContent);
            ReadOnlyCollection<ContentElementBase> markedContentChildren = markedContentContext.GetRootElements();
            int childrenCount = markedContentChildren.Count;
            for (int i = 0; i < childrenCount; i++)
            {
                ContentElementBase content = markedContentChildren[i];
                WriteElement(writer, markedContentContext, content);
            }

            ContentStreamOperators.EndMarkedContentOperator.Write(writer, context);
        }
    }
}
