/*
 * Tab stop alignments, plus the Bar and Clear kinds.
 */
using System;

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    enum TabStopType
    {
        Left,
        Center,
        Right,
        Decimal,
        Bar,
        Clear
    }
}
