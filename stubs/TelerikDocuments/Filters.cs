// Stands in for the PDF filter helpers of Telerik Document Processing that FlateDecode calls: the
// decode parameters, the PNG and TIFF predictors, and the filter exceptions.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Filters
{
    using System;

    public class DecodeParameters
    {
        public DecodeParameters()
        {
            this.Predictor = 1;
            this.Colors = 1;
            this.BitsPerComponent = 8;
            this.Columns = 1;
        }

        public int Predictor { get; set; }
        public int Colors { get; set; }
        public int BitsPerComponent { get; set; }
        public int Columns { get; set; }
    }

    // Predictor 2 is TIFF horizontal differencing; 10 and above are PNG row filters, each row led
    // by its filter type byte (None, Sub, Up, Average, Paeth).
    internal static class Predictor
    {
        public static byte[] Decode(byte[] data, DecodeParameters parameters)
        {
            int bytesPerPixel = Math.Max(1, (parameters.Colors * parameters.BitsPerComponent + 7) / 8);
            int rowLength = (parameters.Colors * parameters.BitsPerComponent * parameters.Columns + 7) / 8;
            if (parameters.Predictor == 2) return DecodeTiff(data, parameters, rowLength);
            if (parameters.Predictor < 10) return data;
            int rows = data.Length / (rowLength + 1);
            byte[] result = new byte[rows * rowLength];
            for (int row = 0; row < rows; row++)
            {
                int source = row * (rowLength + 1);
                int filter = data[source];
                int target = row * rowLength;
                for (int i = 0; i < rowLength; i++)
                {
                    int left = i >= bytesPerPixel ? result[target + i - bytesPerPixel] : 0;
                    int up = row > 0 ? result[target + i - rowLength] : 0;
                    int upLeft = row > 0 && i >= bytesPerPixel ? result[target + i - rowLength - bytesPerPixel] : 0;
                    int value = data[source + 1 + i];
                    switch (filter)
                    {
                        case 1: value += left; break;
                        case 2: value += up; break;
                        case 3: value += (left + up) / 2; break;
                        case 4: value += Paeth(left, up, upLeft); break;
                    }

                    result[target + i] = (byte)value;
                }
            }

            return result;
        }

        private static byte[] DecodeTiff(byte[] data, DecodeParameters parameters, int rowLength)
        {
            if (parameters.BitsPerComponent != 8) return data;
            byte[] result = (byte[])data.Clone();
            for (int start = 0; start + rowLength <= result.Length; start += rowLength)
                for (int i = parameters.Colors; i < rowLength; i++)
                    result[start + i] = (byte)(result[start + i] + result[start + i - parameters.Colors]);
            return result;
        }

        private static int Paeth(int left, int up, int upLeft)
        {
            int p = left + up - upLeft;
            int pa = Math.Abs(p - left), pb = Math.Abs(p - up), pc = Math.Abs(p - upLeft);
            return pa <= pb && pa <= pc ? left : pb <= pc ? up : upLeft;
        }
    }

    public class NotSupportedReservedMethodException : NotSupportedException
    {
        public NotSupportedReservedMethodException(string message) : base(message) { }
    }

    public class NotSupportedCompressionMethodException : NotSupportedException
    {
        public NotSupportedCompressionMethodException(string message) : base(message) { }
    }
}
