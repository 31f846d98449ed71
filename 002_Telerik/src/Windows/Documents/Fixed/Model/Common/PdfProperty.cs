/*
 * Holds a value whose fallback, used while nothing is set locally, comes from a replaceable
 * factory.
 */
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    internal class PdfProperty<T> : PropertyBase<T>
    {
        private System.Func<T> getDefaultValue;

        public PdfProperty(System.Func<T> getDefaultValue = null)
        {
            // A null factory is replaced by one returning default(T), so GetAlternateValue never
            // calls null.
            this.getDefaultValue = getDefaultValue ?? (() => default(T));
        }

        public void SetDefaultValueFunc(System.Func<T> getDefautValue)
        {
            Guard.ThrowExceptionIfNull(getDefautValue, "getDefautValue");

            this.getDefaultValue = getDefautValue;
        }

        /// <summary>
        /// The factory runs on every read while no value is set.
        /// </summary>
        protected override T GetAlternateValue()
        {
            return this.getDefaultValue();
        }
    }
}
