/*
 * Font table that records its offset and reads and writes itself.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal interface ITable
    {
        long Offset { get; set; }

        void Read(OpenTypeFontReader reader);

        void Write(FontWriter writer);
    }
}
