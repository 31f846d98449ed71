/*
 * Contracts for a page told when it joins a RadForm, and a focusable element.
 */
using System.Windows.Forms;

namespace Telerik.WinControls.UI.TaskDialog
{
    public interface IRadTaskDialogPage
    {
        void AddedToForm(RadForm form);
    }

    public interface IRadTaskDialogPageFocusableElement
    {
        bool Focused { get; set; }
    }
}
