using System;
using System.Globalization;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;
using Telerik.Windows.Documents.Media;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Types
{
	/// <summary>
	/// Class for converting a point units to a Double or Int32 value and back. 
	/// </summary>
	internal class PointConverter<T> : IStringConverter<T>
	{
        public T ConvertFromString(string value)
        {
            // Drops a two-character unit suffix; a string shorter than two characters throws.
            string pointValue = value.Remove(value.Length - 2);
            double result = 0;

            if (pointValue.Length > 0)
            {
                result = Unit.PointToTwip(Convert.ToDouble(pointValue, CultureInfo.InvariantCulture));
            }

            // The twip result is cast to T; for int, ChangeType rounds, so a half twip may round
            // to even.
            T typedResult = (T)Convert.ChangeType(result, typeof(T), CultureInfo.InvariantCulture);

            return typedResult;
        }

        public string ConvertToString(T value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // Values are held in twips and written in points: 240 becomes "12" plus the point
            // suffix.
            double doubleValue = (double)Convert.ChangeType(value, typeof(double), CultureInfo.InvariantCulture);
            doubleValue = Unit.TwipToPoint(doubleValue);

            // The number is written with the invariant culture, so a decimal point is used.
            return doubleValue.ToString(CultureInfo.InvariantCulture) + TextHelper.PointString;
        }
	}
}
