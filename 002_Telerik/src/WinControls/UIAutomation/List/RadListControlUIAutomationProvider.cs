using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.List
{
    /// <summary>
    /// An abstraction class that provides automation support for
    /// <see cref="RadListControl"/>
    /// </summary>
    internal class RadListControlUIAutomationProvider : BaseListControlUIAutomationProvider<RadListControl>
    {
        /// <summary>
        /// Default constructor that takes the owner <see cref="RadListControl"/>
        /// </summary>
        /// <param name="owner">The owner for which we wish to provide automation</param>
        public RadListControlUIAutomationProvider(RadListControl owner)
            : base(owner)
        {

        }

        /// <summary>
        /// Gets the <see cref="ListElement"/>
        /// </summary>
        public override RadListElement ListElement
        {
            // The list control exposes its list element directly, unlike the popup, which borrows
            // it from its drop-down.
            get { return this.Owner.ListElement; }
        }
    }
}
