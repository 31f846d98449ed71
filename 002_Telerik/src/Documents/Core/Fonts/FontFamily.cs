namespace Telerik.Documents.Core.Fonts
{
    /// <summary>
    /// A font source that contains the glyphs and OpenType layout tables that form a font.
    /// </summary>
    public class FontFamily
    {
        /// <summary>
        /// The name is stored as given, and equality and hashing compare it without regard to case.
        /// </summary>
        private readonly string familyName;

        /// <summary>
        /// Initializes a new instance of the <see cref="FontFamily"/> class.
        /// </summary>
        /// <param name="familyName">The name of the family font.</param>
        public FontFamily(string familyName)
        {
            this.familyName = familyName;
        }

        /// <summary>
        /// Gets the source name of this font family.
        /// </summary>
        public string Source
        {
            get
            {
                return this.familyName;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
		    FontFamily idx = obj as FontFamily;
		    if (idx == null)
		    {
			    return false;
		    }

		    // Case is ignored using invariant culture rules, so "Serif" equals "SERIF".
		    return this.familyName?.ToLowerInvariant() == idx.familyName?.ToLowerInvariant();
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // A null name hashes to 0.
            if (this.familyName == null)
            {
				return 0;
            }

		    // Hashes the lowercased name, so names that are equal under Equals share a hash code.
		    return this.familyName.ToLowerInvariant().GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return this.familyName;
        }
    }
}
