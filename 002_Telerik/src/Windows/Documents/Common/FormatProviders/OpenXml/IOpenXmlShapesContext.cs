using Telerik.Windows.Documents.Model.Drawing.Shapes;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml
{
    /// <summary>
    /// Represents an OpenXml Shape Context
    /// </summary>
    internal interface IOpenXmlShapesContext
    {
        /// <summary>
        /// Single member; implementers supply the ShapesHelperBase used for shapes.
        /// </summary>
        ShapesHelperBase ShapesHelper { get; }
    }
}
