/*
 * Holds the sync control's public events, its state properties and the build-and-bind cycle of its
 * status grid. ucSync_Load styles the header, prepares the grid and calls LoadGrid. LoadGrid puts
 * BuildDataTable and the data binding between GridLoadingEvents and GridLoadedEvents. Those two
 * set and clear _GridLoading, which the selection and size handlers check so that they stay quiet
 * while the grid is rebuilt. Grid handlers log any exception through modLogging and report it
 * through GridError instead of rethrowing it. Cell formatting colours the first row and the
 * column-4 cells according to their text, and RecordCount keeps the record label matched to the
 * row count.
 */
using BitFactory.Logging;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
namespace SELVETIA {
    public partial class ucSync : System.Windows.Forms.UserControl {

        /// <summary>
        /// Subscribers are stored in GetNextScheduledRunTimeEvent, and add and remove change that
        /// field without a lock, so handlers can be attached from any thread.
        /// </summary>
        public event GetNextScheduledRunTimeEventHandler GetNextScheduledRunTime {
            add {
                GetNextScheduledRunTimeEventHandler handler = GetNextScheduledRunTimeEvent;
                GetNextScheduledRunTimeEventHandler handler2;
                // Compare-and-swap loop: build the combined delegate from the snapshot and store
                // it only if the field still holds that snapshot. If another thread changed it
                // first, CompareExchange returns the newer value and the loop retries with it. For
                // example, two threads adding A and B at once end with A+B, not with one of them
                // lost.
                do {
                    handler2 = handler;
                    GetNextScheduledRunTimeEventHandler value2 = (GetNextScheduledRunTimeEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref GetNextScheduledRunTimeEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            // Removal uses the same retry loop, with Delegate.Remove in place of Combine. Removing
            // a handler that was never added leaves the list unchanged.
            remove {
                GetNextScheduledRunTimeEventHandler handler = GetNextScheduledRunTimeEvent;
                GetNextScheduledRunTimeEventHandler handler2;
                do {
                    handler2 = handler;
                    GetNextScheduledRunTimeEventHandler value2 = (GetNextScheduledRunTimeEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref GetNextScheduledRunTimeEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Same lock-free add and remove loop, kept on RebuildIndexesEvent.
        /// </summary>
        public event RebuildIndexesEventHandler RebuildIndexes {
            add {
                RebuildIndexesEventHandler handler = RebuildIndexesEvent;
                RebuildIndexesEventHandler handler2;
                do {
                    handler2 = handler;
                    RebuildIndexesEventHandler value2 = (RebuildIndexesEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref RebuildIndexesEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                RebuildIndexesEventHandler handler = RebuildIndexesEvent;
                RebuildIndexesEventHandler handler2;
                do {
                    handler2 = handler;
                    RebuildIndexesEventHandler value2 = (RebuildIndexesEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref RebuildIndexesEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Same compare-and-swap subscription, kept on SyncFinalizationEvent.
        /// </summary>
        public event SyncFinalizationEventHandler SyncFinalization {
            add {
                SyncFinalizationEventHandler handler = SyncFinalizationEvent;
                SyncFinalizationEventHandler handler2;
                do {
                    handler2 = handler;
                    SyncFinalizationEventHandler value2 = (SyncFinalizationEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref SyncFinalizationEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                SyncFinalizationEventHandler handler = SyncFinalizationEvent;
                SyncFinalizationEventHandler handler2;
                do {
                    handler2 = handler;
                    SyncFinalizationEventHandler value2 = (SyncFinalizationEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref SyncFinalizationEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Same compare-and-swap subscription, kept on ProgressChangedEvent.
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged {
            add {
                ProgressChangedEventHandler handler = ProgressChangedEvent;
                ProgressChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    ProgressChangedEventHandler value2 = (ProgressChangedEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref ProgressChangedEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                ProgressChangedEventHandler handler = ProgressChangedEvent;
                ProgressChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    ProgressChangedEventHandler value2 = (ProgressChangedEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref ProgressChangedEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Same compare-and-swap subscription, kept on ProgressResetEvent.
        /// </summary>
        public event ProgressResetEventHandler ProgressReset {
            add {
                ProgressResetEventHandler handler = ProgressResetEvent;
                ProgressResetEventHandler handler2;
                do {
                    handler2 = handler;
                    ProgressResetEventHandler value2 = (ProgressResetEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref ProgressResetEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                ProgressResetEventHandler handler = ProgressResetEvent;
                ProgressResetEventHandler handler2;
                do {
                    handler2 = handler;
                    ProgressResetEventHandler value2 = (ProgressResetEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref ProgressResetEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Same compare-and-swap subscription, kept on LogFileTruncatingEvent.
        /// </summary>
        public event LogFileTruncatingEventHandler LogFileTruncating {
            add {
                LogFileTruncatingEventHandler handler = LogFileTruncatingEvent;
                LogFileTruncatingEventHandler handler2;
                do {
                    handler2 = handler;
                    LogFileTruncatingEventHandler value2 = (LogFileTruncatingEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref LogFileTruncatingEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                LogFileTruncatingEventHandler handler = LogFileTruncatingEvent;
                LogFileTruncatingEventHandler handler2;
                do {
                    handler2 = handler;
                    LogFileTruncatingEventHandler value2 = (LogFileTruncatingEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref LogFileTruncatingEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Same compare-and-swap subscription, kept on CircularSyncCompletedEvent.
        /// </summary>
        public event CircularSyncCompletedEventHandler CircularSyncCompleted {
            add {
                CircularSyncCompletedEventHandler handler = CircularSyncCompletedEvent;
                CircularSyncCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    CircularSyncCompletedEventHandler value2 = (CircularSyncCompletedEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref CircularSyncCompletedEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                CircularSyncCompletedEventHandler handler = CircularSyncCompletedEvent;
                CircularSyncCompletedEventHandler handler2;
                do {
                    handler2 = handler;
                    CircularSyncCompletedEventHandler value2 = (CircularSyncCompletedEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref CircularSyncCompletedEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// True between GridLoadingEvents and GridLoadedEvents. GridData_SelectionChanged and
        /// GridData_SizeChanged return at once while it is set.
        /// </summary>
        public bool _GridLoading {
            get {
                var GridLoading = __GridLoading;
                return GridLoading;
            }

            set {
                __GridLoading = value;
            }
        }

        /// <summary>
        /// Table bound to gridData. BuildDataTable replaces it on every LoadGrid, so a caller
        /// holding the old reference keeps a table the grid no longer shows.
        /// </summary>
        public DataTable dtData {
            get {
                var _dtData = this._dtData;
                return _dtData;
            }

            set {
                this._dtData = value;
            }
        }

        internal bool AutoSyncWasCancelled {
            get {
                var _AutoSyncWasCancelled = this._AutoSyncWasCancelled;
                return _AutoSyncWasCancelled;
            }

            set {
                this._AutoSyncWasCancelled = value;
            }
        }

        internal int TotalSyncTimeInSeconds {
            get {
                var _TotalSyncTimeInSeconds = this._TotalSyncTimeInSeconds;
                return _TotalSyncTimeInSeconds;
            }

            set {
                this._TotalSyncTimeInSeconds = value;
            }
        }

        /// <summary>
        /// Count shown in lblRecordCount. It is set from the loaded table's row count and from the
        /// filtered row count.
        /// </summary>
        public int RecordCount {
            get {
                var _recordcount = this._recordcount;
                return _recordcount;
            }

            set {
                // The label is rewritten only when the value changes. Setting it to the count it
                // already holds leaves any other label text, such as "Idle...", in place.
                if (this._recordcount != value) {
                    this._recordcount = value;
                    lblRecordCount.Text = value + " Records";
                }
            }
        }

        /// <summary>
        /// Read-only here. _ProgressMax and _ProgressValue are only read in this code.
        /// </summary>
        public int ProgressMax {
            get {
                return _ProgressMax;
            }
        }

        public int ProgressValue {
            get {
                return _ProgressValue;
            }
        }

        internal bool isVerbose {
            get {
                var _isVerbose = this._isVerbose;
                return _isVerbose;
            }

            set {
                this._isVerbose = value;
            }
        }

        internal string LastRunTime {
            get {
                var _LastRunTime = this._LastRunTime;
                return _LastRunTime;
            }

            set {
                this._LastRunTime = value;
            }
        }

        // Event when the form loads
        public void ucSync_Load(object sender, EventArgs e) {
            // Uses the shared header colour from modUI. The text below uses Telerik's HTML-like
            // markup for font, colour and size.
            lblHeader.BackColor = modUI.FormHeaderRGB();
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>SELVETIA Synchronization Pending</span><span></html>";
            InitializeHandlers();
            // Sets the backing field directly, so the control always starts with verbose off.
            _isVerbose = false;
            modTelerikHelper.InitializeGridProperties(gridData, false, false);
            // Grid properties are set up before the first load, so the load binds to a grid that
            // is already configured.
            LoadGrid();
        }

        /// <summary>
        /// Raised by GridLoadingEvents with null event args, after the grid has been cleared.
        /// </summary>
        public event GridLoadingEventHandler GridLoading {
            add {
                GridLoadingEventHandler handler = GridLoadingEvent;
                GridLoadingEventHandler handler2;
                do {
                    handler2 = handler;
                    GridLoadingEventHandler value2 = (GridLoadingEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref GridLoadingEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                GridLoadingEventHandler handler = GridLoadingEvent;
                GridLoadingEventHandler handler2;
                do {
                    handler2 = handler;
                    GridLoadingEventHandler value2 = (GridLoadingEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref GridLoadingEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Raised last by GridLoadedEvents. Its args carry RecordCount, after formatting and
        /// selection of the first row.
        /// </summary>
        public event GridLoadedEventHandler GridLoaded {
            add {
                GridLoadedEventHandler handler = GridLoadedEvent;
                GridLoadedEventHandler handler2;
                do {
                    handler2 = handler;
                    GridLoadedEventHandler value2 = (GridLoadedEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref GridLoadedEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                GridLoadedEventHandler handler = GridLoadedEvent;
                GridLoadedEventHandler handler2;
                do {
                    handler2 = handler;
                    GridLoadedEventHandler value2 = (GridLoadedEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref GridLoadedEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Same compare-and-swap subscription, kept on GridDataChangedEvent.
        /// </summary>
        public event GridDataChangedEventHandler GridDataChanged {
            add {
                GridDataChangedEventHandler handler = GridDataChangedEvent;
                GridDataChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    GridDataChangedEventHandler value2 = (GridDataChangedEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref GridDataChangedEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                GridDataChangedEventHandler handler = GridDataChangedEvent;
                GridDataChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    GridDataChangedEventHandler value2 = (GridDataChangedEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref GridDataChangedEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Raised from GridData_SelectionChanged with the grid's own sender and args, and only
        /// outside loading when rows exist.
        /// </summary>
        public event GridSelectedRowChangedEventHandler GridSelectedRowChanged {
            add {
                GridSelectedRowChangedEventHandler handler = GridSelectedRowChangedEvent;
                GridSelectedRowChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    GridSelectedRowChangedEventHandler value2 = (GridSelectedRowChangedEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref GridSelectedRowChangedEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                GridSelectedRowChangedEventHandler handler = GridSelectedRowChangedEvent;
                GridSelectedRowChangedEventHandler handler2;
                do {
                    handler2 = handler;
                    GridSelectedRowChangedEventHandler value2 = (GridSelectedRowChangedEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref GridSelectedRowChangedEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        /// <summary>
        /// Raised from the catch blocks with error args built by modLogging.CreateErroArgs from the
        /// method name, the exception text, an empty string and SQL.
        /// </summary>
        public event GridErrorEventHandler GridError {
            add {
                GridErrorEventHandler handler = GridErrorEvent;
                GridErrorEventHandler handler2;
                do {
                    handler2 = handler;
                    GridErrorEventHandler value2 = (GridErrorEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref GridErrorEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }

            remove {
                GridErrorEventHandler handler = GridErrorEvent;
                GridErrorEventHandler handler2;
                do {
                    handler2 = handler;
                    GridErrorEventHandler value2 = (GridErrorEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref GridErrorEvent, value2, handler2);
                }
                while ((object)handler != handler2);
            }
        }

        public int ID {
            get {
                int id = _id;
                return id;
            }

            set {
                _id = value;
            }
        }

        public string ConnectionString {
            get {
                var _connectionstring = this._connectionstring;
                return _connectionstring;
            }

            set {
                this._connectionstring = value;
            }
        }

        private void BuildDataTable() {
            // Clears the property before the new table is built. Any reader between these two
            // lines sees null.
            dtData = null;
            // Ten columns in fixed order; EndTime is index 4 and ElapsedTime is index 5. Only
            // StatusImage is typed as Image, so times and counts are kept as text. The new table
            // has zero rows.
            dtData = new DataTable { Columns = { { "Hidden", typeof(string) }, { "StatusImage", typeof(Image) }, { "TableName", typeof(string) }, { "StartTime", typeof(string) }, { "EndTime", typeof(string) }, { "ElapsedTime", typeof(string) }, { "SQL", typeof(string) }, { "TotalRecords", typeof(string) }, { "RecordsInserted", typeof(string) }, { "RecordsDeleted", typeof(string) } } };
        }

        /// <summary>
        /// Order matters: clearing and the loading flag come first, then the new table is built and
        /// bound, and only then are the count, formatting and selection applied.
        /// </summary>
        public void LoadGrid() {
            try {
                GridLoadingEvents();
                BuildDataTable();
                gridData.DataSource = dtData;
                GridLoadedEvents();
            } catch (Exception ex) {
                // The entry names the failing method and includes the full exception text.
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                string s = "";
                // Only GridLoadedEvents clears _GridLoading and restores the cursor. This catch
                // path does neither, so both stay as GridLoadingEvents left them.
                GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), s, SQL));
            }
        }

        private void GridData_CellDoubleClick(object sender, GridViewCellEventArgs e) {
            try {
            } catch (Exception ex) {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                string s = "";
                GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), s, SQL));
            }
        }

        // Event handler for when the selection changes in the grid
        private void GridData_SelectionChanged(object sender, EventArgs e)
        {
            // Uses non-short-circuit |, so the row count is read even while loading. A grid with
            // zero rows also stops the event.
            if (_GridLoading | (gridData.Rows.Count == 0))
                return;
            try {
                // Forwards the original sender and args, so subscribers get the grid itself as
                // sender and not this control.
                GridSelectedRowChangedEvent?.Invoke(RuntimeHelpers.GetObjectValue(sender), e);
            } catch (Exception ex) {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                string s = "";
                GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), s, SQL));
            }
        }

        private void GridData_SizeChanged(object sender, EventArgs e) {
            // Same guard as selection changes: no resizing work while loading or on an empty grid.
            if (_GridLoading | (gridData.Rows.Count == 0))
                return;
            try {
                // The cast assumes the handler is wired to a RadGridView. Any other sender throws
                // InvalidCastException, which the catch below logs and reports.
                modTelerikHelper.GridSizeChanged((RadGridView)sender);
            } catch (Exception ex) {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                string s = "";
                GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), s, SQL));
            }
        }

        private void gridData_CellValidating(object sender, CellValidatingEventArgs e) {
            try {
            } catch (Exception ex) {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                string s = "";
                GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), s, SQL));
            }
        }

        private void gridData_CellValueChanged(object sender, GridViewCellEventArgs e) {
            try {
            } catch (Exception ex) {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                string s = "";
                GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), s, SQL));
            }
        }

        private void GridData_ViewCellFormatting(object sender, CellFormattingEventArgs e) {
            // Cell elements are reused as the grid scrolls, so earlier colours are cleared before
            // any new colour is applied.
            modTelerikHelper.ResetCellFormatting(e);
            // The first row is painted light green on black in every column. The column checks
            // below are never reached for it.
            if (e.RowIndex == 0) {
                modTelerikHelper.SetCellElementColor(e, Color.LightGreen, Color.Black);
                return;
            } else if (e.ColumnIndex == 4) // EndTime
                {
                // The comparisons use VB object equality with binary (case-sensitive) text
                // comparison. A cell holding either of these two strings turns green on white.
                if (Operators.ConditionalCompareObjectEqual(e.Row.Cells[4].Value, "BELNELIX...", false) || Operators.ConditionalCompareObjectEqual(e.Row.Cells[4].Value, "BELNELIX", false)) {
                    modTelerikHelper.SetCellElementColor(e, Color.Green, Color.White);
                    return;
                } else if (Operators.ConditionalCompareObjectEqual(e.Row.Cells[4].Value, "Failed", false)) {
                    // "Failed" in column 4 turns the cell red on white.
                    modTelerikHelper.SetCellElementColor(e, Color.Red, Color.White);
                    return;
                } else if (Operators.ConditionalCompareObjectEqual(e.Row.Cells[5].Value, "3260", false)) {
                    // Checks column 5 of the same row, not column 4. When that cell equals the
                    // string "3260", the EndTime cell is painted red even if its own text matches
                    // none of the cases.
                    modTelerikHelper.SetCellElementColor(e, Color.Red, Color.White);
                    return;
                } else if (Operators.ConditionalCompareObjectEqual(e.Row.Cells[4].Value, "DeepScan", false)) {
                    // DeepScan is gold on black. It is checked before the longer "DeepScan
                    // Preparing", but equality is exact, so the order does not matter.
                    modTelerikHelper.SetCellElementColor(e, Color.Gold, Color.Black);
                    return;
                } else if (Operators.ConditionalCompareObjectEqual(e.Row.Cells[4].Value, "DeepScan Preparing", false)) {
                    modTelerikHelper.SetCellElementColor(e, Color.MediumSeaGreen, Color.White);
                    return;
                } else {
                    // Any other value in column 4 keeps the reset formatting.
                    modTelerikHelper.ResetCellFormatting(e);
                    return;
                }
            } else
                modTelerikHelper.ResetCellFormatting(e);
        }

        private void GridData_ViewRowFormatting(object sender, RowFormattingEventArgs e) {
            // Every visible row is given the shared font from modTelerikHelper.
            e.RowElement.Font = modTelerikHelper.FontSegio11;
        }

        private void GridData_FilterChanged(object sender, GridViewCollectionChangedEventArgs e) {
            // After a filter change the label shows the filtered count. Through the RecordCount
            // setter, the label changes only if that count differs.
            RecordCount = modTelerikHelper.GetFilteredRowsCount(e);
        }

        private void gridData_ColumnChooserCreated(object sender, ColumnChooserCreatedEventArgs e) {
            // Gets the screen position of the root element's top-left corner; Point(0) is (0,0).
            var myPoint = gridData.ColumnChooser.GridRootElement.PointToScreen(new Point(0));
            int myPointx = myPoint.X;
            var s = gridData.ColumnChooser.GridRootElement.Size;
            // The chooser's left edge is placed at the right edge of that element. For example, an
            // origin at screen (100, 200) and a width of 600 put it at (700, 200). The checked
            // addition throws OverflowException if the sum exceeds the int range.
            int newX = checked(myPointx + s.Width);
            gridData.ColumnChooser.DesktopLocation = new Point(newX, myPoint.Y);
            // Manual start position makes the form use DesktopLocation rather than choosing its
            // own position.
            gridData.ColumnChooser.StartPosition = FormStartPosition.Manual;
            gridData.ColumnChooser.ColumnChooserControl.ColumnChooserElement.TextAlignment = ContentAlignment.MiddleLeft;
        }

        private void gridData_ColumnChooserItemElementCreating(object sender, ColumnChooserItemElementCreatingEventArgs e) {
            // Each chooser item's tooltip shows its column's header text.
            e.ItemElement.ToolTipText = e.Column.HeaderText;
        }

        private void GridLoadingEvents() {
            // The wait cursor stays until GridLoadedEvents restores the default.
            Cursor = Cursors.WaitCursor;
            // Unbinds the grid before clearing its rows, so the row collection is emptied with no
            // data source attached.
            gridData.DataSource = null;
            gridData.Rows.Clear();
            RecordCount = 0;
            // Written after RecordCount = 0, so it replaces any "0 Records" text the setter wrote.
            // If the new table is also empty, the later RecordCount = 0 changes nothing and
            // "Idle..." remains.
            lblRecordCount.Text = "Idle...";
            // Pumps pending messages so the cursor and label repaint. Handlers run here while
            // _GridLoading is still false, but the cleared grid's zero row count stops them.
            Application.DoEvents();
            // Set only after DoEvents, just before subscribers hear that loading has started.
            _GridLoading = true;
            GridLoadingEvent?.Invoke(this, null);
        }

        private void GridLoadedEvents() {
            // Restores the cursor set by GridLoadingEvents.
            Cursor = Cursors.Default;
            // Counts the rows of the newly built table. With a fresh table this is zero, so the
            // "Idle..." label stays when RecordCount was already zero.
            RecordCount = dtData.Rows.Count;
            FormatGridColumns();
            // Runs while _GridLoading is still true, so selecting the first row does not raise
            // GridSelectedRowChanged.
            modTelerikHelper.SelectFirstGridRow(gridData);
            // Lets the formatting and selection be processed before the flag is cleared, so the
            // events they cause still see loading as true.
            Application.DoEvents();
            _GridLoading = false;
            // The args take RecordCount after the update above, so subscribers get the row count
            // of the bound table.
            var LoadArgs = new GridLoadedEventArgs { RecordCount = RecordCount };
            GridLoadedEvent?.Invoke(this, LoadArgs);
        }
    }
}
