/*
 * Backs the UI Automation Toggle pattern for a toggle switch. The state is the switch's boolean
 * Value converted by the base class, and Toggle calls the switch's own Toggle on the control's
 * thread through the blocking Control.Invoke.
 */
using System;
using System.Windows.Automation;

namespace Telerik.WinControls.UIAutomation.CheckBox
{
    internal class ToggleSwitchToggleProvider : BaseToggleProvider
    {
        private RadToggleSwitchUIAutomationProvider ownerProvider;

        public ToggleSwitchToggleProvider(RadToggleSwitchUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        public override ToggleState ToggleState
        {
            get
            {
                return ToUIAToggleState(this.ownerProvider.Owner.Value);
            }
        }

        public override void Toggle()
        {
            this.ownerProvider.Owner.Invoke(new Action(() =>
            {
                ownerProvider.Owner.Toggle();
            }));
        }
    }
}
