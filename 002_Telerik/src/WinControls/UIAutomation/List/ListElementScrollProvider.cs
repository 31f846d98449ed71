using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.List
{
    /// <summary>
    /// An abstraction class that provides scroll support for
    /// a <see cref="RadListElement"/> 
    /// </summary>
    internal class ListElementScrollProvider : BaseUIAutomationScrollPatternProvider
    {
        #region Fields

        private readonly IListElementProviderFragmentRoot ownerProvider;

        #endregion

        #region Constructors
        
        /// <summary>
        /// Default constructor that takes an owner provider of type 
        /// <see cref="RadListControlUIAutomationProvider"/>
        /// </summary>
        /// <param name="ownerProvider">The <see cref="IListElementProviderFragmentRoot"/> of the 
        /// <see cref="RadListElement"/> we want to support scrolling on</param>
        public ListElementScrollProvider(IListElementProviderFragmentRoot ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        #endregion

        /// <summary>
        /// Gets the <see cref="RadScrollBarElement"/> that represents the horicontal scrollbar
        /// </summary>
        public override RadScrollBarElement HorizontalScrollbar
        {
            // Scroll state is read from the list element's own scroll bars; the base pattern
            // provider does the scrolling.
            get { return ownerProvider.ListElement.HScrollBar; }
        }

        /// <summary>
        /// Gets the <see cref="RadScrollBarElement"/> that represents the verticle scrollbar
        /// </summary>
        public override RadScrollBarElement VerticalScrollbar
        {
            get { return ownerProvider.ListElement.VScrollBar; }
        }
    }
}
