/*
 * Applies a parent property owner to a child only when the child implements the matching
 * apply-parent interface. Any other child is left unchanged and no error is raised.
 */
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering
{
    internal static class RenderingUtils
    {
        internal static void TryApplyGeometryPropertiesParent(IGeometryPropertiesOwner child, IGeometryPropertiesOwner parent)
        {
            var applyParentChild = child as IApplyGeometryPropertiesParent;
            if (applyParentChild != null)
            {
                applyParentChild.ApplyParent(parent);
            }
        }

        /// <summary>
        /// Same pattern for text properties, using IApplyTextPropertiesParent.
        /// </summary>
        internal static void TryApplyTextPropertiesParent(ITextPropertiesOwner child, ITextPropertiesOwner parent)
        {
            var applyParentChild = child as IApplyTextPropertiesParent;
            if (applyParentChild != null)
            {
                applyParentChild.ApplyParent(parent);
            }
        }
    }
}
