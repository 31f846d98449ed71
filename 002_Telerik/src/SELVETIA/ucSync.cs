/*
 * Holds the state of a WinForms user control that shows a table-by-table sync in a Telerik grid,
 * with progress bars, elapsed-time displays, record-count text boxes and a message box. The
 * constructor subscribes a Load handler, builds the grid's column header strings, and resets
 * counters, flags and lists before it calls InitializeComponent. Fields named CodeDom hold a VB
 * CodeDom provider with its compiler parameters and results, an assembly, a type and instance, and
 * per-table and total record counts and times. Event handler fields back the control's
 * notifications about errors, progress, grid loading and sync completion.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;




using Microsoft.VisualBasic;


using Microsoft.VisualBasic.CompilerServices;
namespace SELVETIA
{
    [DesignerGenerated()]
    public partial class ucSync : UserControl
    {
        //UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes base.Dispose run even if disposing the component container
            // throws, so the control's own window handle is still released.
            try
            {
                // Components are disposed only when called through Dispose(), not from a finalizer
                // (disposing false), and only when the container is not null.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }

            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private IContainer components;

        /// <summary>
        /// DebuggerBrowsable Never hides this and every field marked the same way from the
        /// debugger's variable windows; it does not change runtime behaviour.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableLayoutPanel _TableLayoutPanel1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RadGridView _gridData;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableLayoutPanel _TableLayoutPanel2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableLayoutPanel _TableLayoutPanel3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RadLabel _lblHeader;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RadLabel _lblRecordCount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeElapsed.ElapsedTime _ElapsedTimeTotalSync;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RadProgressBar _ucTableProgressBar;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TimeElapsed.ElapsedTime _ElapsedTimeTableSync;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableLayoutPanel _TableLayoutPanel4;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TextBox _txtSQLRecords;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TextBox _txtInserted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TextBox _txtDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TextBox _txtErrors;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TextBox _txtRecordsScanned;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RichTextBox _rtbMessages;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MaterialTealTheme _MaterialTealTheme1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Office2007BlackTheme _Office2007BlackTheme1;

        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread, so its handler can update controls
        /// directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Timer _tmrCountdown;

        /// <summary>
        /// These header texts are filled in the constructor; most embed a CR LF so the grid shows
        /// them on two lines.
        /// </summary>
        private string ColumnHeader_Hidden;
        private string ColumnHeader_StatusImage;
        private string ColumnHeader_TableName;
        private string ColumnHeader_StartTime;
        private string ColumnHeader_EndTime;
        private string ColumnHeader_ElapsedTime;
        private string ColumnHeader_SQL;
        private string ColumnHeader_TotalRecords;
        private string ColumnHeader_RecordsInserted;
        private string ColumnHeader_RecordsDeleted;

        /// <summary>
        /// The delegate fields back the control's events; a null field means no handler is
        /// subscribed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ErrorEventEventHandler ErrorEventEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PostSyncExecuteEventHandler PostSyncExecuteEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GetNextScheduledRunTimeEventHandler GetNextScheduledRunTimeEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RebuildIndexesEventHandler RebuildIndexesEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SyncFinalizationEventHandler SyncFinalizationEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ProgressChangedEventHandler ProgressChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ProgressResetEventHandler ProgressResetEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LogFileTruncatingEventHandler LogFileTruncatingEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CircularSyncCompletedEventHandler CircularSyncCompletedEvent;

        /// <summary>
        /// SQL is public and not set here, so it stays null until a caller assigns it.
        /// </summary>
        public string SQL;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool __GridLoading;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Data.DataTable _dtData;

        /// <summary>
        /// The flags and counters below start at their default values; only some are set again
        /// explicitly in the constructor.
        /// </summary>
        private bool _AutoSyncWasCancelled;
        private int _TotalSyncTimeInSeconds;
        private int _recordcount;
        private int _ProgressMax;
        private int _ProgressValue;
        private bool _isVerbose;
        private string _LastRunTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridLoadingEventHandler GridLoadingEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridLoadedEventHandler GridLoadedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridDataChangedEventHandler GridDataChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridSelectedRowChangedEventHandler GridSelectedRowChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridErrorEventHandler GridErrorEvent;

        /// <summary>
        /// The header fields start with only a font and a null image set by the constructor; the
        /// text and colours keep their defaults.
        /// </summary>
        private int _id;
        private string _connectionstring;
        private string _headertext;
        private System.Drawing.Color _headertextcolor;
        private System.Drawing.Font _headertextfont;
        private System.Drawing.Color _headerbackcolor;
        private System.Drawing.Image _headerimage;
        /// <summary>
        /// Set to "?" in the constructor.
        /// </summary>
        private string _QuestionMark;
        private int _NumberOfTablesProcessed;
        private int _TablesArrayCount;
        /// <summary>
        /// Created empty in the constructor, so it is never null after construction.
        /// </summary>
        private ArrayList _TablesCheckedArray;
        private System.Drawing.Image _SuccessFailImage;
        private string _SuccessFailMessage;

        /// <summary>
        /// CodeDom state: _GeneratedCode starts empty, and the script type and instance start null
        /// in the constructor.
        /// </summary>
        private string _GeneratedCode;
        private TimeSpan _CodeDomTableSyncStartTime;
        private TimeSpan _CodeDomCumulativeSyncTime;
        private bool _CodeDomExecutingInstanceFailed;
        private bool _CodeDomDeepScanOccurred;
        private int _CodeDomRecordsInserted;
        private int _CodeDomRecordsSyncd;
        private int _CodeDomTotalRecordsSyncd;
        private int _CodeDomTotalRecordsDeleted;
        private int _CodeDomTotalRecordsInserted;
        private DateTime _CodeDomDateFrom;
        private DateTime _CodeDomDateTo;
        private System.Reflection.Assembly _CodeDomAssembly;
        private VBCodeProvider _CodeDomProvider;
        private System.CodeDom.Compiler.CompilerResults _CodeDomResults;
        private System.CodeDom.Compiler.CompilerParameters _CodeDomParams;
        private Type _CodeDomScriptType;
        private object _CodeDomInstance;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object __CodeDomExecutingInstance;

        /// <summary>
        /// These counters are internal, so code in the same assembly can read and reset them; the
        /// constructor starts each at 0.
        /// </summary>
        internal int maxRamUseage;
        internal int RecordsScanned;
        internal int RecordsInserted;
        internal int RecordsDeleted;
        /// <summary>
        /// TableFailures is not created in the constructor, so it stays null until assigned.
        /// </summary>
        internal ArrayList TableFailures;

        private int _PauseTime;
        private int _ResetPauseTimeForMultiFileSync;
        private bool _CircularSyncIsPaused;
        private bool _generatecodeonly;
        private bool _SyncIsRunning;
        private bool _SyncCancelled;
        private bool _TruncateTableBeforeSync;
        private string _NameOfTable;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int __SQLRecordCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int __QBRecordCount;

        private RadCheckedListBox _tableslistview;
        private RadListView _eventslistview;
        private bool _AllowPerformDeepScan;
        private System.Data.DataTable dtQBRecordCount;
        private System.Data.DataTable schemaTable;
        private System.Data.DataRow myField;
        private System.Data.DataColumn myProperty;
        private int rowCount;
        /// <summary>
        /// The names are separated and wrapped by pipes, so searching for a name with pipes on both
        /// sides matches only a whole entry: "|Host|" is found, but it is not matched by part of
        /// "|HostMetaData|".
        /// </summary>
        private const string TABLE_MISSING_MODIFIED_FIELD = "|AccountTaxLineInfo|BarCode|BillToPay|ClearedStatus|Company|CompanyActivity|CustomField|Form1099|Form1099CategoryAccountMapping|Host|HostMetaData|HostSupportedVersions|ItemAssembliesCanBuild|Preferences|ReceivePaymentToDeposit|SpecialItem|SpecialAccount|";
        /// <summary>
        /// Both lists are created empty in the constructor.
        /// </summary>
        private ArrayList arrRefNumbersAlreadyExcuted;
        private ArrayList arrGetBackOrderItemsAlreadyExcuted;
        /// <summary>
        /// TargetDT has no value set here, so it holds DateTime.MinValue until assigned.
        /// </summary>
        private DateTime TargetDT;
        private TimeSpan CountDownFrom;
        public TimeSpan ts;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CurrentSyncSequence;

        private System.Data.DataTable dtCircularSync;
        private bool _PerformCircularSync;
        private bool _CompanyFileOpening;
        private int CodeDomExecutingInstanceFailedCount;
        private CodeGen.Produce oCodeGen;

        public ucSync()
        {
            // The Load handler is attached before InitializeComponent, so it is in place before
            // the control is first shown.
            Load += ucSync_Load;
            // Grid
            ColumnHeader_Hidden = "Hidden" + Constants.vbCrLf;
            ColumnHeader_StatusImage = "Status";
            ColumnHeader_TableName = "Table Name";
            ColumnHeader_StartTime = "Start" + Constants.vbCrLf + "Time";
            ColumnHeader_EndTime = "End" + Constants.vbCrLf + "Time";
            ColumnHeader_ElapsedTime = "Elapsed" + Constants.vbCrLf + "Time";
            ColumnHeader_SQL = "SQL" + Constants.vbCrLf + "Records";
            ColumnHeader_TotalRecords = "QB" + Constants.vbCrLf + "Changed";
            // This header starts with the line break, so the first header line is empty and "New"
            // sits on the second line, as "Updated" does below.
            ColumnHeader_RecordsInserted = Constants.vbCrLf + "New";
            ColumnHeader_RecordsDeleted = Constants.vbCrLf + "Updated";
            _AutoSyncWasCancelled = false;
            // 14.25 pt Arial with character set 0; the font is created per control and released
            // only if disposed elsewhere.
            _headertextfont = new System.Drawing.Font("Arial", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _headerimage = null;
            _QuestionMark = "?";
            _NumberOfTablesProcessed = 0;
            _TablesArrayCount = 0;
            _TablesCheckedArray = new ArrayList();
            // The working image from the resources is shown until a success or failure image
            // replaces it.
            _SuccessFailImage = My.Resources.Resources.Database_Working;
            _SuccessFailMessage = "";

            _GeneratedCode = "";
            _CodeDomExecutingInstanceFailed = false;
            _CodeDomDeepScanOccurred = false;
            // The default date range runs from this fixed date to the moment the control is
            // constructed. _CodeDomDateTo is captured once here and does not move forward on its
            // own.
            _CodeDomDateFrom = Conversions.ToDate("01/01/1961");
            _CodeDomDateTo = DateAndTime.Now;
            _CodeDomScriptType = null;
            _CodeDomInstance = null;
            maxRamUseage = 0;
            RecordsScanned = 0;
            RecordsInserted = 0;
            RecordsDeleted = 0;
            _generatecodeonly = false;
            _SyncIsRunning = false;
            _SyncCancelled = false;
            _TruncateTableBeforeSync = false;
            _NameOfTable = "";
            rowCount = 0;
            arrRefNumbersAlreadyExcuted = new ArrayList();
            arrGetBackOrderItemsAlreadyExcuted = new ArrayList();
            // Reads the PauseTime property during construction, before InitializeComponent, so the
            // value it returns at that point sets the countdown span; with a return of 5 the span
            // is 00:05:00.
            CountDownFrom = TimeSpan.FromMinutes(PauseTime);
            // This goes through the CurrentSyncSequence property rather than the backing field, so
            // any logic in its setter runs here as well.
            CurrentSyncSequence = 0;
            _CompanyFileOpening = false;
            CodeDomExecutingInstanceFailedCount = 0;
            // InitializeComponent runs last, so every field set above already holds its value when
            // the designer code creates and lays out the child controls.
            InitializeComponent();
        }
    }
}
