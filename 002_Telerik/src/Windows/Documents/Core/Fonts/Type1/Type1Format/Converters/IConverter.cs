using System;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Converters
{
    /// <summary>
    /// Represents interface for converting data.
    /// </summary>
    internal interface IConverter
    {
        /// <summary>
        /// The target type is passed explicitly because the result is returned as object.
        /// </summary>
        object Convert(Type resultType, object value);
    }
}
