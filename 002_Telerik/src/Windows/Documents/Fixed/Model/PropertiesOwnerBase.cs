/*
 * Base for objects whose properties can take values from a parent of type TParent. ApplyParent
 * sets the parent, and IPropertyParentProvider hands it out. Each inherent property is built with
 * this object as its provider, a parent-lookup delegate and a default. The copy helpers rebuild a
 * property for this owner, keeping a set value or starting unset.
 */
using Telerik.Documents.Fixed.Common;
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class PropertiesOwnerBase<TParent> : IPropertyParentProvider<TParent>
    {
        /// <summary>
        /// Stays default(TParent) until ApplyParent is called; every property created here gets
        /// this object as its parent provider.
        /// </summary>
        protected TParent parent;

        TParent IPropertyParentProvider<TParent>.ProvideParent()
        {
            return this.parent;
        }

        /// <summary>
        /// Applies the specified parent of the current instance.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public void ApplyParent(TParent parent)
        {
            this.parent = parent;
        }

        protected InherentProperty<TParent, T> CreateInherentProperty<T>(TryFunc<TParent, T> tryGetParentValue)
        {
            // The default value falls back to default(T), for example 0 or null.
            return this.CreateInherentProperty<T>(tryGetParentValue, default(T));
        }

        protected InherentProperty<TParent, T> CreateInherentProperty<T>(TryFunc<TParent, T> tryGetParentValue, T defaultValue)
        {
            return new InherentProperty<TParent, T>(tryGetParentValue, this, defaultValue);
        }

        protected InherentProperty<TParent, T> CopyOrCreatePropertyFrom<T>(InherentProperty<TParent, T> property, TryFunc<TParent, T> tryGetParentValue)
        {
            return this.CopyOrCreatePropertyFrom<T>(property, tryGetParentValue, default(T));
        }

        protected InherentProperty<TParent, T> CopyOrCreatePropertyFrom<T>(InherentProperty<TParent, T> property, TryFunc<TParent, T> tryGetParentValue, T defaultValue)
        {
            // An unset source gives a fresh, unset property built from the supplied lookup and
            // default. A set source is copied with its own lookup and default, and the supplied
            // ones are then ignored.
            if (!property.HasValue)
            {
                return this.CreateInherentProperty(tryGetParentValue, defaultValue);
            }

            return this.CopyPropertyFrom(property);
        }

        /// <summary>
        /// Shaped for use as a TryFunc lookup: returns false with default(T) when the parent
        /// property is null or unset, otherwise true with its value.
        /// </summary>
        protected static bool TryGetPropertyValueFromParent<T>(InherentProperty<TParent, T> parentProperty, out T value)
        {
            bool retval = false;
            value = default(T);
            if (parentProperty != null && parentProperty.HasValue)
            {
                value = parentProperty.Value;
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// Maps an unset property to null, so callers can tell "not set" apart from a stored
        /// default such as 0.
        /// </summary>
        protected T? GetNullableValue<T>(PropertyBase<T> property) where T : struct
        {
            if (!property.HasValue)
            {
                return null;
            }

            return property.Value;
        }

        /// <summary>
        /// Passing null clears the property instead of storing default(T).
        /// </summary>
        protected void SetNullableValue<T>(PropertyBase<T> property, T? value) where T : struct
        {
            if (value.HasValue)
            {
                property.Value = value.Value;
            }
            else
            {
                property.ClearValue();
            }
        }

        private InherentProperty<TParent, T> CopyPropertyFrom<T>(InherentProperty<TParent, T> property)
        {
            // The copy is bound to this owner as its provider, not to the source's owner, while
            // its value is carried over.
            var result = this.CreateInherentProperty(property.TryGetParentValue, property.DefaultValue);
            result.Value = property.Value;
            return result;
        }

    }
}
