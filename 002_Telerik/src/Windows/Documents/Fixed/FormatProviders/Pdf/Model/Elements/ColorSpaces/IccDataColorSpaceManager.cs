/*
 * Turns a four-character ICC color space signature and a component count into a new color space
 * object for the PDF model. The static constructor registers four signatures, each with its enum
 * value, its expected component count and a factory. A request resolves in two steps: the
 * signature and count become an enum value, and that value then selects the factory. Any unknown
 * signature, or a known one with the wrong count, ends in a NotSupportedColorSpaceException.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Exceptions;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces
{
    internal static class IccDataColorSpaceManager
    {
        private static readonly Dictionary<string, Tuple<IccDataColorSpace, int>> stringToColorSpaceEnumMapper = new Dictionary<string, Tuple<IccDataColorSpace, int>>();
        private static readonly Dictionary<IccDataColorSpace, Func<ColorSpaceObject>> creators = new Dictionary<IccDataColorSpace, Func<ColorSpaceObject>>();

        static IccDataColorSpaceManager()
        {
            // The signatures are padded with a trailing space to four characters, and lookups need
            // that exact text because the dictionary uses the default, case-sensitive comparer.
            RegisterMapping("Lab ", IccDataColorSpace.LabData, 3, () => new LabColorSpaceObject());
            RegisterMapping("RGB ", IccDataColorSpace.RgbData, 3, () => new DeviceRgbColorSpaceObject());
            RegisterMapping("GRAY", IccDataColorSpace.GrayData, 1, () => new DeviceGrayColorSpaceObject());
            RegisterMapping("CMYK", IccDataColorSpace.CmykData, 4, () => new DeviceCmykColorSpaceObject());
        }

        /// <summary>
        /// For example, "RGB " with 3 components yields a new DeviceRgbColorSpaceObject, while "RGB
        /// " with 4 components, or "RGB" without the space, throws.
        /// </summary>
        public static ColorSpaceObject CreateColorSpaceObject(string colorSpaceName, int components)
        {
            IccDataColorSpace colorSpace;
            if (TryGetColorSpaceEnumValue(colorSpaceName, components, out colorSpace))
            {
                return CreateColorSpaceObject(colorSpace);
            }

            throw new NotSupportedColorSpaceException(colorSpaceName);
        }

        private static ColorSpaceObject CreateColorSpaceObject(IccDataColorSpace enumValue)
        {
            Func<ColorSpaceObject> creator;
            if (creators.TryGetValue(enumValue, out creator))
            {
                ColorSpaceObject colorSpaceObject = creator();
                return colorSpaceObject;
            }

            throw new NotSupportedColorSpaceException("The provided color space is not supported.");
        }

        private static bool TryGetColorSpaceEnumValue(string colorSpaceName, int components, out IccDataColorSpace colorSpace)
        {
            Tuple<IccDataColorSpace, int> tuple;
            if (stringToColorSpaceEnumMapper.TryGetValue(colorSpaceName, out tuple) && tuple.Item2 == components)
            {
                colorSpace = tuple.Item1;
                return true;
            }

            // The out value here is only a placeholder, because callers act on it only when the
            // method returns true.
            colorSpace = IccDataColorSpace.XYZData;
            return false;
        }

        private static void RegisterMapping(string name, IccDataColorSpace enumValue, int components, Func<ColorSpaceObject> creator)
        {
            // Dictionary.Add throws ArgumentException if a signature or enum value is registered
            // twice.
            stringToColorSpaceEnumMapper.Add(name, new Tuple<IccDataColorSpace, int>(enumValue, components));
            creators.Add(enumValue, creator);
        }
    }
}
