/*
 * Extends the base keyword set so the indirect-object start keyword "obj" is also recognized.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords
{
    class ExtendedKeywordCollection : KeywordCollection
    {
        public ExtendedKeywordCollection()
        {
            this.RegisterKeyword(new IndirectObjectStartKeyword());
        }
    }
}
