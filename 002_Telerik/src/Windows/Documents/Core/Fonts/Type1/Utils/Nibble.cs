/*
 * Wraps a 4-bit value in an immutable object with value equality, and splits a byte into two of
 * them.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Utils
{
    using Telerik.Windows.Documents.Core.Utilities;

    internal class Nibble
    {
        private readonly byte value;

        public static Nibble[] GetNibbles(byte b)
        {
            // nibbles[1] is built from the first four entries of the bit array and nibbles[0] from
            // the last four, so the result reverses the bit array's order.
            byte[] bits = BitsHelper.GetBits(b);
            Nibble[] nibbles = new Nibble[2];
            nibbles[1] = new Nibble(BitsHelper.ToByte(bits, 0, 4));
            nibbles[0] = new Nibble(BitsHelper.ToByte(bits, 4, 4));
            return nibbles;
        }

        public static bool operator ==(Nibble left, Nibble right)
        {
            // Two null references compare equal; a null and a non-null never do.
            if ((object)left == null)
            {
                return (object)right == null;
            }

            return left.Equals(right);
        }

        public static bool operator !=(Nibble left, Nibble right)
        {
            return !(left == right);
        }

        public Nibble(byte value)
        {
            this.value = value;
        }
        
        public override bool Equals(object obj)
        {
            Nibble other = obj as Nibble;
            if (other == null)
            {
                return false;
            }

            return this.value == other.value;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                // A byte hashes to its own value, so a nibble holding 10 hashes to 17 * 23 + 10 =
                // 401.
                hash = (hash * 23) + this.value.GetHashCode();
                return hash;
            }
        }

        public override string ToString()
        {
            // Prints the value in uppercase hex, so 10 prints "A".
            return string.Format("{0:X}", this.value);
        }
    }
}
