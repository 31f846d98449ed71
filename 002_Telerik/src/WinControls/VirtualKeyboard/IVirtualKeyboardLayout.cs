/*
 * Arranges keys inside a rectangle using row and column totals, given as doubles, and a key sizing
 * mode.
 */
using System.Drawing;

namespace Telerik.WinControls.VirtualKeyboard
{
    public interface IVirtualKeyboardLayout
    {
        double TotalRowsCount { get; }

        double TotalColumnsCount { get; }

        VirtualKeyboardKeyLayoutMode KeyLayoutMode { get; }

        void ArrangeKeyboardLayout(RectangleF rectangle);

        void ResetLayout();
    }
}
