using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace SELVETIA
{
	public partial class Customer : IDisposable
    {
				public void PerformDeepScan(object orgvTableLastStatus, object pbMinor, System.Windows.Forms.TextBox txtInserted, System.Windows.Forms.TextBox txtDeleted, System.Windows.Forms.RichTextBox rtbMessages, System.Windows.Forms.TextBox txtSQLRecords, System.Windows.Forms.TextBox txtRecordsScanned, System.Windows.Forms.TextBox txtErrors, ref bool DeepScanOccurred, [Optional, DateTimeConstant(0L)] DateTime DateFrom, [Optional, DateTimeConstant(0L)] DateTime DateTo, bool OverrideDateTo = false)
				{
					string SQLStatement = "";
					string OrderByStatement = " ORDER BY TimeCreated, TimeModified";
					string OrderByStatementDefault = "TimeCreated";
					int SQLInsertCount = 0;
					int RowsAffected = 0;
					int NumberOfInserts = 0;
					int RecordsFoundInQB = 0;
					int ExceptionCount = 0;
					int TempQBRecordCount = Conversions.ToInteger( NewLateBinding.LateGet(NewLateBinding.LateGet( orgvTableLastStatus, null, "Rows", new object[ 0 ], null, null, null ), null, "Count", new object[ 0 ], null, null, null ));
					int tmpQBRecordCount;
					DateTime EndDate;
					bool WindowAdvanced = false;
		
					OrderByStatementDefault = "TimeCreated";
					var SQLSR = new DAL.SQLServer();
					SQLSR.ConnectionString = _SQLConnectionString;
					var curSQLSR = SQLSR;
					curSQLSR.InitializeLogging( _BitFactoryLogFilePath );
					if (Operators.CompareString(_NameOfTable, "TxnDeleted", false) == 0)
					{
						OrderByStatement = " ORDER BY TimeCreated, TimeDeleted";
					}
		
					_InstanceAction = "DeepScan Function Executing On Table ";
					UpdateEventListBox(_InstanceAction);
					DeleteAllRecordsFromSQLTable();
					DeepScanOccurred = true;
					_DeepScanDaysBack = DaysBack;
					if (_QBTotalRecordCount < 40000)
					{
						_DeepScanDaysBack = 5475;
					}
		
					tmpQBRecordCount = GetQuickBooksData();
					UpdateGridRow( orgvTableLastStatus, GridFields.TotalRecords, Conversions.ToString( _QBTotalRecordCount ) );
					EndDate = _QBToDate;
					EndDate = DateAndTime.DateAdd(DateInterval.Day, 1d, EndDate);
					while (DateTime.Compare( Conversions.ToDate(_QBFromDate), EndDate) <= 0)
					{
						WindowAdvanced = false;
						UpdateGridRow( orgvTableLastStatus, GridFields.SQL, Conversions.ToString( GetRecordCountFromSQLTable() ) );
						UpdateGridRow( orgvTableLastStatus, GridFields.RecordsInserted, Conversions.ToString( NumberOfInserts ) );
						try
						{
							// Update the last status grid row to indicate that deep scan is running
							try
							{
								UpdateGridRow( orgvTableLastStatus, GridFields.EndTime, "DeepScan" );
							}
							catch (Exception ex)
							{
								ProjectData.SetProjectError(ex);
								Exception Ex = ex;
								ProjectData.ClearProjectError();
							}
		
							// If there is a big quickbooks table like Txns, then we dont want to change toDate, since
							// it seems to keep returning an incorrect count if the date range is too large, after a certain
							// number of records.
							// So what hopefully we have done here is that by using the deep scan days back value we can determine
							// how far back the date range should be. Too Far Back, and the records wont be retrieved, too close
							// and we we get the incorrect record count.
							if ( (OverrideDateTo && _QBTotalRecordCount > 60000) || (OverrideDateTo == false) )
							{
								_QBToDate = DateAndTime.DateAdd( DateInterval.Day, _DeepScanDaysBack, Conversions.ToDate(_QBFromDate) );
							}
							else
							{
								_QBToDate = EndDate; 
							}
		
							if ( TableHasTimeModifiedField(_NameOfTable) )
							{
								SQLStatement = " WHERE " + OrderByStatementDefault + " >= '" + _SQLFromDate + " 00:00:00.000'";
								_SQLWhere = SQLStatement; 
								_QBWhere = " WHERE " + OrderByStatementDefault + " >= " + ConvertDateToQBDateString( Conversions.ToDate(_QBFromDate), BeginingOrEndingOfDay.BeginningOfDay, DateFormatStyle.DateTimeStamp ) + " and " + OrderByStatementDefault + " <= " + ConvertDateToQBDateString( _QBToDate, BeginingOrEndingOfDay.EndOfDay, DateFormatStyle.DateTimeStamp );
							}
							else
							{
								OrderByStatement = "";
							}
		
							_QBSelect = _SQLSelectOriginal;
							_QBSelect = _QBSelect + _QBWhere + OrderByStatement;
		
							GCCollect();
							if ((OverrideDateTo) == false || _QBTotalRecordCount > 60000)
							{
								UpdateGridRow( orgvTableLastStatus, GridFields.EndTime, "BELNELIX" );
								GetQuickBooksData();
							}
							else
							{
								if (_QBDataTable == null || ((_QBDataTable.Rows.Count < tmpQBRecordCount) && _QBDataTable.Rows.Count < checked(_RecordCountThreshold + 10000)))
								{
		
									try
									{
										GetQuickBooksData();
									}
									catch (Exception ex)
									{
										ProjectData.SetProjectError(ex);
										Exception Ex = ex;
										ProjectData.ClearProjectError();
									}
								}
							}
		
							if (_QBDataTable == null)
							{
								UpdateGridRow( orgvTableLastStatus, GridFields.EndTime, "DSTL" );
								return;
							}
							else
							{
								UpdateGridRow( orgvTableLastStatus, GridFields.EndTime, "DeepScan" );
		
								try
								{
									_QBDataTable.Columns.Add("SQL", typeof(string));
								}
								catch (Exception ex)
								{
									ProjectData.SetProjectError(ex);
									Exception Ex = ex;
									ProjectData.ClearProjectError();
								}
		
								_QBTableRecordCount = _QBDataTable.Rows.Count;
								SQLInsertCount = 0;
								NewLateBinding.LateSet(pbMinor, null, "value1", new object[]{ 0 }, null, null);
								NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[]{ _QBDataTable.Rows.Count }, null, null);
								_InstanceAction = "Inserting " + Conversions.ToString( _QBTableRecordCount ) + " Record(s) into " + RemoveBracesFromTableName();
								UpdateEventListBox(_InstanceAction);
								if (_QBDataTable != null)
								{
									txtRecordsScanned.Text = Conversions.ToString( 0 );
									txtRecordsScanned.Text = Conversions.ToString( _QBTableRecordCount );
									try
									{
										foreach (System.Data.DataRow row in _QBDataTable.Rows)
										{
											SQLStatement = "INSERT INTO [Customer] ";
											SQLStatement = SQLStatement + "( ";
											SQLStatement = SQLStatement + "[ListID], ";
											SQLStatement = SQLStatement + "[TimeCreated], ";
											SQLStatement = SQLStatement + "[TimeModified], ";
											SQLStatement = SQLStatement + "[EditSequence], ";
											SQLStatement = SQLStatement + "[Name], ";
											SQLStatement = SQLStatement + "[FullName], ";
											SQLStatement = SQLStatement + "[IsActive], ";
											SQLStatement = SQLStatement + "[ClassRefListID], ";
											SQLStatement = SQLStatement + "[ClassRefFullName], ";
											SQLStatement = SQLStatement + "[ParentRefListID], ";
											SQLStatement = SQLStatement + "[ParentRefFullName], ";
											SQLStatement = SQLStatement + "[Sublevel], ";
											SQLStatement = SQLStatement + "[CompanyName], ";
											SQLStatement = SQLStatement + "[Salutation], ";
											SQLStatement = SQLStatement + "[FirstName], ";
											SQLStatement = SQLStatement + "[MiddleName], ";
											SQLStatement = SQLStatement + "[LastName], ";
											SQLStatement = SQLStatement + "[JobTitle], ";
											SQLStatement = SQLStatement + "[BillAddressAddr1], ";
											SQLStatement = SQLStatement + "[BillAddressAddr2], ";
											SQLStatement = SQLStatement + "[BillAddressAddr3], ";
											SQLStatement = SQLStatement + "[BillAddressAddr4], ";
											SQLStatement = SQLStatement + "[BillAddressAddr5], ";
											SQLStatement = SQLStatement + "[BillAddressCity], ";
											SQLStatement = SQLStatement + "[BillAddressState], ";
											SQLStatement = SQLStatement + "[BillAddressProvince], ";
											SQLStatement = SQLStatement + "[BillAddressCounty], ";
											SQLStatement = SQLStatement + "[BillAddressPostalCode], ";
											SQLStatement = SQLStatement + "[BillAddressCountry], ";
											SQLStatement = SQLStatement + "[BillAddressNote], ";
											SQLStatement = SQLStatement + "[BillAddressBlockAddr1], ";
											SQLStatement = SQLStatement + "[BillAddressBlockAddr2], ";
											SQLStatement = SQLStatement + "[BillAddressBlockAddr3], ";
											SQLStatement = SQLStatement + "[BillAddressBlockAddr4], ";
											SQLStatement = SQLStatement + "[BillAddressBlockAddr5], ";
											SQLStatement = SQLStatement + "[ShipAddressAddr1], ";
											SQLStatement = SQLStatement + "[ShipAddressAddr2], ";
											SQLStatement = SQLStatement + "[ShipAddressAddr3], ";
											SQLStatement = SQLStatement + "[ShipAddressAddr4], ";
											SQLStatement = SQLStatement + "[ShipAddressAddr5], ";
											SQLStatement = SQLStatement + "[ShipAddressCity], ";
											SQLStatement = SQLStatement + "[ShipAddressState], ";
											SQLStatement = SQLStatement + "[ShipAddressProvince], ";
											SQLStatement = SQLStatement + "[ShipAddressCounty], ";
											SQLStatement = SQLStatement + "[ShipAddressPostalCode], ";
											SQLStatement = SQLStatement + "[ShipAddressCountry], ";
											SQLStatement = SQLStatement + "[ShipAddressNote], ";
											SQLStatement = SQLStatement + "[ShipAddressBlockAddr1], ";
											SQLStatement = SQLStatement + "[ShipAddressBlockAddr2], ";
											SQLStatement = SQLStatement + "[ShipAddressBlockAddr3], ";
											SQLStatement = SQLStatement + "[ShipAddressBlockAddr4], ";
											SQLStatement = SQLStatement + "[ShipAddressBlockAddr5], ";
											SQLStatement = SQLStatement + "[Phone], ";
											SQLStatement = SQLStatement + "[AltPhone], ";
											SQLStatement = SQLStatement + "[Fax], ";
											SQLStatement = SQLStatement + "[Email], ";
											SQLStatement = SQLStatement + "[Cc], ";
											SQLStatement = SQLStatement + "[Contact], ";
											SQLStatement = SQLStatement + "[AltContact], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef1ContactName], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef1ContactValue], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef2ContactName], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef2ContactValue], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef3ContactName], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef3ContactValue], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef4ContactName], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef4ContactValue], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef5ContactName], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef5ContactValue], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef6ContactName], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef6ContactValue], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef7ContactName], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef7ContactValue], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef8ContactName], ";
											SQLStatement = SQLStatement + "[AdditionalContactRef8ContactValue], ";
											SQLStatement = SQLStatement + "[CustomerTypeRefListID], ";
											SQLStatement = SQLStatement + "[CustomerTypeRefFullName], ";
											SQLStatement = SQLStatement + "[TermsRefListID], ";
											SQLStatement = SQLStatement + "[TermsRefFullName], ";
											SQLStatement = SQLStatement + "[SalesRepRefListID], ";
											SQLStatement = SQLStatement + "[SalesRepRefFullName], ";
											SQLStatement = SQLStatement + "[Balance], ";
											SQLStatement = SQLStatement + "[TotalBalance], ";
											SQLStatement = SQLStatement + "[OpenBalance], ";
											SQLStatement = SQLStatement + "[OpenBalanceDate], ";
											SQLStatement = SQLStatement + "[SalesTaxCodeRefListID], ";
											SQLStatement = SQLStatement + "[SalesTaxCodeRefFullName], ";
											SQLStatement = SQLStatement + "[TaxCodeRefListID], ";
											SQLStatement = SQLStatement + "[TaxCodeRefFullName], ";
											SQLStatement = SQLStatement + "[ItemSalesTaxRefListID], ";
											SQLStatement = SQLStatement + "[ItemSalesTaxRefFullName], ";
											SQLStatement = SQLStatement + "[SalesTaxCountry], ";
											SQLStatement = SQLStatement + "[ResaleNumber], ";
											SQLStatement = SQLStatement + "[AccountNumber], ";
											SQLStatement = SQLStatement + "[BusinessNumber], ";
											SQLStatement = SQLStatement + "[CreditLimit], ";
											SQLStatement = SQLStatement + "[PreferredPaymentMethodRefListID], ";
											SQLStatement = SQLStatement + "[PreferredPaymentMethodRefFullName], ";
											SQLStatement = SQLStatement + "[CreditCardInfoCreditCardNumber], ";
											SQLStatement = SQLStatement + "[CreditCardInfoExpirationMonth], ";
											SQLStatement = SQLStatement + "[CreditCardInfoExpirationYear], ";
											SQLStatement = SQLStatement + "[CreditCardInfoNameOnCard], ";
											SQLStatement = SQLStatement + "[CreditCardInfoCreditCardAddress], ";
											SQLStatement = SQLStatement + "[CreditCardInfoCreditCardPostalCode], ";
											SQLStatement = SQLStatement + "[JobStatus], ";
											SQLStatement = SQLStatement + "[JobStartDate], ";
											SQLStatement = SQLStatement + "[JobProjectedEndDate], ";
											SQLStatement = SQLStatement + "[JobEndDate], ";
											SQLStatement = SQLStatement + "[JobDesc], ";
											SQLStatement = SQLStatement + "[JobTypeRefListID], ";
											SQLStatement = SQLStatement + "[JobTypeRefFullName], ";
											SQLStatement = SQLStatement + "[Notes], ";
											SQLStatement = SQLStatement + "[PreferredDeliveryMethod], ";
											SQLStatement = SQLStatement + "[IsUsingCustomerTaxCode], ";
											SQLStatement = SQLStatement + "[PriceLevelRefListID], ";
											SQLStatement = SQLStatement + "[PriceLevelRefFullName], ";
											SQLStatement = SQLStatement + "[ExternalGUID], ";
											SQLStatement = SQLStatement + "[TaxRegistrationNumber], ";
											SQLStatement = SQLStatement + "[CurrencyRefFullName], ";
											SQLStatement = SQLStatement + "[CustomFieldCountryCode], ";
											SQLStatement = SQLStatement + "[CustomFieldCustomerException], ";
											SQLStatement = SQLStatement + "[CustomFieldCustomerNumber], ";
											SQLStatement = SQLStatement + "[CustomFieldLabelAddress], ";
											SQLStatement = SQLStatement + "[CustomFieldLoyaltyCredits], ";
											SQLStatement = SQLStatement + "[CustomFieldManager], ";
											SQLStatement = SQLStatement + "[CustomFieldMicroPharmacyID], ";
											SQLStatement = SQLStatement + "[CustomFieldSupport]";
											SQLStatement = SQLStatement + ") ";
											SQLStatement = SQLStatement + " VALUES ";
											SQLStatement = SQLStatement + "( ";
											try
											{
												SQLStatement = SQLStatement + SQLText( row["ListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( FixDate1900( row["TimeCreated"].ToString() ));
												SQLStatement = SQLStatement + Comma + SQLText( FixDate1900( row["TimeModified"].ToString() ));
												SQLStatement = SQLStatement + Comma + SQLText( row["EditSequence"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["Name"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["FullName"].ToString() );
												SQLStatement = SQLStatement + Comma + Conversions.ToString( ConvertBitFlag( row["IsActive"].ToString() ));
												SQLStatement = SQLStatement + Comma + SQLText( row["ClassRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ClassRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ParentRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ParentRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + FixInt32Value( row["Sublevel"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CompanyName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["Salutation"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["FirstName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["MiddleName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["LastName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["JobTitle"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressAddr1"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressAddr2"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressAddr3"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressAddr4"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressAddr5"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressCity"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressState"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressProvince"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressCounty"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressPostalCode"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressCountry"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressNote"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressBlockAddr1"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressBlockAddr2"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressBlockAddr3"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressBlockAddr4"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BillAddressBlockAddr5"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressAddr1"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressAddr2"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressAddr3"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressAddr4"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressAddr5"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressCity"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressState"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressProvince"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressCounty"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressPostalCode"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressCountry"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressNote"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressBlockAddr1"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressBlockAddr2"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressBlockAddr3"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressBlockAddr4"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ShipAddressBlockAddr5"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["Phone"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AltPhone"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["Fax"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["Email"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["Cc"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["Contact"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AltContact"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef1ContactName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef1ContactValue"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef2ContactName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef2ContactValue"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef3ContactName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef3ContactValue"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef4ContactName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef4ContactValue"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef5ContactName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef5ContactValue"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef6ContactName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef6ContactValue"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef7ContactName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef7ContactValue"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef8ContactName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AdditionalContactRef8ContactValue"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CustomerTypeRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CustomerTypeRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["TermsRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["TermsRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["SalesRepRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["SalesRepRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + FixDecimalValue( row["Balance"].ToString(), 2 );
												SQLStatement = SQLStatement + Comma + FixDecimalValue( row["TotalBalance"].ToString(), 2 );
												SQLStatement = SQLStatement + Comma + FixDecimalValue( row["OpenBalance"].ToString(), 2 );
												SQLStatement = SQLStatement + Comma + SQLText( FixDate1900( row["OpenBalanceDate"].ToString() ));
												SQLStatement = SQLStatement + Comma + SQLText( row["SalesTaxCodeRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["SalesTaxCodeRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["TaxCodeRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["TaxCodeRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ItemSalesTaxRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ItemSalesTaxRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["SalesTaxCountry"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ResaleNumber"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["AccountNumber"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["BusinessNumber"].ToString() );
												SQLStatement = SQLStatement + Comma + FixDecimalValue( row["CreditLimit"].ToString(), 2 );
												SQLStatement = SQLStatement + Comma + SQLText( row["PreferredPaymentMethodRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["PreferredPaymentMethodRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CreditCardInfoCreditCardNumber"].ToString() );
												SQLStatement = SQLStatement + Comma + FixInt32Value( row["CreditCardInfoExpirationMonth"].ToString() );
												SQLStatement = SQLStatement + Comma + FixInt32Value( row["CreditCardInfoExpirationYear"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CreditCardInfoNameOnCard"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CreditCardInfoCreditCardAddress"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CreditCardInfoCreditCardPostalCode"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["JobStatus"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( FixDate1900( row["JobStartDate"].ToString() ));
												SQLStatement = SQLStatement + Comma + SQLText( FixDate1900( row["JobProjectedEndDate"].ToString() ));
												SQLStatement = SQLStatement + Comma + SQLText( FixDate1900( row["JobEndDate"].ToString() ));
												SQLStatement = SQLStatement + Comma + SQLText( row["JobDesc"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["JobTypeRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["JobTypeRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["Notes"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["PreferredDeliveryMethod"].ToString() );
												SQLStatement = SQLStatement + Comma + Conversions.ToString( ConvertBitFlag( row["IsUsingCustomerTaxCode"].ToString() ));
												SQLStatement = SQLStatement + Comma + SQLText( row["PriceLevelRefListID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["PriceLevelRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["ExternalGUID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["TaxRegistrationNumber"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CurrencyRefFullName"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CustomFieldCountryCode"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CustomFieldCustomerException"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CustomFieldCustomerNumber"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CustomFieldLabelAddress"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CustomFieldLoyaltyCredits"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CustomFieldManager"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CustomFieldMicroPharmacyID"].ToString() );
												SQLStatement = SQLStatement + Comma + SQLText( row["CustomFieldSupport"].ToString() );
		
												SQLStatement = SQLStatement + ") ";
											}
											catch (Exception ex)
											{
												ProjectData.SetProjectError(ex);
												Exception Ex = ex;
												if (ExceptionCount == 0)
												{
													WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), Ex.ToString() + Constants.vbCrLf + _NameOfTable + " A field is not exposed by the BELNELIX Driver ");
													ExceptionCount = ExceptionCount + 1;
												}
												ProjectData.ClearProjectError();
												continue;
											}
		
											SQLInsertCount = SQLInsertCount + 1;
											curSQLSR.ExecuteNonQuery(SQLStatement);
											if (curSQLSR.Errors.Count > 0)
											{
												if (RowsAffected == 0)
												{
													WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), Conversions.ToString(Operators.ConcatenateObject( Operators.ConcatenateObject( Operators.ConcatenateObject( (_NameOfTable + Constants.vbCrLf), curSQLSR.Errors[ 0 ]), Constants.vbCrLf), SQLStatement )));
													RowsAffected = RowsAffected + 1;
												}
											}
		
											try
											{
												NewLateBinding.LateSet(pbMinor, null, "value1", new object[]{ SQLInsertCount }, null, null);
												System.Windows.Forms.Application.DoEvents();
												NumberOfInserts = NumberOfInserts + 1;
		
												txtSQLRecords.Text = Conversions.ToString( NumberOfInserts );
												txtSQLRecords.Text = Conversions.ToString( NumberOfInserts );
											}
											catch (Exception ex)
											{
												ProjectData.SetProjectError(ex);
												Exception Ex = ex;
												ProjectData.ClearProjectError();
											}
										}
		
										UpdateGridRow( orgvTableLastStatus, GridFields.SQL, Conversions.ToString( GetRecordCountFromSQLTable() ) );
										UpdateGridRow( orgvTableLastStatus, GridFields.RecordsInserted, Conversions.ToString( NumberOfInserts ) );
									}
									catch (Exception ex)
									{
										ProjectData.SetProjectError(ex);
										Exception Ex = ex;
										ProjectData.ClearProjectError();
									}
								}
								else
								{
									return;
								}
							}
		
							_QBToDate = DateAndTime.DateAdd(DateInterval.Day, 1d, _QBToDate);
							_QBToDate = Conversions.ToDate(_QBToDate.ToShortDateString() + StartDateSuffix);
		
							_QBFromDate = Conversions.ToString( _QBToDate );
							WindowAdvanced = true;
							_QBDataTable = null;
							NewLateBinding.LateSet(pbMinor, null, "value1", new object[]{ 0 }, null, null);
							System.Windows.Forms.Application.DoEvents();
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							Exception Ex = ex;
							WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), Ex.ToString());
							ProjectData.ClearProjectError();
							if (!WindowAdvanced)
							{
								_QBToDate = DateAndTime.DateAdd(DateInterval.Day, 1d, _QBToDate);
								_QBToDate = Conversions.ToDate(_QBToDate.ToShortDateString() + StartDateSuffix);
								_QBFromDate = Conversions.ToString( _QBToDate );
								_QBDataTable = null;
							}
						}
					}// End While
		
					txtSQLRecords.Text = Conversions.ToString(GetRecordCountFromSQLTable());
					txtRecordsScanned.Text = Conversions.ToString(_QBTotalRecordCount);
					txtInserted.Text = Conversions.ToString(DeepScanRecordsInsertedCount);
					txtDeleted.Text = "0";
					_InstanceAction = "DeepScan Function On Table  Executed With " + NumberOfInserts.ToString() + " Records Inserted Out Of: " + Conversions.ToString( _QBTotalRecordCount );
					UpdateEventListBox(_InstanceAction);
					_PerformingDeepScan = false;
					UpdateGridRow( orgvTableLastStatus, GridFields.SQL, Conversions.ToString( GetRecordCountFromSQLTable() ) );
		
					NewLateBinding.LateSet(pbMinor, null, "value1", new object[]{ 0 }, null, null);
		
					_InstanceAction = Table_Synchronization_Completed;
					UpdateEventListBox(_InstanceAction);
					curSQLSR = null;
					_SQLDataTable = null;
					_QBDataTable = null;
					System.Windows.Forms.Application.DoEvents();
					GCCollect();
				}
	}
}
