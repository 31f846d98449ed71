/*
 * Holds the text-drawing state (character and word spacing, horizontal scaling, rise, translation,
 * font size, text matrix and rendering mode) as inherent properties that can fall back to a parent
 * owner. Font is forwarded to a TextCollection, and fill, stroke, dash and alpha settings are
 * forwarded to a geometry properties owner. Nullable doubles go through GetNullableValue and
 * SetNullableValue, while FontSize, TextMatrix and RenderingMode read and write the inherent
 * property's Value directly. The static TryGet…FromParent helpers resolve one setting from a
 * parent, reading the parent's own inherent field when the parent is this same type and its public
 * interface property otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Text;

namespace Telerik.Windows.Documents.Fixed.Model
{
	partial class InherentTextPropertiesOwner : PropertiesOwnerBase<ITextPropertiesOwner>, ITextPropertiesOwner
	{
		#region Fields

		/// <summary>
		/// Owns the font, so the Font property here and the collection always report the same
		/// value.
		/// </summary>
		private readonly TextCollection textCollection;
		/// <summary>
		/// Receives every fill, stroke, dash and alpha setting, plus the IsFilled and IsStroked
		/// flags derived from RenderingMode.
		/// </summary>
		private readonly InherentGeometryPropertiesOwner geometryProperties;
		/// <summary>
		/// Each inherent property keeps this owner's value for one text setting; the parent helpers
		/// below select the matching field on a parent of this type through a lambda.
		/// </summary>
		private readonly InherentProperty<ITextPropertiesOwner, double> characterSpacing;
		private readonly InherentProperty<ITextPropertiesOwner, double> wordSpacing;
		private readonly InherentProperty<ITextPropertiesOwner, double> horizontalScaling;
		private readonly InherentProperty<ITextPropertiesOwner, double> textRise;
		private readonly InherentProperty<ITextPropertiesOwner, double> fontSize;
		private readonly InherentProperty<ITextPropertiesOwner, double> textTranslation;
		private readonly InherentProperty<ITextPropertiesOwner, Matrix> textMatrix;
		private readonly InherentProperty<ITextPropertiesOwner, RenderingMode> renderingMode;

		#endregion

		#region Public Properties

		/// <inheritdoc />
		public double? CharacterSpacing
		{
			get
			{
				// Exposed as nullable so the inherent property's stored state can be surfaced
				// without forcing a number; the same pattern holds for the other nullable text
				// settings.
				return this.GetNullableValue(this.characterSpacing);
			}

			set
			{
				this.SetNullableValue(this.characterSpacing, value);
			}
		}

		/// <inheritdoc />
		public double? WordSpacing
		{
			get
			{
				return this.GetNullableValue(this.wordSpacing);
			}

			set
			{
				this.SetNullableValue(this.wordSpacing, value);
			}
		}

		/// <inheritdoc />
		public double? HorizontalScaling
		{
			get
			{
				return this.GetNullableValue(this.horizontalScaling);
			}

			set
			{
				this.SetNullableValue(this.horizontalScaling, value);
			}
		}

		/// <inheritdoc />
		public double? TextRise
		{
			get
			{
				return this.GetNullableValue(this.textRise);
			}

			set
			{
				this.SetNullableValue(this.textRise, value);
			}
		}

		/// <inheritdoc />
		public double FontSize
		{
			get
			{
				return this.fontSize.Value;
			}

			set
			{
				this.fontSize.Value = value;
			}
		}

		/// <inheritdoc />
		public RenderingMode RenderingMode
		{
			get
			{
				return this.renderingMode.Value;
			}

			// The mode is stored before the geometry flags are recomputed, and both flags are
			// rewritten on every set, so a later mode fully replaces the effect of an earlier one.
			set
			{
				this.renderingMode.Value = value;
				this.UpdateIsFilled(value);
				this.UpdateIsStroked(value);
			}
		}

		/// <inheritdoc />
		public FontBase Font
		{
			// Reads and writes pass straight through to the text collection; nothing is cached
			// here.
			get
			{
				return this.TextCollection.Font;
			}

			set
			{
				this.TextCollection.Font = value;
			}
		}

		/// <inheritdoc />
		public ColorBase Fill
		{
			// Fill and the stroke and alpha properties below are pure pass-throughs to the
			// geometry owner, so changing them here and changing them there are equivalent.
			get
			{
				return this.GeometryProperties.Fill;
			}

			set
			{
				this.GeometryProperties.Fill = value;
			}
		}

		/// <inheritdoc />
		public ColorBase Stroke
		{
			get
			{
				return this.GeometryProperties.Stroke;
			}

			set
			{
				this.GeometryProperties.Stroke = value;
			}
		}

		/// <inheritdoc />
		public double StrokeThickness
		{
			get
			{
				return this.GeometryProperties.StrokeThickness;
			}

			set
			{
				this.GeometryProperties.StrokeThickness = value;
			}
		}

		/// <inheritdoc />
		public LineCap StrokeLineCap
		{
			get
			{
				return this.GeometryProperties.StrokeLineCap;
			}

			set
			{
				this.GeometryProperties.StrokeLineCap = value;
			}
		}

		/// <inheritdoc />
		public LineJoin StrokeLineJoin
		{
			get
			{
				return this.GeometryProperties.StrokeLineJoin;
			}

			set
			{
				this.GeometryProperties.StrokeLineJoin = value;
			}
		}

		/// <inheritdoc />
		public IEnumerable<double> StrokeDashArray
		{
			get
			{
				return this.GeometryProperties.StrokeDashArray;
			}

			set
			{
				this.GeometryProperties.StrokeDashArray = value;
			}
		}

		/// <inheritdoc />
		public double StrokeDashOffset
		{
			get
			{
				return this.GeometryProperties.StrokeDashOffset;
			}

			set
			{
				this.GeometryProperties.StrokeDashOffset = value;
			}
		}

		/// <inheritdoc />
		public double? MiterLimit
		{
			get
			{
				return this.GeometryProperties.MiterLimit;
			}

			set
			{
				this.GeometryProperties.MiterLimit = value;
			}
		}

		/// <inheritdoc />
		public double? TextTranslation
		{
			get
			{
				return this.GetNullableValue(this.textTranslation);
			}

			set
			{
				this.SetNullableValue(this.textTranslation, value);
			}
		}

		/// <inheritdoc />
		public Matrix TextMatrix
		{
			get
			{
				return this.textMatrix.Value;
			}

			set
			{
				this.textMatrix.Value = value;
			}
		}

		/// <inheritdoc />
		public double? AlphaConstant
		{
			get
			{
				return this.GeometryProperties.AlphaConstant;
			}

			set
			{
				this.GeometryProperties.AlphaConstant = value;
			}
		}

		/// <inheritdoc />
		public double? StrokeAlphaConstant
		{
			get
			{
				return this.GeometryProperties.StrokeAlphaConstant;
			}

			set
			{
				this.GeometryProperties.StrokeAlphaConstant = value;
			}
		}

		/// <inheritdoc />
		public IGeometryPropertiesOwner GeometryProperties
		{
			get
			{
				return this.geometryProperties;
			}
		}

		/// <inheritdoc />
		public TextCollection TextCollection
		{
			get
			{
				return this.textCollection;
			}
		}

		/// <inheritdoc />
		public bool IsBoldSimulation { get; set; }

		/// <inheritdoc />
		public bool IsItalicSimulation { get; set; }

		#endregion

		/// <summary>
		/// Keeps the geometry owner's fill flag in step with the text rendering mode.
		/// </summary>
		private void UpdateIsFilled(RenderingMode renderingMode)
		{
			this.GeometryProperties.IsFilled = GetIsFilled(renderingMode);
		}

		/// <summary>
		/// True only for the four modes that include filling; for example FillAndStroke gives true
		/// and Stroke gives false. Any mode outside these four yields false.
		/// </summary>
		private static bool GetIsFilled(RenderingMode renderingMode)
		{
			switch (renderingMode)
			{
				case RenderingMode.Fill:
				case RenderingMode.FillAndAddToClippingPath:
				case RenderingMode.FillAndStroke:
				case RenderingMode.FillStrokeAndAddToClippingPath:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Keeps the geometry owner's stroke flag in step with the text rendering mode.
		/// </summary>
		private void UpdateIsStroked(RenderingMode renderingMode)
		{
			this.GeometryProperties.IsStroked = GetIsStroked(renderingMode);
		}

		/// <summary>
		/// True only for the four modes that include stroking; FillAndStroke gives true here as
		/// well, so it sets both flags, while Fill gives false.
		/// </summary>
		private static bool GetIsStroked(RenderingMode renderingMode)
		{
			switch (renderingMode)
			{
				case RenderingMode.Stroke:
				case RenderingMode.StrokeAndAddToClippingPath:
				case RenderingMode.FillAndStroke:
				case RenderingMode.FillStrokeAndAddToClippingPath:
					return true;
			}

			return false;
		}

		#region Supplementary Methods

		/// <summary>
		/// The type argument is spelled out here, while the other helpers let the compiler infer it
		/// from the out parameter.
		/// </summary>
		private static bool TryGetTextMatrixFromParent(ITextPropertiesOwner parent, out Matrix textMatrix)
		{
			return TryGetPropertyValueFromParent<Matrix>(
				parent, 
				p => p.textMatrix, 
				p => p.TextMatrix,
				out textMatrix);
		}

		private static bool TryGetFontSizeFromParent(ITextPropertiesOwner parent, out double fontSize)
		{
			return TryGetPropertyValueFromParent(
				parent, 
				p => p.fontSize,
				p => p.FontSize,
				out fontSize);
		}

		private static bool TryGetCharacterSpacingFromParent(ITextPropertiesOwner parent, out double characterSpacing)
		{
			return TryGetNullablePropertyValueFromParent(
				parent, 
				p => p.characterSpacing,
				p => p.CharacterSpacing,
				out characterSpacing);
		}

		private static bool TryGetWordSpacingFromParent(ITextPropertiesOwner parent, out double wordSpacing)
		{
			return TryGetNullablePropertyValueFromParent(
				parent, 
				p => p.wordSpacing,
				p => p.WordSpacing,
				out wordSpacing);
		}

		private static bool TryGetHorizontalScalingFromParent(ITextPropertiesOwner parent, out double horizontalScaling)
		{
			return TryGetNullablePropertyValueFromParent(
				parent, 
				p => p.horizontalScaling,
				p => p.HorizontalScaling,
				out horizontalScaling);
		}

		private static bool TryGetTextRiseFromParent(ITextPropertiesOwner parent, out double textRise)
		{
			return TryGetNullablePropertyValueFromParent(
				parent, 
				p => p.textRise,
				p => p.TextRise,
				out textRise);
		}

		private static bool TryGetRenderingModeFromParent(ITextPropertiesOwner parent, out RenderingMode renderingMode)
		{
			return TryGetPropertyValueFromParent(
				parent, 
				p => p.renderingMode,
				p => p.RenderingMode,
				out renderingMode);
		}

		private static bool TryGetTextTranslationFromParent(ITextPropertiesOwner parent, out double textTranslation)
		{
			return TryGetNullablePropertyValueFromParent(
				parent, 
				p => p.textTranslation,
				p => p.TextTranslation,
				out textTranslation);
		}

		/// <summary>
		/// Resolves a non-nullable setting from a parent, used for text matrix, font size and
		/// rendering mode.
		/// </summary>
		private static bool TryGetPropertyValueFromParent<TValue>(
			ITextPropertiesOwner parent, 
			Func<InherentTextPropertiesOwner, InherentProperty<ITextPropertiesOwner, TValue>> getParentProperty,
			Func<ITextPropertiesOwner, TValue> getPropertyValueFromParent, 
			out TValue value)
		{
			// A parent of this concrete type is asked through its inherent field rather than its
			// public property, so the answer comes from the overload that inspects that property.
			InherentTextPropertiesOwner textParent = parent as InherentTextPropertiesOwner;
			if (textParent != null)
			{
				InherentProperty<ITextPropertiesOwner, TValue> property = getParentProperty(textParent);
				return TryGetPropertyValueFromParent(property, out value);
			}

			// Any other implementation of the interface is trusted to supply a value, so this path
			// always reports success.
			value = getPropertyValueFromParent(parent);
			return true;
		}

		/// <summary>
		/// Same lookup for settings exposed as nullable doubles, returning a plain double.
		/// </summary>
		private static bool TryGetNullablePropertyValueFromParent(
			ITextPropertiesOwner parent,
			Func<InherentTextPropertiesOwner, InherentProperty<ITextPropertiesOwner, double>> getParentProperty,
			Func<ITextPropertiesOwner, double?> getPropertyValueFromParent,
			out double value)
		{
			InherentTextPropertiesOwner textParent = parent as InherentTextPropertiesOwner;
			if (textParent != null)
			{
				return TryGetPropertyValueFromParent(getParentProperty(textParent), out value);
			}

			// For a parent of another type, null means no value: for example a parent
			// CharacterSpacing of null yields 0 and false, while 2.5 yields 2.5 and true.
			double? parentValue = getPropertyValueFromParent(parent);
			value = parentValue.GetValueOrDefault();
			return parentValue.HasValue;
		}

		#endregion
	}
}
