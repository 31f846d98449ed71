/*
 * Builds an index, keyed by fully qualified field name, of the form fields already in a PDF file,
 * and registers a new signature field when the file is signed incrementally. The constructor walks
 * the Fields array under the catalog's AcroForm entry and all of its Kids, following only indirect
 * references to dictionaries. Names are joined with dots from each level's T entry. A node whose
 * kids are only widget annotations is reported once, as the parent field. AddNewFieldSource needs
 * the export context's signature context set. It stores a merged field-and-widget dictionary there
 * for the exporter, then adds a source that has no indirect object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Borders;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming
{
    class PdfFormFieldSourceCollection : IEnumerable<PdfFormFieldSource>
    {
        /// <summary>
        /// Keys are qualified names, so Dictionary.Add throws ArgumentException if two sources
        /// resolve to the same name.
        /// </summary>
        readonly Dictionary<string, PdfFormFieldSource> fields;

        public PdfFormFieldSourceCollection(PdfFileSource fileSource)
        {
            this.fields = new Dictionary<string, PdfFormFieldSource>();
            foreach (PdfFormFieldSource fieldSource in EnumerateFieldSources(fileSource))
            {
                this.Add(fieldSource);
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when no field has this qualified name.
        /// </summary>
        public PdfFormFieldSource this[string fieldName]
        {
            get
            {
                return this.fields[fieldName];
            }
        }

        public int Count
        {
            get
            {
                return this.fields.Count;
            }
        }

        public IEnumerator<PdfFormFieldSource> GetEnumerator()
        {
            return this.fields.Values.GetEnumerator();
        }

        /// <summary>
        /// Uses only the first widget of the signature field, then merges field and widget into one
        /// dictionary that becomes the signature context's MergedWidgetToExport. The new source
        /// gets a null indirect object because the field has no object in the file yet.
        /// </summary>
        internal PdfFormFieldSource AddNewFieldSource(PdfIncrementalStreamExportContext exportContext, PdfFileSource fileSource)
        {
            AdditionalSignatureContext signatureContext = exportContext.AdditionalSignatureContext;
            SignatureField signatureField = signatureContext.SignatureField;

            // Gives the copy calls below a content export context with a new ResourceHolder and an
            // empty content root.
            exportContext.AcroFormContentExportContext = exportContext.CreateContentExportContext(
                new ResourceHolder(), new EmptyContentRoot());

            SignatureWidget widget = signatureField.Widgets.First();
            WidgetObject widgetObject = new WidgetObject();
            widgetObject.CopyPropertiesFrom(exportContext, widget, signatureContext.PageToSign);
            exportContext.MapWidgets(widget, widgetObject);

            FormFieldNode formFieldNode = exportContext.CreateFormFieldObject(signatureField, false);
            formFieldNode.CopyFormField(signatureField, exportContext, false);

            // The page reference comes from the file's own page list at the index being signed,
            // and is written as the annotation's P entry.
            PdfDictionary nodeDictionary = ToPdfDictionary(formFieldNode, widgetObject, fileSource.Pages[signatureContext.PageIndexToSign].PageReference);
            signatureContext.MergedWidgetToExport = nodeDictionary;

            PdfFormFieldSource fieldSource = new PdfFormFieldSource(fileSource, null, signatureField.Name);
            this.Add(fieldSource);
            return fieldSource;
        }

        internal void Add(PdfFormFieldSource fieldSource)
        {
            this.fields.Add(fieldSource.FieldName, fieldSource);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.fields.Values.GetEnumerator();
        }

        /// <summary>
        /// Yields nothing when the catalog has no AcroForm/Fields array. Because this is an
        /// iterator, the whole walk only runs when the constructor enumerates it.
        /// </summary>
        static IEnumerable<PdfFormFieldSource> EnumerateFieldSources(PdfFileSource fileSource)
        {
            string[] arrayPath = new string[] { "AcroForm", "Fields" };

            PdfArray arrayWithFields;
            if (!fileSource.Context.TryGetNestedPrimitive<PdfArray>(fileSource.Context.Root.Reference, arrayPath, out arrayWithFields))
            {
                yield break;
            }

            foreach (PdfFormFieldSource fieldSource in EnumerateFieldSources(fileSource, arrayWithFields, null, string.Empty))
            {
                yield return fieldSource;
            }
        }

        /// <summary>
        /// parentObject and parentName describe the node that owns currentLevelNodes. At the top
        /// level they are null and an empty string.
        /// </summary>
        static IEnumerable<PdfFormFieldSource> EnumerateFieldSources(PdfFileSource fileSource, PdfArray currentLevelNodes, IndirectObject parentObject, string parentName)
        {
            // Set when any node at this level is a widget without field properties. The owning
            // parent is then yielded once, after the loop, however many such widgets there are.
            bool isParentNodeAnnotation = false;
            foreach (IPdfPrimitive primitiveNode in currentLevelNodes)
            {
                // Direct objects in the array are skipped; only indirect references are resolved.
                if (primitiveNode.Type != PdfElementType.IndirectReference)
                {
                    continue;
                }

                IndirectReference reference = (IndirectReference)primitiveNode;
                IndirectObject node = fileSource.Context.ReadIndirectObject(reference);

                if (node.Content.Type != PdfElementType.Dictionary)
                {
                    continue;
                }

                PdfDictionary fieldNodeDictionary = (PdfDictionary)node.Content;

                string fieldName;
                // A widget that also carries field entries is a complete terminal field, so it is
                // yielded under its own name. A plain widget only marks its parent as the field.
                if (FieldsConverter.IsWidget(fileSource.Context.Reader, fileSource.Context, fieldNodeDictionary))
                {
                    if (FieldsConverter.ContainsMergedFieldProperties(fileSource.Context.Reader, fileSource.Context, fieldNodeDictionary))
                    {
                        fieldName = GetFieldName(fieldNodeDictionary, parentName);
                        yield return new PdfFormFieldSource(fileSource, node, fieldName);
                    }
                    else
                    {
                        isParentNodeAnnotation = true;
                    }

                    continue;
                }

                fieldName = GetFieldName(fieldNodeDictionary, parentName);

                PdfArray kidsArray;
                // A Kids array that is missing or empty makes the node a leaf field, which is
                // yielded directly.
                bool hasKids = fieldNodeDictionary.TryGetElement<PdfArray>(fileSource.Context.Reader, fileSource.Context, "Kids", out kidsArray) && kidsArray.Count > 0;
                if (hasKids)
                {
                    foreach (PdfFormFieldSource fieldSource in EnumerateFieldSources(fileSource, kidsArray, node, fieldName))
                    {
                        yield return fieldSource;
                    }
                }
                else
                {
                    yield return new PdfFormFieldSource(fileSource, node, fieldName);
                }
            }

            // At the top level parentObject is null, so a top-level plain widget yields a source
            // with a null object and an empty name.
            if (isParentNodeAnnotation)
            {
                yield return new PdfFormFieldSource(fileSource, parentObject, parentName);
            }
        }

        /// <summary>
        /// Appends the node's T to the parent name. For example, parent "form" and T "sig" give
        /// "form.sig", and an empty parent gives "sig". A missing, non-string or empty T returns
        /// the parent name unchanged.
        /// </summary>
        static string GetFieldName(PdfDictionary fieldNodeDictionary, string parentName)
        {
            if (fieldNodeDictionary.ContainsKey("T"))
            {
                PdfString fieldNamePdfString = fieldNodeDictionary["T"] as PdfString;
                if (fieldNamePdfString != null)
                {
                    string fieldName = fieldNamePdfString.ToString();
                    if (!string.IsNullOrEmpty(fieldName))
                    {
                        if (string.IsNullOrEmpty(parentName))
                        {
                            return fieldName;
                        }

                        return string.Format("{0}.{1}", parentName, fieldName);
                    }
                }
            }

            return parentName;
        }

        /// <summary>
        /// Combines the widget annotation entries (F, Rect, Q, BS, MK, AP) and the field entries
        /// (FT, Ff, T) into one annotation dictionary of subtype Widget.
        /// </summary>
        static PdfDictionary ToPdfDictionary(FormFieldNode node, WidgetObject widget, IndirectReference pageReference)
        {
            PdfDictionary dictionary = new PdfDictionary();
            dictionary["F"] = widget.Flags;
            dictionary["Rect"] = widget.Rect;
            // Quadding is resolved against a new AcroFormObject, not against the document's form
            // object.
            dictionary["Q"] = widget.GetQuadding(new AcroFormObject());
            dictionary["BS"] = widget.BorderStyle;
            dictionary["FT"] = node.FieldType;
            dictionary["Ff"] = node.FieldFlags;
            dictionary["T"] = node.PartialName;
            
            dictionary["Subtype"] = new PdfName("Widget");
            dictionary["Type"] = new PdfName("Annot");
            dictionary["P"] = pageReference;

            // DA comes from the widget when it has one, and otherwise from the field node. MK and
            // AP are written only when the widget has them.
            if (widget.Properties["DA"].HasValue)
            {
                dictionary["DA"] = widget.Properties["DA"].GetValue();
            }
            else if (node.Properties["DA"].HasValue)
            {
                dictionary["DA"] = node.Properties["DA"].GetValue();
            }

            if (widget.Properties["MK"].HasValue)
            {
                dictionary["MK"] = widget.Properties["MK"].GetValue();
            }

            if (widget.Properties["AP"].HasValue)
            {
                dictionary["AP"] = widget.Properties["AP"].GetValue();
            }

            return dictionary;
        }
    }
}
