/*
 * Builds a ribbon group from four sync elements that live in modUI rather than in this instance:
 * Sync Now, Run On Schedule, Circular Sync and Run Circular Schedule. The constructor styles them,
 * wires their click and toggle handlers, adds them to the group and then lets EnableButtons set
 * their enabled state from the main form's table selection and circular-sync info. The two push
 * buttons keep their state in their own label: Sync_Click and Sync_CircularClick compare the label
 * with the idle text to choose between starting and cancelling, then swap the label and image. The
 * toggle handlers store the toggle state in the application settings and set flags on the main
 * form's UcSync1 control. Because the elements are shared, each constructed group attaches another
 * set of handlers to the same elements.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Linq;
using System.Windows.Forms;
using SELVETIA.My;

/// <summary>
/// Represents a group inside ribbon tab.
/// </summary>
namespace SELVETIA
{



    /// <summary>
    /// Ribbon group whose items are the shared modUI sync elements; it takes its theme styling from
    /// a plain RadRibbonBarGroup through ThemeEffectiveType.
    /// </summary>
    public class CustomSyncRibbonBarGroup : Telerik.WinControls.UI.RadRibbonBarGroup
    {



        /// <summary>
        /// MainForm must already exist, because InitializeHandlers and EnableButtons both read its
        /// child controls. The Enabled values set below are only starting values, which
        /// EnableButtons replaces at the end.
        /// </summary>
        public CustomSyncRibbonBarGroup() : base()
        {
            //base ctor
            Text = "";

            InitializeHandlers();


            modUI.ButtonElementSync.AccessibleDescription = "SYNC";
            modUI.ButtonElementSync.AccessibleName = "SYNC";
            modUI.ButtonElementSync.Name = "btnSYNC";
            modUI.ButtonElementSync.Image = global::SELVETIA.My.Resources.Resources.SyncArrow;
            // This exact label is the idle marker that Sync_Click tests, so any change to it must
            // be made there as well.
            modUI.ButtonElementSync.Text = "Sync" + '\r' + '\n' + "Now";
            modUI.ButtonElementSync.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementSync.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementSync.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            modUI.ButtonElementSync.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // Starts disabled until EnableButtons finds the company file ready to sync.
            modUI.ButtonElementSync.Enabled = false;
            // The handler is an anonymous delegate, so it cannot later be detached with -=.
            modUI.ButtonElementSync.Click += delegate (object sender, EventArgs e) {
                Sync_Click();
            };

            modUI.ToggleButtonElementRunOnSchedule.AccessibleDescription = "RunOnSchedule";
            modUI.ToggleButtonElementRunOnSchedule.AccessibleName = "RunOnSchedule";
            modUI.ToggleButtonElementRunOnSchedule.Name = "btnRunOnSchedule";
            modUI.ToggleButtonElementRunOnSchedule.Image = global::SELVETIA.My.Resources.Resources.BringToFront;
            modUI.ToggleButtonElementRunOnSchedule.Text = "Run On" + '\r' + '\n' + "Schedule";
            modUI.ToggleButtonElementRunOnSchedule.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ToggleButtonElementRunOnSchedule.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ToggleButtonElementRunOnSchedule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            modUI.ToggleButtonElementRunOnSchedule.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ToggleButtonElementRunOnSchedule.Enabled = true;
             modUI.ToggleButtonElementRunOnSchedule.ToggleStateChanged += RunOnSchedule_ToggleStateChanged;

            modUI.ButtonElementExecuteCircularSync.AccessibleDescription = "ExecuteCircularSync";
            modUI.ButtonElementExecuteCircularSync.AccessibleName = "ExecuteCircularSync";
            modUI.ButtonElementExecuteCircularSync.Name = "btnExecuteCircularSync";
            modUI.ButtonElementExecuteCircularSync.Image = global::SELVETIA.My.Resources.Resources.CircularSync;
            // This label is the idle marker tested by Sync_CircularClick and restored by
            // ToggleRunOnCircularScheduleButton, so the text must stay identical in all three
            // places.
            modUI.ButtonElementExecuteCircularSync.Text = "Circular" + '\r' + '\n' + "Sync";
            modUI.ButtonElementExecuteCircularSync.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementExecuteCircularSync.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementExecuteCircularSync.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            modUI.ButtonElementExecuteCircularSync.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementExecuteCircularSync.Enabled = true;
            modUI.ButtonElementExecuteCircularSync.Click += delegate (object sender, EventArgs e) {
                Sync_CircularClick();
            };

            modUI.ToggleButtonElementRunOnCircularSchedule.AccessibleDescription = "RunOnCircularSchedule";
            modUI.ToggleButtonElementRunOnCircularSchedule.AccessibleName = "RunOnCircularSchedule";
            modUI.ToggleButtonElementRunOnCircularSchedule.Name = "btnRunOnCircularSchedule";
            modUI.ToggleButtonElementRunOnCircularSchedule.Image = global::SELVETIA.My.Resources.Resources.BringToFront;
            modUI.ToggleButtonElementRunOnCircularSchedule.Text = "Run Circular" + '\r' + '\n' + "Schedule";
            modUI.ToggleButtonElementRunOnCircularSchedule.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ToggleButtonElementRunOnCircularSchedule.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ToggleButtonElementRunOnCircularSchedule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            modUI.ToggleButtonElementRunOnCircularSchedule.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ToggleButtonElementRunOnCircularSchedule.Enabled = true;
             modUI.ToggleButtonElementRunOnCircularSchedule.ToggleStateChanged += RunOnCircularSchedule_ToggleStateChanged;



            // The array order is the order in which the elements appear in the group.
            this.Items.AddRange(new Telerik.WinControls.RadItem[] { modUI.ButtonElementSync, modUI.ToggleButtonElementRunOnSchedule, modUI.ButtonElementExecuteCircularSync, modUI.ToggleButtonElementRunOnCircularSchedule });

            // Overrides the Enabled values set above, using the current state of the main form and
            // the saved RunOnSchedule setting.
            EnableButtons();

        }



        #region Functions

        #region RadControl Ext

        /// <summary>
        /// Returning the base type makes the theme style this subclass the same way as a standard
        /// RadRibbonBarGroup.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get { return typeof(Telerik.WinControls.UI.RadRibbonBarGroup); }
        }

        #endregion


        #region Handlers

        /// <summary>
        /// EnableButtons is attached with the parameterless ReadyToSyncEventHandler signature, so
        /// each ReadyToSync raise re-evaluates the buttons without any event data.
        /// </summary>
        private void InitializeHandlers()
        {
            //Handles events from ucTableSelection that indicate that it is ready to sync.
            MyProject.Forms.MainForm.UcTableSelection1.ReadyToSync += new ucTableSelection.ReadyToSyncEventHandler(EnableButtons);
           
        }
        #endregion

        #region Form Display


        #region Sync Buttons

        /// <summary>
        /// Recomputes the enabled states each time it runs, both at construction and on every
        /// ReadyToSync. Run On Schedule is only ever switched On here: when the saved setting is
        /// false, the toggle keeps whatever state it already has.
        /// </summary>
        internal void EnableButtons()
        {
            bool runOnSchedule;
            //If there is a Circular sync configured for this company, enable the Circular Sync execute button.
            modUI.ButtonElementExecuteCircularSync.Enabled = MyProject.Forms.MainForm.UsCircularSyncInfo1.CircularSyncExists;
            modUI.ButtonElementSync.Enabled = MyProject.Forms.MainForm.UcTableSelection1.CompanyFileReadyToSync;

            runOnSchedule = Convert.ToBoolean(My.MySettingsProperty.Settings.RunOnSchedule );
            if (runOnSchedule)
            {
                //Clicking sync now will start a Schedule Sync.
                modUI.ToggleButtonElementRunOnSchedule.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                // Pin marks the On state, matching the image that ToggleRunOnScheduleButton uses
                // for On.
                modUI.ToggleButtonElementRunOnSchedule.Image = global::SELVETIA.My.Resources.Resources.Pin;
            }
        }

        /// <summary>
        /// Only Sync Now is disabled; the two toggles and Circular Sync keep their current state.
        /// </summary>
        public void DisableButtons()
        {
            modUI.ButtonElementSync.Enabled = false;
        }

        #endregion



        /// <summary>
        /// Start and cancel share this handler. With the label at its idle text, a click starts a
        /// circular sync. With the Cancel label, a click stops it and also switches the circular
        /// schedule off and saves that. For example, a first click changes the label to Cancel
        /// Circular Sync and calls ExecuteCircularSync; the next click sees that label and takes
        /// the cancel branch.
        /// </summary>
        internal void Sync_CircularClick()
        {
            // Sync Now is re-enabled on both start and cancel of a circular sync when the company
            // file is ready to sync.
            modUI.ButtonElementSync.Enabled = MyProject.Forms.MainForm.UcTableSelection1.CompanyFileReadyToSync;
            MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = MyProject.Forms.MainForm.pageCompanySync;
            if (modUI.ButtonElementExecuteCircularSync.Text == "Circular" + '\r' + '\n' + "Sync")
            {
                modUI.ButtonElementExecuteCircularSync.Image = global::SELVETIA.My.Resources.Resources._Stop;
                modUI.ButtonElementExecuteCircularSync.Text = "Cancel" + '\r' + '\n' + "Circular Sync";

                MyProject.Forms.MainForm.UcSync1.AutoSyncWasCancelled = false;
                MyProject.Forms.MainForm.UcSync1.PerformCircularSync = true;

                // Pumping messages here lets the Cancel label and Stop image paint before
                // ExecuteCircularSync is called on this thread. It also lets queued clicks run,
                // and those clicks now see the Cancel label.
                Application.DoEvents();
                MyProject.Forms.MainForm.UcSync1.ExecuteCircularSync();
            }
            else
            {
                modUI.ButtonElementExecuteCircularSync.Image = global::SELVETIA.My.Resources.Resources.SyncArrow;
                modUI.ButtonElementExecuteCircularSync.Text = "Circular" + '\r' + '\n' + "Sync";
                //Always revert to "no circular sync" - the user will need to click it to initiate a circular sync.
                modUI.ToggleButtonElementRunOnCircularSchedule.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                modUI.ToggleButtonElementRunOnCircularSchedule.Image = global::SELVETIA.My.Resources.Resources.BringToFront;
                // The enum is converted to an integer and any nonzero value counts as true, so the
                // saved setting follows the toggle state just assigned.
                My.MySettingsProperty.Settings.RunOnCircularSchedule = Convert.ToInt32(modUI.ToggleButtonElementRunOnCircularSchedule.ToggleState) != 0;
                My.MySettingsProperty.Settings.Save();
                // These two flags are the reverse of the start branch and tell UcSync1 that the
                // circular run was cancelled.
                MyProject.Forms.MainForm.UcSync1.AutoSyncWasCancelled = true;
                MyProject.Forms.MainForm.UcSync1.PerformCircularSync = false;
                Application.DoEvents();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Uses the same label-driven start and cancel pattern as Sync_CircularClick, but for
        /// Version3Sync and the SyncCancelled flag. It leaves the schedule toggles and the settings
        /// untouched.
        /// </summary>
        internal void Sync_Click()
        {
            MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = MyProject.Forms.MainForm.pageCompanySync;
            if ( modUI.ButtonElementSync.Text == "Sync" + '\r' + '\n' + "Now")
            {
                modUI.ButtonElementSync.Image = global::SELVETIA.My.Resources.Resources._Stop;
                modUI.ButtonElementSync.Text = "Cancel" + '\r' + '\n' + "Sync";
                MyProject.Forms.MainForm.UcSync1.SyncCancelled = false;
                // Lets the Cancel label paint before Version3Sync runs. A click handled while
                // Version3Sync pumps messages sees that label and takes the cancel branch.
                Application.DoEvents();
                MyProject.Forms.MainForm.UcSync1.Version3Sync();
            }
            else
            {
                modUI.ButtonElementSync.Image = global::SELVETIA.My.Resources.Resources.SyncArrow;
                modUI.ButtonElementSync.Text = "Sync" + '\r' + '\n' + "Now";
                MyProject.Forms.MainForm.UcSync1.SyncCancelled = true;
                Application.DoEvents();
            }
            // Re-enabled after either branch without checking CompanyFileReadyToSync, unlike the
            // check that Sync_CircularClick makes for the same button.
            modUI.ButtonElementSync.Enabled = true;

            Application.DoEvents();
        }

        /// <summary>
        /// Shows the company sync page, then leaves the image and the saved setting to
        /// ToggleRunOnScheduleButton.
        /// </summary>
        internal void RunOnSchedule_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            //Make sure the proper page is in view.
            MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = MyProject.Forms.MainForm.pageCompanySync;
            ToggleRunOnScheduleButton();
        }

        /// <summary>
        /// Reassigning ToggleState keeps On as On and turns any other state, such as Indeterminate,
        /// into Off. The image follows the state: Pin for On, BringToFront otherwise. The result is
        /// then saved as the RunOnSchedule setting.
        /// </summary>
        internal void ToggleRunOnScheduleButton()
        {
            if (  modUI.ToggleButtonElementRunOnSchedule.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On )
            {
                modUI.ToggleButtonElementRunOnSchedule.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                modUI.ToggleButtonElementRunOnSchedule.Image = global::SELVETIA.My.Resources.Resources.Pin;
            }
            else
            {
                modUI.ToggleButtonElementRunOnSchedule.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                modUI.ToggleButtonElementRunOnSchedule.Image = global::SELVETIA.My.Resources.Resources.BringToFront;
            }
            // After the normalisation above the state is On or Off, and the integer comparison
            // turns it into the boolean that is saved.
            My.MySettingsProperty.Settings.RunOnSchedule = Convert.ToInt32(modUI.ToggleButtonElementRunOnSchedule.ToggleState) != 0;
            My.MySettingsProperty.Settings.Save();
            Application.DoEvents();
        }

        /// <summary>
        /// Saves the new toggle state first, so the setting is stored before
        /// ToggleRunOnCircularScheduleButton updates the buttons.
        /// </summary>
        internal void RunOnCircularSchedule_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Make sure the proper page is in view.
            MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = MyProject.Forms.MainForm.pageCompanySync;
            My.MySettingsProperty.Settings.RunOnCircularSchedule = Convert.ToInt32(modUI.ToggleButtonElementRunOnCircularSchedule.ToggleState) != 0;
            My.MySettingsProperty.Settings.Save();
            MyProject.Forms.MainForm.UcSync1.PerformCircularSync = !My.MySettingsProperty.Settings.RunOnCircularSchedule;
            // ToggleRunOnCircularScheduleButton sets PerformCircularSync again, so the flag ends
            // up true exactly when the toggle is On. For example, turning the toggle On saves
            // true, sets the flag false on the line above and then sets it true there.
            ToggleRunOnCircularScheduleButton();
            Application.DoEvents();
        }

        /// <summary>
        /// With the schedule On, the Circular Sync button is relabelled Cancel, so the next click
        /// on it runs the cancel branch of Sync_CircularClick, which turns this toggle Off. With
        /// the schedule Off, both elements return to their idle label and images.
        /// </summary>
        private void ToggleRunOnCircularScheduleButton()
        {

            if ( modUI.ToggleButtonElementRunOnCircularSchedule.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                modUI.ToggleButtonElementRunOnCircularSchedule.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                modUI.ToggleButtonElementRunOnCircularSchedule.Image = global::SELVETIA.My.Resources.Resources.Pin;
                modUI.ButtonElementExecuteCircularSync.Image = global::SELVETIA.My.Resources.Resources._Stop;
                modUI.ButtonElementExecuteCircularSync.Text = "Cancel" + '\r' + '\n' + "Circular Sync";
                MyProject.Forms.MainForm.UcSync1.PerformCircularSync = true;
            }
            else
            {
                modUI.ToggleButtonElementRunOnCircularSchedule.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                modUI.ToggleButtonElementRunOnCircularSchedule.Image = global::SELVETIA.My.Resources.Resources.BringToFront;
                modUI.ButtonElementExecuteCircularSync.Image = global::SELVETIA.My.Resources.Resources.SyncArrow;
                modUI.ButtonElementExecuteCircularSync.Text = "Circular" + '\r' + '\n' + "Sync";
                MyProject.Forms.MainForm.UcSync1.PerformCircularSync = false;
            }
            Application.DoEvents();
        }
        #endregion
        #endregion

    }
}
