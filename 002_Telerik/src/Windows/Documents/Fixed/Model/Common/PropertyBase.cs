/*
 * Base for properties that tell a locally set value apart from a computed fallback. Value returns
 * the local value when one is set and otherwise calls the subclass's GetAlternateValue. Setting
 * any value, even null or default(T), marks it as set; ClearValue returns the property to its
 * fallback.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    internal abstract class PropertyBase<T>
    {
        private T value;
        private bool hasValue;

        protected abstract T GetAlternateValue();

        public PropertyBase()
        {
            this.hasValue = false;
        }

        public T Value
        {
            get
            {
                if (this.hasValue)
                {
                    return this.value;
                }

                return this.GetAlternateValue();
            }
            set
            {
                // Assigning null still counts as set, so the fallback is no longer consulted until
                // ClearValue.
                this.hasValue = true;
                this.value = value;
            }
        }

        public bool HasValue
        {
            get
            {
                return this.hasValue;
            }
        }

        public void ClearValue()
        {
            this.hasValue = false;
            this.value = default(T);
        }

        /// <summary>
        /// Only local values are shown; a property reading its fallback prints as empty.
        /// </summary>
        public override string ToString()
        {
            if (this.HasValue)
            {
                return string.Format("{0}", this.Value);
            }
            else
            {
                return "<Empty property>";
            }
        }

        /// <summary>
        /// Compares effective values, so an unset property whose fallback is 5 equals a property
        /// set to 5.
        /// </summary>
        public override bool Equals(object obj)
        {
            PropertyBase<T> property = obj as PropertyBase<T>;
            if (property == null)
            {
                return false;
            }

            if (this.Value == null)
            {
                return property.Value == null;
            }
            else
            {
                return this.Value.Equals(property.Value);
            }
        }

        /// <summary>
        /// Uses the effective value, so the hash changes when the fallback does.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.Value != null)
            {
                return this.Value.GetHashCode();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// A null property converts to default(T) instead of throwing.
        /// </summary>
        public static implicit operator T(PropertyBase<T> property)
        {
            if (property == null)
            {
                return default(T);
            }
            else
            {
                return property.Value;
            }
        }
    }
}
