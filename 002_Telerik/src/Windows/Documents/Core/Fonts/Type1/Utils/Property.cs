/*
 * Stores one typed value for a PostScript object together with the descriptor that names it.
 * SetValue accepts input of any type: it stores the input directly when it already is a T and
 * otherwise hands it to the optional converter.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Utils
{
    using Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Converters;
    using Telerik.Windows.Documents.Core.PostScript.Data;

    internal class Property<T> : IProperty
    {
        private readonly IConverter converter;

        private T value;

        public Property(PropertyDescriptor descriptor)
        {
            this.Descriptor = descriptor;
        }

        public Property(PropertyDescriptor descriptor, IConverter converter)
            : this(descriptor)
        {
            this.converter = converter;
        }

        /// <summary>
        /// Constructors without a default leave the value as default(T), for example null for
        /// strings and 0 for doubles.
        /// </summary>
        public Property(PropertyDescriptor descriptor, T defaultValue)
            : this(descriptor)
        {
            this.value = defaultValue;
        }

        public Property(PropertyDescriptor descriptor, IConverter converter, T defaultValue)
            : this(descriptor)
        {
            this.value = defaultValue;
            this.converter = converter;
        }

        public PropertyDescriptor Descriptor
        {
            get;
            set;
        }

        public T GetValue()
        {
            return this.value;
        }

        public bool SetValue(object value)
        {
            // A null value never matches here, so it goes to the converter if there is one.
            if (value is T)
            {
                this.value = (T)value;
                return true;
            }

            if (this.converter != null)
            {
                // The converter's result is cast to T, which throws if it is another type; with no
                // converter the call returns false and keeps the old value.
                this.value = (T)this.converter.Convert(typeof(T), value);
                return true;
            }

            return false;
        }
    }
}
