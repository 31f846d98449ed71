using Telerik.Windows.Documents.Core.PostScript.Data;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.Utils
{
    /// <summary>
    /// Declares a property's getter and setter.
    /// </summary>
    internal interface IProperty
    {
        PropertyDescriptor Descriptor { get; }

        /// <summary>
        /// SetValue reports success as a bool, and callers should check it.
        /// </summary>
        bool SetValue(object value);
    }
}
