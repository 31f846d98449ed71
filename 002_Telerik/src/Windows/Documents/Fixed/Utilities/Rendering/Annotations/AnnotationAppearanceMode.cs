/*
 * Selects which annotation appearance to render: normal, rollover or down.
 */
namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Annotations
{
    enum AnnotationAppearanceMode
    {
        Normal,

        Rollover,

        Down
    }
}
