using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Imaging.Svg;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>
    /// Provides functionality to use and alter the inherent geometry properties of an owner.
    /// </summary>
    internal partial class InherentGeometryPropertiesOwner : PropertiesOwnerBase<IGeometryPropertiesOwner>, IGeometryPropertiesOwner, IApplyGeometryPropertiesParent, IApplyParent<IGeometryPropertiesOwner>, IDefaultValueGeometryPropertiesOwner
    {
        #region Fields

        /// <summary>
        /// Represents the inherent is filled property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, bool> isFilled;

        /// <summary>
        /// Represents the inherent is stroked property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, bool> isStroked;

        /// <summary>
        /// Represents the inherent fill property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, ColorBase> fill;

        /// <summary>
        /// Represents the inherent stroke property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, ColorBase> stroke;

        /// <summary>
        /// Represents the inherent stroke thickness property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, double> strokeThickness;

        /// <summary>
        /// Represents the inherent end line cap property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, LineCap> strokeLineCap;

        /// <summary>
        /// Represents the inherent line segment glue type property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, LineJoin> strokeLineJoin;

        /// <summary>
        /// Represents the inherent dash pattern property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, IEnumerable<double>> strokeDashArray;

        /// <summary>
        /// Represents the inherent pattern offset property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, double> strokeDashOffset;

        /// <summary>
        /// Represents the inherent miter limit property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, double> miterLimit;

        /// <summary>
        /// Represents the inherent alpha constant property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, double> alphaConstant;
       
        /// <summary>
        /// Represents the inherent stroke alpha constant property.
        /// </summary>
        private readonly InherentProperty<IGeometryPropertiesOwner, double> strokeAlphaConstant;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the is filled.
        /// </summary>
        public bool IsFilled
        {
            get
            {
                return this.isFilled.Value;
            }

            set
            {
                this.isFilled.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the is stroked.
        /// </summary>
        public bool IsStroked
        {
            get
            {
                return this.isStroked.Value;
            }

            set
            {
                this.isStroked.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the fill.
        /// </summary>
        public ColorBase Fill
        {
            get
            {
                return this.fill.Value;
            }

            set
            {
                this.fill.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the stroke.
        /// </summary>
        public ColorBase Stroke
        {
            get
            {
                return this.stroke.Value;
            }

            set
            {
                this.stroke.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the stroke thickness.
        /// </summary>
        public double StrokeThickness
        {
            get
            {
                return this.strokeThickness.Value;
            }

            set
            {
                this.strokeThickness.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the end line cap.
        /// </summary>
        public LineCap StrokeLineCap
        {
            get
            {
                return this.strokeLineCap.Value;
            }

            set
            {
                this.strokeLineCap.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the line segment glue type.
        /// </summary>
        public LineJoin StrokeLineJoin
        {
            get
            {
                return this.strokeLineJoin.Value;
            }

            set
            {
                this.strokeLineJoin.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the dash pattern.
        /// </summary>
        public IEnumerable<double> StrokeDashArray
        {
            get
            {
                return this.strokeDashArray.Value;
            }

            set
            {
                this.strokeDashArray.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the dash pattern offset.
        /// </summary>
        public double StrokeDashOffset
        {
            get
            {
                return this.strokeDashOffset.Value;
            }

            set
            {
                this.strokeDashOffset.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the miter limit.
        /// </summary>
        public double? MiterLimit
        {
            get
            {
                // The three nullable properties keep a plain double in their inherent field;
                // GetNullableValue maps that field's state to double?, so a null result stands for
                // a value that is neither set locally nor obtained from a parent or default.
                return this.GetNullableValue(this.miterLimit);
            }

            set
            {
                // Writing null goes through SetNullableValue rather than storing a number, so
                // clearing MiterLimit differs from setting it to zero.
                this.SetNullableValue(this.miterLimit, value);
            }
        }

        /// <summary>
        /// Gets or sets the alpha constant.
        /// </summary>
        public double? AlphaConstant
        {
            get
            {
                return this.GetNullableValue(this.alphaConstant);
            }

            set
            {
                this.SetNullableValue(this.alphaConstant, value);
            }
        }

        /// <summary>
        /// Gets or sets the stroke alpha constant.
        /// </summary>
        public double? StrokeAlphaConstant
        {
            get
            {
                return this.GetNullableValue(this.strokeAlphaConstant);
            }

            set
            {
                this.SetNullableValue(this.strokeAlphaConstant, value);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sets the fill color default value.
        /// </summary>
        /// <param name="color"></param> The color.
        public void SetFillColorDefaultValue(ColorBase color)
        {
            // Changes only the fallback used when neither a local value nor a parent value exists;
            // a locally set fill still wins.
            this.fill.DefaultValue = color;
        }

        /// <summary>
        /// Sets the stroke color default value.
        /// </summary>
        /// <param name="color"></param> The color.
        public void SetStrokeColorDefaultValue(ColorBase color)
        {
            // As with the fill, this fallback applies only when the stroke is not set locally or
            // obtained from a parent.
            this.stroke.DefaultValue = color;
        }

        /// <summary>
        /// Gets the hash code of the instance.
        /// </summary>
        /// <returns></returns> The hash code.
        public override int GetHashCode()
        {
            // Combines every effective value, inherited or local, with the usual 17 and 23 scheme;
            // for example with only IsFilled changing, the hash moves by 23 to the power of 11
            // times the change in its bool hash, wrapping on overflow as unchecked int arithmetic.
            int hashCode = 17;
            hashCode = (hashCode * 23) + this.IsFilled.GetHashCode();
            hashCode = (hashCode * 23) + this.IsStroked.GetHashCode();
            // Fill, Stroke and StrokeDashArray are dereferenced here, so a null effective value
            // for any of them throws a NullReferenceException.
            hashCode = (hashCode * 23) + this.Fill.GetHashCode();
            hashCode = (hashCode * 23) + this.Stroke.GetHashCode();
            hashCode = (hashCode * 23) + this.StrokeThickness.GetHashCode();
            hashCode = (hashCode * 23) + this.StrokeLineCap.GetHashCode();
            hashCode = (hashCode * 23) + this.StrokeLineJoin.GetHashCode();
            hashCode = (hashCode * 23) + this.StrokeDashArray.GetHashCode();
            hashCode = (hashCode * 23) + this.StrokeDashOffset.GetHashCode();
            // The nullable properties hash to zero when they have no value, so an unset and a zero
            // alpha give the same contribution.
            hashCode = (hashCode * 23) + this.MiterLimit.GetHashCode();
            hashCode = (hashCode * 23) + this.AlphaConstant.GetHashCode();
            hashCode = (hashCode * 23) + this.StrokeAlphaConstant.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Determines whether the provided <see cref="System.Object">Object</see> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object">Object</see> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object">Object</see> is equal to
        /// this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // The other object must be an IGeometryPropertiesOwner, so any owner exposing the
            // geometry properties, including another InherentGeometryPropertiesOwner, can match.
            IGeometryPropertiesOwner otherGeometry = obj as IGeometryPropertiesOwner;
            if (otherGeometry == null)
            {
                return false;
            }

            // Fill, Stroke and StrokeDashArray are compared with ==, which for these reference
            // types compares references unless the types define their own operator; two dash
            // arrays with the same numbers in different collections count as different.
            if (this.IsFilled == otherGeometry.IsFilled &&
                this.IsStroked == otherGeometry.IsStroked &&
                this.Fill == otherGeometry.Fill &&
                this.Stroke == otherGeometry.Stroke &&
                this.StrokeThickness == otherGeometry.StrokeThickness &&
                this.StrokeLineCap == otherGeometry.StrokeLineCap &&
                this.StrokeLineJoin == otherGeometry.StrokeLineJoin &&
                this.StrokeDashArray == otherGeometry.StrokeDashArray &&
                this.StrokeDashOffset == otherGeometry.StrokeDashOffset &&
                this.MiterLimit == otherGeometry.MiterLimit &&
                this.AlphaConstant == otherGeometry.AlphaConstant &&
                this.StrokeAlphaConstant == otherGeometry.StrokeAlphaConstant)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies properties from an <see cref="SvgGraphicProperties"/> instance.
        /// </summary>
        /// <param name="properties"></param> The <see cref="SvgGraphicProperties"/> instance.
        public void CopyPropertiesFrom(SvgGraphicProperties properties)
        {
            // Fill and Stroke are only overwritten when the source provides a brush, so a missing
            // brush keeps the current or inherited colour while IsFilled and IsStroked are still
            // copied.
            this.IsFilled = properties.IsFilled;
            if (properties.Fill != null)
            {
                // The cast assumes every non-null fill is an SvgBrush; any other brush type throws
                // an InvalidCastException.
                this.Fill = ((SvgBrush)properties.Fill).Color;
            }

            this.IsStroked = properties.IsStroked;
            if (properties.Stroke != null)
            {
                this.Stroke = ((SvgBrush)properties.Stroke).Color;
            }

            this.StrokeThickness = properties.Width;
            // Only the start cap is copied, since this owner holds a single cap for both line
            // ends.
            this.StrokeLineCap = properties.StartCap;
            this.StrokeLineJoin = properties.LineJoin;
            // The dash pattern is assigned as the same collection reference, so later changes to
            // that collection show through here and affect equality by reference.
            this.StrokeDashArray = properties.DashPattern;
            this.StrokeDashOffset = properties.DashOffset;

            // Alpha constants are not copied, so any transparency already set or inherited stays
            // in place.
            this.MiterLimit = properties.MiterLimit;
        }

        /// <summary>
        /// Tries the get miter limit from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="miterLimit"></param> The miter limit.
        /// <returns></returns> The bool name.
        private static bool TryGetMiterLimitFromParent(IGeometryPropertiesOwner parent, out double miterLimit)
        {
            // A parent that is not an InherentGeometryPropertiesOwner and reports no miter limit
            // gives false, so the lookup falls back; inherent parents are read through their field.
            return TryGetNullablePropertyValueFromParent(parent, p => p.miterLimit, p => p.MiterLimit, out miterLimit);
        }

        /// <summary>
        /// Tries the get stroke dash offset from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="strokeDashOffset"></param> The stroke dash offset.
        /// <returns></returns> The bool name.
        private static bool TryGetStrokeDashOffsetFromParent(IGeometryPropertiesOwner parent, out double strokeDashOffset)
        {
            return TryGetPropertyValueFromParent(parent, p => p.strokeDashOffset, p => p.StrokeDashOffset, out strokeDashOffset);
        }

        /// <summary>
        /// Tries the get alpha constant from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="alphaConstant"></param> The alpha constant.
        /// <returns></returns> The bool name.
        private static bool TryGetAlphaConstantFromParent(IGeometryPropertiesOwner parent, out double alphaConstant)
        {
            // As with the miter limit, a parent that is not an InherentGeometryPropertiesOwner and
            // has no AlphaConstant gives false.
            return TryGetNullablePropertyValueFromParent(parent, p => p.alphaConstant, p => p.AlphaConstant, out alphaConstant);
        }

        /// <summary>
        /// Tries the get stroke alpha constant from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="alphaConstant"></param> The alpha constant.
        /// <returns></returns> The bool name.
        private static bool TryGetStrokeAlphaConstantFromParent(IGeometryPropertiesOwner parent, out double alphaConstant)
        {
            // The same rule applies to the stroke alpha constant read from a parent that is not an
            // InherentGeometryPropertiesOwner.
            return TryGetNullablePropertyValueFromParent(parent, p => p.strokeAlphaConstant, p => p.StrokeAlphaConstant, out alphaConstant);
        }

        /// <summary>
        /// Tries the get stroke dash array from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="strokeDashArray"></param> The stroke dash array.
        /// <returns></returns> The bool name.
        private static bool TryGetStrokeDashArrayFromParent(IGeometryPropertiesOwner parent, out IEnumerable<double> strokeDashArray)
        {
            return TryGetPropertyValueFromParent(parent, p => p.strokeDashArray, p => p.StrokeDashArray, out strokeDashArray);
        }

        /// <summary>
        /// Tries the get stroke line join from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="strokeLineJoin"></param> The stroke line join.
        /// <returns></returns> The bool name.
        private static bool TryGetStrokeLineJoinFromParent(IGeometryPropertiesOwner parent, out LineJoin strokeLineJoin)
        {
            return TryGetPropertyValueFromParent(parent, p => p.strokeLineJoin, p => p.StrokeLineJoin, out strokeLineJoin);
        }

        /// <summary>
        /// Tries the get stroke line cap from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="strokeLineCap"></param> The stroke line cap.
        /// <returns></returns> The bool name.
        private static bool TryGetStrokeLineCapFromParent(IGeometryPropertiesOwner parent, out LineCap strokeLineCap)
        {
            return TryGetPropertyValueFromParent(parent, p => p.strokeLineCap, p => p.StrokeLineCap, out strokeLineCap);
        }

        /// <summary>
        /// Tries the get stroke thickness from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="strokeThickness"></param> The stroke thickness.
        /// <returns></returns> The bool name.
        private static bool TryGetStrokeThicknessFromParent(IGeometryPropertiesOwner parent, out double strokeThickness)
        {
            return TryGetPropertyValueFromParent(parent, p => p.strokeThickness, p => p.StrokeThickness, out strokeThickness);
        }

        /// <summary>
        /// Tries the get is stroked from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="isStroked"></param> The is stroked.
        /// <returns></returns> The bool name.
        private static bool TryGetIsStrokedFromParent(IGeometryPropertiesOwner parent, out bool isStroked)
        {
            return TryGetPropertyValueFromParent(parent, p => p.isStroked, p => p.IsStroked, out isStroked);
        }

        /// <summary>
        /// Tries the get is filled from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="isFilled"></param> The is filled.
        /// <returns></returns> The bool name.
        private static bool TryGetIsFilledFromParent(IGeometryPropertiesOwner parent, out bool isFilled)
        {
            return TryGetPropertyValueFromParent(parent, p => p.isFilled, p => p.IsFilled, out isFilled);
        }

        /// <summary>
        /// Tries the get stroke from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="stroke"></param> The stroke.
        /// <returns></returns> The bool name.
        private static bool TryGetStrokeFromParent(IGeometryPropertiesOwner parent, out ColorBase stroke)
        {
            return TryGetPropertyValueFromParent(parent, p => p.stroke, p => p.Stroke, out stroke);
        }

        /// <summary>
        /// Tries the get fill from parent.
        /// </summary>
        /// <param name="parent"></param> The parent.
        /// <param name="fill"></param> The fill.
        /// <returns></returns> The bool name.
        private static bool TryGetFillFromParent(IGeometryPropertiesOwner parent, out ColorBase fill)
        {
            return TryGetPropertyValueFromParent(parent, p => p.fill, p => p.Fill, out fill);
        }

        /// <summary>
        /// Tries the get property value from parent.
        /// </summary>
        private static bool TryGetPropertyValueFromParent<TValue>(
            IGeometryPropertiesOwner parent,
            System.Func<InherentGeometryPropertiesOwner, InherentProperty<IGeometryPropertiesOwner, TValue>> getParentProperty,
            System.Func<IGeometryPropertiesOwner, TValue> getPropertyValueFromParent,
            out TValue value)
        {
            InherentGeometryPropertiesOwner inherentGeometryPropertiesOwner = parent as InherentGeometryPropertiesOwner;
            if (inherentGeometryPropertiesOwner != null)
            {
                // The null test repeats the check just above and is never true here; the call
                // picks the matching inherent field of the parent so the base class can decide
                // whether that parent holds a value.
                InherentProperty<IGeometryPropertiesOwner, TValue> inherentProperty = inherentGeometryPropertiesOwner == null ? null : getParentProperty(inherentGeometryPropertiesOwner);
                // The result of the base lookup is returned as is, so a false here lets the caller
                // go on to the next source for the value rather than treating a missing parent
                // value as set.
                return PropertiesOwnerBase<IGeometryPropertiesOwner>.TryGetPropertyValueFromParent(inherentProperty, out value);
            }

            // A parent that is not an InherentGeometryPropertiesOwner has no local-or-inherited
            // distinction to check, so its current property value is taken as is and the lookup
            // always reports success.
            value = getPropertyValueFromParent(parent);
            return true;
        }

        private static bool TryGetNullablePropertyValueFromParent(
            IGeometryPropertiesOwner parent,
            System.Func<InherentGeometryPropertiesOwner, InherentProperty<IGeometryPropertiesOwner, double>> getParentProperty,
            System.Func<IGeometryPropertiesOwner, double?> getPropertyValueFromParent,
            out double value)
        {
            InherentGeometryPropertiesOwner inherentGeometryPropertiesOwner = parent as InherentGeometryPropertiesOwner;
            if (inherentGeometryPropertiesOwner != null)
            {
                return PropertiesOwnerBase<IGeometryPropertiesOwner>.TryGetPropertyValueFromParent(getParentProperty(inherentGeometryPropertiesOwner), out value);
            }

            double? parentValue = getPropertyValueFromParent(parent);
            value = parentValue.GetValueOrDefault();
            return parentValue.HasValue;
        }
        #endregion
    }
}
