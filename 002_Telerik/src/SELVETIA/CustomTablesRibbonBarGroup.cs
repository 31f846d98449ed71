/*
 * Builds the Table Options ribbon group around four shared button elements held in modUI: save
 * checked tables, restore saved tables, check all and uncheck all. Each button starts disabled,
 * and the constructor subscribes modUI.EnableTableActionButtons to the table selection control's
 * ReadyToSync event. DisableButtons switches all four off again. Every click handler first brings
 * the company sync page to the front and then acts on the main form's UcTableSelection1.
 */
using System;
using System.Windows.Forms;
using SELVETIA.My;
using SELVETIA.My.Resources;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    public class CustomTablesRibbonBarGroup : RadRibbonBarGroup
    {
        public CustomTablesRibbonBarGroup()
        {
            Text = "<html><span><font=Arial><Color=Black><size=10>Table Options</span></html>";
            // Runs before the buttons are set up and reads MyProject.Forms.MainForm, so
            // constructing this group touches the main form.
            InitializeHandlers();


            // The buttons are static members of modUI, so the settings and Click handlers applied
            // here act on the same instances that any other code sees.
            modUI.ButtonElementSaveSelectedTables.AccessibleDescription = "SaveSelectedTables";
            modUI.ButtonElementSaveSelectedTables.AccessibleName = "SaveSelectedTables";
            modUI.ButtonElementSaveSelectedTables.Name = "btnSaveSelectedTables";
            modUI.ButtonElementSaveSelectedTables.Image = Resources.TableSelection;
            modUI.ButtonElementSaveSelectedTables.Text = "Save Selected" + "\r\n" + "Tables";
            modUI.ButtonElementSaveSelectedTables.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementSaveSelectedTables.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementSaveSelectedTables.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementSaveSelectedTables.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // Stays disabled until something enables it, such as the ReadyToSync handler
            // subscribed in InitializeHandlers.
            modUI.ButtonElementSaveSelectedTables.Enabled = false;

            // The lambda drops sender and e because the handler methods take no arguments.
            modUI.ButtonElementSaveSelectedTables.Click += (sender, e) => SaveSelectedTables_Click();

            modUI.ButtonElementRestoreSavedTables.AccessibleDescription = "RestoreSavedTables";
            modUI.ButtonElementRestoreSavedTables.AccessibleName = "RestoreSavedTables";
            modUI.ButtonElementRestoreSavedTables.Name = "btnRestoreSavedTables";
            modUI.ButtonElementRestoreSavedTables.Image = Resources.TableSelection;
            modUI.ButtonElementRestoreSavedTables.Text = "Restore Saved" + "\r\n" + "Tables";
            modUI.ButtonElementRestoreSavedTables.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementRestoreSavedTables.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementRestoreSavedTables.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementRestoreSavedTables.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementRestoreSavedTables.Enabled = false;

            modUI.ButtonElementRestoreSavedTables.Click += (sender, e) => RestoreSavedTables_Click();

            modUI.ButtonElementSelectAllTables.AccessibleDescription = "SelectAllTables";
            modUI.ButtonElementSelectAllTables.AccessibleName = "SelectAllTables";
            modUI.ButtonElementSelectAllTables.Name = "btnSelectAllTables";
            modUI.ButtonElementSelectAllTables.Image = Resources.TableSelection;
            modUI.ButtonElementSelectAllTables.Text = "Select All" + "\r\n" + "Tables";
            modUI.ButtonElementSelectAllTables.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementSelectAllTables.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementSelectAllTables.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementSelectAllTables.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementSelectAllTables.Enabled = false;

            modUI.ButtonElementSelectAllTables.Click += (sender, e) => SelectAllTables_Click();

            modUI.ButtonElementDeselectAllTables.AccessibleDescription = "DeselectAllTables";
            modUI.ButtonElementDeselectAllTables.AccessibleName = "DeselectAllTables";
            modUI.ButtonElementDeselectAllTables.Name = "btnDeselectAllTables";
            modUI.ButtonElementDeselectAllTables.Image = Resources.TableSelection;
            modUI.ButtonElementDeselectAllTables.Text = "Deselect All" + "\r\n" + "Tables";
            modUI.ButtonElementDeselectAllTables.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            modUI.ButtonElementDeselectAllTables.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            modUI.ButtonElementDeselectAllTables.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementDeselectAllTables.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementDeselectAllTables.Enabled = false;

            modUI.ButtonElementDeselectAllTables.Click += (sender, e) => DeslectAllTables_Click();


            // The order of Items is the order in which the four buttons appear in the group.
            Items.AddRange(new Telerik.WinControls.RadItem[]
            {
            modUI.ButtonElementSaveSelectedTables,
            modUI.ButtonElementRestoreSavedTables,
            modUI.ButtonElementSelectAllTables,
            modUI.ButtonElementDeselectAllTables
            });
        }

        /// <summary>
        /// Ties the ribbon buttons to the table selection control: ReadyToSync from
        /// UcTableSelection1 calls modUI.EnableTableActionButtons.
        /// </summary>
        private void InitializeHandlers()
        {
            MyProject.Forms.MainForm.UcTableSelection1.ReadyToSync += modUI.EnableTableActionButtons;
        }

        /// <summary>
        /// Turns all four buttons off at once; nothing in this class turns them back on.
        /// </summary>
        public void DisableButtons()
        {
            modUI.ButtonElementSaveSelectedTables.Enabled = false;
            modUI.ButtonElementRestoreSavedTables.Enabled = false;
            modUI.ButtonElementSelectAllTables.Enabled = false;
            modUI.ButtonElementDeselectAllTables.Enabled = false;
        }

        internal void SaveSelectedTables_Click()
        {
            MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = MyProject.Forms.MainForm.pageCompanySync;
            // The page switch comes first so the table list being acted on is on screen; the other
            // three handlers follow the same pattern.
            MyProject.Forms.MainForm.UcTableSelection1.SaveCheckedTables(false);            
        }

        internal void RestoreSavedTables_Click()
        {
            MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = MyProject.Forms.MainForm.pageCompanySync;
            // Restoring runs only once the table control reports the company file ready to sync;
            // otherwise the click just switches pages.
            bool tempKey = MyProject.Forms.MainForm.UcTableSelection1.CompanyFileReadyToSync;
            if (tempKey == true)
            {     
                MyProject.Forms.MainForm.UcTableSelection1.LoadCheckedTables();
            }
        }

        internal void SelectAllTables_Click()
        {
            MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = MyProject.Forms.MainForm.pageCompanySync;
            // Checks every item in the table list; saving them is a separate step through Save
            // Selected Tables.
            MyProject.Forms.MainForm.UcTableSelection1.Tables.CheckAllItems();
           
        }

        internal void DeslectAllTables_Click()
        {
            MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = MyProject.Forms.MainForm.pageCompanySync;
            MyProject.Forms.MainForm.UcTableSelection1.Tables.UncheckAllItems();            
        }


        /// <summary>
        /// Reports the base RadRibbonBarGroup type so the theme styles this subclass like a
        /// standard ribbon group instead of looking for styles under its own type name.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get { return typeof(RadRibbonBarGroup); }
        }
    }
}
