/*
 * Converts SystemColorValue enum members to and from their names. Parsing uses Enum.TryParse,
 * which is case-sensitive and also accepts numeric strings; any other text throws
 * ArgumentException instead of returning a default.
 */
using System;

using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Theme;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Types
{
    internal class SystemColorValueConverter : IStringConverter<SystemColorValue>
    {
        public SystemColorValue ConvertFromString(string value)
        {
            SystemColorValue result;
            if (Enum.TryParse(value, out result))
            {
                return result;
            }

            throw new ArgumentException("Not supported or invalid system color value.");
        }

        public string ConvertToString(SystemColorValue value)
        {
            return value.ToString();
        }
    }
}
