/*
 * Implements the UI Automation value pattern for a text-box item, reading and writing the owner
 * item's Text and reporting its ReadOnly flag.
 */
using System;
using System.Windows.Automation.Provider;

namespace Telerik.WinControls.UIAutomation.Edit
{
    internal class RadTextBoxValueProvider : IValueProvider
    {
        TextBoxItemUIAutomationProvider ownerProvider;

        public RadTextBoxValueProvider(TextBoxItemUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        public bool IsReadOnly
        {
            get
            {
                return this.ownerProvider.Owner.ReadOnly;
            }
        }

        public string Value
        {
            get
            {
                return this.ownerProvider.Owner.Text;
            }
        }

        public void SetValue(string value)
        {
            // Writing to a read-only box is refused with InvalidOperationException, so the client
            // gets an error instead of a silent change.
            if (this.IsReadOnly)
            {
                throw new InvalidOperationException("The control is read-only.");
            }
            this.ownerProvider.Owner.Text = value;
        }
    }
}
