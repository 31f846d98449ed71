/*
 * Reads a script list, one tag and relative offset per record, and loads each Script table only
 * when it is first asked for. Read must run before GetScript or Write, because it creates both
 * dictionaries. GetScript looks in the cache first, then in the records, and falls back to the
 * default script tag when the requested tag has no record. Write emits the record count, then
 * re-reads every script from the font's reader and writes it.
 */
using System.Collections.Generic;
using System.IO;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal class ScriptList : TableBase
    {
        private Dictionary<uint, Utils.ScriptRecord> scriptRecords;
        private Dictionary<uint, Script> scripts;

        public ScriptList(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Seeks to the list's Offset plus the record's relative offset, inside a reading block.
        /// The Script's Offset is set before its Read call; TableBase.ReadTable sets it only after.
        /// </summary>
        private Script ReadScript(OpenTypeFontReader reader, Utils.ScriptRecord record)
        {
            reader.BeginReadingBlock();

            // For example, a list at 100 with ScriptOffset 12 reads its script at 112.
            long offset = this.Offset + record.ScriptOffset;
            reader.Seek(offset, SeekOrigin.Begin);

            Script script = new Script(this.FontSource, record.ScriptTag);
            script.Offset = offset;
            script.Read(reader);

            reader.EndReadingBlock();

            return script;
        }

        /// <summary>
        /// Returns a <see cref="Script"/> with the specified tag.
        /// </summary>
        /// <param name="tag">The script tag.</param>
        /// <returns>A <see cref="Script"/> identified by the specified tag.</returns>
        public Script GetScript(uint tag)
        {
            Script script;

            // A cached entry can be null: it means an earlier lookup for this tag found neither
            // the tag nor the default record.
            if (!this.scripts.TryGetValue(tag, out script))
            {
                if (this.scriptRecords != null)
                {
                    Utils.ScriptRecord record;

                    // When the tag has no record, the default script is returned instead. It is
                    // cached under the requested tag, so later calls for that tag also get the
                    // default script.
                    if (this.scriptRecords.TryGetValue(tag, out record) || this.scriptRecords.TryGetValue(Tags.DEFAULT_TABLE_SCRIPT_TAG, out record))
                    {
                        script = this.ReadScript(this.Reader, record);
                    }
                    else
                    {
                        script = null;
                    }

                    // Both results and misses are stored here, so the records are searched only
                    // once per tag.
                    this.scripts[tag] = script;
                }
            }

            return script;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            ushort scriptCount = reader.ReadUShort();

            // The script count only sets the starting capacity; both dictionaries are keyed by
            // tag.
            this.scriptRecords = new Dictionary<uint, Utils.ScriptRecord>(scriptCount);
            this.scripts = new Dictionary<uint, Script>(scriptCount);

            for (int i = 0; i < scriptCount; i++)
            {
                Utils.ScriptRecord scriptRecord = new Utils.ScriptRecord();
                scriptRecord.Read(reader);

                // If a tag appears twice, the later record replaces the earlier one.
                this.scriptRecords[scriptRecord.ScriptTag] = scriptRecord;
            }
        }

        public override void Write(FontWriter writer)
        {
            // Only the count and each script's own output are written here; no record tags or
            // offsets are written. The scripts are read fresh from Reader rather than taken from
            // the cache.
            writer.WriteUShort((ushort)this.scriptRecords.Count);

            foreach (uint scriptRecordId in this.scriptRecords.Keys)
            {
                Script script = this.ReadScript(this.Reader, this.scriptRecords[scriptRecordId]);

                script.Write(writer);
            }
        }
    }
}
