/*
 * A standard Type1 font whose ascent, descent, line gap and style are supplied at construction
 * instead of read from a font program. Width lookup resolves a glyph name through the encoding or
 * the font source and falls back to a code-based width. ZapfDingbats text maps straight to
 * character codes. When the base class cannot map a Unicode value to a glyph, a glyph name is
 * appended to the encoding's differences at a free standard-encoding index, and the encoding is
 * created first if missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format;
using Telerik.Windows.Documents.Core.PostScript.Data;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding;
using Telerik.Windows.Documents.Fixed.Model.Text;
namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
	/// <summary>
	/// Represents a Type1 font from one of the standard fonts. <para/>
	/// ZapfDingbats characters are mapped directly to their codes.
	/// </summary>
	internal class StandardFont : Type1Font
	{
		private readonly double lineGap;
		private readonly bool isBold;
		/// <summary>
		/// Initializes a new instance of the StandardFont class.
		/// </summary>
		/// <param name="name">The font name.</param>
		/// <param name="ascent">The ascent.</param>
		/// <param name="descent">The descent.</param>
		/// <param name="lineGap">The line vertical size.</param>
		/// <param name="isItalic">Whether the font is italic.</param>
		/// <param name="isBold">Whether the font is bold.</param>
		/// <param name="fontSource">The font source.</param>
		public StandardFont(string name, double ascent, double descent, double lineGap, bool isBold,
			bool isItalic, IFontSource fontSource)
			: base(name, fontSource)
		{
			// Metrics arrive in 1000-unit glyph space and are set as lazy defaults, so an ascent
			// of 718 yields 0.718.
			this.Ascent.SetDefaultValueFunc(() => ascent / 1000d);
			this.Descent.SetDefaultValueFunc(() => descent / 1000d);

			this.lineGap = lineGap / Type1Font.FontRatio;
			this.isBold = isBold;
			this.IsItalic = isItalic;
		}

		/// <summary>
		/// Gets the font type.
		/// </summary>
		internal override FontType Type
		{
			get
			{
				return FontType.Standard;
			}
		}

		internal override double LineGap
		{
			get
			{
				return this.lineGap;
			}
		}

		internal override bool IsBoldInternal
		{
			get
			{
				return this.isBold;
			}
		}

		protected override double GetActualWidth(CharCode charCode)
		{
			// Name-based lookup runs only when the encoding has a predefined base or differences.
			// The (byte) casts below keep just the low byte of the code.
			bool hasValidEncoding = this.Encoding.HasValue
				&& (this.Encoding.Value.PredefinedEncoding.HasValue || this.Encoding.Value.Differences.HasValue);
			if (hasValidEncoding)
			{
				IType1FontSource type1FontSource = this.FontSource as IType1FontSource;
				if (type1FontSource != null)
				{
					bool hasValidEncodingAndDfditions = Type1Font.GetHasValidEncoding(this.Encoding.Value);
					// The name comes from the encoding when GetHasValidEncoding accepts it,
					// otherwise from the font source's own glyph name for that code.
					string name = hasValidEncodingAndDfditions ?
						this.Encoding.Value.GetName((byte)charCode.Code)
						: type1FontSource.GetGlyphName((byte)charCode.Code);
					ushort width;
					if (type1FontSource.TryGetAdvancedWidth(name, out width))
					{
						return width;
					}
				}
			}
			// Reached when there is no usable encoding, the source is not an IType1FontSource, or
			// the glyph name has no width.
			return this.FontSource.GetAdvancedWidth(charCode.Code);
		}

		public override bool Equals(object obj)
		{
			StandardFont otherFont = obj as StandardFont;
			if (otherFont == null)
			{
				return false;
			}
			// GetHashCode mixes the same style and line-gap fields, so fonts that compare equal
			// also hash equal.
			return base.Equals(obj) && this.IsItalic == otherFont.IsItalic && this.IsBold == otherFont.IsBold
				&& this.LineGap == otherFont.LineGap;
		}

		public override int GetHashCode()
		{
			int hashCode = base.GetHashCode();
			hashCode = (hashCode * 23) + this.IsItalic.GetHashCode();
			hashCode = (hashCode * 23) + this.IsBold.GetHashCode();
			hashCode = (hashCode * 23) + this.LineGap.GetHashCode();
			return hashCode;
		}

		internal override bool TryGetCharInfo(uint unicode, out CharInfo charInfo)
		{
			if (FontName == "ZapfDingbats")
			{
				// No lookup is done and the call always succeeds: 0x41 becomes the one-byte code
				// 0x41, while values above 255 become two-byte codes.
				CharCode charCode = unicode > 255u
					? new CharCode((int)unicode, 2)
					: new CharCode((byte)unicode);
				charInfo = new CharInfo(unicode, charCode);
				return true;
			}
			return base.TryGetCharInfo(unicode, out charInfo);
		}

		internal override bool TryGetGlyphIdFromFontEncodingDifferences(uint unicode, out ushort glyphId)
		{
			// Differences are extended only when the base lookup fails.
			bool result = base.TryGetGlyphIdFromFontEncodingDifferences(unicode, out glyphId);
			if (!result)
			{
				// The first glyph-list name that PredefinedEncodings.Differences contains is the
				// one assigned; other names are ignored.
				List<string> names = Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding.AdobeGlyphList.GetNames((char)unicode);
				for (int i = 0; i < names.Count; i++)
				{
					string name = names[i];
					if (PredefinedEncodings.Differences.Contains(name))
					{
						// Must run before reading Differences.Value on the next line.
						this.EnsureDifferences();
						DifferencesRanges differences = this.Encoding.Value.Differences.Value;
						glyphId = this.GetFirstFreeEntry(differences);
						// Zero means no free index is left, so result stays false and glyphId
						// stays 0.
						if (glyphId == 0)
						{
							break;
						}
						// A slot directly after the last range extends that range: a last range
						// ending at 130 with free slot 131 appends there, while any other slot
						// starts a new range.
						DifferencesRange differencesRange = (differences.Any() && glyphId == (differences.Last().EndCharCode + 1))
							? differences.Last()
							: differences.AddDifferencesRange((byte)glyphId);
						differencesRange.AddNextDifference(name);
						result = true;
						break;
					}
				}
			}
			return result;
		}

		private void EnsureDifferences()
		{
			if (!this.Encoding.HasValue)
			{
				this.Encoding.Value = new SimpleEncoding();
			}
			if (!this.Encoding.Value.Differences.HasValue)
			{
				this.Encoding.Value.Differences.Value = new DifferencesRanges();
			}
		}

		private byte GetFirstFreeEntry(DifferencesRanges differences)
		{
			List<int> standardEncodingIndexes = PredefinedEncodings.StandardEncodingFreeIndexes;
			int endcharCode = differences.Any() ? differences.Last().EndCharCode : 0;
			// Only free indexes above the last range's end are considered, and with no ranges the
			// search starts above 0. Returns 0 if no such index is left.
			byte result = (byte)standardEncodingIndexes.FirstOrDefault(i => i > endcharCode);
			return result;
		}
	}
}
