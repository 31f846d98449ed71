/*
 * Compares values of two possibly different types and returns an int result.
 */
namespace Telerik.Windows.Documents.Fixed.Text
{
    internal delegate int CompareDelegate<in T1, in T2>(T1 left, T2 right);
}
