/*
 * Models the structure tree root dictionary, whose entries are registered as load-on-demand
 * reference properties keyed by the constants below. On export, CopyPropertiesFrom first converts
 * the model's children, and the ID tree and parent tree are then built from the export context
 * those children were mapped into. The parent tree's entry count then sets the next key. On
 * import, CopyPropertiesTo puts the class map and the ID tree into the import context before
 * converting children. It always ends by giving the owner document a new StructureTree.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.NamedTrees;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent
{
    /// <summary>
    /// Represents the Structure Tree Root Object.
    /// </summary>
    internal class StructTreeRootObject : PdfObject
    {
        /// <summary>
        /// Keys of the structure tree root dictionary. "K" is the entry that holds the children.
        /// </summary>
        private const string TypeName = "Type";
        private const string StructTreeRootName = "StructTreeRoot";
        private const string ChildName = "K";
        private const string IdTreeName = "IDTree";
        private const string ParentTreeName = "ParentTree";
        private const string ParentTreeNextKeyName = "ParentTreeNextKey";
        private const string RoleMapName = "RoleMap";
        private const string ClassMapName = "ClassMap";

        private readonly ReferenceLoadOnDemandProperty<PdfName> type;
        private readonly ReferenceLoadOnDemandProperty<StructTreeChildrenObject> children;
        private readonly ReferenceLoadOnDemandProperty<StructElementNamesTreeNode> idTree;
        private readonly ReferenceLoadOnDemandProperty<StructElementParentNumberTreeNode> parentTree;
        private readonly ReferenceLoadOnDemandProperty<PdfInt> parentTreeNextKey;
        private readonly ReferenceLoadOnDemandProperty<PdfDictionary> roleMap;
        private readonly ReferenceLoadOnDemandProperty<PdfDictionary> classMap;

        /// <summary>
        /// Initializes a new instance of the <see cref="StructTreeRootObject" /> class.
        /// </summary>
        public StructTreeRootObject()
        {
            // Type is the only required entry and defaults to the name StructTreeRoot. K may
            // contain only indirect references. IDTree and ParentTree must themselves be written
            // as indirect references.
            this.type = this.RegisterReferenceProperty<PdfName>(new PdfPropertyDescriptor(TypeName, true), new PdfName(StructTreeRootName));
            this.children = this.RegisterReferenceProperty<StructTreeChildrenObject>(new PdfPropertyDescriptor(ChildName, false, PdfPropertyRestrictions.ContainsOnlyIndirectReferences));
            this.idTree = this.RegisterReferenceProperty<StructElementNamesTreeNode>(new PdfPropertyDescriptor(IdTreeName, false, PdfPropertyRestrictions.MustBeIndirectReference));
            this.parentTree = this.RegisterReferenceProperty<StructElementParentNumberTreeNode>(new PdfPropertyDescriptor(ParentTreeName, false, PdfPropertyRestrictions.MustBeIndirectReference));
            this.parentTreeNextKey = this.RegisterReferenceProperty<PdfInt>(new PdfPropertyDescriptor(ParentTreeNextKeyName, false));
            this.roleMap = this.RegisterReferenceProperty<PdfDictionary>(new PdfPropertyDescriptor(RoleMapName, false));
            this.classMap = this.RegisterReferenceProperty<PdfDictionary>(new PdfPropertyDescriptor(ClassMapName, false));
        }

        /// <summary>
        /// Gets or sets the structure tree root type.
        /// </summary>
        public PdfName StructTreeRootType
        {
            get
            {
                return this.type.GetValue(true);
            }

            set
            {
                this.type.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the children.
        /// </summary>
        public StructTreeChildrenObject Children
        {
            get
            {
                return this.children.GetValue(true);
            }

            set
            {
                this.children.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the ID tree.
        /// </summary>
        public StructElementNamesTreeNode IdTree
        {
            get
            {
                return this.idTree.GetValue(true);
            }

            set
            {
                this.idTree.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the parent tree.
        /// </summary>
        public StructElementParentNumberTreeNode ParentTree
        {
            get
            {
                return this.parentTree.GetValue(true);
            }

            set
            {
                this.parentTree.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the parent tree next key.
        /// </summary>
        public PdfInt ParentTreeNextKey
        {
            get
            {
                return this.parentTreeNextKey.GetValue(true);
            }

            set
            {
                this.parentTreeNextKey.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the role map.
        /// </summary>
        public PdfDictionary RoleMap
        {
            get
            {
                return this.roleMap.GetValue(true);
            }

            set
            {
                this.roleMap.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the class map.
        /// </summary>
        public PdfDictionary ClassMap
        {
            get
            {
                return this.classMap.GetValue(true);
            }

            set
            {
                this.classMap.SetValue(value);
            }
        }

        internal void CopyPropertiesFrom(StructureElementsExportContext context, StructureTree element)
        {
            // A model with no child elements leaves K, IDTree and ParentTree unset, so the root
            // carries only its Type.
            if (element.ChildElements.Count > 0)
            {
                this.Children = new StructTreeChildrenObject();
                this.Children.CopyPropertiesFrom(context, element.ChildElements, this);

                // The ID tree and parent tree are built only after the children, because they read
                // from the same export context that the children's copy has just filled.
                this.IdTree = new StructElementNamesTreeNode();
                this.IdTree.CopyPropertiesFrom(context);

                this.ParentTree = new StructElementParentNumberTreeNode();
                this.ParentTree.CopyPropertiesFrom(context);
            }

            // ParentTree is still null when there were no children, so this check covers both that
            // case and an empty Nums store. For example, a Nums store of 4 items sets
            // ParentTreeNextKey to 4.
            if (this.ParentTree != null && this.ParentTree.Nums.Store.Count > 0)
            {
                this.ParentTreeNextKey = new PdfInt(this.ParentTree.Nums.Store.Count);
            }
        }

        internal void CopyPropertiesTo(PostScriptReader reader, StructureElementsImportContext context)
        {
            StructureTree structureTree = new StructureTree();

            // ClassMap is copied even when it is null. It is stored before children are converted,
            // so it is already in the context during their conversion.
            context.ClassMap = this.ClassMap;

            if (this.IdTree != null)
            {
                // Each import builds a new dictionary, keyed by string, that replaces any ID tree
                // map already in the context.
                context.IdTree = new System.Collections.Generic.Dictionary<string, StructElementObject>();
                this.IdTree.CopyPropertiesTo(context.IdTree);
            }

            // When K is absent or empty, an empty StructureTree is still produced.
            if (this.Children != null && this.Children.Count > 0)
            {
                this.Children.CopyPropertiesTo(reader, context, structureTree.ChildElements);
            }
            // This runs unconditionally and replaces any structure tree the document already had.
            context.Owner.Document.StructureTree = structureTree;
        }
    }
}
