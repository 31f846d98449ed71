/*
 * Lets the user pick tables and run the SP_OPTIMIZEUPDATESYNC command through ExecuteNonQuery,
 * either once with the ALL argument or once per checked table. The caller sets TablesArray and
 * TablesCheckedArray, then calls PopulateTableNamesList, which fills the list and checks the saved
 * names. RestoreTableSelection, reached from the Reset Tables menu item, reapplies that same saved
 * set later. The Optimize All checkbox disables the list, and the Optimize button reads both
 * controls to choose which command form to send. Header and about text are filled in on Load.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.VisualBasic.CompilerServices;
using SELVETIA.My;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    public partial class OptDateSync
    {
        public OptDateSync()
        {
            // Load is subscribed here in code; the designer file only wires events of the child
            // controls, through their property setters.
            Load += new System.EventHandler(OptDateSync_Load);
            InitializeComponent();
        }

        private string _VistaDBCNFileName;
        /// <summary>
        /// Names shown in the list; each element is added by its ToString value.
        /// </summary>
        private ArrayList _TablesArray;
        /// <summary>
        /// Names to check in the list. Each is matched against an item's Value with a binary
        /// comparison (the false argument), so matching is case sensitive.
        /// </summary>
        private ArrayList _TablesCheckedArray;

        private void OptDateSync_Load(object sender, EventArgs e)
        {
            lblHeader.BackColor = modUI.FormHeaderRGB();
            // Telerik HTML-like markup that the RadLabel renders as styled text.
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Optimizer Date Sync</span><span></html>";
            LoadAbout();
        }

        public string VistaDBCNFileName
        {
            get
            {
                return _VistaDBCNFileName;
            }

            set
            {
                _VistaDBCNFileName = value;
            }
        }

        public ArrayList TablesArray
        {
            get
            {
                return _TablesArray;
            }

            set
            {
                _TablesArray = value;
            }
        }

        public ArrayList TablesCheckedArray
        {
            get
            {
                return _TablesCheckedArray;
            }

            set
            {
                _TablesCheckedArray = value;
            }
        }


        private void LoadAbout()
        {
            // Replaces the designer placeholder text; the lines after it append markup fragments
            // to build the whole label.
            lblAbout.Text = "<html>";
            lblAbout.Text = lblAbout.Text + "<br>";
            lblAbout.Text = lblAbout.Text + "<color=Black><font=Arial><size=14>";
            lblAbout.Text = lblAbout.Text + "<b>About Optimization Date Sync</b>";
            lblAbout.Text = lblAbout.Text + "<br>";
            lblAbout.Text = lblAbout.Text + "<color=Black><font=Arial><size=11>";
            lblAbout.Text = lblAbout.Text + "This command will synchronize the specified table with the QuickBooks data file using changed and deleted data.";
            lblAbout.Text = lblAbout.Text + "<br>";
            lblAbout.Text = lblAbout.Text + "It is useful for making sure that the optimizer is up to date with the QuickBooks company file.";
            lblAbout.Text = lblAbout.Text + "<br>";
            lblAbout.Text = lblAbout.Text + "</html>";
        }

        /// <summary>
        /// Scrolls the list to the named item, then pumps messages so the scroll is painted before
        /// the caller goes on.
        /// </summary>
        internal void ScrollToFirstChecedTable(string TableName)
        {
            modTelerikHelper.ScrollListViewToItem(lvTables, TableName);
            Application.DoEvents();
        }

        /// <summary>
        /// TablesArray must be set first: the loop below is outside the try. Items are appended to
        /// whatever the list already holds.
        /// </summary>
        internal void PopulateTableNamesList()
        {

            string sTableName = "";
            int i;
            int t;
            // An empty array gives loopTo = -1, so the loop body never runs.
            var loopTo = checked(TablesArray.Count - 1);
            for (i = 0; i <= loopTo; i++)
            {
                sTableName = TablesArray[i].ToString();
                lvTables.Items.Add(sTableName);
            }

            Application.DoEvents();
            // Clears every check first so that only names found in TablesCheckedArray end up
            // checked.
            lvTables.UncheckAllItems();
            try
            {
                var loopTo1 = checked(TablesCheckedArray.Count - 1);
                for (i = 0; i <= loopTo1; i++)
                {
                    // For each saved name, scans the list and checks the first item whose Value
                    // matches, then breaks. Example: saved {"Invoice"} against list {"Customer",
                    // "Invoice"}: t = 0 fails, t = 1 matches and is checked.
                    var loopTo2 = checked(lvTables.Items.Count - 1);
                    for (t = 0; t <= loopTo2; t++)
                    {
                        if (Operators.ConditionalCompareObjectEqual(lvTables.Items[t].Value, TablesCheckedArray[i], false))
                        {
                            lvTables.Items[t].CheckState = ToggleState.On;
                            break;
                        }
                    }
                }

                // Scrolls to the first saved name, not to the first checked item in list order. If
                // TablesCheckedArray is empty or null, the error is swallowed by the empty catch,
                // so no scroll happens but any checks already set remain.
                ScrollToFirstChecedTable(Conversions.ToString(TablesCheckedArray[0]));
                Application.DoEvents();
            }
            catch (Exception ex)
            {
            }
        }

        private void btnOptimize_Click(object sender, EventArgs e)
        {
            // At least one table must be checked unless Optimize All is on. The list is disabled
            // then, but its check states stay as they were.
            if (!chkOptimizeAll.Checked && lvTables.CheckedItems.Count == 0)
            {
                return;
            }

            // Anything other than Yes leaves the method without running a command.
            DialogResult reply = RadMessageBox.Show(My.MyProject.Forms.MainForm, "<html><span style=color:#0000FF;font-family:Arial;><size=10><b>Are you sure you want to perform this action.  It may be time consuming?</b></span></html>", "Confirm Action", MessageBoxButtons.YesNo, icon: RadMessageIcon.Question);
            if (reply == DialogResult.Yes)
            {
                try
                {
                    if (chkOptimizeAll.Checked)
                    {
                        // One command covers every table; the list's check states are not read on
                        // this path.
                        modClassInitization.oBELNELIXHelper.oBELNELIX.ExecuteNonQuery("SP_OPTIMIZEUPDATESYNC ALL");
                    }
                    else
                    {
                        bool anyFailed = false;
                        foreach (Telerik.WinControls.UI.ListViewDataItem item in lvTables.CheckedItems)
                        {
                            // Names with anything but letters, digits or underscore are skipped
                            // without counting as failures, because the name is joined straight
                            // into the command text. Example: "Sales Order" contains a space and
                            // is skipped.
                            if (!Regex.IsMatch(item.Text ?? "", "^[A-Za-z0-9_]+$"))
                            {
                                continue;
                            }

                            // Each table runs as its own command, in the list's checked order. A
                            // failure is logged and the remaining tables still run.
                            try
                            {
                                modClassInitization.oBELNELIXHelper.oBELNELIX.ExecuteNonQuery("SP_OPTIMIZEUPDATESYNC " + item.Text);
                            }
                            catch (Exception exTable)
                            {
                                anyFailed = true;
                                modLogging.Logger.Log(LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + exTable.ToString());
                            }
                        }

                        if (anyFailed)
                        {
                            // Shown once after the loop, however many tables failed.
                            RadMessageBox.Show(My.MyProject.Forms.MainForm, "One or more tables could not be synchronized. See the log for details.", "Optimizer Date Sync", MessageBoxButtons.OK, RadMessageIcon.Error);
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and the user is told the synchronization did not finish.
                    modLogging.Logger.Log(LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                    RadMessageBox.Show(My.MyProject.Forms.MainForm, "The synchronization could not be completed. See the log for details.", "Optimizer Date Sync", MessageBoxButtons.OK, RadMessageIcon.Error);
                }
            }
        }

        private void lvTables_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e)
        {
            // Applies the shared font each time an item is formatted.
            e.VisualItem.Font = modTelerikHelper.FontSegio11;
        }

        /// <summary>
        /// Applies the same matching as PopulateTableNamesList without refilling the list, so it
        /// returns the checks to the saved set after the user changes them.
        /// </summary>
        public void RestoreTableSelection()
        {
            lvTables.UncheckAllItems();
            try
            {
                int i;
                int t;
                var loopTo = checked(TablesCheckedArray.Count - 1);
                for (i = 0; i <= loopTo; i++)
                {
                    var loopTo1 = checked(lvTables.Items.Count - 1);
                    for (t = 0; t <= loopTo1; t++)
                    {
                        if (Operators.ConditionalCompareObjectEqual(lvTables.Items[t].Value, TablesCheckedArray[i], false))
                        {
                            lvTables.Items[t].CheckState = ToggleState.On;
                            break;
                        }
                    }
                }

                ScrollToFirstChecedTable(Conversions.ToString(TablesCheckedArray[0]));
                Application.DoEvents();
            }
            catch (Exception ex)
            {
            }
        }

        private void RadMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            // Checks every item whether or not it is among the saved names.
            lvTables.CheckAllItems();
        }

        private void RadMenuItemDeselectAll_Click(object sender, EventArgs e)
        {
            lvTables.UncheckAllItems();
        }

        private void RadMenuItemReset_Click(object sender, EventArgs e)
        {
            // Undoes manual Select All or Deselect All by going back to TablesCheckedArray.
            RestoreTableSelection();
        }

        private void chkOptimizeAll_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Enabled follows the checkbox on each toggle; unchecking re-enables the list with its
            // earlier checks intact.
            if (chkOptimizeAll.Checked)
            {
                lvTables.Enabled = false;
            }
            else
            {
                lvTables.Enabled = true;
            }
        }
    }
}
