/*
 * Exposes a RadMaskedEditBox to UI Automation by reusing the shared text-box provider unchanged,
 * built over the control and its RadTextBoxElement.
 */
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.Edit
{
    internal class RadMaskedEditBoxUIAutomationProvider : RadTextBoxBaseUIAutomationProvider<RadMaskedEditBox>
    {
        internal RadMaskedEditBoxUIAutomationProvider(RadMaskedEditBox maskedEditBox, RadTextBoxElement owner)
            : base(maskedEditBox, owner)
        { 
        }
    }
}
