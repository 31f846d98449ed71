/*
 * A character code of one to four bytes, identified by its integer value together with its byte
 * length. It is built from a number and a size or from raw bytes; the byte form is produced and
 * cached on first request. Equality and hashing use both code and size, so 0x41 as one byte
 * differs from 0x0041 as two bytes, while ordering uses the code alone.
 */
using System;

using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    internal class CharCode : IComparable<CharCode>
    {
        private readonly int size;
        private readonly int code;
        private byte[] bytes;

        #region Ctors

        public CharCode(byte code)
            : this(code, 1)
        {
        }

        public CharCode(ushort code)
            : this(code, 2)
        {
        }

        /// <summary>
        /// The size is not checked against the code; ToBytes later writes exactly Size bytes.
        /// </summary>
        public CharCode(int code, int size)
        {
            this.code = code;
            this.size = size;
        }

        public CharCode(byte[] bytes)
        {
            Guard.ThrowExceptionIfNull(bytes, "bytes");
            // The length is checked against zero and four, four bytes being the most an int code
            // can hold.
            Guard.ThrowExceptionIfLessThanOrEqual(0, bytes.Length, "bytes");
            Guard.ThrowExceptionIfGreaterThan(4, bytes.Length, "bytes");
            // The passed array is kept and returned by ToBytes, so later changes to it show
            // through.
            this.bytes = bytes;
            this.code = BytesHelper.GetInt(bytes);
            this.size = bytes.Length;
        }

        #endregion Ctors

        #region Properties

        public int Code
        {
            get
            {
                return this.code;
            }
        }

        public int Size
        {
            get
            {
                return this.size;
            }
        }

        #endregion Properties

        #region Methods

        public byte[] ToBytes()
        {
            if (this.bytes == null)
            {
                // Built once and cached, so each call returns the same array instance.
                this.bytes = new byte[this.Size];
                BytesHelper.GetBytesReverse(this.Code, this.bytes);
            }

            return this.bytes;
        }

        #endregion Methods

        #region Overrides

        public override int GetHashCode()
        {
            return ObjectExtensions.CombineHashCodes(this.Code, this.Size);
        }

        public override bool Equals(object obj)
        {
            CharCode other = obj as CharCode;
            if (other != null)
            {
                return this.Code == other.Code && this.Size == other.Size;
            }

            return false;
        }

        public override string ToString()
        {
            return BytesHelper.ToHexString(this.ToBytes());
        }

        #endregion Overrides

        #region IComparable Members

        /// <summary>
        /// Only Code is compared, so 0x41 as one byte and as two bytes compare as 0 yet are not
        /// Equal.
        /// </summary>
        public int CompareTo(CharCode other)
        {
            return this.Code > other.Code ? 1 : (this.Code == other.Code ? 0 : -1);
        }

        #endregion IComparable Members
    }
}
