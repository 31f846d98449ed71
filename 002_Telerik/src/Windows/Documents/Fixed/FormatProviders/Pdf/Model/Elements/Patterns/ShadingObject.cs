/*
 * Base class for PDF shading dictionaries, holding the ColorSpace, Background and BBox entries
 * shared by every shading type. CreateInstance picks the concrete class from the shading type
 * number. On import, ToColor lets the subclass build the gradient, then adds the background
 * colour, the bounding box and the position taken from the pattern matrix, all converted to a
 * top-left origin. On export, the colour space is chosen from the first gradient stop and the
 * bounding box is flipped to PDF's bottom-left origin before the subclass copies its own data.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns
{
    using System.Linq;
    using System.Windows;
    using Matrix = System.Windows.Media.Matrix;
    using Telerik.Windows.Documents.Fixed.Exceptions;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
    using Telerik.Windows.Documents.Fixed.Model.Data;
    using Telerik.Windows.Documents.Utilities;

    internal abstract class ShadingObject : ColorObjectBase
    {
        private readonly ReferenceLoadOnDemandProperty<ColorSpaceObject> colorSpace;
        private readonly DirectLoadOnDemandProperty<PdfArray> background;
        private readonly DirectLoadOnDemandProperty<PdfArray> boundingBox;

        public ShadingObject()
        {
            // The descriptor names are the PDF dictionary keys; ColorSpace is registered as a
            // reference property, while Background and BBox are stored directly.
            this.colorSpace = this.RegisterReferenceProperty<ColorSpaceObject>(new PdfPropertyDescriptor("ColorSpace"));
            this.background = this.RegisterDirectProperty<PdfArray>(new PdfPropertyDescriptor("Background"));
            this.boundingBox = this.RegisterDirectProperty<PdfArray>(new PdfPropertyDescriptor("BBox"));
        }

        public ColorSpaceObject ColorSpace
        {
            get
            {
                return this.colorSpace.GetValue(true);
            }
            set
            {
                this.colorSpace.SetValue(value);
            }
        }

        public PdfArray Background
        {
            get
            {
                return this.background.GetValue(true);
            }
            set
            {
                this.background.SetValue(value);
            }
        }

        internal PdfArray BoundingBox
        {
            get
            {
                return this.boundingBox.GetValue(true);
            }
            set
            {
                this.boundingBox.SetValue(value);
            }
        }

        public static ShadingObject CreateInstance(PdfInt type)
        {
            Guard.ThrowExceptionIfNull(type, "type");
            return ShadingObject.CreateInstance(type.Value);
        }

        /// <summary>
        /// Type 2 maps to axial and type 3 to radial; any other number throws
        /// NotSupportedShadingTypeException.
        /// </summary>
        public static ShadingObject CreateInstance(int type)
        {
            switch (type)
            {
                case 2:
                    return new AxialShadingObject();
                case 3:
                    return new RadialShadingObject();
                default:
                    throw new NotSupportedShadingTypeException(type);
            }
        }

        public override ColorBase ToColor(PostScriptReader reader, IPdfContentImportContext context)
        {
            // A new Matrix is the identity, so the gradient position only reflects the conversion
            // to top-left coordinates.
            Matrix matrix = new Matrix();
            return this.ToColor(reader, context, matrix);
        }

        protected override void CopyPropertiesFromOverride(IPdfContentExportContext context, ColorBase color)
        {
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(color, "gradient");

            Gradient gradient = (Gradient)color;
            // Only the first stop decides the colour space for the whole shading; with no stops,
            // or with a gray first stop, DeviceRGB is used instead.
            GradientStop stop = gradient.GradientStops.FirstOrDefault();
            if (stop != null && !(stop.Color is GrayColor))
            {
                this.ColorSpace = ColorSpaceManager.CreateColorSpaceObject(stop.Color.ColorSpace);
            }
            else
            {
                this.ColorSpace = new DeviceRgbColorSpaceObject();
            }

            if (gradient.BoundingBox.HasValue)
            {
                // The box is flipped against the content root because PDF measures y upward from
                // the bottom.
                this.BoundingBox = gradient.BoundingBox.Value.ToBottomLeftCoordinateSystem(context.ContentRoot);
            }

            // Here gradient has static type Gradient, so this calls the abstract subclass overload
            // rather than recursing into this method.
            this.CopyPropertiesFromOverride(context, gradient);
        }

        internal Gradient ToColor(PostScriptReader reader, IPdfContentImportContext context, Matrix matrix)
        {
            // The subclass builds the gradient first; Background, BoundingBox and Position are
            // then assigned here, replacing any values the override may have set.
            Gradient gradient = this.ToColorOverride(reader, context, matrix);
            gradient.Background = this.GetBackgroundColor(reader, context);
            gradient.BoundingBox = this.GetBoundingBox(reader, context);
            gradient.Position = new MatrixPosition(matrix.ToTopLeftCoordinateSystem(context.ContentRoot));

            return gradient;
        }

        protected abstract Gradient ToColorOverride(PostScriptReader reader, IPdfContentImportContext context, Matrix matrix);

        protected abstract void CopyPropertiesFromOverride(IPdfContentExportContext context, Gradient gradient);

        private ColorBase GetBackgroundColor(PostScriptReader reader, IPdfContentImportContext context)
        {
            if (this.Background == null)
            {
                // With no Background entry the gradient gets a null background.
                return null;
            }
            // The background components are read through the shading's own colour space, so
            // ColorSpace must resolve for this call to work.
            return this.ColorSpace.GetColor(context, reader, this.Background).ToColor(reader, context);
        }

        private Rect? GetBoundingBox(PostScriptReader reader, IPdfContentImportContext context)
        {
            if (this.BoundingBox == null)
            {
                return null;
            }
            Rect bbox = this.BoundingBox.ToRect(reader, context.Owner);
            // The rectangle is converted to top-left coordinates using the content root height,
            // matching the flip applied on export.
            return bbox.ToTopLeftCoordinateSystem(context.ContentRoot.Size.Height, false);
        }
    }
}
