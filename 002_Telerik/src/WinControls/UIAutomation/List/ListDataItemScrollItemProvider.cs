using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation.List
{
    /// <summary>
    /// An abstraction class that provides item scrolling
    /// support for a <see cref="RadListDataItem"/>
    /// </summary>
    internal class ListDataItemScrollItemProvider : IScrollItemProvider
    {
        #region Fields

        private readonly ListDataItemUIAutomationProvider ownerProvider;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor that takes the owner 
        /// <see cref="ListDataItemUIAutomationProvider"/> which is
        /// the parent <see cref="IListElementProviderFragmentRoot"/> of
        /// this item
        /// </summary>
        /// <param name="ownerProvider">The <see cref="ListDataItemUIAutomationProvider"/></param>
        public ListDataItemScrollItemProvider(ListDataItemUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        #endregion

        /// <summary>
        /// Scrolls the content area of a container object to display the element of a virtualized container.
        /// </summary>
        public void ScrollIntoView()
        {
            // ScrollToItem is run on the thread that owns the control, and fails
            // when the item has no list parent provider.
            var listElement = this.ownerProvider.ListParentProvider.ListElement;
            var control = listElement.ElementTree != null ? listElement.ElementTree.Control : null;
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(new MethodInvoker(() => listElement.ScrollToItem(this.ownerProvider.Owner)));
                return;
            }

            listElement.ScrollToItem(this.ownerProvider.Owner);
        }
    }
}
