/*
 * Builds the "Post Sync Options" ribbon group. It styles the modUI execute button and the Get Back
 * Orders check box, and wires the button's Click to PostExecute_Click. Only the button is placed
 * in the group's Items.
 */
using SELVETIA.My;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    public class CustomPostSyncRibbonBarGroup : RadRibbonBarGroup
    {
        public CustomPostSyncRibbonBarGroup()
        {
            // The header uses Telerik's HTML-like markup to set the font, colour and size.
            Text = @"<html><span><font=Arial><Color=Black><size=10>Post Sync Options</span></html>";
            // These names and accessible strings match the ones the code ribbon group gives its
            // own execute button.
            modUI.ButtonElementPostExecute.AccessibleDescription = "ExecuteCode";
            modUI.ButtonElementPostExecute.AccessibleName = "ExecuteCode";
            modUI.ButtonElementPostExecute.Name = "btnExecuteCode";
            modUI.ButtonElementPostExecute.Image = My.Resources.Resources.Document_Settings;
            modUI.ButtonElementPostExecute.Text = "Execute\r\nCode";
            modUI.ButtonElementPostExecute.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementPostExecute.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementPostExecute.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementPostExecute.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementPostExecute.Enabled = true;
            modUI.ButtonElementPostExecute.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // The lambda drops sender and args because PostExecute_Click takes no parameters.
            modUI.ButtonElementPostExecute.Click += (sender, e) => PostExecute_Click();
            modUI.CheckBoxGetBackOrders.AccessibleDescription = "GetBackOrders";
            modUI.CheckBoxGetBackOrders.AccessibleName = "GetBackOrders";
            modUI.CheckBoxGetBackOrders.Name = "chkGetBackOrders";
            modUI.CheckBoxGetBackOrders.Image = My.Resources.Resources.Document_Settings;
            modUI.CheckBoxGetBackOrders.Text = @"Get Back Orders";
            modUI.CheckBoxGetBackOrders.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.CheckBoxGetBackOrders.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.CheckBoxGetBackOrders.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.CheckBoxGetBackOrders.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.CheckBoxGetBackOrders.Enabled = true;
            modUI.CheckBoxGetBackOrders.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // Items receives just the execute button; the check box settings stay on the modUI
            // element.
            Items.AddRange(new Telerik.WinControls.RadItem[] { modUI.ButtonElementPostExecute });
        }

        internal void PostExecute_Click()
        {
        }
    }
}
