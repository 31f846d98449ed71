// Stands in for the toggle button elements of Telerik UI for WinForms: a click toggles the state (off, on and,
// when three-state, indeterminate); changes can be cancelled and are reported.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public partial class CheckStateChangingEventArgs : CancelEventArgs
    {
        public CheckStateChangingEventArgs(CheckState oldValue, CheckState newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
        public CheckState OldValue { get; private set; }
        public CheckState NewValue { get; private set; }
    }

    public delegate void CheckStateChangingEventHandler(object sender, CheckStateChangingEventArgs args);

    public partial class RadToggleButtonElement : RadButtonElement
    {
        private ToggleState toggleState;

        public event StateChangedEventHandler ToggleStateChanged;
        public event CheckStateChangingEventHandler CheckStateChanging;
        public event EventHandler CheckStateChanged;

        public bool IsThreeState { get; set; }
        public ContentAlignment CheckAlignment { get; set; }

        public ToggleState ToggleState
        {
            get { return this.toggleState; }
            set
            {
                if (this.toggleState == value) { return; }
                CheckStateChangingEventArgs changing = new CheckStateChangingEventArgs(ToCheckState(this.toggleState), ToCheckState(value));
                if (this.CheckStateChanging != null) { this.CheckStateChanging(this, changing); }
                if (changing.Cancel) { return; }
                this.toggleState = value;
                if (this.ToggleStateChanged != null) { this.ToggleStateChanged(this, new StateChangedEventArgs(value)); }
                this.OnCheckStateChanged(EventArgs.Empty);
            }
        }

        public CheckState CheckState
        {
            get { return ToCheckState(this.toggleState); }
            set { this.ToggleState = value == CheckState.Checked ? ToggleState.On : value == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate; }
        }

        public bool IsChecked
        {
            get { return this.toggleState == ToggleState.On; }
            set { this.ToggleState = value ? ToggleState.On : ToggleState.Off; }
        }

        public bool Checked
        {
            get { return this.IsChecked; }
            set { this.IsChecked = value; }
        }

        protected virtual void OnCheckStateChanged(EventArgs e)
        {
            if (this.CheckStateChanged != null) { this.CheckStateChanged(this, e); }
        }

        /// <summary>Moves to the next state: off to on, on to indeterminate (three-state) or off, indeterminate to off.</summary>
        protected internal virtual void OnToggle()
        {
            switch (this.toggleState)
            {
                case ToggleState.Off: this.ToggleState = ToggleState.On; break;
                case ToggleState.On: this.ToggleState = this.IsThreeState ? ToggleState.Indeterminate : ToggleState.Off; break;
                default: this.ToggleState = ToggleState.Off; break;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            this.OnToggle();
            base.OnClick(e);
        }

        private static CheckState ToCheckState(ToggleState state)
        {
            return state == ToggleState.On ? CheckState.Checked : state == ToggleState.Off ? CheckState.Unchecked : CheckState.Indeterminate;
        }
    }

    /// <summary>A radio button element: clicking checks it, and checking one clears its checked siblings.</summary>
    public partial class RadRadioButtonElement
    {
        protected internal override void OnToggle()
        {
            if (this.ToggleState == ToggleState.On) { return; }
            this.ToggleState = ToggleState.On;
            if (this.Parent == null) { return; }
            foreach (RadElement sibling in this.Parent.Children)
            {
                RadRadioButtonElement radio = sibling as RadRadioButtonElement;
                if (radio != null && radio != this) { radio.ToggleState = ToggleState.Off; }
            }
        }
    }
}
