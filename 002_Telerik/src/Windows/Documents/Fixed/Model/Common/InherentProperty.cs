/*
 * Holds a value that is inherited when not set locally. PropertyBase returns the local value when
 * one is set and otherwise calls GetAlternateValue, which asks the parent provider for the current
 * parent, tries to read the value from it, and falls back to a default that can be changed.
 */
using Telerik.Documents.Fixed.Common;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    internal class InherentProperty<TParent, TValue> : PropertyBase<TValue>
    {
        private TValue defaultValue;
        private readonly TryFunc<TParent, TValue> tryGetParentValue;
        private readonly IPropertyParentProvider<TParent> parentProvider;

        public InherentProperty(TryFunc<TParent, TValue> tryGetParentValue, IPropertyParentProvider<TParent> parentProvider, TValue defaultValue)
        {
            this.tryGetParentValue = tryGetParentValue;
            this.parentProvider = parentProvider;
            this.defaultValue = defaultValue;
        }

        /// <summary>
        /// Changing the default affects only reads that have no local value and get nothing from
        /// the parent.
        /// </summary>
        internal TValue DefaultValue
        {
            get
            {
                return this.defaultValue;
            }
            set
            {
                this.defaultValue = value;
            }
        }

        internal TryFunc<TParent, TValue> TryGetParentValue
        {
            get
            {
                return this.tryGetParentValue;
            }
        }

        protected override TValue GetAlternateValue()
        {
            // The parent is fetched on every read, so later changes on the parent show through; a
            // null parent or a failed try both yield defaultValue.
            TParent parent = this.parentProvider.ProvideParent();
            if (parent != null)
            {
                TValue value;
                if (this.tryGetParentValue(parent, out value))
                {
                    return value;
                }
            }

            return this.defaultValue;
        }
    }
}
