// Stands in for small Telerik UI for WinForms controls that the fragments' UI Automation providers are written for:
// toggle button, toggle switch, spin editor, masked edit box and list control, each a RadControl hosting its element.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public partial class StateChangingEventArgs : CancelEventArgs
    {
        public StateChangingEventArgs(ToggleState oldValue, ToggleState newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
        public ToggleState OldValue { get; private set; }
        public ToggleState NewValue { get; private set; }
    }

    public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs args);

    /// <summary>A button that stays pressed (on) until clicked again.</summary>
    public partial class RadToggleButton : RadControl
    {
        private RadToggleButtonElement buttonElement;

        public event StateChangingEventHandler ToggleStateChanging;
        public event StateChangedEventHandler ToggleStateChanged;

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            this.buttonElement = new RadToggleButtonElement();
            this.buttonElement.CheckStateChanging += (s, e) =>
            {
                StateChangingEventArgs args = new StateChangingEventArgs(this.buttonElement.ToggleState, e.NewValue == CheckState.Checked ? ToggleState.On : e.NewValue == CheckState.Unchecked ? ToggleState.Off : ToggleState.Indeterminate);
                if (this.ToggleStateChanging != null) { this.ToggleStateChanging(this, args); }
                e.Cancel = args.Cancel;
            };
            this.buttonElement.ToggleStateChanged += (s, e) => { if (this.ToggleStateChanged != null) { this.ToggleStateChanged(this, e); } };
            parent.Children.Add(this.buttonElement);
        }

        public RadToggleButtonElement ButtonElement { get { return this.buttonElement; } }
        public bool UseMnemonic { get; set; } = true;
        public ToggleState ToggleState { get { return this.buttonElement.ToggleState; } set { this.buttonElement.ToggleState = value; } }
    }

    /// <summary>A switch between an on and an off value.</summary>
    public partial class RadToggleSwitch : RadControl
    {
        private bool value;

        public event EventHandler ValueChanged;

        public string OnText { get; set; } = "ON";
        public string OffText { get; set; } = "OFF";

        public bool Value
        {
            get { return this.value; }
            set
            {
                if (this.value == value) { return; }
                this.value = value;
                if (this.ValueChanged != null) { this.ValueChanged(this, EventArgs.Empty); }
            }
        }

        public void Toggle() { this.Value = !this.Value; }
    }

    /// <summary>A numeric editor with up and down buttons.</summary>
    public partial class RadSpinEditor : RadControl
    {
        private RadSpinEditorElement spinElement;

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            this.spinElement = new RadSpinEditorElement();
            parent.Children.Add(this.spinElement);
        }

        public event EventHandler ValueChanged { add { this.spinElement.ValueChanged += value; } remove { this.spinElement.ValueChanged -= value; } }

        public RadSpinEditorElement SpinElement { get { return this.spinElement; } }
        public decimal Value { get { return this.spinElement.Value; } set { this.spinElement.Value = value; } }
        public decimal Minimum { get { return this.spinElement.MinValue; } set { this.spinElement.MinValue = value; } }
        public decimal Maximum { get { return this.spinElement.MaxValue; } set { this.spinElement.MaxValue = value; } }
        public bool ReadOnly { get; set; }
    }

    /// <summary>A text box whose text follows a mask.</summary>
    public partial class RadMaskedEditBox : RadControl
    {
        private RadMaskedEditBoxElement maskedEditBoxElement;

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            this.maskedEditBoxElement = new RadMaskedEditBoxElement();
            parent.Children.Add(this.maskedEditBoxElement);
        }

        public RadMaskedEditBoxElement MaskedEditBoxElement { get { return this.maskedEditBoxElement; } }
    }
}
