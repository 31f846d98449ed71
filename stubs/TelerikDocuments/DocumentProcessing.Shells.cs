// Stand-in for the parts of Telerik Document Processing that are not in this repository (PDF engine,
// font machinery, OpenXml object model): plain shells so the fragment code compiles; generated from the callers.
#pragma warning disable
namespace Telerik.Windows.Documents { using System; }
namespace Telerik.Documents
{
    using System; using System.Collections.Generic; using System.Threading; using Telerik.Documents.Fixed.Model.ColorSpaces; using Telerik.Documents.Media; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.Layout; using Telerik.Windows.Documents.Primitives; using Telerik.Windows.Documents.Spreadsheet.Layout; using Telerik.Windows.Documents.Spreadsheet.Layout.Layers; using Telerik.Windows.Documents.Spreadsheet.Layout.Printing; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Theming;
    // Telerik.Documents.ISupportCancellationToken`0
    internal partial interface ISupportCancellationToken {
    }
}
namespace Telerik.Documents.Common.Model
{
    using System; using System.Collections.Generic; using Telerik.Documents.Common.Model; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Model.Comments; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Documents.Common.Model.ITextObject`0
    internal partial interface ITextObject {
        dynamic Text { get; set; }
    }
}
namespace Telerik.Documents.Fixed.Common
{
    using System; using System.Collections.Generic; using Telerik.Documents.Fixed.Common; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Utilities;
    // Telerik.Documents.Fixed.Common.TryFunc`2
    internal delegate bool TryFunc<T1, T2>(T1 arg, out T2 result);
}
namespace Telerik.Documents.Fixed.Model.ColorSpaces { internal static class NamespaceMarker { } }
namespace Telerik.Imaging { internal static class NamespaceMarker { } }
namespace Telerik.Imaging.Svg
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.IO; using System.Text; using System.Windows; using System.Windows.Media; using System.Xml; using Telerik.Documents.Primitives; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Common.Model; using Telerik.Windows.Documents.Common.Model.Barcode; using Telerik.Windows.Documents.Common.Model.Graphics; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Imaging; using Telerik.Windows.Documents.Core.Shapes; using Telerik.Windows.Documents.Core.SvgRenderer; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Objects; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Shapes; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Primitives; using Telerik.Windows.Documents.Utilities;
    // Telerik.Imaging.Svg.FontStyle`0
    public enum FontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }
    // Telerik.Imaging.Svg.GeometryPropertiesOwner`0
    internal partial class GeometryPropertiesOwner {
        public GeometryPropertiesOwner(params object[] args) { }
        public dynamic AlphaConstant { get; set; }
        public dynamic Fill { get; set; }
        public dynamic IsFilled { get; set; }
        public dynamic IsStroked { get; set; }
        public dynamic MiterLimit { get; set; }
        public dynamic Stroke { get; set; }
        public dynamic StrokeAlphaConstant { get; set; }
        public dynamic StrokeDashArray { get; set; }
        public dynamic StrokeDashOffset { get; set; }
        public dynamic StrokeLineCap { get; set; }
        public dynamic StrokeLineJoin { get; set; }
        public dynamic StrokeThickness { get; set; }
    }
    // Telerik.Imaging.Svg.IBrush`0
    internal partial interface IBrush {
    }
    // Telerik.Imaging.Svg.IFontDefn`0
    internal partial interface IFontDefn {
    }
    // Telerik.Imaging.Svg.ISvgBitmap`0
    internal partial interface ISvgBitmap {
    }
    // Telerik.Imaging.Svg.ISvgBitmapData`0
    internal partial interface ISvgBitmapData {
    }
    // Telerik.Imaging.Svg.ISvgImage`0
    internal partial interface ISvgImage {
        double Height { get; }
        System.Windows.Size Size { get; }
        double Width { get; }
    }
    // Telerik.Imaging.Svg.ISvgRenderer`0
    internal partial interface ISvgRenderer {
    }
    // Telerik.Imaging.Svg.ImageBuffer`0
    internal partial class ImageBuffer {
        public ImageBuffer(params object[] args) { }
    }
    // Telerik.Imaging.Svg.ImageLockMode`0
    internal partial class ImageLockMode {
        public ImageLockMode(params object[] args) { }
    }
    // Telerik.Imaging.Svg.PixelFormat`0
    internal partial class PixelFormat {
        public PixelFormat(params object[] args) { }
    }
    // Telerik.Imaging.Svg.SvgGraphicProperties`0
    internal partial class SvgGraphicProperties {
        public SvgGraphicProperties(params object[] args) { }
        public dynamic DashOffset { get; set; }
        public dynamic DashPattern { get; set; }
        public dynamic Fill { get; set; }
        public dynamic IsFilled { get; set; }
        public dynamic IsStroked { get; set; }
        public dynamic LineJoin { get; set; }
        public dynamic MiterLimit { get; set; }
        public dynamic StartCap { get; set; }
        public dynamic Stroke { get; set; }
        public dynamic Width { get; set; }
    }
    // Telerik.Imaging.Svg.SvgObject`0
    internal partial class SvgObject {
        public SvgObject(params object[] args) { }
        public dynamic Draw(params object[] args) { return null; }
        public dynamic Height { get; set; }
        public dynamic ViewBox { get; set; }
        public dynamic Width { get; set; }
        public static dynamic Open(params object[] args) { return null; }
    }
    // Telerik.Imaging.Svg.SvgUnit`0
    internal partial class SvgUnit {
        public SvgUnit(params object[] args) { }
    }
    // Telerik.Imaging.Svg.SvgViewBox`0
    internal partial class SvgViewBox {
        public SvgViewBox(params object[] args) { }
        public dynamic Height { get; set; }
        public dynamic Width { get; set; }
    }
    // Telerik.Imaging.Svg.WrapMode`0
    internal partial class WrapMode {
        public WrapMode(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents
{
    using System; using System.Collections.Generic; using System.IO; using System.Text; using System.Windows; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.OpenType; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils; using Telerik.Windows.Documents.Core.Fonts.Type1; using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat; using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings; using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators; using Telerik.Windows.Documents.Core.PostScript.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Characters`0
    internal partial class Characters {
        public Characters(params object[] args) { }
        public static dynamic IsCarriageReturn(params object[] args) { return null; }
        public static dynamic IsHexChar(params object[] args) { return null; }
        public static dynamic IsHorizontalTab(params object[] args) { return null; }
        public static dynamic IsLineFeed(params object[] args) { return null; }
        public static dynamic IsNull(params object[] args) { return null; }
        public static dynamic IsWhiteSpace(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.FontProperties`0
    public partial class FontProperties {
        public FontProperties(params object[] args) { }
    }
    // Telerik.Windows.Documents.Operator`0
    internal partial class Operator {
        public Operator(params object[] args) { }
        protected dynamic PredefinedEncodings { get; set; }
        public static dynamic CurveTo(params object[] args) { return null; }
        public static dynamic HLineTo(params object[] args) { return null; }
        public static dynamic LineTo(params object[] args) { return null; }
        public static dynamic MoveTo(params object[] args) { return null; }
        public static dynamic ReadWidth(params object[] args) { return null; }
        public static dynamic VLineTo(params object[] args) { return null; }
        public virtual void Execute(BuildChar interpreter) { }
    }
}
namespace Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Attributes { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces
{
    using System; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Attributes; using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.ZUGFeRD; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces.XmlNamespace`0
    internal partial class XmlNamespace {
        public XmlNamespace(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Common.Model.Data
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Common.Model.Data; using Telerik.Windows.Documents.Core.Imaging; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Common.Model.Data.ImageSizeDecodersManager`0
    internal partial class ImageSizeDecodersManager {
        public ImageSizeDecodersManager(params object[] args) { }
        public static bool TryFindImageExtension<TO1>(object a0, out TO1 a1) { a1 = default(TO1); return false; }
        public static dynamic TryFindImageExtension(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Common.Model.Data.ResourceManager`0
    internal partial class ResourceManager {
        public ResourceManager(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Common.Model.Graphics
{
    using System; using System.Collections.Generic; using System.IO; using System.Windows; using System.Windows.Media; using Telerik.Documents.Primitives; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Common.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Objects; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Common.Model.Graphics.Region`0
    internal partial class Region {
        public Region(params object[] args) { }
        public dynamic GetRegionScans(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts
{
    using System; using System.Collections.Generic; using System.IO; using System.Linq; using System.Windows; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.OpenType; using Telerik.Windows.Documents.Core.Fonts.OpenType.Features; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Features; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils; using Telerik.Windows.Documents.Core.Fonts.Type1; using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat; using Telerik.Windows.Documents.Core.Fonts.Utils; using Telerik.Windows.Documents.Core.Patterns.Visitor; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.Fonts.OpenType; using Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts;
    // Telerik.Windows.Documents.Core.Fonts.FontSource`0
    internal partial class FontSource {
        public FontSource(params object[] args) { }
        protected virtual Rect GetBoundingBox() { return default; }
        protected virtual bool GetIsBold() { return default; }
        protected virtual bool GetIsItalic() { return default; }
        protected virtual byte[] GetData() { return default; }
        protected virtual double GetAdvancedWidthOverride(int charCode) { return default; }
        protected virtual double GetAscent() { return default; }
        protected virtual double GetCapHeight() { return default; }
        protected virtual double GetDescent() { return default; }
        protected virtual double GetItalicAngle() { return default; }
        protected virtual double GetLineGap() { return default; }
        protected virtual double GetStemV() { return default; }
        protected virtual double GetUnderlinePosition() { return default; }
        protected virtual double GetUnderlineThickness() { return default; }
        protected virtual string GetFontFamily() { return default; }
        public virtual bool TryGetCharId(uint glyphId, out uint charId) { throw new NotSupportedException(); }
        public virtual bool TryGetGlyphId(uint unicode, out ushort glyphId) { throw new NotSupportedException(); }
    }
    // Telerik.Windows.Documents.Core.Fonts.FontWriter`0
    internal partial class FontWriter : System.IDisposable {
        public FontWriter(params object[] args) { }
        public dynamic GetBytes(params object[] args) { return null; }
        public dynamic Length { get; set; }
        public dynamic Write(params object[] args) { return null; }
        public dynamic WriteChar(params object[] args) { return null; }
        public dynamic WriteFixed(params object[] args) { return null; }
        public dynamic WriteLong(params object[] args) { return null; }
        public dynamic WriteLongDateTime(params object[] args) { return null; }
        public dynamic WriteShort(params object[] args) { return null; }
        public dynamic WriteU24(params object[] args) { return null; }
        public dynamic WriteULong(params object[] args) { return null; }
        public dynamic WriteUShort(params object[] args) { return null; }
        public void Dispose() { }
    }
    // Telerik.Windows.Documents.Core.Fonts.TextMeasurementInfo`0
    public partial class TextMeasurementInfo {
        public TextMeasurementInfo(params object[] args) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.TextProperties`0
    public partial class TextProperties {
        public TextProperties(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.Glyphs
{
    using System; using System.Collections.Generic; using System.Windows; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.Type1.Encoding;
    // Telerik.Windows.Documents.Core.Fonts.Glyphs.GlyphOutlinesCollection`0
    internal partial class GlyphOutlinesCollection : System.Collections.Generic.List<dynamic> {
        public GlyphOutlinesCollection(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.OpenType
{
    using System; using System.Collections.Generic; using System.Diagnostics; using System.IO; using System.Linq; using System.Windows; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.OpenType; using Telerik.Windows.Documents.Core.Fonts.OpenType.Features; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Features; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils; using Telerik.Windows.Documents.Core.Fonts.Type1; using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat; using Telerik.Windows.Documents.Core.Fonts.Utils; using Telerik.Windows.Documents.Core.Patterns.Visitor; using Telerik.Windows.Documents.Fixed.Fonts.OpenType; using Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation; using Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts;
    // Telerik.Windows.Documents.Core.Fonts.OpenType.OpenTypeFontReader`0
    internal partial class OpenTypeFontReader {
        public OpenTypeFontReader(params object[] args) { }
        public dynamic BeginReadingBlock(params object[] args) { return null; }
        public dynamic EndReadingBlock(params object[] args) { return null; }
        public dynamic Position { get; set; }
        public dynamic Read(params object[] args) { return null; }
        public dynamic ReadChar(params object[] args) { return null; }
        public dynamic ReadFixed(params object[] args) { return null; }
        public dynamic ReadLong(params object[] args) { return null; }
        public dynamic ReadLongDateTime(params object[] args) { return null; }
        public dynamic ReadShort(params object[] args) { return null; }
        public dynamic ReadU24(params object[] args) { return null; }
        public dynamic ReadULong(params object[] args) { return null; }
        public dynamic ReadUShort(params object[] args) { return null; }
        public dynamic Seek(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.OpenTypeFontSource`0
    internal partial class OpenTypeFontSource : Telerik.Windows.Documents.Core.Fonts.OpenType.OpenTypeFontSourceBase {
        public OpenTypeFontSource(params object[] args) { }
        protected dynamic Data { get; set; }
        protected dynamic EnsureField(params object[] args) { return null; }
        protected dynamic GlyphCount { get; set; }
        protected dynamic Write(params object[] args) { return null; }
        protected static dynamic Tags { get; set; }
        protected virtual void GetScaleGlyphOutlines(IPathGlyph glyph, double fontSize) { }
        protected virtual void PrepareSpecificTablesToExport(Dictionary<TableRecord, FontWriter> tablesToExport, List<uint> usedCharIDs) { }
        protected virtual void WriteSfntVersion(FontWriter writer) { }
        public TO1 EnsureField<TO1>(Func<TO1> create, ref TO1 field) where TO1 : class { return field ?? (field = create()); }
        public dynamic Offset { get; set; }
        public dynamic OffsetTable { get; set; }
        public dynamic Reader { get; set; }
        public dynamic tables { get; set; }
        public virtual byte[] ComputeSubset(List<uint> usedCharIDs) { return default; }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.OpenTypeFontSourceBase`0
    internal partial class OpenTypeFontSourceBase {
        public OpenTypeFontSourceBase(params object[] args) { }
        public dynamic GetLookup(params object[] args) { return null; }
        public dynamic GlyphCount { get; set; }
        public dynamic Head { get; set; }
        public dynamic MaxP { get; set; }
        public dynamic NumberOfHorizontalMetrics { get; set; }
        public dynamic Reader { get; set; }
        public static dynamic CalculateChecksum(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tags`0
    internal partial class Tags {
        public Tags(params object[] args) { }
        public static dynamic DEFAULT_TABLE_SCRIPT_TAG { get; set; }
        public static dynamic GPOS_TABLE { get; set; }
        public static dynamic GetStringFromTag(params object[] args) { return null; }
        public static dynamic HEAD_TABLE { get; set; }
        public static dynamic HHEA_TABLE { get; set; }
        public static dynamic HMTX_TABLE { get; set; }
        public static dynamic KERN_TABLE { get; set; }
        public static dynamic LOCA_TABLE { get; set; }
        public static dynamic MAXP_TABLE { get; set; }
        public static dynamic NAME_TABLE { get; set; }
        public static dynamic NULL_TAG { get; set; }
        public static dynamic NULL_TYPE { get; set; }
        public static dynamic OS_2_TABLE { get; set; }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Features { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    using System; using System.Collections.Generic; using System.IO; using System.Linq; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.OpenType; using Telerik.Windows.Documents.Core.Fonts.OpenType.Features; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Features; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils; using Telerik.Windows.Documents.Core.Fonts.Utils; using Telerik.Windows.Documents.Core.Patterns.Visitor; using Telerik.Windows.Documents.Fixed.Fonts.OpenType; using Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation; using Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Coverage`0
    internal partial class Coverage {
        public Coverage(params object[] args) { }
        public virtual int GetCoverageIndex(uint glyphIndex) { return default; }
        public virtual void Read(OpenTypeFontReader reader) { }
        public virtual void Write(FontWriter writer) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Feature`0
    internal partial class Feature {
        public Feature(params object[] args) { }
        public dynamic Read(params object[] args) { return null; }
        public dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.GlyphInfo`0
    internal partial class GlyphInfo {
        public GlyphInfo(params object[] args) { }
        public dynamic Form { get; set; }
        public dynamic GlyphId { get; set; }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Lookup`0
    internal partial class Lookup {
        public Lookup(params object[] args) { }
        public dynamic Apply(params object[] args) { return null; }
        public dynamic Offset { get; set; }
        public dynamic Read(params object[] args) { return null; }
        public dynamic Write(params object[] args) { return null; }
        public static dynamic IsSupported(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.NameFormat0`0
    internal partial class NameFormat0 : Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Name {
        public NameFormat0(OpenTypeFontSourceBase fontSource) : base(fontSource) { }
        internal override bool ContainsFontFamilyName(string fontFamilyName) { return default; }
        internal override string ReadName(ushort languageID, ushort nameID) { return default; }
        public override string FontFamily { get { return default; } }
        public override void Read(OpenTypeFontReader reader) { }
        public override void Write(FontWriter writer) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.NameFormat1`0
    internal partial class NameFormat1 : Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Name {
        public NameFormat1(OpenTypeFontSourceBase fontSource) : base(fontSource) { }
        internal override bool ContainsFontFamilyName(string fontFamilyName) { return default; }
        internal override string ReadName(ushort languageID, ushort nameID) { return default; }
        public override string FontFamily { get { return default; } }
        public override void Read(OpenTypeFontReader reader) { }
        public override void Write(FontWriter writer) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Post`0
    internal partial class Post {
        public Post(params object[] args) { }
        public static dynamic macintoshStandardOrderGlyphIds { get; set; }
        public virtual ushort GetGlyphId(string name) { return default; }
        public virtual void Read(OpenTypeFontReader reader) { }
        public virtual void Write(FontWriter writer) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Script`0
    internal partial class Script {
        public Script(params object[] args) { }
        public dynamic Offset { get; set; }
        public dynamic Read(params object[] args) { return null; }
        public dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.SingleSubstitution`0
    internal partial class SingleSubstitution {
        public SingleSubstitution(params object[] args) { }
        public dynamic Coverage { get; set; }
        public virtual GlyphsSequence Apply(GlyphsSequence glyphIDs) { return default; }
        public virtual void Read(OpenTypeFontReader reader) { }
        public virtual void Write(FontWriter writer) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.SubTable`0
    internal partial class SubTable {
        public SubTable(params object[] args) { }
        public dynamic FontSource { get; set; }
        public dynamic Offset { get; set; }
        public dynamic ReadCoverage(params object[] args) { return null; }
        public dynamic ReadSubTable(params object[] args) { return null; }
        public dynamic ReadTable<TA>(params object[] args) { return null; }
        public dynamic Reader { get; set; }
        public virtual GlyphsSequence Apply(GlyphsSequence glyphIDs) { return default; }
        public virtual void Read(OpenTypeFontReader reader) { }
        public virtual void Write(FontWriter writer) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.TrueTypeCollection`0
    internal partial class TrueTypeCollection {
        public TrueTypeCollection(params object[] args) { }
        public dynamic Reader { get; set; }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Features
{
    using System; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Core.Fonts.OpenType.Features; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Features; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils; using Telerik.Windows.Documents.Core.Patterns.Visitor; using Telerik.Windows.Documents.Fixed.Fonts.OpenType; using Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Features.CMapFormat0Table`0
    internal partial class CMapFormat0Table {
        public CMapFormat0Table(params object[] args) { }
        public virtual bool TryGetCharId(ushort glyphId, out uint charId) { throw new NotSupportedException(); }
        public virtual bool TryGetGlyphId(uint charCode, out ushort glyphId) { throw new NotSupportedException(); }
        public virtual ushort FirstCode { get { return default; } set { } }
        public virtual void Read(OpenTypeFontReader reader) { }
        public virtual void WriteData(FontWriter writer) { }
        public virtual void WriteVersion(FontWriter writer) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Features.CMapTable`0
    internal partial class CMapTable {
        public CMapTable(params object[] args) { }
        public static dynamic HeaderSize { get; set; }
        public virtual bool TryGetCharId(ushort glyphId, out uint charId) { throw new NotSupportedException(); }
        public virtual bool TryGetGlyphId(uint charCode, out ushort glyphId) { throw new NotSupportedException(); }
        public virtual ushort FirstCode { get { return default; } set { } }
        public virtual void Read(OpenTypeFontReader reader) { }
        public virtual void WriteData(FontWriter writer) { }
        public virtual void WriteVersion(FontWriter writer) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Features.FeatureInfo`0
    internal partial class FeatureInfo {
        public FeatureInfo(params object[] args) { }
        public static dynamic CreateFeatureInfo(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.TrueTypeTables
{
    using System; using System.Collections.Generic; using System.Diagnostics; using System.Linq; using System.Windows;
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.TrueTypeTables.KerningSubTable`0
    internal partial class KerningSubTable {
        public KerningSubTable(params object[] args) { }
        public dynamic HasMinimumValues { get; set; }
        public dynamic Header { get; set; }
        public dynamic IsCrossStream { get; set; }
        public dynamic IsHorizontal { get; set; }
        public dynamic Override { get; set; }
        public static dynamic ReadSubTable(params object[] args) { return null; }
        public virtual short GetValue(ushort leftGlyphIndex, ushort rightGlyphIndex) { return default; }
        public virtual void Read(OpenTypeFontReader reader) { }
        public virtual void Write(FontWriter writer) { }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    using System; using System.Collections.Generic; using System.IO; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.OpenType; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils; using Telerik.Windows.Documents.Core.Fonts.Type1; using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts;
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils.CFFFontFile`0
    internal partial class CFFFontFile {
        public CFFFontFile(params object[] args) { }
        public dynamic FontSource { get; set; }
    }
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils.CFFFontSource`0
    internal partial class CFFFontSource : Telerik.Windows.Documents.Core.Fonts.IFontProgram {
        public CFFFontSource(params object[] args) { }
        public dynamic ComputeSubset(params object[] args) { return null; }
        public void LoadGlyphOutlines(IPathGlyph glyph, double fontSize) { }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Utils
{
    using System; using System.Collections.Generic; using System.Linq; using System.Text.RegularExpressions; using Telerik.Windows.Documents.Core.Fonts.OpenType.Utils; using Telerik.Windows.Documents.Core.Fonts.Utils;
    // Telerik.Windows.Documents.Core.Fonts.OpenType.Utils.UnicodeRange`0
    internal partial class UnicodeRange {
        public UnicodeRange(params object[] args) { }
        public static dynamic IsRightToLeftCharcode(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.CFFTables
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat; using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.CFFTables;
    // Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.CFFTables.CFFFontReader`0
    internal partial class CFFFontReader {
        public CFFFontReader(params object[] args) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.CFFTables.CFFTable`0
    internal partial class CFFTable {
        public CFFTable(params object[] args) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.CFFTables.SubrsIndex`0
    internal partial class SubrsIndex {
        public SubrsIndex(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    using System; using System.Collections.Generic; using System.Windows; using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings; using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators; using Telerik.Windows.Documents.Core.PostScript.Data;
    // Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators.BuildChar`0
    internal partial class BuildChar {
        public BuildChar(params object[] args) { }
        public dynamic CombineChars(params object[] args) { return null; }
        public dynamic CurrentPoint { get; set; }
        public dynamic Operands { get; set; }
        public dynamic PostScriptStack { get; set; }
        public dynamic Width { get; set; }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Data
{
    using System; using System.Collections.Generic;
    // Telerik.Windows.Documents.Core.Fonts.Type1.Data.GlyphData`0
    internal partial class GlyphData {
        public GlyphData(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Encoding
{
    using System; using System.Collections.Generic; using System.Text; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.Data; using Telerik.Windows.Documents.Core.Fonts.Type1.Encoding;
    // Telerik.Windows.Documents.Core.Fonts.Type1.Encoding.ByteEncodingCollection`0
    internal partial class ByteEncodingCollection {
        public ByteEncodingCollection(params object[] args) { }
    }
    // Telerik.Windows.Documents.Core.Fonts.Type1.Encoding.UTF8`0
    internal partial class UTF8 {
        public UTF8(params object[] args) { }
        public static dynamic GetBytes(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Dictionaries
{
    using System; using System.Collections.Generic; using System.Windows; using Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Converters; using Telerik.Windows.Documents.Core.Fonts.Type1.Utils; using Telerik.Windows.Documents.Core.PostScript.Data;
    // Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Dictionaries.PostScriptObject`0
    internal partial class PostScriptObject {
        public PostScriptObject(params object[] args) { }
        protected dynamic FontWeights { get; set; }
        protected dynamic Type1Converters { get; set; }
        public dynamic CreateProperty<TA>(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Dictionaries.Type1Converters`0
    internal partial class Type1Converters {
        public Type1Converters(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Pfb
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Core.PostScript; using Telerik.Windows.Documents.Core.PostScript.Converters; using Telerik.Windows.Documents.Core.PostScript.Data; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Pfb.PfbFontReader`0
    internal partial class PfbFontReader {
        public PfbFontReader(params object[] args) { }
        public dynamic Read(params object[] args) { return null; }
        public dynamic ReadData(params object[] args) { return null; }
        public dynamic ReadUInt(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Utils
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Converters; using Telerik.Windows.Documents.Core.Fonts.Type1.Utils; using Telerik.Windows.Documents.Core.PostScript.Data;
    // Telerik.Windows.Documents.Core.Fonts.Type1.Utils.PropertyDescriptor`0
    internal partial class PropertyDescriptor {
        public PropertyDescriptor(params object[] args) { }
        public dynamic Name { get; set; }
    }
}
namespace Telerik.Windows.Documents.Core.Fonts.Utils
{
    using System; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.OpenType; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables; using Telerik.Windows.Documents.Core.Fonts.Utils;
    // Telerik.Windows.Documents.Core.Fonts.Utils.GlyphsSequence`0
    internal partial class GlyphsSequence {
        public GlyphsSequence(params object[] args) { }
        public dynamic Add(params object[] args) { return null; }
        public dynamic AddRange(params object[] args) { return null; }
        public dynamic Count { get; set; }
        public dynamic this[params object[] index] { get { return null; } set { } }
    }
    // Telerik.Windows.Documents.Core.Fonts.Utils.Range`0
    internal partial class Range {
        public Range(params object[] args) { }
        public dynamic RangeStart { get; set; }
    }
}
namespace Telerik.Windows.Documents.Core.Imaging
{
    using System; using System.Collections.Generic; using System.IO; using System.Linq; using System.Text; using System.Windows; using System.Xml; using Telerik.Imaging.Svg;
    // Telerik.Windows.Documents.Core.Imaging.ImageSizeDecoderBase`0
    internal partial class ImageSizeDecoderBase {
        public ImageSizeDecoderBase(params object[] args) { }
        protected dynamic IsSignatureValid(params object[] args) { return null; }
        protected virtual Size DecodeSizeInternal(byte[] bytes) { return default; }
        protected virtual Size DecodeSizeInternalOverride(Stream stream) { return default; }
        public static dynamic DefaultNotDecodedImageSize { get; set; }
        public virtual IEnumerable<string> SupportedExtensions { get { return default; } set { } }
        public virtual bool? IsValidImage(Stream stream) { return default; }
        public virtual bool? IsValidImage(byte[] bytes) { return default; }
    }
}
namespace Telerik.Windows.Documents.Core.Imaging.GIF { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Core.Imaging.Jpeg.Markers; using Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables; using Telerik.Windows.Documents.Core.Imaging.Jpeg.Utils;
    // Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables.HuffmanTable`0
    internal partial class HuffmanTable {
        public HuffmanTable(params object[] args) { }
    }
    // Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables.JpegMarker`0
    internal partial class JpegMarker {
        public JpegMarker(params object[] args) { }
    }
    // Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables.JpegTable`0
    internal partial class JpegTable {
        public JpegTable(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Core.Imaging.Png { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Core.Imaging.SVG { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Core.Patterns.Visitor { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Core.PostScript.Converters { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Core.PostScript.Data
{
    using System; using System.Collections.Generic; using System.Linq; using System.Windows; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format; using Telerik.Windows.Documents.Core.PostScript.Data; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Fixed.Model.Text;
    // Telerik.Windows.Documents.Core.PostScript.Data.PredefinedEncodings`0
    internal partial class PredefinedEncodings {
        public PredefinedEncodings(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Core.Shapes
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Windows; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Shapes; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts;
    // Telerik.Windows.Documents.Core.Shapes.PathFigure`0
    public partial class PathFigure {
        public PathFigure(params object[] args) { }
        public dynamic ToCoreFigure(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Core.SvgRenderer { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Core.Utilities
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Core.Utilities;
    // Telerik.Windows.Documents.Core.Utilities.BitsHelper`0
    internal partial class BitsHelper {
        public BitsHelper(params object[] args) { }
        public static dynamic GetBits(params object[] args) { return null; }
        public static dynamic ToByte(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Exceptions
{
    using System; using System.Collections.Generic; using System.Runtime.Serialization; using Telerik.Windows.Documents.Exceptions;
    // Telerik.Windows.Documents.Exceptions.NotSupportedFeatureException`0
    public partial class NotSupportedFeatureException {
        public NotSupportedFeatureException(params object[] args) { }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context) { }
    }
}
namespace Telerik.Windows.Documents.Extensibility
{
    using System; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Extensibility; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.CMaps; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Extensibility.EncodingBaseConverter`0
    internal partial class EncodingBaseConverter {
        public EncodingBaseConverter(params object[] args) { }
        protected virtual CMapObject CreateCMapObject(EmbeddedCMapEncoding cMapEncoding) { return default; }
        protected virtual byte[] GetCMapData(PredefinedCMapsProviderBase predefinedCMapsProvider, string cMapName) { return default; }
    }
    // Telerik.Windows.Documents.Extensibility.PredefinedCMapsProviderBase`0
    internal partial class PredefinedCMapsProviderBase {
        public PredefinedCMapsProviderBase(params object[] args) { }
        public dynamic GetCidCMapData(params object[] args) { return null; }
        public dynamic GetUnicodeCMapData(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Extensibility.FormatProviders { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.OpenType; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables; using Telerik.Windows.Documents.Core.Fonts.Utils; using Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation;
    // Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation.GlyphSubstitution`0
    internal partial class GlyphSubstitution {
        public GlyphSubstitution(params object[] args) { }
        protected virtual void ReadFeatureList() { }
        protected virtual void ReadLookupList() { }
        protected virtual void ReadScriptList() { }
        public dynamic FontSource { get; set; }
        public dynamic InitialLength { get; set; }
        public dynamic ReadTable<TA>(params object[] args) { return null; }
        public virtual Feature GetFeature(ushort index) { return default; }
        public virtual Lookup GetLookup(ushort index) { return default; }
        public virtual Script GetScript(uint tag) { return default; }
        public virtual void Read(OpenTypeFontReader reader) { }
        public virtual void ReadData(OpenTypeFontReader reader) { }
        public virtual void ReadHeader(OpenTypeFontReader reader) { }
        public virtual void Write(FontWriter writer) { }
        public virtual void WriteHeader(FontWriter writer) { }
        public virtual void WriteLists(FontWriter writer) { }
        public virtual void WriteVersion(FontWriter writer) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.OpenType; using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables; using Telerik.Windows.Documents.Core.Fonts.Utils;
    // Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables.ChainingContextSubstitution`0
    internal partial class ChainingContextSubstitution {
        public ChainingContextSubstitution(params object[] args) { }
        public dynamic FontSource { get; set; }
        public dynamic ReadClassDef(params object[] args) { return null; }
        public dynamic ReadCoverage(params object[] args) { return null; }
        public dynamic ReadTable<TA>(params object[] args) { return null; }
        public dynamic Reader { get; set; }
        public virtual GlyphsSequence Apply(GlyphsSequence glyphIDs) { return default; }
        public virtual void Read(OpenTypeFontReader reader) { }
        public virtual void Write(FontWriter writer) { }
    }
    // Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables.LigatureSubstFormat1`0
    internal partial class LigatureSubstFormat1 : Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.LigatureSubstitution {
        public LigatureSubstFormat1(OpenTypeFontSourceBase fontFile) : base(fontFile) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.IO; using System.Linq; using System.Text; using System.Windows; using System.Windows.Media; using System.Xml; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Common.Model; using Telerik.Windows.Documents.Common.Model.Barcode; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Imaging; using Telerik.Windows.Documents.Core.Shapes; using Telerik.Windows.Documents.Core.SvgRenderer; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Shapes; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Primitives;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.FixedDocumentDefaults`0
    internal partial class FixedDocumentDefaults {
        public FixedDocumentDefaults(params object[] args) { }
        public static dynamic FontSize { get; set; } = 12d;
        public static dynamic ImageQuality { get; set; }
        public static dynamic Password { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Data
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Common;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Data.ExtGState`0
    internal partial class ExtGState {
        public ExtGState(params object[] args) { }
        public dynamic AlphaConstant { get; set; }
        public dynamic BlendMode { get; set; }
        public dynamic GetSemanticHashCode(params object[] args) { return null; }
        public dynamic SemanticEquals(params object[] args) { return null; }
        public dynamic SoftMask { get; set; }
        public dynamic StrokeAlphaConstant { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.IO; using System.Linq; using System.Runtime.CompilerServices; using System.Text; using System.Windows; using Telerik.Documents; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.Streams; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Extensibility; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Objects; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.BezierSegment`0
    internal partial class BezierSegment : Telerik.Windows.Documents.Fixed.Model.Graphics.PathSegment {
        public BezierSegment(params object[] args) { }
        internal override PathSegment Clone() { return default; }
        internal override Point LastPoint { get { return default; } }
        internal override Point[] GetPoints() { return default; }
        internal override Rect GetBounds(Point lastPoint) { return default; }
        internal override void Transform(System.Windows.Media.Matrix transformMatrix) { }
        public dynamic Point1 { get; set; }
        public dynamic Point2 { get; set; }
        public dynamic Point3 { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfContentExportContext`0
    internal partial interface IPdfContentExportContext {
        dynamic ContentRoot { get; set; }
        dynamic GetEqualResourceOrCreateNew(params object[] args);
        dynamic GetResource(params object[] args);
        dynamic GetRootElements(params object[] args);
        dynamic Owner { get; set; }
        dynamic RootDipToPointTransformation { get; set; }
        dynamic SetUsedCharacters(params object[] args);
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfExportContext`0
    public partial interface IPdfExportContext {
        dynamic EncryptStream(params object[] args);
        dynamic GetAnnotation(params object[] args);
        dynamic MapWidgets(params object[] args);
        dynamic Settings { get; set; }
        dynamic TryEncryptString(params object[] args);
        bool TryEncryptString<TO1>(object a0, out TO1 a1);
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.PdfWriter`0
    public partial class PdfWriter {
        public PdfWriter(params object[] args) { }
        public dynamic Write(params object[] args) { return null; }
        public dynamic WriteLine(params object[] args) { return null; }
        public dynamic WritePdfName(params object[] args) { return null; }
        public dynamic WriteSeparator(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.StructureElementsExportContext`0
    internal partial class StructureElementsExportContext {
        public StructureElementsExportContext(params object[] args) { }
        public dynamic GetStructElementObject(params object[] args) { return null; }
        public dynamic IdTree { get; set; }
        public dynamic MapStructElementToStructElementObject(params object[] args) { return null; }
        public dynamic Owner { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters.BeginTextOperator`0
    internal partial class BeginTextOperator {
        public BeginTextOperator(params object[] args) { }
        public static dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters.ConcatMatrixOperator`0
    internal partial class ConcatMatrixOperator {
        public ConcatMatrixOperator(params object[] args) { }
        public static dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters.EndTextOperator`0
    internal partial class EndTextOperator {
        public EndTextOperator(params object[] args) { }
        public static dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters.GeometryPropertiesWriter`0
    internal partial class GeometryPropertiesWriter {
        public GeometryPropertiesWriter(params object[] args) { }
        public dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters.ShowTextArrayOperator`0
    internal partial class ShowTextArrayOperator {
        public ShowTextArrayOperator(params object[] args) { }
        public static dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters.ShowTextOperator`0
    internal partial class ShowTextOperator {
        public ShowTextOperator(params object[] args) { }
        public static dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters.TextMatrixOperator`0
    internal partial class TextMatrixOperator {
        public TextMatrixOperator(params object[] args) { }
        public static dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters.TryGetWriter`0
    internal partial class TryGetWriter {
        public TryGetWriter(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.Streams { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.Writers
{
    using System; using System.Collections.Generic; using System.IO; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.Writers.CMapWriter`0
    internal partial class CMapWriter {
        public CMapWriter(params object[] args) { }
        public dynamic Write(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Filters
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Filters.FiltersManager`0
    internal partial class FiltersManager {
        public FiltersManager(params object[] args) { }
        public static dynamic Encode(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    using System; using System.CodeDom.Compiler; using System.Collections.Generic; using System.ComponentModel; using System.Data; using System.Diagnostics.CodeAnalysis; using System.IO; using System.Linq; using System.Runtime.CompilerServices; using System.Threading; using System.Windows; using System.Windows.Forms; using System.Windows.Media; using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings; using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators; using Telerik.Windows.Documents.Core.PostScript.Data; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Fonts; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.NamedTrees; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Objects; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.FormatProviders.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Fixed.Model.Objects; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.PostScript.Parser.Keywords; using Telerik.Windows.Documents.Fixed.PostScript.Parser.Operators; using Telerik.Windows.Documents.Fixed.Search; using Telerik.Windows.Documents.Fixed.Selection; using Telerik.Windows.Documents.Fixed.Text; using Telerik.Windows.Documents.TextRepresentation; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.AllAtOncePagesCacheManager`0
    internal partial class AllAtOncePagesCacheManager : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IPagesCacheManager {
        public AllAtOncePagesCacheManager(params object[] args) { }
        public IDisposable BeginUsingPage(RadFixedPage page) { return default; }
        public void Clear() { }
        public void SavePage(RadFixedPage page) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.ContentStreamOperator`0
    internal partial class ContentStreamOperator {
        public ContentStreamOperator(params object[] args) { }
        protected dynamic ApplyGraphicState(params object[] args) { return null; }
        protected dynamic Paint { get; set; }
        protected static dynamic MoveTo { get; set; }
        protected static dynamic TextFragmentLayoutElement { get; set; }
        protected static dynamic TranslateText { get; set; }
        public dynamic WriteInternal(params object[] args) { return null; }
        public virtual string Name { get { return default; } set { } }
        public virtual void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IPdfContentImportContext`0
    internal partial interface IPdfContentImportContext {
        Telerik.Windows.Documents.Fixed.Model.Common.IContentRootElement ContentRoot { get; }
        dynamic GetExtGState(params object[] args);
        dynamic GetFont(params object[] args);
        dynamic Owner { get; set; }
        dynamic ResourceHolder { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IRadFixedDocumentImportContext`0
    internal partial interface IRadFixedDocumentImportContext {
        dynamic BeginImportOfStreamInnerContent(params object[] args);
        dynamic CancellationToken { get; set; }
        dynamic Document { get; set; }
        Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling.IExecutionHandler ExecutionHandler { get; }
        dynamic GetAnnotation(params object[] args);
        dynamic GetFixedPage(params object[] args);
        dynamic GetMarkedContent(params object[] args);
        dynamic GetStructuralElement(params object[] args);
        dynamic ReadIndirectObject(params object[] args);
        dynamic RegisterIndirectObject(params object[] args);
        dynamic TryGetIndirectObject(params object[] args);
        bool TryGetIndirectObject<TO1>(object a0, out TO1 a1);
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.OperandsCollection`0
    internal partial class OperandsCollection {
        public OperandsCollection(params object[] args) { }
        public dynamic AddLast(params object[] args) { return null; }
        public dynamic Clear(params object[] args) { return null; }
        public dynamic Count { get; set; }
        public dynamic GetFirst(params object[] args) { return null; }
        public dynamic GetFirst<TA>(params object[] args) { return null; }
        public dynamic GetFirstAsInt(params object[] args) { return null; }
        public dynamic GetLast<TA>(params object[] args) { return null; }
        public dynamic GetLastAs<TA>(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.TextRecognizer`0
    internal partial class TextRecognizer {
        public TextRecognizer(params object[] args) { }
        public dynamic CreateTextPage(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.TextState`0
    internal partial class TextState {
        public TextState(params object[] args) { }
        public dynamic CharacterSpacing { get; set; }
        public dynamic Font { get; set; }
        public dynamic FontSize { get; set; }
        public dynamic HorizontalScaling { get; set; }
        public dynamic RenderingMode { get; set; }
        public dynamic TextLineMatrix { get; set; }
        public dynamic TextMatrix { get; set; }
        public dynamic TextRise { get; set; }
        public dynamic TextTranslation { get; set; }
        public dynamic WordSpacing { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser
{
    using System; using System.CodeDom.Compiler; using System.Collections; using System.Collections.Generic; using System.Data; using System.Globalization; using System.IO; using System.Linq; using System.Runtime.CompilerServices; using System.Text; using System.Text.RegularExpressions; using System.Threading; using System.Windows.Forms; using System.Windows.Media; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PrimitiveParsers; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.InlineImage; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Borders; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Destinations; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Metadata; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.PostScript.Parser.Keywords; using Telerik.Windows.Documents.Fixed.PostScript.Parser.Operators; using Telerik.Windows.Documents.Fixed.Utilities; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.GraphicsState`0
    internal partial class GraphicsState {
        public GraphicsState(params object[] args) { }
        public dynamic ApplyCalculatedFillColorTo(params object[] args) { return null; }
        public dynamic BlendMode { get; set; }
        public dynamic Clipping { get; set; }
        public dynamic ConcatenateMatrix(params object[] args) { return null; }
        public dynamic IntersectClipping(params object[] args) { return null; }
        public dynamic Matrix { get; set; }
        public dynamic MiterLimit { get; set; }
        public dynamic SoftMask { get; set; }
        public dynamic StrokeDashArray { get; set; }
        public dynamic StrokeDashOffset { get; set; }
        public dynamic StrokeLineCap { get; set; }
        public dynamic StrokeLineJoin { get; set; }
        public dynamic StrokeLineWidth { get; set; }
        public dynamic UpdateProperties(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.IPdfImportContext`0
    internal partial interface IPdfImportContext {
        void AddWidgetParent(WidgetObject widgetObject, FormFieldNode parent);
        void BeginImport(Stream pdfFileStream);
        IDisposable BeginImportOfStreamInnerContent();
        CrossReferenceCollection CrossReferences { get; }
        IndirectReference CurrentIndirectReference { get; }
        byte[] DecryptStream(IndirectReference reference, byte[] data);
        byte[] DecryptString(byte[] data);
        byte[] DecryptString(IndirectReference reference, byte[] data);
        byte[] DocumentId { get; set; }
        EncryptBase Encryption { get; set; }
        IExecutionHandler ExecutionHandler { get; }
        IEnumerable<WidgetObject> GetChildWidgets(FormFieldNode parent);
        PdfImportSettings ImportSettings { get; }
        bool IsReadingSignatureDictionaryContent { get; set; }
        void MapFields(FormFieldNode node, FormField field);
        void MapNameToEmbeddedFile(string name, AssociatedFileObject embeddedFileStream);
        void MapNameToNamedDestination(string name, NamedDestinationObject destination);
        void MapWidgets(WidgetObject widgetObject, Widget widget);
        List<PageObject> Pages { get; }
        IndirectObject ReadIndirectObject(IndirectReference reference);
        PostScriptReader Reader { get; }
        void RegisterIndirectObject(IndirectReference reference, IPdfPrimitive primitive);
        ReferenceLoadOnDemandProperty<DocumentCatalog> Root { get; set; }
        bool ShouldDecryptString { get; }
        bool TryGetEmbeddedFile(string name, out AssociatedFileObject embeddedFileStream);
        bool TryGetField(FormFieldNode node, out FormField field);
        bool TryGetIndirectObject(IndirectReference reference, out IPdfPrimitive primitive);
        bool TryGetNamedDestination(string name, out NamedDestinationObject destination);
        bool TryGetNestedPrimitive<T>(object start, string[] path, out T result);
        bool TryGetWidget(WidgetObject widgetObject, out Widget widget);
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PdfStreamBase`0
    internal partial class PdfStreamBase {
        public PdfStreamBase(params object[] args) { }
        protected virtual byte[] ReadRawPdfDataOverride() { return default; }
        protected virtual int CalculateLength(Reader reader) { return default; }
        public dynamic CalculateStreamLengthAndReadData(params object[] args) { return null; }
        public dynamic Context { get; set; }
        public dynamic CurrentIndirectReference { get; set; }
        public dynamic Dictionary { get; set; }
        public dynamic ReadDecodedPdfData(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PostScriptReader`0
    internal partial class PostScriptReader {
        public PostScriptReader(params object[] args) { }
        protected static dynamic Characters { get; set; }
        public dynamic PeekCollection(params object[] args) { return null; }
        public dynamic PopCollection(params object[] args) { return null; }
        public dynamic PopToken(params object[] args) { return null; }
        public dynamic PushCollection(params object[] args) { return null; }
        public dynamic PushToken(params object[] args) { return null; }
        public dynamic Read(params object[] args) { return null; }
        public dynamic Reader { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Reader`0
    internal partial class Reader {
        public Reader(params object[] args) { }
        public System.IO.Stream Stream { get; set; }
        public bool TryReadPrevious<TO0>(out TO0 a0) { a0 = default(TO0); return false; }
        public dynamic BeginReadingBlock(params object[] args) { return null; }
        public dynamic EndOfFile { get; set; }
        public dynamic IndexOf(params object[] args) { return null; }
        public dynamic Peek(params object[] args) { return null; }
        public dynamic Read(params object[] args) { return null; }
        public dynamic ReadLine(params object[] args) { return null; }
        public dynamic Seek(params object[] args) { return null; }
        public dynamic TryReadPrevious(params object[] args) { return null; }
        public long Position { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.TypeAwareConverter`1
    internal partial class TypeAwareConverter<T> {
        public TypeAwareConverter(params object[] args) { }
        protected virtual IPdfPrimitive ConvertFromArray(Type type, PostScriptReader reader, IPdfImportContext context, PdfArray array) { return default; }
        protected virtual object CreateInstance(Type type, PostScriptReader reader, IPdfImportContext context, PdfDictionary dictionary) { return default; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords
{
    using System; using System.Collections.Generic; using System.IO; using System.Text; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PrimitiveParsers; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.InlineImage; using Telerik.Windows.Documents.Fixed.PostScript.Parser.Keywords; using Telerik.Windows.Documents.Fixed.PostScript.Parser.Operators; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords.Keyword`0
    internal partial class Keyword {
        public Keyword(params object[] args) { }
        protected dynamic PdfNames { get; set; }
        public virtual string Name { get { return default; } set { } }
        public virtual void Complete(PostScriptReader parser, IPdfImportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords.KeywordCollection`0
    internal partial class KeywordCollection {
        public KeywordCollection(params object[] args) { }
        protected dynamic PostScriptOperators { get; set; }
        public bool TryGetKeyword<TO1>(object a0, out TO1 a1) { a1 = default(TO1); return false; }
        public dynamic RegisterKeyword(params object[] args) { return null; }
        public dynamic TryGetKeyword(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords.OperatorKeyword`0
    internal partial class OperatorKeyword {
        public OperatorKeyword(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords.PostScriptOperators`0
    internal partial class PostScriptOperators {
        public PostScriptOperators(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords.ValidationResult`0
    internal partial class ValidationResult {
        public ValidationResult(params object[] args) { }
        public dynamic ValidationStatus { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Collections { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    using System; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Extensibility; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters.Converter`0
    internal partial class Converter {
        public Converter(params object[] args) { }
        protected virtual IPdfPrimitive ConvertFromArray(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfArray array) { return default; }
        protected virtual IPdfPrimitive ConvertFromDictionary(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfDictionary dictionary) { return default; }
        protected virtual IPdfPrimitive ConvertFromInt(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfInt i) { return default; }
        protected virtual IPdfPrimitive ConvertFromName(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfName name) { return default; }
        protected virtual IPdfPrimitive ConvertFromStructAttribute(System.Type type, PostScriptReader reader, IPdfImportContext context, StructAttributeObject value) { return default; }
        protected virtual IPdfPrimitive ConvertFromStructElement(System.Type type, PostScriptReader reader, IPdfImportContext context, StructElementObject value) { return default; }
        protected virtual object CreateInstance(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfDictionary dictionary) { return default; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data
{
    using System; using System.CodeDom.Compiler; using System.Collections; using System.Collections.Generic; using System.Data; using System.IO; using System.Linq; using System.Security.Cryptography; using System.Text; using System.Windows; using System.Windows.Forms; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Borders; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Destinations; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Metadata; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.DirectLoadOnDemandProperty`1
    internal partial class DirectLoadOnDemandProperty<T> {
        public DirectLoadOnDemandProperty(params object[] args) { }
        public dynamic GetValue(params object[] args) { return null; }
        public dynamic SetValue(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.PdfPropertyDescriptor`0
    internal partial class PdfPropertyDescriptor {
        public PdfPropertyDescriptor(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data.ReferenceLoadOnDemandProperty`1
    internal partial class ReferenceLoadOnDemandProperty<T> {
        public ReferenceLoadOnDemandProperty(params object[] args) { }
        public dynamic GetValue(params object[] args) { return null; }
        public dynamic Reference { get; set; }
        public dynamic SetValue(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions
{
    using System; using System.CodeDom.Compiler; using System.Collections.Generic; using System.Data; using System.Linq; using System.Text; using System.Windows.Forms; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.ActionObject`0
    internal partial class ActionObject {
        public ActionObject(params object[] args) { }
        protected dynamic RegisterDirectProperty(params object[] args) { return null; }
        protected dynamic RegisterDirectProperty<TA0>(params object[] args) { return null; }
        protected virtual Telerik.Windows.Documents.Fixed.Model.Actions.Action ToActionOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PostScriptReader reader, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IRadFixedDocumentImportContext context) { return default; }
        protected virtual void CopyPropertiesFromOverride(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfExportContext context, Telerik.Windows.Documents.Fixed.Model.Actions.Action action) { }
        public dynamic Load(params object[] args) { return null; }
        public dynamic Name { get; set; }
        public static dynamic AddActionRecursive(params object[] args) { return null; }
        public static dynamic ExportAction(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.DestinationObject`0
    internal partial class DestinationObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations.IDestinationObject {
        public DestinationObject(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsNamed { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic ToDestination(params object[] args) { return null; }
        public int InstanceId { get; set; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.InvalidActionException`0
    internal partial class InvalidActionException : System.Exception {
        public InvalidActionException(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic ToPdfBool(this object value, params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    using System; using System.Collections; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Borders; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.AnnotationObject`0
    internal partial class AnnotationObject {
        public AnnotationObject(params object[] args) { }
        protected dynamic ConvertRect(params object[] args) { return null; }
        protected dynamic Unit { get; set; }
        protected virtual Annotation ToAnnotationOverride(PostScriptReader reader, IRadFixedDocumentImportContext context, double pageHeight) { return default; }
        public dynamic ColorArray { get; set; }
        public dynamic Contents { get; set; }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic RegisterDirectProperty<TA>(params object[] args) { return null; }
        public dynamic RegisterReferenceProperty<TA>(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.Appearance`0
    internal partial class Appearance {
        public Appearance(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.AppearanceConverter`0
    internal partial class AppearanceConverter {
        public AppearanceConverter(params object[] args) { }
        public dynamic Convert(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.Appearances`0
    internal partial class Appearances : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public Appearances(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic DownAppearance { get; set; }
        public dynamic NormalAppearance { get; set; }
        public dynamic RolloverAppearance { get; set; }
        public int InstanceId { get; set; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.HighlightAnnotationObject`0
    internal partial class HighlightAnnotationObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.AnnotationObject {
        public HighlightAnnotationObject(params object[] args) { }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.LinkObject`0
    internal partial class LinkObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.AnnotationObject {
        public LinkObject(params object[] args) { }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.WidgetObject`0
    internal partial class WidgetObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.AnnotationObject {
        public WidgetObject(params object[] args) { }
        public T GetContent<T>() { return default(T); }
        public dynamic BorderStyle { get; set; }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic Flags { get; set; }
        public dynamic GetQuadding(params object[] args) { return null; }
        public dynamic Properties { get; set; }
        public dynamic Rect { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.CMaps
{
    using System; using System.Collections.Generic; using System.Text; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.CMaps.ICidEncodingObject`0
    internal partial interface ICidEncodingObject {
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.CMaps.IToUnicodeEncodingObject`0
    internal partial interface IToUnicodeEncodingObject {
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces
{
    using System; using System.Collections.Generic; using System.Linq; using System.Windows; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.ColorObjectBase`0
    internal partial class ColorObjectBase {
        public ColorObjectBase(params object[] args) { }
        protected dynamic ColorSpaceManager { get; set; }
        protected virtual void CopyPropertiesFromOverride(IPdfContentExportContext context, ColorBase color) { }
        protected virtual void WriteOverride(PdfWriter writer, IPdfExportContext context) { }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic RegisterDirectProperty<TA>(params object[] args) { return null; }
        public dynamic RegisterReferenceProperty<TA>(params object[] args) { return null; }
        public static dynamic ConvertFromByte(params object[] args) { return null; }
        public static dynamic ConvertToByte(params object[] args) { return null; }
        public virtual ColorBase ToColor(PostScriptReader reader, IPdfContentImportContext context) { return default; }
        public virtual PdfArray ToPdfArray() { return default; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.ColorSpaceObject`0
    internal partial class ColorSpaceObject {
        public ColorSpaceObject(params object[] args) { }
        public virtual ColorObjectBase GetColor(IPdfContentImportContext context, PostScriptReader reader, PdfArray components) { return default; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.DeviceCmykColorSpaceObject`0
    internal partial class DeviceCmykColorSpaceObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.ColorSpaceObject {
        public DeviceCmykColorSpaceObject(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.DeviceGrayColorSpaceObject`0
    internal partial class DeviceGrayColorSpaceObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.ColorSpaceObject {
        public DeviceGrayColorSpaceObject(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.DeviceRgbColorSpaceObject`0
    internal partial class DeviceRgbColorSpaceObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.ColorSpaceObject {
        public DeviceRgbColorSpaceObject(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.GrayColor`0
    internal partial class GrayColor : Telerik.Windows.Documents.Fixed.Model.ColorSpaces.ColorBase {
        public GrayColor(params object[] args) { }
        public dynamic G { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.LabColorSpaceObject`0
    internal partial class LabColorSpaceObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.ColorSpaceObject {
        public LabColorSpaceObject(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.NotSupportedColorSpaceException`0
    internal partial class NotSupportedColorSpaceException : System.Exception {
        public NotSupportedColorSpaceException(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic ArrayValuesEquals(this object value, params object[] args) { return null; }
        public static dynamic ToPdfReal(this object value, params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common
{
    using System; using System.CodeDom.Compiler; using System.Collections.Generic; using System.Data; using System.IO; using System.Linq; using System.Windows; using System.Windows.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common.ContentStream`0
    internal partial class ContentStream : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public ContentStream(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic Concat(params object[] args) { return null; }
        public int InstanceId { get; set; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common.NamedDestinationsArrayObject`0
    internal partial class NamedDestinationsArrayObject {
        public NamedDestinationsArrayObject(params object[] args) { }
        public dynamic Store { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common.NamedEmbeddedFilesArrayObject`0
    internal partial class NamedEmbeddedFilesArrayObject {
        public NamedEmbeddedFilesArrayObject(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common.PdfObject`0
    public partial class PdfObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public PdfObject(params object[] args) { }
        IPdfObjectDescriptorProvider IPdfPrimitive.PdfObjectDescriptorProvider { get { return this.PdfObjectDescriptorProvider; } }
        internal IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        protected dynamic PdfNames { get; set; }
        protected dynamic RegisterReferenceProperty(params object[] args) { return null; }
        protected dynamic RegisterReferenceProperty<TA0>(params object[] args) { return null; }
        protected virtual void WriteOverride(PdfWriter writer, IPdfExportContext context) { }
        public PdfElementType ExportAs { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic Load(params object[] args) { return null; }
        public dynamic RegisterDirectProperty<TA>(params object[] args) { return null; }
        public int InstanceId { get; set; }
        public static dynamic WritePdfPropertiesDictionary(params object[] args) { return null; }
        public virtual PdfElementType Type { get { return default; } set { } }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common.PdfStreamObjectBase`0
    internal partial class PdfStreamObjectBase {
        public PdfStreamObjectBase(params object[] args) { }
        protected dynamic Length { get; set; }
        protected virtual PdfArray GetExportFilters(IPdfExportContext context) { return default; }
        protected virtual byte[] GetData(IPdfExportContext context) { return default; }
        protected virtual void InterpretData(PostScriptReader reader, IPdfImportContext context, PdfStreamBase stream) { }
        protected virtual void UpdateLengthProperties(int length) { }
        protected virtual void WriteOverride(PdfWriter writer, IPdfExportContext context) { }
        public dynamic CreateEncodeObject(params object[] args) { return null; }
        public dynamic ExportAs { get; set; }
        public dynamic Filters { get; set; }
        public dynamic RegisterReferenceProperty<TA>(params object[] args) { return null; }
        public virtual bool ShouldEncryptData { get { return default; } set { } }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common.XFAStream`0
    internal partial class XFAStream {
        public XFAStream(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations
{
    using System; using System.Collections.Generic; using System.IO; using System.Linq; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Destinations; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Metadata; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Fixed.Model.Resources;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations.NamedDestinationObject`0
    internal partial class NamedDestinationObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations.IDestinationObject {
        public NamedDestinationObject(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsNamed { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic ToNamedDestination(params object[] args) { return null; }
        public int InstanceId { get; set; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure
{
    using System; using System.Collections; using System.Collections.Generic; using System.IO; using System.Linq; using System.Text; using System.Text.RegularExpressions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Borders; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Destinations; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Metadata; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Fixed.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure.CmykColorObject`0
    internal partial class CmykColorObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.ColorObjectBase {
        public CmykColorObject(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure.CrossReferenceEntry`0
    internal partial class CrossReferenceEntry {
        public CrossReferenceEntry(params object[] args) { }
        public dynamic Field1 { get; set; }
        public dynamic Field2 { get; set; }
        public dynamic Read(params object[] args) { return null; }
        public dynamic Type { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure.PageObject`0
    internal partial class PageObject {
        public PageObject(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure.PdfContentExportContext`0
    internal partial class PdfContentExportContext {
        public PdfContentExportContext(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure.PdfContentImportContext`0
    internal partial class PdfContentImportContext : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.IPdfContentImportContext {
        public PdfContentImportContext(params object[] args) { }
        public Telerik.Windows.Documents.Fixed.Model.Common.IContentRootElement ContentRoot  { get; set; }
        public dynamic GetExtGState(params object[] args) { return default; }
        public dynamic GetFont(params object[] args) { return default; }
        public dynamic Owner  { get; set; }
        public dynamic ResourceHolder  { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure.PdfResource`0
    internal partial class PdfResource {
        public PdfResource(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure.ResourceHolder`0
    internal partial class ResourceHolder {
        public ResourceHolder(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure.Trailer`0
    internal partial class Trailer {
        public Trailer(params object[] args) { }
        public dynamic Prev { get; set; }
        public dynamic Read(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Fonts
{
    using System; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Extensibility; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Fonts; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Fonts.SimpleFontEncoding`0
    internal partial class SimpleFontEncoding : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public SimpleFontEncoding(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic BaseEncoding { get; set; }
        public int InstanceId { get; set; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Fonts.Type3FontContentStream`0
    internal partial class Type3FontContentStream {
        public Type3FontContentStream(params object[] args) { }
        public dynamic CopyGlyphContentTo(params object[] args) { return null; }
        public dynamic CopyGlyphPropertiesTo(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms
{
    using System; using System.Collections; using System.Collections.Generic; using System.Globalization; using System.IO; using System.Linq; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Borders; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Destinations; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Metadata; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms.AcroFormObject`0
    internal partial class AcroFormObject {
        public AcroFormObject(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms.FieldFlag`0
    internal partial class FieldFlag {
        public FieldFlag(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms.FlagReader`1
    internal partial class FlagReader<T> {
        public FlagReader(params object[] args) { }
        public dynamic IsSet(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms.FormFieldNode`0
    internal partial class FormFieldNode {
        public FormFieldNode(params object[] args) { }
        public dynamic CopyFormField(params object[] args) { return null; }
        public dynamic FieldFlags { get; set; }
        public dynamic FieldType { get; set; }
        public dynamic PartialName { get; set; }
        public dynamic Properties { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Functions
{
    using System; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model.Common.Functions;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Functions.FunctionObject`0
    internal partial class FunctionObject {
        public FunctionObject(params object[] args) { }
        protected virtual bool HasStreamData { get { return default; } set { } }
        protected virtual void CopyPropertiesFromOverride(IPdfExportContext context, FunctionBase function) { }
        public dynamic Domain { get; set; }
        public dynamic FunctionData { get; set; }
        public dynamic Range { get; set; }
        public virtual FunctionBase ToFunction(PostScriptReader reader, IPdfImportContext context) { return default; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Functions.PostScriptCalculatorFunction`0
    internal partial class PostScriptCalculatorFunction : Telerik.Windows.Documents.Fixed.Model.Common.Functions.FunctionBase {
        public PostScriptCalculatorFunction(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.GraphicsState
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.GraphicsState.ExtGStateObject`0
    internal partial class ExtGStateObject {
        public ExtGStateObject(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Lists { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent
{
    using System; using System.Collections.Generic; using System.Linq; using System.Text; using Telerik.Windows.Documents.Extensibility; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent.AttributeClassObject`0
    internal partial class AttributeClassObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public AttributeClassObject(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic Add(params object[] args) { return null; }
        public dynamic Count { get; set; }
        public dynamic this[params object[] index] { get { return null; } set { } }
        public int InstanceId { get; set; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent.MarkedContentReferenceObject`0
    internal partial class MarkedContentReferenceObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public MarkedContentReferenceObject(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic Identifier { get; set; }
        public dynamic Page { get; set; }
        public dynamic Stream { get; set; }
        public int InstanceId { get; set; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent.ObjectRefereneDictionaryObject`0
    internal partial class ObjectRefereneDictionaryObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public ObjectRefereneDictionaryObject(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic Page { get; set; }
        public int InstanceId { get; set; }
        public object Object { get; set; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic ToPdfArray(this object value, params object[] args) { return null; }
        public static dynamic ToPdfName(this object value, params object[] args) { return null; }
        public static dynamic ToPdfReal(this object value, params object[] args) { return null; }
        public static dynamic ToPdfString(this object value, params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common
{
    using System; using System.Collections.Generic; using System.IO; using System.Linq; using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Export; using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Attributes; using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common.XmlAttribute`1
    internal partial class XmlAttribute<T> {
        public XmlAttribute(params object[] args) { }
        public dynamic GetValue(params object[] args) { return null; }
        public dynamic SetValue(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common.XmpAttribute`1
    internal partial class XmpAttribute<T> {
        public XmpAttribute(params object[] args) { }
        public dynamic GetValue(params object[] args) { return null; }
        public dynamic SetValue(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common.XmpDataElement`0
    internal partial class XmpDataElement : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common.XmpElementBase {
        public XmpDataElement(params object[] args) { }
        public Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces.XmlNamespace Namespace { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common.XmpElementBase`0
    internal partial class XmpElementBase {
        public XmpElementBase(params object[] args) { }
        protected dynamic WriteAttribute(params object[] args) { return null; }
        public dynamic Attributes { get; set; }
        public dynamic InnerText { get; set; }
        public dynamic RegisterAttribute(params object[] args) { return null; }
        public dynamic WriteElementStart(params object[] args) { return null; }
        public virtual IEnumerable<XmlNamespace> Namespaces { get { return default; } set { } }
        public virtual XmlNamespace Namespace { get { return default; } set { } }
        public virtual string Name { get { return default; } set { } }
        public virtual void Write(IXmpWriter writer) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common.XmpMetaElement`0
    internal partial class XmpMetaElement {
        public XmpMetaElement(params object[] args) { }
        public dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common.XmpWriter`0
    internal partial class XmpWriter : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export.IXmpWriter {
        public XmpWriter(params object[] args) { }
        public void Dispose() { }
        public void WriteAttribute(string name, string value) { }
        public void WriteAttribute(string ns, string name, string value) { }
        public void WriteElementEnd() { }
        public void WriteElementStart(string name) { }
        public void WriteElementStart(string prefix, string name, string ns) { }
        public void WriteRaw(string data) { }
        public void WriteRawLine() { }
        public void WriteValue(string value) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles
{
    using System; using System.Collections.Generic; using System.Text; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model.Actions;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles.GoToActionObject`0
    internal partial class GoToActionObject {
        public GoToActionObject(params object[] args) { }
        protected dynamic RegisterDirectProperty(params object[] args) { return null; }
        protected dynamic RegisterDirectProperty<TA0>(params object[] args) { return null; }
        protected virtual Telerik.Windows.Documents.Fixed.Model.Actions.Action ToActionOverride(PostScriptReader reader, IRadFixedDocumentImportContext context) { return default; }
        protected virtual void CopyPropertiesFromOverride(IPdfExportContext context, Telerik.Windows.Documents.Fixed.Model.Actions.Action action) { }
        public dynamic Destination { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects.FormXObject`0
    internal partial class FormXObject {
        public FormXObject(params object[] args) { }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic ToFormSource(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns
{
    using System; using System.Collections.Generic; using System.Linq; using System.Windows; using System.Windows.Media; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns.AxialShadingObject`0
    internal partial class AxialShadingObject : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns.ShadingObject {
        public AxialShadingObject(params object[] args) { }
        protected override Gradient ToColorOverride(PostScriptReader reader, IPdfContentImportContext context, Matrix matrix) { return default; }
        protected override void CopyPropertiesFromOverride(IPdfContentExportContext context, Gradient gradient) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns.ColorSpaceManager`0
    internal partial class ColorSpaceManager {
        public ColorSpaceManager(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns.GradientShadingObject`1
    internal partial class GradientShadingObject<T> : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns.ShadingObject {
        public GradientShadingObject(params object[] args) { }
        protected override Gradient ToColorOverride(PostScriptReader reader, IPdfContentImportContext context, Matrix matrix) { return default; }
        protected override void CopyPropertiesFromOverride(IPdfContentExportContext context, Gradient gradient) { }
        protected virtual RadialGradient CreateGradient(PostScriptReader reader, IPdfContentImportContext context, Matrix matrix) { return default; }
        protected virtual double GetDist(RadialGradient gradient) { return default; }
        public dynamic Coordinates { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns.NotSupportedShadingTypeException`0
    internal partial class NotSupportedShadingTypeException : System.Exception {
        public NotSupportedShadingTypeException(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Patterns.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic ToPdfReal(this object value, params object[] args) { return null; }
        public static dynamic ToTopLeftCoordinateSystem(this object value, params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Tables { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption
{
    using System; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.Model;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption.UserAccessPermissions`0
    public partial class UserAccessPermissions {
        public UserAccessPermissions(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.NameDictionary { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Primitives { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Tokens
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Tokens; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.Model.Resources;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Tokens.IResourceRenamingExportContext`0
    internal partial interface IResourceRenamingExportContext {
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    using Model.Collections; using Operators; using System; using System.CodeDom.Compiler; using System.Collections; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Data; using System.Globalization; using System.IO; using System.Linq; using System.Security.Cryptography; using System.Text; using System.Text.RegularExpressions; using System.Threading; using System.Windows; using System.Windows.Forms; using Telerik.Windows.Documents.Extensibility; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PrimitiveParsers; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Fonts; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Lists; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.NamedTrees; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Tables; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Primitives; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Tokens; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.InlineImage; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Borders; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Destinations; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Metadata; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Fixed.PostScript.Parser.Keywords; using Telerik.Windows.Documents.Fixed.PostScript.Parser.Operators; using Telerik.Windows.Documents.Fixed.Utilities; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.AES`0
    internal partial class AES {
        public AES(params object[] args) { }
        public static byte[] Encrypt(params object[] args) { return null; }
        public static dynamic Decrypt(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.BaseImportContext`0
    internal partial class BaseImportContext {
        public BaseImportContext(params object[] args) { }
        protected virtual void BeginImportOverride() { }
        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Reader Reader { get; set; }
        public bool TryGetNestedPrimitive<TO2>(object a0, object a1, out TO2 a2) { a2 = default(TO2); return false; }
        public dynamic ReadIndirectObject(params object[] args) { return null; }
        public dynamic Root { get; set; }
        public dynamic TryGetNestedPrimitive<TA>(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.CMapEncodingOperator`0
    internal partial class CMapEncodingOperator {
        public CMapEncodingOperator(params object[] args) { }
        public dynamic Execute(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IClippingPathOperator`0
    internal partial interface IClippingPathOperator {
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPathConstructionOperator`0
    internal partial interface IPathConstructionOperator {
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IndirectObject`0
    internal partial class IndirectObject {
        public IndirectObject(params object[] args) { }
        public dynamic Content { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IndirectReference`0
    internal partial class IndirectReference {
        public IndirectReference(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.InvalidGraphicOperandsCountException`0
    internal partial class InvalidGraphicOperandsCountException : System.Exception {
        public InvalidGraphicOperandsCountException(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.MarkedContentExportContext`0
    internal partial class MarkedContentExportContext : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.IPdfContentExportContext {
        public MarkedContentExportContext(params object[] args) { }
        public dynamic ContentRoot  { get; set; }
        public dynamic GetEqualResourceOrCreateNew(params object[] args) { return default; }
        public dynamic GetResource(params object[] args) { return default; }
        public dynamic GetRootElements(params object[] args) { return null; }
        public dynamic Owner  { get; set; }
        public dynamic RootDipToPointTransformation  { get; set; }
        public dynamic SetUsedCharacters(params object[] args) { return default; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.MoveTo`0
    internal partial class MoveTo {
        public MoveTo(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfArray`0
    internal partial class PdfArray : System.Collections.Generic.List<dynamic>, Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public PdfArray(params object[] args) { }
        protected dynamic PdfNames { get; set; }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic Add(params object[] args) { return null; }
        public dynamic Count { get; set; }
        public dynamic ToDoubleArray(params object[] args) { return null; }
        public dynamic ToRect(params object[] args) { return null; }
        public dynamic store { get; set; }
        public int InstanceId { get; set; }
        public virtual void Write(PdfWriter writer, IPdfExportContext context) { }
        public virtual void Write(PdfWriter writer, IPdfExportContext context, bool writeItemsAsIndirectReferences) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfBool`0
    internal partial class PdfBool {
        public PdfBool(params object[] args) { }
        public bool Value { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfDictionary`0
    internal partial class PdfDictionary : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public PdfDictionary(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public bool TryGetElement<TO1>(object a0, out TO1 a1) { a1 = default(TO1); return false; }
        public bool TryGetElement<TO3>(object a0, object a1, object a2, out TO3 a3) { a3 = default(TO3); return false; }
        public dynamic ContainsKey(params object[] args) { return null; }
        public dynamic Remove(params object[] args) { return null; }
        public dynamic TryGetElement(params object[] args) { return null; }
        public dynamic TryGetElement<TA>(params object[] args) { return null; }
        public dynamic this[params object[] index] { get { return null; } set { } }
        public int InstanceId { get; set; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfFileSource`0
    internal partial class PdfFileSource {
        public PdfFileSource(params object[] args) { }
        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.PdfSourceImportContext Context { get; set; }
        public dynamic Pages { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfHelper`0
    internal partial class PdfHelper {
        public PdfHelper(params object[] args) { }
        public static dynamic CurrentCultureInfo { get; set; }
        public static dynamic InvariantCultureInfo { get; set; }
        public static dynamic ThrowIfCancellationRequested(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfImportSettings`0
    internal partial class PdfImportSettings {
        public PdfImportSettings(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfInt`0
    internal partial class PdfInt : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public PdfInt(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public dynamic Write(params object[] args) { return null; }
        public int InstanceId { get; set; }
        public int Value { get; set; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfLiteralString`0
    internal partial class PdfLiteralString : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfString {
        public PdfLiteralString(params object[] args) { }
        public dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfName`0
    internal partial class PdfName : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public PdfName(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public int InstanceId { get; set; }
        public string Value { get; set; }
        public virtual void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfNames`0
    internal partial class PdfNames {
        public PdfNames(params object[] args) { }
        public static dynamic StripEscape(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfObjectDescriptor`0
    internal partial class PdfObjectDescriptor {
        public PdfObjectDescriptor(params object[] args) { }
        public dynamic Converter { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfPrimitive`0
    internal partial class PdfPrimitive : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public PdfPrimitive(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public bool IsOldSchema { get; set; }
        public int InstanceId { get; set; }
        public static dynamic WriteIndirectReference(params object[] args) { return null; }
        public virtual PdfElementType Type { get { return default; } set { } }
        public virtual void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfReal`0
    internal partial class PdfReal : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public PdfReal(params object[] args) { }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public double Value { get; set; }
        public dynamic ToReal(params object[] args) { return null; }
        public dynamic Write(params object[] args) { return null; }
        public int InstanceId { get; set; }
        public static implicit operator double(PdfReal value) { return default; }
        public void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.PdfString`0
    internal partial class PdfString : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.IPdfPrimitive {
        public PdfString(params object[] args) { }
        protected dynamic BytesHelper { get; set; }
        protected dynamic PdfNames { get; set; }
        public IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; set; }
        public PdfElementType ExportAs { get; set; }
        public PdfElementType Type { get; set; }
        public bool IsOldSchema { get; set; }
        public byte[] Value { get; set; }
        public int InstanceId { get; set; }
        public static dynamic GetPdfEncodedTextString(params object[] args) { return null; }
        public static dynamic GetString(params object[] args) { return null; }
        public static dynamic GetUtfEncodedTextString(params object[] args) { return null; }
        public static dynamic IsUnicode(params object[] args) { return null; }
        public virtual StringObjectType StringObjectType { get { return default; } set { } }
        public virtual void Write(PdfWriter writer, IPdfExportContext context) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.SASLprep`0
    internal partial class SASLprep {
        public SASLprep(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.StandardEncryptBase`0
    internal partial class StandardEncryptBase {
        public StandardEncryptBase(params object[] args) { }
        internal virtual byte[] Decrypt(StandardEncryptionContext context) { return default; }
        internal virtual byte[] Encrypt(StandardEncryptionContext context) { return default; }
        protected static dynamic SASLprep { get; set; }
        public PdfString Owner { get; set; }
        public PdfString User { get; set; }
        public dynamic EncryptMetadata { get; set; }
        public dynamic EncryptionKey { get; set; }
        public dynamic Permissions { get; set; }
        public dynamic RegisterDirectProperty<TA>(params object[] args) { return null; }
        public static dynamic GetEncryptionContext(params object[] args) { return null; }
        public static dynamic cryptographicRandom { get; set; }
        public virtual bool AuthenticateOwnerPassword(byte[] id, string password) { return default; }
        public virtual bool AuthenticateUserPassword(byte[] id, string password) { return default; }
        public virtual byte[] Decrypt(int objectNo, int generationNo, byte[] data, string filterValue) { return default; }
        public virtual byte[] Encrypt(int objectNo, int generationNo, byte[] data, string filterValue) { return default; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types.StandardEncryptionContext`0
    internal partial class StandardEncryptionContext {
        public StandardEncryptionContext(params object[] args) { }
        public byte[] EncryptionKey { get; set; }
        public byte[] InputData { get; set; }
        public dynamic CryptFilterMethod { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators
{
    using Model.Collections; using Operators; using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Runtime.CompilerServices; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Extensibility; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Objects; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.ContentStreamOperators`0
    internal static partial class ContentStreamOperators {
        public static dynamic BeginMarkedContentOperator { get; set; }
        public static dynamic BeginMarkedContentWithPropertiesOperator { get; set; }
        public static dynamic CharSpaceOperator { get; set; }
        public static dynamic ConcatMatrixOperator { get; set; }
        public static dynamic CurveToOperator { get; set; }
        public static dynamic EndMarkedContentOperator { get; set; }
        public static dynamic FontOperator { get; set; }
        public static dynamic HorizontalScaleOperator { get; set; }
        public static dynamic LineToOperator { get; set; }
        public static dynamic PaintOperator { get; set; }
        public static dynamic PushGraphicsState(params object[] args) { return null; }
        public static dynamic RenderingModeOperator { get; set; }
        public static dynamic RestoreGraphicsStateOperator { get; set; }
        public static dynamic RiseOperator { get; set; }
        public static dynamic SaveGraphicsStateOperator { get; set; }
        public static dynamic SetGraphicsStateDictionaryOperator { get; set; }
        public static dynamic SetLineWidthOperator { get; set; }
        public static dynamic WordSpaceOperator { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics.IPathPaintingOperator`0
    internal partial interface IPathPaintingOperator {
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic ToPdfReal(this object value, params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics.StrokePath`0
    internal partial class StrokePath {
        public StrokePath(params object[] args) { }
        public virtual string Name { get { return default; } set { } }
        public virtual void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Objects
{
    using System; using System.Collections.Generic; using System.Diagnostics.CodeAnalysis; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Objects; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Objects.ImageXObject`0
    internal partial class ImageXObject {
        public ImageXObject(params object[] args) { }
        public dynamic Load(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Objects.Paint`0
    internal partial class Paint {
        public Paint(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    using System; using System.Collections.Generic;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic ToPdfArray(this object value, params object[] args) { return null; }
        public static dynamic ToPdfReal(this object value, params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Linq; using System.Runtime.CompilerServices; using System.Windows; using System.Windows.Media; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.Type3; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.Fonts.Utils; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Shapes; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text.ContentRootRenderingHelper`0
    internal partial class ContentRootRenderingHelper {
        public ContentRootRenderingHelper(params object[] args) { }
        public dynamic RenderContentElements(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text.EmptyFontSource`0
    internal partial class EmptyFontSource {
        public EmptyFontSource(params object[] args) { }
        public static dynamic Instance { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic MultiplyBy(this object value, params object[] args) { return null; }
        public static dynamic ToPdfInt(this object value, params object[] args) { return null; }
        public static dynamic ToPdfName(this object value, params object[] args) { return null; }
        public static dynamic ToPdfReal(this object value, params object[] args) { return null; }
        public static dynamic ToTopLeftCoordinateSystem(this object value, params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text.TextFragmentLayoutElement`0
    internal partial class TextFragmentLayoutElement {
        public TextFragmentLayoutElement(params object[] args) { }
        public static dynamic GetBaselineOffset(params object[] args) { return null; }
        public static dynamic MeasureWidth(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text.TranslateText`0
    internal partial class TranslateText {
        public TranslateText(params object[] args) { }
        public static dynamic GetTranslatedTextMatrix(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate
{
    using System; using System.Collections; using System.Collections.Generic; using System.Globalization; using System.IO; using System.Linq; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Borders; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.PdfFormFieldSource`0
    internal partial class PdfFormFieldSource {
        public PdfFormFieldSource(params object[] args) { }
        public PdfFileSource FileSource { get; set; }
        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.WidgetObject[] WidgetObjects { get; set; } = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations.WidgetObject[0];
        public dynamic FieldName { get; set; }
        public dynamic IndirectObject { get; set; }
        public dynamic PdfDictionary { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.PdfFormatProvider`0
    internal partial class PdfFormatProvider {
        public PdfFormatProvider(params object[] args) { }
        public dynamic Import(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.PdfIncrementalStreamExportContext`0
    internal partial class PdfIncrementalStreamExportContext {
        public PdfIncrementalStreamExportContext(params object[] args) { }
        public dynamic AcroFormContentExportContext { get; set; }
        public dynamic AdditionalSignatureContext { get; set; }
        public dynamic CreateContentExportContext(params object[] args) { return null; }
        public dynamic CreateFormFieldObject(params object[] args) { return null; }
        public dynamic MapWidgets(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.PdfIncrementalUpdateExportContext`0
    internal partial class PdfIncrementalUpdateExportContext {
        public PdfIncrementalUpdateExportContext(params object[] args) { }
        public dynamic ChangesManager { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.PdfIncrementalUpdateExporter`0
    internal partial class PdfIncrementalUpdateExporter {
        public PdfIncrementalUpdateExporter(params object[] args) { }
        public dynamic WriteDocumentChanges(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms
{
    using System; using System.Collections.Generic; using System.Globalization; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms.FormFieldPropertiesEditor`0
    internal partial class FormFieldPropertiesEditor {
        public FormFieldPropertiesEditor(params object[] args) { }
        public dynamic Field { get; set; }
        public dynamic GetClonedFieldDictionary(params object[] args) { return null; }
        public dynamic GetClonedWidgetDictionary(params object[] args) { return null; }
        public dynamic context { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic ToPdfArray(this object value, params object[] args) { return null; }
        public static dynamic ToPdfString(this object value, params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms.TwoStateAppearanceFieldPropertiesEditor`0
    internal partial class TwoStateAppearanceFieldPropertiesEditor {
        public TwoStateAppearanceFieldPropertiesEditor(params object[] args) { }
        protected dynamic FieldFlag { get; set; }
        public Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.PdfFormFieldSource Field { get; set; }
        public bool TryGetOption<TO1>(object a0, out TO1 a1) { a1 = default(TO1); return false; }
        public bool TryGetWidgetOnState(int widgetIndex, out string onStateName) { onStateName = null; return false; }
        public dynamic GetClonedFieldDictionary(params object[] args) { return null; }
        public dynamic GetClonedWidgetDictionary(params object[] args) { return null; }
        public dynamic HasOptions(params object[] args) { return null; }
        public dynamic TryGetOption(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities
{
    using System; using System.CodeDom.Compiler; using System.Collections.Generic; using System.Data; using System.Text; using System.Windows.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities.BytesHelper`0
    internal partial class BytesHelper {
        public BytesHelper(params object[] args) { }
        public static dynamic GetBytesReverse(params object[] args) { return null; }
        public static dynamic GetInt(params object[] args) { return null; }
        public static dynamic GetUInt16BE(params object[] args) { return null; }
        public static dynamic ToByteArray(params object[] args) { return null; }
        public static dynamic ToHexString(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities.PdfObjectsExtensions`0
    internal partial class PdfObjectsExtensions {
        public PdfObjectsExtensions(params object[] args) { }
        public static dynamic ToPdfBool(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Text
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.FormatProviders.Text.TextFormatProviderSettings`0
    public partial class TextFormatProviderSettings {
        public TextFormatProviderSettings(params object[] args) { }
        public dynamic LinesSeparator { get; set; }
        public dynamic PagesSeparator { get; set; }
        public static dynamic Default { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model
{
    using System; using System.Collections; using System.Collections.Generic; using System.ComponentModel; using System.IO; using System.Linq; using System.Windows; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.FormatProviders.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.EventArguments; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Fixed.Search; using Telerik.Windows.Documents.Fixed.Selection; using Telerik.Windows.Documents.Fixed.Text; using Telerik.Windows.Documents.TextRepresentation; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.RadFixedDocumentCloneContext`0
    internal partial class RadFixedDocumentCloneContext {
        public RadFixedDocumentCloneContext(params object[] args) { }
        public dynamic GetClonedAnnotation(params object[] args) { return null; }
        public dynamic GetClonedBookmark(params object[] args) { return null; }
        public dynamic GetClonedClipping(params object[] args) { return null; }
        public dynamic GetClonedDestination(params object[] args) { return null; }
        public dynamic GetClonedEmbeddedFile(params object[] args) { return null; }
        public dynamic GetClonedField(params object[] args) { return null; }
        public dynamic GetClonedNamedDestination(params object[] args) { return null; }
        public dynamic GetClonedPage(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Model.RadFixedPage`0
    public partial class RadFixedPage : Telerik.Windows.Documents.Fixed.Model.Common.FixedDocumentElementBase {
        public RadFixedPage(params object[] args) { }
        public Telerik.Windows.Documents.Fixed.Model.Collections.AnnotationCollection Annotations { get; set; }
        public dynamic PageNumber { get; set; }
        public dynamic Size { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    using System; using System.Collections.Generic; using System.Linq; using System.Windows; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Annotations.Annotation`0
    public partial class Annotation : Telerik.Windows.Documents.Fixed.Model.Common.FixedDocumentElementBase {
        public Annotation(params object[] args) { }
        internal virtual Annotation CreateClonedInstance(RadFixedDocumentCloneContext cloneContext) { return default; }
        internal virtual bool IsSupported { get { return default; } set { } }
        public dynamic Appearances { get; set; }
        public dynamic Rect { get; set; }
        public virtual AnnotationType Type { get { return default; } set { } }
    }
    // Telerik.Windows.Documents.Fixed.Model.Annotations.AnnotationContentSource`0
    public partial class AnnotationContentSource {
        public AnnotationContentSource(params object[] args) { }
        public dynamic Initialize(params object[] args) { return null; }
        public dynamic MouseDownContentSource { get; set; }
        public dynamic MouseOverContentSource { get; set; }
        public dynamic NormalContentSource { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Annotations.AnnotationType`0
    public enum AnnotationType { Caret, Circle, FileAttachment, FreeText, Highlight, Ink, Line, Link, Movie, PolyLine, Polygon, Popup, PrinterMark, Redact, Screen, Sound, Square, Squiggly, Stamp, StrikeOut, Text, ThreeD, TrapNet, Underline, Watermark, Widget }
    // Telerik.Windows.Documents.Fixed.Model.Annotations.SingleStateAppearances`0
    internal partial class SingleStateAppearances : Telerik.Windows.Documents.Fixed.Model.Annotations.AnnotationAppearances {
        public SingleStateAppearances(params object[] args) { }
        public override AnnotationAppearances Clone(RadFixedDocumentCloneContext cloneContext) { return default; }
        public override AnnotationAppearancesType AppearancesType { get { return default; } }
    }
    // Telerik.Windows.Documents.Fixed.Model.Annotations.TwoStatesButtonWidget`0
    internal partial class TwoStatesButtonWidget : Telerik.Windows.Documents.Fixed.Model.Annotations.Annotation {
        public TwoStatesButtonWidget(params object[] args) { }
        internal virtual TwoStatesButtonWidget CreateClonedTwoStateButtonWidget(RadFixedDocumentCloneContext cloneContext) { return default; }
        internal virtual void OnBeforeReleaseField() { }
        internal virtual void OnConsumeImportedSingleStateAppearances() { }
        public dynamic AppearanceState { get; set; }
        public dynamic IsAppearanceStateSelected { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Borders
{
    using System; using System.Collections; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Borders; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;
    // Telerik.Windows.Documents.Fixed.Model.Borders.FieldsConverter`0
    internal partial class FieldsConverter {
        public FieldsConverter(params object[] args) { }
        public static dynamic ContainsMergedFieldProperties(params object[] args) { return null; }
        public static dynamic IsWidget(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Borders.SignatureWidget`0
    internal partial class SignatureWidget {
        public SignatureWidget(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    using System; using System.Collections.Generic; using System.Linq; using System.Windows; using System.Windows.Media; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Core.Imaging; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.ColorSpaces.ColorBase`0
     abstract partial class ColorBase {
    }
    // Telerik.Windows.Documents.Fixed.Model.ColorSpaces.ColorSpaceBase`0
    internal partial class ColorSpaceBase {
        public ColorSpaceBase(params object[] args) { }
        public dynamic Name { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.ColorSpaces.Gradient`0
    public partial class Gradient : Telerik.Windows.Documents.Fixed.Model.ColorSpaces.ColorBase {
        public Gradient(params object[] args) { }
        internal virtual GradientType GradientType { get { return default; } set { } }
        public dynamic Background { get; set; }
        public dynamic BoundingBox { get; set; }
        public dynamic EndPoint { get; set; }
        public dynamic GradientStops { get; set; }
        public dynamic StartPoint { get; set; }
        public virtual bool Equals(ColorBase other) { return default; }
        public virtual int GetHashCode() { return default; }
    }
    // Telerik.Windows.Documents.Fixed.Model.ColorSpaces.GradientStop`0
    internal partial class GradientStop {
        public GradientStop(params object[] args) { }
        public dynamic Color { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.ColorSpaces.IGradient`0
    internal partial interface IGradient {
    }
    // Telerik.Windows.Documents.Fixed.Model.ColorSpaces.RgbColor`0
    public partial class RgbColor : Telerik.Windows.Documents.Fixed.Model.ColorSpaces.ColorBase {
        public RgbColor(params object[] args) { }
        public dynamic A { get; set; }
        public dynamic B { get; set; }
        public dynamic G { get; set; }
        public dynamic R { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Common;
    // Telerik.Windows.Documents.Fixed.Model.Common.IApplyGeometryPropertiesParent`0
    internal partial interface IApplyGeometryPropertiesParent {
        void ApplyParent(Telerik.Windows.Documents.Fixed.Model.IGeometryPropertiesOwner parent);
    }
    // Telerik.Windows.Documents.Fixed.Model.Common.IApplyTextPropertiesParent`0
    internal partial interface IApplyTextPropertiesParent {
        dynamic ApplyParent(params object[] args);
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Common.Functions
{
    using System; using System.Collections.Generic; using System.Windows; using Telerik.Windows.Documents.Fixed.Model.Common.Functions; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Common.Functions.AlgebraExtensions`0
    internal partial class AlgebraExtensions {
        public AlgebraExtensions(params object[] args) { }
        public static dynamic Kappa { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Common.Functions.FunctionBase`0
    internal partial class FunctionBase {
        public FunctionBase(params object[] args) { }
        public static dynamic LinearInterpolate(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    using System; using System.Collections.Generic; using System.Windows; using System.Windows.Media; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.Type3; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.Fonts.Utils; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Data.IPosition`0
    public partial interface IPosition {
        IPosition Clone();
        System.Windows.Media.Matrix Matrix { get; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Data.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic RotateMatrix(this object value, params object[] args) { return null; }
        public static dynamic RotateMatrixAt(this object value, params object[] args) { return null; }
        public static dynamic ScaleMatrix(this object value, params object[] args) { return null; }
        public static dynamic ScaleMatrixAt(this object value, params object[] args) { return null; }
        public static dynamic TranslateMatrix(this object value, params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Destinations
{
    using System; using System.Collections.Generic; using System.IO; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Destinations; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Metadata; using Telerik.Windows.Documents.Fixed.Model.Resources;
    // Telerik.Windows.Documents.Fixed.Model.Destinations.CrossReferenceCollection`0
    internal partial class CrossReferenceCollection {
        public CrossReferenceCollection(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Model.Destinations.DocumentCatalog`0
    internal partial class DocumentCatalog {
        public DocumentCatalog(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Model.Destinations.EncryptBase`0
    internal partial class EncryptBase {
        public EncryptBase(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    using System; using System.Collections.Generic; using System.IO; using System.Threading; using System.Windows; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common.Functions; using Telerik.Windows.Documents.Fixed.Model.Editing; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Objects; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Primitives; using Telerik.Windows.Documents.Spreadsheet.Layout; using Telerik.Windows.Documents.Spreadsheet.Layout.Layers; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Editing.FixedContentEditor`0
    public partial class FixedContentEditor {
        public FixedContentEditor(params object[] args) { }
        public dynamic DrawLine(params object[] args) { return null; }
        public dynamic DrawPath(params object[] args) { return null; }
        public dynamic GraphicProperties { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Editing.FixedContentEditorBase`0
    internal partial class FixedContentEditorBase {
        public FixedContentEditorBase(params object[] args) { }
        public dynamic Append(params object[] args) { return null; }
        public dynamic GraphicProperties { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Threading; using System.Windows; using Telerik.Windows.Documents.Fixed.Model.Editing; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Model.Drawing.Theming; using Telerik.Windows.Documents.Primitives; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Editing.Flow.Block`0
    internal partial class Block {
        public Block(params object[] args) { }
        public dynamic Draw(params object[] args) { return null; }
        public dynamic FloatingShapeCollection { get; set; }
        public dynamic HasPendingContent { get; set; }
        public dynamic InsertImage(params object[] args) { return null; }
        public dynamic InsertText(params object[] args) { return null; }
        public dynamic Measure(params object[] args) { return null; }
        public dynamic Split(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Editing.Flow.Fill`0
    internal partial class Fill {
        public Fill(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Model.Editing.Flow.FloatingShapePositionCalculator`0
    internal partial class FloatingShapePositionCalculator {
        public FloatingShapePositionCalculator(params object[] args) { }
        public static dynamic CalculateHorizontalOffset(params object[] args) { return null; }
        public static dynamic CalculateVerticalOffset(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Editing.Flow.Outline`0
    internal partial class Outline {
        public Outline(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Model.Editing.Flow.Padding`0
    internal partial class Padding {
        public Padding(params object[] args) { }
        public dynamic Bottom { get; set; }
        public dynamic Left { get; set; }
        public dynamic Right { get; set; }
        public dynamic Top { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Editing.Flow.PositionedBlockElement`0
    internal partial class PositionedBlockElement {
        public PositionedBlockElement(params object[] args) { }
        public dynamic AssociatedBlockElement { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Editing.Flow.SectionProperties`0
    internal partial class SectionProperties {
        public SectionProperties(params object[] args) { }
        public dynamic PageMargins { get; set; }
        public dynamic PageSize { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Editing.Flow.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic IsEqualTo(this object value, params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.EventArguments
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.EventArguments; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.EventArguments.EmbeddedFileNameChangedEventArgs`0
    internal partial class EmbeddedFileNameChangedEventArgs {
        public EmbeddedFileNameChangedEventArgs(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Model.EventArguments.NamedDestinationNameChangedEventArgs`0
    internal partial class NamedDestinationNameChangedEventArgs {
        public NamedDestinationNameChangedEventArgs(params object[] args) { }
        public dynamic NewValue { get; set; }
        public dynamic OldValue { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.ExportFilters.Pdf { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.Model.Extensibility { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    using System; using System.Collections; using System.Collections.Generic; using System.Linq; using System.Windows; using System.Windows.Media; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.Type3; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.Fonts.Utils; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encodings; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Fonts.CidWidthsRange`1
    internal partial class CidWidthsRange<T> {
        public CidWidthsRange(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Model.Fonts.FontBase`0
    internal partial class FontBase {
        public FontBase(params object[] args) { this.Name = args.Length > 0 ? args[0] : null; }
        public dynamic Name { get; set; }
        internal virtual FontType Type { get { return default; } set { } }
        internal virtual IFontSource GetActualFontSourceOverride() { return default; }
        internal virtual IGlyph CreateGlyph(CharCode charCode) { return default; }
        internal virtual List<uint> GetUsedCharsIDs(IEnumerable<CharInfo> usedCharacters) { return default; }
        internal virtual bool HasFontDescriptorProperties { get { return default; } set { } }
        internal virtual bool TryGetCharInfo(uint unicode, out CharInfo charInfo) { throw new NotSupportedException(); }
        internal virtual bool TryGetGlyphId(uint unicode, out ushort glyphId) { throw new NotSupportedException(); }
        internal virtual char GetToUnicode(CharCode code) { return default; }
        internal virtual double GetFontWidthRatio() { return default; }
        internal virtual double GetWidthOverride(CharCode charCode) { return default; }
        protected static dynamic PredefinedSimpleEncoding { get; set; }
        public Telerik.Windows.Documents.Fixed.Model.Common.PdfProperty<double> Ascent { get; } = new Telerik.Windows.Documents.Fixed.Model.Common.PdfProperty<double>();
        public Telerik.Windows.Documents.Fixed.Model.Common.PdfProperty<double> Descent { get; } = new Telerik.Windows.Documents.Fixed.Model.Common.PdfProperty<double>();
        public dynamic ActualFontSource { get; set; }
        public dynamic AvgWidth { get; set; }
        public dynamic BoundingBox { get; set; }
        public dynamic CapHeight { get; set; }
        public dynamic CharSet { get; set; }
        public dynamic FontFamily { get; set; }
        public dynamic FontFileInfo { get; set; }
        public dynamic FontStretch { get; set; }
        public dynamic FontWeight { get; set; }
        public dynamic GetCachedGlyph(params object[] args) { return null; }
        public dynamic GetWidth(params object[] args) { return null; }
        public dynamic ItalicAngle { get; set; }
        public dynamic Leading { get; set; }
        public dynamic MaxWidth { get; set; }
        public dynamic MissingWidth { get; set; }
        public dynamic StemH { get; set; }
        public dynamic StemV { get; set; }
        public dynamic ToUnicode { get; set; }
        public dynamic XHeight { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    using System; using System.Collections; using System.Collections.Generic; using System.Linq; using System.Windows; using System.Windows.Media; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format; using Telerik.Windows.Documents.Core.Fonts.Type3; using Telerik.Windows.Documents.Core.PostScript.Data; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding; using Telerik.Windows.Documents.Fixed.Model.Fonts.Encodings; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding.DifferencesRange`0
    internal partial class DifferencesRange {
        public DifferencesRange(params object[] args) { }
        public dynamic AddNextDifference(params object[] args) { return null; }
        public dynamic Differences { get; set; }
        public dynamic GetCharCode(params object[] args) { return null; }
        public dynamic GetName(params object[] args) { return null; }
        public int EndCharCode { get; set; }
        public int StartCharCode { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding.IEmbeddedCmapEncoding`0
    internal partial interface IEmbeddedCmapEncoding : Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding.ICMapEncoding {
        ICMapTable CMapTable { get; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding.PredefinedSimpleEncoding`0
    internal partial class PredefinedSimpleEncoding {
        public PredefinedSimpleEncoding(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding.SimpleEncoding`0
    internal partial class SimpleEncoding {
        public SimpleEncoding(params object[] args) { }
        public dynamic BaseEncodingName { get; set; }
        public dynamic Differences { get; set; }
        public dynamic GetName(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding.Type1Font`0
    internal partial class Type1Font {
        public Type1Font(params object[] args) { }
        internal virtual FontType Type { get { return default; } set { } }
        internal virtual bool IsBoldInternal { get { return default; } set { } }
        internal virtual bool TryGetCharInfo(uint unicode, out CharInfo charInfo) { throw new NotSupportedException(); }
        internal virtual bool TryGetGlyphIdFromFontEncodingDifferences(uint unicode, out ushort glyphId) { throw new NotSupportedException(); }
        internal virtual double LineGap { get { return default; } set { } }
        protected dynamic FontName { get; set; }
        protected dynamic PredefinedEncodings { get; set; }
        protected virtual double GetActualWidth(CharCode charCode) { return default; }
        public Telerik.Windows.Documents.Fixed.Model.Common.PdfProperty<double> Ascent { get; } = new Telerik.Windows.Documents.Fixed.Model.Common.PdfProperty<double>();
        public Telerik.Windows.Documents.Fixed.Model.Common.PdfProperty<double> Descent { get; } = new Telerik.Windows.Documents.Fixed.Model.Common.PdfProperty<double>();
        public dynamic Encoding { get; set; }
        public dynamic FontSource { get; set; }
        public dynamic IsBold { get; set; }
        public dynamic IsItalic { get; set; }
        public static dynamic FontRatio { get; set; }
        public static dynamic GetHasValidEncoding(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding.UnicodeCharCodeRange`0
    internal partial class UnicodeCharCodeRange {
        public UnicodeCharCodeRange(params object[] args) { }
        public dynamic Start { get; set; }
        public dynamic Unicodes { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encodings { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.Model.Functions { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.IO; using System.Text; using System.Windows; using System.Windows.Media; using System.Xml; using Telerik.Documents.Primitives; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Common.Model; using Telerik.Windows.Documents.Common.Model.Barcode; using Telerik.Windows.Documents.Common.Model.Graphics; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.Type3; using Telerik.Windows.Documents.Core.Imaging; using Telerik.Windows.Documents.Core.Shapes; using Telerik.Windows.Documents.Core.SvgRenderer; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.Fonts.Utils; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Common.Functions; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Objects; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Shapes; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Primitives; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Graphics.Path`0
    public partial class Path : Telerik.Windows.Documents.Fixed.Model.Common.ContentElementBase {
        public Path(params object[] args) { }
        internal override FixedDocumentElementType ElementType { get { return default; } }
        public dynamic Fill { get; set; }
        public dynamic Geometry { get; set; }
        public dynamic GeometryProperties { get; set; }
        public dynamic IsFilled { get; set; }
        public dynamic IsStroked { get; set; }
        public dynamic MiterLimit { get; set; }
        public dynamic Position { get; set; }
        public dynamic Stroke { get; set; }
        public dynamic StrokeDashArray { get; set; }
        public dynamic StrokeDashOffset { get; set; }
        public dynamic StrokeLineCap { get; set; }
        public dynamic StrokeLineJoin { get; set; }
        public dynamic StrokeThickness { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Graphics.PathFigure`0
    public partial class PathFigure {
        public PathFigure(params object[] args) { }
        public dynamic Clone(params object[] args) { return null; }
        public dynamic GetBounds(params object[] args) { return null; }
        public dynamic IsClosed { get; set; }
        public dynamic LastPoint { get; set; }
        public dynamic Segments { get; set; }
        public dynamic StartPoint { get; set; }
        public dynamic ToCoreFigure(params object[] args) { return null; }
        public dynamic Transform(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Windows; using System.Windows.Media; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common.Functions; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Shapes; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Graphics.GeometryBase`0
    public partial class GeometryBase {
        public GeometryBase(params object[] args) { }
        protected virtual Rect GetBounds() { return default; }
        public dynamic Bounds { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    using System; using System.Collections.Generic; using System.Windows; using Telerik.Windows.Documents.Fixed.Model.Common.Functions; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Graphics.LineSegment`0
    internal partial class LineSegment : Telerik.Windows.Documents.Fixed.Model.Graphics.PathSegment {
        public LineSegment(params object[] args) { }
        internal override PathSegment Clone() { return default; }
        internal override Point LastPoint { get { return default; } }
        internal override Point[] GetPoints() { return default; }
        internal override Rect GetBounds(Point lastPoint) { return default; }
        internal override void Transform(System.Windows.Media.Matrix transformMatrix) { }
        public dynamic Point { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    using System; using System.Collections; using System.Collections.Generic; using System.ComponentModel; using System.IO; using System.Linq; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.NameDictionary; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Tokens; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.FormatProviders.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs; using Telerik.Windows.Documents.Fixed.Model.Borders; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Destinations; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Metadata; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Fixed.Model.Resources.Images; using Telerik.Windows.Documents.Fixed.Search; using Telerik.Windows.Documents.Fixed.Selection; using Telerik.Windows.Documents.Fixed.Text; using Telerik.Windows.Documents.TextRepresentation; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.InteractiveForms.CheckBoxField`0
    internal partial class CheckBoxField {
        public CheckBoxField(params object[] args) { }
        public dynamic IsChecked { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.InteractiveForms.FormField`0
    public partial class FormField {
        public FormField(params object[] args) { }
        public dynamic AddClonedWidget(params object[] args) { return null; }
        public dynamic FieldType { get; set; }
        public dynamic Widgets { get; set; }
        public string Name { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.InteractiveForms.FormFieldCollection`0
    public class FormFieldCollection : List<FormField> { public bool Contains(string fieldName) { return this.Exists(f => f.Name == fieldName); } }
    // Telerik.Windows.Documents.Fixed.Model.InteractiveForms.SignatureField`0
    public partial class SignatureField {
        public SignatureField(params object[] args) { }
        public dynamic Name { get; set; }
        public dynamic Signature { get; set; }
        public dynamic Widgets { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.InteractiveForms.TwoStatesButtonFieldValueChangedEventArgs`1
    internal partial class TwoStatesButtonFieldValueChangedEventArgs<T> {
        public TwoStatesButtonFieldValueChangedEventArgs(params object[] args) { }
        public dynamic NewValue { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.InteractiveForms.Widget`0
    internal partial class Widget : Telerik.Windows.Documents.Fixed.Model.Annotations.Annotation {
        public Widget(params object[] args) { }
        public Telerik.Windows.Documents.Fixed.Model.InteractiveForms.FormField Field { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Interactivity { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.Model.Metadata { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.Model.Navigation
{
    using System; using System.Collections.Generic; using System.ComponentModel; using System.IO; using System.Linq; using System.Windows; using Telerik.Windows.Documents.Fixed.Exceptions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.FormatProviders.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.EventArguments; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Fixed.Search; using Telerik.Windows.Documents.Fixed.Selection; using Telerik.Windows.Documents.Fixed.Text; using Telerik.Windows.Documents.TextRepresentation; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Navigation.BookmarksCollection`0
    public partial class BookmarksCollection : System.Collections.Generic.List<dynamic> {
        public BookmarksCollection(params object[] args) { }
        public dynamic Add(params object[] args) { return null; }
        public dynamic Count { get; set; }
        public dynamic Remove(params object[] args) { return null; }
        public dynamic this[params object[] index] { get { return null; } set { } }
    }
    // Telerik.Windows.Documents.Fixed.Model.Navigation.Destination`0
    public partial class Destination {
        public Destination(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Model.Navigation.IDestinationContainer`0
    public partial interface IDestinationContainer : Telerik.Windows.Documents.Fixed.Model.Common.IFixedDocumentElement {
    }
    // Telerik.Windows.Documents.Fixed.Model.Navigation.RgbColors`0
    internal partial class RgbColors {
        public RgbColors(params object[] args) { }
        public static dynamic Black { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Objects
{
    using System; using System.Collections.Generic; using System.IO; using System.Windows; using System.Windows.Media; using Telerik.Documents.Primitives; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Common.Model.Graphics; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Extensibility; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Objects; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Import; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Model.Drawing.Shapes; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Objects.CombineMode`0
    internal enum CombineMode { Replace }
    // Telerik.Windows.Documents.Fixed.Model.Objects.FontFamily`0
    internal partial class FontFamily {
        public FontFamily(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Model.Objects.FontsRepository`0
    internal partial class FontsRepository {
        public FontsRepository(params object[] args) { }
        public static bool TryCreateFont<TO3>(object a0, object a1, object a2, out TO3 a3) { a3 = default(TO3); return false; }
        public static dynamic Courier { get; set; }
        public static dynamic Helvetica { get; set; } = new FontBase("Helvetica");
        public static dynamic IsBoldSimulation(params object[] args) { return null; }
        public static dynamic IsItalicSimulation(params object[] args) { return null; }
        public static dynamic TimesRoman { get; set; }
        public static dynamic TryCreateFont(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Objects.Form`0
    public partial class Form : Telerik.Windows.Documents.Fixed.Model.Common.PositionContentElement {
        public Form(params object[] args) { }
        public dynamic FormSource { get; set; }
        public dynamic GetScaledPosition(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Objects.GraphicsUnit`0
    internal partial class GraphicsUnit {
        public GraphicsUnit(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Model.Objects.IColorBlend`0
    internal partial interface IColorBlend {
        dynamic Colors { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Objects.ISvgBoundable`0
    internal partial interface ISvgBoundable {
    }
    // Telerik.Windows.Documents.Fixed.Model.Objects.Image`0
    public partial class Image : Telerik.Windows.Documents.Fixed.Model.Common.ContentElementBase {
        public Image(params object[] args) { }
        internal override FixedDocumentElementType ElementType { get { return default; } }
        public dynamic Height { get; set; }
        public dynamic ImageSource { get; set; }
        public dynamic Position { get; set; }
        public dynamic Width { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Objects.MatrixOrder`0
    internal enum MatrixOrder { Append }
    // Telerik.Windows.Documents.Fixed.Model.Objects.SmoothingMode`0
    internal partial class SmoothingMode {
        public SmoothingMode(params object[] args) { }
        public dynamic None { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    using System; using System.Collections.Generic; using System.IO; using System.Linq; using System.Threading; using System.Windows; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Editing; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Objects; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Resources.ContentAnnotationBase`0
    public partial class ContentAnnotationBase : Telerik.Windows.Documents.Fixed.Model.Annotations.Annotation {
        public ContentAnnotationBase(params object[] args) { }
        internal virtual Annotation CreateClonedInstance(RadFixedDocumentCloneContext cloneContext) { return default; }
        internal virtual void ConsumeImportedAppearances(AnnotationAppearances appearances) { }
        internal virtual void PrepareAppearancesForExport() { }
        public dynamic Appearances { get; set; }
        public dynamic Border { get; set; }
        public dynamic EnsureContentIsUpToDate(params object[] args) { return null; }
        public dynamic Rect { get; set; }
        public virtual AnnotationType Type { get { return default; } set { } }
        public virtual void RecalculateContent() { }
    }
    // Telerik.Windows.Documents.Fixed.Model.Resources.ImageSource`0
    public partial class ImageSource {
        public ImageSource(params object[] args) { }
        public dynamic Height { get; set; }
        public dynamic Width { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Resources.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic Clone(this object value, params object[] args) { return null; }
        public static dynamic ToTelerikColor(this object value, params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Model.Resources.Images { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.Model.Text
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Linq; using System.Runtime.CompilerServices; using System.Windows; using System.Windows.Media; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.Type3; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.Fonts.Utils; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.ColorSpaces; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Objects; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Shapes; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Model.Text.TextCollection`0
    internal partial class TextCollection {
        public TextCollection(params object[] args) { }
        public dynamic Characters { get; set; }
        public dynamic Font { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Model.Text.TextFragment`0
    public partial class TextFragment : Telerik.Windows.Documents.Fixed.Model.Common.PositionContentElement {
        public TextFragment(params object[] args) { }
        // The stand-in fonts have no glyph program: a fragment maps no characters to glyphs, and its font matrix is the identity.
        public dynamic CalculateFontMatrix(params object[] args) { return new System.Windows.Media.Matrix(); }
        public dynamic CharacterSpacing { get; set; }
        public dynamic Font { get; set; }
        public dynamic FontSize { get; set; }
        public dynamic HorizontalScaling { get; set; }
        public dynamic Text { get; set; }
        public dynamic TextCollection { get; set; } = new TextCollection { Characters = new ReadOnlyCollection<CharInfo>(new CharInfo[0]) };
        public dynamic TextMatrix { get; set; }
        public dynamic TextProperties { get; set; }
        public dynamic TextRise { get; set; }
        public dynamic TextTranslation { get; set; }
        public dynamic WordSpacing { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Search
{
    using System; using System.Collections.Generic; using System.ComponentModel; using System.IO; using System.Linq; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.FormatProviders.Text; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Fixed.Search; using Telerik.Windows.Documents.Fixed.Selection; using Telerik.Windows.Documents.Fixed.Text; using Telerik.Windows.Documents.TextRepresentation; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Search.AcroForm`0
    public partial class AcroForm {
        public AcroForm(params object[] args) { }
        public FormFieldCollection FormFields { get; } = new FormFieldCollection();
        public dynamic ViewersShouldRecalculateWidgetAppearances { get; set; }
        public dynamic XfaForms { get; set; }
    }
    // Telerik.Windows.Documents.Fixed.Search.DocumentChangesManager`0
    internal partial class DocumentChangesManager {
        public DocumentChangesManager(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Search.EmbeddedFilesCollection`0
    public partial class EmbeddedFilesCollection : System.Collections.Generic.List<Telerik.Windows.Documents.Fixed.Model.EmbeddedFile> {
        public EmbeddedFilesCollection(params object[] args) { }
        public dynamic Add(params object[] args) { return null; }
        public dynamic Count { get; set; }
        public dynamic GenerateNewName(params object[] args) { return null; }
        public dynamic Names { get; set; }
        public dynamic Remove(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Search.IFixedDocument`0
    internal partial interface IFixedDocument {
    }
    // Telerik.Windows.Documents.Fixed.Search.JavaScriptCollection`0
    internal partial class JavaScriptCollection : System.Collections.Generic.Dictionary<string, dynamic> {
        public JavaScriptCollection(params object[] args) { }
        public dynamic Add(params object[] args) { return null; }
        public dynamic ContainsKey(params object[] args) { return null; }
        public dynamic Count { get; set; }
        public dynamic GenerateNewName(params object[] args) { return null; }
        public dynamic Remove(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Search.TextPosition`0
    public partial class TextPosition {
        public TextPosition(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Search.TextSearch`0
    internal partial class TextSearch {
        public TextSearch(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Search.TextSelection`0
    public partial class TextSelection {
        public TextSelection(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.Selection { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Fixed.Shapes
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.IO; using System.Text; using System.Windows; using System.Windows.Media; using System.Xml; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Common.Model; using Telerik.Windows.Documents.Common.Model.Barcode; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Imaging; using Telerik.Windows.Documents.Core.Shapes; using Telerik.Windows.Documents.Core.SvgRenderer; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Shapes; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Primitives;
    // Telerik.Windows.Documents.Fixed.Shapes.SvgUnitType`0
    internal enum SvgUnitType { Centimeter, Em, Ex, Inch, Millimeter, None, Percentage, Pica, Pixel, Point, User }
}
namespace Telerik.Windows.Documents.Fixed.Text
{
    using System; using System.Collections.Generic; using System.ComponentModel; using System.IO; using System.Linq; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.FormatProviders.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Fixed.Search; using Telerik.Windows.Documents.Fixed.Selection; using Telerik.Windows.Documents.Fixed.Text; using Telerik.Windows.Documents.TextRepresentation; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Text.TextDocument`0
    internal partial class TextDocument {
        public TextDocument(params object[] args) { }
        public dynamic CaretPosition { get; set; }
        public dynamic TextSearch { get; set; }
        public dynamic TextSelection { get; set; }
        public string ToString(string linesSeparator, string pagesSeparator) { return string.Empty; }
    }
    // Telerik.Windows.Documents.Fixed.Text.TextPage`0
    internal partial class TextPage {
        public TextPage(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering
{
    using System; using System.Collections.Generic; using System.Windows; using System.Windows.Media; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Fonts.Type3; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.Fonts.Utils; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Utilities.Rendering.GeometryRenderingContext`0
    internal partial class GeometryRenderingContext {
        public GeometryRenderingContext(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Utilities.Rendering.GlyphRenderingContext`0
    internal partial class GlyphRenderingContext {
        public GlyphRenderingContext(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Utilities.Rendering.ImageRenderingContext`0
    internal partial class ImageRenderingContext {
        public ImageRenderingContext(params object[] args) { }
    }
    // Telerik.Windows.Documents.Fixed.Utilities.Rendering.TextRenderingContext`0
    internal partial class TextRenderingContext {
        public TextRenderingContext(params object[] args) { }
        public dynamic AlphaConstant { get; set; }
        public dynamic CurrentContainerBounds { get; set; }
        public dynamic StrokeAlphaConstant { get; set; }
        public dynamic TextFragment { get; set; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Annotations
{
    using System; using System.Collections.Generic; using System.Windows; using Telerik.Windows.Documents.Fixed.Model; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Resources; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Fixed.Utilities.Rendering.Annotations.BaseAppearanceProvider`0
    internal partial class BaseAppearanceProvider {
        public BaseAppearanceProvider(params object[] args) { }
        protected virtual bool CanProvide(Annotation annotation, AnnotationAppearanceMode annotationAppearanceMode) { return default; }
        protected virtual bool TryProvideAppearanceOverride(Annotation annotation, AnnotationAppearanceMode annotationAppearanceMode, out FormSource formSource) { throw new NotSupportedException(); }
        public bool TryGetAppearanceFormSource<TO2>(object a0, object a1, out TO2 a2) { a2 = default(TO2); return false; }
        public dynamic TryGetAppearanceFormSource(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Fixed.Utilities.Rendering.Annotations.MultiStateAppearances`0
    internal partial class MultiStateAppearances {
        public MultiStateAppearances(params object[] args) { }
        public dynamic CurrentState { get; set; }
        public dynamic this[params object[] index] { get { return null; } set { } }
    }
    // Telerik.Windows.Documents.Fixed.Utilities.Rendering.Annotations.PageLayoutHelper`0
    internal partial class PageLayoutHelper {
        public PageLayoutHelper(params object[] args) { }
        public static dynamic CalculateVisibibleContentTransformation(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Helpers
{
    using System; using System.Collections.Generic;
    // Telerik.Windows.Documents.Fixed.Utilities.Rendering.Helpers.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic MultiplyBy(this object value, params object[] args) { return null; }
        public static dynamic ScaleMatrix(this object value, params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Flow.Core.Utilities { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Export
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Import; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.Model; using Telerik.Windows.Documents.Spreadsheet.Model;
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Export.IOpenXmlExportContext`0
    internal partial interface IOpenXmlExportContext {
        dynamic DocumentInfo { get; set; }
    }
}
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Import
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Import; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Model; using Telerik.Windows.Documents.Model.Drawing.Shapes; using Telerik.Windows.Documents.Model.Vml; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Import.AnchorElement`0
    internal partial class AnchorElement {
        public AnchorElement(params object[] args) { }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic CopyPropertiesTo(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Import.AutoFillElement`0
    internal partial class AutoFillElement {
        public AutoFillElement(params object[] args) { }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic CopyPropertiesTo(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Import.BoolConverter`0
    internal partial class BoolConverter {
        public BoolConverter(params object[] args) { }
        public dynamic ConvertFromString(params object[] args) { return null; }
        public dynamic ConvertToString(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Import.DocumentInfo`0
    internal partial class DocumentInfo {
        public DocumentInfo(params object[] args) { }
        public dynamic Author { get; set; }
        public dynamic Description { get; set; }
        public dynamic Keywords { get; set; }
        public dynamic Subject { get; set; }
        public dynamic Title { get; set; }
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Import.IOpenXmlImportContext`0
    internal partial interface IOpenXmlImportContext {
        dynamic DocumentInfo { get; set; }
        dynamic GetResourceByResourceKey(params object[] args);
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Import.VmlShape`0
    internal partial class VmlShape {
        public VmlShape(params object[] args) { }
        public dynamic ClientData { get; set; }
    }
}
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Import; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Common; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Parts; using Telerik.Windows.Documents.Model;
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.OpenXmlPartsManager`0
    internal partial class OpenXmlPartsManager {
        public OpenXmlPartsManager(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Collections { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core
{
    using System; using System.Collections.Generic; using System.Xml.Serialization; using Telerik.Windows.Documents.Common.FormatProviders.OpenXml; using Telerik.Windows.Documents.Extensibility.FormatProviders; using Telerik.Windows.Documents.FormatProviders.OpenXml; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Import; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Common; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Parts; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Model; using Telerik.Windows.Documents.Model.Drawing.Shapes; using Telerik.Windows.Documents.Model.Vml; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Drawings; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Pivot; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings; using Telerik.Windows.Documents.Spreadsheet.Utilities; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core.OpenXmlAttribute`1
    internal partial class OpenXmlAttribute<T> {
        public OpenXmlAttribute(params object[] args) { }
        public dynamic Value { get; set; }
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core.OpenXmlAttributeBase`0
    internal partial class OpenXmlAttributeBase {
        public OpenXmlAttributeBase(params object[] args) { }
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core.OpenXmlChildElement`1
    internal partial class OpenXmlChildElement<T> {
        public OpenXmlChildElement(params object[] args) { }
        public dynamic Element { get; set; }
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core.OpenXmlElementBase`0
    internal partial class OpenXmlElementBase {
        public OpenXmlElementBase(params object[] args) { }
        protected dynamic OpenXmlNamespaces { get; set; }
        protected dynamic TextHelper { get; set; }
        protected virtual IEnumerable<OpenXmlElementBase> EnumerateChildElements(IOpenXmlExportContext context) { return default; }
        protected virtual bool ShouldExport(IOpenXmlExportContext context) { return default; }
        protected virtual void ClearOverride() { }
        protected virtual void OnAfterRead(IOpenXmlImportContext context) { }
        protected virtual void OnBeforeWrite(IOpenXmlExportContext context) { }
        public dynamic CreateElement(params object[] args) { return null; }
        public dynamic CreateElement<TA>(params object[] args) { return null; }
        public dynamic InnerText { get; set; }
        public dynamic Part { get; set; }
        public dynamic PartsManager { get; set; }
        public dynamic RegisterAttribute(params object[] args) { return null; }
        public dynamic RegisterAttribute<TA>(params object[] args) { return null; }
        public dynamic RegisterChildElement<TA>(params object[] args) { return null; }
        public dynamic ReleaseElement(params object[] args) { return null; }
        public virtual IEnumerable<OpenXmlNamespace> Namespaces { get { return default; } set { } }
        public virtual OpenXmlNamespace Namespace { get { return default; } set { } }
        public virtual bool AlwaysExport { get { return default; } set { } }
        public virtual string ElementName { get { return default; } set { } }
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core.OpenXmlNamespace`0
    internal partial class OpenXmlNamespace {
        public OpenXmlNamespace(params object[] args) { }
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core.OpenXmlNamespaces`0
    internal partial class OpenXmlNamespaces {
        public OpenXmlNamespaces(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Common
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Common; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Parts;
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Common.OpenXmlPartBase`0
    internal partial class OpenXmlPartBase {
        public OpenXmlPartBase(params object[] args) { }
    }
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Common.OpenXmlPartRootElementBase`0
    internal partial class OpenXmlPartRootElementBase {
        public OpenXmlPartRootElementBase(params object[] args) { }
        protected dynamic OpenXmlNamespaces { get; set; }
        protected virtual void OnBeforeWrite(IOpenXmlExportContext context) { }
        public dynamic CreateElement(params object[] args) { return null; }
        public dynamic RegisterChildElement<TA>(params object[] args) { return null; }
        public virtual IEnumerable<OpenXmlNamespace> Namespaces { get { return default; } set { } }
        public virtual OpenXmlNamespace Namespace { get { return default; } set { } }
        public virtual string ElementName { get { return default; } set { } }
    }
}
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing.IntOpenXmlAttribute`0
    internal partial class IntOpenXmlAttribute {
        public IntOpenXmlAttribute(params object[] args) { }
        public dynamic Value { get; set; }
    }
}
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Parts { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types
{
    using System; using System.Collections.Generic; using System.Globalization; using System.Xml.Serialization; using Telerik.Windows.Documents.Extensibility.FormatProviders; using Telerik.Windows.Documents.FormatProviders.OpenXml; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Drawings; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Pivot; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions; using Telerik.Windows.Documents.Spreadsheet.Utilities; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types.TextHelper`0
    internal partial class TextHelper {
        public TextHelper(params object[] args) { }
        public static dynamic PointString { get; set; }
    }
}
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Serialization { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Globalization
{
    using System; using System.Collections.Generic; using System.Globalization; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types; using Telerik.Windows.Documents.Globalization;
    // Telerik.Windows.Documents.Globalization.DocumentsCultureInfo`0
    internal partial class DocumentsCultureInfo {
        public DocumentsCultureInfo(params object[] args) { }
        public bool TryParseDouble<TO1>(object a0, out TO1 a1) { a1 = default(TO1); return false; }
        public dynamic TryParseDouble(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Layout { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Media
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Globalization; using System.IO; using System.Text; using System.Windows; using System.Windows.Media; using System.Xml; using Telerik.Imaging.Svg; using Telerik.Windows.Documents.Common.Model; using Telerik.Windows.Documents.Common.Model.Barcode; using Telerik.Windows.Documents.Core.Fonts; using Telerik.Windows.Documents.Core.Fonts.Glyphs; using Telerik.Windows.Documents.Core.Imaging; using Telerik.Windows.Documents.Core.Shapes; using Telerik.Windows.Documents.Core.SvgRenderer; using Telerik.Windows.Documents.Fixed.Fonts.Glyphs; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Fonts; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing.Layout; using Telerik.Windows.Documents.Fixed.Model.Fonts; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Fixed.Model.Text; using Telerik.Windows.Documents.Fixed.Shapes; using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Primitives; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Media.Unit`0
    internal partial class Unit {
        public Unit(params object[] args) { }
        public static dynamic CmToDip(params object[] args) { return null; }
        public static dynamic DipToPoint(params object[] args) { return null; }
        public static dynamic EmToPixel(params object[] args) { return null; }
        public static dynamic InchToDip(params object[] args) { return null; }
        public static dynamic MmToDip(params object[] args) { return null; }
        public static dynamic PicaToDip(params object[] args) { return null; }
        public static dynamic PointToDip(params object[] args) { return null; }
        public static dynamic PointToTwip(params object[] args) { return null; }
        public static dynamic TwipToPoint(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    using System; using System.Collections.Generic;
    // Telerik.Windows.Documents.Model.Drawing.Charts.Marker`0
    internal partial class Marker {
        public Marker(params object[] args) { }
    }
    // Telerik.Windows.Documents.Model.Drawing.Charts.Trendline`0
    internal partial class Trendline {
        public Trendline(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Model.Drawing.Shapes
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Common.FormatProviders.OpenXml; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.Model.Drawing.Shapes;
    // Telerik.Windows.Documents.Model.Drawing.Shapes.ShapeBase`0
    internal partial class ShapeBase {
        public ShapeBase(params object[] args) { }
    }
    // Telerik.Windows.Documents.Model.Drawing.Shapes.ShapesHelperBase`0
    internal partial class ShapesHelperBase {
        public ShapesHelperBase(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Model.Vml { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Commands
{
    using System; using System.Collections.Generic;
    // Telerik.Windows.Documents.Spreadsheet.Commands.IWorkbookCommand`0
    internal partial interface IWorkbookCommand {
    }
    // Telerik.Windows.Documents.Spreadsheet.Commands.WorkbookCommandContextBase`0
    internal partial class WorkbookCommandContextBase {
        public WorkbookCommandContextBase(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Linq; using Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands; using Telerik.Windows.Documents.Spreadsheet.Core; using Telerik.Windows.Documents.Spreadsheet.Expressions; using Telerik.Windows.Documents.Spreadsheet.PropertySystem; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.SwapConditionalFormattingPriorityCommandContext`0
    internal partial class SwapConditionalFormattingPriorityCommandContext {
        public SwapConditionalFormattingPriorityCommandContext(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.UpdateConditionalFormattingRuleCommandContext`0
    internal partial class UpdateConditionalFormattingRuleCommandContext {
        public UpdateConditionalFormattingRuleCommandContext(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.WorkbookCommands`0
    internal partial class WorkbookCommands {
        public WorkbookCommands(params object[] args) { }
        public static dynamic SwapConditionalFormattingPriority { get; set; }
        public static dynamic UpdateConditionalFormattingRule { get; set; }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    using System; using System.Collections.Generic; using Telerik.Documents.Common.Model; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Model.Comments; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments.AddRemoveCommentReplyCommandContext`0
    internal partial class AddRemoveCommentReplyCommandContext {
        public AddRemoveCommentReplyCommandContext(params object[] args) { }
        public dynamic ParentComment { get; set; }
        public dynamic Reply { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments.SpreadsheetComment`0
    internal partial class SpreadsheetComment : Telerik.Windows.Documents.Spreadsheet.Model.Comments.IFloatingComment, Telerik.Windows.Documents.Spreadsheet.Model.Comments.IThreadedComment {
        public SpreadsheetComment(params object[] args) { }
        public dynamic CellIndexInternal { get; set; }
        public dynamic IsResolved { get; set; }
        public dynamic SetAuthorInternal(params object[] args) { return null; }
        public dynamic SetCreationDateInternal(params object[] args) { return null; }
        public dynamic SetIsResolvedInternal(params object[] args) { return null; }
        public dynamic SetRelatedCellIndexInternal(params object[] args) { return null; }
        public dynamic SetTextInternal(params object[] args) { return null; }
        public dynamic UpdateFallbackNoteIndexes(params object[] args) { return null; }
        public static dynamic GetDefaultTopLeftCellIndex(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments.SpreadsheetCommentReply`0
    internal partial class SpreadsheetCommentReply : Telerik.Windows.Documents.Spreadsheet.Model.Comments.IFloatingComment, Telerik.Windows.Documents.Spreadsheet.Model.Comments.IThreadedComment {
        public SpreadsheetCommentReply(params object[] args) { }
        public dynamic SetAuthorNameInternal(params object[] args) { return null; }
        public dynamic SetCreationDateInternal(params object[] args) { return null; }
        public dynamic SetTextInternal(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments.SpreadsheetNote`0
    internal partial class SpreadsheetNote : Telerik.Windows.Documents.Spreadsheet.Model.Comments.IFloatingComment {
        public SpreadsheetNote(params object[] args) { }
        public dynamic AlternateText { get; set; }
        public dynamic IsVisible { get; set; }
        public dynamic MoveWithCells { get; set; }
        public dynamic SetAlternateTextInternal(params object[] args) { return null; }
        public dynamic SetAuthorInternal(params object[] args) { return null; }
        public dynamic SetIsVisibleInternal(params object[] args) { return null; }
        public dynamic SetMoveWithCellsInternal(params object[] args) { return null; }
        public dynamic SetRelatedCellIndexInternal(params object[] args) { return null; }
        public dynamic SetSizeWithCellsInternal(params object[] args) { return null; }
        public dynamic SetTextInternal(params object[] args) { return null; }
        public dynamic SizeWithCells { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments.UndoableWorksheetCommandBase`1
    internal partial class UndoableWorksheetCommandBase<T> {
        public UndoableWorksheetCommandBase(params object[] args) { }
        protected virtual bool AffectsLayoutOverride(T context) { return default; }
        protected virtual bool CanExecuteOverride(T context ) { return default; }
        protected virtual void ExecuteOverride(T context) { }
        protected virtual void PreserveStateBeforeExecute(T context) { }
        protected virtual void UndoOverride(T context) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments.WorksheetCommandContextBase`0
    internal partial class WorksheetCommandContextBase {
        public WorksheetCommandContextBase(params object[] args) { }
        protected dynamic Guard { get; set; }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Copying
{
    using System; using System.Collections.Generic;
    // Telerik.Windows.Documents.Spreadsheet.Copying.CopyContext`0
    internal partial class CopyContext {
        public CopyContext(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Core
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.IO; using System.Linq; using System.Threading; using Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands; using Telerik.Windows.Documents.Spreadsheet.Core; using Telerik.Windows.Documents.Spreadsheet.Expressions; using Telerik.Windows.Documents.Spreadsheet.FormatProviders; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Contexts; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.PropertySystem; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.Core.UpdateScope`0
    internal partial class UpdateScope : System.IDisposable {
        public UpdateScope(params object[] args) { }
        public void Dispose() { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Core.DataStructures { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Evaluation { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    using System; using System.Collections.Generic; using System.Linq; using System.Text; using Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands; using Telerik.Windows.Documents.Spreadsheet.Core; using Telerik.Windows.Documents.Spreadsheet.Expressions; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.PropertySystem; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.Expressions.CellAreaReference`0
    internal partial class CellAreaReference {
        public CellAreaReference(params object[] args) { }
        public dynamic ColumnsCount { get; set; }
        public dynamic FromCellReference { get; set; }
        public dynamic RowsCount { get; set; }
        public dynamic ToCellReference { get; set; }
        public static dynamic CreateWholeColumnFromTwoCellNames(params object[] args) { return null; }
        public static dynamic CreateWholeRowFromTwoCellNames(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.CellReferenceRange`0
    internal partial class CellReferenceRange {
        public CellReferenceRange(params object[] args) { }
        public dynamic IsWorksheetAbsolute { get; set; }
        public dynamic WorksheetReference { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.CellReferenceRangeExpression`0
    internal partial class CellReferenceRangeExpression : Telerik.Windows.Documents.Spreadsheet.Expressions.RadExpression {
        public CellReferenceRangeExpression(params object[] args) { }
        public dynamic CellReferenceRange { get; set; }
        public dynamic CloneAndTranslate(params object[] args) { return null; }
        public dynamic IsValid { get; set; }
        public dynamic Translate(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.ConstantExpression`1
    public partial class ConstantExpression<T> {
        public ConstantExpression(params object[] args) { }
        internal virtual string ToString(SpreadsheetCultureHelper cultureInfo) { return default; }
        protected dynamic Guard { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.ExpressionCloneAndTranslateContext`0
    internal partial class ExpressionCloneAndTranslateContext {
        public ExpressionCloneAndTranslateContext(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.ExpressionTranslateContext`0
    internal partial class ExpressionTranslateContext {
        public ExpressionTranslateContext(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.NameConverter`0
    internal partial class NameConverter {
        public NameConverter(params object[] args) { }
        public static dynamic ConvertCellIndexToName(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.NumberBinaryOperatorExpression`0
    public partial class NumberBinaryOperatorExpression : Telerik.Windows.Documents.Spreadsheet.Expressions.RadExpression {
        public NumberBinaryOperatorExpression(params object[] args) { }
        internal virtual RadExpression CloneAndTranslate(ExpressionCloneAndTranslateContext context) { return default; }
        protected dynamic NumberExpression { get; set; }
        protected dynamic OperatorInfos { get; set; }
        protected virtual RadExpression GetValueOverride(double[] operands) { return default; }
        public dynamic Left { get; set; }
        public dynamic Right { get; set; }
        public virtual OperatorInfo OperatorInfo { get { return default; } set { } }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.NumberExpression`0
    internal partial class NumberExpression {
        public NumberExpression(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.OperatorInfo`0
    public partial class OperatorInfo {
        public OperatorInfo(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.OperatorInfos`0
    internal partial class OperatorInfos {
        public OperatorInfos(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.RadExpression`0
    public partial class RadExpression {
        public RadExpression(params object[] args) { }
        internal virtual RadExpression CloneAndTranslate(ExpressionCloneAndTranslateContext context) { return default; }
        internal virtual string ToString(SpreadsheetCultureHelper cultureInfo) { return default; }
        internal virtual void Translate(ExpressionTranslateContext context) { }
        protected dynamic Guard { get; set; }
        protected dynamic NameConverter { get; set; }
        protected virtual RadExpression GetValueOverride() { return default; }
        public dynamic InvalidateValue(params object[] args) { return null; }
        public event EventHandler ValueInvalidated;
        public static dynamic StartsLikeExpression(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.RowColumnReference`0
    internal partial class RowColumnReference {
        public RowColumnReference(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.UnaryOperatorExpression`0
    public partial class UnaryOperatorExpression : Telerik.Windows.Documents.Spreadsheet.Expressions.RadExpression {
        public UnaryOperatorExpression(params object[] args) { }
        internal virtual RadExpression CloneAndTranslate(ExpressionCloneAndTranslateContext context) { return default; }
        protected dynamic NumberExpression { get; set; }
        protected dynamic OperatorInfos { get; set; }
        protected virtual RadExpression GetValueOverride(double operand) { return default; }
        public dynamic Operand { get; set; }
        public virtual OperatorInfo OperatorInfo { get { return default; } set { } }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Functions
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
    // Telerik.Windows.Documents.Spreadsheet.Expressions.Functions.BinaryOperatorExpression`1
    public partial class BinaryOperatorExpression<T> {
        public BinaryOperatorExpression(params object[] args) { }
        public virtual ArgumentType OperandsType { get { return default; } set { } }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Parser
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.Expressions.Parser.ExpressionToken`0
    internal partial class ExpressionToken {
        public ExpressionToken(params object[] args) { }
        protected dynamic Guard { get; set; }
        public string Value { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.Parser.ExpressionTokenType`0
    internal enum ExpressionTokenType { A1CellReference, A1CellReferenceRange, Array, DefinedName }
    // Telerik.Windows.Documents.Spreadsheet.Expressions.Parser.WorksheetDependentExpressionToken`0
    internal partial class WorksheetDependentExpressionToken {
        public WorksheetDependentExpressionToken(params object[] args) { }
        public string Value { get; set; }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export
{
    using System; using System.Collections.Generic; using System.Xml.Serialization; using Telerik.Windows.Documents.Extensibility.FormatProviders; using Telerik.Windows.Documents.FormatProviders.OpenXml; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Drawings; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Pivot; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export.IXlsxWorkbookExportContext`0
     partial interface IXlsxWorkbookExportContext {
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings; using Telerik.Windows.Documents.Spreadsheet.Model.Extensibility;
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import.ConditionalFormattingDataBarElementX14`0
    internal partial class ConditionalFormattingDataBarElementX14 {
        public ConditionalFormattingDataBarElementX14(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import.ConditionalFormattingRuleElement`0
    internal partial class ConditionalFormattingRuleElement {
        public ConditionalFormattingRuleElement(params object[] args) { }
        protected dynamic ConditionalFormattingRuleType { get; set; }
        protected virtual IEnumerable<OpenXmlElementBase> EnumerateChildElements(IXlsxWorksheetExportContext context) { return default; }
        protected virtual void ClearOverride() { }
        protected virtual void OnAfterRead(IXlsxWorksheetImportContext context) { }
        protected virtual void OnBeforeWrite(IXlsxWorksheetExportContext context) { }
        public dynamic CreateElement<TA>(params object[] args) { return null; }
        public dynamic RegisterAttribute<TA>(params object[] args) { return null; }
        public dynamic RegisterChildElement<TA>(params object[] args) { return null; }
        public dynamic Rule { get; set; }
        public dynamic type { get; set; }
        public virtual OpenXmlNamespace Namespace { get { return default; } set { } }
        public virtual bool AlwaysExport { get { return default; } set { } }
        public virtual string ElementName { get { return default; } set { } }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import.ConditionalFormattingRuleType`0
    internal partial class ConditionalFormattingRuleType {
        public ConditionalFormattingRuleType(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import.IXlsxWorksheetImportContext`0
    internal partial interface IXlsxWorksheetImportContext {
        dynamic ApplyConditionalFormatting(params object[] args);
        dynamic ConditionalFormattingStyles { get; set; }
        dynamic LastConditionalFormattingRuleId { get; set; }
        dynamic WorkbookContext { get; set; }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Drawings { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common
{
    using System; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings;
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.ColorElement`0
    internal partial class ColorElement : Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core.OpenXmlElementBase {
        public ColorElement(params object[] args) { }
        public dynamic CopyPropertiesFrom(params object[] args) { return null; }
        public dynamic CreateThemableColor(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.ColorElementBase`0
    internal partial class ColorElementBase {
        public ColorElementBase(params object[] args) { }
        public virtual OpenXmlNamespace Namespace { get { return default; } set { } }
        public virtual bool AlwaysExport { get { return default; } set { } }
        public virtual string ElementName { get { return default; } set { } }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.ColorScaleRule`0
    internal partial class ColorScaleRule {
        public ColorScaleRule(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.ColorScaleValueContextBase`0
    internal partial class ColorScaleValueContextBase {
        public ColorScaleValueContextBase(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.ConditionalFormattingValueObjectElement`0
    internal partial class ConditionalFormattingValueObjectElement : Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core.OpenXmlElementBase {
        public ConditionalFormattingValueObjectElement(params object[] args) { }
        public dynamic AsRangeValue(params object[] args) { return null; }
        public dynamic RangeValue { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.DataBarRule`0
    internal partial class DataBarRule {
        public DataBarRule(params object[] args) { }
        public dynamic FillColor { get; set; }
        public dynamic MaxLength { get; set; }
        public dynamic MinLength { get; set; }
        public dynamic Priority { get; set; }
        public dynamic ShowBarsOnly { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.DataBarValueContext`0
    internal partial class DataBarValueContext {
        public DataBarValueContext(params object[] args) { }
        public dynamic MaximumValue { get; set; }
        public dynamic MinimumValue { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.ThreeColorScaleValueContext`0
    internal partial class ThreeColorScaleValueContext : Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.ColorScaleValueContextBase {
        public ThreeColorScaleValueContext(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.TwoColorScaleValueContext`0
    internal partial class TwoColorScaleValueContext : Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common.ColorScaleValueContextBase {
        public TwoColorScaleValueContext(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{
    using System; using System.Collections.Generic; using System.Linq; using System.Xml.Serialization; using Telerik.Windows.Documents.Extensibility.FormatProviders; using Telerik.Windows.Documents.FormatProviders.OpenXml; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Drawings; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Pivot; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings; using Telerik.Windows.Documents.Spreadsheet.Model.Extensibility;
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets.BoolOpenXmlAttribute`0
    internal partial class BoolOpenXmlAttribute {
        public BoolOpenXmlAttribute(params object[] args) { }
        public dynamic Value { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets.IXlsxWorksheetExportContext`0
    internal partial interface IXlsxWorksheetExportContext {
        System.Collections.Generic.IEnumerable<dynamic> GetConditionalFormattings();
        dynamic GetUsedCellRange(params object[] args);
        dynamic WorkbookContext { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets.WorksheetElementBase`0
    internal partial class WorksheetElementBase {
        public WorksheetElementBase(params object[] args) { }
        protected dynamic XlsxConverters { get; set; }
        protected virtual IEnumerable<OpenXmlElementBase> EnumerateChildElements(IXlsxWorksheetExportContext context) { return default; }
        protected virtual void ClearOverride() { }
        protected virtual void OnAfterRead(IXlsxWorksheetImportContext context) { }
        protected virtual void OnAfterReadChildElement(IXlsxWorksheetImportContext context, OpenXmlElementBase childElement) { }
        protected virtual void OnBeforeWrite(IXlsxWorksheetExportContext context) { }
        public dynamic CreateElement(params object[] args) { return null; }
        public dynamic CreateElement<TA>(params object[] args) { return null; }
        public dynamic InnerText { get; set; }
        public dynamic RegisterAttribute(params object[] args) { return null; }
        public dynamic RegisterAttribute<TA>(params object[] args) { return null; }
        public dynamic RegisterChildElement<TA>(params object[] args) { return null; }
        public virtual OpenXmlNamespace Namespace { get { return default; } set { } }
        public virtual bool AlwaysExport { get { return default; } set { } }
        public virtual string ElementName { get { return default; } set { } }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets.XlsxPartsManager`0
    internal partial class XlsxPartsManager {
        public XlsxPartsManager(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Pivot { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Styles { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types
{
    using System; using System.Collections.Generic; using System.Windows; using System.Xml.Serialization; using Telerik.Windows.Documents.Extensibility.FormatProviders; using Telerik.Windows.Documents.FormatProviders.OpenXml; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types; using Telerik.Windows.Documents.Spreadsheet.Expressions; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Drawings; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Pivot; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Styles; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions; using Telerik.Windows.Documents.Spreadsheet.Formatting; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Model.Comments; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.DataBars; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.IconSets; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings; using Telerik.Windows.Documents.Spreadsheet.Model.DataValidation; using Telerik.Windows.Documents.Spreadsheet.Model.Extensibility; using Telerik.Windows.Documents.Spreadsheet.Model.Filtering; using Telerik.Windows.Documents.Spreadsheet.Model.Printing; using Telerik.Windows.Documents.Spreadsheet.Model.Shapes; using Telerik.Windows.Documents.Spreadsheet.Model.Sorting; using Telerik.Windows.Documents.Spreadsheet.Model.Sorting.Conditions; using Telerik.Windows.Documents.Spreadsheet.PropertySystem; using Telerik.Windows.Documents.Spreadsheet.Theming; using Telerik.Windows.Documents.Spreadsheet.Utilities; using Telerik.Windows.Documents.Spreadsheet.Utilities.Performance; using Telerik.Windows.Documents.TextRepresentation; using Telerik.Windows.Documents.Utilities; using Telerik.Windows.Zip;
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.CellRefRangeSequence`0
    internal partial class CellRefRangeSequence {
        public CellRefRangeSequence(params object[] args) { }
        public dynamic CellRanges { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.ConvertedOpenXmlAttribute`1
    internal partial class ConvertedOpenXmlAttribute<T> {
        public ConvertedOpenXmlAttribute(params object[] args) { }
        public dynamic Value { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.FormulaElement`0
    internal partial class FormulaElement {
        public FormulaElement(params object[] args) { }
        public dynamic InnerText { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.FormulaValue`0
    internal partial class FormulaValue : Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.IRangeValue {
        public FormulaValue(params object[] args) { }
        public Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ValueType Type { get; set; }
        public dynamic Formula { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.MaximumValue`0
    internal partial class MaximumValue : Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.IRangeValue {
        public MaximumValue(params object[] args) { }
        public Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ValueType Type { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.MinimumValue`0
    internal partial class MinimumValue : Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.IRangeValue {
        public MinimumValue(params object[] args) { }
        public Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ValueType Type { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.NumericValue`0
    internal partial class NumericValue : Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.IRangeValue {
        public NumericValue(params object[] args) { }
        public Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ValueType Type { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.PercentValue`0
    internal partial class PercentValue : Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.IRangeValue {
        public PercentValue(params object[] args) { }
        public Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ValueType Type { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.PercentileValue`0
    internal partial class PercentileValue : Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.IRangeValue {
        public PercentileValue(params object[] args) { }
        public Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ValueType Type { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.SqRefElement`0
    internal partial class SqRefElement {
        public SqRefElement(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types.XlsxConverters`0
    internal partial class XlsxConverters {
        public XlsxConverters(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Views { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Columns { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.ConditionalFormattings { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Drawings { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions
{
    using System; using System.Collections.Generic; using System.Xml.Serialization; using Telerik.Windows.Documents.Extensibility.FormatProviders; using Telerik.Windows.Documents.FormatProviders.OpenXml; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Drawings; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Pivot; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions.CellRefRange`0
    internal partial class CellRefRange {
        public CellRefRange(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions.HeaderFooterChildElementBase`0
    internal partial class HeaderFooterChildElementBase {
        public HeaderFooterChildElementBase(params object[] args) { }
        public virtual string ElementName { get { return default; } set { } }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions.WorksheetElement`0
    internal partial class WorksheetElement {
        public WorksheetElement(params object[] args) { }
        public dynamic ExportConditionalFormattingExtensions { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions.WorksheetPart`0
    internal partial class WorksheetPart {
        public WorksheetPart(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export.Layers
{
    using System; using System.Collections.Generic;
    // Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export.Layers.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic ScaleMatrix(this object value, params object[] args) { return null; }
        public static dynamic TranslateMatrix(this object value, params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Core { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Formatting
{
    using System; using System.Collections.Generic;
    // Telerik.Windows.Documents.Spreadsheet.Formatting.FormatHelper`0
     static partial class FormatHelper {
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Formatting.FormatStrings.Tree
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Spreadsheet.Formatting.FormatStrings.Tree;
    // Telerik.Windows.Documents.Spreadsheet.Formatting.FormatStrings.Tree.BuildersHelper`0
    internal partial class BuildersHelper {
        public BuildersHelper(params object[] args) { }
        public static dynamic GetCurrencyStringsForCurrentCulture(params object[] args) { return null; }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.FormulaEditor { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.History
{
    using System; using System.Collections.Generic;
    // Telerik.Windows.Documents.Spreadsheet.History.WorkbookHistory`0
     partial class WorkbookHistory {
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Layout { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Layout.Layers
{
    using System; using System.Collections.Generic; using System.IO; using System.Threading; using System.Windows; using System.Windows.Media; using Telerik.Documents.Common.Model; using Telerik.Documents.Fixed.Model.ColorSpaces; using Telerik.Documents.Media; using Telerik.Windows.Documents.Fixed.Model.Data; using Telerik.Windows.Documents.Fixed.Model.Editing; using Telerik.Windows.Documents.Fixed.Model.Graphics; using Telerik.Windows.Documents.Layout; using Telerik.Windows.Documents.Media; using Telerik.Windows.Documents.Model; using Telerik.Windows.Documents.Primitives; using Telerik.Windows.Documents.Spreadsheet.FormatProviders; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export; using Telerik.Windows.Documents.Spreadsheet.Layout; using Telerik.Windows.Documents.Spreadsheet.Layout.Layers; using Telerik.Windows.Documents.Spreadsheet.Layout.Printing; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Model.Shapes; using Telerik.Windows.Documents.Spreadsheet.Theming; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.ColumnLayoutBox`0
    internal partial class ColumnLayoutBox {
        public ColumnLayoutBox(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.FloatingChartShape`0
    internal partial class FloatingChartShape {
        public FloatingChartShape(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.GradientFillRenderable`0
    internal partial class GradientFillRenderable {
        public GradientFillRenderable(params object[] args) { }
        public dynamic BoundingRectangle { get; set; }
        public dynamic ColorScheme { get; set; }
        public dynamic GradientFill { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.GradientsRenderHelper`0
    internal partial class GradientsRenderHelper {
        public GradientsRenderHelper(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.IPdfChartRenderer`0
    public partial interface IPdfChartRenderer {
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.IShapeSource`0
    internal partial interface IShapeSource {
        bool IsLocked { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.IShapeSourceFactory`1
    internal partial interface IShapeSourceFactory<T> {
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.IconRenderHelper`0
    internal partial class IconRenderHelper {
        public IconRenderHelper(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.IconsLayer`0
    internal partial class IconsLayer {
        public IconsLayer(params object[] args) { }
        public dynamic UpdateRender(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.IconsRenderable`0
    internal partial class IconsRenderable {
        public IconsRenderable(params object[] args) { }
        public dynamic ScaleFactor { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.LinearGradientBox`0
    internal partial class LinearGradientBox {
        public LinearGradientBox(params object[] args) { }
        public System.Windows.Rect BoundingBox { get; set; }
        public dynamic Clip { get; set; }
        public dynamic Fill { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.PdfLayerBase`0
    internal partial class PdfLayerBase {
        public PdfLayerBase(params object[] args) { }
        public virtual string Name { get { return default; } set { } }
        public virtual void UpdateRenderOverride(PdfPrintWorksheetRenderUpdateContext updateContext, FixedContentEditor editor) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.PdfRenderer`1
    internal partial class PdfRenderer<T> {
        public PdfRenderer(params object[] args) { }
        protected dynamic GradientsRenderHelper { get; set; }
        protected dynamic IconRenderHelper { get; set; }
        public dynamic Editor { get; set; }
        public virtual void RenderOverride(GradientFillRenderable renderable, ViewportPaneType paneType) { }
        public virtual void RenderOverride(IconsRenderable renderable, ViewportPaneType paneType) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.PdfRowColumnHeadingRenderer`1
    internal partial class PdfRowColumnHeadingRenderer<T> {
        public PdfRowColumnHeadingRenderer(params object[] args) { }
        protected virtual System.Windows.Point CalculateTopLeft(RowColumnHeadingRenderable<ColumnLayoutBox> renderable) { return default; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.RowColumnHeadingRenderable`1
    internal partial class RowColumnHeadingRenderable<T> {
        public RowColumnHeadingRenderable(params object[] args) { }
        public dynamic Rectangle { get; set; }
        public dynamic ScaleFactor { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Layers.ViewportPaneType`0
    internal partial class ViewportPaneType {
        public ViewportPaneType(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Layout.Printing
{
    using System; using System.Collections.Generic; using System.Threading; using Telerik.Documents.Fixed.Model.ColorSpaces; using Telerik.Documents.Media; using Telerik.Windows.Documents.Layout; using Telerik.Windows.Documents.Primitives; using Telerik.Windows.Documents.Spreadsheet.Layout; using Telerik.Windows.Documents.Spreadsheet.Layout.Layers; using Telerik.Windows.Documents.Spreadsheet.Layout.Printing; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Theming;
    // Telerik.Windows.Documents.Spreadsheet.Layout.Printing.HeaderFooterRenderContext`0
    internal partial class HeaderFooterRenderContext {
        public HeaderFooterRenderContext(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Printing.PrintWorksheetRenderUpdateContext`0
    internal partial class PrintWorksheetRenderUpdateContext {
        public PrintWorksheetRenderUpdateContext(params object[] args) { }
        public virtual void ThrowIfCancellationRequested() { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Printing.RadWorksheetLayout`0
    internal partial class RadWorksheetLayout {
        public RadWorksheetLayout(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.Layout.Printing.SheetViewport`0
    internal partial class SheetViewport {
        public SheetViewport(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Linq; using Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands; using Telerik.Windows.Documents.Spreadsheet.Core; using Telerik.Windows.Documents.Spreadsheet.Expressions; using Telerik.Windows.Documents.Spreadsheet.Formatting; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.PropertySystem; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.Model.BooleanCellValue`0
     partial class BooleanCellValue {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.CellIndex`0
     partial class CellIndex {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.CellRange`0
     partial class CellRange {
        public dynamic SplitToRangesSurroundingRange(params object[] args) { return null; }
        public static dynamic GetDifference(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.CellReferenceRangeExpressionCache`0
     partial class CellReferenceRangeExpressionCache {
        public dynamic GetOrCreateExpression(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.CellSelection`0
     partial class CellSelection {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.CellStyle`0
     partial class CellStyle {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.CellStyleCollection`0
     partial class CellStyleCollection {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.CellValueBase`1
     abstract partial class CellValueBase<T> {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.CellValueFactory`0
     static partial class CellValueFactory {
        public static dynamic ToCellValue(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.CellValueFormat`0
     partial class CellValueFormat {
        public dynamic EqualsOfT(params object[] args) { return null; }
        public dynamic GetHashCodeOrZero(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.Cells`0
     partial class Cells {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ColumnCollection`0
     partial class ColumnCollection {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ColumnSelection`0
     partial class ColumnSelection {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ColumnWidth`0
     partial class ColumnWidth {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.EmptyCellValue`0
     partial class EmptyCellValue {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.FormulaCellValue`0
     partial class FormulaCellValue {
        public dynamic CloneAndTranslate(params object[] args) { return null; }
        public dynamic GetResultValueAsCellValue(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.HyperlinkCollection`0
     partial class HyperlinkCollection {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.HyperlinkInfo`0
     partial class HyperlinkInfo {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ICellValue`0
     partial interface ICellValue {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.NumberCellValue`0
     partial class NumberCellValue {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.RangePropertyValue`1
     partial class RangePropertyValue<T> {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.RowCollection`0
     partial class RowCollection {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.RowColumnCollectionBase`1
     abstract partial class RowColumnCollectionBase<T> {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.RowColumnSelectionBase`1
     abstract partial class RowColumnSelectionBase<T> {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.RowHeight`0
     partial class RowHeight {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.RowSelection`0
     partial class RowSelection {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.SpreadsheetHyperlink`0
     partial class SpreadsheetHyperlink {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.TextCellValue`0
     partial class TextCellValue {
        public dynamic GetResultValueAsString(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.Workbook`0
     partial class Workbook {
        public dynamic ResumeLayoutUpdate { get; set; }
        public dynamic SuspendLayoutUpdate { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.Worksheet`0
     partial class Worksheet {
        public dynamic InvalidateLayout(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.WorksheetCollection`0
     partial class WorksheetCollection {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.WorksheetViewState`0
     partial class WorksheetViewState {
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.ColorScales { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.ConditionValues { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.DataBars { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.IconSets { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    using System; using System.Collections.Generic; using System.Linq; using Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands; using Telerik.Windows.Documents.Spreadsheet.Core; using Telerik.Windows.Documents.Spreadsheet.Expressions; using Telerik.Windows.Documents.Spreadsheet.Formatting; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings; using Telerik.Windows.Documents.Spreadsheet.PropertySystem; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.CellBorder`0
    public partial class CellBorder {
        public CellBorder(params object[] args) { }
        public dynamic EqualsOfT(params object[] args) { return null; }
        public dynamic GetHashCodeOrZero(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.IFill`0
    public partial interface IFill {
        dynamic EqualsOfT(params object[] args);
        dynamic GetHashCodeOrZero(params object[] args);
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.OccurrencesValueContext`0
    internal partial class OccurrencesValueContext : Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ValueContext {
        public OccurrencesValueContext(params object[] args) { }
        public dynamic GetOccurrences(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.SingleArgumentConditionalFormattingRule`0
    public partial class SingleArgumentConditionalFormattingRule : Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ConditionalFormattingDxfRule {
        public SingleArgumentConditionalFormattingRule(params object[] args) { }
        internal override ConditionalFormattingDxfRule CopyOverride(Worksheet targetWorksheet, CellIndex targetIndex) { return default; }
        internal virtual List<string> Formulas { get { return default; } set { } }
        protected dynamic TranslateArgument(params object[] args) { return null; }
        protected virtual double Resolve( ICellValue value ) { return default; }
        public dynamic Argument { get; set; }
        public dynamic Formatting { get; set; }
        public dynamic GetRangeStart(params object[] args) { return null; }
        public dynamic InitializeIndices(params object[] args) { return null; }
        public dynamic RawArgument { get; set; }
        public dynamic RuleServiceLocator { get; set; }
        public dynamic StringResult { get; set; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.StandInExtensions`0
    internal static partial class StandInExtensions {
        public static dynamic EqualsOfT(this object value, params object[] args) { return null; }
        public static dynamic GetBeginningOfWeek(this object value, params object[] args) { return null; }
        public static dynamic GetHashCodeOrZero(this object value, params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.TelerikHelper`0
    internal partial class TelerikHelper {
        public TelerikHelper(params object[] args) { }
        public static dynamic CombineHashCodes(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ThemableFontFamily`0
    public partial class ThemableFontFamily {
        public ThemableFontFamily(params object[] args) { }
        public dynamic EqualsOfT(params object[] args) { return null; }
        public dynamic GetHashCodeOrZero(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ValueContext`0
    internal partial class ValueContext {
        public ValueContext(params object[] args) { }
        internal virtual void InvalidateCache() { }
        public List<double> NumValues { get; set; } = new List<double>();
        public dynamic CellRanges { get; set; }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Model.DataValidation
{
    using System; using System.Collections.Generic; using Telerik.Windows.Documents.Spreadsheet.Evaluation; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.Model.DataValidation.NumberDataValidationRuleBase`0
    public partial class NumberDataValidationRuleBase {
        public NumberDataValidationRuleBase(params object[] args) { }
        protected dynamic Guard { get; set; }
        protected virtual bool EvaluateOverride(Worksheet worksheet, int rowIndex, int columnIndex, ICellValue cellValue) { return default; }
        protected virtual bool RequireWholeNumbers { get { return default; } set { } }
        public dynamic Argument1 { get; set; }
        public dynamic Argument2 { get; set; }
        public dynamic CompareValues(params object[] args) { return null; }
        public dynamic EvaluateArgument(params object[] args) { return null; }
        public dynamic ShouldIgnore(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.DataValidation.NumberDataValidationRuleContext`0
    public partial class NumberDataValidationRuleContext {
        public NumberDataValidationRuleContext(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Model.Extensibility { internal static class NamespaceMarker { } }
namespace Telerik.Windows.Documents.Spreadsheet.Model.Shapes
{
    using System; using System.Collections.Generic;
    // Telerik.Windows.Documents.Spreadsheet.Model.Shapes.FloatingImage`0
     partial class FloatingImage {
    }
    // Telerik.Windows.Documents.Spreadsheet.Model.Shapes.ShapeCollection`1
     partial class ShapeCollection<T> {
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Model.Sorting
{
    using System; using System.Collections.Generic; using System.Windows; using Telerik.Windows.Documents.Spreadsheet.Expressions; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.PropertySystem; using Telerik.Windows.Documents.Spreadsheet.Theming;
    // Telerik.Windows.Documents.Spreadsheet.Model.Sorting.SortValue`0
    public partial class SortValue {
        public SortValue(params object[] args) { }
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.PropertySystem
{
    using System; using System.Collections.Generic; using System.Windows; using Telerik.Windows.Documents.Spreadsheet.Expressions; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.PropertySystem; using Telerik.Windows.Documents.Spreadsheet.Theming; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.PropertySystem.CellPropertyDefinitions`0
     static partial class CellPropertyDefinitions {
    }
    // Telerik.Windows.Documents.Spreadsheet.PropertySystem.CellsPropertyBag`0
     partial class CellsPropertyBag {
    }
    // Telerik.Windows.Documents.Spreadsheet.PropertySystem.DocumentTheme`0
    public partial class DocumentTheme {
        public DocumentTheme(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.PropertySystem.Sheet`0
    public partial class Sheet {
        public Sheet(params object[] args) { }
    }
    // Telerik.Windows.Documents.Spreadsheet.PropertySystem.ThemableColor`0
    public partial class ThemableColor {
        public ThemableColor(params object[] args) { }
        public dynamic EqualsOfT(params object[] args) { return null; }
        public dynamic GetHashCodeOrZero(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.PropertySystem.WorksheetPropertyBagBase`0
     partial class WorksheetPropertyBagBase {
    }
}
namespace Telerik.Windows.Documents.Spreadsheet.Utilities
{
    using System; using System.Collections.Generic; using System.Collections.ObjectModel; using System.Linq; using Telerik.Documents.Common.Model; using Telerik.Windows.Documents.Extensibility.FormatProviders; using Telerik.Windows.Documents.FormatProviders.OpenXml.Export; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core; using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements; using Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands; using Telerik.Windows.Documents.Spreadsheet.Core; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Styles; using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types; using Telerik.Windows.Documents.Spreadsheet.Formatting; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.Model.Comments; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.DataBars; using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.IconSets; using Telerik.Windows.Documents.Spreadsheet.Model.Shapes; using Telerik.Windows.Documents.Spreadsheet.Utilities;
    // Telerik.Windows.Documents.Spreadsheet.Utilities.Guard`0
    internal partial class Guard {
        public Guard(params object[] args) { }
        public static dynamic ThrowExceptionIfNull(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Utilities.LocalizableException`0
    public partial class LocalizableException {
        public LocalizableException(params object[] args) { }
        public virtual string Message { get { return default; } set { } }
    }
    // Telerik.Windows.Documents.Spreadsheet.Utilities.SpreadsheetCultureHelper`0
     partial class SpreadsheetCultureHelper {
        public static dynamic PrepareFormulaValue(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Spreadsheet.Utilities.SpreadsheetDefaultValues`0
     static partial class SpreadsheetDefaultValues {
    }
    // Telerik.Windows.Documents.Spreadsheet.Utilities.UnitHelper`0
     static partial class UnitHelper {
    }
}
namespace Telerik.Windows.Documents.TextRepresentation
{
    using System; using System.Collections.Generic; using System.ComponentModel; using System.IO; using System.Linq; using System.Windows; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import; using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities; using Telerik.Windows.Documents.Fixed.FormatProviders.Text; using Telerik.Windows.Documents.Fixed.Model.Actions; using Telerik.Windows.Documents.Fixed.Model.Annotations; using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs; using Telerik.Windows.Documents.Fixed.Model.Collections; using Telerik.Windows.Documents.Fixed.Model.Common; using Telerik.Windows.Documents.Fixed.Model.InteractiveForms; using Telerik.Windows.Documents.Fixed.Model.Navigation; using Telerik.Windows.Documents.Fixed.Search; using Telerik.Windows.Documents.Fixed.Selection; using Telerik.Windows.Documents.Fixed.Text; using Telerik.Windows.Documents.Spreadsheet.Expressions; using Telerik.Windows.Documents.Spreadsheet.Model; using Telerik.Windows.Documents.Spreadsheet.PropertySystem; using Telerik.Windows.Documents.Spreadsheet.Theming; using Telerik.Windows.Documents.TextRepresentation; using Telerik.Windows.Documents.Utilities;
    // Telerik.Windows.Documents.TextRepresentation.ISimpleTextDocument`0
    public partial interface ISimpleTextDocument {
    }
}
namespace Telerik.Windows.Documents.Utilities
{
    using System; using System.Collections.Generic; using System.IO; using System.IO.Compression; using System.Text; using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.Data;
    // Telerik.Windows.Documents.Utilities.WriterBase`0
    internal partial class WriterBase {
        public WriterBase(params object[] args) { }
        protected dynamic WriteBE(params object[] args) { return null; }
        public dynamic Write(params object[] args) { return null; }
    }
    // Telerik.Windows.Documents.Utilities.ZipArchive`0
    internal partial class ZipArchive : System.IDisposable {
        public ZipArchive(params object[] args) { }
        public dynamic Entries { get; set; }
        public dynamic GetEntry(params object[] args) { return null; }
        public void Dispose() { }
    }
    // Telerik.Windows.Documents.Utilities.ZipArchiveEntry`0
    internal partial class ZipArchiveEntry {
        public ZipArchiveEntry(params object[] args) { }
        public dynamic FullName { get; set; }
    }
    // Telerik.Windows.Documents.Utilities.ZipArchiveMode`0
    internal partial class ZipArchiveMode {
        public ZipArchiveMode(params object[] args) { }
        public static dynamic Read { get; set; }
    }
}
namespace Telerik.Windows.Zip
{
    using System; using System.Collections.Generic; using System.Diagnostics.CodeAnalysis; using System.IO;
    // Telerik.Windows.Zip.CentralDirectoryHeader`0
    internal partial class CentralDirectoryHeader : Telerik.Windows.Zip.FileHeaderBase {
        public CentralDirectoryHeader(params object[] args) { }
        public dynamic LocalHeaderOffset { get; set; }
    }
    // Telerik.Windows.Zip.DefaultPlatformManager`0
    internal partial class DefaultPlatformManager : Telerik.Windows.Zip.IPlatformManager {
        public DefaultPlatformManager(params object[] args) { }
    }
    // Telerik.Windows.Zip.ExtraFieldBase`0
    internal partial class ExtraFieldBase {
        public ExtraFieldBase(params object[] args) { }
        protected virtual byte[] GetBlock() { return default; }
        protected virtual ushort HeaderId { get { return default; } set { } }
        protected virtual void ParseBlock(byte[] extraData) { }
    }
    // Telerik.Windows.Zip.FileHeaderBase`0
    internal partial class FileHeaderBase {
        public FileHeaderBase(params object[] args) { }
        public dynamic CompressedSize { get; set; }
        public dynamic ExtraFieldsData { get; set; }
        public dynamic UncompressedSize { get; set; }
    }
    // Telerik.Windows.Zip.IPlatformManager`0
    public partial interface IPlatformManager {
    }
    // Telerik.Windows.Zip.LocalFileHeader`0
    internal partial class LocalFileHeader : Telerik.Windows.Zip.FileHeaderBase {
        public LocalFileHeader(params object[] args) { }
    }
    // Telerik.Windows.Zip.LzmaRangeBitDecoder`0
    internal partial class LzmaRangeBitDecoder {
        public LzmaRangeBitDecoder(params object[] args) { }
        public dynamic Decode(params object[] args) { return null; }
        public dynamic Init(params object[] args) { return null; }
    }
    // Telerik.Windows.Zip.LzmaRangeDecoder`0
    internal partial class LzmaRangeDecoder {
        public LzmaRangeDecoder(params object[] args) { }
        public dynamic CheckInputRequired(params object[] args) { return null; }
        public dynamic InputRequired { get; set; }
    }
    // Telerik.Windows.Zip.OperationStream`0
    internal partial class OperationStream {
        public OperationStream(params object[] args) { }
        internal virtual int FooterSize { get { return default; } set { } }
        protected virtual void Dispose(bool disposing) { }
        public dynamic Mode { get; set; }
        public dynamic Transform { get; set; }
    }
}
namespace VistaDB.DDA
{
    using System; using System.Collections.Generic;
    // VistaDB.DDA.IVistaDBDDAEventDelegate`0
    public partial interface IVistaDBDDAEventDelegate {
    }
    // VistaDB.DDA.IVistaDBDatabaseObject`0
    public partial interface IVistaDBDatabaseObject {
    }
    // VistaDB.DDA.IVistaDBRow`0
    public partial interface IVistaDBRow {
    }
}
