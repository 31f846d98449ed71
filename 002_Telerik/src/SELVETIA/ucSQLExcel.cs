/*
 * Lets the user pick a saved company's SQL Server database, lists its base tables, and writes each
 * checked table to a spreadsheet in a chosen folder. Clicking the source button fills a drop-down
 * from the LastUsedConnection table in the local VistaDB store. Choosing an entry reads and
 * decrypts that company's connection file, derives the catalog name, and binds the table list.
 * Export reads up to 32000 rows per checked table into the hidden grid and hands that grid to a
 * spreadsheet helper, advancing the main form's progress bar and logging to a list view. The
 * connection string and database name set by the decrypt step are shared state read by the
 * table-list and export steps, so a source must be chosen first.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DAL;

namespace SELVETIA
{
	[DesignerGenerated()]
	public partial class ucSQLExcel : System.Windows.Forms.UserControl
	{
		public ucSQLExcel()
		{
			// This call is required by the designer.
			InitializeComponent();
		}

		private string _CurrentTable;
		private string _sourceCNFile;
		private string _sourceSQLCN;
		private string _sourceDBName;
		private string _targetCNFile;
		private string _targetSQLCN;
		private string _targetDBName;

		private string CurrentTable
		{
			get
			{
				return _CurrentTable;
			}

			set
			{
				_CurrentTable = value;
			}
		}

		private string SourceCNFile
		{
			get
			{
				return _sourceCNFile;
			}

			set
			{
				_sourceCNFile = value;
			}
		}

		private string SourceSQLCN
		{
			get
			{
				return _sourceSQLCN;
			}

			set
			{
				_sourceSQLCN = value;
			}
		}

		private string SourceDBName
		{
			get
			{
				return _sourceDBName;
			}

			set
			{
				_sourceDBName = value;
			}
		}

		private string TargetCNFile
		{
			get
			{
				return _targetCNFile;
			}

			set
			{
				_targetCNFile = value;
			}
		}

		private string TargetSQLCN
		{
			get
			{
				return _targetSQLCN;
			}

			set
			{
				_targetSQLCN = value;
				// Assigning a non-empty string reveals the check-all box and the export button;
				// assigning an empty string never hides them again. The value must not be null,
				// since its Length is read.
				if (_targetSQLCN.Length > 0)
				{
					chkCheckUnCheck.Visible = true;
					btnExport.Visible = true;
				}
			}
		}

		private string TargetDBName
		{
			get
			{
				return _targetDBName;
			}

			set
			{
				_targetDBName = value;
			}
		}

		/// <summary>
		/// Holds the company menu items that btnSQLSource_Click shows; btnSQLSource's own Items are
		/// cleared but never filled.
		/// </summary>
		Telerik.WinControls.UI.RadDropDownButtonElement ButtonElementSourceDatabase = new Telerik.WinControls.UI.RadDropDownButtonElement();
		/// <summary>
		/// Tag counters for the two list views' visual items; they start at -1 and are never reset.
		/// </summary>
		int lvInstanceInfoListViewRow2 = -1;
		int lvInstanceInfoListViewRow = -1;
		/// <summary>
		/// The labels use Telerik's HTML-like markup. The check-all box and export button stay
		/// hidden until a target connection or a checked table reveals them.
		/// </summary>
		private void ucSQLExcel_Load(object sender, EventArgs e)
		{
			lblHeader.BackColor = modUI.FormHeaderRGB();
			lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>SQL Server Database Export</span><span></html>";
			lblInstructions.BackColor = modUI.FormHeaderRGB();
			lblInstructions.Text = "<html><span><font=Arial><Color=White><size=16>Instructions</span><span></html>";
			lblTableHeader.BackColor = modUI.FormHeaderRGB();
			lblTableHeader.Text = "<html><span><font=Arial><Color=White><size=16>SQL Server Database Export</span><span></html>";
			chkCheckUnCheck.Visible = false;
			btnExport.Visible = false;
		}

		/// <summary>
		/// DoEvents lets the list repaint while the export loop runs on the UI thread.
		/// </summary>
		internal void ScrollToCurrentTable(string TableName)
		{
			modTelerikHelper.ScrollListViewToItem(lvTables, TableName);
			Application.DoEvents();
		}

		/// <summary>
		/// Reads the whole file as ASCII. A positive pintMaxLength only sets the reader's buffer
		/// size; ReadToEnd still returns every character. Reader and stream are closed in finally
		/// whether or not the read fails.
		/// </summary>
		private string ReadTextFile(string pstrFilePath, int pintMaxLength)
		{
			StreamReader objSR = null;
			FileStream objFS = null;
			try
			{
				objFS = new FileStream(pstrFilePath, FileMode.Open, FileAccess.Read);
				if (pintMaxLength > 0)
				{
					objSR = new StreamReader(objFS, System.Text.Encoding.ASCII, false, pintMaxLength);
				}
				else
				{
					objSR = new StreamReader(objFS, System.Text.Encoding.ASCII, false);
				}

				return objSR.ReadToEnd();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (objSR != null)
				{
					objSR.Close();
				}
				if (objFS != null)
				{
					objFS.Close();
				}
			}
		}

		private string ExtractInitialCatalogName(string SQLConnectionString)
		{
			string stringRet = "";
			int intFirst;
			string strA;
			string strDBName = "";

			try
			{
				// Takes the text between "Initial Catalog=" and the next semicolon or the end of
				// the string. For example,
				// "Data Source=x;Initial Catalog=Sales;..." gives "Sales".
				intFirst = Strings.InStr(SQLConnectionString, "Initial Catalog=", CompareMethod.Binary);
				strA = Strings.Mid(SQLConnectionString, intFirst, SQLConnectionString.Length);
				strA = Strings.Replace(strA, "Initial Catalog=", "", 1, -1, CompareMethod.Binary);
				intFirst = Strings.InStr(strA, ";");
				strDBName = intFirst == 0 ? strA : Strings.Mid(strA, 1, intFirst - 1);
			}
			catch (Exception ex2)
			{
				// eat it
			}

			stringRet = strDBName;
			return stringRet;
		}

		/// <summary>
		/// Brackets a name and doubles any closing bracket: "a]b" becomes "[a]]b]", and null
		/// becomes "[]".
		/// </summary>
		private static string QuoteIdentifier(string name)
		{
			return "[" + (name ?? "").Replace("]", "]]") + "]";
		}

		/// <summary>
		/// SourceSQLCN is cleared first, so an empty file leaves both the connection string and the
		/// database name empty. A leading "???" is dropped before decrypting. The label then shows
		/// whatever name was extracted.
		/// </summary>
		internal void DecryptSourceConnectionFile()
		{
			SourceSQLCN = "";
			string s = ReadTextFile(Application.StartupPath + @"\" + _sourceCNFile, 1500);
			if (Strings.Mid(s, 1, 3).Equals("???"))
				s = Strings.Mid(s, 4, s.Length);
			if (s.Length > 0)
				SourceSQLCN = modLicenseCommon.DecryptConnectionString(s);

			_sourceDBName = ExtractInitialCatalogName(SourceSQLCN);
			lblSource.Text = string.Format("<html><span><font=Arial><Color=Black><size=11>Source Database: </span><span><font=Arial><Color=Black><size=14><b>{0}</b></span><span></html>", _sourceDBName);
		}

		/// <summary>
		/// Same steps as the source version, without a label. Setting TargetSQLCN to a non-empty
		/// result also reveals the export controls through its setter.
		/// </summary>
		internal void DecryptTargetConnectionFile()
		{
			TargetSQLCN = "";
			string s = ReadTextFile(Application.StartupPath + @"\" + _targetCNFile, 1500);
			if (Strings.Mid(s, 1, 3).Equals("???"))
				s = Strings.Mid(s, 4, s.Length);
			if (s.Length > 0)
				TargetSQLCN = modLicenseCommon.DecryptConnectionString(s);

			_targetDBName = ExtractInitialCatalogName(TargetSQLCN);
		}

		/// <summary>
		/// Each row becomes one menu item. The id goes to ImageIndex, the connection file name to
		/// DescriptionText (read back by SourceCompany_Clicked), and the company file name to Tag.
		/// Clearing first keeps repeated clicks from duplicating entries. An error inside the loop
		/// is swallowed and leaves a partial list.
		/// </summary>
		internal void LoadSourceCompaniesDropDown()
		{
			string source = "SELECT id, CompanyName, ConnectionFileName, CompanyFileName ";
			source += "FROM LastUsedConnection ORDER BY CompanyName";
			modClassInitization.InitializeVistaDB();
			var dt = modDatabase.oVDB.GetDataTable(source);
			ButtonElementSourceDatabase.Items.Clear();
			btnSQLSource.Items.Clear();
			Application.DoEvents();
			try
			{
				foreach (DataRow row in dt.Rows)
				{
					var menuItem = new Telerik.WinControls.UI.RadMenuItem();
					menuItem.Font = modTelerikHelper.FontSegio11;
					menuItem.ImageIndex = Conversions.ToInteger(row["id"]);
					menuItem.Text = row["CompanyName"].ToString();
					menuItem.DescriptionText = row["ConnectionFileName"].ToString();
					menuItem.Tag = row["CompanyFileName"].ToString();
					menuItem.Image = My.Resources.Resources.company16;
					ButtonElementSourceDatabase.Items.Add(menuItem);
					menuItem.Click += SourceCompany_Clicked;
				}
			}
			catch (Exception ex)
			{
				// eat it
			}
		}

		private void SourceCompany_Clicked(object sender, EventArgs e)
		{
			var menuItem = (Telerik.WinControls.UI.RadMenuItem)sender;


			// Decrypting must come before LoadSourceTables, because that method reads
			// _sourceDBName and _sourceSQLCN, which only the decrypt step sets.
			_sourceCNFile = Strings.Trim(menuItem.DescriptionText);
			DecryptSourceConnectionFile();
			LoadSourceTables();
		}

		private void btnSQLSource_Click(object sender, EventArgs e)
		{
			LoadSourceCompaniesDropDown();
			ButtonElementSourceDatabase.ShowDropDown();
		}

		/// <summary>
		/// Queries INFORMATION_SCHEMA in the bracketed source catalog for base tables only. Binding
		/// a new DataSource replaces any earlier list, which also clears the earlier checks.
		/// </summary>
		private void LoadSourceTables()
		{
			string strSQL = string.Format("SELECT TABLE_NAME FROM {0}.INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME", QuoteIdentifier(_sourceDBName));
			var dal = new DAL.SQLServer();
			dal.ConnectionString = _sourceSQLCN;
			DAL.SQLServer sqlDAL = dal;
			var dt = sqlDAL.GetDataTable(strSQL);
			var lb = lvTables;
			lb.DisplayMember = "TABLE_NAME";
			lb.ValueMember = "TABLE_NAME";
			lb.DataSource = dt;
			lb = null;
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			// With nothing checked, the click does nothing.
			if (lvTables.CheckedItems.Count == 0)
			{
			}
			else
			{
				ExportToExcel();
			}
		}

		/// <summary>
		/// Cancelling the folder dialog leaves FullFileName empty and the method returns without
		/// any query. Each file is written to the chosen folder under the table's name.
		/// </summary>
		private void ExportToExcel()
		{
			string Sql = "";
			var dal = new DAL.SQLServer();
			dal.ConnectionString = _sourceSQLCN;
			DAL.SQLServer sqlDAL = dal;
			string FullFileName = "";
			string RootFolder = "";
			using (var folderDlg = new System.Windows.Forms.FolderBrowserDialog())
			{
				folderDlg.ShowNewFolderButton = true;
				// Show the FolderBrowserDialog.  
				DialogResult result = folderDlg.ShowDialog();
				if (result == DialogResult.OK)
				{
					FullFileName = folderDlg.SelectedPath;
					var environment = folderDlg.RootFolder;
				}
			}

			if (FullFileName.Length == 0)
			{
			}
			else
			{
				// Two steps per table, one before the query and one after the export. With 3
				// checked tables the maximum is 6 and the bar reaches 6 at the end.
				SELVETIA.My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Maximum = lvTables.CheckedItems.Count * 2;
				foreach (Telerik.WinControls.UI.ListViewDataItem listViewDataItem in lvTables.CheckedItems)
				{
					CurrentTable = listViewDataItem.Text;
					ScrollToCurrentTable(CurrentTable);
					var totprogressBar = SELVETIA.My.MyProject.Forms.MainForm.TotalCompletedProgressBar;
					totprogressBar.Value1 += 1;
					Application.DoEvents();
					string tableName = listViewDataItem.Text;
					// Takes the 32000 rows with the highest ID values, newest first by that
					// column.
					Sql = string.Format("SELECT TOP(32000) * FROM {0} ORDER BY ID DESC", QuoteIdentifier(CurrentTable));
					var dt = sqlDAL.GetDataTable(Sql);
					var grid = gridData;
					// The hidden grid is only a carrier. It must be bound before
					// ExportGridToSpreadsheet, which reads from gridData.
					grid.DataSource = dt;
					grid = null;
					RadListView1.Items.Add(string.Format("Copying {0} records from table {1}", dt.Rows.Count, tableName));
					Application.DoEvents();
					modTelerikHelper.ExportGridToSpreadsheet(gridData, CurrentTable, 1, 1, false, Path.Combine(FullFileName, CurrentTable));
					modTelerikHelper.ScrollListViewToBottom(RadListView1);
					totprogressBar = SELVETIA.My.MyProject.Forms.MainForm.TotalCompletedProgressBar;
					totprogressBar.Value1 += 1;
					Application.DoEvents();
				}

				// Both bars go back to 0 once every checked table has been written.
				SELVETIA.My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Value1 = 0;
				RadProgressBar1.Value1 = 0;
				Application.DoEvents();
				sqlDAL = null;
			}
		}

		/// <summary>
		/// An empty lookup result counts as 0 before the two counts are compared as integers.
		/// </summary>
		private void CompareTableRecordCounts(DAL.SQLServer DALSource, DAL.SQLServer DALTarget, string sourceTableName, string targetTableName)
		{
			string sourceCount = DALSource.DBLookup("Count(*)", sourceTableName, "", "", true);
			string targetCount = DALTarget.DBLookup("Count(*)", targetTableName, "", "", true);
			if (sourceCount.Equals(""))
				sourceCount = "0";
			if (targetCount.Equals(""))
				targetCount = "0";

			if (Conversions.ToInteger(sourceCount) == Conversions.ToInteger(targetCount))
			{
			}
			else
			{
			}

			Application.DoEvents();
		}

		/// <summary>
		/// Keeps one BackupDB row per source connection file name. It inserts the source/target
		/// pair when no row matches and otherwise updates the stored target for that id.
		/// </summary>
		private void SaveBackupDB()
		{
			// Save to the database that this was backed up
			// If a record exists, update it instead
			modClassInitization.InitializeVistaDB();
			string sSql = "";
			string id = modDatabase.oVDB.DBLookup("id", "BackupDB", "ConnectionFileName = " + modDatabase.SQLText(_sourceCNFile), "");
			if (id.Equals(""))
			{
				// add
				sSql = "INSERT INTO BackupDB (ConnectionFileName, TargetConnectionFileName) VALUES ";
				sSql += "(";
				sSql += modDatabase.SQLText(_sourceCNFile);
				sSql += "," + modDatabase.SQLText(_targetCNFile);
				sSql += ")";
			}
			else
			{
				// update
				sSql = "UPDATE BackupDB SET ";
				sSql += "TargetConnectionFileName = " + modDatabase.SQLText(_targetCNFile);
				sSql += "WHERE id = " + id;
			}

			modDatabase.oVDB.ExecuteNonQuery(sSql);
		}

		/// <summary>
		/// e is the running count of copied rows. It is logged and also used directly as the
		/// progress bar value.
		/// </summary>
		private void BulkCopySqlRowsCopied(object sender, int e)
		{
			RadListView1.Items.Add(CurrentTable + ":" + Conversions.ToString(e) + " Rows Copied");
			RadProgressBar1.Value1 = e;
			modTelerikHelper.ScrollListViewToBottom(RadListView1);
			Application.DoEvents();
		}

		/// <summary>
		/// Logs the final message and resets the progress bar for the next table.
		/// </summary>
		private void BulkCopyFinishedSuccessfully(object sender, string msg)
		{
			RadListView1.Items.Add(msg);
			RadProgressBar1.Value1 = 0;
			modTelerikHelper.ScrollListViewToBottom(RadListView1);
			Application.DoEvents();
		}

		/// <summary>
		/// Logs every error entry in order, then scrolls so the last one is visible.
		/// </summary>
		private void BulkCopyFinishedWithErrors(object sender, ArrayList args)
		{
			int i;
			var loopTo = args.Count - 1;
			for (i = 0; i <= loopTo; i++)
				RadListView1.Items.Add(RuntimeHelpers.GetObjectValue(args[i]));

			modTelerikHelper.ScrollListViewToBottom(RadListView1);
			Application.DoEvents();
		}

		private void lvTables_VisualItemCreating(object sender, Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs e)
		{
			// Set the row index
			e.VisualItem.Tag = lvInstanceInfoListViewRow;
			lvInstanceInfoListViewRow += 1;
		}

		private void lvTables_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e)
		{
			// Set the custom Font
			e.VisualItem.Font = modTelerikHelper.FontSegio11;
		}

		private void RadListView1_VisualItemCreating(object sender, Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs e)
		{
			// Set the row index
			e.VisualItem.Tag = lvInstanceInfoListViewRow2;
			lvInstanceInfoListViewRow2 += 1;
		}

		private void RadListView1_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e)
		{
			// Set the custom Font
			e.VisualItem.Font = modTelerikHelper.FontSegio11;
			modTelerikHelper.SetListViewAlternatingColor(e);
		}

		private void chkCheckUnCheck_CheckStateChanged(object sender, EventArgs e)
		{
			// Checking or unchecking every item raises ItemCheckedChanged, which then shows or
			// hides the export button to match.
			if (chkCheckUnCheck.Checked)
				lvTables.CheckAllItems();
			else
				lvTables.UncheckAllItems();
		}

		private void lvTables_ItemCheckedChanged(object sender, Telerik.WinControls.UI.ListViewItemEventArgs e)
		{
			// Export stays visible only while at least one table is checked, overriding what the
			// TargetSQLCN setter showed.
			if (lvTables.CheckedItems.Count > 0)
			{
				btnExport.Visible = true;
			}
			else
			{
				btnExport.Visible = false;
			}
		}
	}
}
