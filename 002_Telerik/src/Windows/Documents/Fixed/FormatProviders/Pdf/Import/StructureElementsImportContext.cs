/*
 * Holds the state used while importing structure elements: a required owner context, plus a class
 * map and a string-keyed lookup of structure element objects. Both stay null until code in the
 * same assembly assigns them.
 */
using System.Collections.Generic;
using copdf = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Interactivity;
using Telerik.Windows.Documents.Utilities;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal class StructureElementsImportContext
    {
        /// <summary>
        /// A null owner throws at once, so Owner is never null afterward.
        /// </summary>
        public StructureElementsImportContext(IRadFixedDocumentImportContext owner)
        {
            Guard.ThrowExceptionIfNull<IRadFixedDocumentImportContext>(owner, "owner");
            this.Owner = owner;
        }

        public IRadFixedDocumentImportContext Owner { get; }

        public PdfDictionary ClassMap { get; internal set; }

        public Dictionary<string, StructElementObject> IdTree { get; internal set; }
    }
}
