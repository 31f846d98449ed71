/*
 * Declares a two-value Origin and the token kinds a reader tells apart. These cover primitive
 * values, array and dictionary delimiters, and structural markers such as XRef, streams and
 * indirect objects.
 */
namespace Telerik.Windows.Documents.Core.PostScript.Data
{
    internal enum Origin
    {
        Begin,
        End
    }

    internal enum Token
    {
        Operator,
        Integer,
        Real,
        Name,
        ArrayStart,
        ArrayEnd,
        Unknown,
        Keyword,
        String,
        Boolean,
        DictionaryStart,
        Null,
        EndOfFile,
        DictionaryEnd,
        StartXRef,
        XRef,
        StreamStart,
        StreamEnd,
        IndirectObjectStart,
        IndirectObjectEnd,
        IndirectReference,
        Trailer
    }
}
