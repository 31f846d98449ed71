/*
 * Converts DateTime values to and from text: parsing uses DateTime.TryParse with the current
 * culture and yields default(DateTime) on failure, while writing uses XmlConvert in its
 * Unspecified serialization mode.
 */
using System;
using System.Xml;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Types
{
	/// <summary>
	/// Class for converting an DateTime value to string and back. 
	/// </summary>
	internal class DateTimeConverter : IStringConverter<DateTime>
	{
        public DateTime ConvertFromString(string value)
        {
            DateTime result;
			if (DateTime.TryParse(value, out result))
			{
				return result;
			}

			return new DateTime();
        }

        public string ConvertToString(DateTime value)
        {
            return XmlConvert.ToString(value, XmlDateTimeSerializationMode.Unspecified);
        }
	}
}
