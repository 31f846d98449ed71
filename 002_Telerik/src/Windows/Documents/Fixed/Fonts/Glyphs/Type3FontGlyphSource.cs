/*
 * Holds the drawing content of one Type 3 font glyph together with its metrics, bounding boxes and
 * matrix. It acts as a content root with no parent and no annotation support, so its elements are
 * collected like page content. Its size is taken from the glyph bounding box.
 */
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Common;
namespace Telerik.Windows.Documents.Fixed.Fonts.Glyphs
{
    internal class Type3FontGlyphSource : IContentRootElement
    {
        readonly ContentElementCollection content;
        public Type3FontGlyphSource()
        {
            // Passing this object makes it the owner of the collection's elements.
            this.content = new ContentElementCollection(this);
        }
        public ContentElementCollection Content
        {
            get
            {
                return this.content;
            }
        }
        public IFixedDocumentElement Parent
        {
            get
            {
                return null;
            }
        }
        public Size Size
        {
            get
            {
                // Until GlyphBoundingBox is set, the result is Size.Empty, whose width and height
                // are negative infinity rather than zero.
                return this.GlyphBoundingBox != null ? this.GlyphBoundingBox.Value.Size : Size.Empty;
            }
        }
        public bool SupportsAnnotations
        {
            get
            {
                return false;
            }
        }
        public AnnotationCollection Annotations
        {
            get
            {
                // Returns null rather than an empty collection, matching SupportsAnnotations being
                // false.
                return null;
            }
        }
        internal Rect? FontBoundingBox { get; set; }
        internal Matrix FontMatrix { get; set; }
        internal Rect? GlyphBoundingBox { get; set; }
        internal bool IsColored { get; set; }
        internal double Width { get; set; }
    }
}
