/*
 * Models one node of the name tree that maps structure element IDs to StructElementObject
 * instances: Names holds leaf pairs, Kids holds a collection object and Limits holds an array. On
 * import, CopyPropertiesTo fills a dictionary owned by the caller. On export, CopyPropertiesFrom
 * produces a single node with only Names, so this class writes no Kids or Limits.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.StructElements;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.NamedTrees
{
    internal class StructElementNamesTreeNode : PdfObject
    {
        public const string NamesName = "Names";
        public const string KidsName = "Kids";
        private const string LimitsName = "Limits";

        private readonly ReferenceLoadOnDemandProperty<NamedStructElementArrayObject> names;
        private readonly ReferenceLoadOnDemandProperty<NamedStructElementArrayCollectionObject> kids;
        private readonly ReferenceLoadOnDemandProperty<PdfArray> limits;

        public StructElementNamesTreeNode()
        {
            // Names and Kids carry the MustBeIndirectReference restriction, while Limits has none.
            this.names = this.RegisterReferenceProperty<NamedStructElementArrayObject>(new PdfPropertyDescriptor(NamesName, false, PdfPropertyRestrictions.MustBeIndirectReference));
            this.kids = this.RegisterReferenceProperty<NamedStructElementArrayCollectionObject>(new PdfPropertyDescriptor(KidsName, false, PdfPropertyRestrictions.MustBeIndirectReference));
            this.limits = this.RegisterReferenceProperty<PdfArray>(new PdfPropertyDescriptor(LimitsName));
        }

        public NamedStructElementArrayObject Names
        {
            get { return this.names.GetValue(); }
            set { this.names.SetValue(value); }
        }

        public NamedStructElementArrayCollectionObject Kids
        {
            get { return this.kids.GetValue(); }
            set { this.kids.SetValue(value); }
        }

        public PdfArray Limits
        {
            get { return this.limits.GetValue(); }
            set { this.limits.SetValue(value); }
        }

        /// <summary>
        /// Adds entries into the given dictionary instead of returning a new one, so repeated calls
        /// build up one idTree. Names is processed before Kids, and either one may be absent.
        /// </summary>
        internal void CopyPropertiesTo(Dictionary<string, StructElementObject> idTree)
        {
            if (this.Names != null)
            {
                this.Names.CopyPropertiesTo(idTree);
            }

            if (this.Kids != null)
            {
                this.Kids.CopyPropertiesTo(idTree);
            }

            if (this.Limits != null)
            {
            }
        }

        /// <summary>
        /// Any existing Names object is replaced, while Kids and Limits are left as they are.
        /// </summary>
        internal void CopyPropertiesFrom(StructureElementsExportContext context)
        {
            this.Names = new NamedStructElementArrayObject();
            this.Names.CopyPropertiesFrom(context);
        }
    }
}
