/*
 * Builds a ribbon group from three elements held in modUI: an execute button, the SCW toggle and a
 * schema viewer button. It sets their look, hooks up their events and adds them to the group.
 * Clicking execute runs one Invoice table pass. A "Working..." row goes into the MainForm sync
 * grid, and an Invoice object is filled from module-level connection and logging settings and
 * stored in ExecutingInstance. It then runs Update against the grid's controls, its Error3260 flag
 * is shown, and the object is closed and disposed. The toggle keeps modUI.SCW in step with its
 * state and swaps its icon.
 */
using Microsoft.VisualBasic;
using SELVETIA.My;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    /// <summary>
    /// The elements come from modUI rather than being created here, so the appearance and handlers
    /// set in the constructor are applied to those module-level objects.
    /// </summary>
    public class CustomCodeRibbonBarGroup : RadRibbonBarGroup
    {

        /// <summary>
        /// Backing field for ExecutingInstance; the attributes hide it from the debugger's variable
        /// view and tie it to the property name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ExecutingInstance")]
        private object _ExecutingInstance;

        /// <summary>
        /// All setup runs in the constructor, so the elements are configured and placed as soon as
        /// the group is created.
        /// </summary>
        public CustomCodeRibbonBarGroup()
        {
            Text = "";
            InitializeHandlers();
            modUI.ButtonElementExecuteCode.AccessibleDescription = "ExecuteCode";
            modUI.ButtonElementExecuteCode.AccessibleName = "ExecuteCode";
            modUI.ButtonElementExecuteCode.Name = "btnExecuteCode";
            modUI.ButtonElementExecuteCode.Image = My.Resources.Resources.Document_Settings;
            // The "\r\n" puts the second word of the caption on its own line beneath the first,
            // under the icon.
            modUI.ButtonElementExecuteCode.Text = "Execute\r\nCode";
            modUI.ButtonElementExecuteCode.ImageAlignment = ContentAlignment.TopCenter;
            modUI.ButtonElementExecuteCode.TextAlignment = ContentAlignment.BottomCenter;
            modUI.ButtonElementExecuteCode.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementExecuteCode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementExecuteCode.Enabled = true;
            modUI.ButtonElementExecuteCode.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // The lambda discards sender and args and calls ExecuteCode_Click, which takes no
            // parameters.
            modUI.ButtonElementExecuteCode.Click += (sender, e) => ExecuteCode_Click();
            modUI.CheckBoxElementSetSCW.AccessibleDescription = "SetSCW";
            modUI.CheckBoxElementSetSCW.AccessibleName = "SetSCW";
            modUI.CheckBoxElementSetSCW.Name = "SetSCW";
            modUI.CheckBoxElementSetSCW.Image = My.Resources.Resources.BringToFront;
            modUI.CheckBoxElementSetSCW.Text = "Set\r\nSCW";
            modUI.CheckBoxElementSetSCW.ImageAlignment = ContentAlignment.TopCenter;
            modUI.CheckBoxElementSetSCW.TextAlignment = ContentAlignment.BottomCenter;
            modUI.CheckBoxElementSetSCW.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.CheckBoxElementSetSCW.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.CheckBoxElementSetSCW.Enabled = true;
            // Subscribed directly, because the handler already has the event's signature.
            modUI.CheckBoxElementSetSCW.ToggleStateChanged += SetSCW_ToggleStateChanged;
            modUI.ButtonElementSchemaViewer.AccessibleDescription = "SchemaViewer";
            modUI.ButtonElementSchemaViewer.AccessibleName = "SchemaViewer";
            modUI.ButtonElementSchemaViewer.Name = "btnSchemaViewer";
            modUI.ButtonElementSchemaViewer.Image = My.Resources.Resources.Database_Refresh;
            modUI.ButtonElementSchemaViewer.Text = "Schema\r\nViewer";
            modUI.ButtonElementSchemaViewer.ImageAlignment = ContentAlignment.TopCenter;
            modUI.ButtonElementSchemaViewer.TextAlignment = ContentAlignment.BottomCenter;
            modUI.ButtonElementSchemaViewer.TextImageRelation = TextImageRelation.ImageAboveText;
            modUI.ButtonElementSchemaViewer.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            modUI.ButtonElementSchemaViewer.Enabled = true;
            modUI.ButtonElementSchemaViewer.Click += (sender, e) => SchemaViewer_Click();
            // Adds the three elements in this order; only what is added here appears in this
            // group.
            this.Items.AddRange(new Telerik.WinControls.RadItem[] { modUI.ButtonElementExecuteCode, modUI.CheckBoxElementSetSCW, modUI.ButtonElementSchemaViewer });
        }

        private void InitializeHandlers()
        {
        }

        /// <summary>
        /// Holds the object that ExecuteCode_Click is currently running, typed as object so any
        /// runner can be stored.
        /// </summary>
        internal virtual object ExecutingInstance
        {
            get
            {
                return _ExecutingInstance;
            }

            // Synchronized on an instance member locks on this object, so concurrent sets run one
            // at a time; the getter takes no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ExecutingInstance = value;
            }
        }

        /// <summary>
        /// Called from the button's Click event on the UI thread, so the form is blocked until
        /// Update returns, apart from messages pumped by DoEvents.
        /// </summary>
        internal void ExecuteCode_Click()
        {
            // This one name drives the grid row, the log file name and the Invoice's NameOfTable.
            string TableName = "Invoice";
            My.MyProject.Forms.MainForm.UcSync1.LoadGrid();
            // LoadGrid runs first so the placeholder row lands in the freshly loaded grid, showing
            // the deep-scan icon and "Working..." while the table is processed.
            My.MyProject.Forms.MainForm.UcSync1.gridData.Rows.Add("?", My.Resources.Resources.DeepScan16, TableName, "", "Working...", "?", 0, 0, 0, 0, "0");
            // Pumps pending messages so the new row is painted before the long Update call starts.
            Application.DoEvents();

            // Both filter values stay at DateTime.MinValue and are passed to Update unchanged.
            System.DateTime FilterDate = DateTime.MinValue;
            System.DateTime FilterTime = DateTime.MinValue;
            string BitFactoryLog = modCommon.ConvertSQLDateToIntegerWithHoursAndMinutes(DateAndTime.Now);
            // The name is the cleaned table name, an underscore, the time stamp from the previous
            // line and ".txt", giving "Invoice_<stamp>.txt".
            string BitFactoryLogFileName = modCommon.RemoveIllegalCharsFromFileName(TableName) + "_" + BitFactoryLog + ".txt";

            // The Invoice is configured entirely from module-level helpers, database objects and
            // MainForm controls before Update is called.
            Invoice oInvoice = new Invoice();
            oInvoice.CompanyName = modClassInitization.oBELNELIXHelper.ActiveCompanyName;
            oInvoice.NameOfTable = TableName;
            oInvoice.oODBC = modClassInitization.oBELNELIXHelper.oBELNELIX;
            oInvoice.VDBCNFileName = modClassInitization.oBELNELIXHelper.VDBCNFileName;
            oInvoice.oVDB = modDatabase.oVDB;
            oInvoice.BitFactoryLogFilePath = modLogging.ErrorLogFilePath;
            oInvoice.BitFactoryLogFileName = BitFactoryLogFileName;
            oInvoice.VerboseMessages = true;
            oInvoice.EventListBox = My.MyProject.Forms.MainForm.EventsList;
            oInvoice.AllowPerformDeepScan = true;
            oInvoice.SQLConnectionString = modDatabase._cnSQL;
            oInvoice.RecordCountThreshold = 50000;
            oInvoice.DeepScanImage = My.Resources.Resources.DeepScan16;
            oInvoice.DeepScanCompletedImage = My.Resources.Resources.information16;
            // Stored before Update so the running object can be reached through ExecutingInstance
            // while the pass is in progress.
            ExecutingInstance = oInvoice;
            // Passed by reference so Update can report a failure to open the recordset.
            bool FailedToOpenRecordset = false;
            oInvoice.Update(My.MyProject.Forms.MainForm.UcSync1.gridData, My.MyProject.Forms.MainForm.UcSync1.ucTableProgressBar, My.MyProject.Forms.MainForm.UcSync1.txtInserted, My.MyProject.Forms.MainForm.UcSync1.txtDeleted, My.MyProject.Forms.MainForm.UcSync1.rtbMessages, My.MyProject.Forms.MainForm.UcSync1.txtSQLRecords, My.MyProject.Forms.MainForm.UcSync1.txtRecordsScanned, My.MyProject.Forms.MainForm.UcSync1.txtErrors, ref FailedToOpenRecordset, FilterDate, FilterTime);

            // perform operations needed after dll update
            bool Error3260 = oInvoice.Error3260;
            // The flag is read after Update returns. The error box shows "3260" when the flag is
            // set and is emptied otherwise, which also clears any earlier value.
            if (Error3260 == true)
            {
                My.MyProject.Forms.MainForm.UcSync1.txtErrors.Text = "3260";
            }
            else
            {
                My.MyProject.Forms.MainForm.UcSync1.txtErrors.Text = "";
            }
            // Close comes before Dispose, and both come after the flag has been read.
            oInvoice.Close();
            oInvoice.Dispose();

            // Collects generation 0 only, then pumps messages so the grid shows its final state.
            GC.Collect(0);
            Application.DoEvents();
        }

        /// <summary>
        /// Clears modUI.SCW first so it ends true only in the On branch. Any other state, including
        /// Indeterminate, leaves it false and shows the BringToFront icon.
        /// </summary>
        internal void SetSCW_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            modUI.SCW = false;
            if (modUI.CheckBoxElementSetSCW.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                modUI.CheckBoxElementSetSCW.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                modUI.CheckBoxElementSetSCW.Image = My.Resources.Resources.Pin;
                modUI.SCW = true;
            }
            else
            {
                modUI.CheckBoxElementSetSCW.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                modUI.CheckBoxElementSetSCW.Image = My.Resources.Resources.BringToFront;
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Forwards straight to modSchemaViewer.ShowSchemaViewer.
        /// </summary>
        internal void SchemaViewer_Click()
        {
            modSchemaViewer.ShowSchemaViewer();
        }

        #region "CODE FOR THEME APPLICATION"
        /// <summary>
        /// Returning the base type lets themes defined for RadRibbonBarGroup style this subclass as
        /// well.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(RadRibbonBarGroup);
            }
        }
        #endregion
    }
}
