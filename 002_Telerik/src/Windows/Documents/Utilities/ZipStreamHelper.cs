/*
 * Reads a single text entry from a zip archive held in a stream. An exact entry-name lookup is
 * tried first, then a substring search over every entry name, and the entry is read to the end as
 * text.
 */
using System.IO;
using System.IO.Compression;

namespace Telerik.Windows.Documents.Utilities
{
    internal static class ZipStreamHelper
    {
        public static bool TryGetTextFileFromZipStream(Stream stream, string element, out string textContent)
        {
            textContent = null;

            // Disposing the archive also disposes the passed stream, because it is opened without
            // leaveOpen.
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Read))
            {
                var entry = archive.GetEntry(element);
                if (entry == null)
                {
                    // The fallback lets a caller pass only part of a path, such as a file name
                    // without its folder.
                    entry = GetZipEntryBySearchString(archive, element);
                    if (entry == null)
                    {
                        return false;
                    }
                }

                using (Stream entryStream = entry.Open())
                {
                    // The reader uses its default encoding with byte-order-mark detection.
                    StreamReader streamReader = new StreamReader(entryStream);
                    textContent = streamReader.ReadToEnd();
                }

                // ReadToEnd returns an empty string rather than null, so this is true whenever an
                // entry was found.
                return textContent != null;
            }
        }

        private static ZipArchiveEntry GetZipEntryBySearchString(ZipArchive archive, string searchString)
        {
            Guard.ThrowExceptionIfNull(archive, "archive");
            Guard.ThrowExceptionIfNull(searchString, "searchString");

            // Entries are scanned in archive order and the first name containing the search string
            // wins, using a case-sensitive match.
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                if (entry.FullName.Contains(searchString))
                {
                    return entry;
                }
            }

            return null;
        }
    }
}
