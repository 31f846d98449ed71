/*
 * Lets the user pick a company file, builds a BELNELIX driver connection string for it, reads the
 * company name through DAL.BELNELIX and records the name and file path in the LastUsedConnection
 * table of the local settings database. The Authorize button drives the chain SelectCompanyFile,
 * BuildQuickBooksConnectionString, GetCompanyName, which rebuilds the BELNELIX object and ends by
 * calling Save. When the lookup fails with an error containing "80040", AuthorizeQB kills any
 * QBW32 process, opens the file, waits for it and retries GetCompanyName. The form never closes
 * itself; the Close button and the end of AuthorizeQB only raise CloseClicked for the owner to
 * handle.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.ComponentModel;
using DAL;
using System.Security.Principal;
using System.Security.AccessControl;
using Microsoft.VisualBasic;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    public partial class Authorizer : Telerik.WinControls.UI.RadForm
    {

        public delegate void CloseClickedEventHandler(); // Define a new delegate type.
        public event CloseClickedEventHandler CloseClicked;

        // Variables
        private string DsnDelim;
        private DAL.BELNELIX _BELNELIX;
        private string _CompanyDisplayName;
        private string _CompanyFileDFQ;
        private string _CompanyBELNELIXConnectionString;
        private string _ErrorLogFilePath;
        private string _OPTFileLocation;

        public Authorizer()
        {

            InitializeComponent();

            DsnDelim = "|";
            // Starting as true makes the first GetCompanyName kill any running QBW32 process
            // before it builds the BELNELIX object.
            isAuthorized = true;
            _CompanyDisplayName = "";
            _CompanyFileDFQ = "";
            _CompanyBELNELIXConnectionString = "";
            _ErrorLogFilePath = "";

            _OPTFileLocation = "C:\\SELVETIA3\\OPTIMIZER";

            // Settings.db under the application folder; InitializeVistaDB converts this to the
            // connection string that Save uses.
            _VDBConnectionstring = Application.StartupPath + "\\Settings\\Settings.db";
        }

        private void btnAuthorize_Click(object sender, EventArgs e)
        {
            SelectCompanyFile();
        }

        private void SelectCompanyFile()
        {
            // Only a warning: a missing driver folder does not stop the file dialog from opening.
            if (!BELNELIXInstalled()) modTelerikHelper.ShowMessageBox(this, "BELNELIX Warning", "<html><span style=color:#0000FF;font-family:Arial;><size=10>It appears that you might not have the BELNELIX Drivers Installed<br>Please Ensure That You Have BELNELIX Installed.</span></html>", 400, 16, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);

            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();

            OpenFileDialog1.Title = "Select File";
            OpenFileDialog1.InitialDirectory = "C:\\";
            OpenFileDialog1.Filter = "All files (*.qbw)|*.qbw";
            OpenFileDialog1.FilterIndex = 2;
            OpenFileDialog1.RestoreDirectory = true;

            // On cancel nothing changes; on OK the chosen path replaces CompanyFileDFQ and the
            // whole lookup-and-save chain runs.
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _CompanyFileDFQ = OpenFileDialog1.FileName;
                BuildQuickBooksConnectionString();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CloseClicked is not null) CloseClicked();
        }

        // Methods
        public DAL.BELNELIX BELNELIX { get => _BELNELIX; set => _BELNELIX = value; }

        public string CompanyDisplayName { get => _CompanyDisplayName; set => _CompanyDisplayName = value; }
        public string CompanyFileDFQ { get => _CompanyFileDFQ; set => _CompanyFileDFQ = value; }
        public string CompanyBELNELIXConnectionString { get => _CompanyBELNELIXConnectionString; set => _CompanyBELNELIXConnectionString = value; }
        public string ErrorLogFilePath { get => _ErrorLogFilePath; set => _ErrorLogFilePath = value; }
        public string OPTFileLocation { get => _OPTFileLocation; set => _OPTFileLocation = value; }
        public bool BELNELIXInstalled()
        {
            // Installation is judged only by this fixed folder existing; the driver itself is not
            // probed.
            return System.IO.Directory.Exists("C:\\Program Files (x86)\\BELNELIX Driver for QuickBooks");
        }

        public void BuildQuickBooksConnectionString()
        {
            // The path is trimmed of surrounding spaces, and OptimizerDBFolder comes from
            // OPTFileLocation, so a value set through that property before this call is the one
            // used.
            CompanyBELNELIXConnectionString = "Driver={BELNELIX Driver for QuickBooks};DFQ=" + Strings.Trim(_CompanyFileDFQ) + ";SERVER=BELNELIX;" + "OptimizerDBFolder=" + _OPTFileLocation + ";OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y;OpenMode=F;OpenMode=OptimizerAllowDirtyReads=D;" + "IteratorChunkSize=20000";

            // Must follow the assignment above, because GetCompanyName rebuilds the BELNELIX
            // object from CompanyBELNELIXConnectionString.
            GetCompanyName();
        }

        public string GetCompanyName()
        {
            string functionReturnValue = "";
            // Either branch builds a fresh BELNELIX object for the current file. Only an
            // authorized lookup kills any running QBW32 process first.
            if (isAuthorized)
            {
                InitializeBELNELIX(true, true);
            }
            else
            {
                InitializeBELNELIX(true, false);
            }

            string htmlMessage = "";

            try
            {
                // An empty result changes neither isAuthorized nor _CompanyDisplayName, so
                // whatever name was already held is returned and saved.
                htmlMessage = _BELNELIX.DBLookup("CompanyName", "Company", "", "", true);
                if (htmlMessage != "")
                {
                    isAuthorized = true;
                    _CompanyDisplayName = htmlMessage;
                }
            }
            catch (Exception ex)
            {
                // A failed lookup leaves no display name, so the previous company's name is not
                // saved with this file. Only errors whose message contains "80040" mark the file
                // as unauthorized; any other failure leaves isAuthorized unchanged.
                _CompanyDisplayName = "";
                if (Strings.InStr(ex.Message, "80040", Constants.vbBinaryCompare) > 0)
                {
                    isAuthorized = false;
                }
            }
            
            // GetCompanyName and AuthorizeQB call each other: if the retried lookup again fails
            // with "80040", another AuthorizeQB round starts, and each round ends by raising
            // CloseClicked.
            if (!isAuthorized) {
                AuthorizeQB();
            }
                
            functionReturnValue = _CompanyDisplayName;
            // Save returns without writing when the display name is empty.
            Save();
            return functionReturnValue;
        }

        public void CloseQuickbooks()
        {
            Process myProcess = null;
            try
            {
                // Every process named QBW32 is killed; any exception is swallowed and also ends
                // the loop at that process.
                foreach (var myProcess_loopVariable in Process.GetProcessesByName("QBW32"))
                {
                    myProcess = myProcess_loopVariable;
                    myProcess.Kill();
                }
            }
            catch (Win32Exception ex)
            {
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// With ResetConnectionString true, the program is closed when CloseQB is true.
        /// </summary>
        public void InitializeBELNELIX(bool ResetConnectionString = false, bool CloseQB = true)
        {
            // A reset always discards the current object so the block below builds a new one;
            // without a reset an existing object is kept as it is.
            if (ResetConnectionString)
            {
                if (CloseQB)
                    CloseQuickbooks();
                _BELNELIX = null;
            }

            if (_BELNELIX is null || ResetConnectionString)
            {
                Authorizer authorizerVariable = this;
                var withBlock = new DAL.BELNELIX();
                withBlock.ConnectionString = _CompanyBELNELIXConnectionString;
                authorizerVariable._BELNELIX = withBlock;
                // Logging is set up only when a new object is built, using ErrorLogFilePath as it
                // stands at that moment.
                _BELNELIX.InitializeLogging(_ErrorLogFilePath);
            }
        }

        private void AuthorizeQB()
        {
            // Kills any running instance so the file opens in a fresh process started through
            // QBBOdbc.OpenCompanyFile.
            CloseQuickbooks();
            QBBOdbc.OpenCompanyFile(new ProcessStartInfo(_CompanyFileDFQ));
            // The company name is read again only if the file is reported open; either way the
            // process is killed afterwards and CloseClicked is raised.
            if (WaitForQBToOpen(20))
            {
                GetCompanyName();
            }

            CloseQuickbooks();
            if (CloseClicked is not null)
            {
                CloseClicked();
            }
        }

        private string activeCompanyName;
        private bool isAuthorized;
        private bool WaitForQBToOpen(int NumSecondsToWait = 20)
        {
            bool retval = false;
            int retryCount = 0;
            MsgBoxResult retMessage = 0;

            // Polls once a second until QBBOdbc reports the file open; a file already open on the
            // first check returns true without sleeping.
            while (!(QBBOdbc.isDFQOpen(_CompanyFileDFQ)))
            {
                System.Threading.Thread.Sleep(1000);
                retryCount += 1;

                // This process check only writes debug output; it has no effect on when the loop
                // ends.
                if (isQBRunning(ref activeCompanyName))
                {
                    Debug.WriteLine("activeCompanyName: '" + activeCompanyName + "'");
                }
                else
                {
                    Debug.WriteLine("QB isn't running after: " + retryCount + " seconds");
                }

                // With the default 20 the prompt appears after the 21st failed check, about 21
                // seconds in; Retry resets the count for another round and Cancel returns false.
                if (retryCount > NumSecondsToWait)
                {
                    retMessage = Interaction.MsgBox("WARNING: It appears that the company file is not open in QuickBooks!" + "\r\n" + string.Format("Do you wish to continue retrying for another {0} seconds, or do you want to quit and move on?", NumSecondsToWait), MsgBoxStyle.RetryCancel, "Confirm continue");
                    if (retMessage == MsgBoxResult.Retry)
                    {
                        retryCount = 0;
                    }
                    else
                    {
                        return retval;
                    }
                }
            }

            retval = true;
            return retval;
        }

        public static bool isQBRunning(ref string activeCompanyName)
        {
            string title = "";


            Process myProcess = null;
            activeCompanyName = "";
            if (Process.GetProcessesByName("QBW32").Count() > 0)
            {
                foreach (var myProcess_loopVariable in Process.GetProcessesByName("QBW32"))
                {
                    myProcess = myProcess_loopVariable;
                    title = myProcess.MainWindowTitle;

                    // For a title "ABC Co - Company - ..." that also contains the marker text
                    // later on, the part before the first " - " gives "ABC Co"; a separator at
                    // position 0 or a missing marker leaves the name as it was. With several
                    // processes the last matching title wins.
                    if (title.IndexOf(" - ") > 0 && title.IndexOf("Intuit") > 0)
                    {
                        activeCompanyName = title.Substring(0, title.IndexOf(" - ")).Trim();
                    }
                    else
                    {
                        title = "";
                    }

                    Debug.WriteLine("Opened QB: " + myProcess.MainWindowTitle + ", isResponding: " + myProcess.Responding);


                }
            }



            // True when at least one QBW32 process was seen, whether or not a company name was
            // read from its title.
            return !Information.IsNothing(myProcess);
        }

        private DAL.VistaDB oVDB = null;
        private object _VDBConnectionstring;
        /// <summary>
        /// Created once and reused by later Save calls.
        /// </summary>
        private void InitializeVistaDB()
        {
            if (oVDB is null)
            {
                Authorizer authorizerVariable = this;
                var withBlock = new DAL.VistaDB();
                withBlock.ConnectionString = System.Convert.ToString(_VDBConnectionstring);
                authorizerVariable.oVDB = withBlock;
            }
        }

        public void Save()
        {
            if (_CompanyDisplayName == "")
                return; // can't do anything if data not there

            string vSQL = "";
            InitializeVistaDB();
            // Rows are matched by company name, so the same company chosen from another file
            // updates its row with the new path instead of adding a second one.
            string LastSettingID = oVDB.DBLookup("id", "LastUsedConnection", "CompanyName = " + modDatabase.SQLText(_CompanyDisplayName), "");
            if (LastSettingID == "") // insert
            {
                vSQL = "INSERT INTO LastUsedConnection (CompanyName, CompanyFileName) VALUES ";
                vSQL += ("(");
                vSQL += (modDatabase.SQLText(_CompanyDisplayName));
                vSQL += ("," + modDatabase.SQLText(CompanyFileDFQ));
                vSQL += (")");
            }
            else // update
            {
                vSQL = "UPDATE LastUsedConnection SET ";
                vSQL += ("CompanyName = " + modDatabase.SQLText(_CompanyDisplayName));
                vSQL += ",CompanyFileName = " + modDatabase.SQLText(CompanyFileDFQ);
                vSQL += "WHERE id = " + LastSettingID;
            }

            oVDB.ExecuteNonQuery(vSQL);
        }
    }
}
