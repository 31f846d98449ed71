/*
 * Maps between PDF annotation subtype names and annotation object classes in both directions. On
 * import, CreateInstance turns a subtype name into an empty PDF annotation object, either of a
 * dedicated class or, for subtype names that are only recognised, a generic
 * UnsupportedAnnotationObject. On export, CreatePdfAnnotation reads the model annotation's Type,
 * casts it to the matching model class and has a new PDF object copy its properties for the given
 * page. Subtypes that neither path handles end in a NotSupportedAnnotationException. The name
 * table filled in the static constructor is read only by the import path and is never changed
 * after it is filled.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Utilities;
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    internal static class AnnotationFactory
    {
        /// <summary>
        /// Lookup from subtype name to AnnotationType, used only when CreateInstance has no
        /// dedicated class for a name. It uses the default string comparer, so keys are
        /// case-sensitive: "text" would not match "Text".
        /// </summary>
        private static readonly Dictionary<string, AnnotationType> nameToAnnotationType;

        /// <summary>
        /// Fills the table once, before the class is first used. "Widget" and "Link" are not keys,
        /// because CreateInstance builds those objects itself and never looks them up here.
        /// </summary>
        static AnnotationFactory()
        {
            nameToAnnotationType = new Dictionary<string, AnnotationType>();
            nameToAnnotationType["Text"] = AnnotationType.Text;
            nameToAnnotationType["FreeText"] = AnnotationType.FreeText;
            nameToAnnotationType["Line"] = AnnotationType.Line;
            nameToAnnotationType["Square"] = AnnotationType.Square;
            nameToAnnotationType["Circle"] = AnnotationType.Circle;
            nameToAnnotationType["Polygon"] = AnnotationType.Polygon;
            nameToAnnotationType["PolyLine"] = AnnotationType.PolyLine;
            nameToAnnotationType["Highlight"] = AnnotationType.Highlight;
            nameToAnnotationType["Underline"] = AnnotationType.Underline;
            nameToAnnotationType["Squiggly"] = AnnotationType.Squiggly;
            nameToAnnotationType["StrikeOut"] = AnnotationType.StrikeOut;
            nameToAnnotationType["Stamp"] = AnnotationType.Stamp;
            nameToAnnotationType["Caret"] = AnnotationType.Caret;
            nameToAnnotationType["Ink"] = AnnotationType.Ink;
            nameToAnnotationType["Popup"] = AnnotationType.Popup;
            nameToAnnotationType["FileAttachment"] = AnnotationType.FileAttachment;
            nameToAnnotationType["Sound"] = AnnotationType.Sound;
            nameToAnnotationType["Movie"] = AnnotationType.Movie;
            nameToAnnotationType["Screen"] = AnnotationType.Screen;
            nameToAnnotationType["PrinterMark"] = AnnotationType.PrinterMark;
            nameToAnnotationType["TrapNet"] = AnnotationType.TrapNet;
            nameToAnnotationType["Watermark"] = AnnotationType.Watermark;
            // The PDF name "3D" maps to ThreeD because a C# identifier cannot begin with a digit.
            nameToAnnotationType["3D"] = AnnotationType.ThreeD;
            nameToAnnotationType["Redact"] = AnnotationType.Redact;
        }

        /// <summary>
        /// Creates a PDF annotation instance according to the specified type.
        /// </summary>
        /// <param name="type">The annotation's sub type.</param>
        /// <returns>Newly created <see cref="AnnotationObject"/>.</returns>
        public static AnnotationObject CreateInstance(PdfName type)
        {
            // Guards the reference only; type.Value is read below without its own check.
            Guard.ThrowExceptionIfNull(type, "type");

            // Exact, case-sensitive match on the subtype name; each of the ten named cases returns
            // a fresh empty object whose properties are filled in later, outside this method.
            switch (type.Value)
            {
                case "Text":
                    return new TextAnnotationObject();

                case "Line":
                    return new LineAnnotationObject();

                case "Highlight":
                    return new HighlightAnnotationObject();

                case "StrikeOut":
                    return new StrikeoutAnnotationObject();

                case "Squiggly":
                    return new SquigglyAnnotationObject();

                case "Underline":
                    return new UnderlineAnnotationObject();

                case "Stamp":
                    return new StampAnnotationObject();

                case "Popup":
                    return new PopupAnnotationObject();

                case "Widget":
                    return new WidgetObject();

                case "Link":
                    return new LinkObject();

                // Names without a dedicated class fall through to the table: "Circle" yields an
                // UnsupportedAnnotationObject tagged AnnotationType.Circle, while an unknown name
                // such as "Foo" throws.
                default:
                    return CreateUnsupportedAnnotationObject(type);
            }
        }

        /// <summary>
        /// Creates a PDF annotation object from the specified annotation.
        /// </summary>
        /// <param name="context">The PDF export context.</param>
        /// <param name="annotation">The annotation.</param>
        /// <param name="fixedPage">The corresponding fixed page.</param>
        /// <returns>The PDF annotation object.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when any of the parameters is null.
        /// </exception>
        public static AnnotationObject CreatePdfAnnotation(IPdfExportContext context, Annotation annotation, RadFixedPage fixedPage)
        {
            // All three arguments are checked before any object is created, so a null argument
            // causes no partial work.
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(annotation, "annotation");
            Guard.ThrowExceptionIfNull(fixedPage, "fixedPage");

            // Chooses the PDF class from annotation.Type, not from the runtime class; each cast
            // below throws InvalidCastException if Type and the actual model class disagree.
            switch (annotation.Type)
            {
                case AnnotationType.Link:
                    LinkObject linkAnnotationPdf = new LinkObject();
                    Link link = (Link)annotation;
                    linkAnnotationPdf.CopyPropertiesFrom(context, link, fixedPage);
                    return linkAnnotationPdf;

                case AnnotationType.Widget:
                    WidgetObject widgetAnnotationPdf = new WidgetObject();
                    Widget widget = (Widget)annotation;
                    widgetAnnotationPdf.CopyPropertiesFrom(context, widget, fixedPage);
                    // Records the pairing of the model widget and its PDF widget in the export
                    // context, after the properties have been copied.
                    context.MapWidgets(widget, widgetAnnotationPdf);
                    return widgetAnnotationPdf;

                case AnnotationType.Text:
                    TextAnnotationObject textAnnotationPdf = new TextAnnotationObject();
                    TextAnnotation textAnnotation = (TextAnnotation)annotation;
                    textAnnotationPdf.CopyPropertiesFrom(context, textAnnotation, fixedPage);
                    return textAnnotationPdf;

                // FreeText, Square, Circle, Polygon, PolyLine, Caret and Ink only break, which
                // sends them to the exception after the switch.
                case AnnotationType.FreeText:
                    break;

                case AnnotationType.Line:
                    LineAnnotationObject lineAnnotationPdf = new LineAnnotationObject();
                    LineAnnotation lineAnnotation = (LineAnnotation)annotation;
                    lineAnnotationPdf.CopyPropertiesFrom(context, lineAnnotation, fixedPage);
                    return lineAnnotationPdf;

                case AnnotationType.Square:
                    break;

                case AnnotationType.Circle:
                    break;

                case AnnotationType.Polygon:
                    break;

                case AnnotationType.PolyLine:
                    break;

                case AnnotationType.Highlight:
                    HighlightAnnotationObject highlightAnnotationPdf = new HighlightAnnotationObject();
                    // Highlight, Underline, Squiggly and StrikeOut all cast to the shared
                    // TextMarkupAnnotation model type and differ only in which PDF class they
                    // create.
                    highlightAnnotationPdf.CopyPropertiesFrom(
                        context,
                        (Fixed.Model.Annotations.TextMarkupAnnotation)annotation,
                        fixedPage);
                    return highlightAnnotationPdf;

                case AnnotationType.Underline:
                    UnderlineAnnotationObject underlineAnnotationPdf = new UnderlineAnnotationObject();
                    underlineAnnotationPdf.CopyPropertiesFrom(
                        context,
                        (Fixed.Model.Annotations.TextMarkupAnnotation)annotation,
                        fixedPage);
                    return underlineAnnotationPdf;

                case AnnotationType.Squiggly:
                    SquigglyAnnotationObject squigglyAnnotationPdf = new SquigglyAnnotationObject();
                    squigglyAnnotationPdf.CopyPropertiesFrom(
                        context,
                        (Fixed.Model.Annotations.TextMarkupAnnotation)annotation,
                        fixedPage);
                    return squigglyAnnotationPdf;

                case AnnotationType.StrikeOut:
                    StrikeoutAnnotationObject strikeoutAnnotationPdf = new StrikeoutAnnotationObject();
                    strikeoutAnnotationPdf.CopyPropertiesFrom(
                        context,
                        (Fixed.Model.Annotations.TextMarkupAnnotation)annotation,
                        fixedPage);
                    return strikeoutAnnotationPdf;

                case AnnotationType.Stamp:
                    StampAnnotationObject stampAnnotationPdf = new StampAnnotationObject();
                    StampAnnotation stampAnnotation = (StampAnnotation)annotation;
                    stampAnnotationPdf.CopyPropertiesFrom(context, stampAnnotation, fixedPage);
                    return stampAnnotationPdf;

                case AnnotationType.Caret:
                    break;

                case AnnotationType.Ink:
                    break;

                case AnnotationType.Popup:
                    PopupAnnotationObject popupAnnotationPdf = new PopupAnnotationObject();
                    PopupAnnotation popup = (PopupAnnotation)annotation;
                    popupAnnotationPdf.CopyPropertiesFrom(context, popup, fixedPage);
                    return popupAnnotationPdf;
            }

            // Reached by every type that breaks out of the switch and by any type with no case at
            // all; the enum name is passed both in the message and as the type argument.
            string message = string.Format("Not supported annotation type {0}", annotation.Type);
            throw new NotSupportedAnnotationException(message, annotation.Type.ToString());
        }

        /// <summary>
        /// Import fallback for subtype names that have no dedicated object class: a recognised name
        /// gives a generic object carrying its AnnotationType, and any other name throws.
        /// </summary>
        private static UnsupportedAnnotationObject CreateUnsupportedAnnotationObject(PdfName type)
        {
            AnnotationType annotationType;

            // A missing name throws NotSupportedAnnotationException with the raw subtype name, so
            // import stops here rather than returning null.
            if (!nameToAnnotationType.TryGetValue(type.Value, out annotationType))
            {
                throw new NotSupportedAnnotationException(
                    "Import of annotation with type " + type.Value + " is not supported.",
                    type.Value.ToString());
            }

            // The object keeps only the mapped AnnotationType; CreateInstance returns it like any
            // other annotation object.
            return new UnsupportedAnnotationObject(annotationType);
        }
    }
}
