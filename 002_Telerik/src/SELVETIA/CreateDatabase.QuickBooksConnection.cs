using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using System.Diagnostics;
using System.Linq;

namespace SELVETIA
{
    public partial class CreateDatabase : UserControl
    {
        /// <summary>
        /// With ResetConnectionString true, Quickbooks is closed (when CloseQB is true) and the old connection object
        /// dropped before a new one is built; with false, an existing connection is kept as is.
        /// </summary>
        public void InitializeBELNELIX(bool ResetConnectionString = false, bool CloseQB = true)
        {
            if (ResetConnectionString)
            {
                if (CloseQB)
                    CloseQuickbooks();
                _BELNELIX = null;
            }

            if (_BELNELIX == null || ResetConnectionString == true)
            {
                // Replace our memory based dummy folder path with the actual program folder path for the running instance of TORVILIO 
                // Since I don't know the path for sure at application startup I change here at runtime.  
                if (Strings.InStr(modInstanceInfo.CompanyBELNELIXConnectionString, "OptimizerDBFolder=;", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    modInstanceInfo.CompanyBELNELIXConnectionString = Strings.Replace(modInstanceInfo.CompanyBELNELIXConnectionString, "OptimizerDBFolder=;", "OptimizerDBFolder=" + Application.StartupPath + @"\OPTIMIZER;", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
                }
                // Logging is set up on every newly created connection, so a reset connection logs
                // to the same error file.
                _BELNELIX = new DAL.BELNELIX { ConnectionString = modInstanceInfo.CompanyBELNELIXConnectionString };
                _BELNELIX.InitializeLogging(_ErrorLogFilePath);
            }
        }

        private void AuthorizeQB()
        {
            // This function is a workaround for the case where the QB company has gotten closed (so our BELNELIX connections start failing).
            // This function will close the QB process, then re-open it, which will re-open the company file.  
            // NOTE: don't call this function without explicit user authorization: otherwise the user could be doing important stuff in QB that would be lost!
            CloseQuickbooks();

            // Reopen the QB company, then wait to give QB time to get initialized.
            QBBOdbc.OpenCompanyFile(new ProcessStartInfo(modInstanceInfo.CompanyFileDFQ));

            if (WaitForQBToOpen(120))  // Wait up to 120 seconds for QB to open...
            {
                // Also set QB focus to that file, by opening it a second time!  
                try
                {
                    // Opening the file a second time can raise a prompt asking to switch files;
                    // declining it makes this call throw, which is tolerated so the wait result
                    // still counts as success.
                    Process.Start(GetCompanyName());
                    // Note: if user doesn't respond with 'yes' to the dialog that pops up ("Do you want to switch"), then
                    // InvalidOperationException will get thrown at this point, 'where the company name is not found'!    
                }
                catch (Exception ex)
                {
                    // No big deal; ignore it.
                }

                // Print the name of the QB company file, for debugging purposes
                GetCompanyName();
            }
        }

        private bool WaitForQBToOpen(int NumSecondsToWait = 120)
        {
            bool ret = false;

            // Give opening file to QB its fair shot - check every second for upto NumSecondsToWait seconds
            int ctrSec = 0;

            // See if the QB company file is open. Can't do that by looking for any open windows with titles of form "CompanyName.QBW - Intuit QuickBooks Desktop..."   because 
            // our BELNELIX DSN name uses the name of the .DFQ file instead (which is slightly different, e.g. 'blah.DFQ' vs 'blah (Custom v26.0).QBW - Intuit QuickBooks Desktop 2020')!
            // So another, better approach is to try to read a value with the BELNELIX connection string.
            while (!QBBOdbc.isDFQOpen(modInstanceInfo.CompanyFileDFQ))
            {
                System.Threading.Thread.Sleep(1000);
                ctrSec += 1;

                // Check if there's an open QB instance at all, by looking for any processes with enum_name QBW32.exe
                if (isQBRunning(ref activeCompanyName))
                {
                    Debug.WriteLine($"activeCompanyName: '{activeCompanyName}'");
                }
                else
                {
                    Debug.WriteLine($"QB isn't running after: {ctrSec} seconds");
                }

                // The check is strict, so the prompt first appears after NumSecondsToWait + 1
                // one-second polls; choosing Retry resets the counter and grants another full
                // interval, so the loop can run indefinitely while the user keeps retrying.
                if (ctrSec > NumSecondsToWait)
                {
                    MsgBoxResult msgret = Interaction.MsgBox("WARNING: It appears that the company file is not open in QuickBooks!\r\n" + string.Format("Do you wish to continue retrying for another {0} seconds, or do you want to quit and move on?", NumSecondsToWait), MsgBoxStyle.RetryCancel, "Confirm continue");
                    if (msgret == MsgBoxResult.Retry)
                    {
                        // reset timeout
                        ctrSec = 0;
                    }
                    else
                    {
                        // Get out of loop and return with 'false' set        
                        return ret;
                    }
                }
            }

            ret = true;
            return ret;
        }

        public static bool isQBRunning(ref string activeCompanyName)
        {
            // Quickbooks process has:
            //      ProcessName = QBW32
            //      MainWindowTitle = "Company01 - QuickBooks Desktop (no data) - Licensed Product"   

            // loop through the processlist
            string NameOfTitle = "";
            System.Diagnostics.Process CurrentProcess = null;

            // Find the name of the currently active company company
            activeCompanyName = "";
            // The process list is queried twice, so a process that starts or exits between the
            // calls can make the counted and iterated lists differ.
            if (Process.GetProcessesByName("QBW32").Count() > 0)
            {
                Process[] QBProcessList = Process.GetProcessesByName("QBW32");

                // Ex: "Company01 - Intuit QuickBooks Desktop, Licensed and Hosted"
                foreach (var currentProcess in QBProcessList)
                {
                    CurrentProcess = currentProcess;
                    NameOfTitle = CurrentProcess.MainWindowTitle;

                    // Only titles containing both " - " after the first character and "Intuit"
                    // yield a company name; for example "Company01 - Intuit QuickBooks Desktop"
                    // gives "Company01". Any other title leaves the name as set by an earlier
                    // process, or empty.
                    if (NameOfTitle.IndexOf(" - ") > 0 && NameOfTitle.IndexOf("Intuit") > 0)
                    {
                        activeCompanyName = NameOfTitle.Substring(0, NameOfTitle.IndexOf(" - ")).Trim();
                    }
                    else
                    {
                        NameOfTitle = "";
                    }

                    Debug.WriteLine("Opened QB: " + CurrentProcess.MainWindowTitle + ", isResponding: " + CurrentProcess.Responding.ToString());
                }
            }

            // if the CurrentProcess has been set, it means we found a QB process
            var ret = Microsoft.VisualBasic.Information.IsNothing(CurrentProcess) == false;

            return ret;
        }

        private void InitializeVistaDB()
        {
            if (oVDB == null)
                oVDB = new DAL.VistaDB { ConnectionString = Conversions.ToString(_VDBConnectionstring) };
        }

        public void Save()
        {
            // Nothing is saved without a display name, so no row is ever keyed on an empty company
            // name.
            if (Strings.Len(modInstanceInfo.CompanyDisplayName) == 0)
            {
                return;
            }

            string Sql = "";
            InitializeVistaDB();

            // An empty result means no row exists for this company yet; the row id is used to
            // choose between inserting and updating.
            string recordid = oVDB.DBLookup("id", "LastUsedConnection", "CompanyName = " + modDatabase.SQLText(modInstanceInfo.CompanyDisplayName), "");

            if (Operators.CompareString(recordid, "", false) == 0)
            {
                Sql = "INSERT INTO LastUsedConnection (CompanyName, CompanyFileName) VALUES ";
                Sql = Sql + "(";
                Sql = Sql + modDatabase.SQLText(modInstanceInfo.CompanyDisplayName);
                Sql = Sql + "," + modDatabase.SQLText(modInstanceInfo.CompanyFileDFQ);
                Sql = Sql + ")";
                oVDB.ExecuteQuery(Sql);
                // The new row's key is kept only on insert; the update branch leaves _CompanyID
                // unchanged.
                _CompanyID = oVDB.PKID;
            }
            else
            {
                Sql = "UPDATE LastUsedConnection SET ";
                Sql = Sql + "CompanyName = " + modDatabase.SQLText(modInstanceInfo.CompanyDisplayName);
                Sql = Sql + ",CompanyFileName = " + modDatabase.SQLText(modInstanceInfo.CompanyFileDFQ);

                // recordid is appended without quoting because it comes from the id column looked
                // up above.
                Sql = Sql + " WHERE id = " + recordid;
                oVDB.ExecuteNonQuery(Sql);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            MyRichTextBoxEx1.PrintRichTextContents();
        }

        private void txtDFQ_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke updates the shared file path, so Save and AuthorizeQB use whatever
            // text the box holds at the moment they run.
            modInstanceInfo.CompanyFileDFQ = txtDFQ.Text;
        }
    }
}
