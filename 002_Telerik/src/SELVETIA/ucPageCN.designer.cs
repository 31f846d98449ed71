namespace SELVETIA;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class ucPageCN : System.Windows.Forms.UserControl
{
    // UserControl overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components is not null)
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
    private System.ComponentModel.IContainer components;

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        var tableViewDefinition1 = new global::Telerik.WinControls.UI.TableViewDefinition();
        this._TableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
        this._TableLayoutPanel3 = new global::System.Windows.Forms.TableLayoutPanel();
        this._lblHeader = new global::Telerik.WinControls.UI.RadLabel();
        this.gridData = new global::Telerik.WinControls.UI.RadGridView();
        this._TableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
        this._lblRecordCount = new global::Telerik.WinControls.UI.RadLabel();
        this._TableLayoutPanel1.SuspendLayout();
        this._TableLayoutPanel3.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)this._lblHeader).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)this._gridData).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)this._gridData.MasterTemplate).BeginInit();
        this._TableLayoutPanel2.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)this._lblRecordCount).BeginInit();
        this.SuspendLayout();
        // 
        // TableLayoutPanel1
        // 
        this._TableLayoutPanel1.ColumnCount = 1;
        this._TableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100.0F));
        this._TableLayoutPanel1.Controls.Add(this._TableLayoutPanel3, 0, 0);
        this._TableLayoutPanel1.Controls.Add(this._gridData, 0, 1);
        this._TableLayoutPanel1.Controls.Add(this._TableLayoutPanel2, 0, 2);
        this._TableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this._TableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
        this._TableLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(0);
        this._TableLayoutPanel1.Name = "TableLayoutPanel1";
        this._TableLayoutPanel1.RowCount = 3;
        this._TableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40.0F));
        this._TableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100.0F));
        this._TableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 24.0F));
        this._TableLayoutPanel1.Size = new global::System.Drawing.Size(600, 600);
        this._TableLayoutPanel1.TabIndex = 2;
        // 
        // TableLayoutPanel3
        // 
        this._TableLayoutPanel3.ColumnCount = 2;
        this._TableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100.0F));
        this._TableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 36.0F));
        this._TableLayoutPanel3.Controls.Add(this._lblHeader, 0, 0);
        this._TableLayoutPanel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this._TableLayoutPanel3.Location = new global::System.Drawing.Point(0, 0);
        this._TableLayoutPanel3.Margin = new global::System.Windows.Forms.Padding(0);
        this._TableLayoutPanel3.Name = "TableLayoutPanel3";
        this._TableLayoutPanel3.RowCount = 2;
        this._TableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 36.0F));
        this._TableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20.0F));
        this._TableLayoutPanel3.Size = new global::System.Drawing.Size(600, 40);
        this._TableLayoutPanel3.TabIndex = 5;
        // 
        // lblHeader
        // 
        this._lblHeader.AutoSize = false;
        this._TableLayoutPanel3.SetColumnSpan(this._lblHeader, 2);
        this._lblHeader.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this._lblHeader.Location = new global::System.Drawing.Point(0, 0);
        this._lblHeader.Margin = new global::System.Windows.Forms.Padding(0);
        this._lblHeader.Name = "lblHeader";
        this._lblHeader.Padding = new global::System.Windows.Forms.Padding(4, 0, 0, 0);
        this._lblHeader.Size = new global::System.Drawing.Size(600, 36);
        this._lblHeader.TabIndex = 1000;
        this._lblHeader.Text = "...";
        this._lblHeader.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
        // 
        // gridData
        // 
        this._gridData.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this._gridData.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
        this._gridData.Location = new global::System.Drawing.Point(0, 40);
        this._gridData.Margin = new global::System.Windows.Forms.Padding(0);
        this._gridData.MasterTemplate.ViewDefinition = tableViewDefinition1;
        this._gridData.Name = "gridData";
        this._gridData.Size = new global::System.Drawing.Size(600, 536);
        this._gridData.TabIndex = 2;
        // 
        // TableLayoutPanel2
        // 
        this._TableLayoutPanel2.ColumnCount = 3;
        this._TableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100.0F));
        this._TableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 140.0F));
        this._TableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 140.0F));
        this._TableLayoutPanel2.Controls.Add(this._lblRecordCount, 0, 0);
        this._TableLayoutPanel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this._TableLayoutPanel2.Location = new global::System.Drawing.Point(0, 576);
        this._TableLayoutPanel2.Margin = new global::System.Windows.Forms.Padding(0);
        this._TableLayoutPanel2.Name = "TableLayoutPanel2";
        this._TableLayoutPanel2.RowCount = 1;
        this._TableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100.0F));
        this._TableLayoutPanel2.Size = new global::System.Drawing.Size(600, 24);
        this._TableLayoutPanel2.TabIndex = 3;
        // 
        // lblRecordCount
        // 
        this._lblRecordCount.AutoSize = false;
        this._lblRecordCount.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this._lblRecordCount.Font = new global::System.Drawing.Font("Arial", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
        this._lblRecordCount.Location = new global::System.Drawing.Point(3, 3);
        this._lblRecordCount.Name = "lblRecordCount";
        this._lblRecordCount.Size = new global::System.Drawing.Size(314, 18);
        this._lblRecordCount.TabIndex = 3;
        this._lblRecordCount.Text = "0 Records";
        // 
        // ucPageCN
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
        this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this._TableLayoutPanel1);
        this.Name = "ucPageCN";
        this.Size = new global::System.Drawing.Size(600, 600);
        this._TableLayoutPanel1.ResumeLayout(false);
        this._TableLayoutPanel3.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)this._lblHeader).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)this._gridData.MasterTemplate).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)this._gridData).EndInit();
        this._TableLayoutPanel2.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)this._lblRecordCount).EndInit();
        this.ResumeLayout(false);
    }

    [System.Runtime.CompilerServices.AccessedThroughProperty("TableLayoutPanel1")]
    private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;

    [System.Runtime.CompilerServices.AccessedThroughProperty("gridData")]
    private Telerik.WinControls.UI.RadGridView _gridData;

    [System.Runtime.CompilerServices.AccessedThroughProperty("TableLayoutPanel2")]
    private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel2;

    [System.Runtime.CompilerServices.AccessedThroughProperty("TableLayoutPanel3")]
    private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel3;

    [System.Runtime.CompilerServices.AccessedThroughProperty("lblHeader")]
    private Telerik.WinControls.UI.RadLabel _lblHeader;

    [System.Runtime.CompilerServices.AccessedThroughProperty("lblRecordCount")]
    private Telerik.WinControls.UI.RadLabel _lblRecordCount;

    internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
    {
        get
        {
            return _TableLayoutPanel1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _TableLayoutPanel1 = value;
        }
    }

    internal virtual Telerik.WinControls.UI.RadGridView gridData
    {
        get
        {
            return _gridData;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            var cellDoubleClickHandler = new Telerik.WinControls.UI.GridViewCellEventHandler(GridData_CellDoubleClick);
            var selectionChangedHandler = new System.EventHandler(GridData_SelectionChanged);
            var sizeChangedHandler = new System.EventHandler(GridData_SizeChanged);
            var cellEditorInitializedHandler = new Telerik.WinControls.UI.GridViewCellEventHandler(gridData_CellEditorInitialized);
            var cellEndEditHandler = new Telerik.WinControls.UI.GridViewCellEventHandler(gridData_CellEndEdit);
            var cellValidatingHandler = new Telerik.WinControls.UI.CellValidatingEventHandler(gridData_CellValidating);
            var cellValueChangedHandler = new Telerik.WinControls.UI.GridViewCellEventHandler(gridData_CellValueChanged);
            var viewCellFormattingHandler = new Telerik.WinControls.UI.CellFormattingEventHandler(GridData_ViewCellFormatting);
            var viewRowFormattingHandler = new Telerik.WinControls.UI.RowFormattingEventHandler(GridData_ViewRowFormatting);
            var filterChangedHandler = new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(GridData_FilterChanged);
            var columnChooserCreatedHandler = new Telerik.WinControls.UI.ColumnChooserCreatedEventHandler(gridData_ColumnChooserCreated);
            var columnChooserItemElementCreatingHandler = new Telerik.WinControls.UI.ColumnChooserItemElementCreatingEventHandler(gridData_ColumnChooserItemElementCreating);
            var toolTipTextNeededHandler = new Telerik.WinControls.ToolTipTextNeededEventHandler(gridData_ToolTipTextNeeded);
            var contextMenuOpeningHandler = new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(GridData_ContextMenuOpening);
            var mouseDownHandler = new System.Windows.Forms.MouseEventHandler(GridData_MouseDown);

            var argControl = this._gridData;
            if (!(argControl is null))
            {
                argControl.CellDoubleClick -= cellDoubleClickHandler;
                argControl.SelectionChanged -= selectionChangedHandler;
                argControl.SizeChanged -= sizeChangedHandler;
                argControl.CellEditorInitialized -= cellEditorInitializedHandler;
                argControl.CellEndEdit -= cellEndEditHandler;
                argControl.CellValidating -= cellValidatingHandler;
                argControl.CellValueChanged -= cellValueChangedHandler;
                argControl.ViewCellFormatting -= viewCellFormattingHandler;
                argControl.ViewRowFormatting -= viewRowFormattingHandler;
                argControl.FilterChanged -= filterChangedHandler;
                argControl.ColumnChooserCreated -= columnChooserCreatedHandler;
                argControl.ColumnChooserItemElementCreating -= columnChooserItemElementCreatingHandler;
                argControl.ToolTipTextNeeded -= toolTipTextNeededHandler;
                argControl.ContextMenuOpening -= contextMenuOpeningHandler;
                argControl.MouseDown -= mouseDownHandler;
            }

            _gridData = value;
            argControl = this._gridData;
            if (!(argControl is null))
            {
                argControl.CellDoubleClick += cellDoubleClickHandler;
                argControl.SelectionChanged += selectionChangedHandler;
                argControl.SizeChanged += sizeChangedHandler;
                argControl.CellEditorInitialized += cellEditorInitializedHandler;
                argControl.CellEndEdit += cellEndEditHandler;
                argControl.CellValidating += cellValidatingHandler;
                argControl.CellValueChanged += cellValueChangedHandler;
                argControl.ViewCellFormatting += viewCellFormattingHandler;
                argControl.ViewRowFormatting += viewRowFormattingHandler;
                argControl.FilterChanged += filterChangedHandler;
                argControl.ColumnChooserCreated += columnChooserCreatedHandler;
                argControl.ColumnChooserItemElementCreating += columnChooserItemElementCreatingHandler;
                argControl.ToolTipTextNeeded += toolTipTextNeededHandler;
                argControl.ContextMenuOpening += contextMenuOpeningHandler;
                argControl.MouseDown += mouseDownHandler;
            }
        }
    }

    internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel2
    {
        get
        {
            return _TableLayoutPanel2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _TableLayoutPanel2 = value;
        }
    }

    internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel3
    {
        get
        {
            return _TableLayoutPanel3;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _TableLayoutPanel3 = value;
        }
    }

    internal virtual Telerik.WinControls.UI.RadLabel lblHeader
    {
        get
        {
            return _lblHeader;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _lblHeader = value;
        }
    }

    internal virtual Telerik.WinControls.UI.RadLabel lblRecordCount
    {
        get
        {
            return _lblRecordCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _lblRecordCount = value;
        }
    }
}
