/*
 * Callback contract for key presses, plus a mouse-position test and mouse-down and mouse-up
 * notifications.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.VirtualKeyboard
{
    public interface IKeyPressedListener
    {
        void OnKeyPressed(Keys key);

        bool ShouldInterceptMouseEvents(Point mousePosition);

        void OnMouseDown(Point mousePosition);

        void OnMouseUp(Point mousePosition);
    }
}
