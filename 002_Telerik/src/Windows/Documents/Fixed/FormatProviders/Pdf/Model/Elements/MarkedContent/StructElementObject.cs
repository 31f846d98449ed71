/*
 * Maps a structure element dictionary to and from the document model's StructureElement. The
 * constructor registers fourteen keys, and each typed property reads or writes one of them. On
 * export, CopyPropertiesFrom fills this object from a StructureElement: it builds the children
 * recursively through StructTreeChildrenObject, then appends MCIDs, marked-content references and
 * an annotation object reference. On import, CopyPropertiesTo walks the children depth-first and
 * builds a StructureElement tree. It carries a set of ancestors to stop cycles, and it links
 * resolved marked content and annotations back to each element through RelateStructureElement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent
{
    internal class StructElementObject : PdfObject
    {
        /// <summary>
        /// Dictionary keys for the structure element entries, with StructElemName as the default
        /// /Type value.
        /// </summary>
        private const string TypeName = "Type";
        private const string StructElemName = "StructElem";
        private const string StructTypeName = "S";
        private const string ParentName = "P";
        private const string IdentifierName = "ID";
        private const string PageName = "Pg";
        private const string ChildName = "K";
        private const string AttributeName = "A";
        private const string AttributeClassName = "C";
        private const string RevisionName = "R";
        private const string TitleName = "T";
        private const string LangName = "Lang";
        private const string AltName = "Alt";
        private const string ExpandedAbbreviationName = "E";
        private const string ActualTextName = "ActualText";

        private readonly ReferenceLoadOnDemandProperty<PdfName> type;
        private readonly ReferenceLoadOnDemandProperty<PdfName> structureType;
        private readonly ReferenceLoadOnDemandProperty<PdfObject> parent;
        private readonly ReferenceLoadOnDemandProperty<PdfString> identifier;
        private readonly ReferenceLoadOnDemandProperty<PageObject> page;
        private readonly ReferenceLoadOnDemandProperty<StructTreeChildrenObject> children;
        private readonly ReferenceLoadOnDemandProperty<StructAttributesObject> attributes;
        private readonly ReferenceLoadOnDemandProperty<AttributeClassObject> attributeClass;
        private readonly ReferenceLoadOnDemandProperty<PdfInt> revision;
        private readonly ReferenceLoadOnDemandProperty<PdfString> title;
        private readonly ReferenceLoadOnDemandProperty<PdfString> language;
        private readonly ReferenceLoadOnDemandProperty<PdfString> alternateDiscription;
        private readonly ReferenceLoadOnDemandProperty<PdfString> expandedAbbreviation;
        private readonly ReferenceLoadOnDemandProperty<PdfString> actualText;

        public StructElementObject()
        {
            // Type defaults to the name StructElem, and Revision defaults to 0. Parent and Pg must
            // be indirect references, and K may contain only indirect references.
            this.type = this.RegisterReferenceProperty<PdfName>(new PdfPropertyDescriptor(TypeName, false), new PdfName(StructElemName));
            this.structureType = this.RegisterReferenceProperty<PdfName>(new PdfPropertyDescriptor(StructTypeName, true));
            this.parent = this.RegisterReferenceProperty<PdfObject>(new PdfPropertyDescriptor(ParentName, true, PdfPropertyRestrictions.MustBeIndirectReference));
            this.identifier = this.RegisterReferenceProperty<PdfString>(new PdfPropertyDescriptor(IdentifierName, false));
            this.page = this.RegisterReferenceProperty<PageObject>(new PdfPropertyDescriptor(PageName, false, PdfPropertyRestrictions.MustBeIndirectReference));
            this.children = this.RegisterReferenceProperty<StructTreeChildrenObject>(new PdfPropertyDescriptor(ChildName, true, PdfPropertyRestrictions.ContainsOnlyIndirectReferences));
            this.attributes = this.RegisterReferenceProperty<StructAttributesObject>(new PdfPropertyDescriptor(AttributeName, false));
            this.attributeClass = this.RegisterReferenceProperty<AttributeClassObject>(new PdfPropertyDescriptor(AttributeClassName, false));
            this.revision = this.RegisterReferenceProperty<PdfInt>(new PdfPropertyDescriptor(RevisionName, false), new PdfInt(0));
            this.title = this.RegisterReferenceProperty<PdfString>(new PdfPropertyDescriptor(TitleName, false));
            this.language = this.RegisterReferenceProperty<PdfString>(new PdfPropertyDescriptor(LangName, false));
            this.alternateDiscription = this.RegisterReferenceProperty<PdfString>(new PdfPropertyDescriptor(AltName, false));
            this.expandedAbbreviation = this.RegisterReferenceProperty<PdfString>(new PdfPropertyDescriptor(ExpandedAbbreviationName, false));
            this.actualText = this.RegisterReferenceProperty<PdfString>(new PdfPropertyDescriptor(ActualTextName, false));
        }

        /// <summary>
        /// A fixed kind tag for this object. It is separate from StructElementType, which holds the
        /// /Type entry.
        /// </summary>
        public override PdfElementType Type
        {
            get
            {
                return PdfElementType.StructElement;
            }
        }

        /// <summary>
        /// The /Type entry, which is StructElem unless it is overwritten; StructureType holds the
        /// /S role instead.
        /// </summary>
        public PdfName StructElementType
        {
            get
            {
                return this.type.GetValue();
            }
            set
            {
                this.type.SetValue(value);
            }
        }

        public PdfName StructureType
        {
            get
            {
                return this.structureType.GetValue();
            }
            set
            {
                this.structureType.SetValue(value);
            }
        }

        /// <summary>
        /// Typed as a general PdfObject. CopyPropertiesFrom stores whatever parent object its
        /// caller passes in.
        /// </summary>
        public PdfObject Parent
        {
            get
            {
                return this.parent.GetValue();
            }
            set
            {
                this.parent.SetValue(value);
            }
        }

        public PdfString ID
        {
            get
            {
                return this.identifier.GetValue();
            }
            set
            {
                this.identifier.SetValue(value);
            }
        }

        public PageObject Page
        {
            get
            {
                return this.page.GetValue();
            }
            set
            {
                this.page.SetValue(value);
            }
        }

        /// <summary>
        /// K holds mixed entries. Both copy methods treat them as nested StructElementObjects, bare
        /// PdfInt MCIDs, MarkedContentReferenceObjects or ObjectRefereneDictionaryObjects.
        /// </summary>
        public StructTreeChildrenObject Children
        {
            get
            {
                return this.children.GetValue();
            }
            set
            {
                this.children.SetValue(value);
            }
        }

        public StructAttributesObject Attributes
        {
            get
            {
                return this.attributes.GetValue();
            }
            set
            {
                this.attributes.SetValue(value);
            }
        }

        public AttributeClassObject AttributeClass
        {
            get
            {
                return this.attributeClass.GetValue();
            }
            set
            {
                this.attributeClass.SetValue(value);
            }
        }

        public PdfInt Revision
        {
            get
            {
                return this.revision.GetValue();
            }
            set
            {
                this.revision.SetValue(value);
            }
        }

        public PdfString Title
        {
            get
            {
                return this.title.GetValue();
            }
            set
            {
                this.title.SetValue(value);
            }
        }

        public PdfString Language
        {
            get
            {
                return this.language.GetValue();
            }
            set
            {
                this.language.SetValue(value);
            }
        }

        public PdfString AlternateDiscription
        {
            get
            {
                return this.alternateDiscription.GetValue();
            }
            set
            {
                this.alternateDiscription.SetValue(value);
            }
        }

        public PdfString ExpandedAbbreviation
        {
            get
            {
                return this.expandedAbbreviation.GetValue();
            }
            set
            {
                this.expandedAbbreviation.SetValue(value);
            }
        }

        public PdfString ActualText
        {
            get
            {
                return this.actualText.GetValue();
            }
            set
            {
                this.actualText.SetValue(value);
            }
        }

        /// <summary>
        /// Export path. Child elements are copied first, so nested elements come before MCIDs and
        /// the annotation reference in K.
        /// </summary>
        internal void CopyPropertiesFrom(StructureElementsExportContext context, StructureElement element, PdfObject parent)
        {
            if (element.AlternateDiscription != null)
            {
                this.AlternateDiscription = element.AlternateDiscription.ToPdfString();
            }
            if (element.ActualText != null)
            {
                this.ActualText = element.ActualText.ToPdfString();
            }
            // An empty attribute collection is skipped, so no empty /A is written.
            if (element.Attributes != null && element.Attributes.Count > 0)
            {
                this.Attributes = new StructAttributesObject();
                this.Attributes.CopyPropertiesFrom(element.Attributes);
            }
            if (element.Page != null)
            {
                context.Owner.TryGetPage(element.Page, out PageObject value);
                this.Page = value;
            }
            // Children are built by passing this object as their parent, so the whole subtree is
            // created depth-first before the appends below.
            this.Parent = parent;
            this.Children = new StructTreeChildrenObject();
            this.Children.CopyPropertiesFrom(context, element.ChildElements, this);

            // MCIDs come grouped by page. On the element's own page they go in as bare integers.
            // Any other page gets one MarkedContentReferenceObject built from that page's entry.
            // For example, with element.Page set to P1 and the map {P1:[0,2], P2:[5]}, K gets 0,
            // then 2, then one reference for P2.
            if (context.Owner.TryGetMcid(element, out Dictionary<RadFixedPage, List<int>> pages))
            {
                foreach (var page in pages)
                {
                    if (element.Page == page.Key)
                    {
                        for (int i = 0; i < page.Value.Count; i++)
                        {
                            this.Children.Add(new PdfInt(page.Value[i]));
                        }
                    }
                    else
                    {
                        MarkedContentReferenceObject mc = new MarkedContentReferenceObject();
                        mc.CopyPropertiesFrom(context, page);
                        this.Children.Add(mc);
                    }
                }
            }
            // When the element maps to an annotation, one reference dictionary pointing at that
            // annotation and at this.Page is appended to K.
            if (context.Owner.TryGetPdfObject(element, out Annotations.AnnotationObject annotation))
            {
                var reference = new ObjectRefereneDictionaryObject();
                context.Owner.TryGetPage(element.Page, out PageObject referencePage);
                reference.CopyPropertiesFrom(annotation, this.Page);
                this.Children.Add(reference);
            }
            // /S is set only when the model element has a type; otherwise the entry stays unset.
            if (element.Type != null)
            {
                this.StructureType = element.Type.ToPdfName();
            }
        }

        /// <summary>
        /// Import entry point. The ancestor set starts with this element, so a descendant that
        /// refers back to it is not followed.
        /// </summary>
        internal void CopyPropertiesTo(PostScriptReader reader, StructureElementsImportContext context, StructureElement element)
        {
            this.CopyPropertiesTo(reader, context, element, new HashSet<StructElementObject> { this });
        }

        /// <summary>
        /// Recursive worker. The ancestors set holds the elements on the current path from the root
        /// down to this one.
        /// </summary>
        private void CopyPropertiesTo(PostScriptReader reader, StructureElementsImportContext context, StructureElement element, HashSet<StructElementObject> ancestors)
        {
            if (this.ActualText != null)
            {
                element.ActualText = this.ActualText.ToString();
            }
            if (this.AlternateDiscription != null)
            {
                element.AlternateDiscription = this.AlternateDiscription.ToString();
            }
            // element.Attributes may still be null, so it is created before the /A values are
            // copied into it.
            if (this.Attributes != null)
            {
                EnsureAttributes(element);
                this.Attributes.CopyPropertiesTo(reader, context, element.Attributes);
            }
            // The page is resolved here for the element. Bare MCID children below resolve
            // this.Page again for their own lookup.
            if (this.Page != null)
            {
                RadFixedPage page = context.Owner.GetFixedPage(this.Page);
                element.Page = page;
            }
            if (this.AttributeClass != null)
            {
                for (int i = 0; i < this.AttributeClass.Count; i++)
                {
                    // Each class-map entry is cast to a name and looked up; a class missing from
                    // the map is skipped.
                    PdfName name = (PdfName)this.AttributeClass[i];
                    StructAttributesObject attributes;
                    context.ClassMap.TryGetElement(reader, context.Owner, name.Value, out attributes);
                    if (attributes == null)
                    {
                        continue;
                    }
                    EnsureAttributes(element);
                    // Each attribute object in a class adds a new StructureElementAttributes entry
                    // after any that came from /A.
                    foreach (StructAttributeObject attr in attributes.Cast<StructAttributeObject>())
                    {
                        StructureElementAttributes elementAttributes = new StructureElementAttributes();
                        attr.CopyPropertiesTo(reader, context, elementAttributes);
                        element.Attributes.Add(elementAttributes);
                    }
                }
            }
            if (this.ID != null)
            {
                context.IdTree.TryGetValue(this.ID.ToString(), out StructElementObject value);
            }
            if (this.StructureType != null)
            {
                element.Type = this.StructureType.ToString();
            }
            if (this.Children != null && this.Children.Count > 0)
            {
                int count = this.Children.Count;
                for (int i = 0; i < count; i++)
                {
                    var child = this.Children[i];
                    if (child is StructElementObject childElement)
                    {
                        // Add returns false when the child is already on the current path, so a
                        // cycle is skipped. For A→B→A, importing A starts with {A}, B makes it
                        // {A,B}, and B's child A fails Add. Removing the child afterwards lets the
                        // same element still be imported under a different branch.
                        if (ancestors.Add(childElement))
                        {
                            var childStructureElement = new StructureElement();
                            childStructureElement.Parent = element;
                            childElement.CopyPropertiesTo(reader, context, childStructureElement, ancestors);
                            ancestors.Remove(childElement);
                            // The child is attached only after its own subtree has been built.
                            element.ChildElements.Add(childStructureElement);
                        }
                    }
                    else if (child is PdfInt mcId)
                    {
                        // A bare MCID is resolved against this element's page; without a page the
                        // entry is ignored.
                        if (this.Page != null)
                        {
                            RadFixedPage fixedPage = context.Owner.GetFixedPage(this.Page);
                            IStructuralElement structuralElement = context.Owner.GetMarkedContent(fixedPage, mcId.Value);
                            RelateStructureElement(element, structuralElement);
                        }
                    }
                    else if (child is MarkedContentReferenceObject mc)
                    {
                        // The reference's own page wins over the element's page. If neither
                        // exists, the marked content is looked up in the form built from the
                        // reference's stream with a new ResourceHolder.
                        PageObject mcPage = mc.Page ?? this.Page;
                        if (mcPage != null)
                        {
                            RadFixedPage fixedPage = context.Owner.GetFixedPage(mcPage);
                            IStructuralElement structuralElement = context.Owner.GetMarkedContent(fixedPage, mc.Identifier.Value);
                            RelateStructureElement(element, structuralElement);
                        }
                        else
                        {
                            IContentRootElement form = mc.Stream.ToFormSource(reader, context.Owner, new ResourceHolder());
                            IStructuralElement structuralElement = context.Owner.GetMarkedContent(form, mc.Identifier.Value);
                            RelateStructureElement(element, structuralElement);
                        }
                    }
                    else if (child is ObjectRefereneDictionaryObject objectReferece && objectReferece.Object != null)
                    {
                        // A referenced page overwrites element.Page. If the object is an
                        // annotation, it is first imported using that page's height before its
                        // structural element is looked up.
                        if (objectReferece.Page != null)
                        {
                            RadFixedPage structuralElementPage = context.Owner.GetFixedPage(objectReferece.Page);
                            element.Page = structuralElementPage;
                            if (objectReferece.Object is Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.AnnotationObject a)
                            {
                                context.Owner.GetAnnotation(reader, a, structuralElementPage.Size.Height);
                            }
                        }
                        IStructuralElement annotation = context.Owner.GetStructuralElement(objectReferece.Object);
                        RelateStructureElement(element, annotation);
                    }
                }
            }
        }

        /// <summary>
        /// Ignores null lookups, so content or annotations that did not resolve leave the element
        /// unlinked.
        /// </summary>
        static void RelateStructureElement(StructureElement element, IStructuralElement structuralElement)
        {
            if (structuralElement != null)
            {
                structuralElement.AddStructureElement(element);
            }
        }

        /// <summary>
        /// Creates the attribute collection on first use, so attributes from /A and from class
        /// entries both add to the same collection.
        /// </summary>
        static void EnsureAttributes(StructureElement element)
        {
            if (element.Attributes == null)
            {
                element.Attributes = new StructureElementAttributesCollection();
            }
        }
    }
}
