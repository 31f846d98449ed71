/*
 * Input source kinds: mouse or touch.
 */
namespace Telerik.Windows.Documents.Core.Input
{
    internal enum SourceType
    {
        Mouse,
        Touch
    }
}
