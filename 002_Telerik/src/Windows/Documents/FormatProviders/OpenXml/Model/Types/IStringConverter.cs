/*
 * Converts a value of T to its string form and back.
 */
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types
{
    internal interface IStringConverter<T>
    {
        T ConvertFromString(string value);

        string ConvertToString(T value);
    }
}
