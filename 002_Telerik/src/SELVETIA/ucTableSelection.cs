/*
 * Shows the tables reported by the shared helper modClassInitization.oBELNELIXHelper as a checked
 * list, restores and saves which tables are ticked for the current connection file in the
 * ConnectionToTables table, and mirrors the helper's progress in the lblActivity status label. On
 * Load the control subscribes to the helper's events. When the helper raises
 * QuickBooksTablesRetrieved, the control refills the list and gives the table list to
 * MainForm.UpdateSchema1. It then restores ticks through LoadCheckedTables and GetCheckedTables,
 * hands the ticked list back to the helper and to OptFullSync1 and OptDateSync1, and raises
 * ReadyToSync through CompanyFileReadyToSync. Setting CurrentTable looks up that table's primary
 * key through the helper and scrolls the list to it. The ArrayLists held here are shared by
 * reference with the helper and the MainForm child controls, so all of them read the same objects.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;


namespace SELVETIA;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public class ucTableSelection : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Container for designer components; Dispose releases it only when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Disposes the components container and then the base control.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        // The finally block makes base.Dispose run even if disposing the components container
        // throws.
        try
        {
            // disposing is true only for an explicit Dispose call, so managed components are
            // released then and not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    // Required by the Windows Form Designer
    // Note: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.RadPanel1 = new Telerik.WinControls.UI.RadPanel();
        this.lblCompany = new Telerik.WinControls.UI.RadLabel();
        this.Tables = new Telerik.WinControls.UI.RadCheckedListBox();
        this.lblActivity = new Telerik.WinControls.UI.RadLabel();
        this.MaterialTealTheme1 = new Telerik.WinControls.Themes.MaterialTealTheme();
        this.TableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.RadPanel1).BeginInit();
        this.RadPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.lblCompany).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.Tables).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.lblActivity).BeginInit();
        this.SuspendLayout();
        // 
        // TableLayoutPanel1
        // 
        this.TableLayoutPanel1.ColumnCount = 1;
        this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.TableLayoutPanel1.Controls.Add(this.RadPanel1, 0, 0);
        this.TableLayoutPanel1.Controls.Add(this.Tables, 0, 1);
        this.TableLayoutPanel1.Controls.Add(this.lblActivity, 0, 2);
        this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.TableLayoutPanel1.Name = "TableLayoutPanel1";
        this.TableLayoutPanel1.RowCount = 3;
        this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53.0f));
        this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28.0f));
        this.TableLayoutPanel1.Size = new System.Drawing.Size(334, 700);
        this.TableLayoutPanel1.TabIndex = 0;
        // 
        // RadPanel1
        // 
        this.RadPanel1.BackColor = System.Drawing.Color.DarkGreen;
        this.RadPanel1.Controls.Add(this.lblCompany);
        this.RadPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.RadPanel1.Location = new System.Drawing.Point(0, 0);
        this.RadPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.RadPanel1.Name = "RadPanel1";
        this.RadPanel1.Padding = new System.Windows.Forms.Padding(6);
        this.RadPanel1.Size = new System.Drawing.Size(334, 53);
        this.RadPanel1.TabIndex = 0;
        // 
        // lblCompany
        // 
        this.lblCompany.AutoSize = false;
        this.lblCompany.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblCompany.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.lblCompany.Location = new System.Drawing.Point(6, 6);
        this.lblCompany.Margin = new System.Windows.Forms.Padding(6);
        this.lblCompany.Name = "lblCompany";
        this.lblCompany.Size = new System.Drawing.Size(322, 41);
        this.lblCompany.TabIndex = 0;
        this.lblCompany.Text = "RadLabel1";
        // 
        // Tables
        // 
        this.Tables.Dock = System.Windows.Forms.DockStyle.Fill;
        this.Tables.GroupItemSize = new System.Drawing.Size(200, 36);
        this.Tables.ItemSize = new System.Drawing.Size(200, 36);
        this.Tables.Location = new System.Drawing.Point(3, 56);
        this.Tables.Name = "Tables";
        this.Tables.Size = new System.Drawing.Size(328, 613);
        this.Tables.TabIndex = 1;
        this.Tables.ThemeName = "MaterialTeal";
        // 
        // lblActivity
        // 
        this.lblActivity.AutoSize = false;
        this.lblActivity.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblActivity.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
        this.lblActivity.Location = new System.Drawing.Point(0, 672);
        this.lblActivity.Margin = new System.Windows.Forms.Padding(0);
        this.lblActivity.Name = "lblActivity";
        this.lblActivity.Size = new System.Drawing.Size(334, 28);
        this.lblActivity.TabIndex = 2;
        this.lblActivity.Text = "...";
        // 
        // ucTableSelection
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.TableLayoutPanel1);
        this.Margin = new System.Windows.Forms.Padding(0);
        this.Name = "ucTableSelection";
        this.Size = new System.Drawing.Size(334, 700);
        this.TableLayoutPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.RadPanel1).EndInit();
        this.RadPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.lblCompany).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.Tables).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.lblActivity).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Each designer control has a private backing field and an internal property of the same name,
    /// and InitializeComponent assigns the controls through those properties.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Runtime.CompilerServices.AccessedThroughProperty("TableLayoutPanel1")]
    private global::System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;

    /// <summary>
    /// Plain wrapper over the field. Because of the Synchronized attribute, the setter locks the
    /// control instance while it assigns.
    /// </summary>
    internal virtual global::System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
    {
        get { return _TableLayoutPanel1; }
        // MethodImplOptions.Synchronized lets only one thread run this setter at a time on a given
        // instance.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { _TableLayoutPanel1 = value;}
    }
    /// <summary>
    /// Backing field for the header panel that hosts lblCompany.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Runtime.CompilerServices.AccessedThroughProperty("RadPanel1")]
    private global::Telerik.WinControls.UI.RadPanel _RadPanel1;

    internal virtual global::Telerik.WinControls.UI.RadPanel RadPanel1
    {
        get { return _RadPanel1; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { _RadPanel1 = value;}
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblCompany")]
    private global::Telerik.WinControls.UI.RadLabel _lblCompany;

    /// <summary>
    /// Title label inside RadPanel1, whose colour and markup text are set in ucTableSelection_Load.
    /// </summary>
    internal virtual global::Telerik.WinControls.UI.RadLabel lblCompany
    {
        get { return _lblCompany; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { _lblCompany = value;}
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Runtime.CompilerServices.AccessedThroughProperty("Tables")]
    private global::Telerik.WinControls.UI.RadCheckedListBox _Tables;

    /// <summary>
    /// The checked list of table names. Its setter moves the two visual-item event handlers from
    /// the old list instance to the new one, so assigning a new list rewires events without leaving
    /// the old list calling into this control.
    /// </summary>
    internal virtual global::Telerik.WinControls.UI.RadCheckedListBox Tables
    {
        get { return _Tables; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            // Both delegates are built before the swap, so the same pair of handlers is removed
            // from the old instance and added to the new one. Delegates built from the same method
            // on the same instance compare equal, so removal finds them.
            Telerik.WinControls.UI.ListViewVisualItemEventHandler wobjTablesVisualItemFormattingEventHandler = Tables_VisualItemFormatting;
            Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler wobjTablesVisualItemCreatingEventHandler = Tables_VisualItemCreating;
            // Unsubscribing the previous list first keeps a replaced list from still raising
            // formatting and creating events here.
            if (_Tables != null)
            {
                _Tables.VisualItemFormatting -= wobjTablesVisualItemFormattingEventHandler;
            }
            if (_Tables != null)
            {
                _Tables.VisualItemCreating -= wobjTablesVisualItemCreatingEventHandler;
            }
            // A null value is allowed: the field is cleared and no handlers are attached.
            _Tables = value;
            // The handlers are attached only when a real list was assigned, which is how
            // InitializeComponent wires them up when it creates Tables.
            if (_Tables != null)
            {
                _Tables.VisualItemFormatting += wobjTablesVisualItemFormattingEventHandler;
            }
            if (_Tables != null)
            {
                _Tables.VisualItemCreating += wobjTablesVisualItemCreatingEventHandler;
            }
        }
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblActivity")]
    private global::Telerik.WinControls.UI.RadLabel _lblActivity;

    /// <summary>
    /// Status line under the list. Most steps of the load sequence write progress text here.
    /// </summary>
    internal virtual global::Telerik.WinControls.UI.RadLabel lblActivity
    {
        get { return _lblActivity; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { _lblActivity = value;}
    }
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.Runtime.CompilerServices.AccessedThroughProperty("MaterialTealTheme1")]
    private global::Telerik.WinControls.Themes.MaterialTealTheme _MaterialTealTheme1;

    /// <summary>
    /// Theme component. The Tables list names the MaterialTeal theme in InitializeComponent.
    /// </summary>
    internal virtual global::Telerik.WinControls.Themes.MaterialTealTheme MaterialTealTheme1
    {
        get { return _MaterialTealTheme1; }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { _MaterialTealTheme1 = value;}
    }
    /// <summary>
    /// Filled by GetSchema with the helper's schemaTable after it asks for the schema of
    /// CurrentTable.
    /// </summary>
    internal System.Data.DataTable schemaTable;
    internal System.Data.DataRow myField;
    internal System.Data.DataColumn myProperty;

    /// <summary>
    /// Runs once the control is loaded. It sets up list behaviour and the header, and only then
    /// subscribes to helper events, so helper events raised before Load are not seen here.
    /// </summary>
    private void ucTableSelection_Load(object sender, global::System.EventArgs e)
    {
        // With FirstClick, one click on an item toggles its check box, without a separate click to
        // select it first.
        Tables.CheckOnClickMode = Telerik.WinControls.UI.CheckOnClickMode.FirstClick;
        lblCompany.BackColor = modUI.FormHeaderRGB();
        // The text uses Telerik's HTML-like label markup to set the font, colour and size.
        lblCompany.Text = "<html><span><font=Arial><Color=White><size=14>QuickBooks Tables</span></html>";
        InitializeHandlers();
    }

    /// <summary>
    /// Hooks Load before InitializeComponent creates the child controls, and sets starting values
    /// for the name, ready flag, current table and visual-item counter.
    /// </summary>
    public ucTableSelection()
    {
        Load += ucTableSelection_Load;

        _CompanyDisplayName = "";
        _companyfilereadytosync = false;
        _CurrentTable = "";
        // Starting at -1, the first visual item that Tables_VisualItemCreating sees gets Tag -1,
        // the next gets 0, and so on.
        lvInstanceInfoListViewRow = -1;
        // This call is required by the designer.
        InitializeComponent();
    }

    /// <summary>
    /// Each event below keeps its own delegate field. Its add and remove accessors update that
    /// field with a compare-and-swap loop.
    /// </summary>
    public delegate void CompanyFileNotFoundEventHandler();
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private CompanyFileNotFoundEventHandler CompanyFileNotFoundEvent;
    public event CompanyFileNotFoundEventHandler CompanyFileNotFound
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            // Takes a snapshot of the current invocation list. The loop below builds a new
            // combined delegate from that snapshot.
            CompanyFileNotFoundEventHandler eventHandler = CompanyFileNotFoundEvent;
            CompanyFileNotFoundEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                CompanyFileNotFoundEventHandler newHandler = (CompanyFileNotFoundEventHandler)global::System.Delegate.Combine(prevHandler, value);
                // CompareExchange stores newHandler only if the field still holds prevHandler, and
                // returns the value it found. If another thread changed the field in between, the
                // returned value differs and the loop retries with it.
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref CompanyFileNotFoundEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            // Same compare-and-swap loop as add, using Delegate.Remove. Removing a handler that
            // was never added leaves the list as it was.
            CompanyFileNotFoundEventHandler eventHandler = CompanyFileNotFoundEvent;
            CompanyFileNotFoundEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                CompanyFileNotFoundEventHandler newHandler = (CompanyFileNotFoundEventHandler)global::System.Delegate.Remove(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref CompanyFileNotFoundEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
    }

    public delegate void ConnectionFileNotFoundEventHandler();
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private ConnectionFileNotFoundEventHandler ConnectionFileNotFoundEvent;
    public event ConnectionFileNotFoundEventHandler ConnectionFileNotFound
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            ConnectionFileNotFoundEventHandler eventHandler = ConnectionFileNotFoundEvent;
            ConnectionFileNotFoundEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                ConnectionFileNotFoundEventHandler newHandler = (ConnectionFileNotFoundEventHandler)global::System.Delegate.Combine(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref ConnectionFileNotFoundEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            ConnectionFileNotFoundEventHandler eventHandler = ConnectionFileNotFoundEvent;
            ConnectionFileNotFoundEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                ConnectionFileNotFoundEventHandler newHandler = (ConnectionFileNotFoundEventHandler)global::System.Delegate.Remove(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref ConnectionFileNotFoundEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
    }

    /// <summary>
    /// Passes the sender and a BELNELIXExceptions object to subscribers.
    /// </summary>
    public delegate void BELNELIXExcetptionOccurredEventHandler(object sender, BELNELIXExceptions ex);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private BELNELIXExcetptionOccurredEventHandler BELNELIXExcetptionOccurredEvent;
    public event BELNELIXExcetptionOccurredEventHandler BELNELIXExcetptionOccurred
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            BELNELIXExcetptionOccurredEventHandler eventHandler = BELNELIXExcetptionOccurredEvent;
            BELNELIXExcetptionOccurredEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                BELNELIXExcetptionOccurredEventHandler newHandler = (BELNELIXExcetptionOccurredEventHandler)global::System.Delegate.Combine(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref BELNELIXExcetptionOccurredEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            BELNELIXExcetptionOccurredEventHandler eventHandler = BELNELIXExcetptionOccurredEvent;
            BELNELIXExcetptionOccurredEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                BELNELIXExcetptionOccurredEventHandler newHandler = (BELNELIXExcetptionOccurredEventHandler)global::System.Delegate.Remove(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref BELNELIXExcetptionOccurredEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
    }

    public delegate void CompanyNameRetrievingEventHandler();
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private CompanyNameRetrievingEventHandler CompanyNameRetrievingEvent;
    public event CompanyNameRetrievingEventHandler CompanyNameRetrieving
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            CompanyNameRetrievingEventHandler eventHandler = CompanyNameRetrievingEvent;
            CompanyNameRetrievingEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                CompanyNameRetrievingEventHandler newHandler = (CompanyNameRetrievingEventHandler)global::System.Delegate.Combine(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref CompanyNameRetrievingEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            CompanyNameRetrievingEventHandler eventHandler = CompanyNameRetrievingEvent;
            CompanyNameRetrievingEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                CompanyNameRetrievingEventHandler newHandler = (CompanyNameRetrievingEventHandler)global::System.Delegate.Remove(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref CompanyNameRetrievingEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
    }

    public delegate void CompanyNameRetrievedEventHandler();
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private CompanyNameRetrievedEventHandler CompanyNameRetrievedEvent;
    public event CompanyNameRetrievedEventHandler CompanyNameRetrieved
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            CompanyNameRetrievedEventHandler eventHandler = CompanyNameRetrievedEvent;
            CompanyNameRetrievedEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                CompanyNameRetrievedEventHandler newHandler = (CompanyNameRetrievedEventHandler)global::System.Delegate.Combine(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref CompanyNameRetrievedEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            CompanyNameRetrievedEventHandler eventHandler = CompanyNameRetrievedEvent;
            CompanyNameRetrievedEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                CompanyNameRetrievedEventHandler newHandler = (CompanyNameRetrievedEventHandler)global::System.Delegate.Remove(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref CompanyNameRetrievedEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
    }

    public delegate void TablesRetrievingEventHandler();
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private TablesRetrievingEventHandler TablesRetrievingEvent;
    public event TablesRetrievingEventHandler TablesRetrieving
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            TablesRetrievingEventHandler eventHandler = TablesRetrievingEvent;
            TablesRetrievingEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                TablesRetrievingEventHandler newHandler = (TablesRetrievingEventHandler)global::System.Delegate.Combine(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref TablesRetrievingEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            TablesRetrievingEventHandler eventHandler = TablesRetrievingEvent;
            TablesRetrievingEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                TablesRetrievingEventHandler newHandler = (TablesRetrievingEventHandler)global::System.Delegate.Remove(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref TablesRetrievingEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
    }

    public delegate void TablesRetrievedEventHandler();
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private TablesRetrievedEventHandler TablesRetrievedEvent;
    public event TablesRetrievedEventHandler TablesRetrieved
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            TablesRetrievedEventHandler eventHandler = TablesRetrievedEvent;
            TablesRetrievedEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                TablesRetrievedEventHandler newHandler = (TablesRetrievedEventHandler)global::System.Delegate.Combine(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref TablesRetrievedEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            TablesRetrievedEventHandler eventHandler = TablesRetrievedEvent;
            TablesRetrievedEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                TablesRetrievedEventHandler newHandler = (TablesRetrievedEventHandler)global::System.Delegate.Remove(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref TablesRetrievedEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
    }

    /// <summary>
    /// Raised by the CompanyFileReadyToSync setter each time the flag is set to true.
    /// </summary>
    public delegate void ReadyToSyncEventHandler();
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private ReadyToSyncEventHandler ReadyToSyncEvent;
    public event ReadyToSyncEventHandler ReadyToSync
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            ReadyToSyncEventHandler eventHandler = ReadyToSyncEvent;
            ReadyToSyncEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                ReadyToSyncEventHandler newHandler = (ReadyToSyncEventHandler)global::System.Delegate.Combine(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref ReadyToSyncEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            ReadyToSyncEventHandler eventHandler = ReadyToSyncEvent;
            ReadyToSyncEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                ReadyToSyncEventHandler newHandler = (ReadyToSyncEventHandler)global::System.Delegate.Remove(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref ReadyToSyncEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
    }

    /// <summary>
    /// Raised at the start of GetCheckedTables with a QuickBooksEventArgs message, before the
    /// database is queried.
    /// </summary>
    public delegate void QuickBooksCheckedTablesRetrievingEventHandler(object Sender, QuickBooksEventArgs e);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private QuickBooksCheckedTablesRetrievingEventHandler QuickBooksCheckedTablesRetrievingEvent;
    public event QuickBooksCheckedTablesRetrievingEventHandler QuickBooksCheckedTablesRetrieving
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            QuickBooksCheckedTablesRetrievingEventHandler eventHandler = QuickBooksCheckedTablesRetrievingEvent;
            QuickBooksCheckedTablesRetrievingEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                QuickBooksCheckedTablesRetrievingEventHandler newHandler = (QuickBooksCheckedTablesRetrievingEventHandler)global::System.Delegate.Combine(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref QuickBooksCheckedTablesRetrievingEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            QuickBooksCheckedTablesRetrievingEventHandler eventHandler = QuickBooksCheckedTablesRetrievingEvent;
            QuickBooksCheckedTablesRetrievingEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                QuickBooksCheckedTablesRetrievingEventHandler newHandler = (QuickBooksCheckedTablesRetrievingEventHandler)global::System.Delegate.Remove(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref QuickBooksCheckedTablesRetrievingEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
    }

    /// <summary>
    /// Raised at the end of GetCheckedTables, only when the query succeeded and the checked list
    /// was rebuilt.
    /// </summary>
    public delegate void QuickBooksCheckedTablesRetrievedEventHandler(object Sender, QuickBooksEventArgs e);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private QuickBooksCheckedTablesRetrievedEventHandler QuickBooksCheckedTablesRetrievedEvent;
    public event QuickBooksCheckedTablesRetrievedEventHandler QuickBooksCheckedTablesRetrieved
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            QuickBooksCheckedTablesRetrievedEventHandler eventHandler = QuickBooksCheckedTablesRetrievedEvent;
            QuickBooksCheckedTablesRetrievedEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                QuickBooksCheckedTablesRetrievedEventHandler newHandler = (QuickBooksCheckedTablesRetrievedEventHandler)global::System.Delegate.Combine(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref QuickBooksCheckedTablesRetrievedEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            QuickBooksCheckedTablesRetrievedEventHandler eventHandler = QuickBooksCheckedTablesRetrievedEvent;
            QuickBooksCheckedTablesRetrievedEventHandler prevHandler;
            do
            {
                prevHandler = eventHandler;
                QuickBooksCheckedTablesRetrievedEventHandler newHandler = (QuickBooksCheckedTablesRetrievedEventHandler)global::System.Delegate.Remove(prevHandler, value);
                eventHandler = global::System.Threading.Interlocked.CompareExchange(ref QuickBooksCheckedTablesRetrievedEvent, newHandler, prevHandler);
            }
            while ((object)eventHandler != prevHandler);
        }
    }
    private string _CompanyDisplayName;
    /// <summary>
    /// Backing flag for CompanyFileReadyToSync. The constructor starts it at false.
    /// </summary>
    private bool _companyfilereadytosync;
    private int _NumberOfTablesSelected;


    /// <summary>
    /// Creates the shared helper through InitializeBELNELIXHelper before subscribing, so the event
    /// hookups below have an instance to attach to. Calling it again would add the same handlers a
    /// second time.
    /// </summary>
    private void InitializeHandlers()
    {
        modClassInitization.InitializeBELNELIXHelper();
        modClassInitization.oBELNELIXHelper.BELNELIXConnectionStringChanging += oBELNELIXHelper_BELNELIXConnectionStringChanging;
        modClassInitization.oBELNELIXHelper.BELNELIXConnectionStringChanged += oBELNELIXHelper_BELNELIXConnectionStringChanged;
        modClassInitization.oBELNELIXHelper.QuickBooksClosing += oBELNELIXHelper_QuickBooksClosing;
        modClassInitization.oBELNELIXHelper.QuickBooksOpening += oBELNELIXHelper_QuickBooksOpening;
        // This handler is attached directly with its (object, object) signature. The others go
        // through the small wrapper methods at the end of the class.
        modClassInitization.oBELNELIXHelper.QuickBooksTablesRetrieving += QuickBooksTablesRetrieving;
        modClassInitization.oBELNELIXHelper.QuickBooksTablesRetrieved += oBELNELIXHelper_QuickBooksTablesRetrieved;
    }



    /// <summary>
    /// Reacts to the helper's connection-string-changing event. It updates the status text, closes
    /// the running program if needed, then asks the helper for the company name.
    /// </summary>
    internal void ConnectionStringChanging()
    {
        lblActivity.Text = "Closing Quickbooks";
        // DoEvents lets the label repaint before the helper calls below block the UI thread.
        Application.DoEvents();
        // Closes only when the helper reports the program running and its active company file
        // differs from CompanyFileDFQ. The comparison is case-sensitive because the text-compare
        // flag is false.
        if (modClassInitization.oBELNELIXHelper.isQBRunning() && Operators.CompareString(modClassInitization.oBELNELIXHelper.ActiveCompanyDFQ, modClassInitization.oBELNELIXHelper.CompanyFileDFQ, false) != 0)
        {
            modClassInitization.oBELNELIXHelper.CloseQuickbooks();
        }
        modClassInitization.oBELNELIXHelper.GetCompanyName(false);
    }

    /// <summary>
    /// Runs after the connection string changes: it re-initialises BELNELIX for the new connection,
    /// then requests the company name.
    /// </summary>
    internal void ConnectionStringChanged()
    {
        // The status text is painted before InitializeBELNELIX(false), which runs on this thread.
        lblActivity.Text = "Opening Quickbooks File";
        System.Windows.Forms.Application.DoEvents();
        modClassInitization.oBELNELIXHelper.InitializeBELNELIX(false);
        modClassInitization.oBELNELIXHelper.GetCompanyName(false);
    }

    /// <summary>
    /// Status-only reaction to the helper's QuickBooksTablesRetrieving event. Neither argument is
    /// used.
    /// </summary>
    internal void QuickBooksTablesRetrieving(object sender, object QuickBooksEventArgs)
    {
        lblActivity.Text = "Retrieving Quickbooks Tables";
        Application.DoEvents();
    }

    /// <summary>
    /// Clears the status line when the helper reports it is closing.
    /// </summary>
    internal void QuickBooksClosing()
    {
        lblActivity.Text = "";
        Application.DoEvents();
    }

    /// <summary>
    /// Writes to the header of MainForm.UcSync1, not this control, using the display name held in
    /// modInstanceInfo rather than this control's _CompanyDisplayName field.
    /// </summary>
    internal void QuickBooksOpening()
    {
        SELVETIA.My.MyProject.Forms.MainForm.UcSync1.lblHeader.Text = string.Format("<html><span><font=Arial><Color=White><size=18>SELVETIA Is Opening Company File {0}</span><span></html>", modInstanceInfo.CompanyDisplayName);
        Application.DoEvents();
    }

    /// <summary>
    /// Central load step run when the helper has its table list. The order matters: the list items
    /// must exist before LoadCheckedTables matches names against them, and the checked list must be
    /// rebuilt before it is handed to the helper and the option controls.
    /// </summary>
    internal void QuickBooksTablesRetrieved()
    {
        lblActivity.Text = "Loading Quickbooks Tables";
        Application.DoEvents();
        // Takes the helper's ArrayList reference itself, not a copy, so this control, the helper
        // and later UpdateSchema1 share one list.
        _TablesArray = modClassInitization.oBELNELIXHelper.TableNamesArrayList;
        Tables.Items.Clear();
        // Upper bound is Count - 1. For an empty table list the bound is -1 and the loop adds
        // nothing. With three tables, indices 0 to 2 are added in array order.
        int limit = _TablesArray.Count - 1;
        for (int i = 0, loopTo = limit; i <= loopTo; i++)
            Tables.Items.Add(_TablesArray[i].ToString());

        // UpdateSchema1 gets the same ArrayList and then reloads its own view from it.
        SELVETIA.My.MyProject.Forms.MainForm.UpdateSchema1.TablesArray = _TablesArray;
        SELVETIA.My.MyProject.Forms.MainForm.UpdateSchema1.LoadTables();
        LoadCheckedTables();
        Application.DoEvents();
        // Gives the helper the ArrayList just rebuilt by GetCheckedTables (via LoadCheckedTables),
        // so the helper and this control share it.
        modClassInitization.oBELNELIXHelper.TableCheckedNamesArrayList = _TablesCheckedArray;
        PopulateBELNELIXOptFileControls();
        // Setting true raises ReadyToSync. LoadCheckedTables already set it true on success, so
        // subscribers can get ReadyToSync twice during one load.
        CompanyFileReadyToSync = true;
        lblActivity.Text = "Ready To Sync";
        Application.DoEvents();
    }

    /// <summary>
    /// Hands the full and ticked table lists to both sync option controls and makes each rebuild
    /// its name list. Both controls receive the same ArrayList objects held here.
    /// </summary>
    internal void PopulateBELNELIXOptFileControls()
    {
        SELVETIA.My.MyProject.Forms.MainForm.OptFullSync1.TablesArray = _TablesArray;
        SELVETIA.My.MyProject.Forms.MainForm.OptFullSync1.TablesCheckedArray = _TablesCheckedArray;
        SELVETIA.My.MyProject.Forms.MainForm.OptFullSync1.PopulateTableNamesList();
        SELVETIA.My.MyProject.Forms.MainForm.OptDateSync1.TablesArray = _TablesArray;
        SELVETIA.My.MyProject.Forms.MainForm.OptDateSync1.TablesCheckedArray = _TablesCheckedArray;
        SELVETIA.My.MyProject.Forms.MainForm.OptDateSync1.PopulateTableNamesList();
    }
    /// <summary>
    /// True once the table list and ticks are loaded. Only this class can set it.
    /// </summary>
    public bool CompanyFileReadyToSync
    {
        get
        {
            return _companyfilereadytosync;
        }

        // Every assignment of true raises ReadyToSync, even if the flag was already true.
        // Assigning false raises nothing.
        private set
        {
            _companyfilereadytosync = value;
            if (_companyfilereadytosync)
            {
                ReadyToSyncEvent?.Invoke();
            }
        }
    }

    /// <summary>
    /// Plain stored count. Nothing in this control updates it.
    /// </summary>
    public int NumberOfTablesSelected
    {
        get
        {
            return _NumberOfTablesSelected;
        }

        set
        {
            _NumberOfTablesSelected = value;
        }
    }
    /// <summary>
    /// Primary key of CurrentTable, copied from the helper by GetPrimaryKeyForTable.
    /// </summary>
    private string _QBTablePrimaryKey;

    public string QBTablePrimaryKey
    {
        get
        {
            return _QBTablePrimaryKey;
        }

        set
        {
            _QBTablePrimaryKey = value;
        }
    }
    /// <summary>
    /// All table names, taken from the helper in QuickBooksTablesRetrieved. It is the same
    /// ArrayList shared with UpdateSchema1 and the option controls.
    /// </summary>
    private System.Collections.ArrayList _TablesArray;

    public System.Collections.ArrayList TablesArray
    {
        get
        {
            return _TablesArray;
        }

        set
        {
            _TablesArray = value;
        }
    }
    /// <summary>
    /// Ticked table names in ascending TableName order. GetCheckedTables replaces it with a new
    /// ArrayList on every call, so older holders keep the previous list object.
    /// </summary>
    private System.Collections.ArrayList _TablesCheckedArray;
    public System.Collections.ArrayList TablesCheckedArray
    {
        get
        {
            return _TablesCheckedArray;
        }

        set
        {
            _TablesCheckedArray = value;
        }
    }
    private int _NumberOfTablesProcessed;
    public int NumberOfTablesProcessed
    {
        get
        {
            return _NumberOfTablesProcessed;
        }

        set
        {
            _NumberOfTablesProcessed = value;
            try
            {
            }
            catch (Exception ex)
            {
            }
        }
    }
    /// <summary>
    /// Name of the table being worked on. The constructor starts it as an empty string.
    /// </summary>
    private string _CurrentTable;
    public string CurrentTable
    {
        get
        {
            return _CurrentTable;
        }

        // A non-empty name triggers a primary-key lookup and then a scroll to that item. An empty
        // string is only stored. The value must not be null, because the Length check runs before
        // anything else.
        set
        {
            _CurrentTable = value;
            if (_CurrentTable.Length > 0)
            {
                GetPrimaryKeyForTable();
                ScrollToCurrentTable(_CurrentTable);
            }
        }
    }

    /// <summary>
    /// The helper stores its result in its own QBTablePrimaryKey, so the lookup call must come
    /// before the copy into this control.
    /// </summary>
    private void GetPrimaryKeyForTable()
    {
        modClassInitization.oBELNELIXHelper.GetPrimaryKeyForTable(_CurrentTable);
        _QBTablePrimaryKey = modClassInitization.oBELNELIXHelper.QBTablePrimaryKey;
    }

    /// <summary>
    /// Asks the helper's inner oBELNELIX object for the schema of CurrentTable and then reads the
    /// helper's schemaTable. If the call throws, the error is logged with the method name and
    /// schemaTable keeps its previous value.
    /// </summary>
    internal void GetSchema()
    {
        try
        {
            modClassInitization.oBELNELIXHelper.oBELNELIX.GetTableSchema(_CurrentTable);
            schemaTable = modClassInitization.oBELNELIXHelper.schemaTable;
        }
        catch (Exception ex)
        {

            modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
        }
    }
    /// <summary>
    /// Restores the ticks saved for the current connection file. The flag goes false without
    /// raising an event, saved names are reloaded, all items are unticked and matching ones ticked,
    /// and on success the flag goes true and ReadyToSync is raised.
    /// </summary>
    public void LoadCheckedTables()
    {
        CompanyFileReadyToSync = false;
        // If the query fails, GetCheckedTables returns with an empty new list, so no items get
        // ticked below.
        GetCheckedTables();
        try
        {
            Tables.UncheckAllItems();
            int limit = _TablesCheckedArray.Count - 1;
            // Each saved name is compared with every item's text, so the work is saved names times
            // items. A saved name with no matching item is ignored, and duplicate item texts are
            // all ticked. Example: saved ["Account"] and items ["Account","Bill"] tick only the
            // first.
            for (int i = 0, loopTo = limit; i <= loopTo; i++)
            {
                foreach (ListViewDataItem ListViewItem in Tables.Items)
                {
                    if (ListViewItem.Text == _TablesCheckedArray[i].ToString())
                    {
                        ListViewItem.CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                    }
                }
            }
            // The scroll runs after ticking, so the list is shown from the top even when the last
            // match was far down.
            modTelerikHelper.ScrollListViewToTop(Tables);
            // Not reached if the ticking throws, so the flag stays false in that case.
            CompanyFileReadyToSync = true;
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// Reads the ticked table names for the helper's ConnectionFileName from ConnectionToTables
    /// into a new sorted ArrayList. It raises the checked-tables retrieving event first and the
    /// retrieved event last.
    /// </summary>
    internal void GetCheckedTables()
    {
        QuickBooksCheckedTablesRetrievingEvent?.Invoke(this, new QuickBooksEventArgs("GetCheckedTables Retrieving"));
        string SQL = "";
        modClassInitization.InitializeVistaDB();
        // The new list is created before the query, so callers see an empty list rather than the
        // old one when the query fails.
        _TablesCheckedArray = new System.Collections.ArrayList();
        System.Data.DataTable dtTablesChecked = default;
        try
        {
            // The file name passes through modDatabase.SQLText before it is joined into the WHERE
            // clause.
            SQL = "SELECT * FROM ConnectionToTables Where ConnectionStringFile = " + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ConnectionFileName);
            dtTablesChecked = modDatabase.oVDB.GetDataTable(SQL);
        }
        catch (Exception ex)
        {
            modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
            // Returns early after logging, so QuickBooksCheckedTablesRetrieved is not raised on
            // failure.
            return;
        }


        finally
        {
        }
        System.Data.DataView SortedTablesChecked = dtTablesChecked.DefaultView;
        // Sorting through the DataView and ToTable gives rows in ascending TableName order. Rows
        // "Vendor" and "Account" become ["Account","Vendor"].
        SortedTablesChecked.Sort = "TableName asc";
        int rownum = 0;
        foreach (System.Data.DataRow drTableChecked in SortedTablesChecked.ToTable().Rows)
            _TablesCheckedArray.Add(drTableChecked["TableName"].ToString());

        QuickBooksCheckedTablesRetrievedEvent?.Invoke(this, new QuickBooksEventArgs("GetTables Retrievd"));
    }
    /// <summary>
    /// Replaces the stored selection for modInstanceInfo.CnFileName. All rows for that file are
    /// deleted, then one row is inserted per ticked item. This file name is the one from
    /// modInstanceInfo, while GetCheckedTables reads by the helper's ConnectionFileName.
    /// </summary>
    internal void SaveCheckedTables(bool Clearlist = false)
    {
        string SQL = "";
        try
        {
            SQL = "DELETE FROM ConnectionToTables Where ConnectionStringFile = " + modDatabase.SQLText(modInstanceInfo.CnFileName);
            // The delete runs before the inserts, so the table ends up holding exactly the current
            // ticks rather than a merge with the old ones.
            modDatabase.oVDB.ExecuteNonQuery(SQL);
            foreach (ListViewDataItem ListViewItem in Tables.Items)
            {
                if (ListViewItem.CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    SQL = "INSERT INTO ConnectionToTables (ConnectionStringFile, TableName) VALUES (" + modDatabase.SQLText(modInstanceInfo.CnFileName) + "," + modDatabase.SQLText(ListViewItem.Text) + ")";
                    modDatabase.oVDB.ExecuteNonQuery(SQL);
                }
            }
        }
        catch (Exception ex)
        {
        }
    }
    /// <summary>
    /// Looks up the saved connection for modInstanceInfo.CnFileName in LastUsedConnection and
    /// decrypts it. It returns an empty string when the file name is empty, when no row matches or
    /// when the stored value is empty.
    /// </summary>
    internal string GetSELVETIADatabaseConnectionString()
    {
        string SELVETIADatabaseConnectionString = "";
        string SQL = "";
        if (Operators.CompareString(modInstanceInfo.CnFileName, "", false) == 0)
        {
        }
        else
        {
            modClassInitization.InitializeVistaDB();
            SELVETIADatabaseConnectionString = "";
            string SELVETIAConnectionFunctionDelimited = "";
            SQL = "SELECT SELVETIAConnection, SQLServerName, DatabaseName FROM LastUsedConnection WHERE ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName);
            var SELVETIAConnection = modDatabase.oVDB.GetDataTable(SQL);
            // If several rows match, each overwrites the variable, so the value from the last row
            // returned is the one used.
            foreach (System.Data.DataRow dr in SELVETIAConnection.Rows)
                SELVETIAConnectionFunctionDelimited = dr["SELVETIAConnection"].ToString();
            // Decryption runs only for a non-empty stored value. An empty value leaves the result
            // as an empty string.
            if (SELVETIAConnectionFunctionDelimited.Length > 0)
            {
                SELVETIADatabaseConnectionString = modLicenseCommon.DecryptConnectionString(SELVETIAConnectionFunctionDelimited);
            }
        }
        return SELVETIADatabaseConnectionString;
    }

    /// <summary>
    /// Scrolls the list to the item named TableName through modTelerikHelper, then lets the UI
    /// repaint.
    /// </summary>
    internal void ScrollToCurrentTable(string TableName)
    {
        modTelerikHelper.ScrollListViewToItem(Tables, TableName);
        Application.DoEvents();
    }

    /// <summary>
    /// Unticks the first item whose text equals TableName (case-sensitive), then by default saves
    /// the whole selection.
    /// </summary>
    internal void UnCheckCurrentTable(string TableName, bool SaveTableSelection = true)
    {
        int limit = Tables.Items.Count - 1;
        for (int i = 0, loopTo = limit; i <= loopTo; i++)
        {
            if (Operators.CompareString(Tables.Items[i].Text, TableName, false) == 0)
            {
                Tables.Items[i].CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                // Stops at the first match, so a second item with the same text stays ticked.
                break;
            }
        }
        // The save runs even when no item matched, rewriting the stored ticks from the list as it
        // is.
        if (SaveTableSelection)
        {
            SaveCheckedTables(false);
        }
    }

    /// <summary>
    /// Runs as the list formats each visual item. It sets the font and the alternating row colour
    /// through modTelerikHelper.
    /// </summary>
    private void Tables_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e)
    {
        {
            e.VisualItem.Font = modTelerikHelper.FontSegio11;
            modTelerikHelper.SetListViewAlternatingColor(e);
        }
    }

    /// <summary>
    /// Does not load list items. It copies modInstanceInfo.CompanyFileDFQ into the helper when the
    /// two differ, and equal values leave the helper untouched.
    /// </summary>
    internal void LoadTables()
    {
        if (Operators.CompareString(modInstanceInfo.CompanyFileDFQ, modClassInitization.oBELNELIXHelper.CompanyFileDFQ, false) != 0)
        {
            modClassInitization.oBELNELIXHelper.CompanyFileDFQ = modInstanceInfo.CompanyFileDFQ;
        }
    }

    /// <summary>
    /// Counter behind the Tag given to each created visual item. It starts at -1 in the
    /// constructor.
    /// </summary>
    private int lvInstanceInfoListViewRow;
    /// <summary>
    /// Each new visual item gets the current counter value as its Tag, then the counter goes up by
    /// one. The Tag is the order of creation, not the item's position in Tables.Items.
    /// </summary>
    private void Tables_VisualItemCreating(object sender, Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs e)
    {
        e.VisualItem.Tag = lvInstanceInfoListViewRow;
        lvInstanceInfoListViewRow += 1;
    }

    /// <summary>
    /// The wrappers below adapt the helper's (sender, QuickBooksEventArgs) events to the
    /// parameterless methods above, and the event arguments are ignored.
    /// </summary>
    private void oBELNELIXHelper_BELNELIXConnectionStringChanging(object sender, QuickBooksEventArgs e)
    {
        ConnectionStringChanging();
    }

    private void oBELNELIXHelper_BELNELIXConnectionStringChanged(object sender, QuickBooksEventArgs e)
    {
        ConnectionStringChanged();
    }

    private void oBELNELIXHelper_QuickBooksClosing(object sender, QuickBooksEventArgs e)
    {
        QuickBooksClosing();
    }

    private void oBELNELIXHelper_QuickBooksOpening(object sender, QuickBooksEventArgs e)
    {
        QuickBooksOpening();
    }

    /// <summary>
    /// Entry point for the load sequence in QuickBooksTablesRetrieved, run when the helper reports
    /// its table list is ready.
    /// </summary>
    private void oBELNELIXHelper_QuickBooksTablesRetrieved(object sender, QuickBooksEventArgs e)
    {
        QuickBooksTablesRetrieved();
    }
}
