/*
 * Builds the "Scheduling Options" ribbon group from four modUI buttons: scheduled sync, circular
 * sync, email notifications and other settings. Each button gets an icon above its caption, a
 * tooltip and a Click handler. Three handlers switch MainForm's pageViewGlobal to the schedule,
 * circular sync or email page. The first two also hide TotalCompletedProgressBar, while the email
 * handler leaves it as it is. The other-settings handler only shows a message box.
 */
using Microsoft.VisualBasic;
using SELVETIA.My;
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    public class CustomScheduleRibbonBarGroup : RadRibbonBarGroup
    {
        public CustomScheduleRibbonBarGroup()
        {
            // The header uses Telerik's HTML-like markup to set the font, colour and size.
            Text = @"<html><span><font=Arial><Color=Black><size=10>Scheduling Options</span></html>";
            modUI.ButtonElementSchedule.AccessibleDescription = "SCHEDULING";
            modUI.ButtonElementSchedule.AccessibleName = "SCHEDULING";
            modUI.ButtonElementSchedule.Name = "btnSchedule";
            modUI.ButtonElementSchedule.Image = My.Resources.Resources.Clock;
            modUI.ButtonElementSchedule.Text = "Scheduled Sync";
            // ToolTipText is the hint shown when the pointer rests on the button.
            modUI.ButtonElementSchedule.ToolTipText = "Configure Daily Sync";
            modUI.ButtonElementSchedule.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementSchedule.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementSchedule.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementSchedule.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // Each lambda discards the event arguments and calls a handler that takes no
            // parameters.
            modUI.ButtonElementSchedule.Click += (sender, e) => Schedule_Click();
            modUI.ButtonElementCircularSync.AccessibleDescription = "CircularSync";
            modUI.ButtonElementCircularSync.AccessibleName = "CircularSync";
            modUI.ButtonElementCircularSync.Name = "btnCircularSync";
            modUI.ButtonElementCircularSync.Image = My.Resources.Resources.CircularSync;
            modUI.ButtonElementCircularSync.Text = "Circular Sync";
            modUI.ButtonElementCircularSync.ToolTipText = "Configure Circular Sync";
            modUI.ButtonElementCircularSync.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementCircularSync.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementCircularSync.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementCircularSync.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementCircularSync.Enabled = true;
            modUI.ButtonElementCircularSync.Click += (sender, e) => CircularSync_Click();
            modUI.ButtonElementEmailSettings.AccessibleDescription = "EmailSettings";
            modUI.ButtonElementEmailSettings.AccessibleName = "EmailSettings";
            modUI.ButtonElementEmailSettings.Name = "btnEmailSettings";
            modUI.ButtonElementEmailSettings.Image = My.Resources.Resources.EMail_2;
            modUI.ButtonElementEmailSettings.Text = "Email Notifications";
            modUI.ButtonElementEmailSettings.ToolTipText = "Configure Email Notifications";
            modUI.ButtonElementEmailSettings.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementEmailSettings.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementEmailSettings.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementEmailSettings.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementEmailSettings.Click += (sender, e) => EmailSettings_Click();
            modUI.ButtonElementOtherSyncSettings.AccessibleDescription = "OtherSyncSettings";
            modUI.ButtonElementOtherSyncSettings.AccessibleName = "OtherSyncSettings";
            modUI.ButtonElementOtherSyncSettings.Name = "btnOtherSyncSettings";
            modUI.ButtonElementOtherSyncSettings.Image = My.Resources.Resources.OtherSyncSettings;
            modUI.ButtonElementOtherSyncSettings.Text = "Other Settings";
            modUI.ButtonElementOtherSyncSettings.ToolTipText = "Configure Other Sync Settings";
            modUI.ButtonElementOtherSyncSettings.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementOtherSyncSettings.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementOtherSyncSettings.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementOtherSyncSettings.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementOtherSyncSettings.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementOtherSyncSettings.Click += (sender, e) => SyncSettings_Click();
            // Adds the four buttons in display order.
            Items.AddRange(new Telerik.WinControls.RadItem[] { modUI.ButtonElementSchedule, modUI.ButtonElementCircularSync, modUI.ButtonElementEmailSettings, modUI.ButtonElementOtherSyncSettings });
        }

        /// <summary>
        /// Switches MainForm to the schedule page and hides the overall progress bar.
        /// </summary>
        internal void Schedule_Click()
        {
            // Setting SelectedPage changes which page the page view shows.
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageSchedule;
            My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Visible = false;
        }

        /// <summary>
        /// Same pattern as the schedule handler, targeting the circular sync page.
        /// </summary>
        internal void CircularSync_Click()
        {
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageCircularSync;
            My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Visible = false;
        }

        /// <summary>
        /// Unlike the schedule and circular sync handlers, this one leaves
        /// TotalCompletedProgressBar visibility untouched.
        /// </summary>
        internal void EmailSettings_Click()
        {
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageEmail;
        }

        /// <summary>
        /// Shows a message box containing the handler's own name and changes nothing else.
        /// </summary>
        internal void SyncSettings_Click()
        {
            Interaction.MsgBox("SyncSettings_Click");
        }

        /// <summary>
        /// Returning the base type lets themes defined for RadRibbonBarGroup style this subclass as
        /// well.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadRibbonBarGroup);
            }
        }
    }
}
