/*
 * Drives the main window's look and the enabled state of its ribbon. Shared ribbon button elements
 * and two-line caption constants live here as module-level state, so the startup routine, the
 * schedule toggles and the table-action helpers all act on the same instances.
 * InitializeApplicationInterface styles the splitters, headers, info frames and quick-access
 * toolbar, then hands off to the ribbon loader. CompanyDFQSelecting and CompanyDFQSelected bracket
 * a company file choice: the first disables the sync and table-action buttons, the second enables
 * ribbon tabs 2 to 4. Small helpers return the fixed colours used throughout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;
using SELVETIA.My;
using SELVETIA.My.Resources;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using static SELVETIA.modUI;


namespace SELVETIA
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal static class modUI
    {
        /// <summary>
        /// Each caption joins two parts with a CRLF, so the text shows on two lines of a ribbon
        /// button, for example "Sync" above "Now"; the Cancel captions follow the same layout.
        /// </summary>
        internal const string ButtonElementSyncText = "Sync" +
            "\r\nNow";

        internal const string ButtonElementSyncCancelText = "Cancel" +
            "\r\nSync";

        internal const string ToggleButtonElementRunOnScheduleText = "Run On" +
            "\r\nSchedule";

        internal const string ButtonElementExecuteCircularSyncText = "Circular" +
            "\r\nSync";

        internal const string ButtonElementExecuteCircularSyncCancelText = "Cancel" +
            "\r\nCircular Sync";

        internal const string ToggleButtonElementRunOnCircularScheduleText = "Run Circular" +
            "\r\nSchedule";


        internal static bool SCW = false; // Self Cancelling While

        /// <summary>
        /// The ribbon elements are created once, when the module is first used, and live for the
        /// whole run. Because they are module-level, any code reads and changes the same button
        /// instances, as SetRunOnScheduleButtons and EnableTableActionButtons do.
        /// </summary>
        internal static RadButtonElement ButtonElementCompanyFileInfo = new RadButtonElement();

        internal static RadButtonElement ButtonElementAbout = new RadButtonElement();

        internal static RadButtonElement ButtonElementWebsite = new RadButtonElement();

        internal static RadButtonElement ButtonElementLicense = new RadButtonElement();

        internal static RadButtonElement ButtonElementSync = new RadButtonElement();

        internal static RadToggleButtonElement ToggleButtonElementRunOnSchedule = new RadToggleButtonElement();

        internal static RadButtonElement ButtonElementExecuteCircularSync = new RadButtonElement();

        internal static RadToggleButtonElement ToggleButtonElementRunOnCircularSchedule = new RadToggleButtonElement();

        internal static RadButtonElement ButtonElementSaveSelectedTables = new RadButtonElement();

        internal static RadButtonElement ButtonElementRestoreSavedTables = new RadButtonElement();

        internal static RadButtonElement ButtonElementSelectAllTables = new RadButtonElement();

        internal static RadButtonElement ButtonElementDeselectAllTables = new RadButtonElement();

        internal static RadButtonElement ButtonElementSchedule = new RadButtonElement();

        internal static RadButtonElement ButtonElementCircularSync = new RadButtonElement();

        internal static RadButtonElement ButtonElementOtherSyncSettings = new RadButtonElement();

        internal static RadButtonElement ButtonElementEmailSettings = new RadButtonElement();

        internal static RadButtonElement ButtonElementOptFileSchedule = new RadButtonElement();

        internal static RadButtonElement ButtonElementOptFileBackup = new RadButtonElement();

        internal static RadButtonElement ButtonElementExecuteCode = new RadButtonElement();

        internal static RadToggleButtonElement CheckBoxElementSetSCW = new RadToggleButtonElement();

        internal static RadButtonElement ButtonElementSchemaViewer = new RadButtonElement();

        internal static RadButtonElement ButtonElementPostExecute = new RadButtonElement();


        internal static RadCheckBoxElement CheckBoxGetBackOrders = new RadCheckBoxElement();


        /// <summary>
        /// Called after user passes license validation
        /// </summary>
        internal static void InitializeApplicationInterface()
        {
            // All three split containers get the same gray splitter with width 5, so the main,
            // grid-info and event-info panes share one look.
            modTelerikHelper.SetSplitterColor(global::SELVETIA.My.MyProject.Forms.MainForm.SplitContainerMain, Color.Gray);
            modTelerikHelper.SetSplitterWidth(global::SELVETIA.My.MyProject.Forms.MainForm.SplitContainerMain, 5);

            modTelerikHelper.SetSplitterColor(global::SELVETIA.My.MyProject.Forms.MainForm.SplitContainerGridInfo, Color.Gray);
            modTelerikHelper.SetSplitterWidth(global::SELVETIA.My.MyProject.Forms.MainForm.SplitContainerGridInfo, 5);

            modTelerikHelper.SetSplitterColor(global::SELVETIA.My.MyProject.Forms.MainForm.SplitContainerEventInfo, Color.Gray);
            modTelerikHelper.SetSplitterWidth(global::SELVETIA.My.MyProject.Forms.MainForm.SplitContainerEventInfo, 5);

            // Tabs 2 and 4 start disabled here; CompanyDFQSelected turns them back on through
            // EnableRibbonBarGroups.
            DisableRibbonBarGroups();


            modTelerikHelper.RadRibbonFormBehavior1Theming(false);




            // Optimizer File Frame
            global::SELVETIA.My.MyProject.Forms.MainForm.lblHeaderOpt.BackColor = ApplicatiopnHeaderRGB();
            // Each frame header follows the same pattern: the ApplicatiopnHeaderRGB background and
            // Telerik HTML-like markup for white size 18 Arial text. Only the caption changes from
            // frame to frame.
            global::SELVETIA.My.MyProject.Forms.MainForm.lblHeaderOpt.Text = "<html><span><font=Arial><Color=White><size=18>Optimizer File Location</span><span></html>";

            // License Info Frame
            global::SELVETIA.My.MyProject.Forms.MainForm.lblLicenseHeader.BackColor = ApplicatiopnHeaderRGB();
            global::SELVETIA.My.MyProject.Forms.MainForm.lblLicenseHeader.Text = "<html><span><font=Arial><Color=White><size=18>License Information</span><span></html>";

            // Website Frame
            global::SELVETIA.My.MyProject.Forms.MainForm.lblWebsiteHeader.BackColor = ApplicatiopnHeaderRGB();
            global::SELVETIA.My.MyProject.Forms.MainForm.lblWebsiteHeader.Text = "<html><span><font=Arial><Color=White><size=18>vendor-site.example</span><span></html>";

            // Code Frame
            global::SELVETIA.My.MyProject.Forms.MainForm.lblCodeViewer.BackColor = ApplicatiopnHeaderRGB();
            global::SELVETIA.My.MyProject.Forms.MainForm.lblCodeViewer.Text = "<html><span><font=Arial><Color=White><size=18>Code Viewer</span><span></html>";



            // Both info frames are filled at startup from SyncSchedule1, first with the next
            // scheduled run and then with the run after it; the arguments are company, day, time
            // and database, in that order.
            UpdateInfoFrameNextRunTime(global::SELVETIA.My.MyProject.Forms.MainForm.SyncSchedule1.NextScheduledRunTimeCompany, global::SELVETIA.My.MyProject.Forms.MainForm.SyncSchedule1.NextScheduledRunTimeDay, global::SELVETIA.My.MyProject.Forms.MainForm.SyncSchedule1.NextScheduledRunTime, global::SELVETIA.My.MyProject.Forms.MainForm.SyncSchedule1.NextScheduledRunTimeDatabase);
            UpdateInfoFrameNextAfterRunTime(global::SELVETIA.My.MyProject.Forms.MainForm.SyncSchedule1.FollowingScheduledRunTimeCompany, global::SELVETIA.My.MyProject.Forms.MainForm.SyncSchedule1.FollowingScheduledRunTimeDay, global::SELVETIA.My.MyProject.Forms.MainForm.SyncSchedule1.FollowingScheduledRunTime, global::SELVETIA.My.MyProject.Forms.MainForm.SyncSchedule1.FollowingScheduledRunTimeDatabase);




            // The quick-access toolbar loses its crescent shape and second column and gets an icon
            // from the resources.
            modTelerikHelper.RemoveQuickAccessButtonCrescent(global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1);
            modTelerikHelper.AddIconToQuickAccessButton(global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1, My.Resources.Resources.SELVETIA24);
            modTelerikHelper.RemoveQuickAccessSecondColumn(global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1);

            // The application name is shown as dark green bold markup, and the ribbon icon is set
            // from a second resource image.
            modTelerikHelper.SetRibbonBarApplicationName(global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1, "<html><color=DarkGreen><font=Lucida Sans><size=50><b>SELVETIA</b>    </html>");
            modTelerikHelper.SetRibbonBarIcon(global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1, My.Resources.Resources.SELVETIA64);

            modTelerikHelper.RemoveOptionsButtonFromQuickAccess(global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1);
            modTelerikHelper.RemoveExitButtonFromQuickAccess(global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1);

            // LoadRibbonBar runs last, after the tabs have been disabled and the ribbon's chrome
            // has been adjusted.
            modRibbonBarMaster.LoadRibbonBar();
        }

        /// <summary>
        /// Called when selecting a company file from the sync ribbon menu
        /// </summary>
        internal static void SetRunOnScheduleButtons()
        {
            // Each toggle mirrors one persisted boolean setting: true shows ToggleState.On with
            // the Pin image, and false shows Off with the BringToFront image. The two settings are
            // read independently, so both, one or neither toggle may be on.
            if (My.MySettingsProperty.Settings.RunOnSchedule == true)
            {
                ToggleButtonElementRunOnSchedule.ToggleState = ToggleState.On;
                ToggleButtonElementRunOnSchedule.Image = My.Resources.Resources.Pin;
            }
            else
            {
                ToggleButtonElementRunOnSchedule.ToggleState = ToggleState.Off;
                ToggleButtonElementRunOnSchedule.Image = My.Resources.Resources.BringToFront;
            }



            if (My.MySettingsProperty.Settings.RunOnCircularSchedule == true)
            {
                ToggleButtonElementRunOnCircularSchedule.ToggleState = ToggleState.On;
                ToggleButtonElementRunOnCircularSchedule.Image = My.Resources.Resources.Pin;
            }
            else
            {
                ToggleButtonElementRunOnCircularSchedule.ToggleState = ToggleState.Off;
                ToggleButtonElementRunOnCircularSchedule.Image = My.Resources.Resources.BringToFront;
            }
        }

        /// <summary>
        /// Called after SELVETIA is no longer connected to QB so the interface can be synchronized
        /// </summary>
        internal static void ResetSycnInterfaceOnQBClose()
        {
            // The grid's binding is dropped before its rows are cleared, so the grid ends empty
            // whether it was bound or filled by hand. The header then reads as pending, and the
            // table list is emptied.
            global::SELVETIA.My.MyProject.Forms.MainForm.UcSync1.gridData.DataSource = null;
            global::SELVETIA.My.MyProject.Forms.MainForm.UcSync1.gridData.Rows.Clear();
            global::SELVETIA.My.MyProject.Forms.MainForm.UcSync1.lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>SELVETIA Synchronization Pending</span><span></html>";
            global::SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.Tables.Items.Clear();
        }

        /// <summary>
        /// Called to update the information of the Next Run Time
        /// </summary>
        internal static void UpdateInfoFrameNextRunTime(string NextCompanyName, string NextSyncDay, string NextSyncTime, string DatabaseName)
        {
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.OuterFrameBackColor = ApplicatiopnHeaderRGB();
            // The title is fixed; only the subject, information and footer come from the
            // arguments.
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.Info_Title = "<html><span><font=Arial><Color=Blue><size=16>Next Sync Time</span></html>";
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.Info_Subject = string.Format("<html><span><font=Arial><Color=Black><size=16>{0}</span></html>", NextCompanyName);
            // Day and time share one block: the day sits in a size 18 span, followed by a line
            // break and the time at size 32. For example, Monday and 9:00 AM render as Monday
            // above a larger 9:00 AM.
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.Info_Information = string.Format("<html><span><font=Arial><Color=Black><size=32><span><size=18>{0}</span><br>{1}</span></html>", NextSyncDay, NextSyncTime);
            // The countdown line is blanked on every update.
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.Info_CountDown = "";
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.Info_Footer = string.Format("<html><span><font=Arial><Color=Black><size=14>{0}</span></html>", DatabaseName);
            // DoEvents processes queued window messages before returning, so the frame repaints at
            // once even while the caller keeps the UI thread busy. It also lets other pending UI
            // events run in the middle of the caller's work.
            Application.DoEvents();
        }

        /// <summary>
        /// Called to update the information of the Next After Run time
        /// </summary>
        internal static void UpdateInfoFrameNextAfterRunTime(string FollowingCompanyName, string FollowingSyncDay, string FollowingSyncTime, string DatabaseName)
        {
            // Same layout as UpdateInfoFrameNextRunTime, applied to the second frame under a
            // Following Sync Time title.
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextAfterRunTime.OuterFrameBackColor = ApplicatiopnHeaderRGB();
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextAfterRunTime.Info_Title = "<html><span><font=Arial><Color=Blue><size=16>Following Sync Time</span></html>";
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextAfterRunTime.Info_Subject = string.Format("<html><span><font=Arial><Color=Black><size=16>{0}</span></html>", FollowingCompanyName);
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextAfterRunTime.Info_Information = string.Format("<html><span><font=Arial><Color=Black><size=32><span><size=18>{0}</span><br>{1}</span></html>", FollowingSyncDay, FollowingSyncTime);
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextAfterRunTime.Info_CountDown = "";
            global::SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextAfterRunTime.Info_Footer = string.Format("<html><span><font=Arial><Color=Black><size=14>{0}</span></html>", DatabaseName);
            Application.DoEvents();
        }

        /// <summary>
        /// Called to disable the save button as soon as a save is completed
        /// 
        /// This will cause the user to select an new set of tables before saving
        /// </summary>
        internal static void EnableTableActionButtons()
        {
            // All four table buttons follow the single CompanyFileReadyToSync value, so they are
            // enabled or disabled together; when it is false, none of them can be clicked.
            ButtonElementSaveSelectedTables.Enabled = global::SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.CompanyFileReadyToSync;
            ButtonElementRestoreSavedTables.Enabled = global::SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.CompanyFileReadyToSync;
            ButtonElementSelectAllTables.Enabled = global::SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.CompanyFileReadyToSync;
            ButtonElementDeselectAllTables.Enabled = global::SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.CompanyFileReadyToSync;
        }

        internal static void DisableRibbonBarGroups()
        {
            // CommandTabs is indexed by position, so the ribbon must hold at least five tabs, and
            // the tab order decides which tabs change. Tab 3 is enabled both here and in
            // EnableRibbonBarGroups, so only tabs 2 and 4 actually switch.
            global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[2].Enabled = false;
            global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[3].Enabled = true;
            global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[4].Enabled = false;
        }

        /// <summary>
        /// Called after registration and license is entered
        /// Called after a company file is selected
        /// </summary>
        internal static void EnableRibbonBarGroups()
        {
            // Same three positions as DisableRibbonBarGroups, all set to enabled.
            global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[2].Enabled = true;
            global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[3].Enabled = true;
            global::SELVETIA.My.MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[4].Enabled = true;
        }

        /// <summary>
        /// This sub must be used to run executable code while the company file is in the process of being selected
        /// This allows cross threads to properly communicate to the main thread
        /// </summary>
        internal static void CompanyDFQSelecting()
        {
            // Both ribbon groups are disabled first, so their buttons cannot be used while a
            // selection is in progress. The Company Sync page is then brought to the front, and
            // DoEvents lets the change paint.
            SELVETIA.modRibbonBarMaster.SyncGroup.DisableButtons();
            SELVETIA.modRibbonBarMaster.TableActionsGroup.DisableButtons();

            global::SELVETIA.My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = global::SELVETIA.My.MyProject.Forms.MainForm.pageCompanySync;

            Application.DoEvents();
        }

        /// <summary>
        /// This allows cross threads to properly communicate to the main thread
        /// </summary>
        internal static void CompanyDFQSelected()
        {
            // enable the ribbon bar sync buttons
            EnableRibbonBarGroups();
        }


        /// <summary>
        /// Called to set alternating color rows for the listview user control
        /// </summary>
        internal static Color ListViewAlternating()
        {
            // The default assignment is overwritten at once, so every call returns LightGray;
            // ListViewAlternatingForeColor works the same way and returns Black.
            Color ListViewAlternatingRet = default;
            ListViewAlternatingRet = Color.LightGray;
            return ListViewAlternatingRet;
        }

        /// <summary>
        /// Called to set forecolor for alternating rows for the listview user control
        /// </summary>
        internal static Color ListViewAlternatingForeColor()
        {
            Color ListViewAlternatingForeColorRet = default;
            ListViewAlternatingForeColorRet = Color.Black;
            return ListViewAlternatingForeColorRet;
        }

        /// <summary>
        /// Called to set the green header of the SELVETIA application
        /// </summary>
        internal static Color ApplicatiopnHeaderRGB()
        {
            Color ApplicatiopnHeaderRGBRet = default;
            // The three header greens get lighter step by step: (26,102,46) here for the
            // application header, (42,111,55) for form headers and (63,128,70) for section
            // headers. Each is fully opaque, because the three-argument Color.FromArgb sets alpha
            // to 255.
            ApplicatiopnHeaderRGBRet = Color.FromArgb(26, 102, 46);
            return ApplicatiopnHeaderRGBRet;
        }

        /// <summary>
        /// Called to set the green header of all the forms
        /// </summary>
        internal static Color FormHeaderRGB()
        {
            Color FormHeaderRGBRet = default;
            FormHeaderRGBRet = Color.FromArgb(42, 111, 55);
            return FormHeaderRGBRet;
        }

        /// <summary>
        /// Called to set the green header of different sections on a set of user controls
        /// </summary>
        internal static Color SectionHeaderRGB()
        {
            Color SectionHeaderRGBRet = default;
            SectionHeaderRGBRet = Color.FromArgb(63, 128, 70);
            return SectionHeaderRGBRet;
        }
    }
}
