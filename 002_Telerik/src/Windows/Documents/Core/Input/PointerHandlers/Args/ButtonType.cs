/*
 * Pointer button kinds: left or right.
 */
namespace Telerik.Windows.Documents.Core.Input.PointerHandlers.Args
{
    internal enum ButtonType
    {
        Left,
        Right
    }
}
