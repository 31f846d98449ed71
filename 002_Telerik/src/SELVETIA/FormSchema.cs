/*
 * A Telerik window that lists the database's tables in a drop-down and shows the schema of the
 * chosen table in a grid. On Load it paints the header and calls LoadTables, which fetches the
 * table list through GetDataTable("sp_Tables"), binds it to cboTables sorted by TableName, and
 * then styles the grid's columns. Each change of selection in cboTables runs LoadGrid, which asks
 * GetTableSchema for the schema of the selected table name and binds the result to gridData.
 * FormatGridColumns reaches columns by the fixed positions in GridFields, so the schema table must
 * present its columns in that order. Errors in column formatting and grid loading are logged, not
 * rethrown.
 */
namespace SELVETIA;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BitFactory;
using BitFactory.Logging;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

[DesignerGenerated()]
public class FormSchema : RadForm
{
	private IContainer components;

	[DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
		// The finally block makes sure the base form is disposed even if disposing the designer
		// components throws.
		try
		{
			if (disposing && components is not null)
				components.Dispose();
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Builds the layout in four stacked rows: a 40-pixel header label, a 28-pixel strip holding
	/// the "Select Table" label and the drop-down, the grid filling the rest, and an empty 28-pixel
	/// bottom row. Each SuspendLayout and BeginInit is paired with a ResumeLayout or EndInit at the
	/// end, so settings are applied as one batch.
	/// </summary>
	[DebuggerStepThrough()]
	private void InitializeComponent()
	{
		var tableViewDefinition = new TableViewDefinition();
		this.TableLayoutPanel1 = new TableLayoutPanel();
		this.lblHeader = new RadLabel();
		this.TableLayoutPanel2 = new TableLayoutPanel();
		this.RadLabel1 = new RadLabel();
		this.cboTables = new RadDropDownList();
		this.gridData = new RadGridView();
		this.TableLayoutPanel1.SuspendLayout();
		((ISupportInitialize)this.lblHeader).BeginInit();
		this.TableLayoutPanel2.SuspendLayout();
		((ISupportInitialize)this.RadLabel1).BeginInit();
		((ISupportInitialize)this.cboTables).BeginInit();
		((ISupportInitialize)this.gridData).BeginInit();
		((ISupportInitialize)this.gridData.MasterTemplate).BeginInit();
		((ISupportInitialize)this).BeginInit();
		this.SuspendLayout();
		// 
		// TableLayoutPanel1
		// 
		this.TableLayoutPanel1.ColumnCount = 1;
		this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
		this.TableLayoutPanel1.Controls.Add(this.lblHeader, 0, 0);
		this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel2, 0, 1);
		this.TableLayoutPanel1.Controls.Add(this.gridData, 0, 2);
		this.TableLayoutPanel1.Dock = DockStyle.Fill;
		this.TableLayoutPanel1.Location = new Point(0, 0);
		this.TableLayoutPanel1.Name = "TableLayoutPanel1";
		this.TableLayoutPanel1.RowCount = 4;
		this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40.0f));
		this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28.0f));
		this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));
		this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28.0f));
		this.TableLayoutPanel1.Size = new Size(1696, 634);
		this.TableLayoutPanel1.TabIndex = 0;
		// 
		// lblHeader
		// 
		this.lblHeader.AutoSize = false;
		this.lblHeader.Dock = DockStyle.Fill;
		this.lblHeader.Location = new Point(3, 3);
		this.lblHeader.Name = "lblHeader";
		this.lblHeader.Size = new Size(1690, 34);
		this.lblHeader.TabIndex = 0;
		// 
		// TableLayoutPanel2
		// 
		this.TableLayoutPanel2.ColumnCount = 3;
		this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120.0f));
		this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 400.0f));
		this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
		this.TableLayoutPanel2.Controls.Add(this.RadLabel1, 0, 0);
		this.TableLayoutPanel2.Controls.Add(this.cboTables, 1, 0);
		this.TableLayoutPanel2.Dock = DockStyle.Fill;
		this.TableLayoutPanel2.Location = new Point(0, 40);
		this.TableLayoutPanel2.Margin = new Padding(0);
		this.TableLayoutPanel2.Name = "TableLayoutPanel2";
		this.TableLayoutPanel2.RowCount = 1;
		this.TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));
		this.TableLayoutPanel2.Size = new Size(1696, 28);
		this.TableLayoutPanel2.TabIndex = 1;
		// 
		// RadLabel1
		// 
		this.RadLabel1.AutoSize = false;
		this.RadLabel1.Dock = DockStyle.Fill;
		this.RadLabel1.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.RadLabel1.Location = new Point(0, 0);
		this.RadLabel1.Margin = new Padding(0);
		this.RadLabel1.Name = "RadLabel1";
		this.RadLabel1.Size = new Size(120, 28);
		this.RadLabel1.TabIndex = 0;
		this.RadLabel1.Text = "Select Table";
		// 
		// cboTables
		// 
		this.cboTables.Dock = DockStyle.Fill;
		this.cboTables.DropDownAnimationEnabled = false;
		this.cboTables.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.cboTables.Location = new Point(120, 0);
		this.cboTables.Margin = new Padding(0);
		this.cboTables.Name = "cboTables";
		this.cboTables.Size = new Size(400, 25);
		this.cboTables.TabIndex = 1;
		// 
		// gridData
		// 
		this.gridData.Dock = DockStyle.Fill;
		this.gridData.Location = new Point(3, 71);
		this.gridData.MasterTemplate.ViewDefinition = tableViewDefinition;
		this.gridData.Name = "gridData";
		this.gridData.Size = new Size(1690, 532);
		this.gridData.TabIndex = 2;
		// 
		// FormSchema
		// 
		this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(1696, 634);
		this.Controls.Add(this.TableLayoutPanel1);
		this.Name = "FormSchema";
		this.RootElement.ApplyShapeToControl = true;
		this.Text = "Form Schema";
		this.TableLayoutPanel1.ResumeLayout(false);
		((ISupportInitialize)this.lblHeader).EndInit();
		this.TableLayoutPanel2.ResumeLayout(false);
		this.TableLayoutPanel2.PerformLayout();
		((ISupportInitialize)this.RadLabel1).EndInit();
		((ISupportInitialize)this.cboTables).EndInit();
		((ISupportInitialize)this.gridData.MasterTemplate).EndInit();
		((ISupportInitialize)this.gridData).EndInit();
		((ISupportInitialize)this).EndInit();
		this.ResumeLayout(false);
	}

	internal virtual TableLayoutPanel TableLayoutPanel1
	{
		get => this._TableLayoutPanel1;

		// Synchronized locks on the form instance, so two threads cannot replace the control at
		// once.
		[MethodImpl(MethodImplOptions.Synchronized)]
		set => this._TableLayoutPanel1 = value;
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("TableLayoutPanel1")]
	private TableLayoutPanel _TableLayoutPanel1;
	internal virtual RadLabel lblHeader
	{
		get => this._lblHeader;

		[MethodImpl(MethodImplOptions.Synchronized)]
		set => this._lblHeader = value;
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("lblHeader")]
	private RadLabel _lblHeader;
	internal virtual TableLayoutPanel TableLayoutPanel2
	{
		get => this._TableLayoutPanel2;

		[MethodImpl(MethodImplOptions.Synchronized)]
		set => this._TableLayoutPanel2 = value;
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("TableLayoutPanel2")]
	private TableLayoutPanel _TableLayoutPanel2;
	internal virtual RadLabel RadLabel1
	{
		get => this._RadLabel1;

		[MethodImpl(MethodImplOptions.Synchronized)]
		set => this._RadLabel1 = value;
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("RadLabel1")]
	private RadLabel _RadLabel1;
	internal virtual RadDropDownList cboTables
	{
		get => this._cboTables;

		// Replacing the drop-down moves both event subscriptions from the old control to the new
		// one. Removing with a fresh delegate works because delegates for the same method on the
		// same instance compare equal.
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			var evControlHandler = new VisualListItemFormattingEventHandler(this.cboTables_VisualListItemFormatting);
			var evControlHandler1 = new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboTables_SelectedIndexChanged);
			// The first assignment from InitializeComponent finds no earlier control, so there is
			// nothing to unhook.
			if (this._cboTables != null)
			{
				this._cboTables.VisualListItemFormatting -= evControlHandler;
				this._cboTables.SelectedIndexChanged -= evControlHandler1;
			}

			this._cboTables = value;
			if (this._cboTables != null)
			{
				this._cboTables.VisualListItemFormatting += evControlHandler;
				this._cboTables.SelectedIndexChanged += evControlHandler1;
			}
		}
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("cboTables")]
	private RadDropDownList _cboTables;
	internal virtual RadGridView gridData
	{
		get => this._gridData;

		// Same hook-and-unhook pattern as cboTables, for the row formatting event alone.
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			var evControlHandler = new RowFormattingEventHandler(this.gridData_ViewRowFormatting);
			if (this._gridData != null)
			{
				this._gridData.ViewRowFormatting -= evControlHandler;
			}

			this._gridData = value;
			if (this._gridData != null)
			{
				this._gridData.ViewRowFormatting += evControlHandler;
			}
		}
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("gridData")]
	private RadGridView _gridData;

	/// <summary>
	/// Header captions for the sixteen grid columns, one field for each GridFields member. Each
	/// caption holds a CR LF pair, so it is shown on two lines, for example "Numeric" over
	/// "Precision".
	/// </summary>
	private string ColumnHeader_ColumName;
	private string ColumnHeader_ColumnOrdinal;
	private string ColumnHeader_ColumnSize;
	private string ColumnHeader_NumericPrecision;
	private string ColumnHeader_NumericScale;
	private string ColumnHeader_DataType;
	private string ColumnHeader_ProviderType;
	private string ColumnHeader_IsLong;
	private string ColumnHeader_AllowDBNull;
	private string ColumnHeader_IsReadOnly;
	private string ColumnHeader_IsRowVersion;
	private string ColumnHeader_IsAutoIncrement;
	private string ColumnHeader_BaseSchemaName;
	private string ColumnHeader_BaseCategoryName;
	private string ColumnHeader_BaseTableName;
	private string ColumnHeader_BaseColumnName;

	/// <summary>
	/// Zero-based positions of the columns in the schema table that LoadGrid binds.
	/// FormatGridColumns indexes gridData.Columns with these values, so they must follow the column
	/// order of that table.
	/// </summary>
	public enum GridFields
	{
		ColumName = 0,
		ColumnOrdinal = 1,
		ColumnSize = 2,
		NumericPrecision = 3,
		NumericScale = 4,
		DataType = 5,
		ProviderType = 6,
		IsLong = 7,
		AllowDBNull = 8,
		IsReadOnly = 9,
		IsRowVersion = 10,
		IsAutoIncrement = 11,
		BaseSchemaName = 12,
		BaseCategoryName = 13,
		BaseTableName = 14,
		BaseColumnName = 15,
	}

	public FormSchema()
	{
		// The Load handler is attached before InitializeComponent runs, and the captions are set
		// here, so both are ready before the form is shown.
		this.Load += this.FormSchema_Load;
		this.ColumnHeader_ColumName = "Colum" + '\r' + '\n' + "Name";
		this.ColumnHeader_ColumnOrdinal = "Column" + '\r' + '\n' + "Ordinal";
		this.ColumnHeader_ColumnSize = "Column" + '\r' + '\n' + "Size";
		this.ColumnHeader_NumericPrecision = "Numeric" + '\r' + '\n' + "Precision";
		this.ColumnHeader_NumericScale = "Numeric" + '\r' + '\n' + "Scale";
		this.ColumnHeader_DataType = "Data" + '\r' + '\n' + "Type";
		this.ColumnHeader_ProviderType = "Provider" + '\r' + '\n' + "Type";
		this.ColumnHeader_IsLong = "Is" + '\r' + '\n' + "Long";
		this.ColumnHeader_AllowDBNull = "Allow" + '\r' + '\n' + "DBNull";
		this.ColumnHeader_IsReadOnly = "Is" + '\r' + '\n' + "ReadOnly";
		this.ColumnHeader_IsRowVersion = "Is" + '\r' + '\n' + "RowVersion";
		this.ColumnHeader_IsAutoIncrement = "Is" + '\r' + '\n' + "AutoIncrement";
		this.ColumnHeader_BaseSchemaName = "Base" + '\r' + '\n' + "SchemaName";
		this.ColumnHeader_BaseCategoryName = "Base" + '\r' + '\n' + "CategoryName";
		this.ColumnHeader_BaseTableName = "Base" + '\r' + '\n' + "TableName";
		this.ColumnHeader_BaseColumnName = "Base" + '\r' + '\n' + "ColumnName";

		// This call is required by the Windows Form Designer.
		this.InitializeComponent();
	}

	/// <summary>
	/// Applies a fixed style to each of the sixteen columns by position. Every column is read-only,
	/// filterable, reorderable, unwrapped and listed in the column chooser. Columns 0 to 11 are
	/// visible, and the four base-name columns (12 to 15) start hidden but can be brought back
	/// through the chooser. If the grid has fewer than sixteen columns, the indexer throws and the
	/// catch only logs it. Columns styled before the failure keep their settings, and the later
	/// ones keep their defaults.
	/// </summary>
	private void FormatGridColumns()
	{
		try
		{
			var gridCols = this.gridData.Columns;

			var col0 = gridCols[(int)GridFields.ColumName];
			col0.IsVisible = true;
			col0.HeaderText = this.ColumnHeader_ColumName;
			col0.HeaderTextAlignment = ContentAlignment.MiddleLeft;
			col0.VisibleInColumnChooser = true;
			// The name column gets the widest minimum, 380 pixels, and no maximum. The others are
			// held to narrow ranges such as 80 to 100.
			col0.MinWidth = 380;
			col0.AllowFiltering = true;
			col0.AllowReorder = true;
			col0.HeaderImage = null;
			col0.ImageLayout = ImageLayout.None;
			col0.TextImageRelation = TextImageRelation.ImageBeforeText;
			col0.ReadOnly = true;
			col0.WrapText = false;
			col0.VisibleInColumnChooser = true;
			col0.TextAlignment = ContentAlignment.MiddleLeft;
			col0 = null;

			var col1 = gridCols[(int)GridFields.ColumnOrdinal];
			col1.IsVisible = true;
			col1.HeaderText = this.ColumnHeader_ColumnOrdinal;
			col1.HeaderTextAlignment = ContentAlignment.MiddleRight;
			col1.VisibleInColumnChooser = true;
			col1.MinWidth = 80;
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

			var col2 = gridCols[(int)GridFields.ColumnSize];
			col2.IsVisible = true;
			col2.HeaderText = this.ColumnHeader_ColumnSize;
			col2.HeaderTextAlignment = ContentAlignment.MiddleRight;
			col2.VisibleInColumnChooser = true;
			col2.MinWidth = 80;
			col2.MaxWidth = 100;
			col2.AllowFiltering = true;
			col2.AllowReorder = true;
			col2.HeaderImage = null;
			col2.ImageLayout = ImageLayout.None;
			col2.TextImageRelation = TextImageRelation.ImageBeforeText;
			col2.ReadOnly = true;
			col2.WrapText = false;
			col2.VisibleInColumnChooser = true;
			col2.TextAlignment = ContentAlignment.MiddleRight;
			col2 = null;

			var col3 = gridCols[(int)GridFields.NumericPrecision];
			col3.IsVisible = true;
			col3.HeaderText = this.ColumnHeader_NumericPrecision;
			col3.HeaderTextAlignment = ContentAlignment.MiddleRight;
			col3.VisibleInColumnChooser = true;
			col3.MinWidth = 80;
			col3.MaxWidth = 100;
			col3.AllowFiltering = true;
			col3.AllowReorder = true;
			col3.HeaderImage = null;
			col3.ImageLayout = ImageLayout.None;
			col3.TextImageRelation = TextImageRelation.ImageBeforeText;
			col3.ReadOnly = true;
			col3.WrapText = false;
			col3.VisibleInColumnChooser = true;
			col3.TextAlignment = ContentAlignment.MiddleRight;
			col3 = null;

			var col4 = gridCols[(int)GridFields.NumericScale];
			col4.IsVisible = true;
			col4.HeaderText = this.ColumnHeader_NumericScale;
			col4.HeaderTextAlignment = ContentAlignment.MiddleRight;
			col4.VisibleInColumnChooser = true;
			col4.MinWidth = 80;
			col4.MaxWidth = 100;
			col4.AllowFiltering = true;
			col4.AllowReorder = true;
			col4.HeaderImage = null;
			col4.ImageLayout = ImageLayout.None;
			col4.TextImageRelation = TextImageRelation.ImageBeforeText;
			col4.ReadOnly = true;
			col4.WrapText = false;
			col4.VisibleInColumnChooser = true;
			col4.TextAlignment = ContentAlignment.MiddleRight;
			col4 = null;

			// The data type column is left-aligned and wider (180 to 250 pixels) because it holds
			// type names, not numbers.
			var col5 = gridCols[(int)GridFields.DataType];
			col5.IsVisible = true;
			col5.HeaderText = this.ColumnHeader_DataType;
			col5.HeaderTextAlignment = ContentAlignment.MiddleLeft;
			col5.VisibleInColumnChooser = true;
			col5.MinWidth = 180;
			col5.MaxWidth = 250;
			col5.AllowFiltering = true;
			col5.AllowReorder = true;
			col5.HeaderImage = null;
			col5.ImageLayout = ImageLayout.None;
			col5.TextImageRelation = TextImageRelation.ImageBeforeText;
			col5.ReadOnly = true;
			col5.WrapText = false;
			col5.VisibleInColumnChooser = true;
			col5.TextAlignment = ContentAlignment.MiddleLeft;
			col5 = null;

			var col6 = gridCols[(int)GridFields.ProviderType];
			col6.IsVisible = true;
			col6.HeaderText = this.ColumnHeader_ProviderType;
			col6.HeaderTextAlignment = ContentAlignment.MiddleRight;
			col6.VisibleInColumnChooser = true;
			col6.MinWidth = 50;
			col6.MaxWidth = 100;
			col6.AllowFiltering = true;
			col6.AllowReorder = true;
			col6.HeaderImage = null;
			col6.ImageLayout = ImageLayout.None;
			col6.TextImageRelation = TextImageRelation.ImageBeforeText;
			col6.ReadOnly = true;
			col6.WrapText = false;
			col6.VisibleInColumnChooser = true;
			col6.TextAlignment = ContentAlignment.MiddleRight;
			col6 = null;

			// Columns 7 to 11 hold yes/no schema flags, so both header and cell text are centered.
			var col7 = gridCols[(int)GridFields.IsLong];
			col7.IsVisible = true;
			col7.HeaderText = this.ColumnHeader_IsLong;
			col7.HeaderTextAlignment = ContentAlignment.MiddleCenter;
			col7.VisibleInColumnChooser = true;
			col7.MinWidth = 60;
			col7.MaxWidth = 100;
			col7.AllowFiltering = true;
			col7.AllowReorder = true;
			col7.HeaderImage = null;
			col7.ImageLayout = ImageLayout.None;
			col7.TextImageRelation = TextImageRelation.ImageBeforeText;
			col7.ReadOnly = true;
			col7.WrapText = false;
			col7.VisibleInColumnChooser = true;
			col7.TextAlignment = ContentAlignment.MiddleCenter;
			col7 = null;

			var col8 = gridCols[(int)GridFields.AllowDBNull];
			col8.IsVisible = true;
			col8.HeaderText = this.ColumnHeader_AllowDBNull;
			col8.HeaderTextAlignment = ContentAlignment.MiddleCenter;
			col8.VisibleInColumnChooser = true;
			col8.MinWidth = 60;
			col8.MaxWidth = 100;
			col8.AllowFiltering = true;
			col8.AllowReorder = true;
			col8.HeaderImage = null;
			col8.ImageLayout = ImageLayout.None;
			col8.TextImageRelation = TextImageRelation.ImageBeforeText;
			col8.ReadOnly = true;
			col8.WrapText = false;
			col8.VisibleInColumnChooser = true;
			col8.TextAlignment = ContentAlignment.MiddleCenter;
			col8 = null;


			var col9 = gridCols[(int)GridFields.IsReadOnly];
			col9.IsVisible = true;
			col9.HeaderText = this.ColumnHeader_IsReadOnly;
			col9.HeaderTextAlignment = ContentAlignment.MiddleCenter;
			col9.VisibleInColumnChooser = true;
			col9.MinWidth = 60;
			col9.MaxWidth = 100;
			col9.AllowFiltering = true;
			col9.AllowReorder = true;
			col9.HeaderImage = null;
			col9.ImageLayout = ImageLayout.None;
			col9.TextImageRelation = TextImageRelation.ImageBeforeText;
			col9.ReadOnly = true;
			col9.WrapText = false;
			col9.VisibleInColumnChooser = true;
			col9.TextAlignment = ContentAlignment.MiddleCenter;
			col9 = null;

			var col10 = gridCols[(int)GridFields.IsRowVersion];
			col10.IsVisible = true;
			col10.HeaderText = this.ColumnHeader_IsRowVersion;
			col10.HeaderTextAlignment = ContentAlignment.MiddleCenter;
			col10.VisibleInColumnChooser = true;
			col10.MinWidth = 60;
			col10.MaxWidth = 100;
			col10.AllowFiltering = true;
			col10.AllowReorder = true;
			col10.HeaderImage = null;
			col10.ImageLayout = ImageLayout.None;
			col10.TextImageRelation = TextImageRelation.ImageBeforeText;
			col10.ReadOnly = true;
			col10.WrapText = false;
			col10.VisibleInColumnChooser = true;
			col10.TextAlignment = ContentAlignment.MiddleCenter;
			col10 = null;

			var col11 = gridCols[(int)GridFields.IsAutoIncrement];
			col11.IsVisible = true;
			col11.HeaderText = this.ColumnHeader_IsAutoIncrement;
			col11.HeaderTextAlignment = ContentAlignment.MiddleCenter;
			col11.VisibleInColumnChooser = true;
			col11.MinWidth = 60;
			col11.MaxWidth = 100;
			col11.AllowFiltering = true;
			col11.AllowReorder = true;
			col11.HeaderImage = null;
			col11.ImageLayout = ImageLayout.None;
			col11.TextImageRelation = TextImageRelation.ImageBeforeText;
			col11.ReadOnly = true;
			col11.WrapText = false;
			col11.VisibleInColumnChooser = true;
			col11.TextAlignment = ContentAlignment.MiddleCenter;
			col11 = null;

			// The base-name columns are hidden at first and allow up to 600 pixels each when
			// shown.
			var col12 = gridCols[(int)GridFields.BaseSchemaName];
			col12.IsVisible = false;
			col12.HeaderText = this.ColumnHeader_BaseSchemaName;
			col12.HeaderTextAlignment = ContentAlignment.MiddleLeft;
			col12.VisibleInColumnChooser = true;
			col12.MinWidth = 80;
			col12.MaxWidth = 600;
			col12.AllowFiltering = true;
			col12.AllowReorder = true;
			col12.HeaderImage = null;
			col12.ImageLayout = ImageLayout.None;
			col12.TextImageRelation = TextImageRelation.ImageBeforeText;
			col12.ReadOnly = true;
			col12.WrapText = false;
			col12.VisibleInColumnChooser = true;
			col12.TextAlignment = ContentAlignment.MiddleLeft;
			col12 = null;

			var col13 = gridCols[(int)GridFields.BaseCategoryName];
			col13.IsVisible = false;
			col13.HeaderText = this.ColumnHeader_BaseCategoryName;
			col13.HeaderTextAlignment = ContentAlignment.MiddleLeft;
			col13.VisibleInColumnChooser = true;
			col13.MinWidth = 80;
			col13.MaxWidth = 600;
			col13.AllowFiltering = true;
			col13.AllowReorder = true;
			col13.HeaderImage = null;
			col13.ImageLayout = ImageLayout.None;
			col13.TextImageRelation = TextImageRelation.ImageBeforeText;
			col13.ReadOnly = true;
			col13.WrapText = false;
			col13.VisibleInColumnChooser = true;
			col13.TextAlignment = ContentAlignment.MiddleLeft;
			col13 = null;

			// This column sets neither header nor text alignment, so both keep the grid's
			// defaults.
			var col14 = gridCols[(int)GridFields.BaseTableName];
			col14.IsVisible = false;
			col14.HeaderText = this.ColumnHeader_BaseTableName;
			col14.VisibleInColumnChooser = true;
			col14.MinWidth = 80;
			col14.MaxWidth = 600;
			col14.AllowFiltering = true;
			col14.AllowReorder = true;
			col14.HeaderImage = null;
			col14.ImageLayout = ImageLayout.None;
			col14.TextImageRelation = TextImageRelation.ImageBeforeText;
			col14.ReadOnly = true;
			col14.WrapText = false;
			col14.VisibleInColumnChooser = true;
			col14 = null;

			var col15 = gridCols[(int)GridFields.BaseColumnName];
			col15.IsVisible = false;
			col15.HeaderText = this.ColumnHeader_BaseColumnName;
			col15.HeaderTextAlignment = ContentAlignment.MiddleLeft;
			col15.VisibleInColumnChooser = true;
			col15.MinWidth = 80;
			col15.MaxWidth = 600;
			col15.AllowFiltering = true;
			col15.AllowReorder = true;
			col15.HeaderImage = null;
			col15.ImageLayout = ImageLayout.None;
			col15.TextImageRelation = TextImageRelation.ImageBeforeText;
			col15.ReadOnly = true;
			col15.WrapText = false;
			col15.VisibleInColumnChooser = true;
			col15.TextAlignment = ContentAlignment.MiddleLeft;
			col15 = null;

			gridCols = null;

			// Runs after the per-column settings, with Fill as the auto-size mode. Under Fill, the
			// MinWidth and MaxWidth values above set the limits within which the columns stretch.
			modTelerikHelper.SetGridProperties(this.gridData, Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill, false, false);

			// Processes pending window messages so the restyled grid can repaint before the method
			// returns.
			System.Windows.Forms.Application.DoEvents();

		}
		catch (Exception ex)
		{
			// The log entry holds the method signature followed by the full exception text on a
			// new line.
			modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
		}
	}

	private void FormSchema_Load(object sender, EventArgs e)
	{
		// The header text uses Telerik's HTML-like markup to draw white 18-point Arial on the
		// form's header colour.
		this.lblHeader.BackColor = modUI.FormHeaderRGB();
		this.lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>" + "Schema Viewer" + "</span><span></html>";
		this.LoadTables();
	}

	/// <summary>
	/// The sort is set on the DefaultView of the DataTable. Binding a DataTable shows that view, so
	/// the drop-down lists table names in ascending order. Column formatting runs only here, once
	/// per Load, after the drop-down has been bound.
	/// </summary>
	private void LoadTables()
	{
		var tb = modClassInitization.oBELNELIXHelper.oBELNELIX.GetDataTable("sp_Tables");
		var dv = tb.DefaultView;
		dv.Sort = "TableName asc";
		var ctl = this.cboTables;
		// Both the value and the display member are the TableName column, so the drop-down's Text
		// is the table name that LoadGrid passes on.
		ctl.ValueMember = "TableName";
		ctl.DisplayMember = "TableName";
		ctl.DataSource = tb;
		ctl = null;
		this.FormatGridColumns();
	}

	/// <summary>
	/// Telerik raises this each time a drop-down item is drawn, so the font is set again on every
	/// pass and not stored once.
	/// </summary>
	private void cboTables_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
	{
		args.VisualItem.Font = modTelerikHelper.FontSegio11;
	}

	/// <summary>
	/// Each change of position reloads the grid for the newly selected table.
	/// </summary>
	private void cboTables_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
	{
		this.LoadGrid();
	}

	/// <summary>
	/// Like the drop-down items, every grid row element gets the same font each time it is
	/// formatted.
	/// </summary>
	private void gridData_ViewRowFormatting(object sender, RowFormattingEventArgs e)
	{
		e.RowElement.Font = modTelerikHelper.FontSegio11;
	}


	/// <summary>
	/// Public, so other code can refresh the grid for the table currently named in the drop-down.
	/// It reads cboTables.Text, the displayed TableName, and replaces the grid's whole data source
	/// with the schema returned for it. Any failure in the lookup or the binding is logged, and the
	/// grid keeps its previous contents.
	/// </summary>
	public void LoadGrid()
	{
		try
		{
			var tb = modClassInitization.oBELNELIXHelper.oBELNELIX.GetTableSchema(this.cboTables.Text);
			this.gridData.DataSource = tb;
		}
		catch (Exception ex)
		{
			modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
		}
	}
}
