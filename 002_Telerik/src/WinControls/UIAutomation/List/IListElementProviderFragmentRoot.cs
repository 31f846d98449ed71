/*
 * Extends the fragment root contract so a list provider exposes its list element and hosting
 * control.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace Telerik.WinControls.UIAutomation.List
{
    using UI;
    public interface IListElementProviderFragmentRoot : IRadRawElementProviderFragmentRoot
    {
        RadListElement ListElement { get; }
        Control Control { get; }
    }
}
