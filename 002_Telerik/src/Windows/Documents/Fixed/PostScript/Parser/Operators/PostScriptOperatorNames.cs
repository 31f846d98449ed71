/*
 * Keywords that open and close the sections of a CMap. The bfchar and bfrange sections hold
 * Unicode mappings, cidchar and cidrange hold CID mappings, and notdefchar and notdefrange hold
 * fallback CIDs. These sections line up with the Add methods of ICMapTable, and each begin keyword
 * has a matching end keyword.
 */
namespace Telerik.Windows.Documents.Fixed.PostScript.Parser.Operators
{
    static class PostScriptOperatorNames
    {
        public const string BeginBFChar = "beginbfchar";

        public const string EndBFChar = "endbfchar";

        public const string BeginBFRange = "beginbfrange";

        public const string EndBFRange = "endbfrange";

        public const string BeginCIDChar = "begincidchar";

        public const string EndCIDChar = "endcidchar";

        public const string BeginCIDRange = "begincidrange";

        public const string EndCIDRange = "endcidrange";

        public const string BeginNotDefChar = "beginnotdefchar";

        public const string EndNotDefChar = "endnotdefchar";

        public const string BeginNotDefRange = "beginnotdefrange";

        public const string EndNotDefRange = "endnotdefrange";

        /// <summary>
        /// Code space ranges feed AddCodeSpaceRange; they give the code bytes that character codes
        /// may take.
        /// </summary>
        public const string BeginCodeSpaceRange = "begincodespacerange";

        public const string EndCodeSpaceRange = "endcodespacerange";
    }
}
