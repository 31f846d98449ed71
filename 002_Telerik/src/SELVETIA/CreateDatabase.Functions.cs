/*
 * Builds a SQL Server table that mirrors the columns of one source table, then adds indexes on a
 * fixed set of key and lookup column names. BuildSchemaForSelectedTable reads the column list with
 * sp_columns over the oBELNELIX connection and turns each row into a column definition with
 * TranslateBELNELIXFieldTypeToSQLFieldType. It wraps those definitions in a CREATE TABLE that adds
 * its own identity id primary key and runs it on oSQLMaster. While scanning the columns it notes
 * which of the known names are present, and each one found adds a CreateIndexOnQuickBooksTable
 * statement to a second batch that runs after the table exists. Progress lines go to lvMessages,
 * and any exception is logged rather than thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
	public partial class CreateDatabase
	{
		/// <summary>
		/// Two SQL batches run in a fixed order: first the CREATE TABLE built from the source
		/// columns, then one batch holding every index statement. The index batch must come second
		/// because it refers to columns of the table the first batch creates. theTableName is used
		/// three ways: as the sp_columns argument, as the name of the new table, and as the table
		/// name passed to the index and ID-column helpers. Any exception inside the try ends the
		/// method at the log call. So a failure while reading the columns means no SQL is sent to
		/// oSQLMaster at all.
		/// </summary>
		internal void BuildSchemaForSelectedTable(string theTableName, bool AutoTableCreate)
		{
			string sTableNameToMakeCopyOf = "";
			bool bShowTableStructHdr = false;
			ArrayList aPrimaryKeys = new ArrayList();
			string sPrime = "";
			int i = 0;
			string sTableName = "";
			string fieldname = "";
			string fieldtype = "";
			string fieldlen = "";
			string fieldScale = "";
			int x = 0;
			int y = 0;
			int z = 0;
			string sNullable = "";
			string sSQLCmd = "";
			string ssFieldType = "";

			try
			{
				// sTableName and sTableNameToMakeCopyOf both start as the caller's name, so the
				// target table has the same name as the source table.
				bShowTableStructHdr = false;
				sTableName = theTableName;
				sTableNameToMakeCopyOf = theTableName;
				bool bIDColIsTableName = default;
				string ssBaseFieldLines = "";
				string ssFieldName = "";
				string ssTypeName = "";
				int iPrecision = 0;
				int iScale = 0;
				string sIsNullable = "";
				bool bIDColExists = default;
				bool bListIDColExists = default;
				bool bTaxLineIDColExists = default;
				bool bTxnIDColExists = default;
				bool bFQPrimaryKeyColExists = default;
				bool bOwnerIDColExists = default;
				bool bSpecialAccountTypeColExists = default;
				bool bSpecialItemTypeColExists = default;
				bool bAPAccountRefListIDColExists = default;
				bool bAPAccountRefFullNameColExists = default;
				bool bAccountRefListIDColExists = default;
				bool bAccountRefFullNameColExists = default;
				bool bBillingRateLineItemRefListIDColExists = default;
				bool bBillingRateLineItemRefFullNameColExists = default;
				bool bBankAccountRefListIDColExists = default;
				bool bBankAccountRefFullNameColExists = default;
				bool bCurrencyRefListIDColExists = default;
				bool bCurrencyRefFullNameColExists = default;
				bool bCustomerRefListIDColExists = default;
				bool bCustomerRefFullNameColExists = default;
				bool bExpenseLineCustomerRefListIDColExists = default;
				bool bExpenseLineCustomerRefFullNameColExists = default;
				bool bFullNameColExists = default;
				bool bInvoiceLineItemRefListIDColExists = default;
				bool bInvoiceLineItemRefFullNameColExists = default;
				bool bItemLineItemRefListIDColExists = default;
				bool bItemLineItemRefFullNameColExists = default;
				bool bManufacturerPartNumberColExists = default;
				bool bNameColExists = default;
				bool bPayeeEntityRefListIDColExists = default;
				bool bPayeeEntityRefFullNameColExists = default;
				bool bRefNumberColExists = default;
				bool bSalesRepRefListIDColExists = default;
				bool bSalesRepRefFullNameColExists = default;
				bool bSalesOrderLineItemRefFullNameColExists = default;
				bool bTxnDateColExists = default;
				bool bTermsRefListIDColExists = default;
				bool bTermsRefFullNameColExists = default;
				bool bVendorRefListIDColExists = default;
				bool bVendorRefFullNameColExists = default;
				bool bCompanyNameColExists = default;
				bool bCustomerIDColExists = default;
				bool bDepartmentListIDColExists = default;
				bool bDepartmentNameColExists = default;
				bool bInventoryAdjustmentNumberColExists = default;
				bool bALUColExists = default;
				bool bVendorListIDColExists = default;
				bool bVendorCodeColExists = default;
				bool bPurchaseOrderNumberColExists = default;
				bool bSalesOrderNumberColExists = default;
				bool bAssociateColExists = default;
				bool bCashierColExists = default;
				bool bSalesReceiptNumberColExists = default;
				bool bStoreNumberColExists = default;
				bool bTrackingNumberColExists = default;
				bool bEmployeeListIDColExists = default;
				bool bAccountNumbeColExists = default;
				bool bInvoiceNumbeColExists = default;
				bool bPayeeListIDColExists = default;
				bool bPayeeNameColExists = default;
				bool bVoucherNumberColExists = default;
				sPrime = GetPrimaryKeyForQuickBooksTable(theTableName);
				// sp_columns returns one row per column of the source table. The loop below reads
				// the ColumnName, TypeName, Precision, Scale and Is_Nullable fields from each row,
				// in the order the rows arrive, and that order becomes the column order of the new
				// table.
				DataTable oTableCol = modClassInitization.oBELNELIXHelper.oBELNELIX.GetDataTable("sp_columns " + theTableName);
				// Inside a bracket-delimited identifier a closing bracket is written twice, so
				// "a]b" becomes "[a]]b]" once it is wrapped in brackets. A null name becomes an
				// empty string here and does not throw.
				string sQuotedTableName = (sTableName ?? "").Replace("]", "]]");
				// The statement opens with its own [id] identity column, numbered from 1 in steps
				// of 1. That column carries the clustered primary key added after the loop, so the
				// mirrored columns do not need a key of their own. The ", " already placed after
				// it keeps the statement well formed even when the source table has no columns.
				sSQLCmd = "CREATE TABLE [dbo].[" + sQuotedTableName + "]([id] [int] IDENTITY(1,1) NOT NULL, ";
				// Each row does two separate jobs: it sets presence flags for the known column
				// names and, unless it is excluded, it appends one column definition. A flag is a
				// bool, so a name that appears more than once still leads to a single index
				// request.
				foreach (DataRow oCol in oTableCol.Rows)
				{
					// bIncludeColumn only decides whether the column goes into CREATE TABLE. The name checks
					// below still run for a skipped column.
					bool bIncludeColumn = true;
					// The name is taken exactly as the source reports it. The flag checks below
					// uppercase both sides, while the SalesReceiptItem check does not.
					ssFieldName = oCol["ColumnName"].ToString();
					// The table name must match "SalesReceiptItem" exactly, with case counted. The
					// column test is a case-sensitive substring search, so it drops every column
					// whose name contains SalesReceiptItemUnitOfMeasure, not only a column with
					// exactly that name.
					if (Operators.CompareString(theTableName, "SalesReceiptItem", false) == 0 & Strings.InStr(ssFieldName, "SalesReceiptItemUnitOfMeasure", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
					{
						// SalesReceiptItemUnitOfMeasure is causing errors
						bIncludeColumn = false;
					}
					// Type, precision, scale and nullability are read from every row, including an
					// excluded one. Only included columns pass these values on to the type
					// translator.
					ssTypeName = oCol["TypeName"].ToString();
					// Precision and Scale are converted to int before they reach
					// TranslateBELNELIXFieldTypeToSQLFieldType. A value that cannot be converted
					// throws, which ends the method through the catch block.
					iPrecision = Conversions.ToInteger(oCol["Precision"]);
					iScale = Conversions.ToInteger(oCol["Scale"]);
					sIsNullable = oCol["Is_Nullable"].ToString();
					// Each test uppercases both the column name and the literal and then compares
					// them for exact equality. So "listid" sets the ListID flag, but
					// "CustomerRefListID" sets only its own flag and not the ListID flag. An ID
					// column in any casing is tracked because the CREATE TABLE above already adds
					// an [id] column.
					if (Operators.CompareString(Strings.UCase(ssFieldName), "ID", false) == 0)
					{
						bIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("ListID"), false) == 0)
					{
						bListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("TaxLineID"), false) == 0)
					{
						bTaxLineIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("TxnID"), false) == 0)
					{
						bTxnIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("FQPrimaryKey"), false) == 0)
					{
						bFQPrimaryKeyColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("OwnerID"), false) == 0)
					{
						bOwnerIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("SpecialAccountType"), false) == 0)
					{
						bSpecialAccountTypeColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("SpecialItemType"), false) == 0)
					{
						bSpecialItemTypeColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("APAccountRefListID"), false) == 0)
					{
						bAPAccountRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("APAccountRefFullName"), false) == 0)
					{
						bAPAccountRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("AccountRefListID"), false) == 0)
					{
						bAccountRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("AccountRefFullName"), false) == 0)
					{
						bAccountRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("BillingRateLineItemRefListID"), false) == 0)
					{
						bBillingRateLineItemRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("BillingRateLineItemRefFullName"), false) == 0)
					{
						bBillingRateLineItemRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("BankAccountRefListID"), false) == 0)
					{
						bBankAccountRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("BankAccountRefFullName"), false) == 0)
					{
						bBankAccountRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("CurrencyRefListID"), false) == 0)
					{
						bCurrencyRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("CurrencyRefFullName"), false) == 0)
					{
						bCurrencyRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("CustomerRefListID"), false) == 0)
					{
						bCustomerRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("CustomerRefFullName"), false) == 0)
					{
						bCustomerRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("ExpenseLineCustomerRefListID"), false) == 0)
					{
						bExpenseLineCustomerRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("ExpenseLineCustomerRefFullName"), false) == 0)
					{
						bExpenseLineCustomerRefFullNameColExists = true;
					}
					// The match is on the whole name, so FullName and the various ...RefFullName
					// columns each set their own flag without overlapping.
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("FullName"), false) == 0)
					{
						bFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("InvoiceLineItemRefListID"), false) == 0)
					{
						bInvoiceLineItemRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("InvoiceLineItemRefFullName"), false) == 0)
					{
						bInvoiceLineItemRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("ItemLineItemRefListID"), false) == 0)
					{
						bItemLineItemRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("ItemLineItemRefFullName"), false) == 0)
					{
						bItemLineItemRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("ManufacturerPartNumber"), false) == 0)
					{
						bManufacturerPartNumberColExists = true;
					}
					// Name is likewise matched as a whole name, so CompanyName, DepartmentName and
					// PayeeName do not set this flag.
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("Name"), false) == 0)
					{
						bNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("PayeeEntityRefListID"), false) == 0)
					{
						bPayeeEntityRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("PayeeEntityRefFullName"), false) == 0)
					{
						bPayeeEntityRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("RefNumber"), false) == 0)
					{
						bRefNumberColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("SalesRepRefListID"), false) == 0)
					{
						bSalesRepRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("SalesRepRefFullName"), false) == 0)
					{
						bSalesRepRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("SalesOrderLineItemRefFullName"), false) == 0)
					{
						bSalesOrderLineItemRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("TxnDate"), false) == 0)
					{
						bTxnDateColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("TermsRefListID"), false) == 0)
					{
						bTermsRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("TermsRefFullName"), false) == 0)
					{
						bTermsRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("VendorRefListID"), false) == 0)
					{
						bVendorRefListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("VendorRefFullName"), false) == 0)
					{
						bVendorRefFullNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("CompanyName"), false) == 0)
					{
						bCompanyNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("CustomerID"), false) == 0)
					{
						bCustomerIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("DepartmentListID"), false) == 0)
					{
						bDepartmentListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("DepartmentName"), false) == 0)
					{
						bDepartmentNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("InventoryAdjustmentNumber"), false) == 0)
					{
						bInventoryAdjustmentNumberColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("ALU"), false) == 0)
					{
						bALUColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("VendorListID"), false) == 0)
					{
						bVendorListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("VendorCode"), false) == 0)
					{
						bVendorCodeColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("PurchaseOrderNumber"), false) == 0)
					{
						bPurchaseOrderNumberColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("SalesOrderNumber"), false) == 0)
					{
						bSalesOrderNumberColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("Associate"), false) == 0)
					{
						bAssociateColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("Cashier"), false) == 0)
					{
						bCashierColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("SalesReceiptNumber"), false) == 0)
					{
						bSalesReceiptNumberColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("StoreNumber"), false) == 0)
					{
						bStoreNumberColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("TrackingNumber"), false) == 0)
					{
						bTrackingNumberColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("EmployeeListID"), false) == 0)
					{
						bEmployeeListIDColExists = true;
					}
					// The variable names drop a letter (AccountNumbe, InvoiceNumbe), but the
					// literals compared against are the full AccountNumber and InvoiceNumber, and
					// those full literals are what decide the match.
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("AccountNumber"), false) == 0)
					{
						bAccountNumbeColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("InvoiceNumber"), false) == 0)
					{
						bInvoiceNumbeColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("PayeeListID"), false) == 0)
					{
						bPayeeListIDColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("PayeeName"), false) == 0)
					{
						bPayeeNameColExists = true;
					}
					if (Operators.CompareString(Strings.UCase(ssFieldName), Strings.UCase("VoucherNumber"), false) == 0)
					{
						bVoucherNumberColExists = true;
					}
					// The column definition text comes entirely from
					// TranslateBELNELIXFieldTypeToSQLFieldType, which is given the type, precision,
					// scale and nullability read from the source row.
					if (bIncludeColumn)
					{
						// The returned text is treated as a complete column definition: name, SQL
						// type, size and null rule. This method adds nothing to it except the
						// separator.
						ssFieldType = TranslateBELNELIXFieldTypeToSQLFieldType(ssFieldName, ssTypeName, iPrecision, iScale, sIsNullable);
						// Every definition is followed by a comma, and the constraint clause comes
						// next. With columns ListID and Name, the text reads "...NOT NULL, <ListID
						// def>,<Name def>, CONSTRAINT [PK_...]", so the last comma is what
						// separates the columns from the constraint.
						sSQLCmd = sSQLCmd + ssFieldType + ",";
					}
				}
				// The primary key name is built from the same bracket-escaped table name. For a
				// table named Customer it becomes [PK_Customer], and it makes the added identity
				// id the clustered key of the new table.
				sSQLCmd = sSQLCmd + " CONSTRAINT [PK_" + sQuotedTableName + "] PRIMARY KEY CLUSTERED ([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] ";
				// A source column called ID, in any casing, would share its name with the added
				// [id] column wherever identifiers compare without regard to case. The finished
				// command text is handed to FixTableThatAlreadyHasIDColumn, and whatever that
				// returns is what gets executed.
				if (bIDColExists)
				{
					// Must rename existing ID Column such as Warehouse Table
					sSQLCmd = FixTableThatAlreadyHasIDColumn(sTableName, sSQLCmd);
				}
				// Errors is cleared before each statement, so any entries it holds afterwards
				// relate to this statement alone and not to earlier tables.
				oSQLMaster.Errors.Clear();
				// The table is created here, before any index text is built, so that the later
				// index batch refers to a table that already exists.
				oSQLMaster.ExecuteNonQuery(sSQLCmd);
				if (oSQLMaster.Errors.Count > 0)
				{
				}
				// The checkbox does not change what SQL has already run. The same two progress
				// lines are written to the list either way, after the CREATE TABLE call and before
				// the index batch is built.
				if (!(rbCreateAzure.CheckState == CheckState.Checked))
				{
					lvMessages.Items.Add("Creating Table " + sTableName);
					lvMessages.Items.Add("Building Indexes On Table " + sTableName + " To Boost Query Performance");
				}
				else
				{
					lvMessages.Items.Add("Creating Table " + sTableName);
					lvMessages.Items.Add("Building Indexes On Table " + sTableName + " To Boost Query Performance");
				}
				// DoEvents processes pending window messages so the new list lines can be drawn
				// before the next database call holds up the UI thread.
				Application.DoEvents();
				// The variable is reused for the second batch. Emptying it here keeps the CREATE
				// TABLE text out of the index statements.
				sSQLCmd = "";
				// The index statements are appended in this fixed order, not in source column
				// order. Each index is keyed on the unescaped table name and the column literal,
				// not on the casing reported by the source.
				if (bListIDColExists)
				{
					// Whatever CreateIndexOnQuickBooksTable returns is appended as is. This method
					// adds no separator, so any statement ending has to come from that helper's
					// text.
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "ListID");
				}
				if (bTaxLineIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "TaxLineID");
				}
				if (bTxnIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "TxnID");
				}
				if (bFQPrimaryKeyColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "FQPrimaryKey");
				}
				if (bOwnerIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "OwnerID");
				}
				if (bSpecialAccountTypeColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "SpecialAccountType");
				}
				if (bSpecialItemTypeColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "SpecialItemType");
				}
				if (bAccountRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "AccountRefListID");
				}
				if (bAccountRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "AccountRefFullName");
				}
				if (bAPAccountRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "APAccountRefListID");
				}
				if (bAPAccountRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "APAccountRefFullName");
				}
				if (bBankAccountRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "BankAccountRefListID");
				}
				if (bBankAccountRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "BankAccountRefFullName");
				}
				if (bBillingRateLineItemRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "BillingRateLineItemRefListID");
				}
				if (bBillingRateLineItemRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "BillingRateLineItemRefFullName");
				}
				if (bCustomerRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "CustomerRefListID");
				}
				if (bCustomerRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "CustomerRefFullName");
				}
				if (bCurrencyRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "CurrencyRefListID");
				}
				if (bCurrencyRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "CurrencyRefFullName");
				}
				if (bExpenseLineCustomerRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "ExpenseLineCustomerRefListID");
				}
				if (bExpenseLineCustomerRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "ExpenseLineCustomerRefFullName");
				}
				// FullName is indexed separately from the ...RefFullName columns because each one
				// has its own flag set during the scan.
				if (bFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "FullName");
				}
				if (bInvoiceLineItemRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "InvoiceLineItemRefListID");
				}
				if (bInvoiceLineItemRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "InvoiceLineItemRefFullName");
				}
				if (bItemLineItemRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "ItemLineItemRefListID");
				}
				if (bItemLineItemRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "ItemLineItemRefFullName");
				}
				if (bManufacturerPartNumberColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "ManufacturerPartNumber");
				}
				if (bNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "Name");
				}
				if (bPayeeEntityRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "PayeeEntityRefListID");
				}
				if (bPayeeEntityRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "PayeeEntityRefFullName");
				}
				if (bRefNumberColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "RefNumber");
				}
				// For the SalesRep pair, FullName is appended before ListID, which is the reverse
				// of most other pairs. This only changes the order of statements inside the batch.
				if (bSalesRepRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "SalesRepRefFullName");
				}
				if (bSalesRepRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "SalesRepRefListID");
				}
				if (bSalesOrderLineItemRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "SalesOrderLineItemRefFullName");
				}
				if (bTermsRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "TermsRefListID");
				}
				if (bTermsRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "TermsRefFullName");
				}
				// TxnDate is the only date column on the list. It is indexed when present,
				// whatever its source type.
				if (bTxnDateColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "TxnDate");
				}
				if (bVendorRefListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "VendorRefListID");
				}
				if (bVendorRefFullNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "VendorRefFullName");
				}
				if (bCompanyNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "CompanyName");
				}
				if (bCustomerIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "CustomerID");
				}
				if (bDepartmentListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "DepartmentListID");
				}
				if (bDepartmentNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "DepartmentName");
				}
				if (bInventoryAdjustmentNumberColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "InventoryAdjustmentNumber");
				}
				if (bALUColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "ALU");
				}
				if (bVendorListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "VendorListID");
				}
				if (bVendorCodeColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "VendorCode");
				}
				if (bPurchaseOrderNumberColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "PurchaseOrderNumber");
				}
				if (bSalesOrderNumberColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "SalesOrderNumber");
				}
				if (bAssociateColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "Associate");
				}
				if (bCashierColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "Cashier");
				}
				if (bSalesReceiptNumberColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "SalesReceiptNumber");
				}
				if (bStoreNumberColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "StoreNumber");
				}
				if (bTrackingNumberColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "TrackingNumber");
				}
				if (bEmployeeListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "EmployeeListID");
				}
				if (bAccountNumbeColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "AccountNumber");
				}
				if (bInvoiceNumbeColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "InvoiceNumber");
				}
				if (bPayeeListIDColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "PayeeListID");
				}
				if (bPayeeNameColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "PayeeName");
				}
				if (bVoucherNumberColExists)
				{
					sSQLCmd = sSQLCmd + CreateIndexOnQuickBooksTable(sTableName, "VoucherNumber");
				}
				// A second DoEvents lets the UI catch up after the indexing messages and before
				// the index batch runs.
				Application.DoEvents();
				// Clearing Errors again keeps any messages from the CREATE TABLE call separate
				// from those of the index batch.
				oSQLMaster.Errors.Clear();
				// Every requested index goes to the server in this single call. When no known
				// column names were found, the text passed here is still the empty string set
				// earlier.
				oSQLMaster.ExecuteNonQuery(sSQLCmd);
				if (oSQLMaster.Errors.Count > 0)
				{
				}
			}
			catch (Exception ex)
			{
				// SetProjectError and ClearProjectError record and then clear the Visual Basic Err
				// state around the handler, so later Err checks in the program do not see this
				// exception.
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				// The log entry holds the current method's signature and the full exception text,
				// including its stack trace. Nothing is rethrown, so the caller returns normally
				// whether the table and indexes were created or not.
				modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, MethodBase.GetCurrentMethod() + "\r\n" + e.ToString());
				ProjectData.ClearProjectError();
			}
		}
	}
}
