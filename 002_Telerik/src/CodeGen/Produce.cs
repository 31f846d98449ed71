/*
 * Builds the VB.NET source of a table-synchronization class as text: each public method returns
 * one fragment, mostly wrapped in a #Region by CreateRegion and CreateEndRegion, and a caller
 * concatenates the fragments in its own order. Fields set beforehand, such as _NameOfTable, cnSQL,
 * cnBELNELIX and _DefaultDaysBack, are copied into the emitted text, so they need their final
 * values before the method that uses them runs. The emitted class reads rows from an ODBC source
 * through oODBC and from SQL Server, deletes and reinserts changed rows, and falls back to a
 * windowed truncate-and-reload deep scan. UpdateRoutine rewrites _NameOfTable, which changes what
 * later calls emit.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Management;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Security.Cryptography;

namespace CodeGen
{
    /// <summary>
    /// Each public method returns one fragment of VB.NET text and keeps no record of it, so which
    /// fragments go into the output, and in what order, is the caller's choice. Several pairs of
    /// methods emit members with the same VB name: two GetOptFileSettings, two
    /// TableHasTimeModifiedField, two FixSQLServerReservedWordFieldName, and the fields _QBSelect
    /// and _QBWhere from both GeneratePrivateVariables and CreateBELNELIXProperties. Only one of
    /// each pair may go into one class, because VB rejects a duplicate declaration.
    /// </summary>
    public class Produce
    {

        /// <summary>
        /// A single double-quote character, used to open and close VB string literals inside the
        /// emitted text. VB has no backslash escapes, so a quote inside a VB literal has to be
        /// written as two of these.
        /// </summary>
        internal const string dblQuote = @"""";
        /// <summary>
        /// Two double-quote characters, which is the VB literal for an empty string. Passed as a
        /// default value it yields an initializer such as = "" in the generated declaration. An
        /// actual empty C# string instead means that GeneratePropery writes no initializer at all.
        /// </summary>
        internal const string EmptyStringQuote = @"""""";

        /// <summary>
        /// Chooses the access keyword written in front of a generated declaration. GeneratePropery
        /// maps only PrivateValue to Private and writes Public for everything else, so DimValue
        /// there still gives a Public property. GenerateVariable also maps DimValue to Dim, which
        /// is how the locals inside the emitted procedures are declared.
        /// </summary>
        public enum enumPropertyScope
        {
            PrivateValue = 0,
            PublicValue = 1,
            DimValue = 2
        }

        #region Constructor

        /// <summary>
        /// Seeds the ODBC connection strings and the numeric defaults. Of the four strings,
        /// GeneratePrivateVariables writes only cnBELNELIX into the generated class, and it does so
        /// inside a quoted literal without escaping, so the value must not contain a double-quote
        /// character.
        /// </summary>
        public Produce()
        {
            cnBELNELIX = @"Provider=ODBC;DSN=QuickBooks Data;SERVER=BELNELIX;OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y";
            cnBELNELIXNoOptFile = @"Provider=ODBC;DSN=QuickBooks Data;SERVER=BELNELIX;OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y";
            cnQODBCPOS = @"Provider=ODBC;DSN=QuickBooks POS Data;SERVER=BELNELIX;OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y";
            cnQODBCPOSNoOptFile = @"Provider=ODBC;DSN=QuickBooks POS Data;SERVER=BELNELIX;OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y";
            // Fallback day count that is written as a number into the emitted GetDaysBackForTable
            // when its lookup yields an empty value or 0. The field is private and the class is
            // not partial, so within this code only the constructor sets it.
            _DefaultDaysBack = 45;
            // Default for the generator-side AllowPerformDeepScan property. The generated class
            // declares its own AllowPerformDeepScan in GenerateProperties without an initializer,
            // so that one starts False at run time.
            _AllowPerformDeepScan = true;
        }

        #endregion

        /// <summary>
        /// Public connection strings. A change to cnBELNELIX made after construction but before
        /// GeneratePrivateVariables runs changes the value baked into the generated class; a change
        /// made afterwards has no effect on text already produced.
        /// </summary>
        public string cnBELNELIX;
        public string cnBELNELIXNoOptFile;
        public string cnQODBCPOS;
        public string cnQODBCPOSNoOptFile;

        #region General Properties
        private int _DefaultDaysBack;
        private string _GeneratedClass;
        public string GeneratedClass
        {
            get
            {
                return (_GeneratedClass);
            }
        }
        private string _CompanyDisplayName;
        public string CompanyDisplayName
        {
            get { return _CompanyDisplayName; }
            set { _CompanyDisplayName = value; }
        }
        private string _ClassName;
        public string ClassName
        {
            get { return _ClassName; }
            set { _ClassName = value; }
        }
        /// <summary>
        /// Table name used at generation time. UpdateRoutine rewrites it to a bracketed form for
        /// Transaction, Check and Class and their cls-prefixed variants, and DeepScanRoutine and
        /// RefreshNoDateTableRoutine embed its current value into message literals, so the order of
        /// those calls decides which spelling appears. The generated class keeps its own
        /// _NameOfTable, declared in GenerateProperties, which every emitted routine reads at run
        /// time.
        /// </summary>
        private string _NameOfTable;
        public string NameOfTable
        {
            get { return _NameOfTable; }
            set { _NameOfTable = value; }
        }
        private bool _VerboseMessages;
        public bool VerboseMessages
        {
            get { return _VerboseMessages; }
            set { _VerboseMessages = value; }
        }
        private bool _AllowPerformDeepScan;
        public bool AllowPerformDeepScan
        {
            get { return _AllowPerformDeepScan; }
            set { _AllowPerformDeepScan = value; }
        }
        /// <summary>
        /// Kept as object so that any list control can be assigned. In the generated class the
        /// same-named property is also Object, and UpdateEventListBox calls SuspendLayout,
        /// Items.Add and ResumeLayout on it by late binding.
        /// </summary>
        private object  _EventListBox;
        public object EventListBox
        {
            get { return _EventListBox; }
            set { _EventListBox = value; }
        }
        private string _BitFactoryLogFilePath;
        public string BitFactoryLogFilePath
        {
            get { return _BitFactoryLogFilePath; }
            set { _BitFactoryLogFilePath = value; }
        }
        private string _SQLSelectStatement;
        public string SQLSelectStatement
        {
            get { return _SQLSelectStatement; }
            set { _SQLSelectStatement = value; }
        }
        private string _SQLInsertStatement;
        public string SQLInsertStatement
        {
            get { return _SQLInsertStatement; }
            set { _SQLInsertStatement = value; }
        }
        private string _SQLInsertValuesStatement;
        public string SQLInsertValuesStatement
        {
            get { return _SQLInsertValuesStatement; }
            set { _SQLInsertValuesStatement = value; }
        }
        #endregion
       
        /// <summary>
        /// Opens a VB #Region whose name sits inside quotes. Callers pass names padded with spaces,
        /// and those spaces end up inside the quotes: CreateRegion(" Logging ") gives #Region "
        /// Logging " followed by a CRLF. Every fragment method that calls it also appends
        /// CreateEndRegion before returning, so each fragment stays balanced wherever it is placed.
        /// </summary>
        public string CreateRegion(string RegionName)
        {
            string result = "";
            result = "#Region " + dblQuote + RegionName + dblQuote + "\r\n";
            return result;
        }

        /// <summary>
        /// Closes the innermost open region; VB requires each #Region to have a matching #End
        /// Region in the same file.
        /// </summary>
        public string CreateEndRegion()
        {
            string result = "";
            result = "#End Region\r\n";
            return result;
        }

        /// <summary>
        /// Emits an IDisposable implementation: a disposed flag, a Dispose that suppresses
        /// finalization and then sets the flag, a Finalize override that calls Close and Dispose
        /// before the base finalizer, and an empty Close. VB accepts an Implements statement only
        /// ahead of the other members of a class, so this fragment must follow StartClass directly,
        /// with nothing but #Region lines in between.
        /// </summary>
        public string GenerateIDisposable()
        {
            string result = "";
            result = result + CreateRegion(" IDisposable ");
            result = result + "Implements IDisposable\r\n";
            result = result + "' Keep track of when the object is disposed. \r\n";
            // The emitted disposed flag is Protected, so a class derived from the generated one
            // can read it; Dispose sets it only after the SuppressFinalize call.
            result = result + "Protected disposed As Boolean = False\r\n";
            result = result + "' This method disposes the base object's resources. \r\n";
            result = result + "Public Sub Dispose() Implements IDisposable.Dispose\r\n";
            result = result + "Try\r\n";
            result = result + "GC.SuppressFinalize(Me)\r\n";
            result = result + "Catch ex As Exception\r\n";
            result = result + "Throw New NotImplementedException()\r\n";
            result = result + "End Try\r\n";
            result = result + "Me.disposed = True\r\n";
            result = result + "End Sub\r\n";
            result = result + "\r\n";
            result = result + "Protected Overrides Sub Finalize()\r\n";
            result = result + "Close()\r\n";
            result = result + "Dispose()\r\n";
            result = result + "MyBase.Finalize()\r\n";
            result = result + "End Sub\r\n";
            result = result + "Public Sub Close()\r\n";
            result = result + "End Sub\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits a backing field named _PropertyName plus a property that reads it and, unless
        /// isReadOnly is set, writes it. The emitted routines mostly use the backing field
        /// directly, so the underscore name is part of the contract. Example: (PublicValue,
        /// "iDeleted", "Integer", "0") gives Private _iDeleted As Integer = 0, then Public Property
        /// iDeleted As Integer with a Get returning _iDeleted and a Set(value As Integer) assigning
        /// it, then End Property.
        /// </summary>
        public string GeneratePropery(enumPropertyScope PropertyScope, string PropertyName, string PropertyType, string DefaultValue = "", bool isReadOnly = false)
        {
            string result = "";
            //It is public by default
            string PropertyAccess = "Public";
            if (PropertyScope == enumPropertyScope.PrivateValue)
            {
                PropertyAccess = "Private";
            }
            string defaultValue = DefaultValue;
            // An empty default means no initializer, so the field starts at the VB default for its
            // type: Nothing for Object and String, False for Boolean, 0 for Integer and the zero
            // Date for Date. A null DefaultValue would throw on ToString here; the optional
            // parameter's empty default keeps ordinary calls away from that.
            if (DefaultValue.ToString().Length == 0)
            {
                result = result + @"Private _" + PropertyName + @" As " + PropertyType + "\r\n";
            }
            else
            {
                if (DefaultValue == "")
                {
                    defaultValue = dblQuote;
                }
                result = result + @"Private _" + PropertyName + @" As " + PropertyType + " = " + defaultValue + "\r\n";
            }
            // A read-only property gets only a Get block. The backing field is still declared, so
            // code inside the generated class can change the value through the underscore name.
            if (isReadOnly)
            {
                result = result + PropertyAccess + @" ReadOnly Property " + PropertyName + @" As " + PropertyType + "\r\n";
                result = result + @"Get" + "\r\n";
                result = result + @"    Return _" + PropertyName + "\r\n";
                result = result + "End Get" + "\r\n";
            }
            else
            {
                result = result + PropertyAccess + @" Property " + PropertyName + @" As " + PropertyType + "\r\n";
                result = result + @"Get" + "\r\n";
                result = result + @"    Return _" + PropertyName + "\r\n";
                result = result + "End Get" + "\r\n";
                result = result + @"Set(value As " + PropertyType + @")" + "\r\n";
                result = result + @"    _" + PropertyName + @" = value" + "\r\n";
                result = result + @"End Set" + "\r\n";
            }
            result = result + "End Property\r\n";
            return result;
        }

        /// <summary>
        /// Emits one declaration line: the access keyword, the name, As and the type, then " = "
        /// and DefaultValue exactly as passed. The default therefore has to be a complete VB
        /// expression, such as EmptyStringQuote for an empty string, "Nothing", "0" or
        /// "orgvTableLastStatus.Rows.Count". Example: (DimValue, "sDay", "String",
        /// EmptyStringQuote) gives Dim sDay As String = "" followed by a CRLF.
        /// </summary>
        public string GenerateVariable(enumPropertyScope PropertyScope, string VariableName, string VariableType, string DefaultValue)
        {
            string result = "";
            //It is public by default
            string PropertyAccess = "Public";
            if (PropertyScope == enumPropertyScope.PrivateValue)
            {
                PropertyAccess = "Private";
            }
            // DimValue gives Dim, which the emitted procedures use for their locals at the top of
            // each generated Function or Sub.
            if (PropertyScope == enumPropertyScope.DimValue)
            {
                PropertyAccess = "Dim";
            }
            string defaultValue = DefaultValue;
            if (VariableType == "String")
            {
                if (DefaultValue == "")
                {
                    defaultValue = dblQuote;
                }
            }
            else
            {
                defaultValue = DefaultValue ?? "";
            }
            result = result + PropertyAccess + " " + VariableName + @" As " + VariableType + " = " + DefaultValue + "\r\n";
            return result;
        }

        /// <summary>
        /// Connection string that GeneratePrivateVariables writes into the generated private field
        /// cnSQL. At run time SynchronizeTables and FixDuplicateSeqNosAndOrphaned connect with that
        /// field, while the other emitted routines use _SQLConnectionString.
        /// </summary>
        private string _cnSQL;
        public string cnSQL
        {
            get
            {
                return (_cnSQL);
            }
            set
            {
                _cnSQL = value;
            }
        }
        private string _cnVDB;
        public string cnVDB
        {
            get
            {
                return (_cnVDB);
            }
            set
            {
                _cnVDB = value;
            }
        }
        private string _VDBCNFileName;
        public string VDBCNFileName
        {
            get { return _VDBCNFileName; }
            set { _VDBCNFileName = value; }
        }

        private string _SQLConnectionString;
        public string SQLConnectionString
        {
            get { return _SQLConnectionString; }
            set { _SQLConnectionString = value; }
        }

        /// <summary>
        /// Emits the Imports block. VB requires Imports statements before any type declaration in a
        /// file, so this fragment goes ahead of StartClass; the BitFactory.Logging import means the
        /// project compiling the output must reference that library.
        /// </summary>
        public string GenerateImportRoutines()
        {
            string result = "";
            result = result + "Imports System.Data.SqlClient\r\n";
            result = result + "Imports System\r\n";
            result = result + "Imports Microsoft.VisualBasic\r\n";
            result = result + "Imports System.Data.SqlTypes\r\n";
            result = result + "Imports System.Data.Common\r\n";
            result = result + "Imports System.Text\r\n";
            result = result + "Imports BitFactory.Logging\r\n";
            result = result + "Imports System.Data\r\n";
            result = result + "Imports System.Security.Cryptography\r\n";
            result = result + "Imports System.Collections.Generic\r\n";
            result = result + "Imports System.Windows.Forms\r\n";
            result = result + "Imports System.Threading.Tasks\r\n";
            result = result + "Imports System.Threading\r\n";
            result = result + "Imports System.Collections\r\n";
            result = result + "Imports System.Globalization\r\n\r\n";
            return result;
        }

        /// <summary>
        /// Opens the generated class; EndClass must close it after all member fragments.
        /// </summary>
        public string StartClass(string ClassName)
        {
            string result = "";
            result = result + "Public Class " + ClassName + "\r\n";
            return result;
        }
        /// <summary>
        /// Returns End Class with no trailing line break, so anything appended after it starts on
        /// the same line unless the caller adds one.
        /// </summary>
        public string EndClass()
        {
            string result = "End Class ";
            return result;
        }

        /// <summary>
        /// Emits the public constants the generated routines use: the quote and comma strings, the
        /// day-start and day-end time suffixes used to build {ts '...'} literals, and the status
        /// texts placed in _CurrentEvent and _InstanceAction.
        /// </summary>
        public string GenerateConstants()
        {
            string result = "";
            result = result + CreateRegion(" Constants ");
            result = result + "Public Const SingleQuote As String = " + @"""""" + " \r\n";
            // The VB literal written here is four quote characters, which VB reads as a
            // one-character string holding a double quote.
            result = result + "Public Const dblQuote As String = " + @"""""""" + @"""" + "\r\n";
            // Comma is written as a comma followed by a space.
            result = result + "Public Const Comma As String = " + @""", """ + " \r\n";
            // StartDateSuffix and EndDateSuffix carry a leading space and are appended straight
            // after a yyyy-MM-dd date, giving {ts 'YYYY-MM-DD 00:00:00.000'} for the start of a
            // day and the same date with 23:59:59.000 for its end.
            result = result + "Public Const StartDateSuffix As String = " + @""" 00:00:00.000" + @"""" + "\r\n";
            result = result + "Public Const EndDateSuffix As String = " + @""" 23:59:59.000" + @"""" + "\r\n";
            // These status texts are assigned to _CurrentEvent and _InstanceAction by the emitted
            // routines and shown through UpdateEventListBox, which prefixes each with the table
            // name.
            result = result + "Public Const Retrieving_QuickBooks_Data As String = " + @"""Retrieving QuickBooks Data""" + "\r\n";
            result = result + "Public Const Retrieving_SQL_Server_Data As String = " + @"""Retrieving SQL Server Data""" + "\r\n";
            result = result + "Public Const Parsing_QuickBooks_Data As String = " + @"""Parsing QuickBooks Data""" + "\r\n";
            result = result + "Public Const Parsing_SQL_Server_Data As String = " + @"""Parsing SQL Server Data""" + "\r\n";
            result = result + "Public Const Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data As String = " + @"""Detecting Changes Between QuickBooks And SQL Server Data""" + "\r\n";
            result = result + "Public Const Updating_SQL_Server As String = " + @"""Updating SQL Server""" + "\r\n";
            result = result + "Public Const No_Changes_Detected As String = " + @"""No Changes Detected""" + "\r\n";
            result = result + "Public Const Deep_Scan_Executing As String = " + @"""Deep Scan Executing""" + "\r\n";
            result = result + "Public Const Table_Synchronization_Completed As String = " + @"""Table Synchronization Completed""" + "\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits the enums the generated routines switch on. Member values matter: dbSource is
        /// compared with the loop counter in Update, and the GridFields values are used as cell
        /// indexes by UpdateGridRow.
        /// </summary>
        public string GenerateEnumerations()
        {
            string result = "";
            result = result + CreateRegion(" Enumerations ");
            // Update runs For i = 0 To 1 and compares i with dbSource's first member, whose value
            // is 0, so pass 0 works on the ODBC rows in _QBDataTable and pass 1 on the SQL Server
            // rows in _SQLDataTable.
            result = result + "Private Enum dbSource\r\n";
            result = result + "Quickbooks = 0\r\n";
            result = result + "QBMirror = 1\r\n";
            result = result + "End Enum\r\n\r\n";

            result = result + "Private Enum SchemaColumns\r\n";
            result = result + "COLUMN_NAME = 0\r\n";
            result = result + "ORDINAL_POSITION = 1\r\n";
            result = result + "COLUMN_DEFAULT = 2\r\n";
            result = result + "IS_NULLABLE = 3\r\n";
            result = result + "DATA_TYPE = 4\r\n";
            result = result + "CHARACTER_MAXIMUM_LENGTH = 5\r\n";
            result = result + "NUMERIC_PRECISION = 6\r\n";
            result = result + "NUMERIC_SCALE = 7\r\n";
            result = result + "End Enum\r\n\r\n";

            // GridFields members have no explicit values, so they number from 0: Hidden is 0 and
            // RecordsDeleted is 9, with SQL at 6 and TotalRecords at 7. UpdateGridRow uses that
            // number as the cell index, so the members must stay in the grid's column order;
            // inserting one shifts every later column by one.
            result = result + "Private Enum GridFields\r\n";
            result = result + "Hidden\r\n";
            result = result + "StatusImage\r\n";
            result = result + "TableName\r\n";
            result = result + "StartTime\r\n";
            result = result + "EndTime\r\n";
            result = result + "ElapsedTime\r\n";
            result = result + "SQL\r\n";
            result = result + "TotalRecords\r\n";
            result = result + "RecordsInserted\r\n";
            result = result + "RecordsDeleted\r\n";
            result = result + "End Enum\r\n";

            // BeginingOrEndingOfDay picks StartDateSuffix or EndDateSuffix in the three-argument
            // ConvertDateToQBDateString, and DateFormatStyle picks a {d '...'} date literal or a
            // {ts '...'} timestamp literal.
            result = result + "Public Enum BeginingOrEndingOfDay\r\n";
            result = result + "BeginningOfDay\r\n";
            result = result + "EndOfDay\r\n";
            result = result + "End Enum\r\n\r\n";

            result = result + "Public Enum DateFormatStyle\r\n";
            result = result + "StandardDate\r\n";
            result = result + "DateTimeStamp\r\n";
            result = result + "End Enum\r\n\r\n";

            result = result + CreateEndRegion();
            return result;
        }


        /// <summary>
        /// Emits private fields of the generated class. dateToday and StartTime are field
        /// initializers, so they are computed when each instance is created, by concatenating
        /// DatePart values without padding; month 3 and day 5 give the year followed by 35 rather
        /// than 0305, so the length of the text varies.
        /// </summary>
        public string GeneratePrivateVariables()
        {
            string result = "";
            result = result + CreateRegion(" Private Variables ");

            result = result + @"Private dateToday As String = DatePart(DateInterval.Year, Now()) & DatePart(DateInterval.Month, Now()) & DatePart(DateInterval.Day, Now())" + "\r\n";
            result = result + @"Private StartTime As String = DatePart(DateInterval.Hour, Now()) & DatePart(DateInterval.Minute, Now())" + "\r\n";
            result = result + @"Private LogToFile As Boolean = False" + "\r\n";

            // cnSQL and cnBELNELIX are copied into quoted literals at generation time without
            // escaping. A null cnSQL concatenates as nothing in C#, which leaves the generated
            // field holding an empty string.
            result = result + @"Private cnSQL As String =" + @"""" + cnSQL + @"""" + " \r\n";
            result = result + @"Private cnBELNELIX As String = " + @"""" + cnBELNELIX + @"""" + "  \r\n";
            // These strings are the generated class's shared query state: Update fills
            // _SQLSelectOriginal, _SQLSelect and _QBSelect from the caller's select text,
            // BuildWhereClause and PerformDeepScan fill _QBWhere, and GetQuickBooksData and
            // GetSQLData read the results.
            result = result + @"Private _SQLSelectOriginal As String = " + @"""""" + " \r\n";
            result = result + @"Private _SQLSelect As String = " + @"""""" + " \r\n";
            result = result + @"Private _QBSelect As String = " + @"""""" + " \r\n";
            result = result + @"Private _QBWhere As String = " + @"""""" + " \r\n";
            // Declared without an initializer; InstantiateLogging sets it to Error before it
            // creates the logger.
            result = result + @"Private _BitFactoryLogSeverityThreshold As BitFactory.Logging.LogSeverity" + "\r\n\r\n";

            // Starts as Nothing. WriteToLogFile creates the logger on first use, and Initialize
            // creates a new one through InstantiateLogging every time it runs.
            result = result + "Private Logger As BitFactory.Logging.FileLogger = Nothing\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits the public and private properties of the generated class, each through
        /// GeneratePropery, so every property has an _Name backing field that the emitted routines
        /// use directly. The declared return type is object, but the value returned is always the
        /// built string.
        /// </summary>
        public object GenerateProperties()
        {
            string result = "";
            result = result + CreateRegion(" Properties ");
            // String properties built with EmptyStringQuote start as the empty string in the
            // generated class, so the emitted routines can call string members on them before the
            // host assigns anything.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "BitFactoryLogFilePath", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "BitFactoryLogFileName", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLSelectStatement", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLInsertStatement", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLInsertValuesStatement", @"String", EmptyStringQuote) + "\r\n";
            // Counters start at 0. iDeleted and iInserted are not reset by the emitted routines,
            // so across repeated Update calls on one instance DeleteChangedRows keeps adding to
            // iDeleted until SynchronizeTables overwrites it.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "iDeleted", @"Integer", "0") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "iInserted", @"Integer", "0") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBTableRecordCount", @"Integer", "0") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBQueryRecordCount", @"Integer", "0") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBTotalRecordCount", @"Integer", "0") + "\r\n";
            // _QBFromDate is a String property even though it holds a date; the emitted code
            // assigns Date values to it and compares it with Dates, which depends on VB's implicit
            // conversions and so on Option Strict Off in the generated project.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBFromDate", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBFromDateString", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBFromTimeStampString", @"String", EmptyStringQuote) + "\r\n";
            // Date properties get no initializer, so they start at the zero Date, which VB treats
            // as equal to Nothing; ConvertDateToQBDateString depends on that when it tests
            // _QBToDate = Nothing.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBToDate", @"Date", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBMaxCreatedDate", @"Date", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBToDateString", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBToTimeStampString", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "qbDays", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "qbMonths", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "qbYears", @"String", EmptyStringQuote) + "\r\n";
            // oVDB, like oODBC and VDB, is typed Object, and the emitted code calls GetDataTable
            // and DBLookup on it by late binding, so the host must assign an object exposing those
            // members before the routines run.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "oVDB", @"Object", "") + "\r\n\r\n";
            // DaysBack defaults to 30. ConvertDateFromQBDateString uses it to pick a start date,
            // PerformDeepScan uses it as its window width, and GetDaysBackForTable overwrites it
            // from its lookup.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "DaysBack", @"Integer", "30") + "\r\n\r\n";

            result = result + GeneratePropery(enumPropertyScope.PublicValue, "DeepScanRecordsInsertedCount", @"Integer", "0") + "\r\n";
            // RecordCountThreshold, 50000 by default, drives the size decisions: GetQuickBooksData
            // compares counts with threshold plus 10000, Update hands over to PerformDeepScan when
            // more than threshold rows come back, DeepScanIsRequired compares against it, and
            // PerformDeepScan's override refetch is limited to fewer than threshold plus 10000
            // rows.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "RecordCountThreshold", @"Integer", "50000") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "DeepScanDaysBack", @"Integer", "30") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "CompanyName", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "NameOfTable", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "DeepScanImage", @"Object", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "DeepScanCompletedImage", @"Object", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "CurrentEvent", @"String", EmptyStringQuote) + "\r\n";

            // Boolean properties with no initializer start False in the generated class.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "VerboseMessages", @"Boolean", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SyncActionBeingExecutedListView", @"Object", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SyncActionBeingExecuted", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "PerformingDeepScan", @"Boolean", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "DeepScanOccurred", @"Boolean", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "PointOfSale", @"String", EmptyStringQuote) + "\r\n";

            // _InstanceAction holds the latest status text; most emitted routines set it and then
            // pass it to UpdateEventListBox, and WriteToLogFile overwrites it with an ERROR line.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "InstanceAction", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "EventListBox", @"Object", "") + "\r\n";
            // Starts False in the generated class, so the deep-scan branches in Update that test
            // it run only after the host sets it True.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "AllowPerformDeepScan", @"Boolean", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "MaxTimeModifiedFromSQL", @"Date", "") + "\r\n";
            // _MaxTimeModifiedTimeStampFromSQL starts as the empty string;
            // GetRecordCountAndTimeDataFromSQLandQBTable fills it and BuildWhereClause reads it.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "MaxTimeModifiedTimeStampFromSQL", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "RecordAuditTrail", @"Boolean", "") + "\r\n";
            // Set by GetQuickBooksData when the fetch returns no table and the first oODBC error
            // text contains 3260; Update stops early when it is set. None of the emitted routines
            // sets it back to False, so it stays True for later runs on the same instance.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "Error3260", @"Boolean", "") + "\r\n";

            // Emitted through GenerateVariable, so it is a public field rather than a property:
            // Public oSQL As DAL.SQLServer = Nothing. InitializeSQLConnection fills it on first
            // use; most emitted routines declare their own local oSQL, which hides this field
            // inside them.
            result = result + GenerateVariable(enumPropertyScope.PublicValue, "oSQL", @"DAL.SQLServer", @"Nothing") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLTotalRecordCount", @"Integer", "0") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLFromDate", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLFromDateString", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLFromTimeStampString", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLToDate", @"Date", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLMaxCreatedDate", @"Date", "") + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLToDateString", @"String", EmptyStringQuote) + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLToTimeStampString", @"String", EmptyStringQuote) + "\r\n";
            // Private counter that DeleteChangedRows increments for each SQL row it removes.
            result = result + GeneratePropery(enumPropertyScope.PrivateValue, "iInsertedToRemoveCount", @"Integer", "0") + "\r\n";

            // Lines starting with an apostrophe are VB comments and serve only as section labels
            // in the generated source.
            result = result + "'*/ SQL Server Properties /*\r\n";
            // SQLConnectionString starts empty; the host sets it, and SynchronizeTables later
            // overwrites it with the cnSQL field.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "SQLConnectionString", @"String", "") + "\r\n";
            // _SQLWhere is written by BuildWhereClause and PerformDeepScan and appended to
            // _SQLSelect by Update before GetSQLData runs.
            result = result + GeneratePropery(enumPropertyScope.PrivateValue, "SQLWhere", @"String", "") + "\r\n\r\n";
            result = result + GeneratePropery(enumPropertyScope.PrivateValue, "SQLOrderBy", @"String", "") + "\r\n\r\n";


            result = result + "'*/ VistaDB Properties /*\r\n";
            // VDB is read by the GetOptFileSettings emitted from GetOptFileSettings(), while the
            // one inside VistaDBRoutines reads oVDB, so which object the host must set depends on
            // the fragment chosen.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "VDB", @"Object", "") + "\r\n\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "VistaDBConnectionString", @"String", "") + "\r\n";
            // VDBCNFileName starts empty, so the settings lookups that key on it return 0 at once
            // until the host assigns it.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "VDBCNFileName", @"String", "") + "\r\n\r\n";

            result = result + "'*/ QuickBooks Properties /*\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "oODBC", @"Object", "") + "\r\n\r\n";
            // QBConnectionString is what InitializeBELNELIXConnection passes to the oODBC object
            // it creates.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBConnectionString", @"String", "") + "\r\n\r\n";
            // OPTFileLocation and UseOptFile are filled by GetOptFileSettings from the last
            // matching settings row.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "OPTFileLocation", @"String", "") + "\r\n\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "UseOptFile", @"Boolean", "") + "\r\n\r\n";
            // Primary key column used by DeleteChangedRows and SynchronizeTables to match rows;
            // Initialize assigns it from the literal baked in by CreateSubInitialize.
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "QBTablePrimaryKey", @"String", "") + "\r\n\r\n";
            result = result + GeneratePropery(enumPropertyScope.PublicValue, "IsLicensed", @"Boolean", "") + "\r\n\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits the two DataTable buffers shared by the routines: GetQuickBooksData fills
        /// _QBDataTable, GetSQLData fills _SQLDataTable, Update and SynchronizeTables read both,
        /// and Update and PerformDeepScan set both back to Nothing when they finish.
        /// </summary>
        public string DataTableProperties()
        {
            string result = "";
            result = result + CreateRegion(" DataTable Properties ");
            result = result + @"Private _QBDataTable As DataTable" + "\r\n\r\n";
            result = result + @"Public Property QBDataTable As DataTable" + "\r\n";
            result = result + @"Get" + "\r\n";
            result = result + @"Return _QBDataTable" + "\r\n";
            result = result + "End Get" + "\r\n";
            result = result + @"Set(value As DataTable)" + "\r\n";
            result = result + @"_QBDataTable = value" + "\r\n";
            result = result + @"End Set" + "\r\n";
            result = result + @"End Property" + "\r\n";

            result = result + @"Private _SQLDataTable As DataTable" + "\r\n\r\n";
            result = result + @"Public Property SQLDataTable As DataTable" + "\r\n";
            result = result + @"Get" + "\r\n";
            result = result + @"Return _SQLDataTable" + "\r\n";
            result = result + "End Get" + "\r\n";
            result = result + @"Set(value As DataTable)" + "\r\n";
            result = result + @"_SQLDataTable = value" + "\r\n";
            result = result + @"End Set" + "\r\n";
            result = result + @"End Property" + "\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits the logging members: InstantiateLogging creates the log folder and a file logger,
        /// LogSeverityThreshold wraps the stored threshold, and WriteToLogFile is the single sink
        /// that every logging Catch in the emitted routines calls.
        /// </summary>
        public string GenerateLoggingFileRoutines()
        {
            string result = "";
            result = result + CreateRegion(" Logging ");
            result = result + @"Private Sub InstantiateLogging()" + "\r\n";
            result = result + "_BitFactoryLogSeverityThreshold = BitFactory.Logging.LogSeverity.Error" + "\r\n";
            // BitFactoryLogFilePath must be set before Initialize runs: Directory.CreateDirectory
            // throws on an empty path, and nothing in InstantiateLogging or Initialize catches it.
            result = result + @"If Not IO.Directory.Exists(BitFactoryLogFilePath) Then IO.Directory.CreateDirectory(BitFactoryLogFilePath)" + "\r\n";

            // The table name is appended to the folder path as it is, so the path needs a trailing
            // separator. With one, table Invoice logs to a file named Invoice inside that folder;
            // without one, the table name is glued onto the last folder name.
            result = result + @"Logger = New BitFactory.Logging.FileLogger(BitFactoryLogFilePath & _NameOfTable)" + "\r\n";
            result = result + @"End Sub" + "\r\n";

            result = result + @"Friend Property LogSeverityThreshold As BitFactory.Logging.LogSeverity" + "\r\n";
            result = result + @"Get" + "\r\n";
            result = result + @"If Logger.SeverityThreshold = Nothing Then" + "\r\n";
            result = result + @"Return _BitFactoryLogSeverityThreshold = BitFactory.Logging.LogSeverity.Error" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"Return _BitFactoryLogSeverityThreshold" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End Get" + "\r\n";
            result = result + @"Set(value As BitFactory.Logging.LogSeverity)" + "\r\n";
            result = result + @"_BitFactoryLogSeverityThreshold = value" + "\r\n";
            result = result + "End Set" + "\r\n";
            result = result + "End Property" + "\r\n";

            // Creates the logger if needed, writes the company name, routine and message at Error
            // severity, then copies a short ERROR line into _InstanceAction and the event list
            // box, so every logged failure also shows up in the UI.
            result = result + @"Private Sub WriteToLogFile(ByVal OriginatingRoutine As String, ByVal ErrorMessage As String)" + "\r\n";
            result = result + @"If Logger Is Nothing Then InstantiateLogging()" + "\r\n";
            // _CompanyName is the backing field emitted for CompanyName with an empty-string
            // initializer, so ToString does not meet Nothing unless the host assigns Nothing.
            result = result + @"Logger.Log(BitFactory.Logging.LogSeverity.Error, _CompanyName.ToString & "" :  "" & OriginatingRoutine & vbCrLf & ErrorMessage)" + "\r\n";
            result = result + @"_InstanceAction = ""ERROR: "" & OriginatingRoutine & "" Routine: "" & ErrorMessage" + "\r\n";
            result = result + @"UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "End Sub" + "\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits an empty public constructor; the setup work happens in Initialize, which Update
        /// calls first.
        /// </summary>
        public string CreateSubNew()
        {
            string result = "";
            result = result + CreateRegion(" Sub New() ");
            result = result + @"Public Sub New()" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + "End Sub" + "\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits Initialize, which Update calls at its start. InstantiateLogging runs first, so the
        /// logger file uses the current _NameOfTable, and the primary key is set before
        /// GetOptFileSettings and the update routines that read it. PrimaryKey is placed inside a
        /// VB string literal without escaping, so it must not contain a double quote.
        /// </summary>
        public string CreateSubInitialize(string PrimaryKey)
        {
            string result = "";
            result = result + CreateRegion(" Sub Initialize ");
            result = result + @"Public Sub Initialize()" + "\r\n";
            result = result + "GCCollect()" + "\r\n";
            result = result + "InstantiateLogging" + "\r\n";
            result = result + "_QBTablePrimaryKey = \"" + PrimaryKey + "\"\r\n";
            result = result + "GetOptFileSettings()" + "\r\n";
            // IsDeepScanAllowed is called as a statement and its result is discarded.
            result = result + "IsDeepScanAllowed " + "\r\n";
            result = result + "End Sub" + "\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits helpers that convert dates, table names and values into the text forms the emitted
        /// SQL statements need. Most share one shape: assign a fallback to the function name, do
        /// the work inside Try, and on failure log through WriteToLogFile so the fallback is what
        /// the caller gets.
        /// </summary>
        public string CreateDataTransformationRoutines()
        {
            string result = "";
            result = result + CreateRegion(" Data Transformation Routines ");
            // ConvertDateToTimeStamp adds NumSecondsToAdd seconds, zero-pads each part to two
            // digits and returns an ODBC timestamp literal {ts 'yyyy-MM-dd HH:mm:ss.000'}.
            // Example: a time of 09:05:59 with 1 second added becomes 09:06:00; the routines use
            // this to start the next incremental fetch one second after the latest TimeModified in
            // SQL Server. On failure the result is the empty string.
            result = result + @"Private Function ConvertDateToTimeStamp(ByVal theDate As Date, ByVal NumSecondsToAdd As Integer) As String" + "\r\n";
            result = result + @"ConvertDateToTimeStamp = """"" + "\r\n";
            result = result + GenerateVariable(enumPropertyScope.DimValue, "sDay", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "sMonth", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "sYear", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "sHour", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "sMinutes", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "sSeconds", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "dteDate", @"Date", "Nothing");
            result = result + "Try\r\n";
            result = result + "'add NumSecondsToAdd seconds to the max time from sql server" + "\r\n";
            result = result + @"dteDate = DateAndTime.DateAdd(DateInterval.Second, NumSecondsToAdd, theDate)" + "\r\n";
            // DatePart with DateInterval.Hour gives 0 to 23, so the emitted hour is on the 24-hour
            // clock, and the padding turns 9 into 09.
            result = result + @"sDay = DatePart(DateInterval.Day, dteDate).ToString : If sDay.Length = 1 Then sDay = ""0"" & sDay" + "\r\n";
            result = result + @"sMonth = DatePart(DateInterval.Month, dteDate).ToString : If sMonth.Length = 1 Then sMonth = ""0"" & sMonth" + "\r\n";
            // A two-digit year gets 20 in front; four-digit years pass through unchanged.
            result = result + @"sYear = DatePart(DateInterval.Year, dteDate).ToString : If sYear.Length = 2 Then sYear = ""20"" & sYear" + "\r\n";
            result = result + @"sHour = DatePart(DateInterval.Hour, dteDate).ToString : If sHour.Length = 1 Then sHour = ""0"" & sHour" + "\r\n";
            result = result + @"sMinutes = DatePart(DateInterval.Minute, dteDate).ToString : If sMinutes.Length = 1 Then sMinutes = ""0"" & sMinutes" + "\r\n";
            result = result + @"sSeconds = DatePart(DateInterval.Second, dteDate).ToString : If sSeconds.Length = 1 Then sSeconds = ""0"" & sSeconds" + "\r\n";
            result = result + @"Return ""{ts '"" & sYear & ""-"" & sMonth & ""-"" & sDay & "" "" & sHour & "":"" & sMinutes & "":"" & sSeconds & "".000"" & ""'}""" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";

            // AddBracesToTableName returns _NameOfTable as it is when it already contains [, and
            // otherwise wraps it in brackets: Invoice becomes [Invoice] and [Check] stays [Check].
            // The routines use it wherever a table name may clash with a SQL keyword.
            result = result + @"Friend Function AddBracesToTableName() As String" + "\r\n";
            result = result + @"AddBracesToTableName = _NameOfTable" + "\r\n";
            // The default passed here is the VB expression _NameOfTable, so the emitted local
            // starts as a copy of the field.
            result = result + GenerateVariable(enumPropertyScope.DimValue, "sTableNameFixed", @"String", "_NameOfTable");
            result = result + "If InStr(_NameOfTable, " + @"""[""" + ") > 0 Then" + "\r\n";
            result = result + "Return _NameOfTable" + "\r\n";
            result = result + "Else" + "\r\n";
            result = result + "sTableNameFixed = " + @"""[""" + " & sTableNameFixed & " + @"""]""" + "\r\n";
            result = result + "Return sTableNameFixed" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End Function" + "\r\n";

            // RemoveBracesFromTableName returns the name unchanged when it has neither [ nor a
            // space, and otherwise removes every [ and ] from _NameOfTable, so [Check] becomes
            // Check. A name that has a space but no brackets goes through Replace and comes back
            // unchanged.
            result = result + @"Friend Function RemoveBracesFromTableName() As String" + "\r\n";
            result = result + @"RemoveBracesFromTableName = _NameOfTable" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + GenerateVariable(enumPropertyScope.DimValue, "sTableNameFixed", @"String", "_NameOfTable");
            result = result + "If InStr(sTableNameFixed, " + @"""[""" + ") = 0 AndAlso InStr(sTableNameFixed, " + @""" """ + ") = 0 Then" + "\r\n";
            result = result + "Return sTableNameFixed" + "\r\n";
            result = result + "Else" + "\r\n";
            result = result + "sTableNameFixed = Replace(_NameOfTable, " + @"""[""" + ", " + @"""""" + ")" + "\r\n";
            result = result + "sTableNameFixed = Replace(sTableNameFixed, " + @"""]""" + ", " + @"""""" + ")" + "\r\n";
            result = result + "Return sTableNameFixed" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";

            // PadDecimalValue splits MyValue at its first period into the ByRef IntValue and
            // DecimalValue, so 12.5 gives 12 and 5. With no period IntValue gets the whole text
            // and DecimalValue stays 0, which Rpad later widens to zeros.
            result = result + @"Friend Sub PadDecimalValue(ByVal MyValue As String, ByRef IntValue As String, ByRef DecimalValue As String)" + "\r\n";
            result = result + @"DecimalValue = 0" + "\r\n";
            result = result + @"Dim iPos As Integer = 0" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + @"iPos = InStr(MyValue, ""."")" + "\r\n";
            result = result + @"If iPos > 0 Then" + "\r\n";
            result = result + @"IntValue = Mid(MyValue, 1, iPos - 1)" + "\r\n";
            // Mid with MyValue.Length as the count reads to the end of the string; Mid does not
            // fail when the count runs past the end.
            result = result + @"DecimalValue = Mid(MyValue, iPos + 1, MyValue.Length)" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"IntValue = MyValue" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Sub" + "\r\n";

            // Rpad appends MyPadCharacter until the text reaches MyPaddedLength characters and
            // never shortens it: Rpad("5", "0", 2) gives 50, and Rpad("123", "0", 2) gives 123
            // because the loop count is negative and the For runs zero times.
            result = result + @"Friend Function Rpad(ByVal MyValue As String, ByVal MyPadCharacter As String, ByVal MyPaddedLength As Integer) As String" + "\r\n";
            result = result + @"Rpad = """" " + "\r\n";
            result = result + "Dim x As Integer = 0" + "\r\n";
            result = result + "Dim PadString As String = " + @"""""" + "\r\n";
            result = result + "Dim Padlength As Integer = 0" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + @"Padlength = MyPaddedLength - Len(MyValue)" + "\r\n";
            result = result + @"For x = 1 To Padlength" + "\r\n";
            result = result + @"PadString = MyPadCharacter & PadString" + "\r\n";
            result = result + "Next" + "\r\n";
            result = result + @"Rpad = MyValue + PadString" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // GetDateTimeString formats Now() as yyyy-MM-dd HH:mm and turns the dashes, the space
            // and the colon into underscores, giving yyyy_MM_dd_HH_mm, which can be part of a
            // table name; BackupSQLTable uses it as the suffix of its backup table.
            result = result + @"Public Function GetDateTimeString(ByVal vDate As DateTime) As String" + "\r\n";
            result = result + @"GetDateTimeString = """" " + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + @"Dim timeFormat As String = ""yyyy-MM-dd HH:mm""" + "\r\n";
            result = result + @"Dim sDateConverted As String = Convert.ToDateTime(Now()).ToString(timeFormat) " + "\r\n";
            result = result + @"sDateConverted = Replace(sDateConverted, ""-"", ""_"") " + "\r\n";
            result = result + @"sDateConverted = Replace(sDateConverted, "" "", ""_"") " + "\r\n";
            result = result + @"sDateConverted = Replace(sDateConverted, "":"", ""_"") " + "\r\n";
            result = result + @"Return sDateConverted" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // ConvertBitFlag returns 1 only for the exact text True and 0 for anything else,
            // including true, False or an empty string, since VB string comparison is binary
            // unless Option Compare Text is set.
            result = result + @"Friend Function ConvertBitFlag(ByVal myValue As String) As Integer" + "\r\n";
            result = result + @"Dim intBool As Integer = 0  " + "\r\n";
            result = result + @"ConvertBitFlag = intBool" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"If myValue.ToString = ""True"" Then intBool = 1" + "\r\n";
            result = result + @"Return intBool" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // ConvertSeqNumber returns the value unchanged, or 0 for an empty string, so a
            // sequence column never receives empty text.
            result = result + @"Friend Function ConvertSeqNumber(ByVal myValue As String) As String" + "\r\n";
            result = result + @"Dim sValue As String = ""0"" " + "\r\n";
            result = result + @"ConvertSeqNumber = sValue" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"If myValue.ToString <> """" Then sValue = myValue.ToString" + "\r\n";
            result = result + @"Return sValue" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // ConvertDecimal always returns text with a period and at least RPadLength fraction
            // digits; it never rounds or cuts. Traces with RPadLength 2: empty input becomes 0 and
            // then 0.00; 5 takes the no-period branch and becomes 5.00; 5.1 is split by
            // PadDecimalValue into 5 and 1 and becomes 5.10; 5.123 stays 5.123.
            result = result + @"Friend Function ConvertDecimal(ByVal MyValue As String, ByVal RPadLength As Integer) As String" + "\r\n";
            result = result + @"ConvertDecimal = """" " + "\r\n";
            result = result + "Dim iValue As String = " + @"""""" + "\r\n";
            result = result + "Dim iDecimalValue As String = " + @"""""" + "\r\n";
            result = result + @"Dim NewValue As String = MyValue" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + "If NewValue = " + @""""" " + "Then" + " " + @"NewValue = " + @"""0""" + "\r\n\r\n";

            result = result + @"If InStr(NewValue, ""."") = 0 Then" + "\r\n";
            result = result + @"NewValue = NewValue & ""."" & Rpad(iDecimalValue, ""0"", RPadLength)" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"PadDecimalValue(NewValue, iValue, iDecimalValue)" + "\r\n";
            result = result + @"NewValue = iValue & ""."" & Rpad(iDecimalValue, ""0"", RPadLength)" + "\r\n";
            result = result + @"End If" + "\r\n\r\n";
            result = result + @"Return NewValue" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // FixDate1900 first rewrites a. m. and p. m. to am and pm in the returned text, then
            // returns an empty string when the original myValue is exactly 1/1/1900 12:00:00 AM;
            // any other input comes back with only the am/pm rewrite applied.
            result = result + @"Friend Function FixDate1900(ByVal myValue As String) As String" + "\r\n";
            result = result + @"Dim sValue As String = ""0"" " + "\r\n";
            result = result + @"FixDate1900 = myValue" + "\r\n";
            result = result + @"If InStr(FixDate1900, ""a. m."") > 0 Then FixDate1900 = Replace(FixDate1900, ""a. m."", ""am"")" + "\r\n";
            result = result + @"If InStr(FixDate1900, ""p. m."") > 0 Then FixDate1900 = Replace(FixDate1900, ""p. m."", ""pm"")" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"If myValue.ToString = ""1/1/1900 12:00:00 AM"" Then" + "\r\n";
            result = result + @"sValue = """" " + "\r\n";
            result = result + @"Return sValue" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // FixDecimalValue strips every minus sign, pads the fraction to NumberOfDecimalPlaces
            // with Rpad, then puts one minus sign back in front. Traces with 2 places: -3.5 splits
            // into 3 and 5, becomes 3.50 and then -3.50; 7 has no period, so DecimalValue stays 0
            // and widens to 00, giving 7.00; empty input becomes 0.00.
            result = result + @"Friend Function FixDecimalValue(ByVal CurrencyValue As String, ByVal NumberOfDecimalPlaces As Integer) As String" + "\r\n";
            result = result + @"FixDecimalValue = """" " + "\r\n";
            result = result + @"Dim DecimalValue As String = """" " + "\r\n";
            result = result + @"Dim FixedValue As String = ""0""" + "\r\n";
            result = result + @"Dim IsNegativeValue As Boolean = False" + "\r\n";
            result = result + @"Dim sCurrencyValue As String = CurrencyValue" + "\r\n";
            result = result + "If sCurrencyValue = " + @""""" " + "Then" + " " + @"sCurrencyValue = ""0""" + "\r\n";
            result = result + @"If InStr(sCurrencyValue, ""-"") > 0 Then" + "\r\n";
            result = result + @"IsNegativeValue = True" + "\r\n";
            result = result + @"sCurrencyValue = Replace(sCurrencyValue, ""-"", """")" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + @"PadDecimalValue(sCurrencyValue, FixedValue, DecimalValue)" + "\r\n";
            result = result + @"sCurrencyValue = FixedValue & ""."" & Rpad(DecimalValue, ""0"", NumberOfDecimalPlaces)" + "\r\n";
            result = result + @"If IsNegativeValue Then" + "\r\n";
            result = result + @"sCurrencyValue = ""-"" & sCurrencyValue" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"Return sCurrencyValue" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // FixInt32Value turns an empty string into the text NULL so it can be written unquoted
            // into an INSERT statement; any other text passes through unchanged and is not checked
            // to be a number.
            result = result + @"Friend Function FixInt32Value(ByVal Int32Value As String) As String" + "\r\n";
            result = result + @"FixInt32Value = """" " + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "If Int32Value = " + @""""" " + @"Then" + "\r\n";
            result = result + @"Return ""NULL"" " + "\r\n";
            result = result + "Else" + "\r\n";
            result = result + @"Return Int32Value " + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // GenerateHash encodes the text as UTF-16 through UnicodeEncoding, hashes it with MD5
            // and returns the 16-byte digest as Base64, which is always 24 characters long; the
            // same text always gives the same value. On failure it returns an empty string.
            result = result + @"Friend Function GenerateHash(ByVal SourceText As String) As String" + "\r\n";
            result = result + @"Dim sMD5Hash As String = """"" + "\r\n";
            result = result + @"GenerateHash = sMD5Hash " + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + @"'Create an encoding object to ensure the encoding standard for the source text" + "\r\n";
            result = result + @"Dim Ue As New UnicodeEncoding()" + "\r\n";
            result = result + @"'Retrieve a byte array based on the source text" + "\r\n";
            result = result + @"Dim ByteSourceText() As Byte = Ue.GetBytes(SourceText)" + "\r\n";
            result = result + @"'Instantiate an MD5 Provider object" + "\r\n";
            result = result + @"Dim Md5 As New MD5CryptoServiceProvider()" + "\r\n";
            result = result + @"'Compute the hash value from the source" + "\r\n";
            result = result + @"Dim ByteHash() As Byte = Md5.ComputeHash(ByteSourceText)" + "\r\n";
            result = result + @"'And convert it to String format for return" + "\r\n";
            result = result + @"sMD5Hash = Convert.ToBase64String(ByteHash).ToString" + "\r\n";
            result = result + @"Return sMD5Hash" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits the routines that read per-connection settings through oVDB and look up the
        /// table's key through oODBC. The settings lookups key on _VDBCNFileName and _NameOfTable,
        /// quoted through SQLText, and the day-count functions return 0 as soon as a name they need
        /// is empty.
        /// </summary>
        public string VistaDBRoutines()
        {
            string result = "";
            result = result + CreateRegion(" VistaDB Routines ");

            // GetPrimaryKeyForTable runs SP_PRIMARYKEYS for the table through oODBC and keeps the
            // COLUMNNAME of the last row returned, so with a composite key only one column is
            // kept, and with no rows _QBTablePrimaryKey keeps its earlier value. It has no Try, so
            // a failure propagates to the caller.
            result = result + @"Private Sub GetPrimaryKeyForTable()" + "\r\n";
            result = result + @"Dim dtData As DataTable = oODBC.GetDataTable(""SP_PRIMARYKEYS "" & _NameOfTable)" + "\r\n";
            result = result + @"For Each myRow As DataRow In dtData.Rows" + "\r\n";
            result = result + @"_QBTablePrimaryKey = myRow(""COLUMNNAME"").ToString" + "\r\n";
            result = result + @"Next" + "\r\n";
            result = result + @"End Sub" + "\r\n";

            // GetOptFileSettings reads OptFileLocation and UseOptFile for the current connection
            // file; when several rows match, the last one wins. It returns 0 on every path and
            // reports failures only through the log. This definition has the same name as the one
            // from GetOptFileSettings(), so only one of the two fragments may be emitted.
            result = result + @"Public Function GetOptFileSettings() As Integer" + "\r\n";
            result = result + @"GetOptFileSettings = 0" + "\r\n";
            result = result + @"If _VDBCNFileName = """" Then Exit Function" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"Dim SQL As String = ""SELECT OptFileLocation, UseOptFile From OptFileLocations Where ConnectionFileName = "" & SQLText(_VDBCNFileName)" + "\r\n";
            result = result + @"Dim dtData As DataTable = oVDB.GetDataTable(SQL)" + "\r\n";
            result = result + @"For Each myRow As DataRow In dtData.Rows" + "\r\n";
            result = result + @"_OPTFileLocation = myRow(""OptFileLocation"").ToString" + "\r\n";
            result = result + @"_UseOptFile = myRow(""UseOptFile"")" + "\r\n";
            result = result + @"Next" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + @"End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // GetDaysBackForTable looks up DaysBack for this connection and table. An empty result
            // becomes 0, and 0 becomes the generator's _DefaultDaysBack written in as a number, so
            // with the constructor default no matching row gives 45. The result is stored in
            // DaysBack and returned.
            result = result + @"Public Function GetDaysBackForTable() As Integer" + "\r\n";
            result = result + @"GetDaysBackForTable = 0" + "\r\n";
            result = result + @"If _NameOfTable = """" Then Exit Function" + "\r\n";
            result = result + @"If _VDBCNFileName = """" Then Exit Function" + "\r\n";

            result = result + @"Try" + "\r\n";
            result = result + @"Dim sDaysBack As String = oVDB.DBLookup(""DaysBack"", ""DaysBackTables"", ""ConnectionString = "" & SQLText(_VDBCNFileName) & "" And TableName = "" & SQLText(_NameOfTable), """")" + "\r\n";
            result = result + @"If sDaysBack = """" Then sDaysBack = ""0""" + "\r\n";
            // The C# concatenation writes the integer's text, so with the default the emitted line
            // reads If sDaysBack = 0 Then sDaysBack = 45; comparing a String with 0 depends on
            // VB's implicit conversion.
            result = result + "If sDaysBack = 0 Then sDaysBack = " + _DefaultDaysBack + "\r\n\r\n";

            result = result + "DaysBack = CInt(sDaysBack)" + "\r\n";
            result = result + "Return CInt(sDaysBack)" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";

            // IsDeepScanAllowed returns True unconditionally in the emitted code.
            result = result + "Public Function IsDeepScanAllowed() As Boolean" + "\r\n";
            result = result + "IsDeepScanAllowed = True" + "\r\n";
            result = result + "End Function" + "\r\n";

            // GetDaysBackForDeepScan does the same kind of lookup per connection only, in the
            // DeepScanDaysBack table, falls back to a fixed 30 rather than _DefaultDaysBack, and
            // stores the result in DeepScanDaysBack.
            result = result + "Public Function GetDaysBackForDeepScan() As Integer" + "\r\n";
            result = result + "GetDaysBackForDeepScan = 0" + "\r\n";
            result = result + @"If _NameOfTable = """" Then" + "\r\n";
            result = result + "Exit Function" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"If _VDBCNFileName = """" Then" + "\r\n";
            result = result + "Exit Function" + "\r\n";
            result = result + @"End If" + "\r\n";

            result = result + @"Try" + "\r\n";
            result = result + @"Dim sGetDaysBackForDeepScan As String = oVDB.DBLookup(""DaysBack"", ""DeepScanDaysBack"", ""ConnectionString = "" & SQLText(_VDBCNFileName), """")" + "\r\n";
            result = result + @"If sGetDaysBackForDeepScan = """" Then sGetDaysBackForDeepScan = ""0""" + "\r\n";
            result = result + @"If sGetDaysBackForDeepScan = 0 Then sGetDaysBackForDeepScan = 30" + "\r\n\r\n";

            result = result + @"DeepScanDaysBack = CInt(sGetDaysBackForDeepScan)" + "\r\n";
            result = result + @"Return CInt(sGetDaysBackForDeepScan)" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            result = result + CreateEndRegion();
            return result;
        }

        //BELNELIX ROUTINES ---------------------------------------

        public string QODBCDBRoutines()
        {
            // Emits the routines that work against the ODBC source through oODBC: the bulk fetch
            // GetQuickBooksData, builders for date literals used in its WHERE clauses, count and
            // min/max lookups, reserved-word quoting, the combined count-and-date probe of both
            // databases, and BuildWhereClause for incremental fetches.
            string result = "";
            result = result + CreateRegion(" BELNELIX Routines ");
            // GetQuickBooksData counts the rows matching _QBWhere, loads _QBSelect into
            // _QBDataTable and returns the count. Traces: a count of 0 fails the first test and
            // the ElseIf, so the Else fetches; a count of 1000 fetches in the first branch; a
            // count of 200000 enters the first branch but is not under 150000, so no fetch runs
            // and _QBDataTable keeps whatever it held before. The Catch is empty, so a failed
            // fetch is silent.
            result = result + @"Private Function GetQuickBooksData() As Integer" + "\r\n";
            result = result + @"GetQuickBooksData = 0" + "\r\n";
            result = result + "Dim sRecordCount As String = " + @"""""" + "\r\n";
            result = result + @"GCCollect" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"_CurrentEvent = Retrieving_QuickBooks_Data" + "\r\n";
            result = result + @"_InstanceAction = Retrieving_QuickBooks_Data" + "\r\n";
            result = result + @"UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + @"Dim sWhere As String = """"" + "\r\n";
            // DBLookup receives only the condition, so the leading WHERE keyword is stripped off;
            // the next line turns a Nothing result into an empty condition.
            result = result + @"sWhere = Replace(_QBWhere, ""WHERE "", """")" + "\r\n";
            result = result + @"If sWhere = Nothing Then sWhere = """"" + "\r\n";
            result = result + @"sRecordCount = oODBC.DBLookup(""Count(*)"", _NameOfTable, sWhere, """")" + "\r\n";
            result = result + @"If sRecordCount = """" Then sRecordCount = ""0""" + "\r\n";
            result = result + @"If CInt(sRecordCount) > 0 Then " + @" ' AndAlso CInt(sRecordCount) < (_RecordCountThreshold + 25000)" + "\r\n";
            result = result + @"UpdateEventListBox(""Waiting On BELNELIX "" & Now())" + "\r\n";
            result = result + @"If CInt(sRecordCount) < 150000 Then _QBDataTable = oODBC.GetDataTable(FixODBCReservedWordFieldName(_QBSelect))" + "\r\n";
            result = result + @"If _QBDataTable Is Nothing Then" + "\r\n";
            // When the fetch yields no table, the first oODBC error is checked for 3260, which
            // sets Error3260 and makes Update stop; the select text is then shown in the event
            // list box.
            result = result + @"If oODBC.errors.count > 0 AndAlso InStr(oODBC.errors(0), ""3260"") > 0 Then Error3260 = True" + "\r\n";
            result = result + @"UpdateEventListBox(_QBSelect)" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"UpdateEventListBox(""BELNELIX Finished "" & Now())" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"ElseIf CInt(sRecordCount) > (_RecordCountThreshold + 10000) Then" + "\r\n";
            result = result + @"_QBDataTable = Nothing" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"UpdateEventListBox(""Waiting On BELNELIX "" & Now())" + "\r\n";
            result = result + @"_QBDataTable = oODBC.GetDataTable(FixODBCReservedWordFieldName(_QBSelect))" + "\r\n";
            result = result + @"UpdateEventListBox(""BELNELIX Finished "" & Now())" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "Return CInt(sRecordCount)" + "\r\n";
            result = result + @"End Function" + "\r\n\r\n";

            // TableHasTimeModifiedField returns False for the fixed list of tables below and True
            // for every other name. Tables in the list are reloaded in full through
            // RefreshNoDateTable instead of being fetched incrementally by TimeModified.
            result = result + @"Private Function TableHasTimeModifiedField(ByVal TableName As String) As Boolean" + "\r\n";
            result = result + @"TableHasTimeModifiedField = True" + "\r\n";
            // The test reads the field _NameOfTable, not the TableName argument, and compares
            // plain names; a bracketed name such as [Check] is not in the list and counts as
            // having TimeModified.
            result = result + @"If _NameOfTable = ""AccountTaxLineInfo"" OrElse _NameOfTable = ""BarCode"" OrElse _NameOfTable = ""BillToPay"" OrElse _NameOfTable = ""ClearedStatus"" OrElse _NameOfTable = ""Company"" OrElse _NameOfTable = ""CompanyActivity"" OrElse _NameOfTable = ""CustomField"" OrElse _NameOfTable = ""Form1099"" OrElse _NameOfTable = ""Form1099CategoryAccountMapping"" OrElse _NameOfTable = ""Host"" OrElse _NameOfTable = ""HostMetaData"" OrElse _NameOfTable = ""HostSupportedVersions"" OrElse _NameOfTable = ""ItemAssembliesCanBuild"" OrElse _NameOfTable = ""Preferences"" OrElse _NameOfTable = ""ReceivePaymentToDeposit"" OrElse _NameOfTable = ""SpecialItem"" OrElse _NameOfTable = ""SpecialAccount"" Then" + "\r\n";
            result = result + @"Return False" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End Function" + "\r\n";

            // Builds the start-of-range literal from _QBFromDate. When _QBFromDate is unset it
            // first becomes today minus DaysBack days as a short date, so later calls reuse that
            // start; with DaysBack 30 that is 30 days before today. The result is {d 'yyyy-MM-dd'}
            // by default or, with FormattedDateAsTimeString, {ts 'yyyy-MM-dd 00:00:00.000'}. The
            // qbDays, qbMonths and qbYears properties are left holding the parts.
            result = result + @"Public Function ConvertDateFromQBDateString(ByVal Optional FormattedDateAsTimeString = False) As String" + "\r\n";
            result = result + @"ConvertDateFromQBDateString = """" " + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"Dim StartDate As Date = Nothing" + "\r\n";
            result = result + @"Dim QBDate as String = """" " + "\r\n";
            // _QBFromDate is a String, and VB treats an empty string as equal to Nothing, so its
            // initial empty value also takes this branch.
            result = result + @"If _QBFromDate = Nothing Then " + "\r\n";
            result = result + @"StartDate = FormatDateTime(DateAndTime.DateAdd(DateInterval.Day, DaysBack * (-1), Now()), DateFormat.ShortDate)" + "\r\n";
            result = result + @"_QBFromDate = StartDate" + "\r\n";
            result = result + @"qbDays = DatePart(DateInterval.Day, StartDate).ToString :  If qbDays.Length = 1 Then qbDays = ""0"" & qbDays" + "\r\n";
            result = result + @"qbMonths = DatePart(DateInterval.Month, StartDate).ToString : If qbMonths.Length = 1 Then qbMonths = ""0"" & qbMonths" + "\r\n";
            result = result + @"qbYears = DatePart(DateInterval.Year, StartDate).ToString : If qbYears.Length = 2 Then qbYears = ""20"" & qbYears" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"StartDate = FormatDateTime(_QBFromDate, DateFormat.ShortDate)" + "\r\n";
            result = result + @"qbDays = DatePart(DateInterval.Day, StartDate).ToString : If qbDays.Length = 1 Then qbDays = ""0"" & qbDays" + "\r\n";
            result = result + @"qbMonths = DatePart(DateInterval.Month, StartDate).ToString : If qbMonths.Length = 1 Then qbMonths = ""0"" & qbMonths" + "\r\n";
            result = result + @"qbYears = DatePart(DateInterval.Year, StartDate).ToString : If qbYears.Length = 2 Then qbYears = ""20"" & qbYears" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"If Not FormattedDateAsTimeString Then" + "\r\n";
            result = result + @"QBDate = ""{d '"" & qbYears & ""-"" & qbMonths & ""-"" & qbDays & ""'}""" + " \r\n";
            result = result + "Else" + "\r\n";
            result = result + @"QBDate = ""{ts '"" & qbYears & ""-"" & qbMonths & ""-"" & qbDays  & StartDateSuffix & ""'}""" + " \r\n";
            result = result + "End If" + "\r\n";
            result = result + "'_QBFromDateString = QBDate" + "\r\n";
            result = result + "Return QBDate" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";

            // This overload works on _QBToDate: an unset value becomes Now(), then the time is cut
            // off and the date written back, so _QBToDate changes as a side effect. StandardDate
            // gives {d 'yyyy-MM-dd'} and DateTimeStamp gives the end-of-day {ts '...
            // 23:59:59.000'} literal.
            result = result + @"Public Function ConvertDateToQBDateString(ByVal Optional FormattedDateStyle As DateFormatStyle = DateFormatStyle.StandardDate) As String" + "\r\n";
            result = result + @"ConvertDateToQBDateString = """" " + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"Dim StartDate As Date = Nothing" + "\r\n";
            result = result + @"Dim QBDate as String = """" " + "\r\n";
            result = result + @" If _QBToDate = Nothing Or _QBToDate.ToString = ""#1/1/0001 12:00:00 AM#"" Then" + "\r\n";
            result = result + "_QBToDate = Now()" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"StartDate = FormatDateTime(_QBToDate, DateFormat.ShortDate)" + "\r\n";
            result = result + @"_QBToDate = StartDate" + "\r\n";
            result = result + @"qbDays = DatePart(DateInterval.Day, StartDate).ToString : If qbDays.Length = 1 Then qbDays = ""0"" & qbDays" + "\r\n";
            result = result + @"qbMonths = DatePart(DateInterval.Month, StartDate).ToString : If qbMonths.Length = 1 Then qbMonths = ""0"" & qbMonths" + "\r\n";
            result = result + @"qbYears = DatePart(DateInterval.Year, StartDate).ToString : If qbYears.Length = 2 Then qbYears = ""20"" & qbYears" + "\r\n";
            result = result + @"If FormattedDateStyle = DateFormatStyle.StandardDate Then" + "\r\n";
            result = result + @"QBDate = ""{d '"" & qbYears & ""-"" & qbMonths & ""-"" & qbDays & ""'}""" + " \r\n";
            result = result + "Else" + "\r\n";
            result = result + @"QBDate = ""{ts '"" & qbYears & ""-"" & qbMonths & ""-"" & qbDays  & EndDateSuffix & ""'}""" + " \r\n";
            result = result + "End If" + "\r\n";
            result = result + "'_QBToDateString = QBDate" + "\r\n";
            result = result + "Return QBDate" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";

            // This overload formats the date it is given and leaves _QBToDate alone, though it
            // still overwrites qbDays, qbMonths and qbYears. With DateTimeStamp the suffix follows
            // StartOrEndOfDay, 00:00:00.000 for BeginningOfDay and 23:59:59.000 for EndOfDay; with
            // StandardDate StartOrEndOfDay is not read.
            result = result + @"Public Function ConvertDateToQBDateString(ByVal theDate As Date, ByVal StartOrEndOfDay As BeginingOrEndingOfDay, ByVal Optional FormattedDateStyle As DateFormatStyle = DateFormatStyle.StandardDate) As String" + "\r\n";
            result = result + @"ConvertDateToQBDateString = """" " + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"Dim StartDate As Date = theDate" + "\r\n";
            result = result + @"Dim QBDate as String = """" " + "\r\n";
            result = result + @"qbDays = DatePart(DateInterval.Day, StartDate).ToString : If qbDays.Length = 1 Then qbDays = ""0"" & qbDays" + "\r\n";
            result = result + @"qbMonths = DatePart(DateInterval.Month, StartDate).ToString : If qbMonths.Length = 1 Then qbMonths = ""0"" & qbMonths" + "\r\n";
            result = result + @"qbYears = DatePart(DateInterval.Year, StartDate).ToString : If qbYears.Length = 2 Then qbYears = ""20"" & qbYears" + "\r\n";
            result = result + @"If FormattedDateStyle = DateFormatStyle.StandardDate Then" + "\r\n";
            result = result + @"QBDate = ""{d '"" & qbYears & ""-"" & qbMonths & ""-"" & qbDays & ""'}""" + " \r\n";
            result = result + "Else" + "\r\n";
            result = result + "If StartOrEndOfDay = BeginingOrEndingOfDay.BeginningOfDay Then" + "\r\n";
            result = result + @"QBDate = ""{ts '"" & qbYears & ""-"" & qbMonths & ""-"" & qbDays  & StartDateSuffix & ""'}""" + " \r\n";
            result = result + "Else" + "\r\n";
            result = result + @"QBDate = ""{ts '"" & qbYears & ""-"" & qbMonths & ""-"" & qbDays  & EndDateSuffix & ""'}""" + " \r\n";
            result = result + "End If" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "'_QBToDateString = QBDate" + "\r\n";
            result = result + "Return QBDate" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";

            // Reads Min(TimeCreated) over the whole table without _QBWhere; an empty result
            // returns Nothing, which as a Date is the zero date.
            result = result + @"Friend Function GetMinTimeCreatedFromQBTable() As Date" + "\r\n";
            result = result + @"GetMinTimeCreatedFromQBTable = Nothing" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"'ToDo: If NoTimeModifiedTable " + "\r\n";
            result = result + "Dim sColumnName As String = " + @"""TimeCreated""" + "\r\n";
            result = result + @"Dim sMinDate As String = """"" + "\r\n";
            result = result + @"sMinDate = oODBC.DBLookup(""Min("" & sColumnName & "")"", _NameOfTable, """", """")" + "\r\n";
            result = result + @"If sMinDate = """" Then" + "\r\n";
            result = result + @"Return Nothing" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"Return CDate(sMinDate)" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";

            // Same shape for Max(TimeCreated); CDate throws on text that is not a date, which is
            // caught and logged and leaves the Nothing fallback in place.
            result = result + @"Friend Function GetMaxTimeCreatedDateFromQBTable() As Date" + "\r\n";
            result = result + @"GetMaxTimeCreatedDateFromQBTable = Nothing" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + "Dim sColumnName As String = " + @"""TimeCreated""" + "\r\n";
            result = result + @"Dim sMaxTimeCreatedDateFromQBTable As String = """"" + "\r\n";
            result = result + @"sMaxTimeCreatedDateFromQBTable = oODBC.DBLookup(""Max("" & sColumnName & "")"", _NameOfTable, """", """")" + "\r\n";
            result = result + @"If sMaxTimeCreatedDateFromQBTable = """" Then Return Nothing" + "\r\n";
            result = result + @"Return CDate(sMaxTimeCreatedDateFromQBTable)" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";

            // Counts only the rows matching the current _QBWhere, so the result depends on whether
            // BuildWhereClause or PerformDeepScan has set it; with no condition it counts the
            // whole table.
            result = result + @"Friend Function GetRecordCountFromQBTable() As Integer" + "\r\n";
            result = result + @"GetRecordCountFromQBTable = 0" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"Dim sWhere As String = Replace(_QBWhere, ""WHERE "", """")" + "\r\n";
            result = result + @"If sWhere = Nothing Then sWhere = """"" + "\r\n";
            result = result + @"Dim sRecordCount As String = oODBC.DBLookup(""Count(*)"", _NameOfTable, sWhere,"""")" + "\r\n";
            result = result + @"If sRecordCount = """" Then sRecordCount = ""0""" + "\r\n";
            result = result + @"'_QBTotalRecordCount = CInt(sRecordCount)" + "\r\n";
            result = result + @"Return CInt(sRecordCount)" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // Wraps the ODBC column names Desc and Memo in double quotes when they appear in the
            // select text with a space before them and a comma or space after. Example: SELECT ID,
            // Desc, Memo FROM X becomes SELECT ID, "Desc", "Memo" FROM X. A name at the very end
            // of the text, or written right after a comma with no space, is left alone.
            result = result + @"Private Function FixODBCReservedWordFieldName(ByVal SQLText As String) As String" + "\r\n";
            result = result + @"FixODBCReservedWordFieldName = SQLText" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"Dim sCleanSQLTextForQB As String = SQLText" + "\r\n";
            result = result + @"FixODBCReservedWordFieldName = sCleanSQLTextForQB" + "\r\n";
            result = result + @"If InStr(sCleanSQLTextForQB, """") Then sCleanSQLTextForQB = Replace(sCleanSQLTextForQB, """", """")" + "\r\n";
            result = result + @"If InStr(sCleanSQLTextForQB, "" Desc,"") > 0 Then sCleanSQLTextForQB = Replace(sCleanSQLTextForQB, "" Desc,"", "" """"Desc"""","")" + "\r\n";
            result = result + @"If InStr(sCleanSQLTextForQB, "" Desc "") > 0 Then sCleanSQLTextForQB = Replace(sCleanSQLTextForQB, "" Desc "", "" """"Desc"""" "")" + "\r\n";
            result = result + @"If InStr(sCleanSQLTextForQB, "" Memo "") > 0 Then sCleanSQLTextForQB = Replace(sCleanSQLTextForQB, "" Memo "", "" """"Memo"""" "")" + "\r\n";
            result = result + @"If InStr(sCleanSQLTextForQB, "" Memo,"") > 0 Then sCleanSQLTextForQB = Replace(sCleanSQLTextForQB, "" Memo,"", "" """"Memo"""","")" + "\r\n";
            result = result + @"Return sCleanSQLTextForQB" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";


            // Probes both databases with one aggregate query and fills the shared totals and date
            // fields that Update, BuildWhereClause and PerformDeepScan depend on, so Update calls
            // it before building any WHERE clause. The same SQL text runs first through oODBC and
            // then through SQL Server, with the table name bracketed for both.
            result = result + @"Private Sub GetRecordCountAndTimeDataFromSQLandQBTable()" + "\r\n";
            // A fresh SQL Server object is created from _SQLConnectionString for this probe, with
            // logging pointed at the same folder.
            result = result + @"Dim oSQL As New DAL.SQLServer With {.ConnectionString = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"Dim SQL As String = """"" + "\r\n";
            result = result + @"Dim sTotalRecordCount As String = """"" + "\r\n";
            result = result + @"Dim sFromTimeStampString As String = """"" + "\r\n";
            result = result + @"Dim sToDate As String = """"" + "\r\n";
            result = result + @"Dim sFromDate As String = """"" + "\r\n";
            result = result + @"Dim sMaxCreatedDate As String = """"" + "\r\n";
            result = result + @"Dim sToDateSQL As String = """"" + "\r\n";
            result = result + @"Dim sFromDateSQL As String = """"" + "\r\n";
            result = result + @"Dim sMaxCreatedDateSQL As String = """"" + "\r\n";
            result = result + @"Dim sToTimeStampString As String = """"" + "\r\n";
            result = result + @"Dim sTableName As String = AddBracesToTableName()" + "\r\n";
            result = result + @"Dim bHasTimeModifiedField As Boolean = True" + "\r\n";
            result = result + @"bHasTimeModifiedField = TableHasTimeModifiedField(_NameOfTable)" + "\r\n";
            result = result + @"Dim bHasTxnDateOnly As Boolean = False" + "\r\n";
            // Tables with TimeModified get the count, the earliest and latest TimeCreated and the
            // latest TimeModified. ReceivePaymentToDeposit, which is in the no-TimeModified list,
            // reuses TxnDate under the same column aliases so the reading code stays the same;
            // other listed tables get only a count.
            result = result + @"If bHasTimeModifiedField Then" + "\r\n";
            result = result + @"SQL = ""SELECT COUNT(*) AS RecordCount, Min(TimeCreated) AS MinTimeCreated, Max(TimeCreated) AS MaxTimeCreated, Max(TimeModified) AS MaxTimeModified FROM "" & sTableName" + "\r\n";
            result = result + "Else" + "\r\n";
            result = result + @"If _NameOfTable = ""[ReceivePaymentToDeposit]"" OrElse _NameOfTable = ""ReceivePaymentToDeposit"" Then" + "\r\n";
            result = result + @"SQL = ""SELECT COUNT(*) AS RecordCount, Min(TxnDate) AS MinTimeCreated, Max(TxnDate) AS MaxTimeCreated, Max(TxnDate) AS MaxTimeModified FROM "" & sTableName" + "\r\n";
            result = result + "bHasTxnDateOnly = True" + "\r\n";
            // ItemAssembliesCanBuild gets a count-only query, and the Catch at the end skips
            // logging for it.
            result = result + @"ElseIf _NameOfTable = ""ItemAssembliesCanBuild"" OrElse _NameOfTable = ""[ItemAssembliesCanBuild]"" Then" + "\r\n";
            result = result + @"'This Requires Special Handling..." + "\r\n";
            result = result + @"SQL = ""SELECT COUNT(*) AS RecordCount FROM "" & sTableName" + "\r\n";
            result = result + "bHasTxnDateOnly = False" + "\r\n";
            result = result + "Else" + "\r\n";
            result = result + @"SQL = ""SELECT COUNT(*) AS RecordCount FROM "" & sTableName" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"Dim dtData As DataTable = oODBC.GetDataTable(SQL)" + "\r\n";
            // The aggregate returns a single row, so this loop runs once; the date columns are
            // read only when the query selected them.
            result = result + @"For Each myRow As DataRow In dtData.Rows" + "\r\n";
            result = result + @"sTotalRecordCount = myRow(""RecordCount"").ToString" + "\r\n";
            result = result + @"_QBTotalRecordCount = Cint(sTotalRecordCount)" + "\r\n";
            result = result + @"If bHasTimeModifiedField Then sFromDate = myRow(""MinTimeCreated"").ToString" + "\r\n";
            result = result + @"If bHasTimeModifiedField Then sMaxCreatedDate = myRow(""MaxTimeCreated"").ToString" + "\r\n";
            result = result + @"If bHasTimeModifiedField Then sToDate = myRow(""MaxTimeModified"").ToString" + "\r\n";
            result = result + @"If bHasTxnDateOnly Then sFromDate = myRow(""MinTimeCreated"").ToString" + "\r\n";
            result = result + @"If bHasTxnDateOnly Then sMaxCreatedDate = myRow(""MaxTimeCreated"").ToString" + "\r\n";
            result = result + @"If bHasTxnDateOnly Then sToDate = myRow(""MaxTimeModified"").ToString" + "\r\n";
            result = result + @"Next" + "\r\n";
            // A value that is not a date, such as the empty text that MIN and MAX give over an
            // empty table, becomes 01/01/1900 before CDate, so the date fields are always set for
            // dated tables.
            result = result + @"If bHasTimeModifiedField OrElse bHasTxnDateOnly Then" + "\r\n";
            result = result + @"If Not IsDate(sFromDate) Then sFromDate = ""01/01/1900""" + "\r\n";
            result = result + @"_QBFromDate = CDate(sFromDate)" + "\r\n";
            result = result + @"_QBFromDateString = ConvertDateToQBDateString(_QBFromDate, False)" + "\r\n";
            result = result + @"_QBFromTimeStampString = ConvertDateToQBDateString(_QBFromDate, True)" + "\r\n";
            result = result + @"If Not IsDate(sMaxCreatedDate) Then sMaxCreatedDate = ""01/01/1900""" + "\r\n";
            result = result + @"_QBMaxCreatedDate = CDate(sMaxCreatedDate)" + "\r\n";
            result = result + @"If Not IsDate(sToDate) Then sToDate =  ""01/01/1900""" + "\r\n";
            result = result + @"_QBToDate = CDate(sToDate)" + "\r\n";
            // The latest ODBC TimeModified becomes the end of the range, both as a {d} literal and
            // as an end-of-day {ts} literal; PerformDeepScan's loop runs to one day past
            // _QBToDate.
            result = result + @"_QBToDateString = ConvertDateToQBDateString(_QBToDate, BeginingOrEndingOfDay.EndOfDay, DateFormatStyle.StandardDate)" + "\r\n";
            result = result + @"_QBToTimeStampString = ConvertDateToQBDateString(_QBToDate, BeginingOrEndingOfDay.EndOfDay, DateFormatStyle.DateTimeStamp)" + "\r\n";
            result = result + "End If" + "\r\n";
            // Same query against SQL Server, read through the same aliases.
            result = result + @"dtData = oSQL.Getdatatable(SQL)" + "\r\n";
            result = result + @"For Each myRow As DataRow In dtData.Rows" + "\r\n";
            result = result + @"sTotalRecordCount = myRow(""RecordCount"").ToString" + "\r\n";
            result = result + @"if bHasTimeModifiedField Then sFromDateSQL = myRow(""MinTimeCreated"").ToString" + "\r\n";
            result = result + @"if bHasTimeModifiedField Then sMaxCreatedDateSQL = myRow(""MaxTimeCreated"").ToString" + "\r\n";
            result = result + @"if bHasTimeModifiedField Then sToDateSQL = myRow(""MaxTimeModified"").ToString" + "\r\n";
            result = result + @"if bHasTxnDateOnly Then sFromDateSQL = myRow(""MinTimeCreated"").ToString" + "\r\n";
            result = result + @"if bHasTxnDateOnly Then sMaxCreatedDateSQL = myRow(""MaxTimeCreated"").ToString" + "\r\n";
            result = result + @"if bHasTxnDateOnly Then sToDateSQL = myRow(""MaxTimeModified"").ToString" + "\r\n";
            result = result + @"Next" + "\r\n";
            // When the SQL table is empty, its missing dates are taken from the earliest ODBC
            // TimeCreated, so the SQL-side range starts where the ODBC data starts.
            result = result + @"If CInt(sTotalRecordCount) = 0 Then" + "\r\n";
            result = result + @"If bHasTimeModifiedField OrElse bHasTxnDateOnly Then" + "\r\n";
            result = result + @"If sFromDateSQL = """" Then sFromDateSQL = CDate(sFromDate)" + "\r\n";
            result = result + @"If sMaxCreatedDateSQL = """" Then sMaxCreatedDateSQL = CDate(sFromDate)" + "\r\n";
            result = result + @"If sToDateSQL = """" Then sToDateSQL = CDate(sFromDate)" + "\r\n";
            result = result + @"sFromDate = sFromDateSQL" + "\r\n";
            result = result + @"sMaxCreatedDate = sFromDateSQL" + "\r\n";
            result = result + @"'sToDate = myRow(""MaxTimeModified"").ToString" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"_SQLTotalRecordCount = CInt(sTotalRecordCount)" + "\r\n";
            result = result + @"If bHasTimeModifiedField OrElse bHasTxnDateOnly Then" + "\r\n";
            result = result + @"If Not IsDate(sFromDateSQL) Then sFromDateSQL = ""01/01/1900""" + "\r\n";
            result = result + @"_SQLFromDate = CDate(sFromDateSQL)" + "\r\n";
            result = result + @"_SQLFromDateString = FormatDateTime(_SQLFromDate, DateFormat.ShortDate).ToString" + "\r\n";
            result = result + @"_SQLFromTimeStampString = ConvertDateToTimeStamp(_SQLFromDate, 0)" + "\r\n";
            result = result + @"If Not IsDate(sMaxCreatedDateSQL) Then sMaxCreatedDateSQL = ""01/01/1900""" + "\r\n";
            result = result + @"_SQLMaxCreatedDate = CDate(sMaxCreatedDateSQL)" + "\r\n";
            result = result + @"If Not IsDate(sToDateSQL) Then sToDateSQL = ""01/01/1900""" + "\r\n";
            result = result + @"_SQLToDate = CDate(sToDateSQL)" + "\r\n";
            result = result + @"_SQLToDateString = FormatDateTime(_SQLToDate, DateFormat.ShortDate).ToString" + "\r\n";
            result = result + @"_SQLToTimeStampString = ConvertDateToTimeStamp(_SQLToDate, 0)" + "\r\n";
            // One second past the latest SQL TimeModified: BuildWhereClause fetches only rows
            // changed after that point, so a row whose TimeModified equals the SQL maximum to the
            // second is not fetched again.
            result = result + @"_MaxTimeModifiedTimeStampFromSQL = ConvertDateToTimeStamp(_SQLToDate, 1)" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            // Failures are logged with the SQL text appended, except for ItemAssembliesCanBuild.
            result = result + @"If _NameOfTable <> ""ItemAssembliesCanBuild"" Then WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString & vbCRLF & SQL)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Sub" + "\r\n";


            // Resets both WHERE strings, then, for tables with TimeModified, filters the ODBC side
            // on TimeModified and the SQL side on ColumnName, both from
            // _MaxTimeModifiedTimeStampFromSQL. That field starts as an empty string, which VB
            // treats as equal to Nothing, so until GetRecordCountAndTimeDataFromSQLandQBTable has
            // set it both strings stay empty and the next fetch reads the whole table.
            result = result + @"Private Sub BuildWhereClause(ByVal ColumnName As String)" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + @"_QBWhere = """"" + "\r\n";
            result = result + @"_SQLWhere = """"" + "\r\n";
            result = result + @"If TableHasTimeModifiedField(_NameOfTable) Then" + "\r\n";
            // Each clause starts with a space so it can be appended straight to the select text;
            // the ODBC side filters on TimeModified whatever ColumnName is.
            result = result + @"If Not _MaxTimeModifiedTimeStampFromSQL = Nothing Then _QBWhere = "" WHERE  TimeModified >= "" & _MaxTimeModifiedTimeStampFromSQL" + "\r\n";
            result = result + @"If Not _MaxTimeModifiedTimeStampFromSQL = Nothing Then _SQLWhere = "" WHERE  "" & ColumnName & "" >= "" & _MaxTimeModifiedTimeStampFromSQL" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Sub" + "\r\n";

            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits the SQL Server helpers. Each routine creates its own DAL.SQLServer from
        /// _SQLConnectionString and sets up its logging, rather than sharing one connection object.
        /// </summary>
        public string SQLDBRoutines()
        {
            string result = "";
            result = result + CreateRegion(" SQL Routines ");
            // SQLText doubles each single quote, trims, and wraps the text in single quotes with a
            // leading space, so it's becomes a space followed by 'it''s'. The leading space lets
            // callers append it directly after = and still get valid SQL. On failure the text
            // comes back unquoted.
            result = result + @"Friend Function SQLText(ByVal sText As String) As String" + "\r\n";
            result = result + @"SQLText = sText" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + @"Return "" '"" & Trim(Replace(sText, ""'"", ""''"")) & ""'""" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // GetSQLData loads _SQLSelect, after reserved-word bracketing, into _SQLDataTable.
            // Update appends _SQLWhere and the order clause to _SQLSelect first, so the SQL rows
            // read cover the same TimeModified range as the ODBC fetch. On failure _SQLDataTable
            // keeps its previous value.
            result = result + @"Private Sub GetSQLData()" + "\r\n";
            // DAL.SqlServer and DAL.SQLServer name the same type, since VB identifiers are not
            // case-sensitive.
            result = result + @"Dim oSQL As New DAL.SqlServer With {.ConnectionString = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "_CurrentEvent = Retrieving_SQL_Server_Data" + "\r\n";
            result = result + "_InstanceAction = Retrieving_SQL_Server_Data" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "_SQLDataTable = oSQL.GetDataTable(FixSQLServerReservedWordFieldName(_SQLSelect))" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            // Finally drops the local reference whether the load worked or not.
            result = result + "Finally" + "\r\n";
            result = result + "oSQL = Nothing" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Sub" + "\r\n";

            // Brackets the SQL Server column names Desc, Memo and Name when they appear with a
            // space before them; Desc and Memo are matched before a comma or a space, Name only
            // before a comma. Example: SELECT ID, Name, Desc FROM T becomes SELECT ID, [Name],
            // [Desc] FROM T, while Name directly before FROM stays as it is. The same VB function
            // comes from FixSQLServerReservedWordFieldName(), so only one may be emitted.
            result = result + "Private Function FixSQLServerReservedWordFieldName(ByVal SQLText As String) As String" + "\r\n";
            result = result + "FixSQLServerReservedWordFieldName = SQLText" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "Dim sCleanSQLTextForSQLServer As String = SQLText" + "\r\n";
            result = result + "FixSQLServerReservedWordFieldName = sCleanSQLTextForSQLServer" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + dblQuote + ") Then sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + dblQuote + ", " + dblQuote + dblQuote + ")" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + " Desc," + dblQuote + ") > 0 Then sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + " Desc," + dblQuote + ", " + dblQuote + " [Desc]," + dblQuote + ")" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + " Desc " + dblQuote + ") > 0 Then sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + " Desc " + dblQuote + ", " + dblQuote + " [Desc] " + dblQuote + ")" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + " Memo," + dblQuote + ") > 0 Then sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + " Memo," + dblQuote + ", " + dblQuote + " [Memo]," + dblQuote + ")" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + " Memo " + dblQuote + ") > 0 Then sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + " Memo " + dblQuote + ", " + dblQuote + " [Memo] " + dblQuote + ")" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + " Name," + dblQuote + ") > 0 Then sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + " Name," + dblQuote + ", " + dblQuote + " [Name]," + dblQuote + ")" + "\r\n";
            result = result + "Return sCleanSQLTextForSQLServer" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";

            // Returns a {ts} literal one second after the latest TimeModified in the SQL table, or
            // one second after 01/01/1900 when the table is empty or the value is not a date.
            result = result + @"Friend Function GetMaxTimeStampModifiedFromSQLTablePlusOneSecond() As String" + "\r\n";
            result = result + @"GetMaxTimeStampModifiedFromSQLTablePlusOneSecond = """"" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + @"Dim oSQL As New DAL.SQLServer With {.ConnectionString = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"Dim TimeModified As String = oSQL.DBLookup(""MAX(TimeModified)"", _NameOfTable, """", """")" + "\r\n";
            result = result + @"If IsDate(TimeModified) Then" + "\r\n";
            result = result + @"Return ConvertDateToTimeStamp(TimeModified, 1)" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"Return ConvertDateToTimeStamp(CDate(""01/01/1900""), 1)" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + @"Finally" + "\r\n";
            result = result + @"oSQL =  Nothing" + "\r\n";
            result = result + @"End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // The result starts at -1, which is what callers see when the count fails; otherwise
            // it is oSQL.RecordCount after GetRecordCountForTables runs on the unbracketed name.
            result = result + @"Friend Function GetRecordCountFromSQLTable() As Integer" + "\r\n";
            result = result + @"GetRecordCountFromSQLTable = -1 " + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"Dim oSQL As New DAL.SQLServer With {.ConnectionString = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"'the oSQL.GetRecordCountForTables function doesn't like braces on the table name" + "\r\n";
            result = result + @"oSQL.GetRecordCountForTables(RemoveBracesFromTableName)" + "\r\n";
            result = result + @"Return oSQL.RecordCount" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + @"Finally" + "\r\n";
            result = result + @"oSQL =  Nothing" + "\r\n";
            result = result + @"End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // Empties the whole SQL table with TRUNCATE TABLE on the bracketed name.
            // PerformDeepScan and RefreshNoDateTable call it as a statement before reloading, so
            // every row is gone before the first new insert.
            result = result + @"Friend Function DeleteAllRecordsFromSQLTable() As Integer" + "\r\n";
            result = result + @"DeleteAllRecordsFromSQLTable = -1 " + "\r\n";
            result = result + @"Dim oSQL As New DAL.SQLServer With {.ConnectionString = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + "_InstanceAction = " + @"""DeleteAllRecordsFromSQLTable(""" + " & AddBracesToTableName() & " + @""") Function Executing""" + "\r\n";
            result = result + @"UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + @"oSQL.ExecuteNonQuery(""TRUNCATE TABLE "" & AddBracesToTableName()) " + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + @"Finally" + "\r\n";
            result = result + @"oSQL = Nothing" + "\r\n";
            result = result + @"End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // When the table has rows, copies it into a new table named
            // <name>_Backup_yyyy_MM_dd_HH_mm with SELECT INTO, then returns True. SELECT INTO
            // fails when the target already exists, so a second backup within the same minute logs
            // an error and returns False.
            result = result + @"Friend Function BackupSQLTable() As Boolean" + "\r\n";
            result = result + @"BackupSQLTable = False " + "\r\n";
            result = result + @"Dim oSQL As New DAL.SQLServer With {.ConnectionString = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"_InstanceAction = ""BackupSQLTableBackupSQLTable("" & _NameOfTable & "") Function Executing""" + "\r\n";
            result = result + @"UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + @"oSQL.GetRecordCountForTables(_NameOfTable)" + "\r\n";
            result = result + @"If CInt(oSQL.RecordCount) > 0 Then" + "\r\n";
            result = result + @"oSQL.ExecuteNonQuery(""SELECT * INTO "" & RemoveBracesFromTableName() & ""_Backup_"" & GetDateTimeString(Now()) & "" FROM "" & AddBracesToTableName()) " + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"BackupSQLTable = True " + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + @"Finally" + "\r\n";
            result = result + @"oSQL = Nothing" + "\r\n";
            result = result + @"End Try" + "\r\n";
            result = result + @"End Function" + "\r\n";

            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits RecordCountsMatch, which compares the last ODBC total with a fresh SQL count; a
        /// failed SQL count gives -1, which reports False unless the ODBC total is also -1.
        /// </summary>
        public string ValidationRoutines()
        {
            string result = "";
            result = result + CreateRegion(" Validation Routines ");

            result = result + @"Friend Function RecordCountsMatch() As Boolean" + "\r\n";
            result = result + @"RecordCountsMatch = True" + "\r\n";
            result = result + @"If _QBTotalRecordCount <> GetRecordCountFromSQLTable Then Return False" + "\r\n";
            result = result + "End Function" + "\r\n";

            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits DeepScanIsRequired, which decides from the stored totals and a batch size whether
        /// the gap between the two tables is larger than one batch.
        /// </summary>
        public string DeepScanRoutines()
        {
            string result = "";
            result = result + CreateRegion(" DeepScan Routines ");
            // The checks run in order and the first True wins. With diff = _QBTotalRecordCount -
            // _SQLTotalRecordCount and N = DataTableRecordCount: diff > N or |diff| > N gives
            // True; an empty SQL table with N at most the threshold gives False; an ODBC total
            // more than the threshold above the SQL count gives True; otherwise the initial False
            // stands. Traces with N 50: totals 1000 and 900 give diff 100, True; 1000 and 990 give
            // diff 10 and fall through to False; SQL 1200 against 1000 gives |-200|, True.
            result = result + @"Friend Function DeepScanIsRequired(ByVal DataTableRecordCount As Integer) As Boolean" + "\r\n";
            result = result + @"DeepScanIsRequired = False " + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"Dim SumOfRecords As Integer = _QBTotalRecordCount - _SQLTotalRecordCount" + "\r\n";
            result = result + @"Dim SQLTableRecordCountPlusDataTableRecordCount As Integer = _SQLTotalRecordCount + _QBTotalRecordCount" + "\r\n";
            result = result + @"Dim QBTotalRecordCountMinusSQLTableRecordCountPlusDataTableRecordCount As Integer = _QBTotalRecordCount - SQLTableRecordCountPlusDataTableRecordCount" + "\r\n";

            result = result + @"If SumOfRecords > DataTableRecordCount Then" + "\r\n";
            result = result + @"_InstanceAction = ""A DEEP SCAN IS REQUIRED ON "" & _NameOfTable " + "\r\n";
            result = result + @"UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + @"Return True" + "\r\n";
            result = result + "End If" + "\r\n";

            result = result + @"If Math.Abs(_QBTotalRecordCount - _SQLTotalRecordCount) > DataTableRecordCount Then" + "\r\n";
            result = result + @"_InstanceAction = ""A DEEP SCAN IS REQUIRED ON "" & _NameOfTable " + "\r\n";
            result = result + @"UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + @"Return True" + "\r\n";
            result = result + "End If" + "\r\n";

            result = result + @"If SumOfRecords > 0 Then" + "\r\n";
            result = result + @"If SumOfRecords > DataTableRecordCount Then" + "\r\n";
            result = result + @"If (SumOfRecords - DataTableRecordCount) >DataTableRecordCount Then" + "\r\n";
            result = result + @"_InstanceAction = ""A DEEP SCAN IS REQUIRED ON "" & _NameOfTable " + "\r\n";
            result = result + @"UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + @"Return True" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End If" + "\r\n";

            result = result + @"If _SQLTotalRecordCount = 0 And DataTableRecordCount <= _RecordCountThreshold Then" + "\r\n";
            result = result + @"Return False" + "\r\n";
            result = result + "End If" + "\r\n";

            result = result + @"If _QBTotalRecordCount - _RecordCountThreshold > _SQLTotalRecordCount Then" + "\r\n";
            result = result + @"Return True" + "\r\n";
            result = result + "End If" + "\r\n";

            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";

            result = result + "End Function" + "\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits Update and its helpers. SelectStatement is pasted in as VB code and must assign
        /// the local SQLSelect, which the next emitted lines copy. SQLInsertStatement and
        /// SQLInsertValuesStatement are pasted into a loop over myRow and must leave the row's
        /// INSERT text in the local SQL, which is stored in the row's SQL column and later run by
        /// SynchronizeTables.
        /// </summary>
        public string UpdateRoutine(string SelectStatement, string SQLInsertStatement, string SQLInsertValuesStatement)
        {
            string result = "";
            result = result + CreateRegion(" Update Routine ");
            // RecordSyncAuditTrail writes one audit row per call with the table, the action text,
            // the key column and the key value, each quoted through SQLText, and does nothing for
            // tables without TimeModified. It has no Try, so a failed insert propagates to the
            // caller.
            result = result + @"Private Sub RecordSyncAuditTrail(ByVal InsertedDeleted As String, ByVal KeyValue As String)" + "\r\n";
            result = result + @"If Not TableHasTimeModifiedField(_NameOfTable) Then Exit Sub" + "\r\n";
            result = result + @"Dim SQL As String = """"" + "\r\n";
            result = result + @"Dim oSQL As New DAL.SQLServer With {.ConnectionString = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"Sql = ""INSERT INTO SELVETIA_RecordsSyncAuditTrail (NameOfTable, Action, PrimaryKey, KeyValue) VALUES (""" + "\r\n";
            result = result + @"SQL &= SQLText(_NameOfTable)" + "\r\n";
            result = result + @"SQL &= "","" & SQLText(InsertedDeleted)" + "\r\n";
            result = result + @"SQL &= "","" & SQLText(_QBTablePrimaryKey)" + "\r\n";
            result = result + @"SQL &= "","" & SQLText(KeyValue)" + "\r\n";
            result = result + @"SQL &= "")""" + "\r\n";
            result = result + @"oSQL.ExecuteNonQuery(SQL)" + "\r\n";
            result = result + @"End Sub" + "\r\n";

            // DeleteChangedRows removes from SQL Server the rows about to be reinserted from
            // oDataTable and returns the running iDeleted total. For the document tables listed
            // below, when the incoming data has a RefNumber column, it deletes by RefNumber once
            // per distinct value, clearing a whole document at once; otherwise it looks each
            // primary key up and deletes only rows that exist. A Nothing table returns 0 before
            // any work is done.
            result = result + @"Public Function DeleteChangedRows(ByVal orgvTableLastStatus As Object, ByVal pbMinor As Object, ByVal oDataTable As DataTable) As Integer" + "\r\n";
            result = result + @"DeleteChangedRows = 0" + "\r\n";
            result = result + @"Dim SQL As String = """"" + "\r\n";
            result = result + @"Dim KeyFound As String = """"" + "\r\n";
            result = result + @"Dim RefNumber As String = """" " + "\r\n";
            result = result + @"Dim arrDeletedRecords As New ArrayList" + "\r\n";
            result = result + @"Dim bContainsRefNumberColumn As Boolean = False" + "\r\n";
            result = result + @"Dim sNumRowsInTable As String = """"" + "\r\n";
            result = result + @"Dim intNumberDeleted = 0" + "\r\n";
            result = result + @"Dim oSQL As New DAL.SQLServer With {.ConnectionString = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"If oDataTable Is Nothing Then Exit Function" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"pbMinor.value1 = 0" + "\r\n";
            result = result + @"pbMinor.Maximum = oDataTable.Rows.Count" + "\r\n";
            // The column check needs only one row: the inner loop looks for a column named
            // RefNumber, and both loops stop once it is found; with no rows the flag stays False.
            result = result + @"If _NameOfTable = ""Invoice"" OrElse _NameOfTable = ""InvoiceLine"" OrElse _NameOfTable = ""SaleOrder"" OrElse _NameOfTable = ""SaleOrderLine"" OrElse _NameOfTable = ""Sales"" OrElse _NameOfTable = ""SalesLine"" OrElse _NameOfTable = ""SalesReceipt"" OrElse _NameOfTable = ""SalesReceiptLine"" OrElse _NameOfTable = ""PurchaseOrder"" OrElse _NameOfTable = ""PurchaseOrderLine"" Then" + "\r\n";
            result = result + @"If oDataTable.Rows.Count > 0 Then" + "\r\n";
            result = result + @"For Each dr As DataRow In oDataTable.Rows" + "\r\n";
            result = result + @"For Each dc As DataColumn In oDataTable.Columns" + "\r\n";
            result = result + @"Dim sColumnName As String = dc.ColumnName" + "\r\n";
            result = result + @"If sColumnName = ""RefNumber"" Then" + "\r\n";
            result = result + @"bContainsRefNumberColumn = True" + "\r\n";
            result = result + @"Exit For" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"Next dc" + "\r\n";
            result = result + @"If bContainsRefNumberColumn Then Exit For" + "\r\n";
            result = result + @"Next dr" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + @"If oDataTable.Rows.Count > 0 Then" + "\r\n";
            result = result + @"For Each myrow As DataRow In oDataTable.Rows" + "\r\n";
            result = result + @"If bContainsRefNumberColumn Then" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"    RefNumber = myrow(""RefNumber"")" + "\r\n";
            // arrDeletedRecords remembers each RefNumber already deleted, so three rows with
            // RefNumbers A, A and B run two DELETE statements and add 2 to both iDeleted and
            // iInsertedToRemoveCount.
            result = result + @"    If Not arrDeletedRecords.Contains(RefNumber) Then" + "\r\n";
            result = result + @"        SQL = ""DELETE FROM "" & ""["" & _NameOfTable & ""]"" & "" WHERE RefNumber = "" & SQLText(RefNumber)" + "\r\n";
            result = result + @"        oSQL.ExecuteNonQuery(SQL)" + "\r\n";
            result = result + @"            If Not arrDeletedRecords.Contains(RefNumber) Then" + "\r\n";
            result = result + @"                arrDeletedRecords.Add(RefNumber)" + "\r\n";
            result = result + @"                iInsertedToRemoveCount += 1" + "\r\n";
            result = result + @"                iDeleted += 1" + "\r\n";
            result = result + @"                pbMinor.value1 += 1" + "\r\n";
            result = result + @"                Application.DoEvents()" + "\r\n";
            result = result + @"            End If" + "\r\n";
            result = result + @"    End If" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            // A failed delete in this mode shows a modal message box and then moves on to the next
            // row, so the run waits until the box is dismissed.
            result = result + @"    MsgBox(ex.message)" + "\r\n";
            result = result + @"Finally" + "\r\n";
            result = result + @"End Try" + "\r\n";
            result = result + @"Else" + "\r\n";
            // Key mode reads the row's primary key, asks SQL Server for the matching id and
            // deletes only when one is found, so a new row costs a lookup but no DELETE.
            result = result + @"Dim ItemForInClause As String = myrow(_QBTablePrimaryKey).ToString" + "\r\n";
            result = result + @"KeyFound = oSQL.DBLookup(""id"", ""["" & _NameOfTable & ""]"", _QBTablePrimaryKey & "" = "" & SQLText(ItemForInClause), """")" + "\r\n";
            result = result + @"If KeyFound <> """" Then" + "\r\n";
            result = result + @"iInsertedToRemoveCount += 1" + "\r\n";
            result = result + @"SQL = ""DELETE FROM "" & ""["" & _NameOfTable & ""]"" & "" WHERE "" & _QBTablePrimaryKey & "" = "" & SQLText(ItemForInClause)" + "\r\n";
            result = result + @"oSQL.ExecuteNonQuery(SQL)" + "\r\n";
            result = result + @"iDeleted += 1" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"End If" + "\r\n";
            // Progress advances once per row only in key mode; in RefNumber mode it advances once
            // per distinct RefNumber inside the branch above.
            result = result + @"If Not bContainsRefNumberColumn Then" + "\r\n";
            result = result + @"pbMinor.value1 += 1" + "\r\n";
            result = result + @"Application.DoEvents()" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"Next" + "\r\n";
            result = result + @"End If" + "\r\n";
            // The outer Catch is empty: an error ends the loop silently and the count reached so
            // far is returned.
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"Finally" + "\r\n";
            result = result + @"'oSQL = Nothing" + "\r\n";
            result = result + @"End Try" + "\r\n";
            result = result + @"DeleteChangedRows = iDeleted" + "\r\n";
            result = result + @"End Function" + "\r\n";
            result = result + @"" + "\r\n";

            // Update runs one synchronization of the table: Initialize, probe counts and dates in
            // both databases, build the select and an incremental WHERE from the latest SQL
            // TimeModified, fetch the changed ODBC rows, load the matching SQL rows, delete those
            // rows from SQL Server, turn each fetched row into INSERT text, then let
            // SynchronizeTables execute it. Several situations hand over to PerformDeepScan or
            // RefreshNoDateTable and leave through Exit Sub.
            result = result + @"Public Sub Update(ByVal orgvTableLastStatus as Object, ByVal pbMinor As Object, ByVal txtInserted As textbox, ByVal txtDeleted As textbox, ByVal rtbMessages As richtextbox, ByVal txtSQLRecords As textbox, ByVal txtRecordsScanned As textbox, ByVal txtErrors As textbox, ByRef DeepScanOccurred as Boolean, Optional ByVal DateFrom As Date = Nothing, Optional ByVal DateTo As Date = Nothing)" + "\r\n";
            result = result + @"Initialize" + "\r\n";
            result = result + @"Dim bErrorReported as integer = 0" + "\r\n";
            result = result + @"Dim SQL As String = """"" + "\r\n";
            result = result + @"Dim SQLSelect As String = """" " + "\r\n\r\n";
            result = result + @"Dim QBOrderBy As String = """"" + "\r\n";
            result = result + @"Dim sColumnName As String = ""TimeModified""" + "\r\n";
            result = result + @"Dim i As Integer = 0" + "\r\n";
            result = result + @"Dim oSQL As New DAL.SQLServer With {.Connectionstring = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"Dim bHasTimeModifiedField As Boolean = True" + "\r\n";
            result = result + @"bHasTimeModifiedField = TableHasTimeModifiedField(_NameOfTable)" + "\r\n";
            // Must run before BuildWhereClause, since it sets _MaxTimeModifiedTimeStampFromSQL and
            // both totals.
            result = result + @"GetRecordCountAndTimeDataFromSQLandQBTable" + "\r\n";
            result = result + @"'GCCollect()" + "\r\n";

            // Generation-time change: table names that are SQL keywords are replaced in the
            // generator's own _NameOfTable by their bracketed form, and the cls-prefixed names map
            // to the same bracketed names. The change persists on this Produce instance, so
            // fragments generated afterwards embed the bracketed name; a second call leaves
            // bracketed names alone.
            if (_NameOfTable == "Transaction") { _NameOfTable = "[Transaction]"; }
            if (_NameOfTable == "Check") { _NameOfTable = "[Check]"; }
            if (_NameOfTable == "Class") { _NameOfTable = "[Class]"; }
            if (_NameOfTable == "clsTransaction") { _NameOfTable = "[Transaction]"; }
            if (_NameOfTable == "clsCheck") { _NameOfTable = "[Check]"; }
            if (_NameOfTable == "clsClass") { _NameOfTable = "[Class]"; }

            // The caller's select code is pasted here and must assign SQLSelect; the three copies
            // give each side its own string to extend.
            result = result + SelectStatement + "\r\n";
            result = result + @"_SQLSelectOriginal = SQLSelect" + "\r\n";
            result = result + @"_SQLSelect = SQLSelect" + "\r\n";
            result = result + @"_QBSelect = SQLSelect" + "\r\n";

            // Only dated tables get an incremental WHERE; the other tables are read in full.
            result = result + @"If bHasTimeModifiedField Then BuildWhereClause(sColumnName)" + "\r\n";
            // TxnDeleted is ordered by creation and deletion time; every other table keeps the
            // select's own order.
            result = result + @"If _NameOfTable = ""TxnDeleted"" Then QBOrderBy = "" ORDER BY TimeCreated, TimeDeleted""" + "\r\n";

            // _QBSelect is rebuilt from the original select on each run, so repeated runs never
            // stack a second WHERE onto it.
            result = result + @"_QBSelect = _SQLSelectOriginal" + "\r\n";
            result = result + @"_QBSelect = _QBSelect & _QBWhere & QBOrderBy" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + "Try" + "\r\n";
            // An empty SQL table facing more than 80000 ODBC rows goes straight to
            // PerformDeepScan, which loads in date windows instead of one large fetch.
            result = result + @"If (_SQLTotalRecordCount = 0 And _QBTotalRecordCount > 80000) Then" + "\r\n";
            result = result + @"If (_SQLTotalRecordCount > _QBTotalRecordCount) Then" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, _NameOfTable & vbcrlf & \"_SQLTotalRecordCount > _QBTotalRecordCount\" & vbcrlf & \"Consider performing a TRUNCATE TABLE TableName\")" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "_CurrentEvent = Deep_Scan_Executing" + "\r\n";
            result = result + "_InstanceAction = Deep_Scan_Executing" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + @"PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, DeepScanOccurred, DateFrom, DateTo)" + "\r\n";
            result = result + @"Exit Sub" + "\r\n";
            result = result + "Else" + "\r\n";
            // Otherwise the incremental fetch runs with the _QBSelect just built.
            result = result + @"GetQuickBooksData()" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "End Try" + "\r\n";
            // Error3260 is set by GetQuickBooksData; the run stops here before anything is written
            // to SQL Server.
            result = result + @"If Error3260 Then" + "\r\n";
            result = result + @"Exit Sub" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"If Not QBDataTable Is Nothing Then" + "\r\n";
            // From here on _QBTotalRecordCount holds the number of rows the incremental query
            // fetched, not the table total, and later threshold checks in this run compare against
            // that number.
            result = result + @"_QBTotalRecordCount = _QBDataTable.Rows.Count" + "\r\n";
            result = result + @"UpdateGridRow(orgvTableLastStatus, GridFields.TotalRecords, _QBTotalRecordCount)" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"" + "\r\n";
            // The SQL select gets the same WHERE and order, so GetSQLData loads the SQL copies of
            // the changed rows.
            result = result + @"_SQLSelect = _SQLSelect & _SQLWhere & QBOrderBy" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + @"GetSQLData()" + "\r\n";
            result = result + @"" + "\r\n";
            // When the SQL table has rows, the fetched keys are deleted there and the SQL data is
            // reloaded, so _SQLDataTable reflects the table after those deletes.
            result = result + "If _SQLTotalRecordCount > 0 Then" + "\r\n";
            result = result + "iDeleted = DeleteChangedRows(orgvTableLastStatus, pbMinor, _QBDataTable)" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, iDeleted)" + "\r\n";
            result = result + "GetSQLData()" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "txtDeleted.Text = iDeleted" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, iDeleted)" + "\r\n";
            // Tables without TimeModified are reloaded in full by RefreshNoDateTable, using the
            // _QBDataTable just fetched.
            result = result + "If Not bHasTimeModifiedField Then" + "\r\n";
            result = result + "    RefreshNoDateTable(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, DeepScanOccurred, DateFrom, DateTo, True)" + "\r\n";
            // No table came back, for example when the count was too large for GetQuickBooksData
            // to fetch: a deep scan runs if AllowPerformDeepScan is set, and otherwise the run
            // ends at the too-many-records message below.
            result = result + "ElseIf _QBDataTable Is Nothing Then" + "\r\n";
            result = result + "If Not TableHasTimeModifiedField(_NameOfTable) Then _AllowPerformDeepScan = True" + "\r\n";
            result = result + "    If _AllowPerformDeepScan Then" + "\r\n";
            result = result + "        _CurrentEvent = Deep_Scan_Executing" + "\r\n";
            result = result + "        _InstanceAction = Deep_Scan_Executing" + "\r\n";
            result = result + "        UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "        PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, DeepScanOccurred, DateFrom, DateTo)" + "\r\n";
            result = result + "        Exit Sub" + "\r\n";
            result = result + "    End If" + "\r\n";
            // Rows arrived but the SQL table is empty: everything goes through PerformDeepScan
            // with OverrideDateTo, and when the fetched count is at most the threshold DateTo is
            // set to now.
            result = result + "ElseIf _QBDataTable.Rows.Count > 0 And _SQLTotalRecordCount = 0 AndAlso bHasTimeModifiedField Then" + "\r\n";
            result = result + "_CurrentEvent = Deep_Scan_Executing" + "\r\n";
            result = result + "_InstanceAction = Deep_Scan_Executing" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "If _QBTotalRecordCount <= _RecordCountThreshold Then DateTo = Now()" + "\r\n";
            result = result + "PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, DeepScanOccurred, DateFrom, DateTo, True)" + "\r\n";
            result = result + "Exit Sub" + "\r\n";
            result = result + "ElseIf Not TableHasTimeModifiedField(_NameOfTable) Then" + "\r\n";
            result = result + "'If there is no TimeModified Field - always reimport all rows" + "\r\n";
            result = result + "oSQL.ExecuteNonQuery(\"Truncate Table \" & _NameOfTable)" + "\r\n";
            result = result + "GetRecordCountFromSQLTable()" + "\r\n";
            result = result + "GetSQLData()" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "_CurrentEvent = Retrieving_QuickBooks_Data" + "\r\n";
            result = result + "_InstanceAction = Retrieving_QuickBooks_Data" + "\r\n";
            result = result + "If Not _QBDataTable Is Nothing Then" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction & \" \" & _QBDataTable.Rows.Count & \" New/Changed Records.\")" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "'If The Table Row Count was too big and deepscan is off - exit" + "\r\n";
            result = result + "If  _QBDataTable Is Nothing Then" + "\r\n";
            result = result + "UpdateEventListBox(_NameOfTable & \" has too many records and AllowDeepScan is Turned Off - you need to Turn On/Allow DeepScan for this table.\")" + "\r\n";
            result = result + "Exit Sub" + "\r\n";
            result = result + "End If" + "\r\n";
            // No changed rows means nothing to synchronize, so the run ends here.
            result = result + "If  _QBDataTable.Rows.Count = 0 Then" + "\r\n";
            result = result + "Exit Sub" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "" + "\r\n";
            // Two passes through the same body: pass 0 prepares _QBDataTable and pass 1 prepares
            // _SQLDataTable; only pass 0 builds INSERT text.
            result = result + "For i = 0 To 1" + "\r\n";
            result = result + "If i = dbSource.Quickbooks Then" + "\r\n";
            result = result + "_CurrentEvent = Parsing_QuickBooks_Data" + "\r\n";
            result = result + "_InstanceAction = Parsing_QuickBooks_Data" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction & \" Scanning \" & _QBDataTable.Rows.Count & \" Records.\")" + "\r\n";
            // The MD5HashValue column is left to the caller's insert code; the SQL column receives
            // each row's INSERT text below.
            result = result + "_QBDataTable.Columns.Add(\"MD5HashValue\", GetType(String))" + "\r\n";
            result = result + "_QBDataTable.Columns.Add(\"SQL\", GetType(String))" + "\r\n\r\n";
            // _QBQueryRecordCount keeps the fetched row count, which also becomes the progress bar
            // maximum.
            result = result + "_QBQueryRecordCount = _QBDataTable.Rows.Count" + "\r\n";
            result = result + "pbMinor.Maximum = _QBQueryRecordCount" + "\r\n";
            result = result + "If _AllowPerformDeepScan Then" + "\r\n";
            result = result + "'If DeepScanIsRequired(_QBTotalRecordCount) Then" + "\r\n";
            // More than threshold fetched rows, with deep scans allowed, hands over to
            // PerformDeepScan; with the default of 50000, a fetch of 50001 changed rows takes this
            // path.
            result = result + "If _QBTotalRecordCount > _RecordCountThreshold Then" + "\r\n";
            result = result + "PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, DeepScanOccurred, DateFrom, DateTo)" + "\r\n";
            result = result + "Exit Sub" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "If _QBDataTable Is Nothing Then Exit Sub" + "\r\n";
            result = result + "txtRecordsScanned.text = 0" + "\r\n";
            result = result + "txtRecordsScanned.text = _QBTotalRecordCount" + "\r\n";
            result = result + "Else" + "\r\n";
            // Chosen at generation time from the generator's _NameOfTable: at most one of these
            // Replace lines is emitted into the SQL-pass branch, to bracket a keyword table name
            // inside SQLSelect.
            if (_NameOfTable == "Check" || _NameOfTable == "clsCheck")
            {
                result = result + "SQLSelect = Replace(SQLSelect, " + dblQuote + "Check" + dblQuote + ",\"[Check]\")" + "\r\n";
            }
            else if (_NameOfTable == "Class" || _NameOfTable == "clsClass")
            {
                result = result + "SQLSelect = Replace(SQLSelect, " + dblQuote + "Check" + dblQuote + ",\"[Class]\")" + "\r\n";
            }
            else if (_NameOfTable == "Transaction" || _NameOfTable == "clsTransaction")
            {
                result = result + "SQLSelect = Replace(SQLSelect, \"\"\"Empty\"\",\",\"[Empty],\")" + "\r\n";
                result = result + "SQLSelect = Replace(SQLSelect, " + dblQuote + "From Transaction" + dblQuote + ",\"From [Transaction]\")" + "\r\n";
            }
            // The SQL pass works on _SQLDataTable as loaded after the deletes above.
            result = result + "pbMinor.value1 = 0" + "\r\n";
            result = result + "pbMinor.Maximum = _SQLDataTable.Rows.Count" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + "_CurrentEvent = Parsing_SQL_Server_Data" + "\r\n";
            result = result + "_InstanceAction = Parsing_SQL_Server_Data" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "_SQLDataTable.Columns.Add(\"MD5HashValue\", GetType(String))" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "" + "\r\n";
            result = result + @"Dim iRowsProcessed As Integer = 0" + "\r\n";
            result = result + @"pbMinor.value1 = iRowsProcessed" + "\r\n";
            // dtData points at the current pass's table; writing it back after the loop keeps the
            // shared field pointing at the same object.
            result = result + @"Dim dtData As New DataTable" + "\r\n";
            result = result + @"If i = dbSource.Quickbooks Then" + "\r\n";
            result = result + @"dtData = _QBDataTable" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"dtData = _SQLDataTable" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"For Each myRow As DataRow In dtData.Rows" + "\r\n";
            result = result + @"" + "\r\n";
            // Only pass 0 runs the caller's insert code; pass 1 only counts rows.
            result = result + @"If i = dbSource.Quickbooks Then" + "\r\n";
            result = result + SQLInsertStatement;
            result = result + SQLInsertValuesStatement;
            result = result + @"" + "\r\n";
            // The INSERT text is stored with its row so SynchronizeTables can run the statements
            // later.
            result = result + @"myRow(""SQL"") = SQL" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + @"iRowsProcessed += 1" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + @"'pbMinor.value1 = iRowsProcessed" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "End Try" + "\r\n";
            // DoEvents on every row keeps the form repainting during long loops.
            result = result + @"Application.DoEvents()" + "\r\n";
            result = result + @"Next" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + @"If i = dbSource.Quickbooks Then" + "\r\n";
            result = result + @"_QBDataTable = dtData" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"_SQLDataTable = dtData" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"End Try" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + "Next" + "\r\n";
            result = result + "pbMinor.value1 = 0" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + "" + "\r\n";
            // Executes the prepared statements: the SQL rows in _SQLDataTable are deleted by key,
            // then each stored INSERT runs.
            result = result + "SynchronizeTables(orgvTableLastStatus,_QBTablePrimaryKey, pbMinor, txtInserted, txtDeleted, txtErrors)" + "\r\n";
            result = result + "_CurrentEvent = Table_Synchronization_Completed" + "\r\n";
            result = result + "_InstanceAction = Table_Synchronization_Completed" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "pbMinor.value1 = 0" + "\r\n";
            // After synchronizing, the SQL total and the grid's SQL cell are refreshed from a new
            // count.
            result = result + "_SQLTotalRecordCount = GetRecordCountFromSQLTable()" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.SQL, GetRecordCountFromSQLTable())" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "Finally" + "\r\n";
            result = result + "End Try" + "\r\n";
            // The connection object and both buffers are released so the next run starts from
            // Nothing, and GCCollect then forces a collection.
            result = result + @"oSQL = Nothing" + "\r\n";
            result = result + @"_SQLDataTable = Nothing" + "\r\n";
            result = result + @"_QBDataTable = Nothing" + "\r\n";
            result = result + @"GCCollect()" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + @"End Sub" + "\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits SynchronizeTables, which turns the prepared data into SQL Server changes: first
        /// each row in _SQLDataTable is deleted by its key, then each row of _QBDataTable runs the
        /// INSERT text stored in its SQL column. It connects with the cnSQL field and copies it
        /// into _SQLConnectionString, so routines called afterwards use cnSQL too. Only the first
        /// SQL error of a run is logged.
        /// </summary>
        public string SynchronizeTablesRoutine()
        {
            string result = "";
            result = result + CreateRegion(" Synchronize Tables Routine ");
            result = result + @"Friend Sub SynchronizeTables(ByVal orgvTableLastStatus As Object, ByVal KeyValue As String, byVal pbMinor as Object, Byval txtInserted as textbox, byval txtDeleted as textbox, byval txtErrors as textbox)" + "\r\n";
            result = result + @"_CurrentEvent = Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data" + "\r\n";
            result = result + @"_InstanceAction = Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data" + "\r\n";
            result = result + @"UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "Dim iSQLErrorCount As Integer = 0" + "\r\n";
            result = result + @"Dim intRows As Integer = 0" + "\r\n";
            result = result + @"Dim intReturnRows As Integer = 0" + "\r\n";
            result = result + @"Dim iRowsProcessed As Integer = 0" + "\r\n";
            result = result + @"Dim oSQL As New DAL.SQLServer With {.ConnectionString = cnSQL}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"Dim sSQL As String = """" " + "\r\n";
            result = result + @"Dim sKey As String = """" " + "\r\n";

            result = result + @"_SQLConnectionString = cnSQL" + "\r\n";
            result = result + "txtInserted.text = 0" + "\r\n";
            // Keyword table names are bracketed for the DELETE text, and the cls-prefixed names
            // map to the same tables.
            result = result + @"Dim TableName As String = _NameOfTable" + "\r\n";
            result = result + @"If _NameOfTable = ""Transaction"" Then TableName = ""[Transaction]""" + "\r\n";
            result = result + @"If _NameOfTable = ""Class"" Then TableName = ""[Class]""" + "\r\n";
            result = result + @"If _NameOfTable = ""Check"" Then TableName = ""[Check]""" + "\r\n";
            result = result + @"If _NameOfTable = ""clsTransaction"" Then TableName = ""[Transaction]""" + "\r\n";
            result = result + @"If _NameOfTable = ""clsClass"" Then TableName = ""[Class]""" + "\r\n";
            result = result + @"If _NameOfTable = ""clsCheck"" Then TableName = ""[Check]""" + "\r\n";

            result = result + "If Not _SQLDataTable Is Nothing Then" + "\r\n";
            // Progress is reset for each phase and counts the rows handled in it.
            result = result + "intRows = _SQLDataTable.Rows.Count" + "\r\n";
            result = result + "pbMinor.value1 = 0" + "\r\n";
            result = result + "pbMinor.Maximum = intRows" + "\r\n";
            result = result + "iRowsProcessed = 0" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + "For Each myRow As DataRow In _SQLDataTable.Rows" + "\r\n";
            // Single quotes in the key are doubled before it is quoted, so a key it's produces
            // WHERE <key column> = 'it''s'.
            result = result + "sKey = myRow(KeyValue).ToString : sKey = Replace(sKey, " + dblQuote + @"'" + dblQuote + ", " + dblQuote + "''" + dblQuote + ")" + "\r\n";
            // The VB line built here is sSQL = "DELETE FROM " & TableName & " WHERE " &
            // _QBTablePrimaryKey & " = '" & sKey & "'"; the key column name itself is not
            // bracketed.
            result = result + "sSQL = " + dblQuote + @"DELETE FROM " + dblQuote + " & TableName & " + dblQuote + @" WHERE " + dblQuote + " & _QBTablePrimaryKey & " + dblQuote + @" = '" + dblQuote + " & sKey & " + dblQuote + @"'" + dblQuote + "\r\n" + "\r\n";
            result = result + "oSQL.ExecuteNonQuery(sSQL)" + "\r\n";
            // oSQL.Errors is checked after each statement, and iSQLErrorCount limits the log to
            // the first error of the run; later errors pass without a log entry.
            result = result + "If oSQL.Errors.Count > 0 Then" + "\r\n";
            result = result + "If iSQLErrorCount = 0 Then" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, oSQL.Errors(0) & vbcrlf & sSQL)" + "\r\n";
            result = result + "iSQLErrorCount += 1" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + "iRowsProcessed += 1" + "\r\n";
            // iDeleted is overwritten with the rows handled in this phase, replacing the total
            // left by DeleteChangedRows.
            result = result + "iDeleted = iRowsProcessed" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "pbMinor.value1 = iRowsProcessed" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + "Next" + "\r\n";

            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, iDeleted)" + "\r\n";
            result = result + "End If" + "\r\n";

            result = result + @"" + "\r\n";
            result = result + "If Not _QBDataTable Is Nothing Then" + "\r\n";
            result = result + "intRows = _QBDataTable.Rows.Count" + "\r\n";
            result = result + "pbMinor.value1 = 0" + "\r\n";
            result = result + "pbMinor.Maximum = intRows" + "\r\n";
            result = result + "iRowsProcessed = 0" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + "For Each myRow As DataRow In _QBDataTable.Rows" + "\r\n";
            result = result + @"sKey = myRow(KeyValue).ToString : sKey = Replace(sKey, " + dblQuote + @"'" + dblQuote + ", " + dblQuote + "''" + dblQuote + ")" + "\r\n";
            // The SQL column was filled during Update's pass 0, so each row carries its own INSERT
            // statement.
            result = result + "sSQL = myRow(" + @"""SQL""" + ")" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "oSQL.ExecuteNonQuery(sSQL)" + "\r\n";
            result = result + "If oSQL.Errors.Count > 0 Then" + "\r\n";
            result = result + "If iSQLErrorCount = 0 Then" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, oSQL.Errors(0) & vbcrlf & sSQL)" + "\r\n";
            result = result + "iSQLErrorCount += 1" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End If" + "\r\n";

            result = result + @"" + "\r\n";
            result = result + "txtInserted.Text = _QBDataTable.Rows.Count" + "\r\n";
            result = result + @"" + "\r\n";
            result = result + "iRowsProcessed += 1" + "\r\n";
            result = result + "iInserted = iRowsProcessed" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "pbMinor.value1 = iRowsProcessed" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + "Next" + "\r\n";
            result = result + "txtDeleted.Text = iDeleted" + "\r\n";
            // The inserted figure shown is a net count: with 10 rows inserted and 4 deleted in the
            // first phase the grid shows 6 inserted and 4 deleted.
            result = result + "iInserted = iInserted - iDeleted 'iInsertedToRemoveCount" + "\r\n";
            result = result + "txtInserted.Text = iInserted" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.RecordsInserted, iInserted)" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, iDeleted)" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + @"pbMinor.value1 = 0" + "\r\n\r\n";
            result = result + "oSQL = Nothing" + "\r\n";
            result = result + "GCCollect()" + "\r\n\r\n";
            // Line tables then get duplicate sequence numbers and stale lines removed by
            // FixDuplicateSeqNosAndOrphaned.
            result = result + "If _NameOfTable = \"InvoiceLine\" OrElse _NameOfTable = \"SalesOrderLine\" OrElse _NameOfTable = \"SalesLine\" OrElse _NameOfTable = \"SalesReceiptLine\" OrElse _NameOfTable = \"PurchaseOrderLine\" Then" + "\r\n";
            result = result + "    FixDuplicateSeqNosAndOrphaned(_NameOfTable)" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "\r\n";
            result = result + "End Sub" + "\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits FixDuplicateSeqNosAndOrphaned, which cleans a line table after sync. The sequence
        /// column is the table name plus SeqNo, so InvoiceLine uses InvoiceLineSeqNo. It finds
        /// documents with repeated sequence numbers, keeps the newest row of each repeated number
        /// and deletes the older ones, then deletes any lines of a document older than its latest
        /// TimeModified.
        /// </summary>
        public string FixDuplicateSeqNosSalesOrderLineRoutine()
        {
            string result = "";
            result = result + CreateRegion(" Fix Duplicate SeqNos SalesOrderLine ");

            result = result + @"Friend Sub FixDuplicateSeqNosAndOrphaned(ByVal TableName As String)" + "\r\n";
            result = result + "Dim SQL As String = " + dblQuote + dblQuote + "\r\n";
            result = result + @"Dim oSQL As New DAL.SQLServer With {.ConnectionString = cnSQL}" + "\r\n";
            result = result + "oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + "Dim RefNumber As String = " + dblQuote + dblQuote + "\r\n";
            result = result + "Dim SeqNoDuplicateCount As Integer = 0" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "'Get the RefNumbers where there are 2 or more duplicate SalesOrderLineSeqNo's" + "\r\n";
            // Step 1 groups by txnDate, RefNumber and sequence number, keeps groups with more than
            // one row and a non-empty RefNumber, and carries the group size as
            // SeqNoDuplicateCount.
            result = result + "SQL = " + dblQuote + "SELECT DISTINCT txnDate, RefNumber, COUNT(" + dblQuote + " & TableName & " + dblQuote + @"SeqNo) As SeqNoDuplicateCount " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "FROM " + dblQuote + " & TableName & " + dblQuote + @" " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "GROUP BY txnDate, RefNumber," + dblQuote + " & TableName & " + dblQuote + @"SeqNo " + dblQuote + " \r\n";
            result = result + "SQL = SQL & " + dblQuote + "HAVING COUNT(" + dblQuote + " & TableName & " + dblQuote + @"SeqNo)>1 " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "AND RefNumber <> '' " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "ORDER BY RefNumber" + dblQuote + "\r\n";
            result = result + "" + "\r\n";
            result = result + "Dim dtSO As DataTable = oSQL.GetDataTable(SQL)" + "\r\n";
            result = result + "For Each MyRow As DataRow In dtSO.Rows" + "\r\n";
            result = result + @"RefNumber = MyRow(""RefNumber"").ToString" + "\r\n";
            result = result + "SeqNoDuplicateCount = MyRow(" + @"""SeqNoDuplicateCount""" + ")" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "'Get the LineSeqNo's that are duplicated " + "\r\n";
            // Step 2 finds, within one RefNumber, the sequence numbers whose rows have different
            // TimeModified values.
            result = result + "SQL = " + dblQuote + "SELECT RefNumber," + dblQuote + " & TableName & " + dblQuote + @"SeqNo " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "FROM " + dblQuote + " & TableName & " + dblQuote + @" " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "WHERE RefNumber = " + dblQuote + " & SQLText(RefNumber) & " + dblQuote + @" " + dblQuote + " \r\n";
            result = result + "SQL = SQL & " + dblQuote + "GROUP BY RefNumber," + dblQuote + " & TableName & " + dblQuote + @"SeqNo " + dblQuote + " \r\n";
            result = result + "SQL = SQL & " + dblQuote + "HAVING MIN(TimeModified) < MAX(TimeModified) " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "AND RefNumber <> '' " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "ORDER BY RefNumber," + dblQuote + " & TableName & " + dblQuote + @"SeqNo" + dblQuote + "\r\n";
            result = result + "" + "\r\n";
            result = result + "Dim dtDuplicates As DataTable = oSQL.GetDataTable(SQL)" + "\r\n";
            result = result + "For Each myDuplicate As DataRow In dtDuplicates.Rows" + "\r\n";
            // The leading empty literal makes the column name "" & TableName & "SeqNo", which is
            // simply the sequence column.
            result = result + "Dim SalesOrderLineSeqNo As Integer = myDuplicate(" + dblQuote + dblQuote + " & TableName & " + dblQuote + @"SeqNo" + dblQuote + ")" + "\r\n";
            result = result + "" + "\r\n";
            // VB evaluates the minus before &, so the TOP count is SeqNoDuplicateCount - 1: with
            // three rows sharing a number, the two oldest by TimeModified are selected and
            // deleted, leaving the newest.
            result = result + "SQL = " + dblQuote + "SELECT TOP (" + dblQuote + " & SeqNoDuplicateCount - 1 & " + dblQuote + ") id, TimeModified " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "FROM " + dblQuote + " & TableName & " + dblQuote + @" " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "WHERE RefNumber = " + dblQuote + " & SQLText(RefNumber) & " + dblQuote + @" " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "AND " + dblQuote + " & TableName & " + dblQuote + @"SeqNo = " + dblQuote + " & SQLText(SalesOrderLineSeqNo) & " + dblQuote + @" " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "ORDER BY " + dblQuote + " & TableName & " + dblQuote + "SeqNo, TimeModified" + "\"\r\n";
            result = result + "Dim dtPKID As DataTable = oSQL.GetDataTable(SQL)" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "'Delete the oldest timemodified record" + "\r\n";
            result = result + "For Each myPKID As DataRow In dtPKID.Rows" + "\r\n";
            result = result + "Dim id As Integer = myPKID(" + dblQuote + "id" + dblQuote + ")" + "\r\n";
            result = result + "oSQL.ExecuteNonQuery(" + dblQuote + @"DELETE FROM " + dblQuote + " & TableName & " + dblQuote + " WHERE id = " + dblQuote + " & id)" + "\r\n";
            result = result + "Next" + "\r\n";
            result = result + "Next" + "\r\n";
            result = result + "Next" + "\r\n";
            result = result + "'Get the Lines that are Orphaned " + "\r\n";
            // Step 3 takes every RefNumber whose rows differ in TimeModified and deletes the rows
            // older than the newest, so only lines from the latest change of that document remain.
            result = result + "SQL = " + dblQuote + "SELECT RefNumber " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "FROM " + dblQuote + " & TableName & " + dblQuote + @" " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "GROUP BY RefNumber " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "HAVING MIN(TimeModified) < MAX(TimeModified) " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "AND RefNumber <> '' " + dblQuote + "\r\n";
            result = result + "SQL = SQL & " + dblQuote + "ORDER BY RefNumber" + dblQuote + "\r\n";
            result = result + "" + "\r\n";
            result = result + "Dim dtMINTimeModified As DataTable = oSQL.GetDataTable(SQL)" + "\r\n";
            result = result + "For Each myRefNumber As DataRow In dtMINTimeModified.Rows" + "\r\n";
            result = result + "Dim RefNumberTimeModified As String = myRefNumber(" + dblQuote + "RefNumber" + dblQuote + ")" + "\r\n";
            result = result + "Dim MAXTimeModified As String = oSQL.DBLookup(" + dblQuote + "MAX(TimeModified)" + dblQuote + @", TableName, " + dblQuote + "RefNumber = " + dblQuote + " & SQLText(RefNumberTimeModified), " + dblQuote + dblQuote + ")" + "\r\n";
            // The colons are quoted in the format string so they stay literal colons whatever the
            // culture's time separator, and .000 is appended to give the SQL datetime text its
            // milliseconds.
            result = result + "MAXTimeModified = CDate(MAXTimeModified).ToString(" + dblQuote + "yyyy-MM-dd HH':'mm':'ss" + dblQuote + @" & " + dblQuote + ".000" + dblQuote + ")" + "\r\n";
            result = result + "SQL = " + dblQuote + "DELETE FROM " + dblQuote + " & TableName & " + dblQuote + @" WHERE RefNumber = " + dblQuote + " & SQLText(RefNumberTimeModified) & " + dblQuote + @" AND TimeModified < " + dblQuote + " & SQLText(MAXTimeModified)" + "\r\n";
            result = result + "oSQL.ExecuteNonQuery(SQL)" + "\r\n";
            result = result + "Next" + "\r\n";
            result = result + "GCCollect()" + "\r\n";
            result = result + "End Sub" + "\r\n\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits PerformDeepScan, which rebuilds the SQL table from scratch: it truncates it, then
        /// walks the ODBC data in TimeCreated windows from _QBFromDate to one day past _QBToDate,
        /// fetching each window and inserting its rows at once. The caller's insert code is pasted
        /// into the row loop and must leave the INSERT text in SQL, which runs immediately.
        /// </summary>
        public string DeepScanRoutine(string SQLInsertStatement, string SQLInsertValuesStatement)
        {
            string result = "";
            result = result + CreateRegion(" DeepScan Routine ");
            result = result + @"Public Sub PerformDeepScan(ByVal orgvTableLastStatus As Object, ByVal pbMinor As Object, ByVal txtInserted As textbox, ByVal txtDeleted As textbox, ByVal rtbMessages As richtextbox, ByVal txtSQLRecords As TextBox, ByVal txtRecordsScanned As textbox, ByVal txtErrors As textbox, ByRef DeepScanOccurred as Boolean, Optional ByVal DateFrom As Date = Nothing, Optional ByVal DateTo As Date = Nothing, ByVal Optional OverrideDateTo As Boolean = False)" + "\r\n";
            result = result + GenerateVariable(enumPropertyScope.DimValue, "SQL", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "SQLSelect", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "SQLWhere", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "QBWhere", @"String", EmptyStringQuote);
            // The default is a quoted VB literal, so QBOrderBy starts as " ORDER BY TimeCreated,
            // TimeModified".
            result = result + GenerateVariable(enumPropertyScope.DimValue, "QBOrderBy", @"String", @""" ORDER BY TimeCreated, TimeModified""");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "sColumnName", @"String", @"""TimeCreated""");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "iRowsProcessed", @"Integer", "0");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "iSQLErrorCount", @"Integer", "0");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "iTotalRowsProcessed", @"Integer", "0");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "i", @"Integer", "0");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "DeepScanRecordCount", @"Integer", "0");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "PercentComplete", @"Double", "0");
            result = result + @"Dim bErrorReported as integer = 0" + "\r\n";
            // orgvTableLastStatus is an Object, so reading Rows.Count is late bound; it must be a
            // grid-like object with a Rows collection.
            result = result + GenerateVariable(enumPropertyScope.DimValue, "intMaxRowNum", @"Integer", "orgvTableLastStatus.Rows.Count");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "iRecordCount", @"Integer", "0");

            // Windows filter on TimeCreated rather than TimeModified, so rows are grouped by
            // creation time.
            result = result + @"sColumnName = ""TimeCreated""" + "\r\n";

            result = result + @"Dim oSQL As New DAL.SQLServer With {.Connectionstring = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";

            result = result + @"If _NameOfTable = ""TxnDeleted"" Then QBOrderBy = "" ORDER BY TimeCreated, TimeDeleted""" + "\r\n";

            // _NameOfTable is read at generation time and written into the literal, so the message
            // names the table the generator held then, bracketed if UpdateRoutine ran first; it
            // must not contain a double quote.
            result = result + "_InstanceAction = \"DeepScan Function Executing On Table " + _NameOfTable + "\"" + "\r\n";
            result = result + @"UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + @"'BackupSQLTable()" + "\r\n";
            // The table is emptied before anything is fetched, so a run that stops part-way leaves
            // only the windows already inserted.
            result = result + @"DeleteAllRecordsFromSQLTable()" + "\r\n";
            result = result + @"DeepScanOccurred = True" + "\r\n";
            result = result + "_DeepScanDaysBack =  DaysBack" + "\r\n";
            // Tables under 40000 rows use one 5475-day window width instead of DaysBack days.
            result = result + @"If _QBTotalRecordCount < 40000 Then _DeepScanDaysBack = 5475" + "\r\n";
            // This first fetch uses the _QBSelect that Update built and returns the row count; in
            // override mode the loaded table is reused for the single window below.
            result = result + "iRecordCount = GetQuickBooksData()" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.TotalRecords, _QBTotalRecordCount)" + "\r\n";

            // Loop end: the latest ODBC TimeModified from
            // GetRecordCountAndTimeDataFromSQLandQBTable, plus one day so the last window reaches
            // past it.
            result = result + @"Dim sMaxTimeCreatedDateFromQBTable As Date = _QBToDate '_QBMaxCreatedDate 'GetMaxTimeCreatedDateFromQBTable()" + "\r\n";
            result = result + @"sMaxTimeCreatedDateFromQBTable = DateAdd(DateInterval.Day, 1, sMaxTimeCreatedDateFromQBTable)" + "\r\n";
           

            // _QBFromDate is a String compared with a Date here, which depends on VB converting
            // the date text.
            result = result + "Do While _QBFromDate <= sMaxTimeCreatedDateFromQBTable" + "\r\n";
            // windowFrom records where this pass began, so the Catch below can tell whether
            // _QBFromDate still needs advancing.
            result = result + "Dim windowFrom As String = _QBFromDate" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.SQL, GetRecordCountFromSQLTable())" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.RecordsInserted, iTotalRowsProcessed)" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.EndTime, \"DeepScan\")" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"End Try" + "\r\n";
           
            result = result + @"" + "\r\n";
            // Normally each window is _DeepScanDaysBack days long; in override mode, for a table
            // of at most 60000 rows, it reaches the loop end at once and the whole range is a
            // single window. Example: From day D with 30 days gives To D+30; after the pass From
            // becomes D+31 at 00:00:00.000 and the next window runs to D+61.
            result = result + @"If Not OverrideDateTo OrElse _QBTotalRecordCount > 60000 Then" + "\r\n";
            result = result + @"_QBToDate = DateAdd(DateInterval.Day, _DeepScanDaysBack , CDate(_QBFromDate))" + "\r\n";
            result = result + @"Else" + "\r\n";
            result = result + @"_QBToDate = sMaxTimeCreatedDateFromQBTable" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + @"" + "\r\n";
            // Dated tables filter each window by TimeCreated from the start of the From day to the
            // end of the To day; other tables drop the order clause.
            result = result + "If TableHasTimeModifiedField(_NameOfTable) Then" + "\r\n";
            result = result + "_SQLWhere = \" WHERE \" & sColumnName & \" >= '\" & _SQLFromDate & StartDateSuffix  & \"'\"" + "\r\n";
            result = result + "_QBWhere = \" WHERE \" & sColumnName & \" >= \" & ConvertDateToQBDateString(_QBFromDate, BeginingOrEndingOfDay.BeginningOfDay, DateFormatStyle.DateTimeStamp) & \" and \" & sColumnName & \" <= \" & ConvertDateToQBDateString(_QBToDate, BeginingOrEndingOfDay.EndOfDay, DateFormatStyle.DateTimeStamp) " + "\r\n";

            result = result + "'_InstanceAction = \"Retrieving Data From QuickBooks On Table \" & RemoveBracesFromTableName(_NameOfTable) & \" For Date Range From: \" & _QBFromDate & \" To: \" & _QBToDate" + "\r\n";
            result = result + "'UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "Else" + "\r\n";
            result = result + "QBOrderBy = " + @"""""" + "\r\n";
            result = result + "'_InstanceAction = \"Retrieving Data From QuickBooks On Table \" & RemoveBracesFromTableName(_NameOfTable)" + "\r\n";
            result = result + "'UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "" + "\r\n";
            // The window query is rebuilt from the original select on every pass, so clauses never
            // accumulate.
            result = result + @"_QBSelect = _SQLSelectOriginal" + "\r\n";
            result = result + @"_QBSelect = _QBSelect & _QBWhere & QBOrderBy" + "\r\n";
            result = result + "GCCollect()" + "\r\n";
            // A window narrower than the whole range fetches its own rows, also in override mode.
            result = result + "If Not OverrideDateTo OrElse _QBTotalRecordCount > 60000 Then " + "\r\n";
            // The grid's EndTime cell shows BELNELIX while the fetch runs and DeepScan again once
            // data is in.
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.EndTime, \"BELNELIX\")" + "\r\n";
            result = result + "GetQuickBooksData()" + "\r\n";
            // In override mode the one window reuses the data loaded before the loop. It is
            // refetched when that load left no table, or when it returned fewer rows than the
            // counted total and stayed under the threshold plus 10000.
            result = result + "ElseIf _QBDataTable Is Nothing OrElse ((_QBDataTable.Rows.Count < iRecordCount) AndAlso (_QBDataTable.Rows.Count < _RecordCountThreshold + 10000)) Then" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "GetQuickBooksData()" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End If" + "\r\n";
            // No table after the fetch ends the whole deep scan and leaves DSTL in the grid's
            // EndTime cell.
            result = result + "If _QBDataTable Is Nothing Then" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.EndTime, \"DSTL\")" + "\r\n";
            result = result + @"Exit Sub" + "\r\n";
            result = result + @"End If" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.EndTime, \"DeepScan\")" + "\r\n";
            result = result + "Try" + "\r\n";
            // Adding the SQL column sits in its own Try, so a table that already has that column
            // carries on without it being added twice.
            result = result + "_QBDataTable.Columns.Add(" + @"""SQL""" + ", GetType(String))" + "\r\n\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "End Try" + "\r\n";

            result = result + "_QBTableRecordCount = _QBDataTable.Rows.Count" + "\r\n";
            result = result + "iRowsProcessed = 0" + "\r\n";
            result = result + "pbMinor.value1 = 0" + "\r\n";
            result = result + "pbMinor.Maximum = _QBDataTable.Rows.Count" + "\r\n";
            result = result + "_InstanceAction = " + dblQuote + "Inserting " + dblQuote + " & _QBTableRecordCount & " + dblQuote + @" Record(s) into " + dblQuote + " & RemoveBracesFromTableName()" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "If _QBDataTable Is Nothing Then Exit Sub" + "\r\n";
            result = result + "txtRecordsScanned.text = 0" + "\r\n";
            result = result + "txtRecordsScanned.text = _QBTableRecordCount" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "For Each myRow As DataRow In _QBDataTable.Rows" + "\r\n";
            // The caller's insert code sees myRow and must assign SQL; each statement runs at once
            // and errors are read from oSQL.Errors.
            result = result + SQLInsertStatement;
            result = result + SQLInsertValuesStatement;
            result = result + "" + "\r\n";
            result = result + "iRowsProcessed += 1" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "oSQL.ExecuteNonQuery(SQL)" + "\r\n";
            // Only the first SQL error of the scan is logged, with the table name and the
            // statement.
            result = result + "If oSQL.Errors.Count > 0 Then" + "\r\n";
            result = result + "If iSQLErrorCount = 0 Then" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, _NameOfTable & vbcrlf & oSQL.Errors(0) & vbcrlf & SQL)" + "\r\n";
            result = result + "iSQLErrorCount += 1" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "pbMinor.value1 = iRowsProcessed" + "\r\n";
            result = result + @"Application.DoEvents()" + "\r\n";
            // iTotalRowsProcessed counts across all windows and feeds the grid and the final
            // message.
            result = result + "iTotalRowsProcessed += 1" + "\r\n";
            result = result + "txtSQLRecords.Text = iTotalRowsProcessed" + "\r\n";
            result = result + "txtSQLRecords.Text = iTotalRowsProcessed" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "Next" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.SQL, GetRecordCountFromSQLTable())" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.RecordsInserted, iTotalRowsProcessed)" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "" + "\r\n";
            // The next window starts the day after _QBToDate at 00:00:00.000; the value is built
            // as text and converted back into the Date property.
            result = result + "_QBToDate = DateAdd(DateInterval.Day, 1, _QBToDate)" + "\r\n";
            result = result + "_QBToDate = _QBToDate.ToShortDateString & StartDateSuffix" + "\r\n";
            // Advancing _QBFromDate is what ends the Do While loop. A pass that throws before this
            // point moves it forward in its catch, so the loop goes on to the next window.
            result = result + "_QBFromDate = _QBToDate" + "\r\n";
            result = result + "_QBDataTable = Nothing" + "\r\n";
            result = result + "pbMinor.value1 = 0" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            // _QBFromDate still equals windowFrom only when the failure happened before the
            // advance above.
            result = result + "If _QBFromDate = windowFrom Then" + "\r\n";
            result = result + "_QBToDate = DateAdd(DateInterval.Day, 1, _QBToDate)" + "\r\n";
            result = result + "_QBToDate = _QBToDate.ToShortDateString & StartDateSuffix" + "\r\n";
            result = result + "_QBFromDate = _QBToDate" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "" + "\r\n";
            // The outer Catch handles failures raised inside the inner Catch and only logs them.
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "Loop" + "\r\n";
            result = result + "" + "\r\n";

            // After the loop the text boxes show the final SQL count, the ODBC total and the
            // inserted-count property; txtDeleted shows 0 because the scan truncated the table
            // instead of deleting rows one at a time.
            result = result + "txtSQLRecords.Text = GetRecordCountFromSQLTable().ToString" + "\r\n";
            result = result + "txtRecordsScanned.Text = _QBTotalRecordCount.ToString" + "\r\n";
            result = result + "txtInserted.Text = DeepScanRecordsInsertedCount.ToString" + "\r\n";
            result = result + "txtDeleted.Text = " + dblQuote + "0" + dblQuote + " " + "\r\n";
            // The table name in this message is fixed at generation time, while the counts are
            // read at run time.
            result = result + "_InstanceAction = " + dblQuote + "DeepScan Function On Table " + _NameOfTable + " Executed With " + dblQuote + " & iTotalRowsProcessed.ToString & " + dblQuote + " Records Inserted Out Of: " + dblQuote + " & _QBTotalRecordCount " + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "_PerformingDeepScan = False" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.SQL, GetRecordCountFromSQLTable())" + "\r\n";
            result = result + "pbMinor.value1 = 0" + "\r\n";
            result = result + "_InstanceAction = " + dblQuote + "Table Synchronization Completed" + dblQuote + "" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            // The local connection and both buffers are released before the final collection.
            result = result + @"oSQL = Nothing" + "\r\n";
            result = result + @"_SQLDataTable = Nothing" + "\r\n";
            result = result + @"_QBDataTable = Nothing" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + @"GCCollect()" + "\r\n";
            result = result + @"End Sub" + "\r\n";

            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits RefreshNoDateTable, the full reload Update uses for tables without TimeModified:
        /// it truncates the SQL table and inserts every row of the _QBDataTable already loaded by
        /// the caller, with no date windows and no per-row error check. The caller's insert code is
        /// pasted into the row loop and must assign SQL.
        /// </summary>
        public string RefreshNoDateTableRoutine(string SQLInsertStatement, string SQLInsertValuesStatement)
        {
            string result = "";
            result = result + CreateRegion(" Refresh No Date Tables Routine ");
            result = result + @"Public Sub RefreshNoDateTable(ByVal orgvTableLastStatus As Object, ByVal pbMinor As Object, ByVal txtInserted As textbox, ByVal txtDeleted As textbox, ByVal rtbMessages As richtextbox, ByVal txtSQLRecords As TextBox, ByVal txtRecordsScanned As textbox, ByVal txtErrors As textbox, ByRef DeepScanOccurred as Boolean, Optional ByVal DateFrom As Date = Nothing, Optional ByVal DateTo As Date = Nothing, ByVal Optional OverrideDateTo As Boolean = False)" + "\r\n";

            result = result + GenerateVariable(enumPropertyScope.DimValue, "SQL", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "SQLSelect", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "QBOrderBy", @"String", EmptyStringQuote);
            result = result + GenerateVariable(enumPropertyScope.DimValue, "iRowsProcessed", @"Integer", "0");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "iTotalRowsProcessed", @"Integer", "0");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "i", @"Integer", "0");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "DeepScanRecordCount", @"Integer", "0");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "PercentComplete", @"Double", "0");
            result = result + GenerateVariable(enumPropertyScope.DimValue, "intMaxRowNum", @"Integer", "orgvTableLastStatus.Rows.Count");
            result = result + @"Dim bErrorReported as integer = 0" + "\r\n";
            result = result + @"Dim oSQL As New DAL.SQLServer With {.Connectionstring = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + "Try" + "\r\n";
           
            // The table name is fixed at generation time, as in PerformDeepScan.
            result = result + "_InstanceAction = \"Refreshing Data On Table " + _NameOfTable + "\"" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            // Truncation comes first, so a failed insert loop leaves the SQL table partly filled.
            result = result + "DeleteAllRecordsFromSQLTable()" + "\r\n";

            result = result + "Try" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.EndTime, \"Refresh Running\")" + "\r\n";
            // The row count is read from _QBDataTable, which Update has already filled; this
            // routine does not fetch anything.
            result = result + "_QBTableRecordCount = _QBDataTable.Rows.Count" + "\r\n";
            result = result + "iRowsProcessed = 0" + "\r\n";
            result = result + "pbMinor.value1 = 0" + "\r\n";
            result = result + "pbMinor.Maximum = _QBDataTable.Rows.Count" + "\r\n";
            result = result + "_InstanceAction = " + dblQuote + "Inserting " + dblQuote + " & _QBTableRecordCount & " + dblQuote + @" Record(s) into " + dblQuote + " & RemoveBracesFromTableName()" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "If _QBDataTable Is Nothing Then Exit Sub" + "\r\n";
            result = result + "txtRecordsScanned.text = 0" + "\r\n";
            result = result + "txtRecordsScanned.text = _QBTableRecordCount" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "For Each myRow As DataRow In _QBDataTable.Rows" + "\r\n";
            result = result + SQLInsertStatement;
            result = result + SQLInsertValuesStatement;
            result = result + "" + "\r\n";
            result = result + "iRowsProcessed += 1" + "\r\n";
            // Statements run without any check of oSQL.Errors, so this routine does not report
            // failed inserts.
            result = result + "oSQL.ExecuteNonQuery(SQL)" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "pbMinor.value1 = iRowsProcessed" + "\r\n";
            result = result + "iTotalRowsProcessed += 1" + "\r\n";
            result = result + "txtSQLRecords.Text = iTotalRowsProcessed" + "\r\n";
            result = result + "txtSQLRecords.Text = iTotalRowsProcessed" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + "Next" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.SQL, GetRecordCountFromSQLTable())" + "\r\n";
            result = result + "UpdateGridRow(orgvTableLastStatus, GridFields.RecordsInserted, iTotalRowsProcessed)" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "" + "\r\n";
            // The date fields advance by one day as in PerformDeepScan and _QBDataTable is
            // released, so the caller sees Nothing afterwards.
            result = result + "_QBToDate = DateAdd(DateInterval.Day, 1, _QBToDate)" + "\r\n";
            result = result + "_QBToDate = _QBToDate.ToShortDateString & StartDateSuffix" + "\r\n";
            result = result + "_QBFromDate = _QBToDate" + "\r\n";
            result = result + "_QBDataTable = Nothing" + "\r\n";
            result = result + "pbMinor.value1 = 0" + "\r\n";
            result = result + "Application.DoEvents()" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "" + "\r\n";

            result = result + "txtSQLRecords.Text = GetRecordCountFromSQLTable().ToString" + "\r\n";
            result = result + "txtRecordsScanned.Text = _QBTotalRecordCount.ToString" + "\r\n";
            result = result + "txtInserted.Text = DeepScanRecordsInsertedCount.ToString" + "\r\n";
            result = result + "txtDeleted.Text = " + dblQuote + "0" + dblQuote + " " + "\r\n";
            result = result + "_InstanceAction = " + dblQuote + "Data Refresh On Table " + _NameOfTable + " Executed With " + dblQuote + " & iTotalRowsProcessed.ToString & " + dblQuote + " Records Inserted Out Of: " + dblQuote + " & _QBTotalRecordCount " + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + "_PerformingDeepScan = False" + "\r\n";
            result = result + "pbMinor.value1 = 0" + "\r\n";
            result = result + "_InstanceAction = " + dblQuote + "Table Synchronization Completed" + dblQuote + "" + "\r\n";
            result = result + "UpdateEventListBox(_InstanceAction)" + "\r\n";
            result = result + @"End Sub" + "\r\n";
            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits GCCollect: collect, wait for pending finalizers, collect again, so objects
        /// released by finalizers during the first pass are reclaimed by the second. The emitted
        /// routines call it around large table loads.
        /// </summary>
        public string GCCollect()
        {
            string result = "";
            result = result + CreateRegion(" GCCollect ");

            result = result + @"Private Sub GCCollect()" + "\r\n";
            result = result + @"    GC.Collect()" + "\r\n";
            result = result + @"    GC.WaitForPendingFinalizers()" + "\r\n";
            result = result + @"    GC.Collect()" + "\r\n";
            result = result + @"End Sub" + "\r\n";

            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits the two UI helpers that all progress reporting in the emitted routines goes
        /// through.
        /// </summary>
        public string GenerateUIElements()
        {
            string result = "";
            result = result + CreateRegion(" UI Elements ");
            // UpdateEventListBox adds "table: message" to the list box held in EventListBox, by
            // late binding. Any failure, such as no list box being assigned, is ignored, but
            // Application.DoEvents still runs and keeps the form responsive during long loops. It
            // always returns an empty string.
            result = result + @"Public Function UpdateEventListBox(ByVal sMessage as String) As String" + "\r\n";
            result = result + @"UpdateEventListBox = """" " + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"_EventListBox.SuspendLayout" + "\r\n";
            result = result + "_EventListBox.Items.Add(_NameOfTable & " + dblQuote + @": " + dblQuote + " & sMessage)" + "\r\n";
            result = result + "_EventListBox.ResumeLayout" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + @"Application.DoEvents()" + "\r\n";
            result = result + @"End Function" + "\r\n";

            // UpdateGridRow writes ColumnValue into the last row of the grid, in the cell numbered
            // by the GridFields value, so the current table's row must be the last one;
            // GridFields.SQL writes cell 6. Errors are ignored.
            result = result + @"Private Sub UpdateGridRow(ByVal orgvTableLastStatus As Object, ByVal ColumnToUpdate As GridFields, ByVal ColumnValue As String)" + "\r\n";
            result = result + @"Try" + "\r\n";
            result = result + @"orgvTableLastStatus.Rows(orgvTableLastStatus.Rows.Count - 1).cells(ColumnToUpdate).value = ColumnValue" + "\r\n";
            result = result + @"Catch ex As Exception" + "\r\n";
            result = result + @"End Try" + "\r\n";
            result = result + @"Application.DoEvents()" + "\r\n";
            result = result + @"End Sub" + "\r\n";

            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits a helper that replaces each of \ / : * ? &lt; &gt; | with an underscore, so a/b:c
        /// becomes a_b_c. It is not wrapped in a region.
        /// </summary>
        public string CreateRemoveIllegalCharsFromFileName()
        {
            string result = "";
            result = result + "Friend Function RemoveIllegalCharsFromFileName(ByVal sText As String) As String" + "\r\n";
            result = result + "        RemoveIllegalCharsFromFileName = " + dblQuote + dblQuote + "" + "\r\n";
            result = result + "        Dim sTemp As String = sText" + "\r\n";
            // @"\" is a single backslash in C#, and VB has no escape characters, so the emitted
            // "\" is a one-backslash VB literal.
            result = result + "        sTemp = Replace(sTemp, " + dblQuote + @"\" + dblQuote + ", " + dblQuote + "_" + dblQuote + ")" + "\r\n";
            result = result + "        sTemp = Replace(sTemp, " + dblQuote + @"/" + dblQuote + ", " + dblQuote + "_" + dblQuote + ")" + "\r\n";
            result = result + "        sTemp = Replace(sTemp, " + dblQuote + @":" + dblQuote + ", " + dblQuote + "_" + dblQuote + ")" + "\r\n";
            result = result + "        sTemp = Replace(sTemp, " + dblQuote + @"*" + dblQuote + ", " + dblQuote + "_" + dblQuote + ")" + "\r\n";
            result = result + "        sTemp = Replace(sTemp, " + dblQuote + @"?" + dblQuote + ", " + dblQuote + "_" + dblQuote + ")" + "\r\n";
            result = result + "        sTemp = Replace(sTemp, " + dblQuote + @"<" + dblQuote + ", " + dblQuote + "_" + dblQuote + ")" + "\r\n";
            result = result + "        sTemp = Replace(sTemp, " + dblQuote + @">" + dblQuote + ", " + dblQuote + "_" + dblQuote + ")" + "\r\n";
            result = result + "        sTemp = Replace(sTemp, " + dblQuote + @"|" + dblQuote + ", " + dblQuote + "_" + dblQuote + ")" + "\r\n";
            result = result + "        Return sTemp" + "\r\n";
            result = result + "End Function" + "\r\n";
            return result;
        }

        /// <summary>
        /// Emits a function that renders a DateTime as the year, a two-digit month and day, and
        /// four digits of hours and minutes. DateAndTime.Hour already gives 0 to 23; when the
        /// date's text contains PM, the HH:mm part goes through ConvertStandardTimeToMilitaryTime,
        /// so that fragment must be emitted too. Example: 9:05 gives 0905 and 14:05 gives 1405.
        /// </summary>
        public string CreateConvertSQLDateToIntegerWithHoursAndMinutes()
        {
            string result = "";
            result = result + @"Private Function ConvertSQLDateToIntegerWithHoursAndMinutes(ByVal vDate As DateTime) As String" + "\r\n";
            result = result + @"ConvertSQLDateToIntegerWithHoursAndMinutes = """"" + "\r\n";
            result = result + @"Dim TheDay As String = """"" + "\r\n";
            result = result + @"Dim HoursAndMinutes As String = """"" + "\r\n";
            result = result + @"Dim hours As String = """"" + "\r\n";
            result = result + @"Dim minutes As String = """"" + "\r\n";
            result = result + @"Dim TheMonth As String = """"" + "\r\n";
            result = result + @"Dim TheYear As String = """"" + "\r\n";
            result = result + "Dim num As String = " + dblQuote + dblQuote + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "If (Strings.Len(vDate) = 0) Then Return num" + "\r\n";
            result = result + "TheYear = DateAndTime.Year(vDate).ToString" + "\r\n";
            result = result + "TheMonth = DateAndTime.Month(vDate).ToString" + "\r\n";
            result = result + "TheDay = DateAndTime.Day(vDate).ToString" + "\r\n";
            result = result + "hours = DateAndTime.Hour(vDate).ToString" + "\r\n";
            result = result + "If (Strings.Len(hours) = 1) Then " + "" + " hours = (" + dblQuote + "0" + dblQuote + @" & hours)" + "\r\n";
            result = result + "minutes = DateAndTime.Minute(vDate).ToString" + "\r\n";
            result = result + "If (Strings.Len(minutes) = 1) Then minutes = (" + dblQuote + "0" + dblQuote + @" & minutes)" + "\r\n";
            result = result + @"If InStr(vDate.ToString, ""PM"") > 0 Then" + "\r\n";
            result = result + @"HoursAndMinutes = ConvertStandardTimeToMilitaryTime(hours & "":"" & minutes, False)" + "\r\n";
            result = result + "Else" + "\r\n";
            result = result + "HoursAndMinutes = hours & minutes" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "If (Strings.Len(TheDay) = 1) Then TheDay = (" + dblQuote + "0" + dblQuote + " & TheDay)" + "\r\n";
            result = result + "If (Strings.Len(TheMonth) = 1) Then TheMonth = (" + dblQuote + "0" + dblQuote + " & TheMonth)" + "\r\n";
            result = result + "num = TheYear & TheMonth & TheDay & HoursAndMinutes" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "" + " End Try" + "\r\n";
            result = result + "Return num" + "\r\n";
            result = result + "End Function" + "\r\n";
            return result;
        }

        /// <summary>
        /// Emits ConvertStandardTimeToMilitaryTime: CDate on a time-only string yields the date
        /// 0001/01/01, the format gives yyyy/MM/dd HH:mm:ss, the date prefix is removed and the
        /// first five characters, HH:mm, are kept. Without WithColon the colon is dropped and CInt
        /// returns the number, so 2:30 PM gives 1430 and 9:05 AM gives 905, losing the leading
        /// zero.
        /// </summary>
        public string CreateConvertStandardTimeToMilitaryTime()
        {
            string result = "";
            result = result + @"Private Function ConvertStandardTimeToMilitaryTime(ByVal StandardTime As String, ByVal Optional WithColon As Boolean = False) As String" + "\r\n";
            result = result + @"ConvertStandardTimeToMilitaryTime = """"" + "\r\n";
            result = result + @"Dim sMilitaryTime As String = """"" + "\r\n";
            result = result + @"Dim sMilitaryHour As String = """"" + "\r\n";
            result = result + @"Dim sMilitaryMinutes As String = """"" + "\r\n";
            result = result + @"sMilitaryTime = Format(CDate(StandardTime), ""yyyy/MM/dd HH:mm:ss"")" + "\r\n";
            result = result + @"sMilitaryTime = Replace(sMilitaryTime, ""0001/01/01 "", """")" + "\r\n";
            result = result + @"sMilitaryTime = Mid(sMilitaryTime, 1, 5)" + "\r\n";
            result = result + @"If Not WithColon Then sMilitaryTime = Replace(sMilitaryTime, "":"", """")" + "\r\n";
            result = result + @"Return CInt(sMilitaryTime)" + "\r\n";
            result = result + @"End Function" + "\r\n";
            return result;
        }

        /// <summary>
        /// Standalone copy of the reserved-word bracketing emitted by SQLDBRoutines; both define
        /// the same VB function, so only one of the two fragments may be emitted.
        /// </summary>
        public string FixSQLServerReservedWordFieldName()
        {
            string result = "";
            result = result + "Private Function FixSQLServerReservedWordFieldName(ByVal SQLText As String) As String" + "\r\n";
            result = result + "FixSQLServerReservedWordFieldName = SQLText" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "Dim sCleanSQLTextForSQLServer As String = SQLText" + "\r\n";
            result = result + "FixSQLServerReservedWordFieldName = sCleanSQLTextForSQLServer" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + dblQuote + ") Then" + "\r\n";
            result = result + "sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + dblQuote + ", " + dblQuote + dblQuote + ")" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + " Desc," + dblQuote + ") > 0 Then" + "\r\n";
            result = result + "sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + " Desc," + dblQuote + ", " + dblQuote + " [Desc]," + dblQuote + ")" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + " Desc " + dblQuote + ") > 0 Then" + "\r\n";
            result = result + "sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + " Desc " + dblQuote + ", " + dblQuote + " [Desc] " + dblQuote + ")" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + " Memo," + dblQuote + ") > 0 Then" + "\r\n";
            result = result + "sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + " Memo," + dblQuote + ", " + dblQuote + " [Memo]," + dblQuote + ")" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + " Memo " + dblQuote + ") > 0 Then" + "\r\n";
            result = result + "sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + " Memo " + dblQuote + ", " + dblQuote + " [Memo] " + dblQuote + ")" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "If InStr(sCleanSQLTextForSQLServer, " + dblQuote + " Name," + dblQuote + ") > 0 Then" + "\r\n";
            result = result + "sCleanSQLTextForSQLServer = Replace(sCleanSQLTextForSQLServer, " + dblQuote + " Name," + dblQuote + ", " + dblQuote + " [Name]," + dblQuote + ")" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "Return sCleanSQLTextForSQLServer" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";
            return result;
        }

        public string CreateSQLProperties()
        {
            string result = "";
            return result;
        }

        /// <summary>
        /// Emits a sub that creates the class-level oSQL on first use and initializes its logging
        /// again on every call.
        /// </summary>
        public string InitializeSQLConnection()
        {
            string result = "";
            result = result + @"Private Sub InitializeSQLConnection()" + "\r\n";
            result = result + @"If oSQL Is Nothing Then oSQL = New DAL.SQLServer With {.ConnectionString = _SQLConnectionString}" + "\r\n";
            result = result + @"oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"End Sub" + "\r\n";
            return result;
        }

        /// <summary>
        /// Emits GetSQLDataTable, which runs _QBSelect plus a space and _QBWhere against SQL Server
        /// and stores the rows in _SQLDataTable; its own result is an empty string in every case.
        /// </summary>
        public string GetSQLDataTableFunction()
        {
            string result = "";

            result = result + "Friend Function GetSQLDataTable() As String" + "\r\n";
            result = result + "GetSQLDataTable = " + dblQuote + dblQuote + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "Dim oSQL As New DAL.SqlServer With {.ConnectionString = _SQLConnectionString}" + "\r\n" + "\r\n";
            result = result + "oSQL.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";

            result = result + "_SQLDataTable = oSQL.GetDataTable(FixSQLServerReservedWordFieldName(_QBSelect) & " + dblQuote + @" " + dblQuote + " & _QBWhere.ToString)" + "\r\n";
            result = result + "oSQL = Nothing" + "\r\n";

            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";
            return result;
        }

        public string CreateVistaDBProperties()
        {
            string result = "";
            return result;
        }

        /// <summary>
        /// Emits the stricter GetOptFileSettings: an empty _VDBCNFileName or
        /// _VistaDBConnectionString throws a CodeDomException inside the Try, so it is caught and
        /// logged and the function returns 0. It reads through VDB and needs
        /// CreateCodeDomExceptionClass in the output.
        /// </summary>
        public object GetOptFileSettings()
        {
            string result = "";
            result = result + @"Public Function GetOptFileSettings() As Integer" + "\r\n";
            result = result + @"GetOptFileSettings = 0" + "\r\n";
            result = result + "Try" + "\r\n";
            result = result + "If _VDBCNFileName = \"\" Then" + "\r\n";
            result = result + "Throw (New CodeDomException(\"VDBCNFileName Does Not Have A Value\"))" + "\r\n";
            result = result + "Exit Function" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "If _VistaDBConnectionString = \"\" Then" + "\r\n";
            result = result + "Throw (New CodeDomException(\"VistaDBConnectionString Does Not Have A Value\"))" + "\r\n";
            result = result + "Exit Function" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "Dim SQL As String = " + dblQuote + "SELECT OptFileLocation, UseOptFile From OptFileLocations Where ConnectionFileName = " + dblQuote + " & SQLText(_VDBCNFileName)" + "\r\n";
            result = result + @"Dim dtData As DataTable = VDB.GetDataTable(SQL)" + "\r\n";
            result = result + "For Each myRow As DataRow In dtData.Rows" + "\r\n";
            result = result + "_OPTFileLocation = myRow(" + dblQuote + "OptFileLocation" + dblQuote + ").ToString" + "\r\n";
            result = result + "_UseOptFile = myRow(" + dblQuote + "UseOptFile" + dblQuote + ")" + "\r\n";
            result = result + "Next" + "\r\n";
            result = result + "Catch ex As Exception" + "\r\n";
            result = result + "WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString)" + "\r\n";
            result = result + "End Try" + "\r\n";
            result = result + "End Function" + "\r\n";
            return result;
        }

        /// <summary>
        /// Emits private QBSelect, QBWhere and QBOrderBy properties; their backing fields _QBSelect
        /// and _QBWhere share names with the fields from GeneratePrivateVariables, so VB rejects
        /// the class when both fragments are emitted.
        /// </summary>
        public string CreateBELNELIXProperties()
        {
            string result = "";
            result = result + GeneratePropery(enumPropertyScope.PrivateValue, "QBSelect", @"String", "", false) + "\r\n" + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PrivateValue, "QBWhere", @"String", "", false) + "\r\n" + "\r\n";
            result = result + GeneratePropery(enumPropertyScope.PrivateValue, "QBOrderBy", @"String", "", false) + "\r\n" + "\r\n";
            return result;
        }

        /// <summary>
        /// Emits a sub that creates oODBC from _QBConnectionString on first use and initializes its
        /// logging again on every call.
        /// </summary>
        public string InitializeBELNELIXConnection()
        {
            string result = "";
            result = result + @"Private Sub InitializeBELNELIXConnection()" + "\r\n";
            result = result + @"If oODBC Is Nothing Then oODBC = New DAL.BELNELIX With {.ConnectionString = _QBConnectionString}" + "\r\n";
            result = result + @"oODBC.InitializeLogging(_BitFactoryLogFilePath)" + "\r\n";
            result = result + @"End Sub" + "\r\n";
            return result;
        }

        public string CloseBELNELIXConnection()
        {
            string result = "";
            result = result + @"Public Sub CloseBELNELIXConnection()" + "\r\n";
            result = result + @"If Not oODBC Is Nothing Then oBELNELIX.CloseConnection" + "\r\n";
            result = result + @"End Sub" + "\r\n";
            return result;
        }

        /// <summary>
        /// Emits only an empty region named MOVE TO BELNELIX; the emitted GetPrimaryKeyForTable
        /// function comes from VistaDBRoutines.
        /// </summary>
        public string GetPrimaryKeyForTable()
        {
            string result = "";

            result = result + CreateRegion(" MOVE TO BELNELIX ");

            result = result + CreateEndRegion();
            return result;
        }

        /// <summary>
        /// Emits the same function as the one inside QODBCDBRoutines, so only one of the two may
        /// appear in a class.
        /// </summary>
        public string TableHasTimeModifiedField()
        {
            string result = "";
            result = result + "Private Function TableHasTimeModifiedField(ByVal TableName As String) As Boolean" + "\r\n";
            result = result + "TableHasTimeModifiedField = True" + "\r\n";
            result = result + @"If _NameOfTable = ""AccountTaxLineInfo"" OrElse _NameOfTable = ""BarCode"" OrElse _NameOfTable = ""BillToPay"" OrElse _NameOfTable = ""ClearedStatus"" OrElse _NameOfTable = ""Company"" OrElse _NameOfTable = ""CompanyActivity"" OrElse _NameOfTable = ""CustomField"" OrElse _NameOfTable = ""Form1099"" OrElse _NameOfTable = ""Form1099CategoryAccountMapping"" OrElse _NameOfTable = ""Host"" OrElse _NameOfTable = ""HostMetaData"" OrElse _NameOfTable = ""HostSupportedVersions"" OrElse _NameOfTable = ""ItemAssembliesCanBuild"" OrElse _NameOfTable = ""Preferences"" OrElse _NameOfTable = ""ReceivePaymentToDeposit"" OrElse _NameOfTable = ""SpecialItem"" OrElse _NameOfTable = ""SpecialAccount"" Then" + "\r\n";
            result = result + "Return False" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End Function" + "\r\n\r\n";
            return result;
        }

        public string TableHasTxnDateFieldOnly()
        {
            string result = "";
            result = result + "Private Function TableHasTxnDateFieldOnly(ByVal TableName As String) As Boolean" + "\r\n";
            result = result + "TableHasTxnDateFieldOnly = True" + "\r\n";
            result = result + "If _NameOfTable = " + dblQuote + @"ItemAssembliesCanBuild" + dblQuote + " Then" + "\r\n";
            result = result + "Return True" + "\r\n";
            result = result + "End If" + "\r\n";
            result = result + "End Function" + "\r\n\r\n";
            return result;
        }

        /// <summary>
        /// Emits CodeDomException, an ApplicationException with a message constructor, which the
        /// stricter GetOptFileSettings throws. VB allows nested classes, so it can go inside the
        /// generated class or after EndClass.
        /// </summary>
        public string CreateCodeDomExceptionClass()
        {
            string result = "";
            result = result + "Public Class CodeDomException" + "\r\n";
            result = result + "    Inherits ApplicationException" + "\r\n";
            result = result + "Public Sub New(ByVal text As String)" + "\r\n";
            result = result + "MyBase.New(text)" + "\r\n";
            result = result + "End Sub" + "\r\n";
            result = result + "End Class" + "\r\n\r\n";
            return result;
        }
    }
}
