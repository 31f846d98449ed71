/*
 * Exposes a label control to UI Automation as a single text element with no children. Its name is
 * the label's text, with the mnemonic character removed when mnemonics are on, and its access and
 * accelerator keys come from GetShortcut. The constructor subscribes to the owner's TextChanged
 * event and Disconnect removes that subscription; each text change raises a text-changed event and
 * a Name property change. The ISupportMnemonic members read and write the owner's mnemonic flag
 * and text directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.Text
{
    internal class RadLabelUIAutomationProvider : RadControlBaseRootUIAutomationProvider<RadLabel>, ISupportMnemonic
    {
        public RadLabelUIAutomationProvider(RadLabel owner) : base(owner)
        {
            // The owner's event holds a delegate to this provider until Disconnect removes it.
            Owner.TextChanged += new EventHandler(Owner_TextChanged);
        }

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
            Owner.TextChanged -= new EventHandler(Owner_TextChanged);
            base.Disconnect();
        }

        public override IRawElementProviderFragment ElementProviderFromPoint(double x, double y)
        {
            // Any point resolves to the label itself, since it exposes no child elements.
            return this;
        }

        /// <summary>
        /// Focus requests do nothing, and GetFocus below returns null.
        /// </summary>
        public override void SetFocus()
        {
        }

        public override IRawElementProviderFragment GetFocus()
        {
            return null;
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
                // Both key properties share the GetShortcut result; the mnemonic index is not used
                // for them.
                return GetShortcut(out mnemonicIndex);
            }

            if (propertyId == AutomationElementIdentifiers.AccessKeyProperty.Id)
            {
                return GetShortcut(out mnemonicIndex);
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Text.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LabeledByProperty.Id)
            {
                return null;
            }

            if (propertyId == AutomationElementIdentifiers.IsEnabledProperty.Id)
            {
                return Owner.Enabled;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "text";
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
                // With UseMnemonic on and a reported index, one character at that index is
                // dropped: index 0 on "&Name" gives "Name". Otherwise the text is returned
                // unchanged.
                if (this.GetShortcut(out mnemonic) != null && mnemonic != -1)
                {
                    return Owner.Text.Remove(mnemonic, 1);
                }
                else
                {
                    return Owner.Text;
                }
            }

            return base.GetPropertyValue(propertyId);
        }

        protected override object GetShortcut(out int mnemonicIndex)
        {
            // With mnemonics off, the index is -1 and the shortcut is null, which makes the Name
            // branch above return the full text.
            if (!this.Owner.UseMnemonic)
            {
                mnemonicIndex = -1;
                return null;
            }

            return base.GetShortcut(out mnemonicIndex);
        }

        private void Owner_TextChanged(object sender, EventArgs e)
        {
            AutomationInteropProvider.RaiseAutomationEvent(TextPattern.TextChangedEvent, this, new AutomationEventArgs(TextPattern.TextChangedEvent));
            // The Name change carries the owner's full Text as the new value and null as the old
            // value.
            AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(this, new AutomationPropertyChangedEventArgs(AutomationElementIdentifiers.NameProperty, null, Owner.Text));
        }
    }
}
