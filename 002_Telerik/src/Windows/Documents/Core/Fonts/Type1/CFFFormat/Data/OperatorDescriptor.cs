using System;
using System.Linq;
using System.Text;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.Data
{
    /// <summary>
    /// Used as key in the dictionaries. Holds the value of the key representing the operator and the default value for it.
    /// </summary>
    class OperatorDescriptor
    {
        /// <summary>
        /// In CFF dictionaries, an operator whose first byte is 12 takes a second byte.
        /// </summary>
        internal const byte TwoByteOperatorFirstByte = 12;

        private readonly byte[] value;

        private readonly object defaultValue;

        private int hashCode;

        /// <summary>
        /// Initializes a new instance of the OperatorDescriptor class with a single byte.
        /// </summary>
        /// <param name="b0">The first and only byte that identifies the operator in the dictionaries</param>
        public OperatorDescriptor(byte b0)
        {
            this.value = new byte[] { b0 };
            this.CalculateHashCode();
        }

        /// <summary>
        /// Initializes a new instance of the OperatorDescriptor class with a number of bytes.
        /// </summary>
        /// <param name="bytes">An array of bytes identifying the operator</param>
        public OperatorDescriptor(byte[] bytes)
        {
            // The hash is computed once here, so the array must not change after construction.
            this.value = bytes;
            this.CalculateHashCode();
        }

        /// <summary>
        /// Initializes a new instance of the OperatorDescriptor class with one byte.
        /// </summary>
        /// <param name="b0">The first and only byte that identifies the operator in the dictionaries</param>
        /// <param name="defaultValue">The default value of the operator.</param>
        public OperatorDescriptor(byte b0, object defaultValue)
            : this(b0)
        {
            // Descriptors built without a default keep a null DefaultValue.
            this.defaultValue = defaultValue;
        }

        /// <summary>
        /// Initializes a new instance of the OperatorDescriptor class with a number of bytes.
        /// </summary>
        /// <param name="bytes">An array of bytes identifying the operator</param>
        /// <param name="defaultValue">The default value of the operator.</param>
        public OperatorDescriptor(byte[] bytes, object defaultValue)
            : this(bytes)
        {
            this.defaultValue = defaultValue;
        }

        public object DefaultValue
        {
            get { return this.defaultValue; }
        }

        public byte[] Value
        {
            get { return this.value; }
        }

        void CalculateHashCode()
        {
            // Worked example: bytes {12, 7} hash to 17*23+12 = 403, then 403*23+7 = 9276.
            this.hashCode = 17;

            for (int i = 0; i < this.Value.Length; i++)
            {
                this.hashCode = this.hashCode * 23 + this.Value[i];
            }
        }

        public override bool Equals(object obj)
        {
            OperatorDescriptor other = obj as OperatorDescriptor;

            // Length is checked first, so a one-byte and a two-byte operator never compare equal.
            if (other == null || this.Value.Length != other.Value.Length)
            {
                return false;
            }

            for (int i = 0; i < this.Value.Length; i++)
            {
                if (this.Value[i] != other.Value[i])
                {
                    return false;
                }
            }

            return true;
        }
        public override int GetHashCode()
        {
            return this.hashCode;
        }

        /// <summary>
        /// The result is the bytes in decimal, separated by spaces, for example "12 7".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < this.Value.Length; i++)
            {
                int current = this.Value[i];
                builder.Append(current);
                builder.Append(" ");
            }

            return builder.ToString().Trim();
        }
    }
}
