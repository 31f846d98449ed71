// Stands in for the AI prompt button elements of Telerik UI for WinForms (they derive from the fragments'
// LightVisualButtonElement, so they are compiled with the fragments library).
using System;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public partial class AIPromptButtonElement : LightVisualButtonElement { }

    public partial class AIPromptActionButtonElement : LightVisualButtonElement { }

    /// <summary>A button that switches between on and off when clicked.</summary>
    public partial class AIPromptToggleButtonElement : LightVisualButtonElement
    {
        private ToggleState toggleState;

        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get { return this.toggleState; }
            set
            {
                if (this.toggleState == value) { return; }
                this.toggleState = value;
                if (this.ToggleStateChanged != null) { this.ToggleStateChanged(this, new StateChangedEventArgs(value)); }
            }
        }

        public bool IsChecked
        {
            get { return this.ToggleState == ToggleState.On; }
            set { this.ToggleState = value ? ToggleState.On : ToggleState.Off; }
        }

        protected override void OnClick(EventArgs e)
        {
            this.IsChecked = !this.IsChecked;
            base.OnClick(e);
        }
    }
}
