using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.List
{
    /// <summary>
    /// An abstraction class that provides item selection
    /// support for a <see cref="RadListElement"/>
    /// </summary>
    internal class ListElementSelectionProvider : ISelectionProvider
    {
        #region Fields

        private readonly IListElementProviderFragmentRoot ownerProvider;

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterized constructor that takes an 
        /// owner provider of type <see cref="IListElementProviderFragmentRoot"/>
        /// </summary>
        /// <param name="ownerProvider">A <see cref="IListElementProviderFragmentRoot"/></param>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="NullReferenceException"/>
        public ListElementSelectionProvider(IListElementProviderFragmentRoot ownerProvider)
        {
            if (ownerProvider == null)
            {
                throw new ArgumentNullException("ownerProvider");
            }
            // A provider without a host control could not marshal calls to the UI thread, so it is
            // rejected at construction.
            if (ownerProvider.Control == null)
            {
                throw new NullReferenceException("Control");
            }

            this.ownerProvider = ownerProvider;
            // A disabled list element makes the Selection pattern request fail with
            // ElementNotEnabledException; a null list element passes.
            this.ValidationStandardized();
        }
        #endregion

        /// <summary>
        /// Gets whether multiple selection is supported or not
        /// </summary>
        public bool CanSelectMultiple
        {
            get
            {
                return this.ownerProvider.ListElement.SelectionMode == SelectionMode.MultiSimple ||
                       this.ownerProvider.ListElement.SelectionMode == SelectionMode.MultiExtended;
            }
        }

        /// <summary>
        /// Gets whether selection is required or not
        /// </summary>
        public bool IsSelectionRequired
        {
            // Selection is never reported as required, so clients may clear it entirely.
            get { return false; }
        }

        /// <summary>
        /// Retrieves the selected items in the parent raw element provider
        /// </summary>
        /// <returns>An array of selected <see cref="IRawElementProviderSimple"/> objects</returns>
        public IRawElementProviderSimple[] GetSelection()
        {
            // With nothing selected this returns null rather than an empty array.
            if (this.ownerProvider.ListElement.SelectedItem == null)
            {
                return null;
            }
            IRawElementProviderSimple[] elements =
                new IRawElementProviderSimple[this.ownerProvider.ListElement.SelectedItems.Count];

            for (int i = 0; i < this.ownerProvider.ListElement.SelectedItems.Count; i++)
            {
                // A null factory is passed, so only providers already created for those items are
                // returned; others may come back null.
                elements[i] = ownerProvider.GetChildElementProviderFragment(
                        this.ownerProvider.ListElement.SelectedItems[i], null);
            }

            return elements;
        }

        private void ValidationStandardized()
        {
            if (ownerProvider.ListElement?.Enabled == false)
            {
                throw new ElementNotEnabledException("ownerProvider");
            }
        }
    }
}
