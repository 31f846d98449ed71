using System;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// The glyph ordering specified is designated 
    /// the Macintosh standard order; it is the ordering that was originally defined for Macintosh system software 
    /// and is used in standard Apple fonts such as Helvetica.
    /// </summary>
    internal class PostFormat1 : Post
    {
        private const int Version = 1;

        public PostFormat1(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public override ushort GetGlyphId(string name)
        {
            ushort glyphId;

            if (Post.macintoshStandardOrderGlyphIds.TryGetValue(name, out glyphId))
            {
                return glyphId;
            }

            return 0;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            // version number read by base class
            base.Read(reader);
        }

        public override void Write(FontWriter writer)
        {
            writer.WriteFixed(Version);

            base.Write(writer);
        }
    }

    /// <summary>
    /// This version is used for fonts that either do not have their name list (format 3) or for CFF-based OpenType fonts. The names 'post' table contains information that is not required by the Open-Type specification.
    /// </summary>
    internal class PostFormat3 : Post
    {
        private const int Version = 3;

        public PostFormat3(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public override ushort GetGlyphId(string name)
        {
            return 0;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            // version number read by base class
            base.Read(reader);
        }

        public override void Write(FontWriter writer)
        {
            writer.WriteFixed(Version);

            base.Write(writer);
        }
    }
}
