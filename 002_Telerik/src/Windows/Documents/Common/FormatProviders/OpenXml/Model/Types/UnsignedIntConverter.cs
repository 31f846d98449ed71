/*
 * Converts uint values to and from text, first trying uint.TryParse and then a double parse
 * through the invariant-culture wrapper, whose result the cast truncates; e.g. "12.7" fails the
 * first parse and becomes 12, and text neither parse accepts gives 0.
 */
using System.Globalization;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;
using Telerik.Windows.Documents.Globalization;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Types
{
	/// <summary>
	/// Class for converting a unsigned integer value to a string and back. 
	/// </summary>
	internal class UnsignedIntConverter : IStringConverter<uint>
	{
		private static readonly DocumentsCultureInfo cultureInfo = new DocumentsCultureInfo(CultureInfo.InvariantCulture);

        public uint ConvertFromString(string value)
        {
			uint result;
			if (uint.TryParse(value, out result))
			{
				return result;
			}

			double doubleResult;
			if (cultureInfo.TryParseDouble(value, out doubleResult))
			{
				return (uint)doubleResult;
			}

			return 0;
        }

        public string ConvertToString(uint value)
        {
            return value.ToString();
        }
	}
}
