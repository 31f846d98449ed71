/*
 * Exposes a radio button control to UI Automation as a single radio-button element with the
 * SelectionItem pattern and no children. The constructor subscribes to toggle-state changes and
 * Disconnect removes that subscription; while connected, each change to checked becomes an
 * ElementSelected event and a focus-changed event. The SelectionItem provider is created on first
 * request and reused afterwards, and it reads and writes the owner's checked state through this
 * provider's Owner. Focus calls and focus reads run on the control's thread through Invoke. Name,
 * access key and accelerator key all depend on GetShortcut, which reports nothing when the owner
 * has mnemonics turned off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.RadioButton
{
    internal class RadRadioButtonUIAutomationProvider : RadControlBaseRootUIAutomationProvider<RadRadioButton>, ISupportMnemonic
    {
        /// <summary>
        /// Null until the first SelectionItem pattern request; after that the same instance is
        /// returned for the life of this provider.
        /// </summary>
        private RadioButtonSelectionItemProvider selectionItemProvider;
        public RadRadioButtonUIAutomationProvider(RadRadioButton owner) : base(owner)
        {
            // A toggle change to checked raises the selected event and the focus event.
            // Disconnect must unhook the handler.
            Owner.ToggleStateChanged += new StateChangedEventHandler(this.Owner_ToggleStateChanged);
        }

        /// <summary>
        /// The ISupportMnemonic members forward straight to the owner, so setting them changes the
        /// control itself.
        /// </summary>
        bool ISupportMnemonic.UseMnemonic
        {
            get
            {
                return Owner.UseMnemonic;
            }

            set
            {
                Owner.UseMnemonic = value;
            }
        }

        string ISupportMnemonic.Text
        {
            get
            {
                return Owner.Text;
            }

            set
            {
                Owner.Text = value;
            }
        }

        public override void Disconnect()
        {
            Owner.ToggleStateChanged -= new StateChangedEventHandler(this.Owner_ToggleStateChanged);
            base.Disconnect();
        }

        /// <summary>
        /// Every point resolves to this element because the radio button exposes no child elements;
        /// no bounds test is made here.
        /// </summary>
        public override IRawElementProviderFragment ElementProviderFromPoint(double x, double y)
        {
            return this;
        }

        public override void SetFocus()
        {
            // Invoke runs the focus call synchronously on the thread that owns the control's
            // handle.
            this.Owner.Invoke(new Action(() =>
            {
                this.Owner.Focus();
            }));
        }

        public override IRawElementProviderFragment GetFocus()
        {
            // Stays null unless the owner reports focus when read on its own thread, so an
            // unfocused radio button yields null.
            IRawElementProviderFragment focus = null;
            this.Owner.Invoke(new Action(() =>
            {
                if (Owner.Focused)
                {
                    focus = this;
                }
            }));

            return focus;
        }

        public override object GetPatternProvider(int patternId)
        {
            if (patternId == SelectionItemPatternIdentifiers.Pattern.Id)
            {
                if (this.selectionItemProvider == null)
                {
                    this.selectionItemProvider = new RadioButtonSelectionItemProvider(this);
                }

                return this.selectionItemProvider;
            }

            return base.GetPatternProvider(patternId);
        }

        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                return Owner.Name;
            }

            int mnemonicIndex;
            if (propertyId == AutomationElementIdentifiers.AcceleratorKeyProperty.Id)
            {
                // The accelerator key and the access key both come from the same GetShortcut
                // result; the out index is not used for either.
                return this.GetShortcut(out mnemonicIndex);
            }

            if (propertyId == AutomationElementIdentifiers.AccessKeyProperty.Id)
            {
                return this.GetShortcut(out mnemonicIndex);
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.RadioButton.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LabeledByProperty.Id)
            {
                return null;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "radio button";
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
                int mnemonic;
                // With a mnemonic, one character at the reported index is removed: if the index is
                // 0 and the text is "&Yes", the name becomes "Yes". With UseMnemonic off,
                // GetShortcut returns null and the text is returned as is.
                if (this.GetShortcut(out mnemonic) != null && mnemonic != -1)
                {
                    return Owner.Text.Remove(mnemonic, 1);
                }
                else
                {
                    return Owner.Text;
                }
            }

            if (propertyId == AutomationElementIdentifiers.ClickablePointProperty.Id)
            {
                // Centre of the bounding rectangle; an empty rectangle falls through to the base
                // provider.
                if (this.BoundingRectangle != Rect.Empty)
                {
                    return new Point(this.BoundingRectangle.X + this.BoundingRectangle.Width / 2, this.BoundingRectangle.Y + this.BoundingRectangle.Height / 2);
                }
            }

            if (propertyId == AutomationElementIdentifiers.IsSelectionItemPatternAvailableProperty.Id)
            {
                return true;
            }

            return base.GetPropertyValue(propertyId);
        }

        public override IRawElementProviderFragment Navigate(NavigateDirection direction)
        {
            // No navigation in any direction, consistent with the element having no children.
            return null;
        }

        protected override object GetShortcut(out int mnemonicIndex)
        {
            // Forcing -1 and a null shortcut here keeps the Name lookup above from removing any
            // character when mnemonics are off.
            if (!this.Owner.UseMnemonic)
            {
                mnemonicIndex = -1;
                return null;
            }

            return base.GetShortcut(out mnemonicIndex);
        }

        private void Owner_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // ElementSelected is raised only when the button becomes checked.
            if (!this.Owner.IsChecked)
            {
                return;
            }

            // The selection event is raised first and the focus-changed event second, both with
            // this provider as the source.
            AutomationInteropProvider.RaiseAutomationEvent(SelectionItemPattern.ElementSelectedEvent, this, new AutomationEventArgs(SelectionItemPattern.ElementSelectedEvent));
            AutomationInteropProvider.RaiseAutomationEvent(AutomationElementIdentifiers.AutomationFocusChangedEvent, this, new AutomationEventArgs(AutomationElementIdentifiers.AutomationFocusChangedEvent));
        }
    }
}
