using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Utils;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.Utils
{
    /// <summary>
    /// Holds all glyphs for the arabic language and can provide a <see cref="GlyphForm"/> by character key.
    /// </summary>
    internal static class ArabicGlyphHelper
    {
        /// <summary>
        /// Keyed by the escape text of a base letter; the static constructor fills it once and
        /// afterwards it is only read.
        /// </summary>
        private static readonly Dictionary<string, ContextualGlyph> arabicContextualGlyphs = new Dictionary<string, ContextualGlyph>();
        /// <summary>
        /// These are verbatim strings, so each entry is the six-character text backslash, u and
        /// four hex digits, which is exactly what GetKey returns; lookups are linear Contains
        /// scans.
        /// </summary>
        private static readonly string[] harakatGlyphs = new string[] {
                                                                          @"\u064B", 
                                                                          @"\u064C", 
                                                                          @"\u064D", 
                                                                          @"\u064E", 
                                                                          @"\u064F", 
                                                                          @"\u0650", 
                                                                          @"\u0651", 
                                                                          @"\u0652", 
                                                                          @"\u0653", 
                                                                          @"\u0654", 
                                                                          @"\u0655", 
                                                                          @"\u0656", 
                                                                          @"\u0657", 
                                                                          @"\u0658", 
                                                                          @"\u0659", 
                                                                          @"\u065A", 
                                                                          @"\u065B", 
                                                                          @"\u065C", 
                                                                          @"\u0670"
                                                                      };
        /// <summary>
        /// Compared as escape text, like the harakat entries; a tatweel sets the join flag to true
        /// and counts as a joinable next character.
        /// </summary>
        private static readonly string tatweel = @"\u0640";

        static ArabicGlyphHelper()
        {
            // Runs before the class is first used; a duplicate key in the table would make Add
            // throw here, and the error would surface as a TypeInitializationException.
            RegisterArabicContextualGlyphs();
        }

        /// <summary>
        /// Returns array of <see cref="GlyphForm"/> for the specified <paramref name="span"/> using arabic glyph callibration.
        /// </summary>
        internal static GlyphForm[] GetArabicGlyphForms(string span)
        {
            // A null span throws on this line, and an empty span yields an empty array.
            int length = span.Length;

            GlyphForm[] glyphFormPositions = new GlyphForm[length];
            // True when the last letter seen joins to the following one; harakat leave the flag as
            // it is, so a mark does not break a join.
            bool prevCharConnects = false;
            for (int i = 0; i < length; i++)
            {
                int glyphLength;

                ContextualGlyph matchingGlyph = GetContextualGlyph(span, i, out glyphLength);
                // GetContextualGlyph always reports a length of 1, so this step leaves i
                // unchanged; a longer match would move i to the last character of that match.
                i = i + (glyphLength - 1);

                if (matchingGlyph != null)
                {
                    if (length == 1)
                    {
                        // A lone letter has no neighbours to join, so it is Isolated.
                        glyphFormPositions[i] = GlyphForm.Isolated;
                    }
                    else if (i == 0)
                    {
                        // The first character of a longer span gets Initial without any check of
                        // the next character or of ConnectsToNext.
                        glyphFormPositions[i] = GlyphForm.Initial;
                    }
                    else if (i == length - 1 || !GetIsNextCharContextual(span, i))
                    {
                        // Nothing joinable follows, so the letter is Final if the previous letter
                        // joins into it and Isolated otherwise; the i == length - 1 test also
                        // keeps GetIsNextCharContextual from reading past the end.
                        if (prevCharConnects)
                        {
                            glyphFormPositions[i] = GlyphForm.Final;
                        }
                        else
                        {
                            glyphFormPositions[i] = GlyphForm.Isolated;
                        }
                    }
                    else if (prevCharConnects)
                    {
                        // Between two joinable neighbours, a letter that joins forward is Medial,
                        // and a one- or two-form letter only takes the join from the previous
                        // side, so it is Final.
                        if (matchingGlyph.ConnectsToNext)
                        {
                            glyphFormPositions[i] = GlyphForm.Medial;
                        }
                        else
                        {
                            glyphFormPositions[i] = GlyphForm.Final;
                        }
                    }
                    else
                    {
                        // The previous character does not join but the next one can, so this
                        // letter starts a new joined run.
                        glyphFormPositions[i] = GlyphForm.Initial;
                    }

                    // Example with three four-form letters: at i=0 the letter gets Initial and
                    // sets the flag; at i=1 the next letter is joinable and the flag is set, so
                    // Medial; at i=2 the letter is last and the flag is set, so Final.
                    prevCharConnects = matchingGlyph.ConnectsToNext;
                }
                else if (GetIsHaracatGlyph(span[i]))
                {
                    // Harakat get Undefined and leave prevCharConnects as it was, so the letter
                    // after a mark still sees the join from the letter before it.
                    glyphFormPositions[i] = GlyphForm.Undefined;
                }
                else if (GetIsTatweel(span[i]))
                {
                    // A tatweel passes the join on to the next letter.
                    prevCharConnects = true;
                    glyphFormPositions[i] = GlyphForm.Undefined;
                }
                else
                {
                    // Any other character, for example a space or a Latin letter, breaks the join
                    // and is reported as Isolated.
                    prevCharConnects = false;
                    glyphFormPositions[i] = GlyphForm.Isolated;
                }
            }

            return glyphFormPositions;
        }

        /// <summary>
        /// Is the specified character a Harakat glyph.
        /// </summary>
        private static bool GetIsHaracatGlyph(char ch)
        {
            // The char is turned into escape text because the harakat array stores text, not
            // characters.
            string hex = GetKey(ch);

            return harakatGlyphs.Contains(hex);
        }

        private static bool GetIsTatweel(char ch)
        {
            string hex = GetKey(ch);

            return hex == tatweel;
        }

        /// <summary>
        /// Requires index + 1 to be inside the span; GetArabicGlyphForms ensures this with its i ==
        /// length - 1 test.
        /// </summary>
        private static bool GetIsNextCharContextual(string span, int index)
        {
            char nextSpan = span[index + 1];
            string nextChar = GetKey(nextSpan);

            bool isLastChar = index == span.Length - 2;

            // Harakat after the letter are skipped by recursing one position on, unless the mark
            // is the last character, in which case the mark itself is judged below.
            if (!isLastChar && harakatGlyphs.Contains(nextChar))
            {
                return GetIsNextCharContextual(span, index + 1);
            }

            // The next character counts only when UnicodeRange reports it as right-to-left and it
            // is a registered letter or a tatweel; other right-to-left characters and all
            // left-to-right ones give false.
            if (UnicodeRange.IsRightToLeftCharcode(nextSpan))
            {
                if (!arabicContextualGlyphs.ContainsKey(nextChar))
                {
                    return nextChar == tatweel;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Registers the contextual glyphs for the arabic language.
        /// The information is combined from:
        /// <see href="http://www.unicode.org/charts/PDF/U0600.pdf"/>
        /// and <see href="http://unicode.org/Public/11.0.0/ucd/ArabicShaping.txt"/>
        /// </summary>
        private static void RegisterArabicContextualGlyphs()
        {
            // Arguments are in the order isolated, final, initial, medial, and their count also
            // sets ConnectsToNext, so letters given one or two forms never join to the next
            // letter.
            arabicContextualGlyphs.Add(@"\u0621", new ContextualGlyph(@"\uFE80"));
            arabicContextualGlyphs.Add(@"\u0622", new ContextualGlyph(@"\uFE81", @"\uFE82"));
            arabicContextualGlyphs.Add(@"\u0623", new ContextualGlyph(@"\uFE83", @"\uFE84"));
            arabicContextualGlyphs.Add(@"\u0624", new ContextualGlyph(@"\uFE85", @"\uFE86"));
            arabicContextualGlyphs.Add(@"\u0625", new ContextualGlyph(@"\uFE87", @"\uFE88"));
            arabicContextualGlyphs.Add(@"\u0626", new ContextualGlyph(@"\uFE89", @"\uFE8A", @"\uFE8B", @"\uFE8C"));
            arabicContextualGlyphs.Add(@"\u0627", new ContextualGlyph(@"\uFE8D", @"\uFE8E"));
            arabicContextualGlyphs.Add(@"\u0628", new ContextualGlyph(@"\uFE8F", @"\uFE90", @"\uFE91", @"\uFE92"));
            arabicContextualGlyphs.Add(@"\u0629", new ContextualGlyph(@"\uFE93", @"\uFE94"));
            arabicContextualGlyphs.Add(@"\u062A", new ContextualGlyph(@"\uFE95", @"\uFE96", @"\uFE97", @"\uFE98"));
            arabicContextualGlyphs.Add(@"\u062B", new ContextualGlyph(@"\uFE99", @"\uFE9A", @"\uFE9B", @"\uFE9C"));
            arabicContextualGlyphs.Add(@"\u062C", new ContextualGlyph(@"\uFE9D", @"\uFE9E", @"\uFE9F", @"\uFEA0"));
            arabicContextualGlyphs.Add(@"\u062D", new ContextualGlyph(@"\uFEA1", @"\uFEA2", @"\uFEA3", @"\uFEA4"));
            arabicContextualGlyphs.Add(@"\u062E", new ContextualGlyph(@"\uFEA5", @"\uFEA6", @"\uFEA7", @"\uFEA8"));
            arabicContextualGlyphs.Add(@"\u062F", new ContextualGlyph(@"\uFEA9", @"\uFEAA"));
            arabicContextualGlyphs.Add(@"\u0630", new ContextualGlyph(@"\uFEAB", @"\uFEAC"));
            arabicContextualGlyphs.Add(@"\u0631", new ContextualGlyph(@"\uFEAD", @"\uFEAE"));
            arabicContextualGlyphs.Add(@"\u0632", new ContextualGlyph(@"\uFEAF", @"\uFEB0"));
            arabicContextualGlyphs.Add(@"\u0633", new ContextualGlyph(@"\uFEB1", @"\uFEB2", @"\uFEB3", @"\uFEB4"));
            arabicContextualGlyphs.Add(@"\u0634", new ContextualGlyph(@"\uFEB5", @"\uFEB6", @"\uFEB7", @"\uFEB8"));
            arabicContextualGlyphs.Add(@"\u0635", new ContextualGlyph(@"\uFEB9", @"\uFEBA", @"\uFEBB", @"\uFEBC"));
            arabicContextualGlyphs.Add(@"\u0636", new ContextualGlyph(@"\uFEBD", @"\uFEBE", @"\uFEBF", @"\uFEC0"));
            arabicContextualGlyphs.Add(@"\u0637", new ContextualGlyph(@"\uFEC1", @"\uFEC2", @"\uFEC3", @"\uFEC4"));
            arabicContextualGlyphs.Add(@"\u0638", new ContextualGlyph(@"\uFEC5", @"\uFEC6", @"\uFEC7", @"\uFEC8"));
            arabicContextualGlyphs.Add(@"\u0639", new ContextualGlyph(@"\uFEC9", @"\uFECA", @"\uFECB", @"\uFECC"));
            arabicContextualGlyphs.Add(@"\u063A", new ContextualGlyph(@"\uFECD", @"\uFECE", @"\uFECF", @"\uFED0"));
            arabicContextualGlyphs.Add(@"\u0641", new ContextualGlyph(@"\uFED1", @"\uFED2", @"\uFED3", @"\uFED4"));
            arabicContextualGlyphs.Add(@"\u0642", new ContextualGlyph(@"\uFED5", @"\uFED6", @"\uFED7", @"\uFED8"));
            arabicContextualGlyphs.Add(@"\u0643", new ContextualGlyph(@"\uFED9", @"\uFEDA", @"\uFEDB", @"\uFEDC"));
            arabicContextualGlyphs.Add(@"\u0644", new ContextualGlyph(@"\uFEDD", @"\uFEDE", @"\uFEDF", @"\uFEE0"));
            arabicContextualGlyphs.Add(@"\u0645", new ContextualGlyph(@"\uFEE1", @"\uFEE2", @"\uFEE3", @"\uFEE4"));
            arabicContextualGlyphs.Add(@"\u0646", new ContextualGlyph(@"\uFEE5", @"\uFEE6", @"\uFEE7", @"\uFEE8"));
            arabicContextualGlyphs.Add(@"\u0647", new ContextualGlyph(@"\uFEE9", @"\uFEEA", @"\uFEEB", @"\uFEEC"));
            arabicContextualGlyphs.Add(@"\u0648", new ContextualGlyph(@"\uFEED", @"\uFEEE"));
            arabicContextualGlyphs.Add(@"\u0649", new ContextualGlyph(@"\uFEEF", @"\uFEF0"));
            arabicContextualGlyphs.Add(@"\u064A", new ContextualGlyph(@"\uFEF1", @"\uFEF2", @"\uFEF3", @"\uFEF4"));

            // The same argument-count rule holds for these entries; the order of insertion has no
            // effect on lookups.
            arabicContextualGlyphs.Add(@"\u0671", new ContextualGlyph(@"\uFB50", @"\uFB51"));
            arabicContextualGlyphs.Add(@"\u0679", new ContextualGlyph(@"\uFB66", @"\uFB67", @"\uFB68", @"\uFB69"));
            arabicContextualGlyphs.Add(@"\u067A", new ContextualGlyph(@"\uFB5E", @"\uFB5F", @"\uFB60", @"\uFB61"));
            arabicContextualGlyphs.Add(@"\u067B", new ContextualGlyph(@"\uFB52", @"\uFB53", @"\uFB54", @"\uFB55"));
            arabicContextualGlyphs.Add(@"\u067E", new ContextualGlyph(@"\uFB56", @"\uFB57", @"\uFB58", @"\uFB59"));
            arabicContextualGlyphs.Add(@"\u067F", new ContextualGlyph(@"\uFB62", @"\uFB63", @"\uFB64", @"\uFB65"));
            arabicContextualGlyphs.Add(@"\u0680", new ContextualGlyph(@"\uFB5A", @"\uFB5B", @"\uFB5C", @"\uFB5D"));
            arabicContextualGlyphs.Add(@"\u0683", new ContextualGlyph(@"\uFB76", @"\uFB77", @"\uFB78", @"\uFB79"));
            arabicContextualGlyphs.Add(@"\u0684", new ContextualGlyph(@"\uFB72", @"\uFB73", @"\uFB74", @"\uFB75"));
            arabicContextualGlyphs.Add(@"\u0686", new ContextualGlyph(@"\uFB7A", @"\uFB7B", @"\uFB7C", @"\uFB7D"));
            arabicContextualGlyphs.Add(@"\u0687", new ContextualGlyph(@"\uFB7E", @"\uFB7F", @"\uFB80", @"\uFB81"));
            arabicContextualGlyphs.Add(@"\u0688", new ContextualGlyph(@"\uFB88", @"\uFB89"));
            arabicContextualGlyphs.Add(@"\u068C", new ContextualGlyph(@"\uFB84", @"\uFB85"));
            arabicContextualGlyphs.Add(@"\u068D", new ContextualGlyph(@"\uFB82", @"\uFB83"));
            arabicContextualGlyphs.Add(@"\u068E", new ContextualGlyph(@"\uFB86", @"\uFB87"));
            arabicContextualGlyphs.Add(@"\u0691", new ContextualGlyph(@"\uFB8C", @"\uFB8D"));
            arabicContextualGlyphs.Add(@"\u0698", new ContextualGlyph(@"\uFB8A", @"\uFB8B"));
            arabicContextualGlyphs.Add(@"\u06A4", new ContextualGlyph(@"\uFB6A", @"\uFB6B", @"\uFB6C", @"\uFB6D"));
            arabicContextualGlyphs.Add(@"\u06A6", new ContextualGlyph(@"\uFB6E", @"\uFB6F", @"\uFB70", @"\uFB71"));
            arabicContextualGlyphs.Add(@"\u06A9", new ContextualGlyph(@"\uFB8E", @"\uFB8F", @"\uFB90", @"\uFB91"));
            arabicContextualGlyphs.Add(@"\u06AF", new ContextualGlyph(@"\uFB92", @"\uFB93", @"\uFB94", @"\uFB95"));
            arabicContextualGlyphs.Add(@"\u06B1", new ContextualGlyph(@"\uFB9A", @"\uFB9B", @"\uFB9C", @"\uFB9D"));
            arabicContextualGlyphs.Add(@"\u06B3", new ContextualGlyph(@"\uFB96", @"\uFB97", @"\uFB98", @"\uFB99"));
            arabicContextualGlyphs.Add(@"\u06BA", new ContextualGlyph(@"\uFB9E", @"\uFB9F"));
            arabicContextualGlyphs.Add(@"\u06BB", new ContextualGlyph(@"\uFBA0", @"\uFBA1", @"\uFBA2", @"\uFBA3"));
            arabicContextualGlyphs.Add(@"\u06BE", new ContextualGlyph(@"\uFBAA", @"\uFBAB", @"\uFBAC", @"\uFBAD"));
            arabicContextualGlyphs.Add(@"\u06C0", new ContextualGlyph(@"\uFBA4", @"\uFBA5"));
            arabicContextualGlyphs.Add(@"\u06C1", new ContextualGlyph(@"\uFBA6", @"\uFBA7", @"\uFBA8", @"\uFBA9"));
            arabicContextualGlyphs.Add(@"\u06D2", new ContextualGlyph(@"\uFBAE", @"\uFBAF"));
            arabicContextualGlyphs.Add(@"\u06D3", new ContextualGlyph(@"\uFBB0", @"\uFBB1"));
        }

        private static ContextualGlyph GetContextualGlyph(string input, int index, out int length)
        {
            // A character missing from the table leaves calibratedValue null, and the caller then
            // treats it as a non-letter.
            string unicodeHex = GetKey(input[index]);

            ContextualGlyph calibratedValue;
            arabicContextualGlyphs.TryGetValue(unicodeHex, out calibratedValue);

            // Every match here covers a single character.
            length = 1;
            return calibratedValue;
        }

        /// <summary>
        /// Returns char as string in the format: "\u <four digit char code>".
        /// </summary>
        private static string GetKey(char ch)
        {
            return @"\u" + ((int)ch).ToString("X4");
        }
    }

    /// <summary>
    /// Holds the four positional characters for one letter and whether the letter joins to the
    /// following one.
    /// </summary>
    internal class ContextualGlyph
    {
        /// <summary>
        /// Always holds exactly the keys Isolated, Final, Medial and Initial, so asking the indexer
        /// for any other GlyphForm, such as Undefined, throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<GlyphForm, char> contextualPositions = new Dictionary<GlyphForm, char>();

        /// <summary>
        /// The chained constructor runs first and sets ConnectsToNext to true, and this body then
        /// sets it back to false; all four forms are the same character.
        /// </summary>
        public ContextualGlyph(string isolated) : this(isolated, isolated, isolated, isolated)
        {
            this.ConnectsToNext = false;
        }

        /// <summary>
        /// Initial reuses the isolated form and Medial reuses the final form, because such a letter
        /// takes a join only from the previous side.
        /// </summary>
        public ContextualGlyph(string isolated, string final) : this(isolated, final, isolated, final)
        {
            this.ConnectsToNext = false;
        }

        public ContextualGlyph(string isolated, string final, string initial, string medial)
        {
            this.contextualPositions[GlyphForm.Isolated] = ParseGlyph(isolated);
            this.contextualPositions[GlyphForm.Final] = ParseGlyph(final);
            this.contextualPositions[GlyphForm.Medial] = ParseGlyph(medial);
            this.contextualPositions[GlyphForm.Initial] = ParseGlyph(initial);

            this.ConnectsToNext = true;
        }

        public char this[GlyphForm pos]
        {
            get
            {
                return this.contextualPositions[pos];
            }
        }

        public bool ConnectsToNext
        {
            get; private set;
        }

        /// <summary>
        /// Matches a backslash, a u and four hex digits, and captures the digits.
        /// </summary>
        private static readonly string unicodePattern = @"\\u([0-9A-Fa-f]{4})";

        private static char ParseGlyph(string text)
        {
            return Regex.Replace(text, unicodePattern, match =>
            {
                int charCode = Convert.ToInt32(match.Groups[1].Value, 16);
                return ((char)charCode).ToString();
            })[0];
        }
    }

    /// <summary>
    /// Owns one System.Timers.Timer held in a static field and shared by every instance.
    /// </summary>
    internal class TimerCacheManager : IDisposable
    {
        private static System.Timers.Timer cacheTimer;
        private bool disposed;

        /// <summary>
        /// The first call creates and starts the timer with the given handler and interval; later
        /// calls only restart the countdown and ignore both arguments until the timer is disposed.
        /// </summary>
        public void InitializeTimer(System.Timers.ElapsedEventHandler clearCache, double miliseconds)
        {
            if (cacheTimer == null)
            {
                cacheTimer = new System.Timers.Timer(miliseconds);
                cacheTimer.Elapsed += clearCache;    // Hook up the Elapsed event for the timer.
                cacheTimer.Start();
            }
            else
            {
                // The timer already exists - just restart it and start the interval over.
                cacheTimer.Stop();
                cacheTimer.Start();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            // Only an explicit Dispose releases the shared timer, so disposing any instance stops
            // it for all of them, and the next InitializeTimer call creates a new timer.
            if (disposing)
            {
                if (cacheTimer != null)
                {
                    cacheTimer.Dispose();
                    cacheTimer = null;
                }
            }

            this.disposed = true;
        }

        ~TimerCacheManager()
        {
            // The finalizer path passes false, so it leaves the shared timer alone.
            Dispose(false);
        }
    }
}
