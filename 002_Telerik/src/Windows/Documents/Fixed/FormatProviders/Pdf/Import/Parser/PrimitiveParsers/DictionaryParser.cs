/*
 * Builds PDF dictionaries from tokens collected between Start and End. It counts open
 * dictionaries, so an End with none open does nothing.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PrimitiveParsers
{
    class DictionaryParser
    {
        private int nestedDictionariesCounters;
        private readonly PostScriptReader parser;

        public DictionaryParser(PostScriptReader parser)
        {
            Guard.ThrowExceptionIfNull(parser, "parser");

            this.nestedDictionariesCounters = 0;
            this.parser = parser;
        }

        public void Start()
        {
            this.nestedDictionariesCounters += 1;
            this.parser.PushCollection();
        }

        public void End()
        {
            if (this.nestedDictionariesCounters > 0)
            {
                this.nestedDictionariesCounters -= 1;

                Stack<IPdfPrimitive> value = this.parser.PopCollection();
                PdfDictionary dictionary = new PdfDictionary();
                // Pairs pop as value then key, since the last pair pushed is on top. An odd token
                // count makes the second Pop throw on an empty stack, and a non-name key fails the
                // cast. With a duplicate key, the value earliest in the source wins because it is
                // assigned last.
                while (value.Count > 0)
                {
                    IPdfPrimitive primitive = value.Pop();
                    IPdfPrimitive nameToken = value.Pop();

                    PdfName name = (PdfName)nameToken;
                    dictionary[name.Value] = primitive;
                }

                this.parser.PushToken(dictionary);
            }
        }
    }
}
