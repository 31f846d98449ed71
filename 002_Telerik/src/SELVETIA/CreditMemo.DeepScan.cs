/*
 * Rebuilds the CreditMemo SQL table from the source rows in a "deep scan": the destination table
 * is emptied first, then the source is read date window by date window and each row is written
 * back with its own INSERT statement. PerformDeepScan drives the whole run and relies on class
 * state shared with other parts of the partial class: _QBFromDate and _QBToDate mark the current
 * window, _QBSelect and _QBWhere carry the query that GetQuickBooksData runs, and _QBDataTable
 * holds the rows fetched for the current window. The window start moves forward after every pass,
 * including passes that throw, so the loop moves through the whole date range even when single
 * windows fail. Progress is shown on the caller's grid row, progress bar and text boxes, and
 * Application.DoEvents keeps the form responsive because all the work runs on the caller's thread.
 * The enums supply the date-format choices for ConvertDateToQBDateString and the cell choices for
 * UpdateGridRow.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace SELVETIA
{
    public partial class CreditMemo: System.IDisposable
    {

        #region enums
        /// <summary>
        /// Chooses the text layout ConvertDateToQBDateString produces; the window filter below
        /// always asks for DateTimeStamp.
        /// </summary>
        public enum DateFormatStyle
        {
            StandardDate,
            DateTimeStamp
        }
        /// <summary>
        /// Chooses which time of day ConvertDateToQBDateString attaches to a date; the window
        /// filter uses BeginningOfDay for its lower bound and EndOfDay for its upper bound, so both
        /// boundary days are covered whole.
        /// </summary>
        public enum BeginingOrEndingOfDay
        {
            BeginningOfDay,
            EndOfDay,
            ExactTimeDate
        }
        /// <summary>
        /// Picks the cell of the table's status row that UpdateGridRow writes; this method writes
        /// TotalRecords, SQL, RecordsInserted and EndTime.
        /// </summary>
        private enum GridFields
        {
            Hidden,
            StatusImage,
            TableName,
            StartTime,
            EndTime,
            ElapsedTime,
            SQL,
            TotalRecords,
            RecordsInserted,
            RecordsDeleted
        }
        private enum dbSource
        {
            Quickbooks,
            QBMirror
        }
        private enum SchemaColumns
        {
            COLUMN_NAME,
            ORDINAL_POSITION,
            COLUMN_DEFAULT,
            IS_NULLABLE,
            DATA_TYPE,
            CHARACTER_MAXIMUM_LENGTH,
            NUMERIC_PRECISION,
            NUMERIC_SCALE
        }
        #endregion


        #region Communicate to the UI




        #region Deep Scan Routines

        /// <summary>
        /// orgvTableLastStatus and pbMinor are plain objects reached through late binding, so their
        /// Rows, "value1" and Maximum members are resolved at run time and a missing member throws
        /// only when that line runs. DeepScanOccurred is set to true by reference before any data
        /// is read, so the caller sees true even when the scan later stops early. When
        /// OverrideDateTo is true and the source holds 60000 rows or fewer, the whole range is read
        /// in one pass; otherwise it is read in windows of DaysBack days.
        /// </summary>
        public void PerformDeepScan(object orgvTableLastStatus, object pbMinor, TextBox txtInserted, TextBox txtDeleted, RichTextBox rtbMessages, TextBox txtSQLRecords, TextBox txtRecordsScanned, TextBox txtErrors, ref bool DeepScanOccurred, DateTime DateFrom = default(DateTime), DateTime DateTo = default(DateTime), bool OverrideDateTo = false)
        {
            string SQLInsertStatement = "";
            string sql = "";
            string selveTia = "";
            string SQLDelete = "";
            string orderBy = " ORDER BY TimeCreated, TimeModified";
            string CreatedDateFieldName = "TimeCreated";
            int SQLInsertStatementCount = 0;
            int NumberOfSQLErrors = 0;
            int RecordsInserted = 0;
            int numberOfRecordsthatWereDeleted = 0;
            int TotalRecordsInserted = 0;
            double deepscanPercentage = 0;
            int errorCount = 0;
            // Reads the row count of the status grid through late binding; if orgvTableLastStatus
            // has no Rows member this throws before the destination table is touched.
            int LastStatusCount = Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(orgvTableLastStatus, null, "Rows", new object[0], null, null, null), null, "Count", new object[0], null, null, null));
            int qbTableRecordCount = 0;


            CreatedDateFieldName = "TimeCreated";


            // One connection wrapper serves every INSERT of the run; its Errors collection is what
            // the row loop checks after each statement.
            DAL.SQLServer sqlServer = new DAL.SQLServer();
            sqlServer.ConnectionString = _SQLConnectionString;
            sqlServer.InitializeLogging(_BitFactoryLogFilePath);

            // Deleted-transaction rows are ordered by deletion time instead of modification time;
            // every other table uses TimeCreated, TimeModified.
            if (_NameOfTable == "TxnDeleted")
            {
                orderBy = " ORDER BY TimeCreated, TimeDeleted";
            }

            _InstanceAction = "DeepScan Function Executing On Table ";

            UpdateEventListBox(_InstanceAction);
            // The destination table is emptied before anything is fetched, so the scan rebuilds it
            // from nothing; a run that returns early leaves only the rows written up to that
            // point.
            DeleteAllRecordsFromSQLTable();
            DeepScanOccurred = true;




            // _DeepScanDaysBack is the window length in days used when the range is split into
            // windows.
            _DeepScanDaysBack = DaysBack;
            // The first fetch gives the source row count kept in qbTableRecordCount, which the
            // single-window mode below uses to decide whether a refetch is needed;
            // _QBTotalRecordCount, shown in the grid on the next line, is read after this call
            // returns.
            qbTableRecordCount = GetQuickBooksData();
            UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.TotalRecords, Conversions.ToString(_QBTotalRecordCount));
            DateTime TheEndDate = _QBToDate;

            // The loop end is one day past _QBToDate. For example, with _QBToDate on day E the
            // loop keeps going while the window start is on or before day E+1.
            TheEndDate = DateAndTime.DateAdd(DateInterval.Day, 1d, TheEndDate);

            // _QBFromDate is moved forward at the bottom of each pass. A pass that throws before
            // that point moves it forward in its catch, so the loop goes on to the next window.
            while (DateTime.Compare(Conversions.ToDate(_QBFromDate), TheEndDate) <= 0)
            {
                // The window start as it was when the pass began; the catch below compares against
                // it to tell whether the pass already moved the window forward before it failed.
                string windowFrom = Conversions.ToString(_QBFromDate);
                // The grid is refreshed at the top of every pass, so it shows the counts left by
                // the previous window while the next one loads.
                UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
                UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.RecordsInserted, Conversions.ToString(RecordsInserted));
                try
                {
                    try
                    {
                        try
                        {
                            // A failure to write this status cell is ignored on purpose so that a
                            // grid problem cannot stop the scan.
                            UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.EndTime, "DeepScan");
                        }
                        catch (Exception ex)
                        {
                        }
                        // Example: with OverrideDateTo false every pass is windowed; with
                        // OverrideDateTo true and 75000 source rows the run is still windowed,
                        // while with 40000 rows one window ends at TheEndDate and the loop runs
                        // one pass.
                        bool TooManyRecordsToProcess;
                        if (OverrideDateTo)
                            TooManyRecordsToProcess = _QBTotalRecordCount > 60000;
                        else
                            TooManyRecordsToProcess = true;
                        // The window end is the start plus _DeepScanDaysBack days. For example, a
                        // start on day D with 30 days back gives an end on D+30, and the bottom of
                        // the pass then moves the next start to D+31.
                        if (TooManyRecordsToProcess)
                            _QBToDate = DateAndTime.DateAdd(DateInterval.Day, _DeepScanDaysBack, Conversions.ToDate(_QBFromDate));
                        else
                            _QBToDate = TheEndDate;
                        // Only tables with a TimeModified field get a date filter; the source
                        // filter covers the window from the start of its first day to the end of
                        // its last day, while _SQLWhere has only a lower bound taken from
                        // _SQLFromDate.
                        if (TableHasTimeModifiedField(_NameOfTable))
                        {
                            //Need to get records from the last time we were here to now, so 
                            //that records to be deleted will not be out of batch 
                            _SQLWhere = " WHERE " + CreatedDateFieldName + " >= '" + _SQLFromDate + " 00:00:00.000'";
                            _QBWhere = " WHERE " + CreatedDateFieldName + " >= " + ConvertDateToQBDateString(Conversions.ToDate(_QBFromDate), BeginingOrEndingOfDay.BeginningOfDay, DateFormatStyle.DateTimeStamp) + " and " + CreatedDateFieldName + " <= " + ConvertDateToQBDateString(_QBToDate, BeginingOrEndingOfDay.EndOfDay, DateFormatStyle.DateTimeStamp);
                        }
                        else
                        {
                            //This wont work unless the table has a TimeModified field
                            orderBy = "";
                        }
                        // The select is rebuilt from _SQLSelectOriginal on every pass, so the
                        // WHERE and ORDER BY of one window are never appended to those of the one
                        // before.
                        selveTia = _SQLSelectOriginal;
                        _QBSelect = selveTia;
                        _QBSelect = _QBSelect + _QBWhere + orderBy;
                        // Memory is collected before each fetch because the previous window's rows
                        // were released at the bottom of the last pass.
                        GCCollect();
                        // In windowed mode every pass fetches its window. In override mode with
                        // one window, a refetch happens only while the loaded table holds fewer
                        // rows than the source total and fewer than _RecordCountThreshold plus 10000.
                        if (!OverrideDateTo || _QBTotalRecordCount > 60000)
                        {
                            // While the fetch runs the EndTime cell shows a marker string; it is
                            // put back to "DeepScan" once the rows are in.
                            UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.EndTime, "BELNELIX");
                            GetQuickBooksData();
                        }
                        else if ((_QBDataTable == null) || ((_QBDataTable.Rows.Count < qbTableRecordCount)
                            && (_QBDataTable.Rows.Count < (_RecordCountThreshold + 10000))))
                        {
                            // A failed refetch here is only logged; the checks below then work
                            // with whatever _QBDataTable holds.
                            try
                            {
                                GetQuickBooksData();
                            }
                            catch (Exception ex)
                            {
                                WriteToLogFile(System.Reflection.MethodInfo.GetCurrentMethod().ToString(), ex.ToString());
                            }
                        }


                        // With no rows table the method returns at once: the window is not moved
                        // forward, the closing summary is skipped and _PerformingDeepScan is left
                        // as it was.
                        if (_QBDataTable == null)
                        {
                            UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.EndTime, "DSTL");
                            return;
                        }
                        else
                            UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.EndTime, "DeepScan");
                        try
                        {
                            // The extra "SQL" column is added to the fetched table; if a column
                            // with that name already exists, Add throws and the error is only
                            // logged, so processing goes on.
                            _QBDataTable.Columns.Add("SQL", typeof(string));
                        }
                        catch (Exception ex)
                        {
                            WriteToLogFile(System.Reflection.MethodInfo.GetCurrentMethod().ToString(), ex.ToString());
                        }

                        // The progress bar is reset to zero and sized to this window's row count,
                        // so it restarts with every window rather than showing progress over the
                        // whole run.
                        _QBTableRecordCount = _QBDataTable.Rows.Count;
                        SQLInsertStatementCount = 0;
                        NewLateBinding.LateSet(pbMinor, null, "value1", new object[]
                        {
                        0
                        }, null, null);
                        NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[]
                        {
                        _QBDataTable.Rows.Count
                        }, null, null);
                        _InstanceAction = "Inserting " + Conversions.ToString(_QBTableRecordCount) + " Record(s) into " + RemoveBracesFromTableName();
                        UpdateEventListBox(_InstanceAction);
                        if (_QBDataTable == null)
                        {
                            return;
                        }

                        txtRecordsScanned.Text = Conversions.ToString(0);
                        // The scanned box shows the size of the current window, not a running
                        // total; the final line of the method replaces it with the source total.
                        txtRecordsScanned.Text = Conversions.ToString(_QBTableRecordCount);

                        try
                        {

                            // Each source row becomes one INSERT executed on its own; there is no
                            // batch or transaction, so rows written before a failure stay in the
                            // table.
                            foreach (DataRow dr in _QBDataTable.Rows)
                            {
                                // The target is always [CreditMemo], whatever _NameOfTable holds.
                                // The column list and the value list below must stay in the same
                                // order: the two-digit tags pair each column with its value, 86 of
                                // each from 00 to 85, and adding or moving a field means changing
                                // both lists.
                                SQLInsertStatement = "INSERT INTO [CreditMemo] ";
                                SQLInsertStatement = SQLInsertStatement + "( ";
                                SQLInsertStatement = SQLInsertStatement + "[TxnID], "; //00
                                SQLInsertStatement = SQLInsertStatement + "[TimeCreated], "; //01
                                SQLInsertStatement = SQLInsertStatement + "[TimeModified], "; //02
                                SQLInsertStatement = SQLInsertStatement + "[EditSequence], "; //03
                                SQLInsertStatement = SQLInsertStatement + "[TxnNumber], "; //04
                                SQLInsertStatement = SQLInsertStatement + "[CustomerRefListID], "; //05
                                SQLInsertStatement = SQLInsertStatement + "[CustomerRefFullName], "; //06
                                SQLInsertStatement = SQLInsertStatement + "[ClassRefListID], "; //07
                                SQLInsertStatement = SQLInsertStatement + "[ClassRefFullName], "; //08
                                SQLInsertStatement = SQLInsertStatement + "[ARAccountRefListID], "; //09
                                SQLInsertStatement = SQLInsertStatement + "[ARAccountRefFullName], "; //10
                                SQLInsertStatement = SQLInsertStatement + "[TemplateRefListID], "; //11
                                SQLInsertStatement = SQLInsertStatement + "[TemplateRefFullName], "; //12
                                SQLInsertStatement = SQLInsertStatement + "[TxnDate], "; //13
                                SQLInsertStatement = SQLInsertStatement + "[TxnDateMacro], "; //14
                                SQLInsertStatement = SQLInsertStatement + "[RefNumber], "; //15
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressAddr1], "; //16
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressAddr2], "; //17
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressAddr3], "; //18
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressAddr4], "; //19
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressAddr5], "; //20
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressCity], "; //21
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressState], "; //22
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressProvince], "; //23
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressCounty], "; //24
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressPostalCode], "; //25
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressCountry], "; //26
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressNote], "; //27
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressBlockAddr1], "; //28
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressBlockAddr2], "; //29
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressBlockAddr3], "; //30
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressBlockAddr4], "; //31
                                SQLInsertStatement = SQLInsertStatement + "[BillAddressBlockAddr5], "; //32
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressAddr1], "; //33
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressAddr2], "; //34
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressAddr3], "; //35
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressAddr4], "; //36
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressAddr5], "; //37
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressCity], "; //38
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressState], "; //39
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressProvince], "; //40
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressCounty], "; //41
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressPostalCode], "; //42
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressCountry], "; //43
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressNote], "; //44
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressBlockAddr1], "; //45
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressBlockAddr2], "; //46
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressBlockAddr3], "; //47
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressBlockAddr4], "; //48
                                SQLInsertStatement = SQLInsertStatement + "[ShipAddressBlockAddr5], "; //49
                                SQLInsertStatement = SQLInsertStatement + "[IsPending], "; //50
                                SQLInsertStatement = SQLInsertStatement + "[PONumber], "; //51
                                SQLInsertStatement = SQLInsertStatement + "[TermsRefListID], "; //52
                                SQLInsertStatement = SQLInsertStatement + "[TermsRefFullName], "; //53
                                SQLInsertStatement = SQLInsertStatement + "[DueDate], "; //54
                                SQLInsertStatement = SQLInsertStatement + "[SalesRepRefListID], "; //55
                                SQLInsertStatement = SQLInsertStatement + "[SalesRepRefFullName], "; //56
                                SQLInsertStatement = SQLInsertStatement + "[FOB], "; //57
                                SQLInsertStatement = SQLInsertStatement + "[ShipDate], "; //58
                                SQLInsertStatement = SQLInsertStatement + "[ShipMethodRefListID], "; //59
                                SQLInsertStatement = SQLInsertStatement + "[ShipMethodRefFullName], "; //60
                                SQLInsertStatement = SQLInsertStatement + "[Subtotal], "; //61
                                SQLInsertStatement = SQLInsertStatement + "[ItemSalesTaxRefListID], "; //62
                                SQLInsertStatement = SQLInsertStatement + "[ItemSalesTaxRefFullName], "; //63
                                SQLInsertStatement = SQLInsertStatement + "[SalesTaxPercentage], "; //64
                                SQLInsertStatement = SQLInsertStatement + "[SalesTaxTotal], "; //65
                                SQLInsertStatement = SQLInsertStatement + "[TotalAmount], "; //66
                                SQLInsertStatement = SQLInsertStatement + "[CreditRemaining], "; //67
                                SQLInsertStatement = SQLInsertStatement + "[CurrencyRefListID], "; //68
                                SQLInsertStatement = SQLInsertStatement + "[CurrencyRefFullName], "; //69
                                SQLInsertStatement = SQLInsertStatement + "[ExchangeRate], "; //70
                                SQLInsertStatement = SQLInsertStatement + "[Memo], "; //71
                                SQLInsertStatement = SQLInsertStatement + "[CustomerMsgRefListID], "; //72
                                SQLInsertStatement = SQLInsertStatement + "[CustomerMsgRefFullName], "; //73
                                SQLInsertStatement = SQLInsertStatement + "[IsToBePrinted], "; //74
                                SQLInsertStatement = SQLInsertStatement + "[IsToBeEmailed], "; //75
                                SQLInsertStatement = SQLInsertStatement + "[IsTaxIncluded], "; //76
                                SQLInsertStatement = SQLInsertStatement + "[SalesTaxCodeRefListID], "; //77
                                SQLInsertStatement = SQLInsertStatement + "[SalesTaxCodeRefFullName], "; //78
                                SQLInsertStatement = SQLInsertStatement + "[CustomerSalesTaxCodeRefListID], "; //79
                                SQLInsertStatement = SQLInsertStatement + "[CustomerSalesTaxCodeRefFullName], "; //80
                                SQLInsertStatement = SQLInsertStatement + "[CustomerTaxCodeRefListID], "; //81
                                SQLInsertStatement = SQLInsertStatement + "[CustomFieldOther], "; //82
                                SQLInsertStatement = SQLInsertStatement + "[Tax1Total], "; //83
                                SQLInsertStatement = SQLInsertStatement + "[Tax2Total], "; //84
                                SQLInsertStatement = SQLInsertStatement + "[AmountIncludesVAT]"; //85
                                SQLInsertStatement = SQLInsertStatement + ") ";

                                SQLInsertStatement = SQLInsertStatement + " VALUES ";
                                SQLInsertStatement = SQLInsertStatement + "( ";

                                // Reading a field the fetched table does not have throws; the
                                // catch logs only the first such failure of the whole call and
                                // empties the statement, so that row is skipped and the loop goes
                                // on.
                                try
                                {
                                    // Text and date values go through SQLText, dates first through
                                    // FixDate1900; integer, decimal and flag values are appended
                                    // without SQLText. Comma separates each value from the one
                                    // before, so only the first value has no leading Comma.
                                    SQLInsertStatement = SQLInsertStatement + SQLText(dr["TxnID"].ToString()); //00
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(FixDate1900(dr["TimeCreated"].ToString())); //01
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(FixDate1900(dr["TimeModified"].ToString())); //02
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["EditSequence"].ToString()); //03
                                    // TxnNumber is the one integer field and goes through
                                    // FixInt32Value.
                                    SQLInsertStatement = SQLInsertStatement + Comma + FixInt32Value(dr["TxnNumber"].ToString()); //04
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["CustomerRefListID"].ToString()); //05
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["CustomerRefFullName"].ToString()); //06
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ClassRefListID"].ToString()); //07
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ClassRefFullName"].ToString()); //08
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ARAccountRefListID"].ToString()); //09
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ARAccountRefFullName"].ToString()); //10
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["TemplateRefListID"].ToString()); //11
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["TemplateRefFullName"].ToString()); //12
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(FixDate1900(dr["TxnDate"].ToString())); //13
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["TxnDateMacro"].ToString()); //14
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["RefNumber"].ToString()); //15
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressAddr1"].ToString()); //16
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressAddr2"].ToString()); //17
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressAddr3"].ToString()); //18
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressAddr4"].ToString()); //19
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressAddr5"].ToString()); //20
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressCity"].ToString()); //21
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressState"].ToString()); //22
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressProvince"].ToString()); //23
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressCounty"].ToString()); //24
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressPostalCode"].ToString()); //25
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressCountry"].ToString()); //26
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressNote"].ToString()); //27
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressBlockAddr1"].ToString()); //28
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressBlockAddr2"].ToString()); //29
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressBlockAddr3"].ToString()); //30
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressBlockAddr4"].ToString()); //31
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["BillAddressBlockAddr5"].ToString()); //32
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressAddr1"].ToString()); //33
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressAddr2"].ToString()); //34
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressAddr3"].ToString()); //35
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressAddr4"].ToString()); //36
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressAddr5"].ToString()); //37
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressCity"].ToString()); //38
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressState"].ToString()); //39
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressProvince"].ToString()); //40
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressCounty"].ToString()); //41
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressPostalCode"].ToString()); //42
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressCountry"].ToString()); //43
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressNote"].ToString()); //44
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressBlockAddr1"].ToString()); //45
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressBlockAddr2"].ToString()); //46
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressBlockAddr3"].ToString()); //47
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressBlockAddr4"].ToString()); //48
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipAddressBlockAddr5"].ToString()); //49
                                    // Flag fields such as IsPending are turned into a value by
                                    // ConvertBitFlag and then into text with Conversions.ToString
                                    // before being appended.
                                    SQLInsertStatement = SQLInsertStatement + Comma + Conversions.ToString(ConvertBitFlag(dr["IsPending"].ToString())); //50
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["PONumber"].ToString()); //51
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["TermsRefListID"].ToString()); //52
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["TermsRefFullName"].ToString()); //53
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(FixDate1900(dr["DueDate"].ToString())); //54
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["SalesRepRefListID"].ToString()); //55
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["SalesRepRefFullName"].ToString()); //56
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["FOB"].ToString()); //57
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(FixDate1900(dr["ShipDate"].ToString())); //58
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipMethodRefListID"].ToString()); //59
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ShipMethodRefFullName"].ToString()); //60
                                    // The second argument of FixDecimalValue differs by field: 2
                                    // for money amounts such as Subtotal, 5 for SalesTaxPercentage
                                    // and 8 for ExchangeRate.
                                    SQLInsertStatement = SQLInsertStatement + Comma + FixDecimalValue(dr["Subtotal"].ToString(), 2); //61
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ItemSalesTaxRefListID"].ToString()); //62
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["ItemSalesTaxRefFullName"].ToString()); //63
                                    SQLInsertStatement = SQLInsertStatement + Comma + FixDecimalValue(dr["SalesTaxPercentage"].ToString(), 5); //64
                                    SQLInsertStatement = SQLInsertStatement + Comma + FixDecimalValue(dr["SalesTaxTotal"].ToString(), 2); //65
                                    SQLInsertStatement = SQLInsertStatement + Comma + FixDecimalValue(dr["TotalAmount"].ToString(), 2); //66
                                    SQLInsertStatement = SQLInsertStatement + Comma + FixDecimalValue(dr["CreditRemaining"].ToString(), 2); //67
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["CurrencyRefListID"].ToString()); //68
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["CurrencyRefFullName"].ToString()); //69
                                    SQLInsertStatement = SQLInsertStatement + Comma + FixDecimalValue(dr["ExchangeRate"].ToString(), 8); //70
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["Memo"].ToString()); //71
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["CustomerMsgRefListID"].ToString()); //72
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["CustomerMsgRefFullName"].ToString()); //73
                                    SQLInsertStatement = SQLInsertStatement + Comma + Conversions.ToString(ConvertBitFlag(dr["IsToBePrinted"].ToString())); //74
                                    SQLInsertStatement = SQLInsertStatement + Comma + Conversions.ToString(ConvertBitFlag(dr["IsToBeEmailed"].ToString())); //75
                                    SQLInsertStatement = SQLInsertStatement + Comma + Conversions.ToString(ConvertBitFlag(dr["IsTaxIncluded"].ToString())); //76
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["SalesTaxCodeRefListID"].ToString()); //77
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["SalesTaxCodeRefFullName"].ToString()); //78
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["CustomerSalesTaxCodeRefListID"].ToString()); //79
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["CustomerSalesTaxCodeRefFullName"].ToString()); //80
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["CustomerTaxCodeRefListID"].ToString()); //81
                                    SQLInsertStatement = SQLInsertStatement + Comma + SQLText(dr["CustomFieldOther"].ToString()); //82
                                    SQLInsertStatement = SQLInsertStatement + Comma + FixDecimalValue(dr["Tax1Total"].ToString(), 2); //83
                                    SQLInsertStatement = SQLInsertStatement + Comma + FixDecimalValue(dr["Tax2Total"].ToString(), 2); //84
                                    SQLInsertStatement = SQLInsertStatement + Comma + Conversions.ToString(ConvertBitFlag(dr["AmountIncludesVAT"].ToString())); //85
                                    // Closing the VALUES list here, inside the try, means a
                                    // statement is complete only when every field was read.
                                    SQLInsertStatement = SQLInsertStatement + ") ";
                                }
                                catch (Exception ex)
                                {
                                    // errorCount is never reset, so one log entry covers every row
                                    // that fails this way during the call.
                                    if (errorCount == 0)
                                    {
                                        WriteToLogFile(System.Reflection.MethodInfo.GetCurrentMethod().ToString(), ex.ToString() + "\r\n" + _NameOfTable + " A field is not exposed by the BELNELIX Driver ");
                                        errorCount += 1;
                                    }
                                    SQLInsertStatement = "";
                                }

                                // The count goes up for skipped rows too, so the progress bar
                                // still reaches its Maximum at the end of the window.
                                SQLInsertStatementCount += 1;


                                // The statement runs only when building it succeeded above.
                                if (SQLInsertStatement.Length > 0)
                                    sqlServer.ExecuteNonQuery(SQLInsertStatement);

                                // Errors reported by the connection wrapper are logged together
                                // with the failing statement, but only the first time in the call;
                                // NumberOfSQLErrors never goes past 1, so later failures leave no
                                // log entry.
                                if ((sqlServer.Errors.Count > 0))
                                {
                                    if ((NumberOfSQLErrors == 0))
                                    {
                                        WriteToLogFile((System.Reflection.MethodInfo.GetCurrentMethod().ToString()), _NameOfTable + "\r\n" + sqlServer.Errors[0] + "\r\n" + SQLInsertStatement);
                                        NumberOfSQLErrors += 1;
                                    }
                                }


                                try
                                {
                                    NewLateBinding.LateSet(pbMinor, null, "value1", new object[]
                                    {
                                SQLInsertStatementCount
                                    }, null, null);
                                    // DoEvents after each row lets the form repaint the progress
                                    // bar and text boxes during a long window.
                                    Application.DoEvents();
                                    // RecordsInserted counts every row that reaches this point,
                                    // including rows whose statement was emptied or reported an
                                    // error, and it keeps adding up across windows because it is
                                    // declared outside the loop.
                                    RecordsInserted += 1;
                                    txtSQLRecords.Text = Conversions.ToString(RecordsInserted);
                                    txtSQLRecords.Text = Conversions.ToString(RecordsInserted);

                                }
                                catch (Exception ex)
                                {
                                    WriteToLogFile(System.Reflection.MethodInfo.GetCurrentMethod().ToString(), ex.ToString());
                                }
                            }
                            // After the last row of a window the grid shows the destination's
                            // current row count next to the running RecordsInserted count.
                            UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
                            UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.RecordsInserted, Conversions.ToString(RecordsInserted));
                        }
                        catch (Exception ex)
                        {
                            WriteToLogFile(System.Reflection.MethodInfo.GetCurrentMethod().ToString(), ex.ToString());
                        }

                        // The next window starts the day after this window's end, as a date string
                        // joined with StartDateSuffix. For example, an end on day D+30 gives a
                        // next start of D+31 with that suffix; a start past TheEndDate ends the
                        // loop.
                        _QBToDate = DateAndTime.DateAdd(DateInterval.Day, 1d, _QBToDate);
                        _QBToDate = Conversions.ToDate(_QBToDate.ToShortDateString() + StartDateSuffix);
                        _QBFromDate = Conversions.ToString(_QBToDate);
                        // Dropping the fetched rows frees them before the next window and makes
                        // the single-window refetch test see a null table.
                        _QBDataTable = null;
                        NewLateBinding.LateSet(pbMinor, null, "value1", new object[]
                        {
                        0
                        }, null, null);
                        Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        WriteToLogFile(System.Reflection.MethodInfo.GetCurrentMethod().ToString(), ex.ToString());
                        // If the pass threw before the normal move forward, the window is moved
                        // forward here the same way, so a failing window is skipped instead of
                        // being retried forever; if the move forward had already happened, it is
                        // not repeated.
                        if (Operators.CompareString(Conversions.ToString(_QBFromDate), windowFrom, false) == 0)
                        {
                            _QBToDate = DateAndTime.DateAdd(DateInterval.Day, 1d, _QBToDate);
                            _QBToDate = Conversions.ToDate(_QBToDate.ToShortDateString() + StartDateSuffix);
                            _QBFromDate = Conversions.ToString(_QBToDate);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures inside the handler above, such as a failed date conversion;
                    // in that case the window may not have moved forward.
                    WriteToLogFile(System.Reflection.MethodInfo.GetCurrentMethod().ToString(), ex.ToString());
                }
            }

            // The closing figures are read again from the destination and the source rather than
            // from the loop counters, except that txtInserted shows DeepScanRecordsInsertedCount
            // and txtDeleted is always "0".
            txtSQLRecords.Text = GetRecordCountFromSQLTable().ToString();
            txtRecordsScanned.Text = _QBTotalRecordCount.ToString();
            txtInserted.Text = DeepScanRecordsInsertedCount.ToString();
            txtDeleted.Text = "0";
            _InstanceAction = "DeepScan Function On Table  Executed With " + RecordsInserted.ToString() + " Records Inserted Out Of: " + Conversions.ToString(_QBTotalRecordCount);
            UpdateEventListBox(_InstanceAction);
            // The deep-scan flag is cleared only here, on the path where the loop has finished.
            _PerformingDeepScan = false;
            UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
            NewLateBinding.LateSet(pbMinor, null, "value1", new object[]
            {
            0
            }, null, null);
            _InstanceAction = Table_Synchronization_Completed;
            UpdateEventListBox(_InstanceAction);

            // References to the connection wrapper and to both data tables are dropped before the
            // last DoEvents and collection, so the memory they held can be reclaimed at the end of
            // the run.
            sqlServer = null;
            _SQLDataTable = null;
            _QBDataTable = null;
            Application.DoEvents();
            GCCollect();

        }


        #endregion

        #endregion


    }

}
