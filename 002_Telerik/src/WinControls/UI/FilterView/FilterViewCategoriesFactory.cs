using System;

namespace Telerik.WinControls.UI.FilterView
{
    /// <summary>
    ///  Factory to create corresponting categories for different types
    /// </summary>
    public class FilterViewCategoriesFactory
    {
        /// <summary>
        /// Creates category by property type
        /// </summary>
        /// <remarks>
        ///  int, uint, long, ulong, byte, sbyte, short, ushort ,decimal, double, float are created with NumericCategory
        ///  bool are created with BoolCategory
        ///  DateTime are created with DateTimeCategory
        /// </remarks>
        public virtual BaseFilterViewCategoryElement CreateCategory(string propertyName, Type propertyType, string displayName = "")
        {
            // Types are matched in this order and compared exactly with ==. Anything matched by
            // none of the checks, string included, gets the text category.
            if (TelerikHelper.IsNumericType(propertyType))
            {
                return new FilterViewNumericCategoryElement(propertyName, propertyType, displayName);
            }
            else if (propertyType == typeof(DateTime))
            {
                return new FilterViewDateTimeCategoryElement(propertyName, propertyType, displayName);
            }
            else if (propertyType == typeof(bool))
            {
                return new FilterViewBooleanCategoryElement(propertyName, propertyType, displayName);
            }
            else
            {
                return new FilterViewTextCategoryElement(propertyName, propertyType, displayName);
            }
        }
    }
}
