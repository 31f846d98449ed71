/*
 * Gets and sets a read-only list of forbidden-zone rectangles.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    interface IForbiddenZoneContainer
    {
        ReadOnlyCollection<Rect> ForbiddenZones { get; set; }
    }
}
