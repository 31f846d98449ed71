/*
 * Represents a RadToggleSwitch as a UI Automation check box with no navigable relatives, named
 * after its current on or off caption. A lazily created ToggleSwitchToggleProvider serves the
 * Toggle pattern and is also used to raise ToggleState property-changed events from the
 * ValueChanged handler. Disconnect removes that handler. Reading the captions and focus state, and
 * moving focus, all run on the control's thread through Control.Invoke.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.CheckBox
{
    internal class RadToggleSwitchUIAutomationProvider : RadControlBaseRootUIAutomationProvider<RadToggleSwitch>
    {
        /// <summary>
        /// Shared by pattern requests and the ValueChanged handler; whichever needs it first
        /// creates it.
        /// </summary>
        private ToggleSwitchToggleProvider toggleProvider;

        public RadToggleSwitchUIAutomationProvider(RadToggleSwitch owner)
            : base(owner)
        {
            this.Owner.ValueChanged += Owner_ValueChanged;
        }

        public override void Disconnect()
        {
            this.Owner.ValueChanged -= Owner_ValueChanged;
            base.Disconnect();
        }

        public override IRawElementProviderFragment ElementProviderFromPoint(double x, double y)
        {
            // Every point maps to this element; the coordinates are not tested.
            return this;
        }

        public override void SetFocus()
        {
            // The blocking Control.Invoke runs Focus on the thread that owns the control.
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
                    this.toggleProvider = new ToggleSwitchToggleProvider(this);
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
                // No labelling element is reported for the switch.
                return null;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "check box";
            }

            if (propertyId == AutomationElementIdentifiers.IsEnabledProperty.Id)
            {
                return Owner.Enabled;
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
                // Starts empty and is filled inside the marshalled delegate, which finishes before
                // Invoke returns.
                string name = string.Empty;

                this.Owner.Invoke(new Action(() =>
                {
                    // Example: with Value true and OnText set to Enabled, the name is Enabled.
                    // With Value false and an empty OffText, the control's Name is used instead.
                    name = this.Owner.Value ? this.Owner.OnText : this.Owner.OffText;

                    if (string.IsNullOrEmpty(name))
                    {
                        name = this.Owner.Name;
                    }
                }));

                return name;
            }

            if (propertyId == AutomationElementIdentifiers.ClickablePointProperty.Id)
            {
                // Centre of the bounding rectangle: for example, X 100, Y 40, width 60 and height
                // 20 give (130, 50).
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

        /// <summary>
        /// The old state is derived by negating the new Value, which holds only because the value
        /// is boolean. Uses the cached toggle provider, creating it when the Toggle pattern has not
        /// been requested yet.
        /// </summary>
        private void Owner_ValueChanged(object sender, EventArgs e)
        {
            if (this.toggleProvider == null)
            {
                this.toggleProvider = new ToggleSwitchToggleProvider(this);
            }

            // Example: after Value turns true, the old value is the conversion of false and the
            // new value is the conversion of true, read again through the toggle provider.
            AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(this, new AutomationPropertyChangedEventArgs(
                TogglePatternIdentifiers.ToggleStateProperty,
                this.toggleProvider.ToUIAToggleState(!this.Owner.Value),
                toggleProvider.ToggleState));
        }
    }
}
