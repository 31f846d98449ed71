// Stands in for the QR and DataMatrix tables and encoder pieces of the barcode library:
// QR modes, block layout, character tables, ECI character sets and the DataMatrix (ECC200)
// encoder, which hands the work to ZXing.Net.
using System;
using System.Collections.Generic;
using System.Text;
using ZXing;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;

namespace QUARIZA.Telerik.Barcode.Symbology
{
    /// <summary>
    /// QR mode indicators 0001, 0010, 0100 and 1000.
    /// </summary>
    public enum CodeMode
    {
        Numeric = 1,
        Alphanumeric = 2,
        Byte = 4,
        Kanji = 8,
    }

    /// <summary>
    /// Data codewords per block for the two block groups of one QR version and level.
    /// </summary>
    public class CodeWordsBlockInfo
    {
        public CodeWordsBlockInfo(int firstBlockCount, int firstDataCodeWords, int secondBlockCount, int secondBlockCodeWords)
        {
            this.FirstBlockCount = firstBlockCount;
            this.FirstDataCodeWords = firstDataCodeWords;
            this.SecondBlockCount = secondBlockCount;
            this.SecondBlockCodeWords = secondBlockCodeWords;
        }

        public int FirstBlockCount { get; }

        public int FirstDataCodeWords { get; }

        public int SecondBlockCount { get; }

        public int SecondBlockCodeWords { get; }
    }

    /// <summary>
    /// The 45 QR alphanumeric characters; Value is the index as a string.
    /// </summary>
    public class AlphaNumeric
    {
        public AlphaNumeric()
        {
            const string Characters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";
            this.Encoding = new List<KeyValuePair<char, string>>();
            for (int i = 0; i < Characters.Length; i++)
            {
                this.Encoding.Add(new KeyValuePair<char, string>(Characters[i], i.ToString()));
            }
        }

        public List<KeyValuePair<char, string>> Encoding { get; }
    }

    /// <summary>
    /// QR byte mode read as Latin-1; Value is the byte as a decimal string.
    /// </summary>
    public class ByteMode2D
    {
        public ByteMode2D()
        {
            this.Encoding = new List<KeyValuePair<char, string>>();
            for (int i = 0; i < 256; i++)
            {
                this.Encoding.Add(new KeyValuePair<char, string>((char)i, i.ToString()));
            }
        }

        public List<KeyValuePair<char, string>> Encoding { get; }
    }

    /// <summary>
    /// Parallel tables of byte codes and the Unicode code points they stand for, both as upper-case
    /// hex, read from the platform's code page. Bytes the code page does not map are left out; a code
    /// page the platform lacks keeps only the shared ASCII half.
    /// </summary>
    public abstract class ECIBase
    {
        protected ECIBase(int codePage)
        {
            this.EncodedValues = new List<string>();
            this.UnicodeValues = new List<string>();
            Encoding encoding = null;
            try
            {
                encoding = Encoding.GetEncoding(codePage, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
            }
            catch (NotSupportedException)
            {
            }
            catch (ArgumentException)
            {
            }

            for (int b = 0; b < 256; b++)
            {
                string text;
                try
                {
                    text = encoding != null ? encoding.GetString(new[] { (byte)b }) : (b < 128 ? ((char)b).ToString() : null);
                }
                catch (DecoderFallbackException)
                {
                    text = null;
                }

                if (text != null && text.Length == 1)
                {
                    this.EncodedValues.Add(b.ToString("X2"));
                    this.UnicodeValues.Add(((int)text[0]).ToString("X4"));
                }
            }
        }

        public List<string> EncodedValues { get; }

        public List<string> UnicodeValues { get; }
    }

    public class ISO8859_1 : ECIBase { public ISO8859_1() : base(28591) { } }
    public class ISO646US : ECIBase { public ISO646US() : base(20127) { } }
    public class ISO8859_11Thai : ECIBase { public ISO8859_11Thai() : base(874) { } }
    public class ISO8859_13 : ECIBase { public ISO8859_13() : base(28603) { } }
    public class ISO8859_15 : ECIBase { public ISO8859_15() : base(28605) { } }
    public class ISO8859_1Eng : ECIBase { public ISO8859_1Eng() : base(28591) { } }
    public class ISO8859_2ECEuropean : ECIBase { public ISO8859_2ECEuropean() : base(28592) { } }
    public class ISO8859_3Latin : ECIBase { public ISO8859_3Latin() : base(28593) { } }
    public class ISO8859_4Baltic : ECIBase { public ISO8859_4Baltic() : base(28594) { } }
    public class ISO8859_5Cyrillic : ECIBase { public ISO8859_5Cyrillic() : base(28595) { } }
    public class ISO8859_6Arabic : ECIBase { public ISO8859_6Arabic() : base(28596) { } }
    public class ISO8859_7Greek : ECIBase { public ISO8859_7Greek() : base(28597) { } }
    public class ISO8859_8Hebrew : ECIBase { public ISO8859_8Hebrew() : base(28598) { } }
    public class ISO8859_9Turkish : ECIBase { public ISO8859_9Turkish() : base(28599) { } }

    /// <summary>
    /// AsciiGS1 is ASCII after a leading FNC1 codeword.
    /// </summary>
    public enum Encodation
    {
        Ascii,
        AsciiGS1,
    }

    public enum SymbolSize
    {
        SquareAuto,
    }

    /// <summary>
    /// ECC200 encoder. RawData[x, y] holds the module at column w-1-x, row h-1-y, i.e. the symbol
    /// turned 180 degrees, which is how DataMatrix draws it upright.
    /// </summary>
    public class DmtxEncode
    {
        private readonly Encodation encodation;

        public DmtxEncode(Encodation encodation, SymbolSize symbolSize)
        {
            this.encodation = encodation;
            this.RawData = new bool[0, 0];
        }

        public bool[,] RawData { get; private set; }

        /// <summary>
        /// Bytes are taken one character each. In Ascii a leading 0xE8 is the FNC1 codeword (232).
        /// </summary>
        public void EncodeDataMatrix(byte[] data)
        {
            var hints = new Dictionary<EncodeHintType, object>
            {
                { EncodeHintType.DATA_MATRIX_SHAPE, SymbolShapeHint.FORCE_SQUARE },
                { EncodeHintType.DATA_MATRIX_DEFAULT_ENCODATION, ZXing.Datamatrix.Encoder.Encodation.ASCII },
            };
            string contents = Encoding.GetEncoding(28591).GetString(data);
            if (this.encodation == Encodation.Ascii && data.Length > 0 && data[0] == 0xE8)
            {
                // ZXing writes a leading group separator as FNC1.
                contents = "\u001D" + contents.Substring(1);
                hints.Add(EncodeHintType.GS1_FORMAT, true);
            }

            var matrix = new DataMatrixWriter().encode(contents, BarcodeFormat.DATA_MATRIX, 0, 0, hints);
            int width = matrix.Width;
            int height = matrix.Height;
            this.RawData = new bool[width, height];
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    this.RawData[x, y] = matrix[width - 1 - x, height - 1 - y];
                }
            }
        }
    }
}
