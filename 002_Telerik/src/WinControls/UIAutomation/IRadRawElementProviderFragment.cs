using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation
{
    /// <summary>
    /// A UI Automation fragment tied to an owner object. Disconnect must be called when the owner
    /// is disposed so that clients stop reaching a disposed owner.
    /// </summary>
    public interface IRadRawElementProviderFragment : IRawElementProviderFragment
    {
        /// <summary>
        /// Gets the owner, which should be an <see cref="ISupportRootUIAutomation"/> implementation.
        /// </summary>
        object Owner { get; }

        /// <summary>
        /// Invokes when the <see cref="Owner"/> is disposed.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Gets an instance of an <see cref=" IRadRawElementProviderFragment ">IRadRawElementProviderFragment</see> 
        /// implementation that represents an element nested in this one.
        /// </summary>
        /// <param name="child">An element object to wrap.</param>
        /// <param name="initFunc">
        /// If not null allows initialization of the newly created instance. 
        /// It is recommended to use the provider as owner instead of the element itself,
        /// because there seems to be issues with the framework if controls are used as owners.
        /// </param>
        /// <returns><see cref=" IRadRawElementProviderFragment ">IRadRawElementProviderFragment</see> implementation or null</returns>
        IRawElementProviderFragment GetChildElementProviderFragment(object child, Func<object, IRadRawElementProviderFragment> initFunc = null);

        /// <summary>
        /// Gets an instance of an <see cref=" IRadRawElementProviderFragment ">IRadRawElementProviderFragment</see> 
        /// implementation that represents an element nested in this one, but if the wrapper is not created yet
        /// it does not create one.
        /// </summary>
        /// <param name="child">The child</param>
        /// <typeparam name="T">The expected <see cref=" IRadRawElementProviderFragment ">IRadRawElementProviderFragment</see> type</typeparam>
        /// <returns>The expected wrapper or null</returns>
        T FindChildUIAutomationProvider<T>(object child) where T : IRawElementProviderFragment;

        /// <summary>
        /// Gets an instance of an <see cref=" IRadRawElementProviderFragment ">IRadRawElementProviderFragment</see> 
        /// implementation of the <code>child</code>'s previons sibling (child which refers to the same parent).
        /// </summary>
        /// <param name="child">If different from null, gets the previous sibling related to it</param>
        /// <returns>Instance of <see cref=" IRadRawElementProviderFragment ">IRadRawElementProviderFragment</see> or null</returns>
        IRawElementProviderFragment NavigatePreviousSibling(IRawElementProviderFragment child);

        /// <summary>
        /// Gets an instance of an <see cref=" IRadRawElementProviderFragment ">IRadRawElementProviderFragment</see> 
        /// implementation of the <code>child</code>'s next sibling (child which refers to the same parent).
        /// </summary>
        /// <param name="child">If different from null, gets the next sibling related to it</param>
        /// <returns>Instance of <see cref=" IRadRawElementProviderFragment ">IRadRawElementProviderFragment</see> or null</returns>
        IRawElementProviderFragment NavigateNextSibling(IRawElementProviderFragment child);
    }
}
