/*
 * Compares image sources by content, meaning the same extension and the same bytes, so that
 * identical images can be matched even when they are separate ImageSource objects. Two null
 * sources count as equal.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Media
{
    internal class ImageSourceEqualityComparer : IEqualityComparer<ImageSource>
    {
        public bool Equals(ImageSource x, ImageSource y)
        {
            if (x == null && y == null)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            // Length and extension are compared first as a cheap rejection before any byte-by-byte
            // work.
            if (x.Data.Length != y.Data.Length || x.Extension != y.Extension)
            {
                return false;
            }

            // When both sources share one array, the scan is skipped.
            if (x.Data == y.Data)
            {
                return true;
            }

            for (int i = 0; i < x.Data.Length; i++)
            {
                if (x.Data[i] != y.Data[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Every byte feeds the hash, so the cost grows with image size; equal extension and bytes
        /// always give equal hashes, which keeps it consistent with Equals.
        /// </summary>
        public int GetHashCode(ImageSource obj)
        {
            int hash = obj.Extension.GetHashCodeOrZero();

            for (int i = 0; i < obj.Data.Length; i++)
            {
                hash = hash.CombineHashCodes(obj.Data[i].GetHashCode());
            }

            return hash;
        }
    }
}
