// Stands in for the small value types and helpers of Telerik Document Processing that the
// fragment's primitives and models call (Point, Matrix.TransformRect, Guard, hash helpers).
namespace Telerik.Documents.Primitives
{
    using System;

    public struct Point
    {
        public Point(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    public struct Matrix
    {
        public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        {
            this.M11 = m11; this.M12 = m12; this.M21 = m21; this.M22 = m22; this.OffsetX = offsetX; this.OffsetY = offsetY;
        }

        public double M11 { get; set; }
        public double M12 { get; set; }
        public double M21 { get; set; }
        public double M22 { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }

        public Point Transform(Point p)
        {
            return new Point(p.X * this.M11 + p.Y * this.M21 + this.OffsetX, p.X * this.M12 + p.Y * this.M22 + this.OffsetY);
        }

        internal void TransformRect(ref Rect rect)
        {
            if (rect.IsEmpty)
            {
                return;
            }

            Point[] corners = { this.Transform(rect.TopLeft), this.Transform(rect.TopRight), this.Transform(rect.BottomLeft), this.Transform(rect.BottomRight) };
            double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
            foreach (Point p in corners)
            {
                left = Math.Min(left, p.X); top = Math.Min(top, p.Y); right = Math.Max(right, p.X); bottom = Math.Max(bottom, p.Y);
            }

            rect = new Rect(left, top, right - left, bottom - top);
        }
    }
}

namespace Telerik.Documents.Core.Fonts
{
    public enum TextDecorationLocation
    {
        Underline,
        OverLine,
        Strikethrough,
        Baseline,
    }
}

namespace Telerik.Windows.Documents.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    internal static class Guard
    {
        public static void ThrowExceptionIfNull<T>(T param, string paramName)
        {
            if (param == null) throw new ArgumentNullException(paramName);
        }

        public static void ThrowExceptionIfNullOrEmpty(string param, string paramName)
        {
            if (string.IsNullOrEmpty(param)) throw new ArgumentException(paramName + " cannot be null or empty.", paramName);
        }

        public static void ThrowExceptionIfLessThan<T>(T lowerBound, T param, string paramName) where T : IComparable<T>
        {
            if (param.CompareTo(lowerBound) < 0) throw new ArgumentOutOfRangeException(paramName);
        }

        public static void ThrowExceptionIfLessThanOrEqual<T>(T lowerBound, T param, string paramName) where T : IComparable<T>
        {
            if (param.CompareTo(lowerBound) <= 0) throw new ArgumentOutOfRangeException(paramName);
        }

        public static void ThrowExceptionIfGreaterThan<T>(T upperBound, T param, string paramName) where T : IComparable<T>
        {
            if (param.CompareTo(upperBound) > 0) throw new ArgumentOutOfRangeException(paramName);
        }

        public static void ThrowExceptionIfNotEqual<T>(T expected, T param, string message)
        {
            if (!EqualityComparer<T>.Default.Equals(expected, param)) throw new ArgumentException(message);
        }

        public static void ThrowExceptionIfTrue(bool param, string message)
        {
            if (param) throw new ArgumentException(message);
        }

        public static void ThrowExceptionIfFalse(bool param, string message)
        {
            if (!param) throw new ArgumentException(message);
        }

        public static void ThrowExceptionIfInvalidRowIndex(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= Telerik.Windows.Documents.Spreadsheet.Utilities.SpreadsheetDefaultValues.RowCount) throw new ArgumentOutOfRangeException("rowIndex");
        }

        public static void ThrowExceptionIfInvalidColumnIndex(int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= Telerik.Windows.Documents.Spreadsheet.Utilities.SpreadsheetDefaultValues.ColumnCount) throw new ArgumentOutOfRangeException("columnIndex");
        }
    }

    internal static class ObjectExtensions
    {
        public static int CombineHashCodes(this int hash, params int[] others)
        {
            foreach (int other in others)
            {
                hash = ((hash << 5) + hash) ^ other;
            }

            return hash;
        }

        public static int GetHashCodeOrZero(this object value)
        {
            return value == null ? 0 : value.GetHashCode();
        }
    }

    internal static class StreamHelperExtensions
    {
        public static byte[] ReadAllBytes(this Stream stream)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        public static string StripExtension(this string extension)
        {
            return extension == null ? null : extension.TrimStart('.').ToLowerInvariant();
        }
    }
}
