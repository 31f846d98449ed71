/*
 * Builds three Telerik ribbon groups whose buttons drive the main form. The company-file group
 * rebuilds its drop-down from the LastUsedConnection table each time the drop-down opens. Picking
 * a company pushes that row into the main form's sync info and starts a new company instance. It
 * then enables the sync and table buttons, fills blank company names in two tables and sets the
 * back-orders checkbox from Settings. The database and optimizer groups switch pages in
 * MainForm.pageViewGlobal and may show or hide the total progress bar. Several buttons come from
 * modUI rather than being created here, so those groups style that shared state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace SELVETIA
{
    #region OptX RibbonBar Master Formatting

    /// <summary>
    /// Event data carrying one message string, kept in a private field that is set once in the
    /// constructor.
    /// </summary>
    public class QuickBooksEventArgs : EventArgs
    {
        private string _message;

        /// <summary>
        /// Stores newMsg as given, so a null argument leaves the field null.
        /// </summary>
        public QuickBooksEventArgs(string newMsg)
        {
            this._message = "";
            this._message = newMsg;
        }
    }

    /// <summary>
    /// Ribbon group for choosing a company file, opening the CN manager page and toggling the
    /// company file info page.
    /// </summary>
    public class CustomCompanyFileRibbonBarGroup : RadRibbonBarGroup
    {
        /// <summary>
        /// Drop-down whose menu items are rebuilt from the database by LoadCompaniesDropDown, one
        /// item per saved connection.
        /// </summary>
        private RadDropDownButtonElement ButtonElementSelectCompany;

        public CustomCompanyFileRibbonBarGroup()
        {
            this.ButtonElementSelectCompany = new RadDropDownButtonElement();
            // The caption uses Telerik's HTML-like markup to set font, colour and size.
            this.Text = "<html><span><font=Arial><Color=Black><size=10>Company File Actions</span></html>";

            RadDropDownButtonElement radDropDownButtonElement = this.ButtonElementSelectCompany;
            radDropDownButtonElement.AccessibleDescription = "SelectCompany";
            radDropDownButtonElement.AccessibleName = "SelectCompany";
            radDropDownButtonElement.Name = "btnSelectCompany";
            radDropDownButtonElement.Image = My.Resources.Resources.CompanyFile2;
            radDropDownButtonElement.Text = "Select\r\nCompany";
            radDropDownButtonElement.ImageAlignment = ContentAlignment.TopCenter;
            radDropDownButtonElement.TextAlignment = ContentAlignment.BottomCenter;
            radDropDownButtonElement.TextImageRelation = TextImageRelation.ImageAboveText;
            radDropDownButtonElement.Visibility = ElementVisibility.Visible;
            // Clearing the local alias does not touch the field, which still holds the configured
            // element.
            radDropDownButtonElement = null;

            // A click on the button body opens the drop-down, so the list can be reached without
            // using the arrow.
            this.ButtonElementSelectCompany.Click += delegate
            {
                SelectCompany_Click();
            };
            // Each opening reloads the list, so rows added or removed since the last opening
            // appear. The handler declares EventArgs and binds to CancelEventHandler through
            // delegate parameter contravariance.
            this.ButtonElementSelectCompany.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.ButtonElementSelectCompany_DropDownOpening);
 
            RadButtonElement cnManagerButton = new RadButtonElement();
            cnManagerButton.AccessibleDescription = "CN Manager";
            cnManagerButton.AccessibleName = "CNManager";
            cnManagerButton.Name = "btnCNManager";
            cnManagerButton.Image = My.Resources.Resources.Authorize;
            cnManagerButton.Text = "CN\r\nManager";
            cnManagerButton.ImageAlignment = ContentAlignment.TopCenter;
            cnManagerButton.TextAlignment = ContentAlignment.BottomCenter;
            cnManagerButton.TextImageRelation = TextImageRelation.ImageAboveText;
            cnManagerButton.Visibility = ElementVisibility.Visible;

            cnManagerButton.Click += delegate
            {
                CNManager_Click();
            };
 
            // This element comes from modUI and is not created here. CompanyFileInfo_Click later
            // uses its Text as a two-state toggle, so the label set here is the starting state.
            RadButtonElement companyFileInfoButton = modUI.ButtonElementCompanyFileInfo;
            companyFileInfoButton.AccessibleDescription = "CompanyFileInfo";
            companyFileInfoButton.AccessibleName = "CompanyFileInfo";
            companyFileInfoButton.Name = "btnCompanyFileInfo";
            companyFileInfoButton.Image = My.Resources.Resources.BringToFront;
            companyFileInfoButton.Text = "Company File\r\nInfo";
            companyFileInfoButton.ImageAlignment = ContentAlignment.TopCenter;
            companyFileInfoButton.TextAlignment = ContentAlignment.BottomCenter;
            companyFileInfoButton.TextImageRelation = TextImageRelation.ImageAboveText;
            companyFileInfoButton.Visibility = ElementVisibility.Visible;

            modUI.ButtonElementCompanyFileInfo.Click += delegate
            {
                CompanyFileInfo_Click();
            };
 
            // Items appear left to right in this order.
            this.Items.AddRange(new RadItem[] { ButtonElementSelectCompany, cnManagerButton, modUI.ButtonElementCompanyFileInfo });
        }

        /// <summary>
        /// Acts only when the item is a RadButtonElement whose text matches "Select\r\nCompany"
        /// exactly. CompareString with false is a case-sensitive binary comparison that returns 0
        /// on equality.
        /// </summary>
        private void CustomCompanyFileRibbonBarGroup_ScreenTipNeeded(object sender, ScreenTipNeededEventArgs e)
        {
            RadButtonElement radButtonElement = e.Item as RadButtonElement;
            if (radButtonElement != null && Operators.CompareString(radButtonElement.Text, "Select\r\nCompany", false) == 0)
            {
                e.Item.ToolTipText = "Select the company file you would like to Sync";
                radButtonElement.ScreenTip = base.ScreenTip;
            }
        }
        internal void ButtonElementSelectCompany_DropDownOpening(object sender, EventArgs e)
        {
            this.LoadCompaniesDropDown();
        }

        /// <summary>
        /// Replaces the drop-down's menu with one item per LastUsedConnection row, sorted by
        /// company name.
        /// </summary>
        internal void LoadCompaniesDropDown()
        {
            string sql = "SELECT id, CompanyName, ConnectionFileName, CompanyFileName FROM LastUsedConnection ORDER BY CompanyName";
            // The database helper must be initialised before oVDB is queried.
            modClassInitization.InitializeVistaDB();
            DataTable dataTable = modDatabase.oVDB.GetDataTable(sql);
            // Existing items are cleared and pending window messages processed before rebuilding,
            // so the menu never keeps entries from an earlier opening.
            this.ButtonElementSelectCompany.Items.Clear();
            Application.DoEvents();
            this.ButtonElementSelectCompany.Items.Clear();
            Application.DoEvents();
            // Any exception while building items is swallowed, and the items added before the
            // failure stay in the menu. For example, an id that cannot be converted to an integer
            // stops the loop at that row.
            try
            {
                try
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Each item is a carrier for one row. For the row (id 7, CompanyName
                        // "North", ConnectionFileName "north.cn"), the item gets Text "North",
                        // ImageIndex 7 and DescriptionText "north.cn". Its Tag gets the row's
                        // CompanyFileName.
                        RadMenuItem radMenuItem = new RadMenuItem();
                        radMenuItem.Font = modTelerikHelper.FontSegio11;
                        // ImageIndex holds the row id, not an image position. Company_Clicked
                        // reads it back as the PKID and instance id.
                        radMenuItem.ImageIndex = Conversions.ToInteger(row["id"]);
                        radMenuItem.Text = row["CompanyName"].ToString();
                        radMenuItem.DescriptionText = row["ConnectionFileName"].ToString();
                        radMenuItem.Tag = row["CompanyFileName"].ToString();
                        radMenuItem.Image = SELVETIA.My.Resources.Resources.company16;
                        this.ButtonElementSelectCompany.Items.Add((RadMenuItemBase)radMenuItem);
                        // Every item shares the same handler, which tells companies apart only
                        // through the values stored on the sender.
                        radMenuItem.Click += new EventHandler(this.Company_Clicked);
                    }
                }
                finally
                {
                    var enumerator = dataTable.Rows.GetEnumerator();
                    if (enumerator is IDisposable)
                        (enumerator as IDisposable).Dispose();
                }
            }
            catch (Exception ex)
            {
                // Records and then clears the Visual Basic error state, so no error stays pending
                // after the catch.
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Makes the chosen menu item the active company. The sender must be a RadMenuItem built by
        /// LoadCompaniesDropDown, or the cast throws.
        /// </summary>
        private void Company_Clicked(object sender, EventArgs e)
        {
            RadMenuItem radMenuItem = (RadMenuItem)sender;
            // The connection file name is assigned first because FixCompanyName, run at the end,
            // reads it back from UsCircularSyncInfo1.
            My.MyProject.Forms.MainForm.UsCircularSyncInfo1.ConnectionFileName = Strings.Trim(radMenuItem.DescriptionText);
            Application.DoEvents();
            My.MyProject.Forms.MainForm.UsCircularSyncInfo1.PKID = radMenuItem.ImageIndex;
            // Text, DescriptionText and Tag are trimmed before use. The Tag is converted with
            // Conversions.ToString, which accepts the string stored during loading.
            modInstanceInfo.InitializeNewCompanyInstance(radMenuItem.ImageIndex, Strings.Trim(radMenuItem.Text), Strings.Trim(radMenuItem.DescriptionText), Strings.Trim(Conversions.ToString(radMenuItem.Tag)));
            // Buttons in the sync group and the table action buttons are enabled only after the
            // instance is initialised.
            modRibbonBarMaster.SyncGroup.EnableButtons();
            modUI.EnableTableActionButtons();
            FixCompanyName();
        }

        internal void SelectCompany_Click()
        {
            this.ButtonElementSelectCompany.ShowDropDown();
        }

        /// <summary>
        /// Shows the CN page and hides the total progress bar.
        /// </summary>
        internal void CNManager_Click()
        {
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageCN;
            My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Visible = false;
        }

        /// <summary>
        /// The button's own label is the toggle state. With "Company File\r\nInfo" it opens the
        /// info page, hides the progress bar and relabels the button "Return To\r\nSync". Any other
        /// label returns to the sync page, shows the progress bar and restores the default label.
        /// </summary>
        internal void CompanyFileInfo_Click()
        {
            if (Operators.CompareString(modUI.ButtonElementCompanyFileInfo.Text, "Company File\r\nInfo", false) == 0)
            {
                My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageCompanyFIleInfo;
                My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Visible = false;
                SetCompanyFileInfoReturnToSync();
            }
            else
            {
                My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageCompanySync;
                My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Visible = true;
                SetCompanyFileInfoDefault();
            }
        }
        /// <summary>
        /// Restores the default label and layout. It differs from SetCompanyFileInfoReturnToSync
        /// only in Text, which is the value the toggle in CompanyFileInfo_Click tests.
        /// </summary>
        private void SetCompanyFileInfoDefault()
        {
            RadButtonElement radButtonElement = modUI.ButtonElementCompanyFileInfo;
            radButtonElement.AccessibleDescription = "CompanyFileInfo";
            radButtonElement.AccessibleName = "CompanyFileInfo";
            radButtonElement.Name = "btnCompanyFileInfo";
            radButtonElement.Image = My.Resources.Resources.BringToFront;
            radButtonElement.Text = "Company File\r\nInfo";
            radButtonElement.ImageAlignment = ContentAlignment.TopCenter;
            radButtonElement.TextAlignment = ContentAlignment.BottomCenter;
            radButtonElement.TextImageRelation = TextImageRelation.ImageAboveText;
            radButtonElement.Visibility = ElementVisibility.Visible;
            radButtonElement = null;
        }
        /// <summary>
        /// Sets the "Return To\r\nSync" label, so the next click on the button takes the else
        /// branch of CompanyFileInfo_Click.
        /// </summary>
        private void SetCompanyFileInfoReturnToSync()
        {
            RadButtonElement radButtonElement = modUI.ButtonElementCompanyFileInfo;
            radButtonElement.AccessibleDescription = "CompanyFileInfo";
            radButtonElement.AccessibleName = "CompanyFileInfo";
            radButtonElement.Name = "btnCompanyFileInfo";
            radButtonElement.Image = My.Resources.Resources.BringToFront;
            radButtonElement.Text = "Return To\r\nSync";
            radButtonElement.ImageAlignment = ContentAlignment.TopCenter;
            radButtonElement.TextAlignment = ContentAlignment.BottomCenter;
            radButtonElement.TextImageRelation = TextImageRelation.ImageAboveText;
            radButtonElement.Visibility = ElementVisibility.Visible;
            radButtonElement = null;
        }

        /// <summary>
        /// Reports the base ribbon group type, so themes style this subclass as a stock
        /// RadRibbonBarGroup.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                Type typeRadRibbonBarGroup = typeof(RadRibbonBarGroup);
                return typeRadRibbonBarGroup;
            }
        }
  
        /// <summary>
        /// Fills blank company names for the current connection and syncs the back-orders checkbox
        /// from Settings. Rows whose name column is NULL do not match = '', so they are left
        /// unchanged.
        /// </summary>
        private void FixCompanyName()
        {
            modClassInitization.InitializeVistaDB();
            modClassInitization.InitializeBELNELIXHelper();
            // Quotes are doubled so the name can sit inside a single-quoted SQL literal.
            string connectionFileName = EscapeSqlLiteral(My.MyProject.Forms.MainForm.UsCircularSyncInfo1.ConnectionFileName);

            string sQL = string.Format("Select id FROM CircularSyncScheduledTimes WHERE ConnectionFileName = '{0}' And CompanyDisplayName = ''", connectionFileName);
            DataTable dataTable = modDatabase.oVDB.GetDataTable(sQL);
            foreach (DataRow row in dataTable.Rows)
            {
                // One UPDATE runs per matching id. SQLText's result is placed without surrounding
                // quotes here, so the literal form comes from modDatabase.SQLText.
                sQL = string.Format("UPDATE CircularSyncScheduledTimes SET CompanyDisplayName = {0} WHERE id = {1}", modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ActiveCompanyName), row["id"]);
                modDatabase.oVDB.ExecuteNonQuery(sQL);
            }

            // The same fill is repeated for OptFileLocations, which stores the name in CompanyName
            // rather than CompanyDisplayName.
            sQL = string.Format("Select id FROM OptFileLocations WHERE ConnectionFileName = '{0}' And CompanyName = ''", connectionFileName);
            dataTable = modDatabase.oVDB.GetDataTable(sQL);
            foreach (DataRow row in dataTable.Rows)
            {
                sQL = string.Format("UPDATE OptFileLocations SET CompanyName = {0} WHERE id = {1}", modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ActiveCompanyName), row["id"]);
                modDatabase.oVDB.ExecuteNonQuery(sQL);
            }

            // The Settings lookup uses the helper's connection file name, not the one read from
            // the main form above.
            string helperConnectionFileName = EscapeSqlLiteral(modClassInitization.oBELNELIXHelper.ConnectionFileName);
            string settingsId = modDatabase.oVDB.DBLookup("id", "Settings", string.Format("ConnectionFileName = '{0}'", helperConnectionFileName), "");
            // If no Settings row exists the lookup yields "", and the checkbox keeps its current
            // state.
            if (Operators.CompareString(settingsId, "", false) != 0)
            {
                // Only the exact string "True" checks the box. Any other value, including "true"
                // or an empty string, unchecks it.
                if (Operators.CompareString(modDatabase.oVDB.DBLookup("GetBackOrders", "Settings", string.Format("ConnectionFileName = '{0}'", helperConnectionFileName), ""), "True", false) == 0)
                    My.MyProject.Forms.MainForm.UcPostSync1.ChkGetBackOrders.CheckState = CheckState.Checked;
                else
                    My.MyProject.Forms.MainForm.UcPostSync1.ChkGetBackOrders.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Doubles single quotes for a SQL literal, so "O'Brien" becomes "O''Brien". A null value
        /// gives "".
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }

    /// <summary>
    /// Ribbon group with four SQL Server buttons, each switching the main form to one page.
    /// </summary>
    public class CustomDatabaseRibbonBarGroup : RadRibbonBarGroup
    {
        public CustomDatabaseRibbonBarGroup()
        {
            this.Text = "<html><span><font=Arial><Color=Black><size=10>SQL Server Options</span></html>";

            RadButtonElement newDatabaseButton = new RadButtonElement();
            newDatabaseButton.AccessibleDescription = "CreateDatabase";
            newDatabaseButton.AccessibleName = "CreateDatabase";
            newDatabaseButton.Name = "btnNewDatabase";
            newDatabaseButton.Image = My.Resources.Resources.Database_Add;
            newDatabaseButton.Text = "New Database";
            newDatabaseButton.ToolTipText = "Create a new company file database";
            newDatabaseButton.ImageAlignment = ContentAlignment.TopCenter;
            newDatabaseButton.TextAlignment = ContentAlignment.BottomCenter;
            newDatabaseButton.TextImageRelation = TextImageRelation.ImageAboveText;
            newDatabaseButton.Visibility = ElementVisibility.Visible;

            newDatabaseButton.Click += delegate
            {
                DatabaseAdd_Click();
            };


            RadButtonElement updateSchemaButton = new RadButtonElement();
            updateSchemaButton.AccessibleDescription = "Update Database Schema";
            updateSchemaButton.AccessibleName = "UpdateDatabaseSchema";
            updateSchemaButton.Name = "btnUpdateDatabaseSchema";
            updateSchemaButton.Image = My.Resources.Resources.Database_Schema;
            updateSchemaButton.Text = "Update Schema";
            updateSchemaButton.ToolTipText = "Update the company database schema";
            updateSchemaButton.ImageAlignment = ContentAlignment.TopCenter;
            updateSchemaButton.TextAlignment = ContentAlignment.BottomCenter;
            updateSchemaButton.TextImageRelation = TextImageRelation.ImageAboveText;
            updateSchemaButton.Visibility = ElementVisibility.Visible;

            updateSchemaButton.Click += delegate
            {
                DatabaseSchema_Click();
            };


            RadButtonElement databaseBackupButton = new RadButtonElement();
            databaseBackupButton.AccessibleDescription = "Database Backup";
            databaseBackupButton.AccessibleName = "DatabaseBackup";
            databaseBackupButton.Name = "btnDatabaseBackup";
            databaseBackupButton.Image = My.Resources.Resources.Database_Refresh;
            databaseBackupButton.Text = "Database Backup";
            databaseBackupButton.ToolTipText = "Backup or Restore the company database";
            databaseBackupButton.ImageAlignment = ContentAlignment.TopCenter;
            databaseBackupButton.TextAlignment = ContentAlignment.BottomCenter;
            databaseBackupButton.TextImageRelation = TextImageRelation.ImageAboveText;
            databaseBackupButton.Visibility = ElementVisibility.Visible;

            databaseBackupButton.Click += delegate
            {
                DatabaseBackup_Click();
            };
  

            RadButtonElement databaseExportButton = new RadButtonElement();
            databaseExportButton.AccessibleDescription = "Database Export";
            databaseExportButton.AccessibleName = "DatabaseExport";
            databaseExportButton.Name = "btnDatabaseExport";
            databaseExportButton.Image = My.Resources.Resources.DatabaseExport;
            databaseExportButton.Text = "Database Export";
            databaseExportButton.ToolTipText = "Export table data from the company database";
            databaseExportButton.ImageAlignment = ContentAlignment.TopCenter;
            databaseExportButton.TextAlignment = ContentAlignment.BottomCenter;
            databaseExportButton.TextImageRelation = TextImageRelation.ImageAboveText;
            databaseExportButton.Visibility = ElementVisibility.Visible;

            databaseExportButton.Click += delegate
            {
                DatabaseExport_Click();
            };
 
            // Items appear left to right in this order.
            this.Items.AddRange(new RadItem[] { newDatabaseButton, updateSchemaButton, databaseBackupButton, databaseExportButton });
        }

        /// <summary>
        /// Shows the SQL page and hides the total progress bar. The other three handlers in this
        /// group show it instead.
        /// </summary>
        internal void DatabaseAdd_Click()
        {
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageSQL;
            My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Visible = false;
        }

        /// <summary>
        /// Shows the schema page with the progress bar visible.
        /// </summary>
        internal void DatabaseSchema_Click()
        {
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageSchema;
            My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Visible = true;
        }

        /// <summary>
        /// The backup button opens pageSQLExport.
        /// </summary>
        internal void DatabaseBackup_Click()
        {
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageSQLExport;
            My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Visible = true;
        }

        /// <summary>
        /// The export button opens pageExcel.
        /// </summary>
        internal void DatabaseExport_Click()
        {
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageExcel;
            My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Visible = true;
        }

        /// <summary>
        /// Reports the base ribbon group type, so themes style this subclass as a stock
        /// RadRibbonBarGroup.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                Type typeRadRibbonBarGroup = typeof(RadRibbonBarGroup);
                return typeRadRibbonBarGroup;
            }
        }
    }

    /// <summary>
    /// Ribbon group for the optimizer file schedule and functions. Both buttons are modUI elements
    /// styled and wired here.
    /// </summary>
    public class CustomOptFileRibbonBarGroup : RadRibbonBarGroup
    {
        public CustomOptFileRibbonBarGroup()
        {
            this.Text = "<html><span><font=Arial><Color=Black><size=10>Optimizer Options</span></html>";

            // The schedule element is obtained from modUI, so changes made here apply to that
            // shared element.
            RadButtonElement optFileScheduleButton = modUI.ButtonElementOptFileSchedule;
            optFileScheduleButton.AccessibleDescription = "OptFileSchedule";
            optFileScheduleButton.AccessibleName = "OptFileSchedule";
            optFileScheduleButton.Name = "btnOptFileSchedule";
            optFileScheduleButton.Image = My.Resources.Resources.OptFileSchedule;
            optFileScheduleButton.Text = "Optimizer File &&\r\nBackup  Schedule";
            optFileScheduleButton.ToolTipText = "Schedule Optimizer File Backups";
            optFileScheduleButton.ImageAlignment = ContentAlignment.TopCenter;
            optFileScheduleButton.TextAlignment = ContentAlignment.BottomCenter;
            optFileScheduleButton.TextImageRelation = TextImageRelation.ImageAboveText;
            optFileScheduleButton.Visibility = ElementVisibility.Visible;

            modUI.ButtonElementOptFileSchedule.Click += delegate
            {
                OptFileSchedule_Click();
            };


            // The accessible names and Name use "OptFileBELNELIX", while the modUI field is
            // ButtonElementOptFileBackup. Anything that looks the button up by name must use
            // btnOptFileBELNELIX.
            RadButtonElement optFileBackupButton = modUI.ButtonElementOptFileBackup;
            optFileBackupButton.AccessibleDescription = "OptFileBELNELIX";
            optFileBackupButton.AccessibleName = "OptFileBELNELIX";
            optFileBackupButton.Name = "btnOptFileBELNELIX";
            optFileBackupButton.Image = My.Resources.Resources.OptFileBackup;
            optFileBackupButton.Text = "Optimizer File\r\nBELNELIX Functions";
            optFileBackupButton.ToolTipText = "Build the company opt file";
            optFileBackupButton.ImageAlignment = ContentAlignment.TopCenter;
            optFileBackupButton.TextAlignment = ContentAlignment.BottomCenter;
            optFileBackupButton.TextImageRelation = TextImageRelation.ImageAboveText;
            optFileBackupButton.Visibility = ElementVisibility.Visible;

            modUI.ButtonElementOptFileBackup.Click += delegate
            {
                OptFileBackup_Click();
            };


            // Only the two modUI elements are added, in schedule-then-functions order.
            this.Items.AddRange(new RadItem[] {
        modUI.ButtonElementOptFileSchedule, modUI.ButtonElementOptFileBackup});
        }

        /// <summary>
        /// Shows the location page and repopulates the table name lists on both the full-sync and
        /// date-sync controls.
        /// </summary>
        internal void OptFileLocation_Click()
        {
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageOptLocation;
            My.MyProject.Forms.MainForm.OptFullSync1.PopulateTableNamesList();
            My.MyProject.Forms.MainForm.OptDateSync1.PopulateTableNamesList();
        }

        /// <summary>
        /// Switches to the schedule page, then asks OptSchedule1 to load its scheduled backups.
        /// </summary>
        internal void OptFileSchedule_Click()
        {
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageOptSchedule;
            My.MyProject.Forms.MainForm.OptSchedule1.LoadScheduledBackups();
        }

        /// <summary>
        /// Opens the same location page as OptFileLocation_Click but does not repopulate the table
        /// name lists.
        /// </summary>
        internal void OptFileBackup_Click()
        {
            My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = My.MyProject.Forms.MainForm.pageOptLocation;
        }

        /// <summary>
        /// Reports the base ribbon group type, so themes style this subclass as a stock
        /// RadRibbonBarGroup.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                Type typeRadRibbonBarGroup = typeof(RadRibbonBarGroup);
                return typeRadRibbonBarGroup;
            }
        }
    }
    #endregion
}
