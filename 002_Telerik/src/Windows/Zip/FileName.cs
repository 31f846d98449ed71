/*
 * Holds a zip entry name as encoded bytes and decodes it on demand, rejecting names that would
 * resolve outside the extraction directory. A name built from a string is encoded and checked at
 * once. A name built from raw bytes or from another FileName is only copied, so its check first
 * runs when GetName is called with an encoding. When useStrictNaming is false the check still runs
 * but never throws.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Telerik.Windows.Zip
{
    internal class FileName
    {
        private readonly byte[] bytes;
        private readonly bool useStrictNaming;

        public FileName(string name, Encoding encoding, bool useStrictNaming = true)
        {
            this.useStrictNaming = useStrictNaming;
            this.bytes = this.EncodeEntryName(name, encoding);
            this.VerifyName(encoding);
        }

        public FileName(byte[] bytes, bool useStrictNaming = true)
        {
            this.useStrictNaming = useStrictNaming;
            this.bytes = new byte[bytes.Length];
            Array.Copy(bytes, this.bytes, bytes.Length);
        }

        public FileName(FileName other, bool useStrictNaming = true)
        {
            this.useStrictNaming = useStrictNaming;
            byte[] otherBytes = other.GetNameBytes();
            this.bytes = new byte[otherBytes.Length];
            Array.Copy(otherBytes, this.bytes, otherBytes.Length);
        }

        public string GetName(Encoding encoding)
        {
            this.VerifyName(encoding);
            return this.DecodeEntryName(this.bytes, encoding);
        }

        public byte[] GetNameBytes()
        {
            // Returns a clone so that callers cannot alter the stored name bytes.
            return this.bytes.Clone() as byte[];
        }

        private void VerifyName(Encoding encoding)
        {
            string name = this.DecodeEntryName(this.bytes, encoding);
            bool pathIsSafe = this.PathStaysInCurrentDirectory(name);

            if (!pathIsSafe && this.useStrictNaming)
            {
                throw new InvalidOperationException("Path will result in extraction outside of the current directory.");
            }
        }

        /// <summary>
        /// Combines the name with a fixed base path and normalizes the result with GetFullPath,
        /// then requires the base to remain a prefix. For example, "../x.txt" resolves to the
        /// base's parent and fails, while "a/b.txt" passes.
        /// </summary>
        private bool PathStaysInCurrentDirectory(string path)
        {
            string currentDirectory = Path.GetFullPath("/safe-directory/");
            string newFilePath = Path.GetFullPath(Path.Combine(currentDirectory, path));

            return newFilePath.StartsWith(currentDirectory);
        }

        private byte[] EncodeEntryName(string entryName, Encoding encoding)
        {
            if (!string.IsNullOrEmpty(entryName))
            {
                return encoding.GetBytes(entryName);
            }

            return new byte[0];
        }

        private string DecodeEntryName(byte[] entryNameBytes, Encoding encoding)
        {
            return encoding.GetString(entryNameBytes, 0, entryNameBytes.Length);
        }
    }
}
