/*
 * Base for shape elements in the WordprocessingShape namespace, overriding the DrawingML default.
 * Subclasses implement both halves of the shape round trip: building a ShapeBase container from
 * the element on import, and preparing an existing ShapeBase for export with a bool result.
 */
using Telerik.Windows.Documents.Common.FormatProviders.OpenXml;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.Model.Drawing.Shapes;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal abstract class FlowShapeElementBase : DrawingElementBase
    {
        public FlowShapeElementBase(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return OpenXmlNamespaces.WordprocessingShapeNamespace;
            }
        }

        public abstract ShapeBase CreateShapeBaseContainerFromElement(IOpenXmlShapesContext context);

        public abstract bool PrepareShapeBaseForExport(IOpenXmlShapesContext context, ShapeBase shape);
    }
}
