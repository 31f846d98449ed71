/*
 * Backs the UI Automation Toggle pattern for a toggle button. It reads the control's ToggleState
 * through the base conversion to the UIA enumeration and toggles through the button element's
 * OnToggle.
 */
using System.Windows.Automation;

namespace Telerik.WinControls.UIAutomation.CheckBox
{
    internal class CheckBoxToggleProvider : BaseToggleProvider
    {
        private CheckBoxUIAutomationProvider ownerProvider;

        public CheckBoxToggleProvider(CheckBoxUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        public override ToggleState ToggleState
        {
            get
            {
                return this.ToUIAToggleState(this.ownerProvider.Owner.ToggleState);
            }
        }

        public override void Toggle()
        {
            this.ownerProvider.Owner.ButtonElement.OnToggle();
        }
    }
}
