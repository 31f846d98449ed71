/*
 * Builds SQL Server DDL text for indexes and tables from BELNELIX column metadata, keeps a local
 * record of table primary keys, and runs the setup flow that ties a QuickBooks company file to a
 * SQL Server database. The setup flow runs like this. btnAuthhorize_Click checks the database
 * name, then SelectCompanyFile closes QBW32 and shows the file picker.
 * BuildQuickBooksConnectionString sets the BELNELIX connection string, GetCompanyName opens or
 * authorizes the file, and SaveConnectionFile writes the encrypted .cn file and records the
 * connection in the oVDB tables LastUsedConnection and OptFileLocations. These steps share state
 * through modInstanceInfo (CompanyFileDFQ, CompanyDisplayName, OptFileLocation, CnFileName),
 * oBELNELIXHelper and control fields such as ConnectionStringToMaster and ConnectionFileName, so
 * each step reads values an earlier one set.
 */
using BitFactory.Logging;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.WindowsAPICodePack.Dialogs;
using SELVETIA.My;
using SELVETIA.My.Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace SELVETIA
{
	// This control is for creating a new database or connecting to an existing one.
	public partial class CreateDatabase : UserControl
	{
		#region " DataTable Functions "

		/// <summary>
		/// Only builds and returns the CREATE INDEX text; nothing is executed here. For TableName
		/// "Invoice" the index is named IX_Invoice_TxnDate on [dbo].[Invoice]([TxnDate] ASC).
		/// </summary>
		public string CreateIndexOnQuickBooksTxnDate(string TableName)
		{
			string CreateIndexOnQuickBooksTableRet = "";
			lvMessages.Items.Add("Creating Non Clustered Index On " + TableName + " For Field: TxnDate");
			// DoEvents lets the list view paint the progress message before the caller goes on
			// with the returned statement.
			Application.DoEvents();
			string SQLText = "CREATE NONCLUSTERED INDEX [IX_" + TableName + "_TxnDate] ON [dbo].[" + TableName + "]([TxnDate] ASC)" + " WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]";
			CreateIndexOnQuickBooksTableRet = SQLText;

			return CreateIndexOnQuickBooksTableRet;
		}

		/// <summary>
		/// Same as the TxnDate version for any field. For ("Customer", "ListID") the index is
		/// [IX_Customer_ListID]. The same pair always yields the same index name, and DROP_EXISTING
		/// = OFF means running it twice on one table fails in SQL Server.
		/// </summary>
		public string CreateIndexOnQuickBooksTable(string TableName, string FieldName)
		{
			string CreateIndexOnQuickBooksTableRet = "";
			lvMessages.Items.Add("Creating Index On " + TableName + " For Field: " + FieldName);
			Application.DoEvents();
			string SQLText = "CREATE NONCLUSTERED INDEX [IX_" + TableName + "_" + FieldName + "] ON [dbo].[" + TableName + "](" + "[" + FieldName + "] ASC)" + " WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]";
			CreateIndexOnQuickBooksTableRet = SQLText;

			return CreateIndexOnQuickBooksTableRet;
		}

		/// <summary>
		/// Renames the generated identity column from id to pkid, both in the column list and in
		/// the clustered primary key, so the generated column no longer takes the name id. The
		/// CREATE TABLE text must match these fragments exactly, including spacing.
		/// </summary>
		public string FixTableThatAlreadyHasIDColumn(string TableName, string SQL)
		{
			string FixTableThatAlreadyHasIDColumnRet = default;
			try
			{
				string SQLtext = SQL;
				// Binary comparison makes the match case-sensitive, and a count of -1 replaces
				// every occurrence. Text that differs in any character passes through unchanged.
				SQLtext = Strings.Replace(SQLtext, "CREATE TABLE [dbo].[" + TableName + "]([id] [int] IDENTITY(1,1) NOT NULL, ", "CREATE TABLE [dbo].[" + TableName + "]([pkid] [int] IDENTITY(1,1) NOT NULL, ", 1, -1, CompareMethod.Binary);
				SQLtext = Strings.Replace(SQLtext, " CONSTRAINT [PK_" + TableName + "] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] ", " CONSTRAINT [PK_" + TableName + "] PRIMARY KEY CLUSTERED ([pkid] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] ", 1, -1, CompareMethod.Binary);
				FixTableThatAlreadyHasIDColumnRet = SQLtext;
				return FixTableThatAlreadyHasIDColumnRet;
			}
			catch (Exception ex)
			{
				// On any exception the error is logged and the method falls through to return the
				// SQL it was given, untouched.
				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod() + "\r\n" + ex);
			}
			FixTableThatAlreadyHasIDColumnRet = SQL;
			return FixTableThatAlreadyHasIDColumnRet;
		}

		/// <summary>
		/// Maps a BELNELIX column type to a SQL Server column definition. Any type not listed returns
		/// an empty string, so callers must handle a missing column. Nullability is NOT NULL only
		/// when IsNullable is exactly "NO"; any other value, including null or "no", gives NULL.
		/// </summary>
		public string TranslateBELNELIXFieldTypeToSQLFieldType(string ColumnName, string TypeName, int Precision, int Scale, string IsNullable)
		{
			string TranslateBELNELIXFieldTypeToSQLFieldTypeRet = "";
			string FieldSQL = "";
			// The type name is upper-cased before matching, so "System.String" and "varchar" both
			// reach the string case. A null type becomes "" and, like any unlisted type, leaves
			// FieldSQL empty.
			switch (Strings.UCase(TypeName) ?? "")
			{
				case "BIT":
				case "SYSTEM.BOOLEAN":
					{
						FieldSQL = Conversions.ToString("[" + Strings.Trim(ColumnName) + "] [bit] " + Interaction.IIf(Operators.CompareString(IsNullable, "NO", false) == 0, "NOT NULL", " NULL"));
						break;
					}

				case "DATE":
				case "TIMESTAMP":
					{
						// DATE and TIMESTAMP both become datetime; Precision and Scale are ignored
						// here.
						FieldSQL = Conversions.ToString("[" + Strings.Trim(ColumnName) + "] [datetime] " + Interaction.IIf(Operators.CompareString(IsNullable, "NO", false) == 0, "NOT NULL", "NULL"));
						break;
					}

				case "DECIMAL":
				case "DOUBLE":
				case "SYSTEM.DECIMAL":
					{
						// DOUBLE is also mapped to decimal using the given precision and scale;
						// Precision 15 and Scale 2 give "[Amount] [decimal](15, 2) NULL" when
						// IsNullable is not "NO".
						FieldSQL = Conversions.ToString("[" + Strings.Trim(ColumnName) + "] [decimal](" + Conversions.ToString(Precision) + ", " + Conversions.ToString(Scale) + ") " + Interaction.IIf(Operators.CompareString(IsNullable, "NO", false) == 0, "NOT NULL", "NULL"));
						break;
					}

				case "INTEGER":
				case "SYSTEM.INT32":
					{
						FieldSQL = Conversions.ToString("[" + Strings.Trim(ColumnName) + "] [int] " + Interaction.IIf(Operators.CompareString(IsNullable, "NO", false) == 0, "NOT NULL", "NULL"));
						break;
					}

				case "VARCHAR":
				case "SYSTEM.STRING":
					{
						// Precision is used as the string length. For example, 4000 or more gives
						// nvarchar(MAX), while 3999 gives nvarchar(3999).
						if (Precision > 3999)
						{
							FieldSQL = Conversions.ToString("[" + Strings.Trim(ColumnName) + "] [nvarchar](MAX) " + Interaction.IIf(Operators.CompareString(IsNullable, "NO", false) == 0, "NOT NULL", "NULL"));
						}
						else
						{
							FieldSQL = Conversions.ToString("[" + Strings.Trim(ColumnName) + "] [nvarchar](" + Conversions.ToString(Precision) + ") " + Interaction.IIf(Operators.CompareString(IsNullable, "NO", false) == 0, "NOT NULL", "NULL"));
						}

						break;
					}
			}

			TranslateBELNELIXFieldTypeToSQLFieldTypeRet = FieldSQL;
			return TranslateBELNELIXFieldTypeToSQLFieldTypeRet;
		}

		/// <summary>
		/// Asks BELNELIX for the table's primary key and keeps a local record of it in
		/// TablePrimaryKeys. If several key rows come back, only the last column name is kept. The
		/// stored row is updated only when the key has changed, and inserted when none exists. Any
		/// error is swallowed, so an empty string can be returned and stored.
		/// </summary>
		public string GetPrimaryKeyForQuickBooksTable(string TableName)
		{
			string GetPrimaryKeyForQuickBooksTableRet = "";
			string SQLText = "";
			string PrimaryKeyFieldName = "";
			string TablePrimaryKeysTableID = "";
			string LastSavedPrimaryKeyFieldName = "";
			try
			{
				// The table name is appended to the SP_PRIMARYKEYS text and sent to BELNELIX as a
				// query. Each returned row overwrites PrimaryKeyFieldName, so a composite key
				// keeps only its last column.
				DataTable dt = modClassInitization.oBELNELIXHelper.oBELNELIX.GetDataTable("SP_PRIMARYKEYS " + TableName);
				foreach (DataRow row in dt.Rows)
					PrimaryKeyFieldName = row["ColumnName"].ToString();
				Application.DoEvents();
				DataTable dtL = oVDB.GetDataTable("SELECT id, PrimaryKey FROM TablePrimaryKeys WHERE TableName = " + modDatabase.SQLText(TableName));
				// If several TablePrimaryKeys rows share the table name, the id and key of the
				// last one are used.
				foreach (DataRow rowL in dtL.Rows)
				{
					TablePrimaryKeysTableID = rowL["id"].ToString();
					LastSavedPrimaryKeyFieldName = rowL["PrimaryKey"].ToString();
				}

				// An empty id means no saved row was found, which leads to the insert branch.
				if (Operators.CompareString(TablePrimaryKeysTableID, "", false) != 0)
				{
					if (Operators.CompareString(PrimaryKeyFieldName, LastSavedPrimaryKeyFieldName, false) != 0)
					{
						SQLText = "UPDATE TablePrimaryKeys SET PrimaryKey = " + modDatabase.SQLText(PrimaryKeyFieldName) + " WHERE id = " + TablePrimaryKeysTableID;
						oVDB.ExecuteNonQuery(SQLText);
					}
				}
				else
				{
					SQLText = "INSERT INTO TablePrimaryKeys (TableName, PrimaryKey) VALUES (" + modDatabase.SQLText(TableName) + ", " + modDatabase.SQLText(PrimaryKeyFieldName) + ")";
					oVDB.ExecuteNonQuery(SQLText);
				}
			}
			catch (Exception)
			{
			}

			GetPrimaryKeyForQuickBooksTableRet = PrimaryKeyFieldName;
			return GetPrimaryKeyForQuickBooksTableRet;
		}

		private void lvMessages_VisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
		{
			// Each new visual item is tagged with a running counter held in the iListViewRow
			// field. The checked block makes an int overflow throw instead of wrapping.
			e.VisualItem.Tag = iListViewRow;
			checked
			{
				iListViewRow += 1;
			}
		}

		private void lvMessages_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
		{
			e.VisualItem.Font = modTelerikHelper.FontSegio11;
			// The alternating color is applied first, so the highlight below overrides it for
			// matching rows.
			modTelerikHelper.SetListViewAlternatingColor(e);
			// Any message whose text contains the substring "3260" anywhere is drawn yellow on a
			// solid red fill; NumberOfColors = 1 makes the fill a single color.
			if (Strings.InStr(e.VisualItem.Text, "3260") > 0)
			{
				e.VisualItem.NumberOfColors = 1;
				e.VisualItem.ForeColor = Color.Yellow;
				e.VisualItem.BackColor = Color.FromArgb(255, 0, 0);
				e.VisualItem.DrawFill = true;
			}
		}

		#endregion

		/// <summary>
		/// Writes the encrypted master connection string to "&lt;server&gt;_SELVETIA.cn" in the
		/// startup folder. The id argument is not used. The existence check and delete look in the
		/// current directory, but the write goes to the startup path; the write overwrites in
		/// either case.
		/// </summary>
		private void SaveSELVETIAConnectionString(int id)
		{
			string SQLText = "";
			string EncryptedConnectionString = "";
			string SELVETIAConnectionStringFileName = "";
			EncryptedConnectionString = modLicenseCommon.EncryptConnectionString(ConnectionStringToMaster);
			// The file name comes only from the server text box plus "_SELVETIA"; illegal
			// file-name characters are stripped before ".cn" is added.
			SELVETIAConnectionStringFileName = txtServerName.Text + "_SELVETIA";
			SELVETIAConnectionStringFileName = modCommon.RemoveIllegalCharsFromFileName(SELVETIAConnectionStringFileName);
			SELVETIAConnectionStringFileName = SELVETIAConnectionStringFileName + ".cn";
			if (File.Exists(SELVETIAConnectionStringFileName))
			{
				File.Delete(SELVETIAConnectionStringFileName);
			}

			MyProject.Computer.FileSystem.WriteAllText(Application.StartupPath + @"\" + SELVETIAConnectionStringFileName, EncryptedConnectionString, false);
		}

		// Common code that is used by both buttons for saving a Connection File.
		private void SaveConnectionFile()
		{
			string SQLText = "";
			string id = "";
			string CNSQL = "";
			string CNSQLHide = "";
			string ActiveConnectionConfigFileName = "";
			string ActiveDatabaseName = "";
			// Any exception ends the method silently, so later steps are skipped. The .cn file can
			// already be written while the table rows are not yet updated.
			try
			{
				// With neither radio button checked, both names stay empty and the file name is
				// built from an empty base.
				if (rbCreate.IsChecked)
				{
					// For example, server "SQL01" and database "Acme" give "SQL01_Acme", which
					// becomes "SQL01_Acme.cn" after illegal characters are removed.
					ActiveConnectionConfigFileName = txtServerName.Text + "_" + txtDatabaseNameNew.Text;
					ActiveDatabaseName = txtDatabaseNameNew.Text;
				}
				else if (rbConnect.IsChecked)
				{
					ActiveConnectionConfigFileName = txtServerName.Text + "_" + cboDatabases.Text;
					ActiveDatabaseName = cboDatabases.Text;
				}

				ActiveConnectionConfigFileName = modCommon.RemoveIllegalCharsFromFileName(ActiveConnectionConfigFileName);
				string ConnectionNameCN = ActiveConnectionConfigFileName + ".cn";
				ConnectionFileName = ConnectionNameCN;
				CNSQLHide = ConnectionStringToMaster;
				// Both replacements are case-sensitive exact matches. A master string with
				// "Initial Catalog=Master" becomes "Initial Catalog=Acme"; any other catalog text
				// is left as it is.
				CNSQLHide = Strings.Replace(CNSQLHide, "Initial Catalog=Master", "Initial Catalog=" + ActiveDatabaseName, 1, -1, CompareMethod.Binary);
				CNSQLHide = Strings.Replace(CNSQLHide, "Initial Catalog=sys.databases", "Initial Catalog=" + ActiveDatabaseName, 1, -1, CompareMethod.Binary);
				// The unencrypted database connection is kept in the control field and also in
				// modDatabase._cnSQL, where other code can read it.
				_UnencryptedSQLCN = CNSQLHide;
				modDatabase._cnSQL = _UnencryptedSQLCN;
				// Derives the connection to the SELVETIA database by replacing the active database
				// name in the catalog only, so the server name and credentials stay as they are.
				string UnencryptedSELVETIADatabaseConnectionString = Strings.Replace(modDatabase._cnSQL, "Initial Catalog=" + ActiveDatabaseName + ";", "Initial Catalog=SELVETIA;", 1, -1, CompareMethod.Binary);
				// The SELVETIA replacement above needs a ";" right after the database name. If the
				// catalog is the last part of the string, the SELVETIA string keeps the active
				// database.
				CNSQLHide = modLicenseCommon.EncryptConnectionString(modDatabase._cnSQL);
				EncryptedSELVETIADatabaseConnectionString = modLicenseCommon.EncryptConnectionString(UnencryptedSELVETIADatabaseConnectionString);
				// Write out the File
				if (File.Exists(ConnectionNameCN))
				{
					// WriteAllText with append set to false overwrites the target either way; the
					// delete works on the relative name, while the write uses the startup path.
					File.Delete(ConnectionNameCN);
				}

				modInstanceInfo.CnFileName = ConnectionNameCN;
				MyProject.Computer.FileSystem.WriteAllText(Application.StartupPath + @"\" + ConnectionNameCN, CNSQLHide, false);
				InitializeVistaDB();
				// The existing row id is read before LastUsed is reset, so the choice between
				// insert and update below depends on whether this file name was seen before.
				id = oVDB.DBLookup("id", "LastUsedConnection", "ConnectionFileName = " + modDatabase.SQLText(ConnectionNameCN), "");
				// Every row is cleared first, and both branches below set LastUsed = 1, so on
				// success only this connection's row is marked as last used.
				SQLText = "Update LastUsedConnection SET LastUsed = 0";
				oVDB.ExecuteNonQuery(SQLText);
				modClassInitization.oBELNELIXHelper.ActiveCompanyName = modInstanceInfo.CompanyDisplayName;
				modClassInitization.oBELNELIXHelper.ActiveCompanyDFQ = modInstanceInfo.CompanyFileDFQ;
				modClassInitization.oBELNELIXHelper.ConnectionFileName = modInstanceInfo.CnFileName;
				MyProject.Forms.MainForm.lblCNFileName.Text = "CN File: " + modClassInitization.oBELNELIXHelper.ConnectionFileName;
				// An empty optimizer location defaults to the OPTIMIZER folder under the startup
				// path before it is handed to the helper.
				if (Operators.CompareString(modInstanceInfo.OptFileLocation, "", false) == 0)
				{
					modInstanceInfo.OptFileLocation = Application.StartupPath + @"\OPTIMIZER";
				}

				modClassInitization.oBELNELIXHelper.OPTFileLocation = modInstanceInfo.OptFileLocation;
				if (Operators.CompareString(id, "", false) == 0)
				{
					SQLText = "INSERT INTO LastUsedConnection (CompanyName, SQLServerName, DatabaseName, ConnectionFileName, SELVETIAConnection, LastUsed, CompanyFileName) VALUES (" + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ActiveCompanyName) + "," + modDatabase.SQLText(txtServerName.Text) + "," + modDatabase.SQLText(ActiveDatabaseName) + "," + modDatabase.SQLText(ConnectionNameCN) + "," + modDatabase.SQLText(EncryptedSELVETIADatabaseConnectionString) + ",1," + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ActiveCompanyDFQ) + ")";
					oVDB.ExecuteQuery(SQLText);
					// After the insert, the new key is taken from oVDB.PKID.
					id = Conversions.ToString(oVDB.PKID);
				}
				else
				{
					SQLText = "Update LastUsedConnection ";
					SQLText = SQLText + "SET ";
					// Server and database come from whichever radio button is checked, just as the
					// file name was built above.
					if (rbCreate.IsChecked)
					{
						SQLText = SQLText + "SQLServerName = " + modDatabase.SQLText(txtServerName.Text);
						SQLText = SQLText + ",DatabaseName = " + modDatabase.SQLText(txtDatabaseNameNew.Text);
					}
					else if (rbConnect.IsChecked)
					{
						SQLText = SQLText + "SQLServerName = " + modDatabase.SQLText(txtServerName.Text);
						SQLText = SQLText + ",DatabaseName = " + modDatabase.SQLText(cboDatabases.Text);
					}

					SQLText = SQLText + ",LastUsed = 1 ";
					SQLText = SQLText + "WHERE ConnectionFileName = " + modDatabase.SQLText(ConnectionNameCN);
					oVDB.ExecuteNonQuery(SQLText);
				}

				// The id is looked up again because the update branch does not set it. The SELVETIA
				// connection is then written for both branches.
				id = oVDB.DBLookup("id", "LastUsedConnection", "ConnectionFileName = " + modDatabase.SQLText(ConnectionNameCN), "");
				SQLText = "UPDATE LastUsedConnection SET SELVETIAConnection = " + modDatabase.SQLText(EncryptedSELVETIADatabaseConnectionString) + " WHERE id = " + id;
				oVDB.ExecuteNonQuery(SQLText);
				if (Operators.CompareString(modInstanceInfo.OptFileLocation, "", false) == 0)
				{
					modInstanceInfo.OptFileLocation = Application.StartupPath + @"\OPTIMIZER";
					// set the optimizer file location
				}

				// OptFileLocations is keyed by connection file name. A new row stores the location
				// and its Backup subfolder, for example "C:\App\OPTIMIZER" and
				// "C:\App\OPTIMIZER\Backup".
				id = oVDB.DBLookup("id", "OptFileLocations", "ConnectionFileName = " + modDatabase.SQLText(ConnectionNameCN), "");
				if (Operators.CompareString(id, "", false) == 0)
				{
					SQLText = "INSERT INTO OptFileLocations (ConnectionFileName, OptFileLocation, CompanyName, OptFileBackupLocation) VALUES ";
					SQLText = SQLText + "(";
					SQLText = SQLText + modDatabase.SQLText(ConnectionNameCN);
					SQLText = SQLText + "," + modDatabase.SQLText(modInstanceInfo.OptFileLocation);
					SQLText = SQLText + "," + modDatabase.SQLText(modInstanceInfo.CompanyDisplayName);
					SQLText = SQLText + "," + modDatabase.SQLText(modInstanceInfo.OptFileLocation + @"\Backup");
					SQLText = SQLText + ")";
					oVDB.ExecuteQuery(SQLText);
				}
				else
				{
					// For an existing row only the backup path is rewritten; the stored
					// OptFileLocation and CompanyName stay as they were.
					SQLText = "UPDATE OptFileLocations ";
					SQLText = SQLText + "SET ";
					SQLText = SQLText + "OptFileBackupLocation = " + modDatabase.SQLText(modInstanceInfo.OptFileLocation + @"\Backup");
					SQLText = SQLText + "WHERE id = " + id;
					oVDB.ExecuteNonQuery(SQLText);
				}
			}
			catch (Exception)
			{
			}
		}

		private void TrackBarAuthPauseTime_ValueChanged(object sender, EventArgs e)
		{
			// For example, a track bar value of 5 shows "QuickBooks Opening Pause Time 5 Seconds".
			LblPauseTime.Text = string.Format(@"QuickBooks Opening Pause Time {0} Seconds", TrackBarAuthPauseTime.Value);
		}

		/// <summary>
		/// A missing database name stops the flow at its warning, before the file is picked.
		/// </summary>
		private void btnAuthhorize_Click(object sender, EventArgs e)
		{
			// The button is disabled and the label shown before validation, and the early returns
			// below leave them in that state.
			btnCreateNewDatabase.Enabled = false;
			lblOpeningCompanyFile.Visible = true;
			if (txtDatabaseNameNew.Text.Length == 0 && rbCreate.IsChecked)
			{
				modTelerikHelper.ShowMessageBox(MyProject.Forms.MainForm, "Database Credentials Not Complete", @"<html><span style=color:#0000FF;font-family:Arial;><size=10>Please complete all database credentials including the name of the database for your company file.</span></html>", 400, 16, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return;
			}
			else if (cboDatabases.Text.Length == 0 && rbConnect.IsChecked)
			{
				modTelerikHelper.ShowMessageBox(MyProject.Forms.MainForm, "Database Credentials Not Complete", @"<html><span style=color:#0000FF;font-family:Arial;><size=10>Please complete all database credentials. Select the name of the database for your company file from the dropdown.</span></html>", 400, 16, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return;
			}

			// A cancelled file dialog returns false and ends the click, with the opening label
			// still visible.
			if (!SelectCompanyFile())
			{
				return;
			}

			lblOpeningCompanyFile.Visible = false;
			if (rbCreate.IsChecked)
			{
				// The connection file is saved again here after SelectCompanyFile, now that the
				// company name and file path are set, with the connection string built from the
				// server fields.
				BuildConnectionString();
				SaveConnectionFile();
				bmd();
			}
			else if (rbConnect.IsChecked)
			{
				SaveConnectionFile();
			}

			// These run for both modes, after the connection file is saved, and then the
			// connection grid on the main form is reloaded.
			SetUserControlProperties();
			Save();
			MyProject.Forms.MainForm.UcPageCN1.LoadGrid();
			if (rbConnect.IsChecked)
			{
				// Only the connect path shows this closing message.
				modTelerikHelper.ShowMessageBox(MyProject.Forms.MainForm, "Database Credentials Not Complete", @"<html><span style=color:#0000FF;font-family:Arial;><size=10>You're all set. Click the Sync Tab and select the company file from the dropdown.</span></html>", 400, 16, MessageBoxButtons.OK, RadMessageIcon.Info);
			}
		} // End of Authentication

		/// <summary>
		/// Any running QuickBooks is closed before the file is picked, so BELNELIX can open the chosen
		/// company file itself. A missing driver only triggers a warning and the flow goes on.
		/// Cancelling the dialog returns false and saves nothing.
		/// </summary>
		private bool SelectCompanyFile()
		{
			bool SelectCompanyFileRet = false;
			// Check to see if BELNELIX Installed
			if (!BELNELIXInstalled())
			{
				modTelerikHelper.ShowMessageBox(MyProject.Forms.MainForm, "BELNELIX Warning", @"<html><span style=color:#0000FF;font-family:Arial;><size=10>It appears that you might not have the BELNELIX Drivers Installed<br>Please Ensure That You Have BELNELIX Installed.</span></html>", 400, 16, MessageBoxButtons.OK, RadMessageIcon.Info);
			}

			// Every QBW32 process is killed before the dialog opens.
			CloseQuickbooks();
			var ofd = new CommonOpenFileDialog();
			ofd.Title = "Select QuickBooks File";
			ofd.Multiselect = false;
			ofd.IsFolderPicker = false;
			ofd.InitialDirectory = @"C:\";
			CommonOpenFileDialogAddFilter(ofd, "QuickBooks Files", "*.qbw");
			// The path is stored in the text box, in modInstanceInfo and in the helper.
			// BuildQuickBooksConnectionString reads modInstanceInfo.CompanyFileDFQ, so these
			// assignments must come first.
			if (ofd.ShowDialog() == CommonFileDialogResult.Ok)
			{
				string filePath = ofd.FileName;
				txtDFQ.Text = filePath;
				modInstanceInfo.CompanyFileDFQ = filePath;
				modClassInitization.oBELNELIXHelper.CompanyFileDFQ = filePath;
				// The result is set to true before the connection string is built. Because that
				// method swallows its errors, a failed build still returns true.
				SelectCompanyFileRet = true;
				BuildQuickBooksConnectionString();
			}

			return SelectCompanyFileRet;
		}

		private void CommonOpenFileDialogAddFilter(CommonOpenFileDialog dlg, string filter_title, string filter_value)
		{
			// The filter limits the dialog to files matching the given pattern, here "*.qbw".
			dlg.Filters.Add(new CommonFileDialogFilter(filter_title, filter_value));
		}

		public bool BELNELIXInstalled()
		{
			bool BELNELIXInstalledRet = false;
			// Only this fixed folder is checked, so a driver installed anywhere else is reported
			// as missing.
			if (Directory.Exists(@"C:\Program Files (x86)\BELNELIX Driver for QuickBooks"))
			{
				BELNELIXInstalledRet = true;
			}

			return BELNELIXInstalledRet;
		}

		/// <summary>
		/// Picks a driver-based string or a 64-bit DSN-based one from modDatabase.UseBELNELIX64Bit.
		/// Both embed the trimmed DFQ path and whatever OptFileLocation holds at this moment.
		/// </summary>
		public void BuildQuickBooksConnectionString()
		{
			try
			{
				if (!modDatabase.UseBELNELIX64Bit)
				{
					modInstanceInfo.CompanyBELNELIXConnectionString = @"Driver={BELNELIX Driver for QuickBooks};DFQ=" + Strings.Trim(modInstanceInfo.CompanyFileDFQ) + @";SERVER=BELNELIX;OptimizerDBFolder=" + modInstanceInfo.OptFileLocation + @";OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y;OpenMode=F;OpenMode=OptimizerAllowDirtyReads=D;IteratorChunkSize=20000";
				}
				else
				{
					modInstanceInfo.CompanyBELNELIXConnectionString = @"DSN=QuickBooks Data 64-Bit QRemote;DFQ=" + Strings.Trim(modInstanceInfo.CompanyFileDFQ) + @";SERVER=BELNELIX;OptimizerDBFolder=" + modInstanceInfo.OptFileLocation + @";OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y;OpenMode=F;OpenMode=OptimizerAllowDirtyReads=D;IteratorChunkSize=20000";
				}

				// Order matters here. GetCompanyName sets CompanyDisplayName, and
				// SaveConnectionFile sets ConnectionFileName; the instance initialization reads
				// both. Any exception in the chain is swallowed.
				GetCompanyName();
				SaveConnectionFile();
				modInstanceInfo.InitializeNewCompanyInstance(_CompanyID, modInstanceInfo.CompanyDisplayName, ConnectionFileName, modInstanceInfo.CompanyFileDFQ);
			}
			catch (Exception)
			{
			}
		}

		public string GetCompanyName()
		{
			string GetCompanyNameRet = "";
			string CompanyName = "";
			try
			{
				// The current isAuthorized value decides the first argument passed to
				// InitializeBELNELIX.
				if (isAuthorized)
				{
					InitializeBELNELIX(true, true);
				}
				else
				{
					InitializeBELNELIX(false, true);
				}

				// Just get the Company Name
				try
				{
					lblInstructions.Text = @"<html><span><font=Arial><Color=White><size=16>Attempting Authorization</span><span></html>";
					Application.DoEvents();
					modActivity.SetCurrentActivity("Deriving Company Name" + "\r\n" + "Waiting For QuickBooks");
					modClassInitization.oBELNELIXHelper.StartQuickBooks(false);
					// A non-empty company name from the Company table is taken as proof of
					// authorization and becomes the display name.
					CompanyName = _BELNELIX.DBLookup("CompanyName", "Company", "", "", true);
					if (Operators.CompareString(CompanyName, "", false) != 0)
					{
						lblInstructions.Text = @"<html><span><font=Arial><Color=White><size=16>Authorization Succeeded</span><span></html>";
						Application.DoEvents();
						isAuthorized = true;
						modInstanceInfo.CompanyDisplayName = CompanyName;
					}
					else
					{
						isAuthorized = false;
					}
				}
				catch (Exception ex)
				{
					// Only exceptions whose message contains "80040" clear isAuthorized. Other
					// exceptions leave it as it was before the lookup.
					if (Strings.InStr(ex.Message, "80040") > 0)
					{
						isAuthorized = false;
					}
				}
				finally
				{
					// Runs after success, failure or exception alike. When not authorized, it
					// opens QuickBooks so the file can be authorized.
					if (!isAuthorized)
					{
						modActivity.SetCurrentActivity("Company File Is Not Authorized" + "\r\n" + "Opening QuickBooks File For Authorization");
						lblInstructions.Text = @"<html><span><font=Arial><Color=White><size=16>Opening QuickBooks - Please Wait...</span><span></html>";
						Application.DoEvents();
						modClassInitization.oBELNELIXHelper.OpenOrAuthorizeQuickBooks(false);
					}
				}

				// The activity form is closed only if no exception reaches the outer catch.
				modActivity.KillActivityForm();
				// The return value comes from modInstanceInfo. If the lookup failed, it is
				// whatever display name was stored before.
				GetCompanyNameRet = modInstanceInfo.CompanyDisplayName;
			}
			catch (Exception)
			{
			}

			return GetCompanyNameRet;
		}

		public void CloseQuickbooks()
		{
			Process rQB = null;
			try
			{
				// Finds every process named QBW32 and kills them in order. If one Kill throws, the
				// loop stops and the remaining processes keep running; the exception is swallowed.
				var proc = Process.GetProcessesByName("QBW32");

				for (int i = 0; i < proc.Length; i++)
				{
					rQB = proc[i];
					rQB.Kill();
				}
			}
			catch (Win32Exception)
			{
			}
			catch (Exception)
			{
			}
		}
	}
}
