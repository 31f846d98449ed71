/*
 * Shows the saved connection records from the local LastUsedConnection table in a Telerik grid.
 * Double-clicking a row opens it in an edit form, and a right-click menu deletes a connection
 * together with the rows tied to it. LoadGrid drives each load: BuildSQL puts the query in the
 * shared SQL field, GridLoadingEvents clears the grid and sets _GridLoading, GetGridData fills
 * dtData, and GridLoadedEvents binds, formats and selects before clearing the flag. Code
 * throughout reads cells by position, so column 0 must stay id and column 4 ConnectionFileName, as
 * fixed by the SELECT order. Failures are logged and passed to subscribers through GridError
 * together with the current SQL text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.VisualBasic.CompilerServices;
using SELVETIA.My;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SELVETIA;

// File implementation of the functionality for connection file manager
public partial class ucPageCN
{
    public delegate void ErrorEventEventHandler(object sender, ErrorEventArgs e);

    public event ErrorEventEventHandler ErrorEvent;
    /// <summary>
    /// Holds the last grid query. BuildSQL writes it, and every error report sends it to GridError,
    /// including reports from Delete, whose DELETE statements live in a local variable of the same
    /// name.
    /// </summary>
    public string SQL;
    /// <summary>
    /// True from the end of GridLoadingEvents until GridLoadedEvents finishes or LoadGrid stops on
    /// a null table. While it is set, SelectionChanged and SizeChanged skip their work.
    /// </summary>
    private bool __GridLoading;

    /// <summary>
    /// Result of the last query. GetGridData sets it to null before querying, so after a failed
    /// load it stays null, and LoadGrid uses that as its stop signal.
    /// </summary>
    private DataTable _dtData;

    private int _recordcount = 0;

    public delegate void GridLoadedEventHandler(object sender, GridLoadedEventArgs e);

    public delegate void GridLoadingEventHandler(object sender, EventArgs e);

    public delegate void GridDataChangedEventHandler(object sender, GridLoadedEventArgs e);

    public delegate void GridSelectedRowChangedEventHandler(object sender, EventArgs e);

    public delegate void GridErrorEventHandler(object sender, ErrorEventArgs e);

    /// <summary>
    /// The Load handler is attached before InitializeComponent builds the child controls. It runs
    /// later, when the control loads.
    /// </summary>
    public ucPageCN()
    {
        Load += ucPageCN_Load;
        InitializeComponent();
    }

    public bool _GridLoading
    {
        get
        {
            return __GridLoading;
        }

        set
        {
            __GridLoading = value;
        }
    }

    public DataTable dtData
    {
        get
        {
            return _dtData;
        }

        set
        {
            _dtData = value;
        }
    }

    public int RecordCount
    {
        get
        {
            return _recordcount;
        }

        // Writes the label only when the count changes. Going from 0 to 5 shows "5 Records", but
        // setting 5 again leaves the label untouched, which is why some callers also write the
        // label themselves.
        set
        {
            if (_recordcount != value)
            {
                _recordcount = value;
                lblRecordCount.Text = _recordcount + " Records";
            }
        }
    }

    /// <summary>
    /// Header captions for the six columns. FormatGridColumns assigns them as header text, and
    /// gridData_ToolTipTextNeeded matches header cells against them exactly, so both places depend
    /// on the same strings.
    /// </summary>
    private string ColumnHeader_id = "id\r\n";
    private string ColumnHeader_CompanyName = "Company Name";
    private string ColumnHeader_SQLServerName = "SQL Server Name";
    private string ColumnHeader_DatabaseName = "Database Name";
    private string ColumnHeader_ConnectionFileName = "Connection File Name";
    private string ColumnHeader_CompanyFileName = "QuickBooks Company File";

    /// <summary>
    /// Lists the grid fields in the same order as the SELECT in BuildSQL, so each member's numeric
    /// value equals its column index. For example, id is 0 and ConnectionFileName is 4, the two
    /// indexes read from selected rows.
    /// </summary>
    public enum GridFields
    {
        id,
        CompanyName,
        SQLServerName,
        DatabaseName,
        ConnectionFileName,
        CompanyFileName
    }


    /// <summary>
    /// Applies the shared grid settings through modTelerikHelper with both flags false, paints the
    /// header in the common header color, and fills it with Telerik HTML-like markup: a large title
    /// followed by a smaller hint about double-clicking.
    /// </summary>
    public void ucPageCN_Load(object sender, EventArgs e)
    {
        modTelerikHelper.InitializeGridProperties(gridData, false, false);
        lblHeader.BackColor = modUI.FormHeaderRGB();
        lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Connection File Manager</span><span><font=Arial>   <Color=White><size=10>Dbl-click to modify connection file name</span></html>";
    }

    /// <summary>
    /// Backing delegates for the public events below. The custom add and remove accessors only
    /// combine and remove handlers, and the raising code uses ?.Invoke, so a null field (no
    /// subscribers) is skipped.
    /// </summary>
    private GridLoadingEventHandler GridLoadingEvent;
    private GridLoadedEventHandler GridLoadedEvent;
    private GridDataChangedEventHandler GridDataChangedEvent;
    private GridSelectedRowChangedEventHandler GridSelectedRowChangedEvent;
    private GridErrorEventHandler GridErrorEvent;

    public event GridLoadingEventHandler GridLoading
    {
        add { GridLoadingEvent += value; }
        remove { GridLoadingEvent -= value; }
    }

    public event GridLoadedEventHandler GridLoaded
    {
        add { GridLoadedEvent += value; }
        remove { GridLoadedEvent -= value; }
    }

    public event GridDataChangedEventHandler GridDataChanged
    {
        add { GridDataChangedEvent += value; }
        remove { GridDataChangedEvent -= value; }
    }

    public event GridSelectedRowChangedEventHandler GridSelectedRowChanged
    {
        add { GridSelectedRowChangedEvent += value; }
        remove { GridSelectedRowChangedEvent -= value; }
    }

    public event GridErrorEventHandler GridError
    {
        add { GridErrorEvent += value; }
        remove { GridErrorEvent -= value; }
    }

    /// <summary>
    /// Reloads the grid from the database. The query runs synchronously and its result is wrapped
    /// in an already completed task, so the awaits finish at once and the whole method completes on
    /// the calling thread before returning.
    /// </summary>
    public async void LoadGrid()
    {
        // BuildSQL already stores the text in SQL. Assigning its return value keeps the field
        // equal to it, or sets it to an empty string if building failed.
        SQL = BuildSQL();
        try
        {
            GridLoadingEvents();
            // If the query fails, dtData is null. GetGridData has already reported the error, so
            // the load ends here with the cursor and _GridLoading reset.
            await GetGridData();
            if (dtData is null)
            {
                this.Cursor = Cursors.Default;
                lblRecordCount.Text = RecordCount + " Records";
                _GridLoading = false;
                return;
            }
            // Binding must come before GridLoadedEvents, because FormatGridColumns indexes the
            // columns that this binding creates.
            gridData.DataSource = dtData;
            GridLoadedEvents();

        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            // Every catch in this class builds the same message: the method signature, a line
            // break and the full exception text. It logs that at Error severity and then raises
            // GridError with an empty box message and the SQL field.
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
    }

    /// <summary>
    /// Builds the fixed query over LastUsedConnection, sorted by company name. It writes the text
    /// into the SQL field as it goes and returns the same text. If anything throws, the error is
    /// reported and an empty string is returned.
    /// </summary>
    private string BuildSQL()
    {
        string BuildSQL = "";
        try
        {
            // The column order here fixes the cell indexes used elsewhere: 0 id, 1 CompanyName, 2
            // SQLServerName, 3 DatabaseName, 4 ConnectionFileName, 5 CompanyFileName.
            SQL = "SELECT  ";
            SQL = SQL + "id ";
            SQL = SQL + ", CompanyName ";
            SQL = SQL + ", SQLServerName ";
            SQL = SQL + ", DatabaseName ";
            SQL = SQL + ", ConnectionFileName ";
            SQL = SQL + ", CompanyFileName  ";
            SQL = SQL + "FROM LastUsedConnection ";
            SQL = SQL + "ORDER BY CompanyName";
            BuildSQL = SQL;
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }

        return BuildSQL;
    }

    /// <summary>
    /// Runs the SQL field against the local database and stores the table in dtData. Callers read
    /// dtData rather than the return value, which is null on every path.
    /// </summary>
    private async Task<DataTable> GetGridData()
    {
        // Cleared first so that a failed or empty query leaves null behind for LoadGrid to detect.
        dtData = null;
        modClassInitization.InitializeVistaDB();
        try
        {
            // GetDataTable runs to completion before Task.FromResult wraps its table, so this
            // await never yields, and ConfigureAwait(false) does not change which thread
            // continues.
            dtData = await Task.FromResult(modDatabase.oVDB.GetDataTable(SQL)).ConfigureAwait(false);
            // A null table is turned into an exception, so it is logged and reported through
            // GridError like any query error, with the query text in the message.
            if (dtData is null)
                throw new Exception("dtData Is Nothing" + "\r\n" + SQL);
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
        finally
        {
            modDatabase.oSQL = null;
        }

        return null;
    }

    /// <summary>
    /// Id of the last row read from the selection. GridData_SelectionChanged and Delete set it from
    /// cell 0 of the first selected row.
    /// </summary>
    public int ID
    {
        get
        {
            return _id;
        }

        set
        {
            _id = value;
        }
    }

    public string ConnectionString
    {
        get
        {
            return _connectionstring;
        }

        set
        {
            _connectionstring = value;
        }
    }

    /// <summary>
    /// File name taken from cell 4 of the selected row by GridData_SelectionChanged and Delete.
    /// Delete also uses it to find related rows in other tables.
    /// </summary>
    public string ConnectionFileName
    {
        get
        {
            return _ConnectionFileName;
        }

        set
        {
            _ConnectionFileName = value;
        }
    }

    private int _id;
    private string _connectionstring;
    private string _ConnectionFileName;

    /// <summary>
    /// Edit form opened by the last double-click, or null once its cancel handler has run.
    /// </summary>
    private AddEdit_LastUsedConnection _oEditCN;

    /// <summary>
    /// Keeps the CancelClicked subscription on whichever form is current: the old form is unhooked
    /// before the new one is hooked, and assigning null only unhooks. Removal works with a fresh
    /// delegate because delegates to the same method on the same instance compare equal. The setter
    /// is synchronized, so it locks on this instance.
    /// </summary>
    private AddEdit_LastUsedConnection oEditCN
    {
        get
        {
            return _oEditCN;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            var cancelClickedHandler = new AddEdit_LastUsedConnection.CancelClickedEventHandler(oEditCN_CancelClickedHandler);

            var editForm = _oEditCN;
            if (editForm is not null)
            {
                editForm.CancelClicked -= cancelClickedHandler;
            }

            _oEditCN = value;
            editForm = _oEditCN;
            if (editForm is not null)
            {
                editForm.CancelClicked += cancelClickedHandler;
            }
        }
    }

    private void oEditCN_CancelClickedHandler(object sender, EventArgs e)
    {
        oEditCN_CancelClicked();
    }

    /// <summary>
    /// Opens the edit form for the first selected row as a modal dialog. The id in cell 0 tells the
    /// form which record GetData loads. With no selected row, the index throws and the error goes
    /// to GridError.
    /// </summary>
    private void GridData_CellDoubleClick(object sender, GridViewCellEventArgs e)
    {
        try
        {
            oEditCN = new AddEdit_LastUsedConnection();
            oEditCN.EditMode = AddEdit_LastUsedConnection.eEditMode.Edit;
            oEditCN.ID = Conversions.ToInteger(gridData.SelectedRows[0].Cells[0].Value);
            oEditCN.GetData();
            // Kept in a local because the cancel handler sets oEditCN to null while the dialog is
            // still open. After ShowDialog returns, only this local still reaches the form to
            // dispose it.
            var editor = oEditCN;
            editor.ShowDialog();
            editor.Dispose();
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
    }

    /// <summary>
    /// Called through the CancelClicked subscription. It closes the open form, drops and unhooks it
    /// through the oEditCN setter, and then reloads the grid from the database.
    /// </summary>
    private void oEditCN_CancelClicked()
    {
        oEditCN.Close();
        oEditCN = null;
        LoadGrid();
    }

    /// <summary>
    /// Caches the id and file name of the first selected row and raises GridSelectedRowChanged with
    /// the grid's own sender and event arguments. During a load or on an empty grid it returns at
    /// once.
    /// </summary>
    private void GridData_SelectionChanged(object sender, EventArgs e)
    {
        if (_GridLoading | (gridData.Rows.Count== 0))
        {
            return;
        }
        else
        {
            try
            {
                // Any exception here, such as no selected row, is swallowed. The event is then not
                // raised, and the two properties may keep earlier values.
                ID = Conversions.ToInteger(gridData.SelectedRows[0].Cells[0].Value);
                ConnectionFileName = Conversions.ToString(gridData.SelectedRows[0].Cells[4].Value);
                GridSelectedRowChangedEvent?.Invoke(sender, e);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Passes the grid to the shared resize helper. This is skipped during loads and when the grid
    /// has no rows.
    /// </summary>
    private void GridData_SizeChanged(object sender, EventArgs e)
    {
        if (_GridLoading | (gridData.Rows.Count == 0))
        {
            return;
        }
        else
        {
            try
            {
                modTelerikHelper.GridSizeChanged((RadGridView)sender);
            }
            catch (Exception ex)
            {
                string strErrMsg = null;
                strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
                modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

                string boxmessage = "";
                GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
            }
        }
    }

    private void gridData_CellEditorInitialized(object sender, GridViewCellEventArgs e)
    {
        try
        {
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
    }

    private void gridData_CellEndEdit(object sender, GridViewCellEventArgs e)
    {
        try
        {
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
    }

    private void gridData_CellValidating(object sender, CellValidatingEventArgs e)
    {
        try
        {
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
    }

    private void gridData_CellValueChanged(object sender, GridViewCellEventArgs e)
    {
        try
        {
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
    }

    private void GridData_ViewCellFormatting(object sender, CellFormattingEventArgs e)
    {
        try
        {
            if (e.Row.HierarchyLevel == 0)
            {
            }
            else if (e.Row.HierarchyLevel == 1)
            {
            }
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
    }

    /// <summary>
    /// Runs for every row element as the grid formats it and sets the shared FontSegio11 font from
    /// modTelerikHelper.
    /// </summary>
    private void GridData_ViewRowFormatting(object sender, RowFormattingEventArgs e)
    {
        e.RowElement.Font = modTelerikHelper.FontSegio11;
    }

    /// <summary>
    /// When filtering changes, the record count becomes the number of rows that pass the filter, so
    /// the label shows the filtered rows rather than the table total.
    /// </summary>
    private void GridData_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
    {
        RecordCount = modTelerikHelper.GetFilteredRowsCount(e);
    }

    /// <summary>
    /// Places the column chooser beside the grid. new Point(0) is the element's top-left corner,
    /// which PointToScreen turns into screen coordinates, and adding the element's width moves the
    /// chooser to the grid's right edge. StartPosition must be Manual for the form to keep
    /// DesktopLocation instead of picking its own place.
    /// </summary>
    private void gridData_ColumnChooserCreated(object sender, ColumnChooserCreatedEventArgs e)
    {
        var ccLoc = gridData.ColumnChooser.GridRootElement.PointToScreen(new Point(0));
        gridData.ColumnChooser.DesktopLocation = new Point(ccLoc.X + gridData.ColumnChooser.GridRootElement.Size.Width, ccLoc.Y);
        gridData.ColumnChooser.StartPosition = FormStartPosition.Manual;
        gridData.ColumnChooser.ColumnChooserControl.ColumnChooserElement.TextAlignment = ContentAlignment.MiddleLeft;
    }

    /// <summary>
    /// Each column chooser entry gets its column's header text as its tooltip.
    /// </summary>
    private void gridData_ColumnChooserItemElementCreating(object sender, ColumnChooserItemElementCreatingEventArgs e)
    {
        e.ItemElement.ToolTipText = e.Column.HeaderText;
    }

    /// <summary>
    /// Resets the grid before a load: unbinds and clears rows, zeroes the count and shows
    /// "Loading...", then pumps pending messages so the cursor and label repaint before the query
    /// runs. Because the rows are gone, the selection and size handlers already return early before
    /// _GridLoading is set. GridLoading subscribers receive null event arguments.
    /// </summary>
    private void GridLoadingEvents()
    {
        this.Cursor = Cursors.WaitCursor;
        gridData.DataSource = null;
        gridData.Rows.Clear();
        RecordCount = 0;
        lblRecordCount.Text = "Loading...";
        Application.DoEvents();
        _GridLoading = true;
        GridLoadingEvent?.Invoke(this, null);
    }

    /// <summary>
    /// Finishes a successful load: restores the cursor, updates the count, formats the columns,
    /// selects the first row and then clears _GridLoading. GridLoaded receives the record count,
    /// for example 12 for a table of 12 rows.
    /// </summary>
    private void GridLoadedEvents()
    {
        this.Cursor = Cursors.Default;
        // If the new count equals the old one (for example 0 after the reset in
        // GridLoadingEvents), the setter skips the label, so the label is also written here.
        RecordCount = dtData.Rows.Count;
        lblRecordCount.Text = RecordCount + " Records";

        // Must follow the binding in LoadGrid, since it addresses Columns[0] to Columns[5] created
        // from dtData.
        FormatGridColumns();

        // This runs while _GridLoading is still true, so GridData_SelectionChanged ignores the
        // first-row selection, and ID and ConnectionFileName are not updated by it.
        modTelerikHelper.SelectFirstGridRow(gridData);
        Application.DoEvents();

        _GridLoading = false;
        var e = new GridLoadedEventArgs();
        e.RecordCount = RecordCount;
        GridLoadedEvent?.Invoke(this, e);
        e = null;
    }

    /// <summary>
    /// Sets the caption, visibility, width limits and read-only state of each of the six bound
    /// columns by position, then applies fill auto-sizing. Errors here are only logged, not raised
    /// as GridError, so a load still finishes and raises GridLoaded.
    /// </summary>
    private void FormatGridColumns()
    {
        try
        {
            // The id column is hidden but stays listed in the column chooser, so a user can show
            // it again.
            var col1 = gridData.Columns[0];
            col1.IsVisible = false;
            col1.HeaderText = ColumnHeader_id;
            col1.HeaderTextAlignment = ContentAlignment.MiddleRight;
            col1.VisibleInColumnChooser = true;
            col1.MinWidth = 50;
            col1.MaxWidth = 100;
            col1.AllowFiltering = true;
            col1.AllowReorder = true;
            col1.HeaderImage = null;
            col1.ImageLayout = ImageLayout.None;
            col1.TextImageRelation = TextImageRelation.ImageBeforeText;
            col1.ReadOnly = true;
            col1.WrapText = false;
            col1.VisibleInColumnChooser = true;
            col1.TextAlignment = ContentAlignment.MiddleRight;
            col1 = null;


            var col2 = gridData.Columns[1];
            col2.IsVisible = true;
            col2.HeaderText = ColumnHeader_CompanyName;
            col2.VisibleInColumnChooser = true;
            col2.MinWidth = 450;
            col2.MaxWidth = 550;
            col2.AllowFiltering = true;
            col2.AllowReorder = true;
            col2.HeaderImage = null;
            col2.ImageLayout = ImageLayout.None;
            col2.TextImageRelation = TextImageRelation.ImageBeforeText;
            col2.ReadOnly = true;
            col2.WrapText = false;
            col2.VisibleInColumnChooser = true;
            col2 = null;


            var col3 = gridData.Columns[2];
            col3.IsVisible = true;
            col3.HeaderText = ColumnHeader_SQLServerName;
            col3.VisibleInColumnChooser = true;
            col3.MinWidth = 300;
            col3.MaxWidth = 350;
            col3.AllowFiltering = true;
            col3.AllowReorder = true;
            col3.HeaderImage = null;
            col3.ImageLayout = ImageLayout.None;
            col3.TextImageRelation = TextImageRelation.ImageBeforeText;
            col3.ReadOnly = true;
            col3.WrapText = false;
            col3.VisibleInColumnChooser = true;
            col3 = null;


            var col4 = gridData.Columns[3];
            col4.IsVisible = true;
            col4.HeaderText = ColumnHeader_DatabaseName;
            col4.VisibleInColumnChooser = true;
            col4.MinWidth = 300;
            col4.MaxWidth = 300;
            col4.AllowFiltering = true;
            col4.AllowReorder = true;
            col4.HeaderImage = null;
            col4.ImageLayout = ImageLayout.None;
            col4.TextImageRelation = TextImageRelation.ImageBeforeText;
            col4.ReadOnly = true;
            col4.WrapText = false;
            col4.VisibleInColumnChooser = true;
            col4 = null;


            var col5 = gridData.Columns[4];
            col5.IsVisible = true;
            col5.HeaderText = ColumnHeader_ConnectionFileName;
            col5.VisibleInColumnChooser = true;
            col5.MinWidth = 400;
            col5.MaxWidth = 500;
            col5.AllowFiltering = true;
            col5.AllowReorder = true;
            col5.HeaderImage = null;
            col5.ImageLayout = ImageLayout.None;
            col5.TextImageRelation = TextImageRelation.ImageBeforeText;
            col5.ReadOnly = true;
            col5.WrapText = false;
            col5.VisibleInColumnChooser = true;
            col5 = null;


            // This column has a minimum width but no maximum.
            var col6 = gridData.Columns[5];
            col6.IsVisible = true;
            col6.HeaderText = ColumnHeader_CompanyFileName;
            col6.VisibleInColumnChooser = true;
            col6.MinWidth = 400;
            col6.AllowFiltering = true;
            col6.AllowReorder = true;
            col6.HeaderImage = null;
            col6.ImageLayout = ImageLayout.None;
            col6.TextImageRelation = TextImageRelation.ImageBeforeText;
            col6.ReadOnly = true;
            col6.WrapText = false;
            col6.VisibleInColumnChooser = true;
            col6 = null;

            // Fill auto-sizing is applied only after every column's width limits have been set.
            modTelerikHelper.SetGridProperties(gridData, GridViewAutoSizeColumnsMode.Fill, false, false);
            Application.DoEvents();
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);
        }
    }

    /// <summary>
    /// For header cells whose text matches one of the six captions, the tooltip is the header text
    /// itself. CompareString with textCompare false is a binary, case-sensitive comparison that
    /// returns 0 on equality. Other elements get no tooltip from this handler.
    /// </summary>
    private void gridData_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
    {
        try
        {
            if (sender is GridHeaderCellElement && Operators.CompareString(((GridHeaderCellElement)sender).Text, ColumnHeader_id, false) == 0)
            {
                e.ToolTipText = ((GridHeaderCellElement)sender).Text;
            }

            if (sender is GridHeaderCellElement && Operators.CompareString(((GridHeaderCellElement)sender).Text, ColumnHeader_CompanyName, false) == 0)
            {
                e.ToolTipText = ((GridHeaderCellElement)sender).Text;
            }

            if (sender is GridHeaderCellElement && Operators.CompareString(((GridHeaderCellElement)sender).Text, ColumnHeader_SQLServerName, false) == 0)
            {
                e.ToolTipText = ((GridHeaderCellElement)sender).Text;
            }

            if (sender is GridHeaderCellElement && Operators.CompareString(((GridHeaderCellElement)sender).Text, ColumnHeader_DatabaseName, false) == 0)
            {
                e.ToolTipText = ((GridHeaderCellElement)sender).Text;
            }

            if (sender is GridHeaderCellElement && Operators.CompareString(((GridHeaderCellElement)sender).Text, ColumnHeader_ConnectionFileName, false) == 0)
            {
                e.ToolTipText = ((GridHeaderCellElement)sender).Text;
            }

            if (sender is GridHeaderCellElement && Operators.CompareString(((GridHeaderCellElement)sender).Text, ColumnHeader_CompanyFileName, false) == 0)
            {
                e.ToolTipText = ((GridHeaderCellElement)sender).Text;
            }
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = ""; 
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
    }

    private AddEdit_LastUsedConnection _oAddEdit;

    private AddEdit_LastUsedConnection oAddEdit
    {
        get
        {
            return _oAddEdit;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _oAddEdit = value;
        }
    }

    /// <summary>
    /// Hands the grid's built-in context menu to RemoveContextMenuItems before it opens.
    /// </summary>
    private void GridData_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
    {
        modTelerikHelper.RemoveContextMenuItems(e);
    }

    /// <summary>
    /// One menu instance is reused for every right-click. SetupContextMenu refills its items each
    /// time.
    /// </summary>
    private RadContextMenu cMenu = new RadContextMenu();
    private Font ContextMenuFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);

    private Image imgDelete = My.Resources.Resources.Document_Remove;

    /// <summary>
    /// A right-click outside header and filter cells opens cMenu at the mouse position. Over a data
    /// or filter cell the menu holds a Delete item, and elsewhere it is shown with no items. Left
    /// clicks, and any click on a header or filter cell, do nothing here.
    /// </summary>
    private void GridData_MouseDown(object sender, MouseEventArgs e)
    {
        var ele = gridData.ElementTree.GetElementAtPoint(e.Location);
        var cell = gridData.ElementTree.GetElementAtPoint(e.Location) as GridCellElement;

        if (modTelerikHelper.IsGridHeaderCellElementOnMouseDown(ele))
        {
        }
        else if (modTelerikHelper.IsGridFilterCellElementOnMouseDown(ele))
        {
        }
        else
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (!(ele is GridDataCellElement) && !(ele is GridFilterCellElement))
                    {
                        SetupContextMenu(false);
                        cMenu.Show(gridData, e.Location);
                    }
                    else
                    {
                        SetupContextMenu(true);
                        cMenu.Show(gridData, e.Location);
                    }
                }
            }
            catch (Exception ex)
            {
                string strErrMsg = null;
                strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
                modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

                string boxmessage = "";
                GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
            }
        }
    }

    /// <summary>
    /// Clears the menu on every call, so items and their Click handlers from an earlier right-click
    /// are dropped before new ones are added. Only a true argument adds the Delete item.
    /// </summary>
    private void SetupContextMenu(bool Delete_Record)
    {
        cMenu.Items.Clear();

        try
        {
            if (Delete_Record == true)
            {
                // ContextMenu for Delete
                RadMenuItem mnuDeleteRecord = modTelerikHelper.CreateContextMenu(cMenu, "Delete", imgDelete, false, ContextMenuFont);
                // Delete acts on the selected row, not on the row under the mouse.
                mnuDeleteRecord.Click += (s, e) => Delete();
            }
        }
        catch (Exception ex)
        {
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
    }

    /// <summary>
    /// Deletes the saved connection and every row tied to its connection file name. ID and the
    /// file name are read from the selected row, so with no selected row or an id below 1 nothing
    /// is asked or deleted.
    /// </summary>
    private void Delete()
    {
        if (gridData.SelectedRows.Count == 0)
            return;
        ID = Conversions.ToInteger(gridData.SelectedRows[0].Cells[0].Value);
        ConnectionFileName = Conversions.ToString(gridData.SelectedRows[0].Cells[4].Value);
        if (ID < 1)
            return;
        try
        {
            // Asks for a Yes/No confirmation in a message box owned by the main form, naming the
            // file. Any answer other than Yes leaves the data untouched.
            var result = modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm, "Confirm Delete", string.Format("<html><span style=color:#0000FF;font-family:Arial;><size=10>Are You Certain You Want To Delete The {0} Connection File?</span></html>", ConnectionFileName), 400, 10, MessageBoxButtons.YesNo, RadMessageIcon.Question);
            if (result == DialogResult.Yes)
            {
                modClassInitization.InitializeVistaDB();
                // The record itself goes first, by id. The statements below then remove every row
                // in LastUsedConnection and the other tables that is keyed by the same file name.
                string SQL = string.Format("DELETE FROM LastUsedConnection WHERE id = {0}", ID);
                modDatabase.oVDB.ExecuteNonQuery(SQL);


                // The grid has not been reloaded yet, so the selected row is still the deleted
                // one, and cell 4 gives the same file name again.
                ConnectionFileName = Conversions.ToString(gridData.SelectedRows[0].Cells[4].Value);
                // Single quotes are doubled so the name fits inside the quoted SQL literal: a'b.cn
                // becomes a''b.cn. A null name stays null, and string.Format then puts an empty
                // string between the quotes.
                string safeFileName = ConnectionFileName?.Replace("'", "''");

                // cleanup the connection maintenance db
                SQL = string.Format("DELETE FROM LastUsedConnection WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM CircularSyncScheduledTimes WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM CircularSyncStats WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                // Some tables key on columns named ConnectionStringFile or ConnectionString, but
                // each is matched against the same file name value.
                SQL = string.Format("DELETE FROM ConnectionToTables WHERE ConnectionStringFile = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM DaysBackTables WHERE ConnectionString = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM DeepScanDaysBack WHERE ConnectionString = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM EmailAddresses WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM Features WHERE ConnectionString = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM OptBackupSchedule WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM OptBackupStatus WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM OptFileLocations WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM PostExecute WHERE ConnectionString = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM RecordCountThreshold WHERE ConnectionString = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM Reports WHERE ConnectionString = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM ScheduledTimes WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM Scheduler WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM SchedulerOptions WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM SMTPSettings WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM StandardConnectionString WHERE ConnectionString = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                SQL = string.Format("DELETE FROM CircularSyncPauseTime WHERE ConnectionFileName = '{0}'", safeFileName);
                modDatabase.oVDB.ExecuteNonQuery(SQL);

                // LoadGrid finishes before returning, because its awaits complete at once. The row
                // count read next, which GridDataChanged carries, is therefore the count after the
                // deletions.
                LoadGrid();

                var e = new GridLoadedEventArgs();
                e.RecordCount = gridData.Rows.Count;
                GridDataChangedEvent?.Invoke(this, e);
            }
        }
        catch (Exception ex)
        {
            // An exception from any statement skips the remaining deletes. The report carries the
            // SQL field, which holds the last grid query, because the DELETE text lives only in
            // the local variable declared inside the try block.
            string strErrMsg = null;
            strErrMsg = MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString();
            modLogging.Logger.Log(LogSeverity.Error, strErrMsg);

            string boxmessage = "";
            GridErrorEvent?.Invoke(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), boxmessage, SQL));
        }
    }
}
