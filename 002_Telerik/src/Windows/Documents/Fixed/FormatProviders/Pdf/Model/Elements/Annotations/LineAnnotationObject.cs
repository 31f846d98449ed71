/*
 * Maps a PDF line annotation to and from the LineAnnotation model. Import reads the four numbers
 * of the L array into start and end points, and the two names of the LE array into ending styles;
 * export writes them back the same way. Coordinates are converted between points and DIPs and
 * their Y axis is flipped against the page height, so both directions need the same page height
 * for a value to come back unchanged. Properties shared by all markup annotations are handled by
 * MarkupAnnotationObject.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    using System;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Documents.Fixed.Model.Annotations;
    using Telerik.Windows.Documents.Media;

    internal class LineAnnotationObject : MarkupAnnotationObject
    {
        private readonly DirectLoadOnDemandProperty<PdfArray> lineCoordinates;        
        private readonly DirectLoadOnDemandProperty<PdfArray> lineEndings;

        public LineAnnotationObject()
        {
            // Both L and LE are registered with an empty array as their default value.
            this.lineCoordinates = this.RegisterDirectProperty<PdfArray>(new PdfPropertyDescriptor("L"), new PdfArray());
            this.lineEndings = this.RegisterDirectProperty<PdfArray>(new PdfPropertyDescriptor("LE"), new PdfArray());
        }

        public PdfArray LineCoordinates
        {
            get
            {
                return this.lineCoordinates.GetValue(true);
            }
            set
            {
                this.lineCoordinates.SetValue(value);
            }
        }

        public PdfArray LineEndings
        {
            get
            {
                return this.lineEndings.GetValue(true);
            }
            set
            {
                this.lineEndings.SetValue(value);
            }
        }

        protected override MarkupAnnotation ToMarkup(PostScriptReader reader, IRadFixedDocumentImportContext context, double pageHeight)
        {
            LineAnnotation markupModel = new LineAnnotation();

            // The code expects L to hold at least four numbers, in the order x1, y1, x2, y2.
            double x1 = this.LineCoordinates[0].ToReal();
            double y1 = this.LineCoordinates[1].ToReal();
            double x2 = this.LineCoordinates[2].ToReal();
            double y2 = this.LineCoordinates[3].ToReal();

            // Y in the file runs upward from the bottom edge, while in the model it is measured
            // from the top, so each converted Y is subtracted from the page height. For example, a
            // y1 of 0 in the file becomes a model Y of pageHeight.
            markupModel.Start = new System.Windows.Point(Unit.PointToDip(x1), pageHeight - Unit.PointToDip(y1));
            markupModel.End = new System.Windows.Point(Unit.PointToDip(x2), pageHeight - Unit.PointToDip(y2));

            // With fewer than two names in LE, both ending types keep the model's defaults. A name
            // that matches no LineEndingType member becomes None.
            if (this.LineEndings != null && this.LineEndings.Count >= 2)
            {
                PdfName startEnding = (PdfName)this.LineEndings[0];
                PdfName endEnding = (PdfName)this.LineEndings[1];

                markupModel.StartLineEndingType = Enum.TryParse(startEnding.Value, out LineEndingType startEndingType) ? startEndingType : LineEndingType.None;
                markupModel.EndLineEndingType = Enum.TryParse(endEnding.Value, out LineEndingType endEndingType) ? endEndingType : LineEndingType.None;
            }

            return markupModel;
        }

        public void CopyPropertiesFrom(IPdfExportContext context, LineAnnotation annotation, Telerik.Windows.Documents.Fixed.Model.RadFixedPage fixedPage)
        {
            base.CopyPropertiesFrom(context, annotation, fixedPage);

            double pageHeight = fixedPage.Size.Height;

            // This is the inverse of the import mapping: each Y is subtracted from the page height
            // in DIPs before it is converted to points.
            this.LineCoordinates = new PdfArray(
                new PdfReal(Unit.DipToPoint(annotation.Start.X)),
                new PdfReal(Unit.DipToPoint(pageHeight - annotation.Start.Y)),
                new PdfReal(Unit.DipToPoint(annotation.End.X)),
                new PdfReal(Unit.DipToPoint(pageHeight - annotation.End.Y)));

            // LE is written only when at least one end has an ending style; otherwise the
            // registered empty default stays. The enum member names are written, and these are the
            // names Enum.TryParse matches on import.
            if (annotation.StartLineEndingType != LineEndingType.None || annotation.EndLineEndingType != LineEndingType.None)
            {
                this.LineEndings = new PdfArray(
                    new PdfName(annotation.StartLineEndingType.ToString()),
                    new PdfName(annotation.EndLineEndingType.ToString()));
            }
        }
    }
}
