/*
 * Names the two axis arrangements: categories against values, or X values against Y values.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    internal enum AxesType
    {
        CategoriesValues,
        XValuesYValues,
    }
}
