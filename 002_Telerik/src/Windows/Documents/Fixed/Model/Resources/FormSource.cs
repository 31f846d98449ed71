using QUARIZA.Telerik.Barcode;
using QUARIZA.Telerik.Barcode.Elements;
using QUARIZA.Telerik.Barcode.Primitives;
using QUARIZA.Telerik.Barcode.Symbology;
using Telerik.WinForms.UI.Barcode.Primitives;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Xml;
using Telerik.Imaging.Svg;
using Telerik.Windows.Documents.Common.Model;
using Telerik.Windows.Documents.Common.Model.Barcode;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using Telerik.Windows.Documents.Core.Imaging;
using Telerik.Windows.Documents.Core.Shapes;
using Telerik.Windows.Documents.Core.SvgRenderer;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Editing.Layout;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Text;
using Telerik.Windows.Documents.Fixed.Shapes;
using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts;
using Telerik.Windows.Documents.Media;
using Telerik.Windows.Documents.Primitives;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model.Objects;
using Matrix = System.Windows.Media.Matrix;
using Size = System.Windows.Size;
using Path = Telerik.Windows.Documents.Fixed.Model.Graphics.Path;
using PathFigure = Telerik.Windows.Documents.Fixed.Model.Graphics.PathFigure;
using PathGeometry = Telerik.Windows.Documents.Fixed.Model.Graphics.PathGeometry;
using RectangleGeometry = Telerik.Windows.Documents.Fixed.Model.Graphics.RectangleGeometry;
using CorePathFigure = Telerik.Windows.Documents.Core.Shapes.PathFigure;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    /// <summary>
    /// Represents a form source that can be used as a visual.
    /// The form source allows content to be generated only once and reused multiple times.
    /// </summary>
    public class FormSource : IContentRootElement, IInstanceIdOwner
    {
        /// <summary>
        /// These are the requested width and height for overloads that take no size. They are
        /// passed to Measure as the request, not used as the final size.
        /// </summary>
        private const int BarcodeDefaultWidth = 100;
        private const int BarcodeDefaultHeight = 100;

        private readonly int id;
        private readonly ContentElementCollection content;

        /// <summary>
        /// Initializes a new instance if the <see cref="FormSource"/> class.
        /// </summary>
        public FormSource()
        {
            // Each instance gets its own id through IInstanceIdOwner, so identical content built
            // twice still yields two distinct instances.
            this.id = InstanceIdGenerator.GetNextId();
            this.content = new ContentElementCollection(this);
            this.Matrix = System.Windows.Media.Matrix.Identity;
            // The bounding box starts empty at the origin, so Size is zero until it is set.
            this.BoundingBox = default;
        }

        /// <summary>
        /// Gets the content of the form source.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        public ContentElementCollection Content
        {
            get
            {
                return this.content;
            }
        }

        /// <summary>
        /// Gets or sets the size of the form source.
        /// </summary>
        public Size Size
        {
            get
            {
                return new Size(this.BoundingBox.Width, this.BoundingBox.Height);
            }
            set
            {
                // Only width and height change here. The bounding box origin is kept.
                this.BoundingBox = new Rect(this.BoundingBox.X, this.BoundingBox.Y, value.Width, value.Height);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the form source supports <see cref="Annotation" />s.
        /// </summary>
        public bool SupportsAnnotations
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the collection of <see cref="Annotation" />s that a form source contains.
        /// </summary>
        public AnnotationCollection Annotations
        {
            get
            {
                // This always throws. Check SupportsAnnotations, which is always false, before
                // reading it.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Gets the parent of the form source element.
        /// </summary>
        public IFixedDocumentElement Parent
        {
            get
            {
                // A form source is a content root and is never nested under a parent element.
                return null;
            }
        }

        internal TransparencyGroup Group { get; set; }

        internal Matrix Matrix { get; set; }

        internal Rect BoundingBox { get; set; }

        int IInstanceIdOwner.InstanceId
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Creates a new <see cref="FormSource" /> instance using the provided SVG data.
        /// </summary>
        /// <param name="stream">The SVG data stream.</param>
        public static FormSource FromSvg(Stream stream)
        {
            // The whole stream is read from its current position to the end. It is buffered in
            // memory and is not disposed here; the caller still owns it.
            using (MemoryStream buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return FormSource.FromSvg(buffer.ToArray());
            }
        }

        /// <summary>
        /// Creates a new <see cref="FormSource" /> instance using the provided SVG data.
        /// </summary>
        /// <param name="svgData">The SVG data.</param>
        public static FormSource FromSvg(byte[] svgData)
        {
            // The bytes are always decoded as UTF-8, so data in another encoding must be converted
            // before calling this overload.
            string svg = Encoding.UTF8.GetString(svgData);
            return FormSource.FromSvg(svg);
        }

        /// <summary>
        /// Creates a new <see cref="FormSource" /> instance using the provided SVG data.
        /// </summary>
        /// <param name="xml">The XML string representing the SVG.</param>
        public static FormSource FromSvg(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // Malformed XML throws here, before any form source is created.
            doc.LoadXml(xml);

            SvgObject svg = SvgObject.Open(doc);
            // Dimensions must be ensured first, because the size and the viewport below read
            // Width.Value and Height.Value.
            SvgImageSizeDecoder.EnsureDimensions(svg);

            FormSource formSource = new FormSource();
            formSource.Size = GetFormSourceSize(svg);
            // The viewport uses the raw width and height values whatever their unit. The form size
            // above may instead be converted from the declared unit.
            Rect viewPort = new Rect(0, 0, svg.Width.Value, svg.Height.Value);

            // The renderer writes into the form source's content and is disposed once drawing
            // ends.
            using (FixedSvgRenderer renderer = new FixedSvgRenderer(formSource, viewPort))
            {
                svg.Draw(renderer);
            }

            return formSource;
        }

        /// <summary>
        /// Creates a new <see cref="FormSource" /> instance using the provided data.
        /// The default width and height are 100.
        /// </summary>
        /// <param name="symbology">The symbology.</param>
        /// <param name="value">The data.</param>
        public static FormSource FromBarcode(Symbology1DType symbology, string value)
        {
            // Text is hidden unless the overload taking showText is used.
            return FormSource.FromBarcode(symbology, value, BarcodeDefaultWidth, BarcodeDefaultHeight, false);
        }

        /// <summary>
        /// Creates a new <see cref="FormSource" /> instance using the provided data.
        /// </summary>
        /// <param name="symbology">The symbology.</param>
        /// <param name="value">The data.</param>
        /// <param name="width">The wanted width.</param>
        /// <param name="height">The wanted height.</param>
        public static FormSource FromBarcode(Symbology1DType symbology, string value, int width, int height)
        {
            return FormSource.FromBarcode(symbology, value, width, height, false);
        }

        /// <summary>
        /// Creates a new <see cref="FormSource" /> instance using the provided data.
        /// The default width and height are 100.
        /// </summary>
        /// <param name="symbology">The symbology.</param>
        /// <param name="value">The data.</param>
        /// <param name="showText">A value indicating if the data should be shown below the barcode.</param>
        public static FormSource FromBarcode(Symbology1DType symbology, string value, bool showText)
        {
            return FormSource.FromBarcode(symbology, value, BarcodeDefaultWidth, BarcodeDefaultHeight, showText);
        }

        /// <summary>
        /// Creates a new <see cref="FormSource" /> instance using the provided data.
        /// </summary>
        /// <param name="symbology">The symbology.</param>
        /// <param name="value">The data.</param>
        /// <param name="width">The wanted width.</param>
        /// <param name="height">The wanted height.</param>
        /// <param name="showText">A value indicating if the data should be shown below the barcode.</param>
        public static FormSource FromBarcode(Symbology1DType symbology, string value, int width, int height, bool showText)
        {
            Symbology1D symbologyInstance = SymbologyFactory.GetSymbology1DInstance(symbology);
            symbologyInstance.ShowText = showText;
            // When text is shown, it is centred horizontally and placed at the end of the vertical
            // range, below the bars.
            symbologyInstance.HorizontalTextAlignment = RadAlignment.Center;
            symbologyInstance.VerticalTextAlignment = RadAlignment.End;

            BarcodeModel model = new BarcodeModel(symbologyInstance);
            model.Value = value;

            // The same font is used to measure the barcode and to draw its text, so the drawn
            // glyphs match the bounds the layout reserved for them.
            FontBase font = FontsRepository.Helvetica;
            BarCodeMeasureContext context = new BarCodeMeasureContext(font);
            model.ProcessValue();
            // The measured size can differ from the requested width and height. The form size and
            // the element layout both follow the measured size, not the request.
            RadSize measuredSize = model.Measure(new RadSize(width, height), context);
            // Elements are laid out from the origin, which matches the form's bounding box that
            // starts at (0, 0).
            RadRect finalRect = new RadRect(0, 0, measuredSize.Width, measuredSize.Height);
            IEnumerable<BarcodeElementBase> elements = model.GenerateElements(finalRect, context);
            FormSource formSource = CreateFormSource(font, measuredSize, elements);

            return formSource;
        }

        /// <summary>
        /// Creates a new <see cref="FormSource" /> instance using the provided data.
        /// </summary>
        /// <param name="symbology">The symbology.</param>
        /// <param name="value">The data.</param>
        public static FormSource From2DBarcode(Symbology2DType symbology, string value)
        {
            return FormSource.From2DBarcode(symbology, value, BarcodeDefaultWidth, BarcodeDefaultHeight);
        }

        /// <summary>
        /// Creates a new <see cref="FormSource" /> instance using the provided data.
        /// </summary>
        /// <param name="symbology">The symbology.</param>
        /// <param name="value">The data.</param>
        /// <param name="width">The wanted width.</param>
        /// <param name="height">The wanted height.</param>
        public static FormSource From2DBarcode(Symbology2DType symbology, string value, int width, int height)
        {
            SymbologyBase symbologyInstance = SymbologyFactory.GetSymbology2DInstance(symbology);
            BarcodeModel model = new BarcodeModel(symbologyInstance);
            model.Value = value;

            // No font is given, since the 2D path here never turns text elements into glyphs.
            BarCodeMeasureContext context = new BarCodeMeasureContext(null);
            model.ProcessValue();
            RadSize measuredSize = model.Measure(new RadSize(width, height), context);
            RadRect finalRect = new RadRect(0, 0, measuredSize.Width, measuredSize.Height);
            IEnumerable<BarcodeElementBase> elements = model.GenerateElements(finalRect, context);

            FormSource formSource = new FormSource();
            formSource.Size = new Size(measuredSize.Width, measuredSize.Height);
            // Every element becomes a rectangle path, including any text element, because no glyph
            // conversion happens in this method.
            foreach (BarcodeElementBase element in elements)
            {
                Path path = CreatePathFromBarcodeElement(element);
                formSource.Content.Add(path);
            }

            return formSource;
        }

        private static FormSource CreateFormSource(FontBase font, RadSize measuredSize, IEnumerable<BarcodeElementBase> elements)
        {
            FormSource formSource = new FormSource();
            formSource.Size = new Size(measuredSize.Width, measuredSize.Height);
            foreach (BarcodeElementBase element in elements)
            {
                // Text elements become glyph outlines. Every other barcode element becomes a
                // filled rectangle.
                TextElement textElement = element as TextElement;
                if (textElement != null)
                {
                    TextFragment textFragment = new TextFragment(textElement.Text);
                    textFragment.Font = font;

                    Matrix fontMatrix = textFragment.CalculateFontMatrix();
                    TextCollection textCollection = textFragment.TextCollection;
                    ReadOnlyCollection<CharInfo> collection = textCollection.Characters;

                    Matrix textMatrix = new Matrix();
                    // Glyph outlines are placed relative to a baseline, so the starting point is
                    // moved down by the default font size from the top of the text bounds. If that
                    // size were 12, text bounds at (10, 80) would put the first glyph's baseline
                    // at (10, 92).
                    textMatrix.Translate(textElement.Bounds.X, textElement.Bounds.Y + FixedDocumentDefaults.FontSize);
                    PathGeometry pathGeometry = new PathGeometry();
                    for (int i = 0; i < collection.Count; i++)
                    {
                        CharInfo info = collection[i];
                        CharCode charCode = info.CharCode;
                        // The font matrix is applied first and the text matrix second. Glyph units
                        // are scaled into text space, then moved to the current pen position.
                        Matrix matrix = fontMatrix * textMatrix;

                        IPathGlyph glyph = (IPathGlyph)font.GetCachedGlyph(charCode);
                        double width = glyph.GetWidth(font, charCode);
                        IFontProgram program = font.ActualFontSource as IFontProgram;
                        // A glyph whose outlines cannot be loaded adds no figures. The pen still
                        // advances by its width below, so the characters after it keep their
                        // spacing.
                        if (GlyphUtils.TryLoadPathGlyph(glyph, FixedDocumentDefaults.FontSize, program))
                        {
                            for (int j = 0; j < glyph.Outlines.Count; j++)
                            {
                                CorePathFigure figure = glyph.Outlines[j];
                                PathFigure pathFiilg = figure.ToCoreFigure();
                                pathFiilg.Transform(matrix);
                                pathGeometry.Figures.Add(pathFiilg);
                            }
                        }

                        // The advance uses the fragment's word spacing, character spacing and
                        // horizontal scaling at the default font size, matching the size the
                        // outlines were loaded with.
                        double glyphWidth = TextFragmentLayoutElement.MeasureWidth(width, charCode, font, FixedDocumentDefaults.FontSize, textFragment.WordSpacing, textFragment.CharacterSpacing, textFragment.HorizontalScaling);

                        // The pen moves by the measured width, so each glyph starts where the
                        // previous one ended.
                        textMatrix = TranslateText.GetTranslatedTextMatrix(textMatrix, glyphWidth);
                    }

                    // All glyphs of one text element share a single filled, unstroked path, so the
                    // text is drawn as shapes and not as PDF text.
                    Path path = new Path();
                    path.Geometry = pathGeometry;
                    path.IsFilled = true;
                    path.IsStroked = false;
                    formSource.Content.Add(path);
                }
                else
                {
                    Path path = CreatePathFromBarcodeElement(element);
                    formSource.Content.Add(path);
                }
            }

            return formSource;
        }

        private static Path CreatePathFromBarcodeElement(BarcodeElementBase element)
        {
            RectangleGeometry geometry = new RectangleGeometry(new Rect(element.Bounds.X, element.Bounds.Y, element.Bounds.Width, element.Bounds.Height));
            Path path = new Path();
            path.Geometry = geometry;
            path.IsFilled = true;
            path.IsStroked = false;
            return path;
        }

        private static Size GetFormSourceSize(SvgObject svg)
        {
            // Only the width's unit type selects the conversion, and the height value is converted
            // with that same unit. None, Ex and unknown types give a zero size.
            switch (svg.Width.Type)
            {
                case SvgUnitType.None:
                    break;
                case SvgUnitType.Pixel:
                case SvgUnitType.User:
                    return new Size(svg.Width.Value, svg.Height.Value);
                case SvgUnitType.Em:
                    // Em values are converted with 16 as the base size.
                    return new Size(Unit.EmToPixel(16, svg.Width.Value), Unit.EmToPixel(16, svg.Height.Value));
                case SvgUnitType.Ex:
                    return new Size(0, 0);
                case SvgUnitType.Percentage:
                    // A percentage scales the view box. For example, 50% with a 200 x 100 view box
                    // gives 100 x 50.
                    return new Size((svg.Width.Value / 100.0) * svg.ViewBox.Width, (svg.Height.Value / 100.0) * svg.ViewBox.Height);
                case SvgUnitType.Inch:
                    return new Size(Unit.InchToDip(svg.Width.Value), Unit.InchToDip(svg.Height.Value));
                case SvgUnitType.Centimeter:
                    return new Size(Unit.CmToDip(svg.Width.Value), Unit.CmToDip(svg.Height.Value));
                case SvgUnitType.Millimeter:
                    return new Size(Unit.MmToDip(svg.Width.Value), Unit.MmToDip(svg.Height.Value));
                case SvgUnitType.Pica:
                    return new Size(Unit.PicaToDip(svg.Width.Value), Unit.PicaToDip(svg.Height.Value));
                case SvgUnitType.Point:
                    return new Size(Unit.PointToDip(svg.Width.Value), Unit.PointToDip(svg.Height.Value));
                default:
                    return new Size(0, 0);
            }

            return new Size(0, 0);
        }
    }
}
