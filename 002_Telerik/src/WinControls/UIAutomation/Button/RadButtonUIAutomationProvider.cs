/*
 * Represents a RadButton control as the root UI Automation element of button type. It answers
 * property queries from the control and reports each Click as an InvokePattern.InvokedEvent until
 * Disconnect removes the handler. Invoke requests go through a new ButtonInvokeProvider that calls
 * PerformClick on the control, and focus calls are marshalled to the control's thread. UseMnemonic
 * decides the keys and the name: when it is off, no key is reported and the name is the raw Text.
 * When it is on, the base shortcut lookup supplies the key and the index of a character to drop
 * from the name.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.Button
{
    /// <summary>
    /// UI automation provider for RadButton.
    /// </summary>
    internal class RadButtonUIAutomationProvider : RadControlBaseRootUIAutomationProvider<RadButton>, ISupportMnemonic
    {
        public RadButtonUIAutomationProvider(RadButton owner)
            : base(owner)
        {
            this.Owner.Click += Owner_Click;
        }

        /// <summary>
        /// Exposes the control's mnemonic settings through ISupportMnemonic, read and written
        /// directly on the control.
        /// </summary>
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
            this.Owner.Click -= Owner_Click;
            base.Disconnect();
        }

        public override IRawElementProviderFragment ElementProviderFromPoint(double x, double y)
        {
            // Every point maps to this element; the coordinates are not tested.
            return this;
        }

        public override void SetFocus()
        {
            // Control.Invoke runs the delegate on the thread that owns the control's handle and
            // blocks until it returns.
            this.Owner.Invoke(new Action(() =>
            {
                this.Owner.Focus();
            }));
        }

        public override IRawElementProviderFragment GetFocus()
        {
            IRawElementProviderFragment focus = null;

            // The Focused check runs on the control's thread. The captured local carries the
            // result back, which is null when the button does not have focus.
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
            if (patternId == InvokePatternIdentifiers.Pattern.Id)
            {
                return new ButtonInvokeProvider(this);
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
                // Accelerator and access key both report the same shortcut object, which is null
                // when UseMnemonic is off; the index is discarded.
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
                return ControlType.Button.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "button";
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
                // Removes the single character at the index reported by GetShortcut. For example,
                // an index of 2 turns a six-character Text into the five characters left after
                // dropping the third. Text is returned unchanged when there is no shortcut or the
                // index is -1.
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
                // When the rectangle is Rect.Empty, nothing is returned here and the query moves
                // on to the remaining checks and then to the base provider.
                if (this.BoundingRectangle != Rect.Empty)
                {
                    return new Point(this.BoundingRectangle.X + (this.BoundingRectangle.Width / 2.0f), this.BoundingRectangle.Y + (this.BoundingRectangle.Height / 2.0f));
                }
            }

            if (propertyId == AutomationElementIdentifiers.IsInvokePatternAvailableProperty.Id)
            {
                return true;
            }

            return base.GetPropertyValue(propertyId);
        }

        protected override object GetShortcut(out int mnemonicIndex)
        {
            // With UseMnemonic off the base lookup is skipped, which also makes the Name property
            // return Text unchanged.
            if (!this.Owner.UseMnemonic)
            {
                mnemonicIndex = -1;
                return null;
            }

            return base.GetShortcut(out mnemonicIndex);
        }

        private void Owner_Click(object sender, EventArgs e)
        {
            AutomationInteropProvider.RaiseAutomationEvent(
                 InvokePattern.InvokedEvent,
                 this,
                 new AutomationEventArgs(InvokePattern.InvokedEvent));
        }
    }
}
