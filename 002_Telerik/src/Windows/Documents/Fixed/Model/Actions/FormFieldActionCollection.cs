using System;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents a collection of additional actions on a field. 
    /// </summary>
    public class FormFieldActionCollection
    {
        /// <summary>
        /// Internal. All four event scripts start null, and null means no script for that event.
        /// </summary>
        internal FormFieldActionCollection()
        {
        }

        /// <summary>
        /// Gets or sets the action for "Keystroke event".
        /// </summary>
        public JavaScriptAction Keystroke { get; set; }

        /// <summary>
        /// Gets or sets the action for "Format event".
        /// </summary>
        public JavaScriptAction Format { get; set; }

        /// <summary>
        /// Gets or sets the action for "Validate event".
        /// </summary>
        public JavaScriptAction Validate { get; set; }

        /// <summary>
        /// Gets or sets the action for "Calculate event".
        /// </summary>
        public JavaScriptAction Calculate { get; set; }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>True if the specified <see cref="System.Object"/> is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            FormFieldActionCollection other = obj as FormFieldActionCollection;

            if (other == null)
            {
                return false;
            }

            // Two null slots count as equal, but a null slot never equals a set one. Slots are
            // compared in order, and the first mismatch returns false.
            bool isKeystrokeEqual = this.Keystroke == null ? other.Keystroke == null : this.Keystroke.Equals(other.Keystroke);

            if (!isKeystrokeEqual)
            {
                return false;
            }

            bool isFormatEqual = this.Format == null ? other.Format == null : this.Format.Equals(other.Format);

            if (!isFormatEqual)
            {
                return false;
            }

            bool isValidateEqual = this.Validate == null ? other.Validate == null : this.Validate.Equals(other.Validate);

            if (!isValidateEqual)
            {
                return false;
            }

            bool isCalculateEqual = this.Calculate == null ? other.Calculate == null : this.Calculate.Equals(other.Calculate);

            return isCalculateEqual;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Null slots add zero, which matches Equals treating two nulls as equal.
            return ObjectExtensions.CombineHashCodes(
                ObjectExtensions.GetHashCodeOrZero(this.Keystroke),
                ObjectExtensions.GetHashCodeOrZero(this.Format),
                ObjectExtensions.GetHashCodeOrZero(this.Validate),
                ObjectExtensions.GetHashCodeOrZero(this.Calculate));
        }
    }
}
