/*
 * Describes a soft mask by its subtype, mask type, transparency form and background color, and
 * supplies equality and hashing over those four values.
 */
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal class SoftMask
    {
        public SoftMaskSubType SubType { get; internal set; }

        public string MaskType { get; internal set; }

        public FormSource Transparency { get; internal set; }

        public ColorBase Background { get; internal set; }

        /// <summary>
        /// Any object that is not a SoftMask, including null, is unequal.
        /// </summary>
        public bool SemanticEquals(object other)
        {
            SoftMask softMask = other as SoftMask;
            if (softMask == null)
            {
                return false;
            }

            // Transparency and Background are compared with !=, which means reference identity
            // unless those types overload the operator.
            if (this.MaskType != softMask.MaskType ||
                this.Transparency != softMask.Transparency ||
                this.Background != softMask.Background)
            {
                return false;
            }

            return this.SubType == softMask.SubType;
        }

        /// <summary>
        /// Combines the same four properties that SemanticEquals compares, so masks that differ in
        /// any of them can still hash alike but equal ones share a hash.
        /// </summary>
        public int GetSemanticHashCode()
        {
            return ObjectExtensions.CombineHashCodes(
                this.MaskType.GetHashCodeOrZero(),
                this.SubType.GetHashCodeOrZero(),
                this.Transparency.GetHashCodeOrZero(),
                this.Background.GetHashCodeOrZero());
        }
    }
}
