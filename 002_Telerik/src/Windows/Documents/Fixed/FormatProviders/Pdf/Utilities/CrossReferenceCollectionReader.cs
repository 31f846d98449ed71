/*
 * Finds every cross-reference table in a PDF by scanning the whole file for lines that start with
 * "xref". It reads each table's entries and trailer, then returns the tables ordered by their
 * trailer Prev links. For each table, the reader skips the entry lines to parse the trailer first,
 * then reads the entries, numbering them from the subsection headers. An entry whose offset does
 * not point at a matching "N G obj" line is repaired by searching the bytes between the previous
 * table and this one for that marker. The search results are cached in a token-to-offsets
 * dictionary that lasts for one table read.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.Utilities;

    internal static class CrossReferenceCollectionReader
    {
        /// <summary>
        /// Matches object marker text such as "12 0 obj" or "12 0obj" anywhere in raw text. The
        /// matched text, with leading zeros trimmed, becomes a key in the token-to-offsets
        /// dictionary.
        /// </summary>
        private const string ObjectPattern = @"\d{1,10}\s*\d{1,5}\s*obj";
        /// <summary>
        /// Leading zeros are stripped from markers both when an offset is validated and when the
        /// scan is indexed, so "012 0 obj" is compared as "12 0 obj".
        /// </summary>
        private const char ZeroChar = '0';

        /// <summary>
        /// Offsets are gathered in file order. The returned sequence is reordered by Prev links,
        /// newest table first when the chain is intact.
        /// </summary>
        internal static IEnumerable<CrossReferenceNode> ReadCrossReferenceNodes(PostScriptReader reader, IPdfImportContext context)
        {
            List<long> xrefOffsets = FindAllCrossReferenceCollectionOffsets(reader);
            return CrossReferenceCollectionReader.ReadCrossReferenceNodes(reader, context, xrefOffsets);
        }

        /// <summary>
        /// Consumes one whole line and returns true only when that line, after trimming, starts
        /// with "xref", so a "startxref" line is not taken as a table.
        /// </summary>
        internal static bool TryReadCrossReferenceTableMarker(PostScriptReader reader)
        {
            string line = reader.Reader.ReadLine().Trim();
            bool result = line.StartsWith("xref");
            return result;
        }

        /// <summary>
        /// Expects the reader at the start of the xref line, where the subsection header may share
        /// that line ("xref 0 6") or follow on the next one. The minimum and maximum offsets bound
        /// the byte range searched when an entry offset must be repaired.
        /// </summary>
        internal static Dictionary<int, CrossReferenceEntry> ReadCrossReferenceTableEntries(PostScriptReader reader, IPdfImportContext context, out Trailer trailer, long? minOffset = null, long? maxOffset = null)
        {
            trailer = new Trailer();
            string[] lineTokens = reader.Reader.ReadSplitLine();
            string[] subTokens = lineTokens.Skip(1).ToArray();

            // Exactly two tokens after the keyword means the header was written on the xref line
            // itself; otherwise the next line holds it.
            string[] tokens = subTokens.Length == 2 ? subTokens : reader.Reader.ReadSplitLine();
            int startIndex = int.Parse(tokens[0]);
            int count = int.Parse(tokens[1]);
            // The trailer is reached only by skipping over all entry lines, so it is parsed first.
            // Its Prev is needed below to decide how entries are numbered.
            using (reader.Reader.BeginReadingBlock())
            {
                trailer = ReadTrailer(reader, startIndex, count, context);
            }

            minOffset = minOffset ?? 0;
            maxOffset = maxOffset ?? reader.Reader.Length - 1;

            using (reader.Reader.BeginReadingBlock())
            {
                // For a table with no Prev whose first subsection does not start at 0, numbering
                // starts at 0 instead: a header "1 5" yields objects 0 to 4 rather than 1 to 5.
                // Later subsections use their own header values.
                bool ignoreFirstLine = trailer.Prev == null && startIndex != 0;
                int offset = ignoreFirstLine ? 0 : startIndex;
                // A fresh dictionary per call, so repair searches only see markers from this
                // call's offset range.
                Dictionary<string, List<long>> tokenToOffsets = new Dictionary<string, List<long>>();
                return ReadCrossReferenceTableEntries(reader, context, tokenToOffsets, offset, count, minOffset.Value, maxOffset.Value);
            }
        }

        /// <summary>
        /// Walks the file line by line from the start. Each matching line is rewound to the first
        /// byte of its "xref" so the recorded offset is where the table begins, and then the line
        /// is read again to move on.
        /// </summary>
        private static List<long> FindAllCrossReferenceCollectionOffsets(PostScriptReader reader)
        {
            List<long> offsets = new List<long>();
            Reader streamReader = reader.Reader;

            using (streamReader.BeginReadingBlock())
            {
                streamReader.Seek(0, SeekOrigin.Begin);
                while (!streamReader.EndOfFile)
                {
                    bool isBeginningOfCrossReferenceCollection = CrossReferenceCollectionReader.TryReadCrossReferenceTableMarker(reader);
                    if (isBeginningOfCrossReferenceCollection)
                    {
                        CrossReferenceCollectionReader.TryMoveToBeginningOfToken(streamReader, "xref");
                        offsets.Add(streamReader.Position);
                        streamReader.ReadLine();
                    }
                }
            }

            return offsets;
        }

        /// <summary>
        /// Maps each byte from minOffset through maxOffset, both inclusive, to the char with the
        /// same code, so character i of the result sits at file offset minOffset + i;
        /// GetTokensOffsets relies on this. Zero bytes become spaces.
        /// </summary>
        private static string GetAllText(Reader reader, long minOffset, long maxOffset)
        {
            using (reader.BeginReadingBlock())
            {
                reader.Seek(minOffset, SeekOrigin.Begin);
                var binaryReader = new BinaryReader(reader.Stream);

                var sb = new StringBuilder();

                while (binaryReader.BaseStream.Position <= maxOffset)
                {
                    byte readByte = binaryReader.ReadByte();
                    byte sameByte = readByte != 0 ? readByte : (byte)' ';
                    sb.Append((char)sameByte);
                }

                string text = sb.ToString();
                return text;
            }
        }

        /// <summary>
        /// Steps backward one byte at a time, keeping a window of the token.Length bytes that start
        /// at the current position, until that window spells the token. From the position after
        /// "xref\n", four steps give "ref\n" and the fifth gives "xref". If the stream start is
        /// reached or a read fails first, the position is restored and false is returned.
        /// </summary>
        internal static bool TryMoveToBeginningOfToken(Reader streamReader, string token)
        {
            long offset = streamReader.Position;
            List<char> chars = new List<char>();
            bool result = false;

            do
            {
                Byte readByte = 0;
                bool success = streamReader.Stream.Position > 0 && streamReader.TryReadPrevious(out readByte);

                if (!success)
                {
                    break;
                }

                chars.Insert(0, (char)readByte);

                // Drops the byte furthest along in the file, so the window always holds the bytes
                // from the current position onward.
                if (chars.Count > token.Length)
                {
                    chars.RemoveAt(chars.Count - 1);
                }
            } while (!AreEqual(chars, token));

            result = AreEqual(chars, token);

            if (!result)
            {
                streamReader.Seek(offset, SeekOrigin.Begin);
            }

            return result;
        }

        /// <summary>
        /// An entry is kept as is when its offset is non-negative and the line there starts with
        /// this object's "number generation obj" marker. Otherwise only entries of type Used get a
        /// new offset from the marker scan; other entries are left untouched.
        /// </summary>
        internal static void HandleIfInvalidOffset(Reader reader, Dictionary<string, List<long>> tokenToOffsets, long minOffset, long maxOffset, CrossReferenceEntry entry, int objectNumber)
        {
            bool isValidOffset = entry.Field1 >= 0 && CrossReferenceCollectionReader.PeekObjectMarker(reader, objectNumber, entry.Field2, entry.Field1);
            if (!isValidOffset)
            {
                bool isUsedEntry = entry.Type == CrossReferenceEntryType.Used;
                if (isUsedEntry)
                {
                    entry.Field1 = CrossReferenceCollectionReader.HandleInvalidEntryOffset(reader, tokenToOffsets, objectNumber, entry.Field2, minOffset, maxOffset);
                }
            }
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison of the char window with the token.
        /// </summary>
        private static bool AreEqual(List<char> list, string token)
        {
            if (list == null || token == null)
            {
                return false;
            }

            if (list.Count != token.Length)
            {
                return false;
            }

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != token[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Deferred: nothing is read until enumeration begins, and then all tables are read and
        /// ordered before the first one is yielded.
        /// </summary>
        private static IEnumerable<CrossReferenceNode> ReadCrossReferenceNodes(PostScriptReader reader, IPdfImportContext context, List<long> xrefOffsets)
        {
            Reader streamReader = reader.Reader;

            List<CrossReferenceNode> importedNodes = ReadNodes(reader, context, xrefOffsets, streamReader);
            LinkedList<CrossReferenceNode> linkedNodes = BuildLinkedNodes(importedNodes);

            foreach (CrossReferenceNode node in linkedNodes)
            {
                yield return node;
            }
        }

        /// <summary>
        /// Each table's repair search range runs from the previous table's xref offset (0 for the
        /// first) up to its own offset. Tables without Prev are appended and tables with Prev go to
        /// the front, so tables A, B (Prev A) and C (Prev B), found in that order, become C, B, A.
        /// </summary>
        private static List<CrossReferenceNode> ReadNodes(PostScriptReader reader, IPdfImportContext context, List<long> xrefOffsets, Reader streamReader)
        {
            List<CrossReferenceNode> nodes = new List<CrossReferenceNode>();

            long minOffset = 0;
            for (int i = 0; i < xrefOffsets.Count; i++)
            {
                long xRefOffset = xrefOffsets[i];

                streamReader.Seek(xRefOffset, SeekOrigin.Begin);
                long maxOffset = xRefOffset;

                Trailer trailer;
                var entries = ReadCrossReferenceTableEntries(reader, context, out trailer, minOffset, maxOffset);
                var node = new CrossReferenceNode(xRefOffset, entries, trailer);

                if (node.Trailer.Prev == null)
                {
                    nodes.Add(node);
                }
                else
                {
                    nodes.Insert(0, node);
                }

                minOffset = xRefOffset;
            }

            return nodes;
        }

        /// <summary>
        /// Repeatedly takes a pending table that no other pending table names as its Prev, that is,
        /// the newest of a chain, and lets InsertNode place it and follow its Prev links. For C, B,
        /// A above, C is taken and the result is C, B, A. If every pending table is named by
        /// another, the first pending one is used.
        /// </summary>
        private static LinkedList<CrossReferenceNode> BuildLinkedNodes(List<CrossReferenceNode> importedNodes)
        {
            LinkedList<CrossReferenceNode> linkedNodes = new LinkedList<CrossReferenceNode>();

            while (importedNodes.Count > 0)
            {
                CrossReferenceNode firstHeadNode = FindFirstNodeWithNoPredecessorOrDefault(importedNodes, importedNodes[0]);

                importedNodes.Remove(firstHeadNode);

                InsertNode(linkedNodes, firstHeadNode, importedNodes);
            }

            return linkedNodes;
        }

        private static CrossReferenceNode FindFirstNodeWithNoPredecessorOrDefault(List<CrossReferenceNode> nodes, CrossReferenceNode defaultValue)
        {
            CrossReferenceNode firstNodeWithNoPredecessor = defaultValue;
            for (int i = 0; i < nodes.Count; i++)
            {
                var item = nodes[i];
                // True when some pending table's Prev equals this table's offset, meaning a newer
                // table points at it.
                bool hasChild = nodes.Any(x => x.Trailer.Prev != null && x.Trailer.Prev.Value == item.Offset);
                if (!hasChild)
                {
                    firstNodeWithNoPredecessor = item;
                    break;
                }
            }

            return firstNodeWithNoPredecessor;
        }

        /// <summary>
        /// The entries read here are discarded. The loop only advances the reader past every
        /// subsection so that the trailer which follows can be parsed.
        /// </summary>
        private static Trailer ReadTrailer(PostScriptReader reader, int initialStartIndex, int initialCount, IPdfImportContext context)
        {
            int startIndex = initialStartIndex;
            int count = initialCount;

            CrossReferenceEntry entry = new CrossReferenceEntry();

            bool isObjectWrittenOnSingleLine = true;
            while (isObjectWrittenOnSingleLine)
            {
                for (int i = 0; i < count; i++)
                {
                    entry.Read(reader);
                }

                isObjectWrittenOnSingleLine = CrossReferenceCollectionReader.HandleTrailerObjectWrittenOnSingleLine(reader, ref startIndex, ref count);
            }

            var trailer = new Trailer();
            trailer.Read(reader, context);

            return trailer;
        }

        /// <summary>
        /// Reads count entries per subsection, numbering them from startIndex, and continues as
        /// long as the next line is another subsection header. The cancellation check runs once per
        /// entry.
        /// </summary>
        private static Dictionary<int, CrossReferenceEntry> ReadCrossReferenceTableEntries(PostScriptReader reader, IPdfImportContext context, Dictionary<string, List<long>> tokenToOffsets, int initialStartIndex, int initialCount, long minOffset, long maxOffset)
        {
            Dictionary<int, CrossReferenceEntry> entries = new Dictionary<int, CrossReferenceEntry>();

            int startIndex = initialStartIndex;
            int count = initialCount;

            bool isObjectWrittenOnSingleLine = true;
            while (isObjectWrittenOnSingleLine)
            {
                for (int i = 0; i < count; i++)
                {
                    PdfHelper.ThrowIfCancellationRequested(context);
                    CrossReferenceEntry entry = new CrossReferenceEntry();
                    entry.Read(reader);
                    int objectNumber = startIndex + i;
                    CrossReferenceCollectionReader.HandleIfInvalidOffset(reader.Reader, tokenToOffsets, minOffset, maxOffset, entry, objectNumber);
                    // When an object number repeats within the table, the first entry read is
                    // kept.
                    if (!entries.ContainsKey(objectNumber))
                    {
                        entries.Add(objectNumber, entry);
                    }
                }

                isObjectWrittenOnSingleLine = CrossReferenceCollectionReader.HandleTrailerObjectWrittenOnSingleLine(reader, ref startIndex, ref count);
            }

            return entries;
        }

        /// <summary>
        /// Looks at the next line inside a reading block. The line counts as a subsection header
        /// only if its first two tokens parse as integers; then startIndex and count are taken from
        /// it and the ReadLine after the block consumes it. A "trailer" line fails the parse and is
        /// not consumed here.
        /// </summary>
        private static bool HandleTrailerObjectWrittenOnSingleLine(PostScriptReader reader, ref int startIndex, ref int count)
        {
            string[] tokens;
            bool isObjectWrittenOnSingleLine;
            using (reader.Reader.BeginReadingBlock())
            {
                tokens = reader.Reader.ReadSplitLine();
                isObjectWrittenOnSingleLine = tokens.Length >= 2;

                if (isObjectWrittenOnSingleLine)
                {
                    isObjectWrittenOnSingleLine = int.TryParse(tokens[0], out startIndex);

                    if (isObjectWrittenOnSingleLine)
                    {
                        isObjectWrittenOnSingleLine = int.TryParse(tokens[1], out count);
                    }
                }
            }

            if (isObjectWrittenOnSingleLine)
            {
                reader.Reader.ReadLine();
            }

            return isObjectWrittenOnSingleLine;
        }

        /// <summary>
        /// Reads the line at the offset, trims spaces and leading zeros, and tests it against the
        /// anchored marker pattern. For object 12, generation 0, the line "012 0 obj" becomes "12 0
        /// obj" and matches.
        /// </summary>
        private static bool PeekObjectMarker(Reader reader, int objectNumber, int generationNumber, long offset)
        {
            string line;
            using (reader.BeginReadingBlock())
            {
                reader.Seek(offset, SeekOrigin.Begin);
                line = reader.ReadLine().Trim().TrimStart(ZeroChar);
            }

            string pattern = CrossReferenceCollectionReader.GetCurrentObjectMarkerPattern(objectNumber, generationNumber);
            bool isValid = Regex.IsMatch(line, pattern);
            return isValid;
        }

        private static string GetCurrentObjectMarkerPattern(int objectNumber, int generationNumber)
        {
            string currentObjPattern = string.Format("^{0}\\s*{1}\\s*{2}", objectNumber, generationNumber, "obj");
            return currentObjPattern;
        }

        /// <summary>
        /// Scans the range only when the dictionary is still empty, so a range with no markers is
        /// scanned again on each later call. The first key matching this object's pattern supplies
        /// its largest offset, the last occurrence in the range. With no matching key the result is
        /// 0.
        /// </summary>
        private static long HandleInvalidEntryOffset(Reader reader, Dictionary<string, List<long>> tokenToOffsets, int objectNumber, int generationNumber, long minOffset, long maxOffset)
        {
            if (tokenToOffsets.Count == 0)
            {
                CrossReferenceCollectionReader.FindAllObjectOffsets(reader, tokenToOffsets, minOffset, maxOffset);
            }

            long offset = 0;

            string pattern = CrossReferenceCollectionReader.GetCurrentObjectMarkerPattern(objectNumber, generationNumber);
            KeyValuePair<string, List<long>> offsetsData = tokenToOffsets.FirstOrDefault(x => Regex.IsMatch(x.Key, pattern));
            var offsets = offsetsData.Value;

            if (offsets != null)
            {
                offset = offsets.Max();
            }

            return offset;
        }

        private static Dictionary<string, List<long>> FindAllObjectOffsets(Reader reader, Dictionary<string, List<long>> tokenToOffsets, long minOffset, long maxOffset)
        {
            string text = GetAllText(reader, minOffset, maxOffset);

            CrossReferenceCollectionReader.GetTokensOffsets(tokenToOffsets, text, minOffset);
            return tokenToOffsets;
        }

        /// <summary>
        /// Keys keep the matched whitespace, so "12 0 obj" and "12  0 obj" are separate keys, which
        /// is why lookups match keys by regex. Each offset is the match index shifted by minOffset
        /// back to a file position, and repeated markers add to the same list.
        /// </summary>
        private static Dictionary<string, List<long>> GetTokensOffsets(Dictionary<string, List<long>> tokenToOffsets, string text, long minOffset)
        {
            Regex objectRegex = new Regex(ObjectPattern);
            MatchCollection matches = objectRegex.Matches(text);

            for (int i = 0; i < matches.Count; i++)
            {
                Match match = matches[i];
                string objectMarkerText = match.Value.TrimStart(ZeroChar);
                long offset = match.Index + minOffset;
                if (!tokenToOffsets.ContainsKey(objectMarkerText))
                {
                    List<long> localOffsets = new List<long>() { offset };
                    tokenToOffsets.Add(objectMarkerText, localOffsets);
                }
                else
                {
                    tokenToOffsets[objectMarkerText].Add(offset);
                }
            }

            return tokenToOffsets;
        }

        /// <summary>
        /// A table with no Prev goes to the end. If the table named by its Prev is still pending,
        /// this one is appended and that one is placed next. Otherwise it is placed relative to the
        /// tables already listed.
        /// </summary>
        private static void InsertNode(LinkedList<CrossReferenceNode> linkedNodes, CrossReferenceNode node, List<CrossReferenceNode> importedNodes)
        {
            LinkedListNode<CrossReferenceNode> nodeToAdd = new LinkedListNode<CrossReferenceNode>(node);
            if (node.Trailer.Prev == null)
            {
                linkedNodes.AddLast(nodeToAdd);
                return;
            }

            // The pending table named by Prev is appended right after this one, and its own Prev
            // is then followed the same way, so a whole chain goes in newest to oldest.
            CrossReferenceNode child = importedNodes.FirstOrDefault(x => node.Trailer.Prev.Value == x.Offset);

            if (child != null)
            {
                linkedNodes.AddLast(nodeToAdd);
                importedNodes.Remove(child);
                CrossReferenceCollectionReader.InsertNode(linkedNodes, child, importedNodes);
            }
            else
            {
                CrossReferenceCollectionReader.InsertNode(linkedNodes, nodeToAdd);
            }
        }

        /// <summary>
        /// Places the table just before the listed table that its Prev names, keeping newer before
        /// older; if none matches, the table is appended.
        /// </summary>
        private static void InsertNode(LinkedList<CrossReferenceNode> nodes, LinkedListNode<CrossReferenceNode> nodeToAdd)
        {
            LinkedListNode<CrossReferenceNode> node = nodes.First;
            bool isAdded = false;
            while (node != null)
            {
                if (nodeToAdd.Value.Trailer.Prev != null && nodeToAdd.Value.Trailer.Prev.Value == node.Value.Offset)
                {
                    nodes.AddBefore(node, nodeToAdd);
                    isAdded = true;
                    break;
                }

                node = node.Next;
            }

            if (!isAdded)
            {
                nodes.AddLast(nodeToAdd);
            }
        }

        /// <summary>
        /// One cross-reference table: the file offset of its xref keyword, its entries keyed by
        /// object number, and its trailer.
        /// </summary>
        internal class CrossReferenceNode
        {
            private readonly long offset;
            private readonly Dictionary<int, CrossReferenceEntry> entries;
            private readonly Trailer trailer;

            public CrossReferenceNode(long offset, Dictionary<int, CrossReferenceEntry> entries, Trailer trailer)
            {
                this.offset = offset;
                this.entries = entries;
                this.trailer = trailer;
            }

            public long Offset
            {
                get
                {
                    return this.offset;
                }
            }

            internal Dictionary<int, CrossReferenceEntry> Entries
            {
                get
                {
                    return this.entries;
                }
            }

            internal Trailer Trailer
            {
                get
                {
                    return this.trailer;
                }
            }
        }
    }
}
