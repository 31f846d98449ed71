namespace Telerik.Documents.Core.Fonts
{
    /// <summary>
    /// Describes the density of a typeface, in terms of the lightness or heaviness of the strokes.
    /// </summary>
    public struct FontWeight
    {
        /// <summary>
        /// The numeric weight, used for equality, hashing and ordering. The default value has
        /// weight 0.
        /// </summary>
        private readonly int weight;

        /// <summary>
        /// Initializes a new instance of the <see cref="FontWeight"/> struct.
        /// </summary>
        /// <param name="weight">The value of this weight.</param>
        public FontWeight(int weight)
        {
            this.weight = weight;
        }

        internal int Weight
        {
            get
            {
                return this.weight;
            }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            return this.weight.GetHashCode();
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
            if (obj == null || !(obj is FontWeight))
            {
                return false;
            }

            return this.Equals((FontWeight)obj);
        }
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            string converted;
            // The bool result is ignored, so a weight with no name, such as 500, gives null.
            FontWeightToString(this.Weight, out converted);
            return converted;
        }

        /// <summary>
        /// Determines whether the specified FontWeight is equal to this instance.
        /// </summary>
        /// <param name="other">The FontWeight to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified FontWeight is equal; otherwise, <c>false</c>.
        /// </returns>
        private bool Equals(FontWeight other)
        {
            return this.weight.Equals(other.weight);
        }
        
        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="fw1">The fw1.</param>
        /// <param name="fw2">The fw2.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(FontWeight fw1, FontWeight fw2)
        {
            return fw1.Equals(fw2);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="fw1">The fw1.</param>
        /// <param name="fw2">The fw2.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(FontWeight fw1, FontWeight fw2)
        {
            return !fw1.Equals(fw2);
        }

        /// <summary>
        /// Implements the operator &lt;.
        /// </summary>
        /// <param name="fw1">The fw1.</param>
        /// <param name="fw2">The fw2.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator <(FontWeight fw1, FontWeight fw2)
        {
            // Ordering compares the numeric weights, so Thin < Normal < Bold holds (100 < 400 <
            // 700).
            return fw1.Weight < fw2.weight;
        }

        /// <summary>
        /// Implements the operator &lt;=.
        /// </summary>
        /// <param name="fw1">The fw1.</param>
        /// <param name="fw2">The fw2.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator <=(FontWeight fw1, FontWeight fw2)
        {
            return fw1.Weight <= fw2.weight;
        }

        /// <summary>
        /// Implements the operator &gt;.
        /// </summary>
        /// <param name="fw1">The fw1.</param>
        /// <param name="fw2">The fw2.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator >(FontWeight fw1, FontWeight fw2)
        {
            return fw1.Weight > fw2.weight;
        }

        /// <summary>
        /// Implements the operator &gt;=.
        /// </summary>
        /// <param name="fw1">The fw1.</param>
        /// <param name="fw2">The fw2.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator >=(FontWeight fw1, FontWeight fw2)
        {
            return fw1.Weight >= fw2.weight;
        }

        /// <summary>
        /// Only 100, 300, 400, 700, 800 and 900 have names. Any other value returns false with a
        /// null string.
        /// </summary>
        internal static bool FontWeightToString(int weight, out string convertedValue)
        {
	        switch (weight)
	        {
		        case 100:
            		convertedValue = "Thin";
			        return true;

                case 300:
            		convertedValue = "Light";
			        return true;

                case 400:
            		convertedValue = "Normal";
			        return true;

                case 700:
            		convertedValue = "Bold";
			        return true;

                case 800:
            		convertedValue = "ExtraBold";
			        return true;

                // 900 is always named Black, so FontWeights.Heavy also prints as Black.
                case 900:
            		convertedValue = "Black";
			        return true;
	        }

		    convertedValue = null;
            return false;
        }
    }
}
