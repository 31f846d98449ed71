/*
 * Base for UI Automation toggle providers. Derived classes supply the state and the toggle action,
 * and the helpers here map Telerik toggle states, WinForms check states and plain booleans onto
 * the UIA ToggleState.
 */
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation
{
    internal abstract class BaseToggleProvider : IToggleProvider
    {
        public abstract ToggleState ToggleState { get; }

        public abstract void Toggle();

        /// <summary>
        /// On and Indeterminate map directly; Off and any other value become Off.
        /// </summary>
        internal ToggleState ToUIAToggleState(Telerik.WinControls.Enumerations.ToggleState state)
        {
            switch (state)
            {
                case Telerik.WinControls.Enumerations.ToggleState.On:
                    {
                        return ToggleState.On;
                    }
                case Telerik.WinControls.Enumerations.ToggleState.Indeterminate:
                    {
                        return ToggleState.Indeterminate;
                    }
                default:
                    {
                        return ToggleState.Off;
                    }
            }
        }

        /// <summary>
        /// Checked gives On, Indeterminate stays Indeterminate, and Unchecked or any other value
        /// gives Off.
        /// </summary>
        internal ToggleState ToUIAToggleState(CheckState state)
        {
            switch (state)
            {
                case CheckState.Checked:
                    {
                        return ToggleState.On;
                    }
                case CheckState.Indeterminate:
                    {
                        return ToggleState.Indeterminate;
                    }
                default:
                    {
                        return ToggleState.Off;
                    }
            }
        }

        internal ToggleState ToUIAToggleState(bool on)
        {
            if (on)
            {
                return ToggleState.On;
            }
            else
            {
                return ToggleState.Off;
            }
        }
    }
}
