/*
 * Implements the SelectionItem pattern for a radio button by reading and setting the owner's
 * checked state through the root provider that created it. Every change and the container lookup
 * run on the control's thread through Invoke, while IsSelected reads IsChecked directly.
 */
using System;
using System.Windows.Automation.Provider;

namespace Telerik.WinControls.UIAutomation.RadioButton
{
    internal class RadioButtonSelectionItemProvider : ISelectionItemProvider
    {
        private RadRadioButtonUIAutomationProvider ownerProvider;
        public RadioButtonSelectionItemProvider(RadRadioButtonUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        public bool IsSelected
        {
            get
            {
                return this.ownerProvider.Owner.IsChecked;
            }
        }

        public IRawElementProviderSimple SelectionContainer
        {
            get
            {
                // The container is the parent control's accessibility object, and only when
                // AutoCheck is on and that object implements IRawElementProviderSimple; in every
                // other case null is returned.
                IRawElementProviderSimple container = null;
                ownerProvider.Owner.Invoke(new Action(() =>
                {
                    if (this.ownerProvider.Owner.AutoCheck)
                    {
                        System.Windows.Forms.Control parent = this.ownerProvider.Owner.Parent;
                        container = (parent != null ? parent.AccessibilityObject : null) as IRawElementProviderSimple;
                    }
                }));
                return container;
            }
        }

        public void AddToSelection()
        {
            ownerProvider.Owner.Invoke(new Action(() =>
            {
                this.ownerProvider.Owner.IsChecked = true;
            }));
        }

        public void RemoveFromSelection()
        {
            ownerProvider.Owner.Invoke(new Action(() =>
            {
                // With AutoCheck on, this call leaves the button checked; only a button without
                // AutoCheck can be cleared here.
                if (!this.ownerProvider.Owner.AutoCheck)
                {
                    this.ownerProvider.Owner.IsChecked = false;
                }
            }));
        }

        /// <summary>
        /// Same effect as AddToSelection: both set IsChecked to true.
        /// </summary>
        public void Select()
        {
            ownerProvider.Owner.Invoke(new Action(() =>
            {
                this.ownerProvider.Owner.IsChecked = true;
            }));
        }
    }
}
