/*
 * Orders floating shapes by ascending ZIndex through one shared instance. Equal ZIndex values
 * compare as 0, so their relative order is left to the sort that uses this comparer.
 */
using System;
using System.Collections.Generic;
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    internal class FloatingShapeZIndexComparer : IComparer<FloatingShapeBase>
    {
        public static readonly FloatingShapeZIndexComparer Instance = new FloatingShapeZIndexComparer();

        private FloatingShapeZIndexComparer()
        {
        }

        public int Compare(FloatingShapeBase shape1, FloatingShapeBase shape2)
        {
            return shape1.ShapeProperties.ZIndex.CompareTo(shape2.ShapeProperties.ZIndex);
        }
    }
}
