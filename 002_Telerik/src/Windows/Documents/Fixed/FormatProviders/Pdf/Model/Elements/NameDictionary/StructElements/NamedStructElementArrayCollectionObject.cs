/*
 * Collects the entries of several struct element name tree nodes into one id dictionary: each item
 * of the array is cast to StructElementNamesTreeNode and asked to add its own entries to the
 * dictionary passed in.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.NamedTrees;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.StructElements
{
    /// <summary>
    /// Encapsulates a PDF Document NamedStructElementArrayObject.
    /// </summary>
    internal class NamedStructElementArrayCollectionObject : PdfArray
    {
        internal void CopyPropertiesTo(Dictionary<string, StructElementObject> idTree)
        {
            // Cast runs lazily, so an item that is not a StructElementNamesTreeNode throws
            // InvalidCastException only when the loop reaches it.
            foreach (StructElementNamesTreeNode structElementNode in this.Cast<StructElementNamesTreeNode>())
            {
                structElementNode.CopyPropertiesTo(idTree);
            }
        }
    }
}
