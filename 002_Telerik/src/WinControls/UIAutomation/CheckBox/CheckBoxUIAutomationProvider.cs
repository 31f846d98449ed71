/*
 * Represents a RadToggleButton as a UI Automation check box with no navigable relatives, answering
 * property queries from the control and exposing one lazily created CheckBoxToggleProvider for the
 * Toggle pattern. The ToggleStateChanging handler remembers the state before a change. The
 * ToggleStateChanged handler then raises a ToggleState property-changed event with that old state
 * and the current one, so the old value is right only when the events fire in that order.
 * Disconnect detaches both handlers. Focus calls run on the control's thread, and the keys and the
 * Name depend on UseMnemonic.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.CheckBox
{
    internal class CheckBoxUIAutomationProvider : RadControlBaseRootUIAutomationProvider<RadToggleButton>, ISupportMnemonic
    {
        /// <summary>
        /// Holds the previous state between the Changing and Changed events. Until the first
        /// Changing event it holds the enum's default value.
        /// </summary>
        private Enumerations.ToggleState oldState;
        /// <summary>
        /// Created on first need, either by a Toggle pattern request or by the first state change,
        /// then reused so both paths share one instance.
        /// </summary>
        private CheckBoxToggleProvider toggleProvider;

        public CheckBoxUIAutomationProvider(RadToggleButton owner)
            : base(owner)
        {
            this.Owner.ToggleStateChanging += Owner_ToggleStateChanging;
            this.Owner.ToggleStateChanged += Owner_ToggleStateChanged;
        }

        bool ISupportMnemonic.UseMnemonic
        {
            get
            {
                return this.Owner.UseMnemonic;
            }

            set
            {
                this.Owner.UseMnemonic = value;
            }
        }

        string ISupportMnemonic.Text
        {
            get 
            { 
                return this.Owner.Text; 
            }

            set
            {
                this.Owner.Text = value;
            }
        }

        public override void Disconnect()
        {
            // Handlers are removed only when an owner is present; the base Disconnect runs in
            // either case.
            if (this.Owner != null)
            {
                this.Owner.ToggleStateChanging -= this.Owner_ToggleStateChanging;
                this.Owner.ToggleStateChanged -= this.Owner_ToggleStateChanged;
            }

            base.Disconnect();
        }

        public override IRawElementProviderFragment ElementProviderFromPoint(double x, double y)
        {
            // Every point maps to this element; the coordinates are not tested.
            return this;
        }

        public override void SetFocus()
        {
            // Focus runs on the thread that owns the control through the blocking Control.Invoke.
            this.Owner.Invoke(new Action(() =>
            {
                this.Owner.Focus();
            }));
        }

        public override IRawElementProviderFragment GetFocus()
        {
            IRawElementProviderFragment focus = null;

            // The Focused check runs on the control's thread. The captured local yields this
            // provider when the control is focused and null otherwise.
            this.Owner.Invoke(new Action(() =>
            {
                if (this.Owner.Focused)
                {
                    focus = this;
                }
            }));

            return focus;
        }

        public override object GetPatternProvider(int patternId)
        {
            if (patternId == TogglePatternIdentifiers.Pattern.Id)
            {
                if (this.toggleProvider == null)
                {
                    this.toggleProvider = new CheckBoxToggleProvider(this);
                }

                return this.toggleProvider;
            }

            return base.GetPatternProvider(patternId);
        }

        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                return this.Owner.Name;
            }

            if (propertyId == AutomationElementIdentifiers.AcceleratorKeyProperty.Id)
            {
                int mnemonicIndex;
                // Accelerator and access key both report the shortcut object, which is null when
                // UseMnemonic is off.
                return this.GetShortcut(out mnemonicIndex);
            }

            if (propertyId == AutomationElementIdentifiers.AccessKeyProperty.Id)
            {
                int mnemonicIndex;
                return this.GetShortcut(out mnemonicIndex);
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.CheckBox.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LabeledByProperty.Id)
            {
                // No labelling element is reported for the check box.
                return null;
            }

            if (propertyId == AutomationElementIdentifiers.IsEnabledProperty.Id)
            {
                return Owner.Enabled;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "check box";
            }

            if (propertyId == AutomationElementIdentifiers.HelpTextProperty.Id)
            {
                return Owner.AccessibleDescription;
            }

            if (propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                int shortcutIndex = -1;
                // Drops the single character at the mnemonic index from Text. With no shortcut, or
                // an index of -1, Text is returned unchanged.
                if (this.GetShortcut(out shortcutIndex) != null && shortcutIndex != -1)
                {
                    return this.Owner.Text.Remove(shortcutIndex, 1);
                }
                else
                {
                    return this.Owner.Text;
                }
            }

            if (propertyId == AutomationElementIdentifiers.ClickablePointProperty.Id)
            {
                // Centre of the bounding rectangle: for example, X 0, Y 0, width 16 and height 16
                // give (8, 8).
                return new Point(this.BoundingRectangle.X + (this.BoundingRectangle.Width / 2), this.BoundingRectangle.Y + (this.BoundingRectangle.Height / 2));
            }

            if (propertyId == AutomationElementIdentifiers.IsTogglePatternAvailableProperty.Id)
            {
                return true;
            }

            return base.GetPropertyValue(propertyId);
        }

        public override IRawElementProviderFragment Navigate(NavigateDirection direction)
        {
            // Returns null for every direction, so no parent, sibling or child can be reached from
            // this element.
            return null;
        }

        protected override object GetShortcut(out int mnemonicIndex)
        {
            // With UseMnemonic off no shortcut is looked up, and the index is set to -1 so the
            // Name property keeps Text whole.
            if (!this.Owner.UseMnemonic)
            {
                mnemonicIndex = -1;
                return null;
            }

            return base.GetShortcut(out mnemonicIndex);
        }

        private void Owner_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            // Saved so the Changed handler can report it as the old value of the property-changed
            // event.
            this.oldState = args.OldValue;
        }

        private void Owner_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
             // Uses the cached toggle provider, creating it if the Toggle pattern has not been
             // requested before the first state change.
             if (this.toggleProvider == null)
             {
                 this.toggleProvider = new CheckBoxToggleProvider(this);
             }

             // The old value is the state stored by the Changing handler, converted to the UIA
             // enumeration. The new value is read from the owner through the toggle provider at
             // the time the event is raised.
             AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(this, new AutomationPropertyChangedEventArgs(
                TogglePatternIdentifiers.ToggleStateProperty,
                this.toggleProvider.ToUIAToggleState(this.oldState),
                toggleProvider.ToggleState));
        }
    }
}
