/*
 * Drives several tabs of a WinForms support wizard. On the SQL tab it tests a SQL Server login,
 * reads a server flag that picks which database names to list, checks six columns of a schema row
 * and runs a setup batch when they do not all match. On another tab it watches a named remote
 * process, compares its owner with the current Windows user and can stop or start it on a timer.
 * An ODBC file-consistency tab is gated on a build number that is read once through conn1 and
 * cached in BELNELIXBuildNumber, and its grid checkboxes are set, inverted or ranked from query
 * results. Resize handlers place controls from the form's width and height using fixed pixel
 * offsets. The SQL helpers each open and close the connection they are given, and the ODBC helpers
 * share conn1 through OpenOdbcConnection and CloseOdbcConnection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Encryption;
using Localization;
using Microsoft.Win32;
using BELNELIXSupportWizard.Properties;

namespace BELNELIXSupportWizard
{
    public partial class Form1 : Form
    {
        #region previously in region name BELNELIX Optimizer
        /// <summary>
        /// Handles the connection test button. It checks the server, user and password fields in
        /// that order, and the first blank one gets focus and a message, so nothing connects until
        /// all three are filled. It then opens and closes the connection, reads the server flag,
        /// and ensures the schema. The inner catch turns connection and flag failures into UI text.
        /// The outer catch only logs what escapes, such as a failure while showing a message box.
        /// </summary>
        private void TestConnectionClick(object sender, EventArgs e)
        {
            try
            {
                // Collects status text as the steps succeed. The inner catch checks it: if it is
                // still empty, the failure came before the login succeeded, so only the translated
                // error is shown; otherwise the error follows the collected text and a separator.
                string strServerPrerequisite = string.Empty;

                // Trim makes a field holding only spaces count as empty. The same applies to the
                // user and password checks below.
                if (txtServerName.Text.Trim() == string.Empty)
                {
                    txtServerName.Focus();
                    MessageBox.Show(StringTable.StringAt850(),
                        UiStrings.MessageCaption(),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                 
                    return;
                }

                if (txtUser.Text.Trim() == string.Empty)
                {
                    txtUser.Focus();
                    MessageBox.Show(StringTable.StringAt851(),
                        UiStrings.MessageCaption(),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }

                if (txtPassword.Text.Trim() == string.Empty)
                {
                    txtPassword.Focus();
                    MessageBox.Show(StringTable.StringAt852(),
                        UiStrings.MessageCaption(),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }

                // Clears the previous result and pumps messages so the cleared state is painted
                // before Open blocks the UI thread.
                DriverSetup.ClearTestResult(txtResult, btnConnect, lblHelpResult);
                Application.DoEvents();
                SqlConnection sqlConnection = new SqlConnection();
                try
                {
                    // The three trimmed field values fill sqlConnectionFormat in the order server,
                    // user, password. BuildOptionNames builds the same string again from the same
                    // fields.
                    sqlConnection.ConnectionString = string.Format(sqlConnectionFormat, txtServerName.Text.Trim(), txtUser.Text.Trim(), txtPassword.Text.Trim());
                    // On a successful login, the status text is set here before any later step can
                    // fail. A failure at Open leaves strServerPrerequisite empty.
                    sqlConnection.Open();
                    strServerPrerequisite = StringTable.StringAt853();
                    lblHelpResult.Text = StringTable.Text18();
                    txtResult.Text = StringTable.StringAt853();
                    btnConnect.BackgroundImage = Resources.toggle_button_small2;
                    // Closes the connection because CheckSqlConnectionFlag and
                    // EnsureSchemaInstalled each call Open on it themselves, and
                    // SqlConnection.Open throws InvalidOperationException on a connection that is
                    // already open.
                    sqlConnection.Close();

                    // Rethrows on failure, so a failed flag query or database listing lands in the
                    // catch below with only the login message in strServerPrerequisite.
                    CheckSqlConnectionFlag(sqlConnection);
                    // Added only after the flag check and the database list succeeded, so
                    // EnsureSchemaInstalled can show both steps ahead of its own error.
                    strServerPrerequisite += StringTable.StringAt854();
                    // EnsureSchemaInstalled does not throw. It returns false both when its query
                    // returns no rows and when it has already written its own error text to
                    // txtResult and lblHelpResult. In either case the checkbox is hidden here.
                    if (EnsureSchemaInstalled(sqlConnection, strServerPrerequisite))
                    {
                        lblHelpResult.Text = StringTable.Text18();
                        txtResult.Text = StringTable.StringAt855();
                        btnConnect.BackgroundImage = Resources.toggle_button_small2;
                        cbForce2014Warning.Visible = true;
                    }
                    else
                    {
                        cbForce2014Warning.Visible = false;
                    }

                    Application.DoEvents();

                }
                catch (Exception ex)
                {
                    // The exception may come while the connection is still open, so it is closed
                    // here before the UI is updated.
                    if (sqlConnection.State == ConnectionState.Open)
                    {
                        sqlConnection.Close();
                    }
                    cbForce2014Warning.Visible = false;
                    DriverSetup.Logger.WriteToLog(StringTable.StringAt856(), StringTable.StringAt749() + DriverSetup.NormalizePath(ex.Message));
                    txtResult.Text = StringTable.StringAt750();
                    btnConnect.BackgroundImage = Resources._45disablebutton;
                    // The font is set again on every failure so the possibly long error text uses
                    // the smaller 7.8 point size.
                    lblHelpResult.Font = new Font(StringTable.StringAt836(), 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    // The error text from TranslateErrorMessage has every occurrence of one table
                    // string replaced with another before display. When earlier steps succeeded,
                    // their status text and a separator come first.
                    lblHelpResult.Text =  string.IsNullOrEmpty(strServerPrerequisite)? TranslateErrorMessage(ex).Replace(StringTable.StringAt829(), StringTable.StringAt830()): strServerPrerequisite + StringTable.Text33() + TranslateErrorMessage(ex).Replace(StringTable.StringAt829(), StringTable.StringAt830());
                    lblHelpResult.Visible = true;
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                DriverSetup.Logger.LogExceptionToFile(ex);
            }

        }

        /// <summary>
        /// Opens the connection, fills a DataTable from one query and closes it, then passes
        /// PopulateOptionList whether the named column of the first row contains a given substring.
        /// An empty result makes Rows[0] throw. That exception, like any from PopulateOptionList,
        /// closes the connection if it is open and is rethrown to TestConnectionClick.
        /// </summary>
        private void CheckSqlConnectionFlag(SqlConnection sqlConnection)
        {
            try
            {
                sqlConnection.Open();
                SqlDataAdapter dataAdapter = new SqlDataAdapter(new SqlCommand(StringTable.StringAt857(), sqlConnection));
                DataTable dataTable = new DataTable();
                dataAdapter.Fill(dataTable);
                sqlConnection.Close();
                // PopulateOptionList runs after Close because BuildOptionNames opens a connection
                // of its own.
                PopulateOptionList(dataTable.Rows[0][StringTable.StringAt858()].ToString().Contains(StringTable.StringAt859()));
            }
            catch (Exception)
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
                throw;
            }
           
        }

        /// <summary>
        /// Returns true when the schema row already matches or the setup batch ran, and false when
        /// the check query returns no rows or anything fails. Failures never reach the caller: the
        /// outer catch closes the connection, logs, writes error text to the result controls and
        /// returns false. The second parameter is used only to prefix that error text.
        /// </summary>
        private bool EnsureSchemaInstalled(SqlConnection sqlConnection,String sqlBELNELIXOptimizerPrerequisiteInfo)
        {

            try
            {
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append(StringTable.StringAt860());

                DataTable dtSample = new DataTable();

                // Disposing the command at the end of the using block does not dispose the
                // connection. The caller keeps using it afterwards.
                using (SqlCommand sqlCommand = new SqlCommand(sbQuery.ToString(), sqlConnection))
                {
                    sqlConnection.Open();
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                    sqlDataAdapter.Fill(dtSample);
                    sqlConnection.Close();
                }

                // With no rows, nothing is installed and the method returns false, leaving the UI
                // text that TestConnectionClick set before the call.
                if (dtSample.Rows.Count > 0)
                {
                    // Each of the six columns in the first row is lower-cased and compared with
                    // one fixed string. All six must match for the early return. For example, if
                    // five match and one does not, the setup batch below runs.
                    if (dtSample.Rows[0][StringTable.StringAt861()].ToString().ToLower() == StringTable.StringAt862()
                        && dtSample.Rows[0][StringTable.StringAt863()].ToString().ToLower() == StringTable.StringAt862()
                        && dtSample.Rows[0][StringTable.StringAt864()].ToString().ToLower() == StringTable.StringAt862()
                        && dtSample.Rows[0][StringTable.StringAt865()].ToString().ToLower() == StringTable.StringAt862()
                        && dtSample.Rows[0][StringTable.StringAt866()].ToString().ToLower() == StringTable.StringAt862()
                        && dtSample.Rows[0][StringTable.StringAt867()].ToString().ToLower() == StringTable.StringAt862())
                    {
                        return true;
                    }
                   
                    try
                    {
                        // The six fragments are joined with no separator added between them, so
                        // each fragment must carry its own spacing and statement breaks for the
                        // batch to parse.
                        StringBuilder sbQueryNoCountlock = new StringBuilder();
                        sbQueryNoCountlock.Append(StringTable.StringAt868());
                        sbQueryNoCountlock.Append(StringTable.StringAt869());
                        sbQueryNoCountlock.Append(StringTable.StringAt870());
                        sbQueryNoCountlock.Append(StringTable.StringAt871());
                        sbQueryNoCountlock.Append(StringTable.StringAt872());
                        sbQueryNoCountlock.Append(StringTable.StringAt873());
                        using (SqlCommand sqlCommand = new SqlCommand(sbQueryNoCountlock.ToString(), sqlConnection))
                        {
                            sqlConnection.Open();
                            // The whole batch runs as one ExecuteNonQuery call. Its return value
                            // is ignored, and success means only that no exception was thrown.
                            sqlCommand.ExecuteNonQuery();
                            sqlConnection.Close();
                        }
                        return true;
                        
                    }
                    catch (Exception)
                    {
                        // Closes the connection if the batch failed mid-execution, then rethrows
                        // so the outer catch below reports it.
                        if (sqlConnection.State == ConnectionState.Open)
                        {
                            sqlConnection.Close();
                        }
                        throw;
                    }
                    
                }
               
                return false;
               
            }
            catch (Exception ex)
            {
                if (sqlConnection.State == ConnectionState.Open)
                {
                    sqlConnection.Close();
                }
                DriverSetup.Logger.WriteToLog(StringTable.StringAt874(), StringTable.StringAt749() + DriverSetup.NormalizePath(ex.Message));
                txtResult.Text = StringTable.StringAt875();
                btnConnect.BackgroundImage = Resources._45disablebutton;
                lblHelpResult.Font = new Font(StringTable.StringAt836(), 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblHelpResult.Text = sqlBELNELIXOptimizerPrerequisiteInfo + StringTable.Text33() + ex.Message;
                lblHelpResult.Visible = true;
                // When the message contains one particular text, an extra hint is appended after
                // the error.
                if (ex.Message.Contains(StringTable.StringAt876()))
                {
                    lblHelpResult.Text = lblHelpResult.Text + StringTable.StringAt877();
                }

                return false;
            }
           
        }

        /// <summary>
        /// Fills cboDatabase from BuildOptionNames and preselects a default. The flag picks both
        /// the query and which default name to look for. The default is chosen only if the server
        /// returned it. Otherwise no item is selected.
        /// </summary>
        private void PopulateOptionList(bool isTableExisted)
        {
            try
            {
                cboDatabase.Items.Clear();
                List<string> lstDatabase = new List<string>();
                // BuildOptionNames is a lazy iterator. Its connection is opened here, when
                // AddRange enumerates it, and disposed when enumeration ends.
                lstDatabase.AddRange(BuildOptionNames(isTableExisted));
                cboDatabase.Items.AddRange(lstDatabase.ToArray());                
                // Sorted reorders the items already added, so their order no longer follows the
                // query's row order.
                cboDatabase.Sorted = true;
                if (cboDatabase.Items.Contains(isTableExisted ? DriverSetup.OptimizerTablesName : DriverSetup.OptimizerName))
                {
                    // Both SelectedText and SelectedItem are set to the same name, so the item is
                    // selected and the text box shows it.
                    cboDatabase.SelectedText = isTableExisted ? DriverSetup.OptimizerTablesName : DriverSetup.OptimizerName;
                    cboDatabase.SelectedItem = isTableExisted ? DriverSetup.OptimizerTablesName : DriverSetup.OptimizerName;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Yields one database name per row from a fresh connection built from the same three
        /// fields as the login test. The flag picks databasesWithTableQuery or databasesQuery.
        /// Because this is an iterator, nothing runs until it is enumerated, and an error at Open
        /// or in the query surfaces in the caller doing the enumeration.
        /// </summary>
        IEnumerable<string> BuildOptionNames(bool IsTableExisted)
        {
            using (SqlConnection sqlConnection = new SqlConnection(String.Format(sqlConnectionFormat, txtServerName.Text.Trim(), txtUser.Text.Trim(), txtPassword.Text.Trim())))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(IsTableExisted ? databasesWithTableQuery : databasesQuery, sqlConnection);
                SqlDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    // databaseNameColumn names the reader column taken from each row, and ToString
                    // turns a DBNull into an empty string.
                    yield return reader[databaseNameColumn].ToString();
                }
            }
        }
     
        /// <summary>
        /// Validates before the form closes. Setting e.Cancel keeps the form open while
        /// txtOdbcProgramPath contains a particular text, and a message explains why.
        /// </summary>
        private void ValidateOnClose(object sender, CancelEventArgs e)
        {
            if (txtOdbcProgramPath.Text.Trim().Contains(StringTable.Text94()))
            {
                e.Cancel = true;
                MessageBox.Show(StringTable.StringAt878(), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Moves the splitter when the window state changes, then always runs LayoutControls so the
        /// grid panel follows the new Panel1 height. Any exception from setting SplitterDistance,
        /// such as a value out of range, is swallowed here.
        /// </summary>
        private void AdjustSplitterOnResize(object sender, EventArgs e)
        {
            try
            {
                //Restore the original splitter location depending on Maximize or Normal size
                if (this.WindowState == FormWindowState.Maximized)
                {
                    // Maximizing moves a splitter that sits at exactly 126 to 200. Any other
                    // position is replaced with Height minus Panel2's height. For example, with
                    // Height 900 and Panel2 at 300 the distance becomes 600.
                    if (mainSplitContainer.SplitterDistance == 126)
                    {
                        mainSplitContainer.SplitterDistance = 200;
                    }
                    else
                    {
                        mainSplitContainer.SplitterDistance = mainSplitContainer.Height - mainSplitContainer.Panel2.Height;
                    }
                }
                else
                {
                    // Restoring adjusts the splitter only when the container is exactly 733 high.
                    // A splitter at 200 goes back to 126. Any other height leaves the splitter
                    // alone.
                    if (mainSplitContainer.Height == 733)
                    {
                        if (mainSplitContainer.SplitterDistance == 200)
                        {
                            mainSplitContainer.SplitterDistance = 126;
                        }
                        else
                        {
                            mainSplitContainer.SplitterDistance = mainSplitContainer.Height - mainSplitContainer.Panel2.Height;
                        } 
                    }                   
                }

            }
            catch (Exception)
            {
            }

            LayoutControls();
        }

        /// <summary>
        /// Sizes and places controls from the form's current Width and Height with fixed pixel
        /// offsets, so changing one offset shifts that control relative to the form edge.
        /// AdjustSplitterOnResize and ResizeLayoutHandler both call it. Errors are logged and never
        /// rethrown.
        /// </summary>
        private void LayoutControls()
        {
            try
            {
                // At tabOdbcDriverToolKitPos the tab control is made 38 pixels shorter than
                // elsewhere (143 instead of 105). UpdateHelpPanelVisibility places its panel 38
                // pixels lower at that same position (68 instead of 30).
                if (tcTabMain.Location == tabOdbcDriverToolKitPos)
                {
                    tcTabMain.Height = this.Height - 143;
                }
                else
                {
                    tcTabMain.Height = this.Height - 105;
                }

                txtOdbcDriverPath.Width = this.Width - 35; 

                // The tab width is left unchanged while the form is minimized. The other widths
                // below are still set from the current Width.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    tcTabMain.Width = this.Width - 32;
                }

                #region BELNELIX AutoLinkerTest Tab Resize
                // The three activate buttons share a right-aligned column 274 pixels in from the
                // form's right edge. The selection buttons below use a column at 179.
                alKActivate.Location = new Point(this.Width - 274, alKActivate.Location.Y);
                alKDeactivate.Location = new Point(this.Width - 274, alKDeactivate.Location.Y);
                alKDeactivateAll.Location = new Point(this.Width - 274, alKDeactivateAll.Location.Y);

                btnSelectAll.Location = new Point(this.Width - 179, btnSelectAll.Location.Y);
                btnDeselectAll.Location = new Point(this.Width - 179, btnDeselectAll.Location.Y);
                btnInvertSelection.Location = new Point(this.Width - 179, btnInvertSelection.Location.Y);

                gbAlk_DBInfo.Width = this.Width - 32;
                gbTest.Width = this.Width - 32;
                gbAlk_Actions.Width = this.Width - 32;
                gbAlk_Results.Width = this.Width - 32;
                gbKActivate.Width = this.Width - 32;
                gbKDeactivate.Width = this.Width - 32;
                gbKDeactivateAll.Width = this.Width - 32;
                gbInfo.Width = this.Width - 32;
                gbAlk_Summary.Width = this.Width - 32;
                // The status-info group is 200 pixels narrower than the other groups on the tab,
                // which are all Width minus 32.
                gbAlk_StatusInfo.Width = this.Width - 232;

                ctlSeparator1.X2 = this.Width;

                pnlStartKernel.Width = this.Width - 38;
                pnlKernelStarting.Width = this.Width - 38;
                pnlKernelRunning.Width = this.Width - 38;
                pnlKernelStopping.Width = this.Width - 38;
                pnlKernelDisconnected.Width = this.Width - 38;
                #endregion

                #region BELNELIX Optimizer Tab Resize 
                //for optimizer wait screen
                int iTop = this.Height / 2 - pnlOptimizerWait.Height / 2 - 100;
                // Centers the wait panel horizontally. Vertically it is centered and then raised
                // by 100. With Height 800 and a panel 200 high, iTop = 400 - 100 - 100 = 200. Both
                // divisions are integer divisions.
                int iLeft = this.Width / 2 - pnlOptimizerWait.Width / 2;
                pnlOptimizerWait.Location = new Point(iLeft, iTop);

                // Depends on Panel1's current height, so it must run after any splitter change.
                // That is why AdjustSplitterOnResize calls this method last.
                pnlGrid.Height = mainSplitContainer.Panel1.Height - 67;
                mainSplitContainer.Width = tcTabMain.Width;

                // The computed x position is kept in the tableHeightButtonX field as well as
                // applied to the button.
                tableHeightButtonX = this.Width - 49;
                btnGetTableHeight.Location = new Point(tableHeightButtonX, btnGetTableHeight.Location.Y);

                //Resize  pnlFindSearchTables location
                pnlFindSearchTables.Location = new Point(tcTabMain.Location.X + tcTabMain.Width - (pnlFindSearchTables.Width + 5), tcTabMain.Location.Y + tcTabMain.Height - 32);

                // Right-aligned 374 pixels in from the form's edge, keeping the same y position.
                btnOptimizerDisableAll.Location = new Point(this.Width - 374, btnOptimizerDisableAll.Location.Y);
                #endregion


            }
            catch (Exception ex)
            {
                DriverSetup.Logger.LogExceptionToFile(ex);
            }
        }
        #endregion

        #region previously in region name BELNELIX Optimizer AutoLinkerTest
        /// <summary>
        /// Only the first process with this name is examined. If none is running, processes[0]
        /// throws, so callers must check first, as RefreshRemoteStatus does.
        /// </summary>
        public static string GetLocalQRemoteOwner()
        {
            // Only processes[0] is used, so with several processes of this name the owner of the
            // first one returned is reported.
            Process[] processes = Process.GetProcessesByName(StringTable.Text125());
            string strQuery = StringTable.Text126();
            int iProcessId = processes[0].Id;
            // The WMI query text ends with the process id appended directly after Text126.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(strQuery + iProcessId.ToString());
            foreach (ManagementObject mo in searcher.Get())
            {
                string[] argList = new string[] { string.Empty };
                // ManagementObject.InvokeMethod with an object array writes the method's out
                // parameters back into that array. A return code of 0 means argList[0] now holds
                // the first out value.
                int returnVal = Convert.ToInt32(mo.InvokeMethod(StringTable.Text127(), argList));
                if (returnVal == 0)
                {
                    return argList[0];
                }
            }

            // A fixed sentinel string is returned when no WMI object answers with 0.
            // RefreshRemoteStatus compares against this same string to detect the fallback case.
            return StringTable.StringAt879();
        }

        /// <summary>
        /// Updates the stop and start buttons and lblQRemoteStatus from the named process. The
        /// buttons are enabled first and disabled again when the process is missing or owned by
        /// someone else. It also sets isQRemoteRunning and qRemoteOwnerName, which
        /// MonitorRemoteTick and ConfirmStopRemote read later.
        /// </summary>
        private void RefreshRemoteStatus()
        {
            try
            {
                Process[] runningProcess = Process.GetProcessesByName(StringTable.Text125());
                this.EnableDisableButtonControl(true, btnStopkernel, btnStartkernel);

                if (runningProcess.Length != 0)
                {
                    isQRemoteRunning = true;
                    string currentRunningUser = WindowsIdentity.GetCurrent().Name.Split('\\')[1];
                    qRemoteOwnerName = GetLocalQRemoteOwner();

                    //In case User name is not found by GetLocalQRemoteOwner()
                    if (qRemoteOwnerName == StringTable.StringAt879())
                    {
                        // Runs a helper from the startup path, then reads its result from a file
                        // in the temp folder. FileMode.OpenOrCreate means a missing file yields an
                        // empty string instead of an exception, and that empty string falls
                        // through to the default owner below.
                        DriverSetup.RunFromStartupPath(StringTable.Text106());
                        string ownerFilePath = Path.GetTempPath() + StringTable.Text128() + Application.ProductName + StringTable.Text129();
                        StreamReader reader = new StreamReader(new FileStream(ownerFilePath, FileMode.OpenOrCreate, FileAccess.Read));
                        qRemoteOwnerName = reader.ReadToEnd();
                        reader.Close();
                        // The temp file is deleted after reading, so an old result cannot be
                        // picked up on the next pass.
                        if (File.Exists(ownerFilePath)) File.Delete(ownerFilePath);
                    }

                    if (string.IsNullOrEmpty(qRemoteOwnerName))
                    {
                        qRemoteOwnerName = StringTable.StringAt880();
                    }
                    lblQRemoteStatus.Text =  StringTable.StringAt881()+  currentRunningUser + StringTable.StringAt882() ;

                    // A case-sensitive comparison. Any difference from the current user's name
                    // disables both buttons and shows the owner's name and the current user's
                    // name.
                    if ( currentRunningUser != qRemoteOwnerName)
                    {
                        this.EnableDisableButtonControl(false, btnStopkernel, btnStartkernel);
                        lblQRemoteStatus.Text = StringTable.StringAt883() + qRemoteOwnerName + StringTable.StringAt884() + currentRunningUser + StringTable.StringAt882();
                    }
                }
                else
                {
                    isQRemoteRunning = false;
                    lblQRemoteStatus.Text = StringTable.StringAt885();
                    this.EnableDisableButtonControl(false, btnStopkernel, btnStartkernel);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Asks for confirmation, showing the stored owner name. Only a Yes answer runs the stop
        /// helper from the startup path.
        /// </summary>
        private void ConfirmStopRemote()
        {
            try
            {
                if (MessageBox.Show(StringTable.StringAt886() + qRemoteOwnerName + StringTable.StringAt887(), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    DriverSetup.RunFromStartupPath(StringTable.Text117());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Starts the executable under remoteInstallPath only when no process with the watched name
        /// exists, so a running instance is never started twice by this call.
        /// </summary>
        private void StartRemoteIfStopped()
        {
            try
            {
                Process[] processes = Process.GetProcessesByName(StringTable.Text125());
                if (processes.Length == 0)
                {
                    System.Diagnostics.Process.Start(remoteInstallPath + StringTable.Text86());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Timer handler that runs three steps in order: confirm stop, start if stopped, refresh.
        /// isQRemoteRunning comes from the previous RefreshRemoteStatus call, not a fresh check.
        /// The refresh at the end prepares it for the next tick. Errors are logged and the timer
        /// keeps running.
        /// </summary>
        private void MonitorRemoteTick(object sender, EventArgs e)
        {
            try
            {
                if (isQRemoteRunning)
                {
                    ConfirmStopRemote();
                }
                StartRemoteIfStopped();
                RefreshRemoteStatus();
            }
            catch (Exception ex)
            {
                DriverSetup.Logger.LogExceptionToFile(ex);
            }
        }

        #endregion

        #region previously in region name Optimizer_Preventive_BELNELIX_File_Corruption
        /// <summary>
        /// With a source chosen past index 0, shows the search panel at x 254 and hides the DSN
        /// button. Its y is 68 at tabOdbcDriverToolKitPos and 30 elsewhere. Index 0, or -1 when
        /// nothing is selected, shows the DSN button and moves the panel to 11,497 hidden.
        /// </summary>
        private void UpdateHelpPanelVisibility(object sender, EventArgs e)
        {
            if (cboSearchSource.SelectedIndex > 0)
            {
                if (tcTabMain.Location == tabOdbcDriverToolKitPos)
                {
                    pnlSearchTablesAndConnection.Location = new Point(144 + 110, 68);
                }
                else
                {
                    pnlSearchTablesAndConnection.Location = new Point(144 + 110, 30);
                }
                pnlSearchTablesAndConnection.Visible = true;
                pnlSearchTablesAndConnection.BringToFront();
                btnGetDSNList.Visible = false;
            }
            else
            {
                btnGetDSNList.Visible = true;
                btnGetDSNList.BringToFront();

                pnlSearchTablesAndConnection.Location = new Point(11, 497);
                pnlSearchTablesAndConnection.Visible = false;
            }
        }
        /// <summary>
        /// Each of the six link handlers passes its own fixed table string to DriverSetup.OpenFile
        /// and does nothing else.
        /// </summary>
        private void OpenLinkOne(object sender, EventArgs e)
        {
            DriverSetup.OpenFile(StringTable.StringAt888());
        }

        private void OpenLinkTwo(object sender, EventArgs e)
        {
            DriverSetup.OpenFile(StringTable.StringAt889());
        }
        private void OpenLinkThree(object sender, EventArgs e)
        {
            DriverSetup.OpenFile(StringTable.StringAt890());
        }

        private void OpenLinkFour(object sender, EventArgs e)
        {
            DriverSetup.OpenFile(StringTable.StringAt891());
        }

        private void OpenLinkFive(object sender, EventArgs e)
        {
            DriverSetup.OpenFile(StringTable.StringAt892());
        }

        private void OpenLinkSix(object sender, EventArgs e)
        {
            DriverSetup.OpenFile(StringTable.StringAt893());
        }

        /// <summary>
        /// True when the cached or freshly read build number is at least 341. Any build that passes
        /// this also passes the 333 threshold used for ranked rows.
        /// </summary>
        public bool EnableOptimizerFileCurruptionCheck()
        {
            return HasMinimumBuild(341);
        }

        /// <summary>
        /// Shows a progress message, then runs the file check only if the build is recent enough
        /// and VerifyOdbcConnection passes. A failed verify disables the four check buttons and
        /// hides the panel. The finally block empties txtResultCheckOptimizerFileCurruption on
        /// every exit, so text written there, including the error in the catch, is visible only
        /// while the method runs.
        /// </summary>
        private void RunOptimizerFileCheck(object sender, EventArgs e)
        {
            try
            {
                txtResultCheckOptimizerFileCurruption.Text = string.Format(StringTable.StringAt894(), StringTable.StringAt895());
                Application.DoEvents();

                if (EnableOptimizerFileCurruptionCheck())
                {
                    // The same DSN-based connection string is built from cboOptimizerDSNSource for
                    // both the verify and the check call.
                    if (!VerifyOdbcConnection(string.Format(DriverSetup.DsnConnectionFormat, cboOptimizerDSNSource.Text)))
                    {
                        MessageBox.Show(StringTable.StringAt896() + cboOptimizerDSNSource.Text + StringTable.StringAt897(), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        pnlOptimizerFileCurruption.Visible = false;
                        btnOptimizerCheckFileCurruption.Enabled = false;
                        btnDisableOptimizerCheckFileCurruption.Enabled = false;
                        btnEnableOptimizerCheckFileCurruption.Enabled = false;
                        btnDisableOptimizerCheckFileCurruptionPermanently.Enabled = false;
                        return;
                    }
                    pnlOptimizerFileCurruption.Visible = true;
                    pnlOptimizerFileCurruptionGrid.Visible = true;
                    CheckOptimizerFileCorruptionCheck(string.Format(DriverSetup.DsnConnectionFormat, cboOptimizerDSNSource.Text), txtOptimizerCheckFileCurruptionResult, lblOptimizerCheckFileCurruptionExtendedCallWarning);
                    pnlOptimizerFileCurruption.Visible = true;
                }
                else
                {
                    pnlOptimizerFileCurruption.Visible = false;
                    // Replaces a placeholder in the localized text with the selected DSN name
                    // before showing it.
                    MessageBox.Show(UiStrings.GetText8().Replace(StringTable.StringAt898(), cboOptimizerDSNSource.Text),UiStrings.MessageCaption(),MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } 

                // Runs after either branch. The early return on a failed verify exits before
                // reaching it.
                CloseOdbcConnection();

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                pnlOptimizerFileCurruption.Visible = false;

                txtResultCheckOptimizerFileCurruption.Text = DriverSetup.NormalizePath(ex.Message);
                MessageBox.Show(DriverSetup.NormalizePath(ex.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DriverSetup.Logger.LogExceptionToFile(ex);

            }
            finally
            {
                txtResultCheckOptimizerFileCurruption.Text = string.Empty;
            }
           
        }

        /// <summary>
        /// Rebuilds the DSN list from the registry. LocalMachine is read only when
        /// DriverSetup.UseCurrentUserHive is false, and CurrentUser is always read. The registry
        /// view matches the process bitness. Duplicates from both hives are kept. PrimaryDsnName is
        /// preselected only if present.
        /// </summary>
        private void PopulateDsnList()
        {
            cboOptimizerDSNSource.Items.Clear();
            List<string> lstSystemDSN = new List<string>();

            //Only Search on LocalMachine DSN if the user does not have the policy PolicyDisableSystemAccess
            if (!DriverSetup.UseCurrentUserHive)
            {
                lstSystemDSN.AddRange(GetUserDSN(RegistryHive.LocalMachine, Environment.Is64BitProcess ? RegistryView.Registry64 : RegistryView.Registry32));
            }

            lstSystemDSN.AddRange(GetUserDSN(RegistryHive.CurrentUser, Environment.Is64BitProcess ? RegistryView.Registry64 : RegistryView.Registry32));
            cboOptimizerDSNSource.Items.AddRange(lstSystemDSN.ToArray());

            cboOptimizerDSNSource.Sorted = true;
            if (cboOptimizerDSNSource.Items.Contains(DriverSetup.PrimaryDsnName))
            {
                cboOptimizerDSNSource.SelectedText = DriverSetup.PrimaryDsnName;
                cboOptimizerDSNSource.SelectedItem = DriverSetup.PrimaryDsnName;
            }
        }


        /// <summary>
        /// Returns false only when the first result row has a false flag and a blank
        /// corruption-check string. No open connection, no rows, or any other row content returns
        /// true. Convert.ToBoolean on the flag text accepts only True or False (any case), and
        /// anything else throws and is rethrown after closing conn1.
        /// </summary>
        private bool VerifyOdbcConnection(string strConnection)
        {
            try
            {
                OpenOdbcConnection(strConnection, pnlOdbcConnectionStatus);
                if (conn1 != null && conn1.State == ConnectionState.Open)
                {
                    using (OdbcCommand cmd = new OdbcCommand(StringTable.StringAt784(), conn1))
                    {
                        OdbcDataReader dreader = cmd.ExecuteReader();
                        //Load DataReader into our DataTable:
                        DataTable dtSample = new DataTable();

                        dtSample.Load(dreader);
                        if (dtSample != null && dtSample.Rows.Count > 0)
                        {
                            bool isRunSP = Convert.ToBoolean(dtSample.Rows[0][StringTable.StringAt785()].ToString());                          
                            // Stores the row's string in the strCheckForTableColumnCorruption
                            // field as a side effect, before the decision below uses it.
                            strCheckForTableColumnCorruption = dtSample.Rows[0][StringTable.StringAt786()].ToString();
                            if (!isRunSP && string.IsNullOrEmpty(strCheckForTableColumnCorruption.Trim()))
                            {
                                return false;
                            }
                        }

                    }
                }
                CloseOdbcConnection();
                return true;
            }
            catch (Exception)
            {
                CloseOdbcConnection();
                throw;
            }
        }

        /// <summary>
        /// BELNELIXBuildNumber is -1 until the build is first read and is cached after that, so later
        /// calls only compare. If the query fails, dtSample is set to null, the build stays -1, and
        /// the next call queries again.
        /// </summary>
        private bool HasMinimumBuild(int minimunBuildNumber)
        {
            try
            {
                if (BELNELIXBuildNumber == -1)
                {
                    // Reads the build through the DSN currently selected in cboOptimizerDSNSource,
                    // sharing conn1 with the other ODBC helpers.
                    OpenOdbcConnection(string.Format(DriverSetup.DsnConnectionFormat, cboOptimizerDSNSource.Text), pnlOdbcConnectionStatus);

                    if (conn1 != null && conn1.State == ConnectionState.Open)
                    {
                        using (OdbcCommand cmd = new OdbcCommand(StringTable.StringAt899(), conn1))
                        {

                            OdbcDataReader dreader = null;
                            DataTable dtSample = new DataTable();
                            try
                            {
                                dreader = cmd.ExecuteReader();
                                //Load DataReader into our DataTable:

                                dtSample.Load(dreader);
                            }
                            catch (Exception)
                            {
                                dtSample = null;
                            }
                           
                            if (dtSample != null && dtSample.Rows.Count > 0)
                            {
                                // The build is cached here even when it is below the minimum, so a
                                // later call with a lower threshold, such as 333 after 341,
                                // answers from the cache without querying.
                                BELNELIXBuildNumber = ToInt(dtSample.Rows[0][StringTable.StringAt742()].ToString());

                                if (BELNELIXBuildNumber >= minimunBuildNumber)
                                {
                                    return true;
                                }
                            }


                        }
                    }

                    CloseOdbcConnection();
                }
                else if (BELNELIXBuildNumber >= minimunBuildNumber)
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                // Hides the file-check panel before rethrowing, so a failed build query never
                // leaves the panel showing.
                pnlOptimizerFileCurruption.Visible = false;
                throw;
            }
        }

        #region region Menu Button Events
        /// <summary>
        /// Resets the file-check view: hides the panel, removes all grid rows and hides the rank
        /// column that LoadRankedRows makes visible.
        /// </summary>
        private void ClearResults(object sender, EventArgs e)
        {
            pnlOptimizerFileCurruption.Visible = false;
            dgvOptimizerFileCurruption.Rows.Clear();
            dgvOptimizerFileCurruption.Columns[StringTable.GetString682()].Visible = false;
        }

        private void HideCheckPanel()
        {
            txtOptimizerCheckFileCurruptionResult.Visible = false;
            lblOptimizerCheckFileCurruptionExtendedCallWarning.BackgroundImage = Resources._45disablebutton___gray;
        }

        private void RunSelectedQuery(object sender, EventArgs e)
        {
            // Runs DriverSetup.VersionQuery and sends its output to the query result box and
            // warning label.
            ExecuteOptimizerQuery(DriverSetup.VersionQuery, txtOptimizerQueryResult, lblOptimizerQueryWarning);
        }

        private void ForwardRefresh(object sender, EventArgs e)
        {
            // Forwards to the existing click handler with null sender and args, so that handler
            // must not rely on either.
            btnRefreshResults_Click(null, null);
        }

        private void ForwardSecondaryAction(object sender, EventArgs e)
        {
            btnRunSecondary_Click(null, null);
        }

        /// <summary>
        /// Closes conn1, shows the wait controls, then counts grid rows that are IndianRed and
        /// whose status cell is not one of three excluded values. A null status cell throws on
        /// ToString and the error is only logged. For example, 3 red rows with one excluded status
        /// give 2. A count above zero turns the wait controls off again, and the count is shown and
        /// logged.
        /// </summary>
        private void CountFlaggedRows()
        {
            try
            {
                CloseOdbcConnection();
                this.EnableDisableButtonControl(true, pnlOptimizerFileCurruptionWait, lblOptimizerFileCurruptionWaitMessage);

                int iInconsistenceCount = 0;
                for (int i = 0; i < dgvOptimizerFileCurruption.Rows.Count; i++)
                {
                    if (dgvOptimizerFileCurruption.Rows[i].Cells[StringTable.GetString702()].Value.ToString() != StringTable.GetString701()
                        && dgvOptimizerFileCurruption.Rows[i].Cells[StringTable.GetString702()].Value.ToString() != StringTable.StringAt900()
                        && dgvOptimizerFileCurruption.Rows[i].Cells[StringTable.GetString702()].Value.ToString() != StringTable.StringAt901()
                        && dgvOptimizerFileCurruption.Rows[i].DefaultCellStyle.BackColor == Color.IndianRed)
                    {
                        iInconsistenceCount += 1;
                    }
                }

                if (iInconsistenceCount > 0)
                {
                    this.EnableDisableButtonControl(false, pnlOptimizerFileCurruptionWait, lblOptimizerFileCurruptionWaitMessage);
                }
                lblFilterInconsistenceCount.Text = string.Format(StringTable.StringAt902(), iInconsistenceCount);
                pnlFilterInconsistenceCount.Visible = true;

                DriverSetup.Logger.WriteToLog(StringTable.StringAt903(), lblFilterInconsistenceCount.Text);

            }
            catch (Exception ex)
            {
                DriverSetup.Logger.LogExceptionToFile(ex);
            }

        }

        /// <summary>
        /// Checks every IndianRed row, ignoring the status exclusions that CountFlaggedRows
        /// applies, then applies the changes and hides the table in that order, so the apply sees
        /// the new checks first.
        /// </summary>
        private void MarkFlaggedRowsAndApply(object sender, EventArgs e)
        {
            try
            {

                DriverSetup.Logger.WriteToLog(StringTable.StringAt904(), string.Format(StringTable.StringAt905()));
                for (int i = 0; i < dgvOptimizerFileCurruption.Rows.Count; i++)
                {
                    if (dgvOptimizerFileCurruption.Rows[i].DefaultCellStyle.BackColor == Color.IndianRed)
                    {
                        dgvOptimizerFileCurruption.Rows[i].Cells[StringTable.GetString704()].Value = true;
                    }
                }

                btnApplyImmediately_Click(sender, e);
                btnHideInconsistenceTable_Click(sender, e);
            }
            catch (Exception ex)
            {
                DriverSetup.Logger.LogExceptionToFile(ex);
            }

        }

        private void ResetFlaggedSelection(object sender, EventArgs e)
        {
            // Forwards with null sender and args. ClearAllChecks ignores both.
            ClearAllChecks(null, null);
        }
        private void ForwardMarkFlagged(object sender, EventArgs e)
        {
            MarkFlaggedRowsAndApply(null, null);
        }
        /// <summary>
        /// When the build is at least 333, loads ranked rows through conn1. For each grid row it
        /// scans the result rows whose rank value is one of four listed values, in rank order. On a
        /// name match it checks the row and copies the rank into the hidden column, which is then
        /// shown.
        /// </summary>
        private void LoadRankedRows(object sender, EventArgs e)
        {
            try
            {
                if (EnabledFrequentlyUsedButtonFunctionality())
                {
                    OpenOdbcConnection(string.Format(DriverSetup.DsnConnectionFormat, cboOptimizerDSNSource.Text), pnlOdbcConnectionStatus);
                    if (conn1 != null && conn1.State == ConnectionState.Open)
                    {
                        using (OdbcCommand cmd = new OdbcCommand(StringTable.GetString681(), conn1))
                        {
                            OdbcDataReader dreader = cmd.ExecuteReader();
                            //Load DataReader into our DataTable:
                            DataTable dtSample = new DataTable();

                            dtSample.Load(dreader);
                            int iCounter = 0;
                            // The limit is a quarter of the result rows, using integer division.
                            // Because the test below uses <= and runs once per grid row, with 10
                            // result rows (limit 2) marking continues through whichever grid row
                            // takes the counter past 2.
                            int iMaxFrequentlyUsedCheckCount = dtSample.Rows.Count / 4;
                            if (dtSample != null && dtSample.Rows.Count > 0)
                            {
                                foreach (DataGridViewRow dgvRowMain in dgvOptimizerFileCurruption.Rows)
                                {
                                    if (iCounter <= iMaxFrequentlyUsedCheckCount)
                                    {
                                        // Filtering and sorting are redone for every grid row. The
                                        // OrderBy compares the column's raw objects, and the Where
                                        // keeps only four exact text values.
                                        foreach (DataRow row in dtSample.Select().OrderBy(d => d[StringTable.StringAt907()]).Where(d => d[StringTable.StringAt907()].ToString() == StringTable.hE() || d[StringTable.StringAt907()].ToString() == StringTable.StringAt909() || d[StringTable.StringAt907()].ToString() == StringTable.StringAt911() || d[StringTable.StringAt907()].ToString() == StringTable.StringAt913()).ToArray())
                                        {
                                            if (dgvRowMain.Cells[StringTable.GetString702()].Value.ToString() == row[StringTable.StringAt906()].ToString())
                                            {
                                                dgvRowMain.Cells[StringTable.GetString704()].Value = true;
                                                dgvRowMain.Cells[StringTable.GetString682()].Value = row[StringTable.StringAt907()].ToString();
                                                iCounter++;
                                            }
                                        }

                                    }
                                }
                            }
                            dgvOptimizerFileCurruption.Columns[StringTable.GetString682()].Visible = true;
                        }
                    }
                    CloseOdbcConnection();
                }
                else
                {
                    // Replaces the placeholder in the localized message with strSelectedDsn, not
                    // with the combo's current text.
                    MessageBox.Show(UiStrings.GetText9().Replace(StringTable.StringAt898(), strSelectedDsn), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } 
            }
            catch (Exception ex)
            {
                txtResultCheckOptimizerFileCurruption.Text = DriverSetup.NormalizePath(ex.Message);
                DriverSetup.Logger.LogExceptionToFile(ex);
            }


        }

        /// <summary>
        /// True when the build number is at least 333. Exceptions from the build query pass
        /// straight through to the caller.
        /// </summary>
        public bool EnabledFrequentlyUsedButtonFunctionality()
        {
            try
            {
                return HasMinimumBuild(333);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Unchecks every row through SetAllChecked and only logs a failure.
        /// </summary>
        private void ClearAllChecks(object sender, EventArgs e)
        {
            try
            {
                SetAllChecked(false);
            }
            catch (Exception ex)
            {
                DriverSetup.Logger.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Flips each row's checkbox. Convert.ToBoolean on a null object gives false, so an unset
        /// cell becomes checked.
        /// </summary>
        private void InvertCheckedRows(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvOptimizerFileCurruption.Rows.Count; i++)
                {
                    dgvOptimizerFileCurruption.Rows[i].Cells[StringTable.GetString704()].Value = !Convert.ToBoolean(dgvOptimizerFileCurruption.Rows[i].Cells[StringTable.GetString704()].Value);
                }
            }
            catch (Exception ex)
            {
                DriverSetup.Logger.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Sets the checkbox cell of every grid row to the same value. Errors are rethrown to the
        /// caller.
        /// </summary>
        private void SetAllChecked(bool isCheck)
        {
            try
            {
                for (int i = 0; i < dgvOptimizerFileCurruption.Rows.Count; i++)
                {
                    dgvOptimizerFileCurruption.Rows[i].Cells[StringTable.GetString704()].Value = isCheck;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Toggles the checkbox on a click in any data cell. Header clicks (row -1) and clicks in
        /// column 0 are ignored here. The cell value goes through ToString, so a null value throws
        /// and is only logged.
        /// </summary>
        private void ToggleRowCheckOnClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex > 0)
                {
                    dgvOptimizerFileCurruption.Rows[e.RowIndex].Cells[StringTable.GetString704()].Value = !Convert.ToBoolean(dgvOptimizerFileCurruption.Rows[e.RowIndex].Cells[StringTable.GetString704()].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                DriverSetup.Logger.LogExceptionToFile(ex);
            }
        }

        #endregion
        #endregion

        #region previously in region name Get SQLInfo
        /// <summary>
        /// Fills the section combo with thirteen fixed entries and selects the first.
        /// OnSectionChanged has no branch for that first entry, so selecting it leaves
        /// cboTestResult unchanged.
        /// </summary>
        private void PopulateSectionNames()
        {
            cboTestVariable.Items.Clear();
            List<string> list = new List<string>();
            list.Add(StringTable.StringAt908());
            list.Add(StringTable.StringAt909());
            list.Add(StringTable.StringAt910());
            list.Add(StringTable.StringAt911());
            list.Add(StringTable.StringAt912());
            list.Add(StringTable.StringAt913());
            list.Add(StringTable.StringAt914());
            list.Add(StringTable.StringAt915());
            list.Add(StringTable.StringAt916());
            list.Add(StringTable.StringAt917());
            list.Add(StringTable.StringAt918());
            list.Add(StringTable.StringAt919());
            list.Add(StringTable.StringAt920());
            cboTestVariable.Items.AddRange(list.ToArray());
            cboTestVariable.SelectedIndex = 0;
        }

        /// <summary>
        /// Maps the chosen section either to one of five sample-query loaders or to a fixed text in
        /// cboTestResult. Some branches also accept strings that PopulateSectionNames never adds.
        /// Text matching no branch changes nothing.
        /// </summary>
        private void OnSectionChanged(object sender, EventArgs e)
        {
            string section = cboTestVariable.Text;
            if (section != null)
            {
                if (section == StringTable.StringAt909())
                {
                    LoadSampleQueryOne(null, null);
                }
                else if (section == StringTable.StringAt910())
                {
                    LoadSampleQueryTwo(null, null);
                }
                else if (section == StringTable.StringAt913() || section == StringTable.StringAt921())
                {
                    LoadSampleQueryThree(null, null);
                }
                else if (section == StringTable.StringAt914() || section == StringTable.StringAt922())
                {
                    LoadSampleQueryFour(null, null);
                }
                else if (section == StringTable.StringAt925() || section == StringTable.StringAt915() || section == StringTable.StringAt924())
                {
                    LoadSampleQueryFive(null, null);
                }
                else if (section == StringTable.StringAt911())
                {
                    cboTestResult.Text = StringTable.StringAt928();
                }
                else if (section == StringTable.StringAt912())
                {
                    cboTestResult.Text = StringTable.StringAt929();
                }
                else if (section == StringTable.StringAt916() || section == StringTable.StringAt926())
                {
                    cboTestResult.Text = StringTable.StringAt930();
                }
                else if (section == StringTable.StringAt917())
                {
                    cboTestResult.Text = StringTable.StringAt931();
                }
                else if (section == StringTable.StringAt923() || section == StringTable.StringAt918())
                {
                    cboTestResult.Text = StringTable.StringAt932();
                }
                else if (section == StringTable.StringAt919() || section == StringTable.StringAt927())
                {
                    cboTestResult.Text = StringTable.StringAt933();
                }
                else if (section == StringTable.StringAt920())
                {
                    cboTestResult.Text = StringTable.StringAt934();
                }
            }
        }

        /// <summary>
        /// Lays out the controls without touching the splitter. Only AdjustSplitterOnResize moves
        /// the splitter first.
        /// </summary>
        private void ResizeLayoutHandler(object sender, EventArgs e)
        {
            LayoutControls();
        }
        #endregion
    }
}
