#pragma warning disable 1591

#region Using directives

using System;

#endregion

namespace Telerik.WinControls.UI.Export
{
	#region Enums-CommonContracts

	/// <summary>
	/// Defines the behavior of RadGridView when RadListView is located in a column and the view is exported.
	/// </summary>
	public enum ChildViewExportMode
	{
		/// <summary>
		/// Each GridViewDataColumn located in a view pattern in the grid is populated with the first view pattern
		/// of each cell.
		/// </summary>
		ExportFirstView,

		/// <summary>
		/// Each GridViewDataColumn located in a view pattern in the grid is populated with 
		/// the currently active view pattern of each cell.
		/// </summary>
		ExportCurrentlyActiveView,

		/// <summary>
		/// Each GridViewDataColumn located in a view pattern in the grid is populated with 
		/// the selected view pattern of each cell.
		/// </summary>
		SelectViewToExport,

		/// <summary>
		/// Each GridViewDataColumn located in a view pattern in the grid exports each view pattern of each cell.
		/// </summary>
		ExportAllViews
	}

	/// <summary>
	/// Represents the delegate for the ChildViewExporting event.
	/// </summary>
	public delegate void ChildViewExportingEventHandler(object sender, ChildViewExportingEventArgs e);
#endregion

    #region Enums-Telerik.Export.HTML

    /// <summary>
    /// Named number and date formats for HTML cells; Custom means a format string supplied
    /// separately is used instead of one of the named formats.
    /// </summary>
    public enum DisplayFormatType
    {
        None,
        Text,
        Fixed,
        Standard,
        Percent,
        Scientific,
        GeneralDate,
        ShortDate,
        MediumDate,
        LongDate,
        ShortDateTime,
        LongDateTime,
        Currency,
        LongTime,
        MediumTime,
        ShortTime,
        Custom,
    }

    #endregion

    #region Enums-General

    /// <summary>
    /// Not CLS-compliant, so other .NET languages may not be able to use it.
    /// </summary>
    [CLSCompliant(false)]
    public enum ExcelMaxRows
    {
        /// <summary>
        /// Each value equals the row limit it names, so a member can be cast straight to int to get
        /// the maximum row count.
        /// </summary>
        _65536 = 65536,
        /// <summary>
        /// For example, (int)ExcelMaxRows._1048576 gives 1048576; a sheet with more rows than the
        /// chosen limit cannot hold all the data.
        /// </summary>
        _1048576 = 1048576
    }

    /// <summary>
    /// Kind of value a cell holds; UnresolvedValue marks a value whose kind could not be worked
    /// out.
    /// </summary>
    public enum ContentType
    {
        None,
        String,
        Number,
        DateTime,
        Boolean,
        UnresolvedValue
    }

    #endregion
}
#pragma warning restore 1591
