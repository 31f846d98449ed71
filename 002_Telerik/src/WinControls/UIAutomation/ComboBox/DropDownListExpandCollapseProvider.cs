using System.Windows.Automation.Provider;

namespace Telerik.WinControls.UIAutomation.ComboBox
{
    /// <summary>
    /// This class represents the ExpandCollapse UIAutomation pattern of the drop-down list.
    /// </summary>
    internal class DropDownListExpandCollapseProvider : IExpandCollapseProvider
    {
        /// <summary>
        /// The UIAutomation provider of the element that owns the provider.
        /// </summary>
        private RadDropDownListUIAutomationProvider ownerProvider;

        /// <summary>
        ///  Initializes a new instance of the <see cref="DropDownListExpandCollapseProvider"/> class.
        /// </summary>
        /// <param name="ownerProvider">The UIAutomation provider of the element that owns the provider.</param>
        public DropDownListExpandCollapseProvider(RadDropDownListUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        /// <summary>
        /// Gets the value containing the current state of the drop-down list.
        /// </summary>
        public global::System.Windows.Automation.ExpandCollapseState ExpandCollapseState
        {
            get
            {
                // Collapsed is only the starting value; the Invoke below always overwrites it.
                var state = global::System.Windows.Automation.ExpandCollapseState.Collapsed;
                // The popup state is read on the UI thread, because automation clients call from
                // other threads.
                this.ownerProvider.Owner.Invoke(new global::System.Action(() =>  {
                   state = (this.ownerProvider.Owner.IsPopupVisible) ? global::System.Windows.Automation.ExpandCollapseState.Expanded : global::System.Windows.Automation.ExpandCollapseState.Collapsed; }));
                return state;
            }
        }

        /// <summary>
        /// Collapses the drop-down list.
        /// </summary>
        public void Collapse()
        {
            // Both Collapse and Expand forward to the control without first checking the current
            // state.
            this.ownerProvider.Owner.Invoke(new global::System.Action(() => { this.ownerProvider.Owner.CloseDropDown(); }));
        }

        /// <summary>
        /// Expands the drop-down list.
        /// </summary>
        public void Expand()
        {
            this.ownerProvider.Owner.Invoke(new global::System.Action(() => { this.ownerProvider.Owner.ShowDropDown(); }));
        }
    }
}
