using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using TimeElapsed;
using System.CodeDom.Compiler;
using System.Globalization;
using System.IO;
using BitFactory.Logging;
using System.Data.Odbc;

namespace SELVETIA
{
public partial class ucSync : UserControl
{

	#region "Delegate Events"

	public delegate void CircularSyncCompletedEventHandler();
	public delegate void ErrorEventEventHandler(object sender, ErrorEventArgs e);
	public delegate void GetNextScheduledRunTimeEventHandler();
	public delegate void GridDataChangedEventHandler(object sender, GridLoadedEventArgs e);
	public delegate void GridErrorEventHandler(object sender, ErrorEventArgs e);
	public delegate void GridLoadedEventHandler(object sender, GridLoadedEventArgs e);
	public delegate void GridLoadingEventHandler(object sender, EventArgs e);
	public delegate void GridSelectedRowChangedEventHandler(object sender, EventArgs e);
	public delegate void LogFileTruncatingEventHandler();
	public delegate void PostSyncExecuteEventHandler();
	public delegate void ProgressChangedEventHandler();
	public delegate void ProgressResetEventHandler();
	public delegate void RebuildIndexesEventHandler();
	public delegate void SyncFinalizationEventHandler();

	#endregion



	#region "Enums"

	public enum GridFields : int{
		Hidden = 0,
		StatusImage = 1,
		TableName = 2,
		StartTime = 3,
		EndTime = 4,
		ElapsedTime = 5,
		SQL = 6,
		TotalRecords = 7,
		RecordsInserted = 8,
		RecordsDeleted = 9
	}

	#endregion

	#region "CodeDOM Private Procedures"

	private void ShowSuccessForCodeDomExecutingInstance()
	{

		int myRowIndex = gridData.Rows.Count - 1;


		try {

			//Deep Scan Occurred
			if (_CodeDomDeepScanOccurred) {
				_SuccessFailImage = My.Resources.Resources.information16;
				_SuccessFailMessage = "Deep Scan Occurred";
			} else {

				//Successful
				if (Conversions.ToInteger(txtInserted.Text) > 0 | Conversions.ToInteger(txtDeleted.Text) > 0) {
					_SuccessFailImage = My.Resources.Resources.Success;
					_SuccessFailMessage = "Updated Records";
				}

				//No Change
				else if (Conversions.ToInteger(txtInserted.Text) == 0 & Conversions.ToInteger(txtDeleted.Text) == 0 & _SuccessFailMessage != "Failed") {
					_SuccessFailImage = My.Resources.Resources.NoRecordsUpdated;
					_SuccessFailMessage = "No Change";
				}

				//Failed
				else if (_SuccessFailMessage == "Failed") {
					_SuccessFailImage = My.Resources.Resources.CodeFailure;
				}

			}



			gridData.Rows[myRowIndex].Cells[1].Value = _SuccessFailImage;


			Application.DoEvents();

		} catch (Exception Ex) {

			modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + Ex.ToString());
		}



	}



	private void UpdateRowForSyncGrid_SyncEnding()
	{

		int MyRowIndex = gridData.Rows.Count - 1;
		lblHeader.Image = My.Resources.Resources.SELVETIA;
		lblHeader.Text = "<html><color=White><font=Arial><size=20> Synchronization Status - <font=Arial><size=12>Working....</html>";

		try {
			string ImagePath = "";
            switch (_SuccessFailMessage) {
				case "Failed":
					ImagePath = "<img src=\"./Failed.png\" border=\"0\">";
					break;
				case "Updated Records":
					ImagePath = "<img src=\"./Success.png\" border=\"0\">";
					break;
				case "No Change":
					ImagePath = "<img src=\"./NoRecordsUpdated.png\" border=\"0\">";
					break;
				case "Feature Not Enabled":
					ImagePath = "<img src=\"./FeatureNotEnabled.png\" border=\"0\">";
					break;
				case "Failed to Invoke Member":
					ImagePath = "<img src=\"./Failed.png\" border=\"0\">";
					break;
			}





			//Count of Records Scanned
			_CodeDomTotalRecordsSyncd += Conversions.ToInteger(txtRecordsScanned.Text);

			//Count of Records Deleted
			_CodeDomTotalRecordsDeleted += Conversions.ToInteger(txtDeleted.Text);

			//Count of Records Inserted
			_CodeDomTotalRecordsInserted += Conversions.ToInteger(txtInserted.Text);


			//Last Table Synced
			gridData.Rows[gridData.Rows.Count - 1].Cells[(int)GridFields.TableName].Value = ChangeClassNameToTableNameForSync(_NameOfTable);
            gridData.Rows[gridData.Rows.Count - 1].Cells[(int)GridFields.RecordsInserted].Value = Conversions.ToInteger(txtInserted.Text);

            gridData.Rows[gridData.Rows.Count - 1].Cells[(int)GridFields.RecordsDeleted].Value = Conversions.ToInteger(txtDeleted.Text);

            gridData.Rows[gridData.Rows.Count - 1].Cells[(int)GridFields.TotalRecords].Value = NewLateBinding.LateGet(_CodeDomExecutingInstance, null, "QBTotalRecordCount", new object[] {}, null, null, null);


		} catch (Exception Ex) {
			modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + Ex.ToString());
		} finally {
			Application.DoEvents();

		}

	}


	private void ResetCodeDomInstances()
	{
		try {
			_CodeDomScriptType = null;
			_CodeDomInstance = null;
			_CodeDomAssembly = null;
			_CodeDomExecutingInstance = null;
		} catch (Exception Ex) {
            modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + Ex.ToString());
		} finally {
			GCCollect();

		}
	}


	private void InitializeCodeDomParameters()
	{

		try {

			//********************************Variables *****************************************'
			_CodeDomRecordsInserted = 0;
			_CodeDomRecordsSyncd = 0;
			_CodeDomTotalRecordsSyncd = 0;
			//********************************Variables *****************************************'


			//********************************CodeDOM Params and Path*****************************************'
			//Use CodeDom to Create a Compiler
			//*************************************************************************************************
			_CodeDomParams = new CompilerParameters();
			_CodeDomParams.ReferencedAssemblies.Add("mscorlib.dll");
			_CodeDomParams.ReferencedAssemblies.Add("System.dll");
			_CodeDomParams.ReferencedAssemblies.Add("System.Windows.Forms.dll");
			_CodeDomParams.ReferencedAssemblies.Add("System.XML.dll");
			_CodeDomParams.ReferencedAssemblies.Add("System.Data.dll");
			_CodeDomParams.ReferencedAssemblies.Add("Microsoft.VisualBasic.dll");
			_CodeDomParams.ReferencedAssemblies.Add(Application.StartupPath + @"\DataObjx.dll");
			_CodeDomParams.ReferencedAssemblies.Add(Application.StartupPath + @"\BitFactory.Logging.dll");
			_CodeDomParams.GenerateExecutable = false;
			_CodeDomParams.GenerateInMemory = true;
			_CodeDomParams.CompilerOptions = "/optimize";
			_CodeDomParams.TreatWarningsAsErrors = false;
			//********************************CodeDOM Params and Path*****************************************'


		} catch (Exception Ex) {
            modLogging.Logger.Log(LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + Ex.ToString());
		}

	}


	#endregion



	#region "Sync Calculations"

	private void CalculateSyncTimeForTable()
	{

		gridData.Rows[0].Cells[(int)GridFields.EndTime].Value = ElapsedTimeTableSync.EndDateTimeAmPm;
		gridData.Rows[0].Cells[(int)GridFields.ElapsedTime].Value = ElapsedTimeTotalSync.ElapsedTimeSpanAsString;

		int MyRowIndex = gridData.Rows.Count - 1;

		gridData.Rows[MyRowIndex].Cells[(int)GridFields.EndTime].Value = ElapsedTimeTableSync.EndDateTimeAmPm;

		if (Strings.InStr(Conversions.ToString(gridData.Rows[MyRowIndex].Cells[(int)GridFields.ElapsedTime].Value), "Err", CompareMethod.Binary) != 0) {

		} else {
			gridData.Rows[MyRowIndex].Cells[(int)GridFields.ElapsedTime].Value = ElapsedTimeTableSync.ElapsedTimeSpanAsString;
		}

		Application.DoEvents();
	}



	private void CalculateSyncTimeForTableNoChange()
	{

		gridData.Rows[0].Cells[(int)GridFields.EndTime].Value = ElapsedTimeTableSync.EndDateTimeAmPm;
		gridData.Rows[0].Cells[(int)GridFields.ElapsedTime].Value = ElapsedTimeTotalSync.ElapsedTimeSpanAsString;

		int MyRowIndex = gridData.Rows.Count - 1;

		gridData.Rows[MyRowIndex].Cells[(int)GridFields.ElapsedTime].Value = ElapsedTimeTableSync.ElapsedTimeSpanAsString;

		gridData.Rows[MyRowIndex].Cells[(int)GridFields.EndTime].Value = ElapsedTimeTableSync.EndDateTimeAmPm;

		gridData.Rows[MyRowIndex].Cells[(int)GridFields.RecordsInserted].Value = "NC";
		gridData.Rows[MyRowIndex].Cells[(int)GridFields.RecordsDeleted].Value = "NC";


		Application.DoEvents();
	}

	private void CalculateTotalSyncTime()
	{


		_CodeDomCumulativeSyncTime = ElapsedTimeTotalSync.ElapsedAsTimeSpan();
        var Fmt = string.Format("{0:00}:{1:00}:{2:00}", _CodeDomCumulativeSyncTime.Hours, _CodeDomCumulativeSyncTime.Minutes, _CodeDomCumulativeSyncTime.Seconds);


        ElapsedTimeTotalSync.Finish();

		_TotalSyncTimeInSeconds = Conversions.ToInteger(ElapsedTimeTotalSync.ElapsedTimeSpanInSeconds);

		gridData.Rows[0].Cells[(int)GridFields.EndTime].Value = ElapsedTimeTotalSync.ElapsedTimeAmPm;
		gridData.Rows[0].Cells[(int)GridFields.ElapsedTime].Value = ElapsedTimeTotalSync.ElapsedTimeSpanAsString;


		if (_isVerbose) {
            My.MyProject.Forms.MainForm.EventsList.Items.Add("********************************************************************************");
            My.MyProject.Forms.MainForm.EventsList.Items.Add("Synchronization Ended For Company " + modInstanceInfo.CompanyDisplayName + " " + ElapsedTimeTotalSync.ElapsedTimeAmPm);

            My.MyProject.Forms.MainForm.EventsList.Items.Add("********************************************************************************");
		}



		//Circular Sync Stats Calulate
		try {

			string SQLstmt = "";

			modClassInitization.InitializeVistaDB();


			string CircularSyncStatsID = modDatabase.oVDB.DBLookup("id", "CircularSyncStats", "ConnectionFileName = " + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ConnectionFileName));

			string CircularSyncCount = modDatabase.oVDB.DBLookup("CircularSyncCount", "CircularSyncStats", string.Format("id = {0}", CircularSyncStatsID));

			if (CircularSyncCount == "")
				CircularSyncCount = "0";

			string iSyncTimeInSeconds = modDatabase.oVDB.DBLookup("SyncTimeInSeconds", "CircularSyncStats", "ConnectionFileName = " + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ConnectionFileName));

			if (iSyncTimeInSeconds == "" || iSyncTimeInSeconds == "0")
				iSyncTimeInSeconds = "0";



			int NewCircularSyncCount = Conversions.ToInteger(CircularSyncCount) + 1;
			//Increment

			int NewSyncTimeInSeconds = Conversions.ToInteger(iSyncTimeInSeconds) + _TotalSyncTimeInSeconds;

			//Calculate Average
			int ratio = Convert.ToInt32(Math.Round((double)NewSyncTimeInSeconds / NewCircularSyncCount));

			TimeSpan timeSpan = TimeSpan.FromSeconds(ratio);

			//Format the time span as a string  
			string newSyncTime = timeSpan.ToString("hh\\:mm\\:ss");

			CultureInfo ci = CultureInfo.CurrentCulture;
			DayOfWeek dw = ci.Calendar.GetDayOfWeek(DateTime.Today);
			string dayName = ci.DateTimeFormat.GetDayName(dw);

			string NewDayName = Strings.Mid(dayName, 1, 3);
            string SpacechkDay = " ";

			dayName = NewDayName + SpacechkDay + DateAndTime.Now;

			if (CircularSyncStatsID == "") {
				//Add New Row
				SQLstmt = "INSERT INTO CircularSyncStats (ConnectionFileName, CircularSyncCount, SyncTimeInSeconds, AvgSyncTime, LastRunTime) ";
				SQLstmt = SQLstmt + "VALUES (";
				SQLstmt = SQLstmt + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ConnectionFileName);
				SQLstmt = SQLstmt + "," + Conversions.ToString(NewCircularSyncCount);
				SQLstmt = SQLstmt + "," + Conversions.ToString(NewSyncTimeInSeconds);
				SQLstmt = SQLstmt + "," + modDatabase.SQLText(newSyncTime);
				SQLstmt = SQLstmt + "," + modDatabase.SQLText(dayName);
				SQLstmt = SQLstmt + ")";

				modDatabase.oVDB.ExecuteNonQuery(SQLstmt);
			} else {
                //Update row
                SQLstmt = "UPDATE CircularSyncStats ";
                SQLstmt = SQLstmt + "SET ";
                SQLstmt = SQLstmt + string.Format("CircularSyncCount = {0}", (NewCircularSyncCount));
                SQLstmt = SQLstmt + string.Format(",SyncTimeInSeconds = {0}", (NewSyncTimeInSeconds));
                SQLstmt = SQLstmt + string.Format(",AvgSyncTime = {0} ", (modDatabase.SQLText(newSyncTime)));
                SQLstmt = SQLstmt + string.Format(",LastRunTime = {0} ", (modDatabase.SQLText(dayName)));
                SQLstmt = SQLstmt + string.Format("WHERE id = {0}", (CircularSyncStatsID));

                modDatabase.oVDB.ExecuteNonQuery(SQLstmt);
			}

		} catch (Exception Ex) {
			modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + Ex.ToString());
		}


		Application.DoEvents();


		//Re-Load Circular Stats
        My.MyProject.Forms.MainForm.UsCircularSyncInfo1.LoadGrid();


		Application.DoEvents();

	}

	#endregion
}

public class CodeDomException : ApplicationException
{

	public CodeDomException(string Message) : base(Message)
	{

	}
}
}
