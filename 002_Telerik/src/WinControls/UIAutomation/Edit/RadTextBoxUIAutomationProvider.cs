/*
 * Binds the shared text box provider base to RadTextBox and its element, adding no members.
 */
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.Edit
{
    internal class RadTextBoxUIAutomationProvider : RadTextBoxBaseUIAutomationProvider<RadTextBox>
    {
        internal RadTextBoxUIAutomationProvider(RadTextBox textBox, RadTextBoxElement owner)
            : base(textBox, owner)
        {
        }
    }
}
