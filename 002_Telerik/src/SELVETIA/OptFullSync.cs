/*
 * Shows a checkbox list of table names and reloads the checked ones through the shared helper's
 * ExecuteNonQuery. The caller sets TablesArray and TablesCheckedArray, then calls
 * PopulateTableNamesList, which fills the list and checks the saved selection. The optimize button
 * asks for confirmation, then sends either one "SP_OPTIMIZEFULLSYNC ALL" command or one command
 * per checked table. Context menu items check all, uncheck all, or restore the saved selection.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BitFactory.Logging;
using SELVETIA.My.Resources;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace SELVETIA
{
	[DesignerGenerated()]
	public partial class OptFullSync : UserControl
	{
	public OptFullSync()
		{
			Load += OptFullSync_Load;
			InitializeComponent();
		}
		private void OptFullSync_Load(object sender, EventArgs e)
		{
			lblHeader.BackColor = modUI.FormHeaderRGB();
			lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Optimizer Full Sync</span><span></html>";
			LoadAbout();
		}

        public string VistaDBCNFileName { get; set; }
        public ArrayList TablesArray { get; set; }
        public ArrayList TablesCheckedArray { get; set; }
        /// <summary>
        /// Builds the label's Telerik HTML markup by appending pieces in order: a 14-point bold
        /// title, then 12-point body lines separated by line breaks.
        /// </summary>
        private void LoadAbout()
		{
			lblAbout.Text = "<html>";
			lblAbout.Text = lblAbout.Text + "<br>";
			lblAbout.Text = lblAbout.Text + "<color=Black><font=Arial><size=14>";
			lblAbout.Text = lblAbout.Text + "<b>About Optimization Full Sync</b>";
			lblAbout.Text = lblAbout.Text + "<br>";
			lblAbout.Text = lblAbout.Text + "<color=Black><font=Arial><size=12>";
			lblAbout.Text = lblAbout.Text + "This command will reload the specified table(s) from scratch.";
			lblAbout.Text = lblAbout.Text + "<br>";
			lblAbout.Text = lblAbout.Text + "It is useful for making sure that the optimizer is in perfect sync with the QuickBooks company file.";
			lblAbout.Text = lblAbout.Text + "<br>";
			lblAbout.Text = lblAbout.Text + "</html>";
		}

		internal void ScrollToFirstChecedTable(string TableName)
		{
			modTelerikHelper.ScrollListViewToItem(lvTables, TableName);
			Application.DoEvents();
		}
		/// <summary>
		/// TablesArray must be set first, because this loop is outside the try block. For example,
		/// with TablesArray {"A","B","C"} and TablesCheckedArray {"B"}, only B ends up checked and
		/// the list scrolls to B.
		/// </summary>
		internal void PopulateTableNamesList()
		{
			string TableName = "";
			var loopTo = TablesArray.Count - 1;
			for (int i = 0; i <= loopTo; i++)
			{
				TableName = TablesArray[i].ToString();
				lvTables.Items.Add(TableName);
			}
			Application.DoEvents();

            //*** Clear Checkboxes And Restore Table Selection
            lvTables.UncheckAllItems();
			try
			{
				var loopTo1 = TablesCheckedArray.Count - 1;
				for (int i = 0; i <= loopTo1; i++)
				{
					var loopTo2 = lvTables.Items.Count - 1;
					for (int j = 0; j <= loopTo2; j++)
					{
						// Uses a binary comparison, so the match is case-sensitive; "invoice" does
						// not check "Invoice". The break means only the first matching item is
						// checked when names repeat.
						if (Operators.ConditionalCompareObjectEqual(lvTables.Items[j].Value, TablesCheckedArray[i], false))
						{
							lvTables.Items[j].CheckState = ToggleState.On;
							break;
						}
					}
				}
				// Scrolls to the first saved entry, not the first checked item in list order. An
				// empty TablesCheckedArray throws here, and the catch ends the method quietly
				// without scrolling.
				ScrollToFirstChecedTable(Conversions.ToString(TablesCheckedArray[0]));
				Application.DoEvents();
			}
			catch (Exception ex)
			{
			}
		}

		private void chkOptimizeAll_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkOptimizeAll.Checked)
				lvTables.CheckAllItems();
			else
				lvTables.UncheckAllItems();
		}
		/// <summary>
		/// With nothing checked, this returns before the confirmation prompt, even when
		/// chkOptimizeAll is checked.
		/// </summary>
		private void btnOptimize_Click(object sender, EventArgs e)
		{
			if (lvTables.CheckedItems.Count == 0)
				return;
			var NDResult = RadMessageBox.Show(My.MyProject.Forms.MainForm, "<html><span style=color:#0000FF;font-family:Arial;><size=10><b>Are you sure you want to perform this action.  It may be time consuming?</b></span></html>", "Confirm Action", MessageBoxButtons.YesNo, RadMessageIcon.Question);
			if (NDResult == DialogResult.Yes)
			{
				try
				{
					// The ALL command is sent on its own and does not depend on which items are
					// checked.
					if (chkOptimizeAll.Checked)
					{
						modClassInitization.oBELNELIXHelper.oBELNELIX.ExecuteNonQuery("SP_OPTIMIZEFULLSYNC ALL");
					}
					else
					{
						foreach (ListViewDataItem LvItem in lvTables.CheckedItems)
						{
							// Names that fail the check are skipped without any message. Names
							// that pass are appended directly to the command text.
							if (IsSafeTableName(LvItem.Text))
								modClassInitization.oBELNELIXHelper.oBELNELIX.ExecuteNonQuery("SP_OPTIMIZEFULLSYNC " + LvItem.Text);
						}
					}
				}
				catch (Exception ex)
				{
					// Each table runs as its own command. A failure stops the remaining tables,
					// while those already reloaded stay done, and the failure is logged and shown to the user.
					modLogging.Logger.Log(LogSeverity.Error, MethodInfo.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
					RadMessageBox.Show(My.MyProject.Forms.MainForm, "The full sync did not complete. Remaining tables were not reloaded." + "\r\n" + ex.Message, "Optimizer Full Sync", MessageBoxButtons.OK, RadMessageIcon.Error);
				}
				finally
				{
				}
			}
		}

		/// <summary>
		/// Accepts only letters, digits and underscores. For example, "Invoice_Line" returns true,
		/// while "Invoice Line" returns false because of the space. Null or empty input returns
		/// false.
		/// </summary>
		private static bool IsSafeTableName(string TableName)
		{
			if (string.IsNullOrEmpty(TableName))
				return false;
			foreach (char ch in TableName)
			{
				if (!char.IsLetterOrDigit(ch) && ch != '_')
					return false;
			}
			return true;
		}

		private void lvTables_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
		{
			e.VisualItem.Font = modTelerikHelper.FontSegio11;
		}

		/// <summary>
		/// Unchecks every item, then re-checks the saved selection with the same case-sensitive
		/// matching used when the list is filled. The list items are not reloaded.
		/// </summary>
		public void RestoreTableSelection()
		{
			lvTables.UncheckAllItems();
			try
			{
				var loopTo = TablesCheckedArray.Count - 1;
				for (int i = 0; i <= loopTo; i++)
				{
					var loopTo1 = lvTables.Items.Count - 1;
					for (int j = 0; j <= loopTo1; j++)
					{
						if (Operators.ConditionalCompareObjectEqual(lvTables.Items[j].Value, TablesCheckedArray[i], false))
						{
							lvTables.Items[j].CheckState = ToggleState.On;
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
			lvTables.CheckAllItems();
			// The count check prevents an index error when there are no tables.
			if (TablesArray.Count > 0)
				ScrollToFirstChecedTable(Conversions.ToString(TablesArray[0]));
		}
		private void RadMenuItemDeselectAll_Click(object sender, EventArgs e)
		{
			lvTables.UncheckAllItems();
			if (TablesArray.Count > 0)
				ScrollToFirstChecedTable(Conversions.ToString(TablesArray[0]));
		}
		private void RadMenuItemReset_Click(object sender, EventArgs e)
		{
			RestoreTableSelection();
		}
	}
}
