/*
 * Lists PDF annotation flags; each value is the flag's bit position in the annotation Flags entry,
 * not a bit mask.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    internal enum AnnotationFlag
    {
        Invisble = 1,

        Hidden = 2,

        Print = 3,

        NoZoom = 4,

        NoRotate = 5,

        NoView = 6,

        ReadOnly = 7,

        Locked = 8,

        ToggleNoView = 9,

        LockedContents = 10,
    }
}
