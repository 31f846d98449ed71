/*
 * Refreshes the SQL copy of the Customer table from the source table that the QB-prefixed members
 * hold. It builds one column list that seeds both the source and SQL selects. It fetches the
 * source rows and may hand the whole job to PerformDeepScan or RefreshNoDateTable when record
 * counts or a missing TimeModified column call for it. Otherwise it runs two passes: the source
 * pass adds MD5HashValue and SQL columns and stores an INSERT statement in each row, and the SQL
 * pass adds MD5HashValue. SynchronizeTables then reconciles the two tables by primary key. All
 * working state lives in instance fields shared with the rest of the partial class, and both
 * tables are dropped at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    public partial class Customer : IDisposable
    {
        /// <summary>
        /// The grid row orgvTableLastStatus only goes to UpdateGridRow, and pbMinor is reached only
        /// through late-bound "Maximum" and "value1" setters. The text boxes and DeepScanOccurred
        /// are passed on unchanged to PerformDeepScan or RefreshNoDateTable. Unspecified DateFrom
        /// and DateTo arrive as DateTime.MinValue. The method returns nothing; its effects are the
        /// SQL table contents, the instance counters and the UI controls. It ends early on the
        /// deep-scan branches, on a fetch exception, on Error3260, and when the source table is
        /// null or has no rows.
        /// </summary>
        public void Update(object orgvTableLastStatus, object pbMinor, TextBox txtInserted,
                           TextBox txtDeleted, RichTextBox rtbMessages, TextBox txtSQLRecords, TextBox txtRecordsScanned,
                           TextBox txtErrors,
                           ref bool DeepScanOccurred,
                           DateTime DateFrom = default(DateTime),
                           DateTime DateTo = default(DateTime))
        {
            // the main select statement for QuickBooks and SQL Server

            Initialize();

            // CurrentCounter counts logged failures while INSERT text is built. Because it only
            // goes from 0 to 1, at most one such failure is written to the log per call, however
            // many rows fail.
            int CurrentCounter = 0;
            // SQL holds the INSERT text for the current row. It is rebuilt from scratch for each
            // row, and it is reset to empty when a value cannot be read.
            string SQL = "";
            // SQLSelectOriginal collects the shared column list before it is copied into the three
            // select fields.
            string SQLSelectOriginal = "";
            // SQLOrderBy stays empty unless _NameOfTable is "TxnDeleted". The same suffix is
            // appended to both the source and SQL selects, so both sides are ordered alike.
            string SQLOrderBy = "";
            // MinimumDate is a column name, not a date. BuildWhereClause receives it as the field
            // to filter on.
            string MinimumDate = "TimeModified";
            // counter selects the pass in the loop below: 0 processes the source table, 1
            // processes the SQL table.
            int counter = 0;
            // This local connection object is used below only through its alias pSQLServer, for
            // logging and for the truncate. The data fetches go through other members of the
            // class.
            var SQLServer = new DAL.SQLServer();
            // _SQLConnectionString must already be set on the instance. This method assigns it but
            // never checks it.
            SQLServer.ConnectionString = _SQLConnectionString;
            // pSQLServer refers to the same connection object as SQLServer; the truncate and
            // logging go through it.
            DAL.SQLServer pSQLServer = SQLServer;
            // Logging is set up on the connection object before anything can fail, so the later
            // ExecuteNonQuery call runs on an object that already knows the log path.
            pSQLServer.InitializeLogging(_BitFactoryLogFilePath);
            // The initial true is overwritten on the next line, so the column check alone decides
            // AllowDeepScan. That value then governs both the where clause and the choice between
            // RefreshNoDateTable and the incremental path.
            bool AllowDeepScan = true;     // Allow Deep scan but only if the table contains a TimeModified Field
                                           // Set Private Flag by checking table for existance of a TimeModified Field
            AllowDeepScan = TableHasTimeModifiedField(_NameOfTable);
            // Initialize SQL Server and QB Counters
            GetRecordCountAndTimeDataFromSQLandQBTable();


            // The column list is built one name at a time. Each name except the last ends in ", ",
            // and the last ends in a plain space before "From". A column added here must also be
            // added, in the same position, to the INSERT column list and to the VALUES builder in
            // the source pass.
            SQLSelectOriginal = SQLSelectOriginal + "Select ";
            SQLSelectOriginal = SQLSelectOriginal + "ListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "TimeCreated, ";
            SQLSelectOriginal = SQLSelectOriginal + "TimeModified, ";
            SQLSelectOriginal = SQLSelectOriginal + "EditSequence, ";
            SQLSelectOriginal = SQLSelectOriginal + "Name, ";
            SQLSelectOriginal = SQLSelectOriginal + "FullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "IsActive, ";
            SQLSelectOriginal = SQLSelectOriginal + "ClassRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "ClassRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "ParentRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "ParentRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "Sublevel, ";
            SQLSelectOriginal = SQLSelectOriginal + "CompanyName, ";
            SQLSelectOriginal = SQLSelectOriginal + "Salutation, ";
            SQLSelectOriginal = SQLSelectOriginal + "FirstName, ";
            SQLSelectOriginal = SQLSelectOriginal + "MiddleName, ";
            SQLSelectOriginal = SQLSelectOriginal + "LastName, ";
            SQLSelectOriginal = SQLSelectOriginal + "JobTitle, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressAddr1, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressAddr2, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressAddr3, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressAddr4, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressAddr5, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressCity, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressState, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressProvince, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressCounty, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressPostalCode, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressCountry, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressNote, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressBlockAddr1, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressBlockAddr2, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressBlockAddr3, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressBlockAddr4, ";
            SQLSelectOriginal = SQLSelectOriginal + "BillAddressBlockAddr5, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressAddr1, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressAddr2, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressAddr3, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressAddr4, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressAddr5, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressCity, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressState, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressProvince, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressCounty, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressPostalCode, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressCountry, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressNote, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressBlockAddr1, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressBlockAddr2, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressBlockAddr3, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressBlockAddr4, ";
            SQLSelectOriginal = SQLSelectOriginal + "ShipAddressBlockAddr5, ";
            SQLSelectOriginal = SQLSelectOriginal + "Phone, ";
            SQLSelectOriginal = SQLSelectOriginal + "AltPhone, ";
            SQLSelectOriginal = SQLSelectOriginal + "Fax, ";
            SQLSelectOriginal = SQLSelectOriginal + "Email, ";
            SQLSelectOriginal = SQLSelectOriginal + "Cc, ";
            SQLSelectOriginal = SQLSelectOriginal + "Contact, ";
            SQLSelectOriginal = SQLSelectOriginal + "AltContact, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef1ContactName, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef1ContactValue, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef2ContactName, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef2ContactValue, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef3ContactName, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef3ContactValue, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef4ContactName, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef4ContactValue, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef5ContactName, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef5ContactValue, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef6ContactName, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef6ContactValue, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef7ContactName, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef7ContactValue, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef8ContactName, ";
            SQLSelectOriginal = SQLSelectOriginal + "AdditionalContactRef8ContactValue, ";
            SQLSelectOriginal = SQLSelectOriginal + "CustomerTypeRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "CustomerTypeRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "TermsRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "TermsRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "SalesRepRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "SalesRepRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "Balance, ";
            SQLSelectOriginal = SQLSelectOriginal + "TotalBalance, ";
            SQLSelectOriginal = SQLSelectOriginal + "OpenBalance, ";
            SQLSelectOriginal = SQLSelectOriginal + "OpenBalanceDate, ";
            SQLSelectOriginal = SQLSelectOriginal + "SalesTaxCodeRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "SalesTaxCodeRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "TaxCodeRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "TaxCodeRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "ItemSalesTaxRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "ItemSalesTaxRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "SalesTaxCountry, ";
            SQLSelectOriginal = SQLSelectOriginal + "ResaleNumber, ";
            SQLSelectOriginal = SQLSelectOriginal + "AccountNumber, ";
            SQLSelectOriginal = SQLSelectOriginal + "BusinessNumber, ";
            SQLSelectOriginal = SQLSelectOriginal + "CreditLimit, ";
            SQLSelectOriginal = SQLSelectOriginal + "PreferredPaymentMethodRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "PreferredPaymentMethodRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "CreditCardInfoCreditCardNumber, ";
            SQLSelectOriginal = SQLSelectOriginal + "CreditCardInfoExpirationMonth, ";
            SQLSelectOriginal = SQLSelectOriginal + "CreditCardInfoExpirationYear, ";
            SQLSelectOriginal = SQLSelectOriginal + "CreditCardInfoNameOnCard, ";
            SQLSelectOriginal = SQLSelectOriginal + "CreditCardInfoCreditCardAddress, ";
            SQLSelectOriginal = SQLSelectOriginal + "CreditCardInfoCreditCardPostalCode, ";
            SQLSelectOriginal = SQLSelectOriginal + "JobStatus, ";
            SQLSelectOriginal = SQLSelectOriginal + "JobStartDate, ";
            SQLSelectOriginal = SQLSelectOriginal + "JobProjectedEndDate, ";
            SQLSelectOriginal = SQLSelectOriginal + "JobEndDate, ";
            SQLSelectOriginal = SQLSelectOriginal + "JobDesc, ";
            SQLSelectOriginal = SQLSelectOriginal + "JobTypeRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "JobTypeRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "Notes, ";
            SQLSelectOriginal = SQLSelectOriginal + "PreferredDeliveryMethod, ";
            SQLSelectOriginal = SQLSelectOriginal + "IsUsingCustomerTaxCode, ";
            SQLSelectOriginal = SQLSelectOriginal + "PriceLevelRefListID, ";
            SQLSelectOriginal = SQLSelectOriginal + "PriceLevelRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "ExternalGUID, ";
            SQLSelectOriginal = SQLSelectOriginal + "TaxRegistrationNumber, ";
            SQLSelectOriginal = SQLSelectOriginal + "CurrencyRefFullName, ";
            SQLSelectOriginal = SQLSelectOriginal + "CustomFieldCountryCode, ";
            SQLSelectOriginal = SQLSelectOriginal + "CustomFieldCustomerException, ";
            SQLSelectOriginal = SQLSelectOriginal + "CustomFieldCustomerNumber, ";
            SQLSelectOriginal = SQLSelectOriginal + "CustomFieldLabelAddress, ";
            SQLSelectOriginal = SQLSelectOriginal + "CustomFieldLoyaltyCredits, ";
            SQLSelectOriginal = SQLSelectOriginal + "CustomFieldManager, ";
            SQLSelectOriginal = SQLSelectOriginal + "CustomFieldMicroPharmacyID, ";
            // The last column has no trailing comma; adding a column after it means adding a comma
            // here.
            SQLSelectOriginal = SQLSelectOriginal + "CustomFieldSupport ";
            // The trailing space lets the where and ORDER BY fragments be appended directly with
            // no extra separator.
            SQLSelectOriginal = SQLSelectOriginal + "From [Customer] ";

            // The bare select, without a where clause, is kept in _SQLSelectOriginal for use
            // elsewhere in the class. Both working selects start from that same text, so source
            // and SQL rows share one column layout.
            _SQLSelectOriginal = SQLSelectOriginal;    // save a copy of the SQL Select for recordset Iteration
            _SQLSelect = SQLSelectOriginal;
            // This value is replaced below, where _QBSelect is rebuilt from _SQLSelectOriginal
            // with the where clause and order suffix.
            _QBSelect = SQLSelectOriginal;
            // BuildWhereClause is called only when the table has a TimeModified column, with
            // "TimeModified" as the field. On tables without that column the where fragments are
            // whatever the instance already holds.
            if (AllowDeepScan)
            {
                // _QBWhere and _SQLWhere are appended to the two selects further on. Their content
                // comes from outside this method.
                BuildWhereClause(MinimumDate);
            }

            // This method only ever selects from [Customer], so this comparison depends solely on
            // _NameOfTable. For any other name, ORDER BY stays empty.
            if (_NameOfTable == "TxnDeleted")
            {
                // The order is by TimeCreated and TimeDeleted because, as the existing note says,
                // no modified timestamp is available for that table.
                SQLOrderBy = " ORDER BY TimeCreated, TimeDeleted";  // TimeModifed is not available from QuickBooks. It only returns records that were deleted. A modified timestamp is not allowed
            }


            // The source select is rebuilt from the saved bare select, so any earlier value of
            // _QBSelect is discarded. Example: bare select + " WHERE …" + "" gives a select with
            // no ORDER BY.
            _QBSelect = _SQLSelectOriginal;
            _QBSelect = _QBSelect + _QBWhere + SQLOrderBy;
            // The try covers both the deep-scan hand-off and the normal fetch. An exception from
            // either is logged and ends the method before the SQL side is touched.
            try
            {
                // Look for Deep Scan
                if (((_SQLTotalRecordCount == 0 & _QBTotalRecordCount > 80000) | _SQLTotalRecordCount > _QBTotalRecordCount))
                {
                    // A deep scan is chosen from the counts read by
                    // GetRecordCountAndTimeDataFromSQLandQBTable. Example: SQL 0 and source 90000
                    // gives (true & true), which is true. SQL 0 and source 50000 gives false. SQL
                    // 1200 and source 1100 gives true, because SQL holds more rows than the
                    // source. The non-short-circuit & and | evaluate both sides, which makes no
                    // difference for integer comparisons.
                    _CurrentEvent = Deep_Scan_Executing;
                    _InstanceAction = Deep_Scan_Executing;
                    // The event list shows the deep-scan state before the long-running call
                    // starts.
                    UpdateEventListBox(_InstanceAction);

                    // The final argument here is false, while the empty-SQL branch further down
                    // passes true. The return right after the call skips every incremental step in
                    // this method.
                    PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned,
                                    txtErrors,
                                    ref DeepScanOccurred, DateFrom, DateTo, false);
                    return;
                }

                // The normal fetch runs only when no deep scan was chosen. Its outcome is read
                // afterwards through Error3260 and through whether _QBDataTable is null or empty.
                GetQuickBooksData();
            }
            catch (Exception ex)
            {
                // The log entry records the method name, the full exception text and the table
                // name. The event list shows only the table name and the message.
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString() + "\r\n" + _NameOfTable);
                UpdateEventListBox(_NameOfTable + " " + ex.Message);
                return;
            }


            // Error3260 is set by code outside this method. When it is set, the method returns
            // with the SQL table untouched and no counts refreshed.
            if (Error3260)
            {
                return;
            }



            // From here on, _QBTotalRecordCount holds the number of rows actually fetched. When a
            // where clause narrowed the fetch, that is the number of changed rows rather than the
            // table total. The threshold checks below compare against this value.
            if (QBDataTable is object)
            {
                // The grid's TotalRecords cell shows that fetched count.
                _QBTotalRecordCount = _QBDataTable.Rows.Count;
                UpdateGridRow(orgvTableLastStatus, GridFields.TotalRecords, Conversions.ToString(_QBTotalRecordCount));
            }

            // The SQL select gets _SQLWhere and the same ORDER BY as the source select. The
            // GetSQLData call that follows loads the SQL rows used for deletion and for the second
            // pass.
            _SQLSelect = _SQLSelect + _SQLWhere + SQLOrderBy;

            // build the Delta Table

            GetSQLData();

            // The deletion step runs only when SQL already holds rows. DeleteChangedRows receives
            // the fetched source table and returns a count that is stored in iDeleted.
            if (_SQLTotalRecordCount > 0)
            {
                // iDeleted is an instance field. When this branch is skipped, the value shown
                // below is whatever the field already held.
                iDeleted = DeleteChangedRows(orgvTableLastStatus, pbMinor, _QBDataTable);
                UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, Conversions.ToString(iDeleted));
                // SQL data is loaded again after the deletes, so the second pass sees the table as
                // it now stands.
                GetSQLData();
            }

            // The text box and the grid cell are both written whether or not deletion ran.
            txtDeleted.Text = Conversions.ToString(iDeleted);
            UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, Conversions.ToString(iDeleted));


            // Verify the QDT Table exists
            if (!AllowDeepScan)
            {
                // Tables without TimeModified go to RefreshNoDateTable with a final argument of
                // true. No return follows, so control continues into the status messages and the
                // two-pass loop afterwards.
                RefreshNoDateTable(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned,
                                   txtErrors,
                                   ref DeepScanOccurred, DateFrom, DateTo, true);
            }
            else
            {
                // A null source table on this branch means the fetch produced nothing. The column
                // check is queried again, and if it now reports no TimeModified, a deep scan is
                // forced. If _AllowPerformDeepScan stays false, control reaches the null check
                // below, which reports the problem and returns.
                if (_QBDataTable is null)
                {
                    if (!TableHasTimeModifiedField(_NameOfTable))
                    {
                        // _AllowPerformDeepScan is an instance flag, so setting it here also
                        // affects the threshold test in the source pass on later calls that reach
                        // it.
                        _AllowPerformDeepScan = true;
                    }
                    if (_AllowPerformDeepScan)
                    {
                        // The same event updates as the earlier deep-scan branch are made before
                        // the hand-off. The return after the call ends this method.
                        _CurrentEvent = Deep_Scan_Executing;
                        _InstanceAction = Deep_Scan_Executing;
                        UpdateEventListBox(_InstanceAction);
                        PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned,
                                        txtErrors,
                                        ref DeepScanOccurred, DateFrom, DateTo, false);
                        return;
                    }
                }
                else
                {
                    // Source rows exist but SQL is empty, so the whole table has to be loaded.
                    // Reaching this else branch already requires AllowDeepScan to be true, so the
                    // last term always holds here.
                    if ((_QBDataTable.Rows.Count > 0 & _SQLTotalRecordCount == 0) && AllowDeepScan)
                    {
                        _CurrentEvent = Deep_Scan_Executing;
                        _InstanceAction = Deep_Scan_Executing;
                        UpdateEventListBox(_InstanceAction);
                        // Example: with _RecordCountThreshold at 5000 and 3000 fetched rows,
                        // DateTo becomes the current time. With 8000 fetched rows, DateTo keeps
                        // the caller's value, which is DateTime.MinValue when it was omitted.
                        if (_QBTotalRecordCount <= _RecordCountThreshold)
                        {
                            DateTo = DateAndTime.Now;
                        }
                        // This hand-off passes true as the final argument, unlike the other
                        // deep-scan calls, and the return skips the incremental path.
                        PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned,
                                        txtErrors,
                                        ref DeepScanOccurred, DateFrom, DateTo, true);
                        return;
                    }
                    // The column check is queried once more. If it reports no TimeModified, the
                    // SQL table is emptied and its count and data are reloaded, so the second pass
                    // works on an empty SQL table.
                    if (!TableHasTimeModifiedField(_NameOfTable))
                    {
                        // The statement text is the table name from _NameOfTable joined to
                        // "Truncate Table ", run through the same connection object as the
                        // logging.
                        pSQLServer.ExecuteNonQuery("Truncate Table " + _NameOfTable);
                        // The return value is discarded here. The call runs only for whatever
                        // state it updates inside the class.
                        GetRecordCountFromSQLTable();
                        GetSQLData();
                    }
                }
            }



            // The status is set before the null test, so it shows even when the method returns on
            // a null table.
            _CurrentEvent = Retrieving_QuickBooks_Data;
            _InstanceAction = Retrieving_QuickBooks_Data;
            // The message reports the fetched row count, which, as noted above, counts new or
            // changed rows when a where clause applied.
            if (_QBDataTable is object)
            {
                UpdateEventListBox(_InstanceAction + " " + Conversions.ToString(_QBDataTable.Rows.Count) + " New/Changed Records.");
            }

            // A null table is reported as too many records with deep scan disabled, and the method
            // returns. An empty table returns silently, so no synchronization runs and the SQL
            // count in the grid is not refreshed.
            if (_QBDataTable is null)
            {
                // The text tells the user which table hit the limit and that deep scan must be
                // turned on for it.
                UpdateEventListBox(_NameOfTable + " has too many records and AllowDeepScan is Turned Off - you need to Turn On/Allow DeepScan for this table.");
                return;
            }
            else if (_QBDataTable.Rows.Count == 0)
            {
                // Zero fetched rows means nothing has changed on the source side since the where
                // clause's cut-off, so the method stops here.
                return;
            }

            // The loop runs exactly twice: counter 0 for the source table and counter 1 for the
            // SQL table. A pass that stops early on an exception still advances counter, so the
            // SQL pass always follows.
            counter = 0;
            do
            {
                // Add a column to each rows in QuickBooks DataTable to store the MD5 Hashing of the QuickBooks record and the SQL To Insert

                if (counter == 0) // QuickBooks Pass
                {
                    // The source pass adds two working columns to the fetched table and sizes the
                    // progress bar by its row count.
                    _CurrentEvent = Parsing_QuickBooks_Data;
                    _InstanceAction = Parsing_QuickBooks_Data;
                    UpdateEventListBox(_InstanceAction + " Scanning " + Conversions.ToString(_QBDataTable.Rows.Count) + " Records.");
                    // Columns.Add throws DuplicateNameException if a column with that name already
                    // exists. This works because _QBDataTable is set to null at the end of each
                    // call and refetched on the next. This method writes no value into
                    // MD5HashValue on either table.
                    _QBDataTable.Columns.Add("MD5HashValue", typeof(string));
                    _QBDataTable.Columns.Add("SQL", typeof(string));
                    _QBQueryRecordCount = _QBDataTable.Rows.Count;
                    // The value is set through late binding, so pbMinor can be any object with a
                    // writable Maximum property. A missing property only fails at run time.
                    NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { _QBQueryRecordCount }, null, null);

                    // The columns have already been added at this point. Example: with the flag
                    // set, a threshold of 5000 and 8000 fetched rows, the deep scan runs and the
                    // method returns. With 3000 rows it continues to build INSERT statements.
                    if (_AllowPerformDeepScan)
                    {
                        if (_QBTotalRecordCount > _RecordCountThreshold)
                        {
                            PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, false);
                            return;
                        }

                    }

                    // This guard returns without synchronizing if the source table has been
                    // cleared.
                    if (_QBDataTable is null) // QuickBooks error
                    {
                        return;
                    }
                    // The box is first reset to 0 and then set to _QBTotalRecordCount, so the
                    // count it ends up showing is the fetched row count.
                    txtRecordsScanned.Text = Conversions.ToString(0);     // reset the records scanned text box
                    txtRecordsScanned.Text = Conversions.ToString(_QBTotalRecordCount);
                }
                else // SQL/Bitfactory Server (will always match QuickBooks)
                {
                    // Late binding sets a property named "value1" rather than the usual Value. Any
                    // progress object passed in must expose that exact name.
                    NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                    // The SQL pass resizes the bar to the SQL row count, which can differ from the
                    // source count.
                    NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { _SQLDataTable.Rows.Count }, null, null);
                    // DoEvents lets the form repaint between the property updates and the long row
                    // loop, since all of this runs on the UI thread.
                    Application.DoEvents();
                    _CurrentEvent = Parsing_SQL_Server_Data;
                    _InstanceAction = Parsing_SQL_Server_Data;
                    UpdateEventListBox(_InstanceAction);
                    // Only MD5HashValue is added to the SQL table. No INSERT text is built for SQL
                    // rows, so the SQL column exists only on the source table.
                    _SQLDataTable.Columns.Add("MD5HashValue", typeof(string));
                }

                // PercentCounter is incremented once per row. Only its starting value of 0 is
                // pushed to pbMinor.
                int PercentCounter = 0;
                NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { PercentCounter }, null, null);
                // TrainingTable ends up as a second reference to the same table object, not a
                // copy. Every column added above and every Row["SQL"] write below changes
                // _QBDataTable or _SQLDataTable directly.
                DataTable TrainingTable = new DataTable();
                if (counter == 0)
                {
                    // Pass 0 walks the source rows.
                    TrainingTable = _QBDataTable;
                }
                else
                {
                    // Pass 1 walks the SQL rows loaded by GetSQLData.
                    TrainingTable = _SQLDataTable;
                }

                // An exception thrown anywhere in the row loop ends the current pass and is
                // dropped. Rows not reached keep an empty SQL value, and the loop moves on to the
                // next pass.
                try // iterate through the DataTable
                {
                    // The rows are enumerated without being changed in number. Only cell values
                    // are written, so the enumeration stays valid.
                    foreach (DataRow Row in TrainingTable.Rows)
                    {
                        // INSERT text is built only on the source pass. On the SQL pass the loop
                        // body only counts rows and calls DoEvents.
                        if (counter == 0)
                        {
                            // The column list is bracketed and follows the same order as the
                            // select. The VALUES list must supply one value per column in this
                            // order, or the statement will put values into the wrong columns or
                            // fail.
                            SQL = "INSERT INTO [Customer] ";
                            SQL = SQL + "( ";
                            SQL = SQL + "[ListID], ";
                            SQL = SQL + "[TimeCreated], ";
                            SQL = SQL + "[TimeModified], ";
                            SQL = SQL + "[EditSequence], ";
                            SQL = SQL + "[Name], ";
                            SQL = SQL + "[FullName], ";
                            SQL = SQL + "[IsActive], ";
                            SQL = SQL + "[ClassRefListID], ";
                            SQL = SQL + "[ClassRefFullName], ";
                            SQL = SQL + "[ParentRefListID], ";
                            SQL = SQL + "[ParentRefFullName], ";
                            SQL = SQL + "[Sublevel], ";
                            SQL = SQL + "[CompanyName], ";
                            SQL = SQL + "[Salutation], ";
                            SQL = SQL + "[FirstName], ";
                            SQL = SQL + "[MiddleName], ";
                            SQL = SQL + "[LastName], ";
                            SQL = SQL + "[JobTitle], ";
                            SQL = SQL + "[BillAddressAddr1], ";
                            SQL = SQL + "[BillAddressAddr2], ";
                            SQL = SQL + "[BillAddressAddr3], ";
                            SQL = SQL + "[BillAddressAddr4], ";
                            SQL = SQL + "[BillAddressAddr5], ";
                            SQL = SQL + "[BillAddressCity], ";
                            SQL = SQL + "[BillAddressState], ";
                            SQL = SQL + "[BillAddressProvince], ";
                            SQL = SQL + "[BillAddressCounty], ";
                            SQL = SQL + "[BillAddressPostalCode], ";
                            SQL = SQL + "[BillAddressCountry], ";
                            SQL = SQL + "[BillAddressNote], ";
                            SQL = SQL + "[BillAddressBlockAddr1], ";
                            SQL = SQL + "[BillAddressBlockAddr2], ";
                            SQL = SQL + "[BillAddressBlockAddr3], ";
                            SQL = SQL + "[BillAddressBlockAddr4], ";
                            SQL = SQL + "[BillAddressBlockAddr5], ";
                            SQL = SQL + "[ShipAddressAddr1], ";
                            SQL = SQL + "[ShipAddressAddr2], ";
                            SQL = SQL + "[ShipAddressAddr3], ";
                            SQL = SQL + "[ShipAddressAddr4], ";
                            SQL = SQL + "[ShipAddressAddr5], ";
                            SQL = SQL + "[ShipAddressCity], ";
                            SQL = SQL + "[ShipAddressState], ";
                            SQL = SQL + "[ShipAddressProvince], ";
                            SQL = SQL + "[ShipAddressCounty], ";
                            SQL = SQL + "[ShipAddressPostalCode], ";
                            SQL = SQL + "[ShipAddressCountry], ";
                            SQL = SQL + "[ShipAddressNote], ";
                            SQL = SQL + "[ShipAddressBlockAddr1], ";
                            SQL = SQL + "[ShipAddressBlockAddr2], ";
                            SQL = SQL + "[ShipAddressBlockAddr3], ";
                            SQL = SQL + "[ShipAddressBlockAddr4], ";
                            SQL = SQL + "[ShipAddressBlockAddr5], ";
                            SQL = SQL + "[Phone], ";
                            SQL = SQL + "[AltPhone], ";
                            SQL = SQL + "[Fax], ";
                            SQL = SQL + "[Email], ";
                            SQL = SQL + "[Cc], ";
                            SQL = SQL + "[Contact], ";
                            SQL = SQL + "[AltContact], ";
                            SQL = SQL + "[AdditionalContactRef1ContactName], ";
                            SQL = SQL + "[AdditionalContactRef1ContactValue], ";
                            SQL = SQL + "[AdditionalContactRef2ContactName], ";
                            SQL = SQL + "[AdditionalContactRef2ContactValue], ";
                            SQL = SQL + "[AdditionalContactRef3ContactName], ";
                            SQL = SQL + "[AdditionalContactRef3ContactValue], ";
                            SQL = SQL + "[AdditionalContactRef4ContactName], ";
                            SQL = SQL + "[AdditionalContactRef4ContactValue], ";
                            SQL = SQL + "[AdditionalContactRef5ContactName], ";
                            SQL = SQL + "[AdditionalContactRef5ContactValue], ";
                            SQL = SQL + "[AdditionalContactRef6ContactName], ";
                            SQL = SQL + "[AdditionalContactRef6ContactValue], ";
                            SQL = SQL + "[AdditionalContactRef7ContactName], ";
                            SQL = SQL + "[AdditionalContactRef7ContactValue], ";
                            SQL = SQL + "[AdditionalContactRef8ContactName], ";
                            SQL = SQL + "[AdditionalContactRef8ContactValue], ";
                            SQL = SQL + "[CustomerTypeRefListID], ";
                            SQL = SQL + "[CustomerTypeRefFullName], ";
                            SQL = SQL + "[TermsRefListID], ";
                            SQL = SQL + "[TermsRefFullName], ";
                            SQL = SQL + "[SalesRepRefListID], ";
                            SQL = SQL + "[SalesRepRefFullName], ";
                            SQL = SQL + "[Balance], ";
                            SQL = SQL + "[TotalBalance], ";
                            SQL = SQL + "[OpenBalance], ";
                            SQL = SQL + "[OpenBalanceDate], ";
                            SQL = SQL + "[SalesTaxCodeRefListID], ";
                            SQL = SQL + "[SalesTaxCodeRefFullName], ";
                            SQL = SQL + "[TaxCodeRefListID], ";
                            SQL = SQL + "[TaxCodeRefFullName], ";
                            SQL = SQL + "[ItemSalesTaxRefListID], ";
                            SQL = SQL + "[ItemSalesTaxRefFullName], ";
                            SQL = SQL + "[SalesTaxCountry], ";
                            SQL = SQL + "[ResaleNumber], ";
                            SQL = SQL + "[AccountNumber], ";
                            SQL = SQL + "[BusinessNumber], ";
                            SQL = SQL + "[CreditLimit], ";
                            SQL = SQL + "[PreferredPaymentMethodRefListID], ";
                            SQL = SQL + "[PreferredPaymentMethodRefFullName], ";
                            SQL = SQL + "[CreditCardInfoCreditCardNumber], ";
                            SQL = SQL + "[CreditCardInfoExpirationMonth], ";
                            SQL = SQL + "[CreditCardInfoExpirationYear], ";
                            SQL = SQL + "[CreditCardInfoNameOnCard], ";
                            SQL = SQL + "[CreditCardInfoCreditCardAddress], ";
                            SQL = SQL + "[CreditCardInfoCreditCardPostalCode], ";
                            SQL = SQL + "[JobStatus], ";
                            SQL = SQL + "[JobStartDate], ";
                            SQL = SQL + "[JobProjectedEndDate], ";
                            SQL = SQL + "[JobEndDate], ";
                            SQL = SQL + "[JobDesc], ";
                            SQL = SQL + "[JobTypeRefListID], ";
                            SQL = SQL + "[JobTypeRefFullName], ";
                            SQL = SQL + "[Notes], ";
                            SQL = SQL + "[PreferredDeliveryMethod], ";
                            SQL = SQL + "[IsUsingCustomerTaxCode], ";
                            SQL = SQL + "[PriceLevelRefListID], ";
                            SQL = SQL + "[PriceLevelRefFullName], ";
                            SQL = SQL + "[ExternalGUID], ";
                            SQL = SQL + "[TaxRegistrationNumber], ";
                            SQL = SQL + "[CurrencyRefFullName], ";
                            SQL = SQL + "[CustomFieldCountryCode], ";
                            SQL = SQL + "[CustomFieldCustomerException], ";
                            SQL = SQL + "[CustomFieldCustomerNumber], ";
                            SQL = SQL + "[CustomFieldLabelAddress], ";
                            SQL = SQL + "[CustomFieldLoyaltyCredits], ";
                            SQL = SQL + "[CustomFieldManager], ";
                            SQL = SQL + "[CustomFieldMicroPharmacyID], ";
                            // The last column has no trailing comma, and the list closes on the
                            // next line.
                            SQL = SQL + "[CustomFieldSupport]";
                            SQL = SQL + ") ";
                            SQL = SQL + " VALUES ";
                            // The VALUES list opens here. Comma goes in front of every value
                            // except the first, so no comma is left dangling before the closing
                            // parenthesis.
                            SQL = SQL + "( ";
                            // Reading a column name that the fetched table lacks throws
                            // ArgumentException. That is caught below and blanks the whole
                            // statement for this row.
                            try
                            {
                                // DBNull.ToString() returns an empty string, so a null cell
                                // reaches SQLText as "". Each value goes through the helper that
                                // matches the column type in the trailing comment.
                                SQL = SQL + SQLText(Row["ListID"].ToString()); // ListID NVarchar(55)
                                // Date columns pass through FixDate1900 before SQLText, so the
                                // date helper's output is what gets quoted.
                                SQL = SQL + Comma + SQLText(FixDate1900(Row["TimeCreated"].ToString())); // TimeCreated  Datetime
                                SQL = SQL + Comma + SQLText(FixDate1900(Row["TimeModified"].ToString())); // TimeModified Datetime
                                SQL = SQL + Comma + SQLText(Row["EditSequence"].ToString()); // EditSequence NVarchar(50)
                                SQL = SQL + Comma + SQLText(Row["Name"].ToString()); // Name NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["FullName"].ToString()); // FullName NVarchar(255)
                                // The ConvertBitFlag result is converted with Conversions.ToString
                                // and is not wrapped in SQLText. The flag is therefore written
                                // into the statement unquoted.
                                SQL = SQL + Comma + Conversions.ToString(ConvertBitFlag(Row["IsActive"].ToString())); // IsActive Nvarchar(3)
                                SQL = SQL + Comma + SQLText(Row["ClassRefListID"].ToString()); // ClassRefListID NVarchar(80)
                                SQL = SQL + Comma + SQLText(Row["ClassRefFullName"].ToString()); // ClassRefFullName NVarchar(159)
                                SQL = SQL + Comma + SQLText(Row["ParentRefListID"].ToString()); // ParentRefListID NVarchar(80)
                                SQL = SQL + Comma + SQLText(Row["ParentRefFullName"].ToString()); // ParentRefFullName NVarchar(159)
                                // FixInt32Value output is not passed through SQLText, so integer
                                // columns are written as bare literals.
                                SQL = SQL + Comma + FixInt32Value(Row["Sublevel"].ToString()); // Sublevel Integer
                                SQL = SQL + Comma + SQLText(Row["CompanyName"].ToString()); // CompanyName NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["Salutation"].ToString()); // Salutation NVarchar(15)
                                SQL = SQL + Comma + SQLText(Row["FirstName"].ToString()); // FirstName NVarchar(25)
                                SQL = SQL + Comma + SQLText(Row["MiddleName"].ToString()); // MiddleName NVarchar(5)
                                SQL = SQL + Comma + SQLText(Row["LastName"].ToString()); // LastName NVarchar(25)
                                SQL = SQL + Comma + SQLText(Row["JobTitle"].ToString()); // JobTitle NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["BillAddressAddr1"].ToString()); // BillAddressAddr1 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["BillAddressAddr2"].ToString()); // BillAddressAddr2 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["BillAddressAddr3"].ToString()); // BillAddressAddr3 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["BillAddressAddr4"].ToString()); // BillAddressAddr4 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["BillAddressAddr5"].ToString()); // BillAddressAddr5 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["BillAddressCity"].ToString()); // BillAddressCity NVarchar(31)
                                SQL = SQL + Comma + SQLText(Row["BillAddressState"].ToString()); // BillAddressState NVarchar(21)
                                SQL = SQL + Comma + SQLText(Row["BillAddressProvince"].ToString()); // BillAddressProvince NVarchar(21)
                                SQL = SQL + Comma + SQLText(Row["BillAddressCounty"].ToString()); // BillAddressCounty NVarchar(21)
                                SQL = SQL + Comma + SQLText(Row["BillAddressPostalCode"].ToString()); // BillAddressPostalCode NVarchar(13)
                                SQL = SQL + Comma + SQLText(Row["BillAddressCountry"].ToString()); // BillAddressCountry NVarchar(31)
                                SQL = SQL + Comma + SQLText(Row["BillAddressNote"].ToString()); // BillAddressNote NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["BillAddressBlockAddr1"].ToString()); // BillAddressBlockAddr1 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["BillAddressBlockAddr2"].ToString()); // BillAddressBlockAddr2 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["BillAddressBlockAddr3"].ToString()); // BillAddressBlockAddr3 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["BillAddressBlockAddr4"].ToString()); // BillAddressBlockAddr4 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["BillAddressBlockAddr5"].ToString()); // BillAddressBlockAddr5 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressAddr1"].ToString()); // ShipAddressAddr1 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressAddr2"].ToString()); // ShipAddressAddr2 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressAddr3"].ToString()); // ShipAddressAddr3 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressAddr4"].ToString()); // ShipAddressAddr4 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressAddr5"].ToString()); // ShipAddressAddr5 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressCity"].ToString()); // ShipAddressCity NVarchar(31)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressState"].ToString()); // ShipAddressState NVarchar(21)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressProvince"].ToString()); // ShipAddressProvince NVarchar(21)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressCounty"].ToString()); // ShipAddressCounty NVarchar(21)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressPostalCode"].ToString()); // ShipAddressPostalCode NVarchar(13)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressCountry"].ToString()); // ShipAddressCountry NVarchar(31)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressNote"].ToString()); // ShipAddressNote NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressBlockAddr1"].ToString()); // ShipAddressBlockAddr1 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressBlockAddr2"].ToString()); // ShipAddressBlockAddr2 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressBlockAddr3"].ToString()); // ShipAddressBlockAddr3 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressBlockAddr4"].ToString()); // ShipAddressBlockAddr4 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["ShipAddressBlockAddr5"].ToString()); // ShipAddressBlockAddr5 NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["Phone"].ToString()); // Phone NVarchar(21)
                                SQL = SQL + Comma + SQLText(Row["AltPhone"].ToString()); // AltPhone NVarchar(21)
                                SQL = SQL + Comma + SQLText(Row["Fax"].ToString()); // Fax NVarchar(21)
                                SQL = SQL + Comma + SQLText(Row["Email"].ToString()); // Email NVarchar(1023)
                                SQL = SQL + Comma + SQLText(Row["Cc"].ToString()); // Cc NVarchar(1023)
                                SQL = SQL + Comma + SQLText(Row["Contact"].ToString()); // Contact NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["AltContact"].ToString()); // AltContact NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef1ContactName"].ToString()); // AdditionalContactRef1ContactName NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef1ContactValue"].ToString()); // AdditionalContactRef1ContactValue NVarchar(4095)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef2ContactName"].ToString()); // AdditionalContactRef2ContactName nvarchar(255)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef2ContactValue"].ToString()); // AdditionalContactRef2ContactValue NVarchar(4095)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef3ContactName"].ToString()); // AdditionalContactRef3ContactName NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef3ContactValue"].ToString()); // AdditionalContactRef3ContactValue NVarchar(4095)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef4ContactName"].ToString()); // AdditionalContactRef4ContactName NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef4ContactValue"].ToString()); // AdditionalContactRef4ContactValue NVarchar(4095)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef5ContactName"].ToString()); // AdditionalContactRef5ContactName NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef5ContactValue"].ToString()); // AdditionalContactRef5ContactValue NVarchar(4095)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef6ContactName"].ToString()); // AdditionalContactRef6ContactName NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef6ContactValue"].ToString()); // AdditionalContactRef6ContactValue NVarchar(4095)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef7ContactName"].ToString()); // AdditionalContactRef7ContactName NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef7ContactValue"].ToString()); // AdditionalContactRef7ContactValue NVarchar(4095)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef8ContactName"].ToString()); // AdditionalContactRef8ContactName NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["AdditionalContactRef8ContactValue"].ToString()); // AdditionalContactRef8ContactValue NVarchar(4095)
                                SQL = SQL + Comma + SQLText(Row["CustomerTypeRefListID"].ToString()); // CustomerTypeRefListID NVarchar(80)
                                SQL = SQL + Comma + SQLText(Row["CustomerTypeRefFullName"].ToString()); // CustomerTypeRefFullName NVarchar(159)
                                SQL = SQL + Comma + SQLText(Row["TermsRefListID"].ToString()); // TermsRefListID NVarchar(80)
                                SQL = SQL + Comma + SQLText(Row["TermsRefFullName"].ToString()); // TermsRefFullName NVarchar(159)
                                SQL = SQL + Comma + SQLText(Row["SalesRepRefListID"].ToString()); // SalesRepRefListID NVarchar(80)
                                SQL = SQL + Comma + SQLText(Row["SalesRepRefFullName"].ToString()); // SalesRepRefFullName NVarchar(5)
                                // Money columns use FixDecimalValue with 2 as its second argument
                                // and, like the integers, are written unquoted.
                                SQL = SQL + Comma + FixDecimalValue(Row["Balance"].ToString(), 2); // Balance - Money
                                SQL = SQL + Comma + FixDecimalValue(Row["TotalBalance"].ToString(), 2); // Total Balance - Money
                                SQL = SQL + Comma + FixDecimalValue(Row["OpenBalance"].ToString(), 2); // Open Balance - Money
                                // OpenBalanceDate gets the same date handling as the timestamps.
                                SQL = SQL + Comma + SQLText(FixDate1900(Row["OpenBalanceDate"].ToString())); // OpenBalanceDate  Datetime
                                SQL = SQL + Comma + SQLText(Row["SalesTaxCodeRefListID"].ToString()); // SalesTaxCodeRefListID NVarchar(80)
                                SQL = SQL + Comma + SQLText(Row["SalesTaxCodeRefFullName"].ToString()); // SalesTaxCodeRefFullName NVarchar(3)
                                SQL = SQL + Comma + SQLText(Row["TaxCodeRefListID"].ToString()); // TaxCodeRefListID NVarchar(80)
                                SQL = SQL + Comma + SQLText(Row["TaxCodeRefFullName"].ToString()); // TaxCodeRefFullName NVarchar(3)
                                SQL = SQL + Comma + SQLText(Row["ItemSalesTaxRefListID"].ToString()); // ItemSalesTaxRefListID NVarchar(80)
                                SQL = SQL + Comma + SQLText(Row["ItemSalesTaxRefFullName"].ToString()); // ItemSalesTaxRefFullName NVarchar(31)
                                SQL = SQL + Comma + SQLText(Row["SalesTaxCountry"].ToString()); // SalesTaxCountry NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["ResaleNumber"].ToString()); // ResaleNumber NVarchar(15)
                                SQL = SQL + Comma + SQLText(Row["AccountNumber"].ToString()); // AccountNumber NVarchar(99)
                                SQL = SQL + Comma + SQLText(Row["BusinessNumber"].ToString()); // BusinessNumber NVarchar(99)
                                SQL = SQL + Comma + FixDecimalValue(Row["CreditLimit"].ToString(), 2); // Credit Limit - Money
                                SQL = SQL + Comma + SQLText(Row["PreferredPaymentMethodRefListID"].ToString()); // PreferredPaymentMethodRefListID NVarchar(80)
                                SQL = SQL + Comma + SQLText(Row["PreferredPaymentMethodRefFullName"].ToString()); // PaferredPaymentMethodRefFullName NVarchar(31)
                                SQL = SQL + Comma + SQLText(Row["CreditCardInfoCreditCardNumber"].ToString()); // CreditCardInfoCreditCardNumber NVarchar(25)
                                // The card expiration month and year are written as integers, not
                                // text.
                                SQL = SQL + Comma + FixInt32Value(Row["CreditCardInfoExpirationMonth"].ToString()); // CreditCardInfoExpirationMonth Integer
                                SQL = SQL + Comma + FixInt32Value(Row["CreditCardInfoExpirationYear"].ToString()); // CreditCardInfoExpirationYear  Integer
                                SQL = SQL + Comma + SQLText(Row["CreditCardInfoNameOnCard"].ToString()); // CreditCardInfoNameOnCard NVarchar(25)
                                SQL = SQL + Comma + SQLText(Row["CreditCardInfoCreditCardAddress"].ToString()); // CreditCardInfoCreditCardAddress NVarchar(41)
                                SQL = SQL + Comma + SQLText(Row["CreditCardInfoCreditCardPostalCode"].ToString()); // CreditCardInfoCreditCardPostalCode NVarchar(10)
                                SQL = SQL + Comma + SQLText(Row["JobStatus"].ToString()); // JobStatus NVarchar(40)
                                // All three job dates use the same date handling as the other date
                                // columns.
                                SQL = SQL + Comma + SQLText(FixDate1900(Row["JobStartDate"].ToString())); // JobStartDate Datetime
                                SQL = SQL + Comma + SQLText(FixDate1900(Row["JobProjectedEndDate"].ToString())); // JobProjectedEndDate Datetime
                                SQL = SQL + Comma + SQLText(FixDate1900(Row["JobEndDate"].ToString())); // JobEndDate Datetime
                                SQL = SQL + Comma + SQLText(Row["JobDesc"].ToString()); // JobDesc NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["JobTypeRefListID"].ToString()); // JobTypeRefListID NVarchar(40)
                                SQL = SQL + Comma + SQLText(Row["JobTypeRefFullName"].ToString()); // JobypeRefFullName NVarchar(159)
                                SQL = SQL + Comma + SQLText(Row["Notes"].ToString()); // Notes NVarchar(4095)
                                SQL = SQL + Comma + SQLText(Row["PreferredDeliveryMethod"].ToString()); // PreferredDeliveryMethod  NVarchar(16)
                                // IsUsingCustomerTaxCode is handled like IsActive: bit-flag
                                // conversion, no quoting.
                                SQL = SQL + Comma + Conversions.ToString(ConvertBitFlag(Row["IsUsingCustomerTaxCode"].ToString()));
                                SQL = SQL + Comma + SQLText(Row["PriceLevelRefListID"].ToString()); // PriceLevelRefListID NVarchar(80)
                                SQL = SQL + Comma + SQLText(Row["PriceLevelRefFullName"].ToString()); // PriceLevelRefFullName NVarchar(31)
                                SQL = SQL + Comma + SQLText(Row["ExternalGUID"].ToString()); // ExternalGUID NVarchar(40)
                                SQL = SQL + Comma + SQLText(Row["TaxRegistrationNumber"].ToString()); // TaxRegistrationNumber NVarchar(40)
                                SQL = SQL + Comma + SQLText(Row["CurrencyRefFullName"].ToString()); // CurrencyRefFullName NVarchar(31)
                                SQL = SQL + Comma + SQLText(Row["CustomFieldCountryCode"].ToString()); // CustomFieldCountryCode NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["CustomFieldCustomerException"].ToString()); // CustomFieldCustomerException NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["CustomFieldCustomerNumber"].ToString()); // CustomFieldCustomerNumber NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["CustomFieldLabelAddress"].ToString()); // CustomFieldLabelAddress NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["CustomFieldLoyaltyCredits"].ToString()); //CustomFieldLoyaltyCredits  NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["CustomFieldManager"].ToString()); // CustomFieldManager  NVarchar(255)
                                SQL = SQL + Comma + SQLText(Row["CustomFieldMicroPharmacyID"].ToString()); // CustomFieldMicroPharmacyID NVarchar(255)
                                // CustomFieldSupport is the last value. Its position matches the
                                // last column name in the INSERT list.
                                SQL = SQL + Comma + SQLText(Row["CustomFieldSupport"].ToString()); // CustomFieldSupport NVarchar(255)
                                // The closing parenthesis completes the statement. Nothing is
                                // executed here; the text is only stored on the row.
                                SQL = SQL + ") ";
                            }
                            catch (Exception ex)
                            {
                                // Only the first failure in a call is logged, together with the
                                // table name. Later failures are not logged, though their rows
                                // still get an empty SQL value.
                                if (CurrentCounter == 0)
                                {
                                    WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString() + "\r\n" + _NameOfTable + " A field is not exposed by the BELNELIX Driver ");
                                    CurrentCounter = CurrentCounter + 1;
                                }
                                // An empty string replaces the partly built text, so a row never
                                // carries half a statement.
                                SQL = "";
                            }

                            // The text goes into the SQL column added at the start of the source
                            // pass. Because TrainingTable refers to _QBDataTable, the write lands
                            // in that table.
                            Row["SQL"] = SQL;
                        }
                        // Update counters and Application
                        PercentCounter = PercentCounter + 1;
                        // DoEvents runs once per row on both passes. The UI stays responsive, but
                        // user actions can be processed in the middle of the loop.
                        Application.DoEvents();
                    }

                    // TrainingTable already is the same object as the field, so this assignment
                    // leaves the field pointing at the same table.
                    if (counter == 0)
                        _QBDataTable = (DataTable)TrainingTable; // Save the ammended table
                    else
                        _SQLDataTable = (DataTable)TrainingTable;
                }
                catch (Exception ex)
                {
                }

                // Per the trailing note, 0 is the source pass and 1 the SQL pass. After the second
                // increment, counter is 2 and the loop ends.
                counter = counter + 1; // Updates Iteration (0==QuickBooks/1==SQLServer(Bitfactory))
            }
            while (counter <= 1);


            // traversal complete - inital iteration set to 0!
            NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
            // Once both tables carry their extra columns, the progress bar is reset and the UI is
            // refreshed before synchronization.
            Application.DoEvents();
            // Determine if there are any rows in the QuickBooks DataTable(_qBDataTable).
            // Updates the DataTable by comparing it to the SQLDataTable. The algorithm works like this:
            // A) If a Row is not in both Tables.
            //       1) The row is added when the row is not in the SQL DataTable(_SQLDataTable)
            //       2) The row is deleted when the row is not in the QuickBooks DataTable(_QBDataTable)
            //       3) If the row has changed, the row is deleted and inserted from the SQL Valid DataTable
            // B) If a row is actually in both Tables based on ListID, but the HashValue doesn't match (ie - they row changed)
            //       1) The row is deleted from the SQLDataTable and
            //       2) The row is added from the Delta Table  
            SynchronizeTables(orgvTableLastStatus, _QBTablePrimaryKey, pbMinor, txtInserted, txtDeleted, txtErrors); // Synchronize the quickBooks and SQL Tables 
            // SynchronizeTables has just run with _QBTablePrimaryKey as the key that pairs source
            // and SQL rows, using the two tables prepared by the passes. Completion is reported
            // only after it returns.
            _CurrentEvent = Table_Synchronization_Completed;
            _InstanceAction = Table_Synchronization_Completed;
            UpdateEventListBox(_InstanceAction);
            // The progress bar is reset again, and the SQL row count is then refreshed into
            // _SQLTotalRecordCount.
            NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
            // Setup Count(*) Table Totals   
            _SQLTotalRecordCount = GetRecordCountFromSQLTable();

            // A failure while counting or updating the grid is logged and does not stop the
            // cleanup that follows.
            try
            {
                // GetRecordCountFromSQLTable is called a second time here, so the grid shows a
                // fresh count rather than the value just stored.
                UpdateGridRow(orgvTableLastStatus, GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
            }
            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }
            finally
            {
                // Only the local alias is cleared. The SQLServer local still refers to the same
                // object until the method returns.
                pSQLServer = null;
            }

            // Both tables are released. This is what lets the next call add the MD5HashValue and
            // SQL columns again to freshly fetched tables without a duplicate-column error.
            _SQLDataTable = null;
            _QBDataTable = null;
            // Garbage collection is requested through the class's own helper after the large
            // tables are dropped, and the final DoEvents lets the UI catch up.
            GCCollect();
            Application.DoEvents();
        }
    }
}
