/*
 * Static helpers configure Telerik WinForms controls for the rest of the application: grids,
 * context menus, drop-down lists, list views, page views, split containers, the ribbon bar and the
 * shared message box. Callers pass a control, or the arguments of a formatting or context-menu
 * event, and each helper sets properties on it directly. Helpers return nothing except a created
 * menu item, a type test, a row index, a count or a dialog result. Many helpers wrap their work in
 * a try block that swallows every exception through ProjectData, so a step that throws leaves the
 * control partly configured and the caller gets no signal. Several ribbon helpers reach the main
 * form and its ribbon through MyProject.Forms.MainForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SELVETIA.My;
using Telerik.WinControls;
using Telerik.WinControls.Export;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export;

namespace SELVETIA
{
	/// <summary>
	/// As a VB standard module the class has only static members. The fonts below are created once
	/// and shared by every control they are assigned to, so a control's owner must not dispose
	/// them.
	/// </summary>
	[StandardModule]
	internal sealed class modTelerikHelper
	{
		/// <summary>
		/// All eight shared fonts are Arial, sized in points from 8.25 to 20. FontSegio11 is the
		/// font the helpers below give to context-menu items and drop-down lists.
		/// </summary>
		internal static Font FontSegio8Bold = new Font("Arial", 8.25f, FontStyle.Bold);

		internal static Font FontSegio8 = new Font("Arial", 8.25f, FontStyle.Regular);

		internal static Font FontSegio = new Font("Arial", 9.75f, FontStyle.Regular);

		internal static Font FontSegio11 = new Font("Arial", 11.25f, FontStyle.Regular);

		internal static Font FontSegio11Bold = new Font("Arial", 11.25f, FontStyle.Bold);

		internal static Font FontSegio12 = new Font("Arial", 12f, FontStyle.Regular);

		internal static Font FontSegio14 = new Font("Arial", 14.25f, FontStyle.Regular);

		internal static Font FontSegio20 = new Font("Arial", 20f, FontStyle.Regular);

		/// <summary>
		/// Appends a new item using FontSegio11 to the end of the menu and returns it, for example
		/// so the caller can attach a Click handler. If any step throws, the exception is swallowed
		/// and null is returned, so callers should check the result.
		/// </summary>
		public static RadMenuItem CreateContextMenu(RadContextMenu oRadContextMenu, string ContextMenuText, Image oImage)
		{
			RadMenuItem result = null;
			try
			{
				RadMenuItem radMenuItem = new RadMenuItem();
				radMenuItem.Text = ContextMenuText;
				radMenuItem.Font = modTelerikHelper.FontSegio11;
				radMenuItem.Image = oImage;
				oRadContextMenu.Items.Add(radMenuItem);
				result = radMenuItem;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Same as the three-argument overload, but when AddSeparatorAfter is true a separator is
		/// added right after the item, so the next item added appears below the line.
		/// </summary>
		public static RadMenuItem CreateContextMenu(RadContextMenu oRadContextMenu, string ContextMenuText, Image oImage, bool AddSeparatorAfter)
		{
			RadMenuItem result = null;
			try
			{
				RadMenuItem radMenuItem = new RadMenuItem();
				radMenuItem.Text = ContextMenuText;
				radMenuItem.Font = modTelerikHelper.FontSegio11;
				radMenuItem.Image = oImage;
				oRadContextMenu.Items.Add(radMenuItem);
				if (AddSeparatorAfter)
				{
					oRadContextMenu.Items.Add(new RadMenuSeparatorItem());
				}
				result = radMenuItem;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Same as the previous overload, except that the item takes oFont instead of FontSegio11.
		/// </summary>
		public static RadMenuItem CreateContextMenu(RadContextMenu oRadContextMenu, string ContextMenuText, Image oImage, bool AddSeparatorAfter, Font oFont)
		{
			RadMenuItem result = null;
			try
			{
				RadMenuItem radMenuItem = new RadMenuItem();
				radMenuItem.Text = ContextMenuText;
				radMenuItem.Font = oFont;
				radMenuItem.Image = oImage;
				oRadContextMenu.Items.Add(radMenuItem);
				if (AddSeparatorAfter)
				{
					oRadContextMenu.Items.Add(new RadMenuSeparatorItem());
				}
				result = radMenuItem;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Fills in and appends an item the caller already created, so the caller keeps its own
		/// reference and handlers. Unlike the CreateContextMenu overloads there is no try block, so
		/// a null menu or item throws to the caller.
		/// </summary>
		public static void CreateContextMenuOption(RadContextMenu oRadContextMenu, RadMenuItem oRadMenuItem, string MenuText, Font MenuFont, Image MenuImage, bool AddSeparatorAfter)
		{
			oRadMenuItem.Text = MenuText;
			oRadMenuItem.Font = MenuFont;
			oRadMenuItem.Image = MenuImage;
			oRadContextMenu.Items.Add(oRadMenuItem);
			if (AddSeparatorAfter)
			{
				oRadContextMenu.Items.Add(new RadMenuSeparatorItem());
			}
		}

		/// <summary>
		/// Hides every item of the grid's default context menu by collapsing it rather than
		/// removing it, so anything the caller adds afterwards is the only visible entry. Menus
		/// opened from the grid's search cell are left untouched.
		/// </summary>
		public static void RemoveContextMenuItems(ContextMenuOpeningEventArgs e)
		{
			if (!(e.ContextMenuProvider is GridSearchCellElement))
			{
				try
				{
					// An exception on one item ends the loop, and later items stay visible.
					for (int i = 0; i < e.ContextMenu.Items.Count; i = unchecked(i + 1))
					{
						e.ContextMenu.Items[i].Visibility = ElementVisibility.Collapsed;
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}
		}

		/// <summary>
		/// Colours a data cell during CellFormatting. Header cells go to the reset branch instead
		/// and keep the theme look. NumberOfColors = 1 gives a flat fill of BackColor rather than a
		/// gradient.
		/// </summary>
		public static void SetCellBackColor(CellFormattingEventArgs e, Color oForeColor, Color oBackColor)
		{
			if (!(e.CellElement is GridHeaderCellElement))
			{
				e.CellElement.DrawFill = true;
				e.CellElement.ForeColor = oForeColor;
				e.CellElement.NumberOfColors = 1;
				e.CellElement.BackColor = oBackColor;
			}
			else
			{
				modTelerikHelper.ReSetCellBackColor(e);
			}
		}

		/// <summary>
		/// Clears only the local values, so theme values show again. The grid reuses cell elements
		/// while scrolling, so a CellFormatting handler that colours some cells should call this
		/// for the others, or colours stay on recycled cells.
		/// </summary>
		public static void ReSetCellBackColor(CellFormattingEventArgs e)
		{
			e.CellElement.ResetValue(LightVisualElement.DrawBorderProperty, ValueResetFlags.Local);
			e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
			e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
			e.CellElement.ResetValue(LightVisualElement.NumberOfColorsProperty, ValueResetFlags.Local);
			e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
		}

		/// <summary>
		/// The three IsGrid...OnMouseDown helpers test the element under the mouse by type, so
		/// derived cell types also count. A null element returns false.
		/// </summary>
		public static bool IsGridHeaderCellElementOnMouseDown(RadElement ClickedElement)
		{
			bool result = false;
			if (ClickedElement is GridHeaderCellElement)
			{
				result = true;
			}
			return result;
		}

		public static bool IsGridDataCellElementOnMouseDown(RadElement ClickedElement)
		{
			bool result = false;
			if (ClickedElement is GridDataCellElement)
			{
				result = true;
			}
			return result;
		}

		public static bool IsGridFilterCellElementOnMouseDown(RadElement ClickedElement)
		{
			bool result = false;
			if (ClickedElement is GridFilterCellElement)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Puts a grid into read-only, full-row-select mode that fills its parent, with alternating
		/// row colours and no grouping, adding, deleting or editing. EnableFiltering also shows the
		/// filter row and makes the view apply filters. EnableExcelFiltering only adds header-cell
		/// filter buttons and can be combined with it.
		/// </summary>
		internal static void InitializeGridProperties(RadGridView oRadGridView, bool EnableFiltering = false, bool EnableExcelFiltering = false)
		{
			try
			{
				RadGridView radGridView = oRadGridView;
				radGridView.AutoSizeRows = true;
				radGridView.Dock = DockStyle.Fill;
				radGridView.ReadOnly = true;
				radGridView.AllowAddNewRow = false;
				radGridView.AllowDeleteRow = false;
				radGridView.AllowEditRow = false;
				radGridView.AutoScroll = true;
				radGridView.EnableFastScrolling = true;
				radGridView.SelectionMode = GridViewSelectionMode.FullRowSelect;
				radGridView.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
				radGridView.ShowNoDataText = false;
				radGridView.EnableAnalytics = false;
				radGridView.MasterTemplate.BestFitColumns();
				radGridView.EnableAlternatingRowColor = true;
				radGridView.EnableGrouping = false;
				if (EnableFiltering)
				{
					radGridView.EnableFiltering = true;
					radGridView.ShowFilteringRow = true;
					radGridView.MasterTemplate.EnableFiltering = true;
					radGridView.MasterTemplate.DataView.BypassFilter = false;
				}
				if (EnableExcelFiltering)
				{
					radGridView.ShowHeaderCellButtons = true;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		internal static void SelectFirstGridRow(RadGridView oRadGridView)
		{
			try
			{
				// VisualRows holds only the rows currently displayed, and the type test skips
				// header, filter and new-row elements. When the grid is scrolled, this picks the
				// first data row on screen rather than Rows[0]. An empty grid selects nothing.
				GridRowElement gridRowElement = oRadGridView.TableElement.VisualRows.Where((GridRowElement r) => r.RowInfo is GridViewDataRowInfo).FirstOrDefault();
				if (gridRowElement != null)
				{
					oRadGridView.GridNavigator.SelectRow(gridRowElement.RowInfo);
					// The same visual row selected above is made current and selected, even when
					// the grid is sorted or filtered.
					gridRowElement.RowInfo.IsCurrent = true;
					gridRowElement.RowInfo.IsSelected = true;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Switches between Fill and None so that columns shrink to fit only while they can. With
		/// visible widths 300 + 250 + 200 = 750 and a grid 700 wide, the mode becomes None and the
		/// grid scrolls horizontally; at 800 wide it becomes Fill. A grid with no columns is left
		/// as it is.
		/// </summary>
		internal static void GridSizeChanged(RadGridView oRadGridView)
		{
			if (oRadGridView.MasterTemplate.Columns.Count > 0)
			{
				int visibleColumnsWidth = 0;
				for (int i = 0; i < oRadGridView.MasterTemplate.Columns.Count; i = unchecked(i + 1))
				{
					if (oRadGridView.Columns[i].IsVisible)
					{
						visibleColumnsWidth = unchecked(visibleColumnsWidth + oRadGridView.Columns[i].Width);
					}
				}
				int width = oRadGridView.Width;
				if (visibleColumnsWidth > width)
				{
					oRadGridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.None;
				}
				else
				{
					oRadGridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
				}
			}
		}

		/// <summary>
		/// Treats rowIndex as 1-based: it makes Rows[rowIndex - 1] current and returns that 0-based
		/// index. When the index is out of range, the inner exception is swallowed and 0 is
		/// returned, so rowIndex 0 and rowIndex 1 both return 0.
		/// </summary>
		internal static int GridViewScrollToRow(RadGridView oGridView, int rowIndex)
		{
			int result = 0;
			try
			{
				Application.DoEvents();
				oGridView.SuspendLayout();
				oGridView.EnableFastScrolling = true;
				int rowsPerPage = oGridView.TableElement.RowsPerPage;
				if (oGridView.Rows.Count > rowsPerPage)
				{
					// Aims the scroll about half a page above the target so that the target sits
					// near the middle of the view. For example, rowsPerPage 20 and rowIndex 50
					// give ScrollToRow(50 - 20 + 10) = 40. Grids that fit on one page are not
					// scrolled.
					oGridView.TableElement.ScrollToRow(unchecked(rowIndex - rowsPerPage + rowsPerPage / 2));
				}
				try
				{
					oGridView.Rows[unchecked(rowIndex - 1)].IsCurrent = true;
					result = unchecked(rowIndex - 1);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
				oGridView.ResumeLayout();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			return result;
		}

		/// <summary>
		/// Searches column SearchColumn for the first cell whose value equals Val, using VB object
		/// equality with binary text comparison. It selects that row, scrolls it near mid-page and
		/// returns rowsBeforeMatch, which is the 0-based index of the match.
		/// </summary>
		public static int ScrollToRowByValue(RadGridView oGridView, object Val, int SearchColumn = 0)
		{
			int result = 0;
			try
			{
				Application.DoEvents();
				oGridView.SuspendLayout();
				int rowsBeforeMatch = 0;
				try
				{
					oGridView.EnableFastScrolling = true;
					int rowsPerPage = oGridView.TableElement.RowsPerPage;
					// This second SuspendLayout pairs with the ResumeLayout right after the loop.
					// The outer one pairs with the ResumeLayout after this try block.
					oGridView.SuspendLayout();
					int lastRowIndex = unchecked(oGridView.Rows.Count - 1);
					for (int i = 0; i <= lastRowIndex; i = unchecked(i + 1))
					{
						if (Operators.ConditionalCompareObjectEqual(oGridView.Rows[i].Cells[SearchColumn].Value, Val, false))
						{
							oGridView.Rows[i].IsCurrent = true;
							oGridView.Rows[i].IsSelected = true;
							break;
						}
						// rowsBeforeMatch counts the rows before the match. When nothing matches, it ends at
						// Rows.Count.
						rowsBeforeMatch = unchecked(rowsBeforeMatch + 1);
					}
					oGridView.ResumeLayout();
					if (oGridView.Rows.Count > rowsPerPage)
					{
						// Uses the same half-page offset as GridViewScrollToRow. A match at index
						// 35 with 20 rows per page scrolls to 35 - 20 + 10 = 25.
						oGridView.TableElement.ScrollToRow(unchecked(rowsBeforeMatch - rowsPerPage + rowsPerPage / 2));
					}
					try
					{
						// When no row matched, rowsBeforeMatch equals Rows.Count, so this throws and is
						// swallowed. The method then returns Rows.Count.
						oGridView.Rows[rowsBeforeMatch].IsCurrent = true;
						oGridView.Rows[rowsBeforeMatch].IsSelected = true;
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
				oGridView.ResumeLayout();
				result = rowsBeforeMatch;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
				Application.DoEvents();
			}
			return result;
		}

		/// <summary>
		/// Like SetCellBackColor, but sets GradientStyle to Solid instead of NumberOfColors. Pair
		/// it with ResetCellFormatting, which clears exactly these four properties. A cell that
		/// throws keeps its theme colours.
		/// </summary>
		internal static void SetCellElementColor(CellFormattingEventArgs e, Color BackColor, Color forecolor)
		{
			try
			{
				if (!(e.CellElement is GridHeaderCellElement))
				{
					e.CellElement.DrawFill = true;
					e.CellElement.GradientStyle = GradientStyles.Solid;
					e.CellElement.BackColor = BackColor;
					e.CellElement.ForeColor = forecolor;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Unlike ReSetCellBackColor, this leaves DrawBorder and NumberOfColors alone. DoEvents
		/// runs on every call, and CellFormatting fires for each visible cell, so messages are
		/// pumped once per formatted cell.
		/// </summary>
		internal static void ResetCellFormatting(CellFormattingEventArgs e)
		{
			e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
			e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
			e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
			e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
			Application.DoEvents();
		}

		/// <summary>
		/// Variant of InitializeGridProperties that takes the column sizing mode. EnableFiltering
		/// turns filtering on without setting the filter row. EnableExcelFiltering hides the filter
		/// row and shows header-cell buttons, so when both flags are set the buttons replace the
		/// row. The header row is then set to 100 pixels high and the view is refreshed so the
		/// changes appear at once.
		/// </summary>
		internal static void SetGridProperties(RadGridView oRadGridView, GridViewAutoSizeColumnsMode eColumnMode = GridViewAutoSizeColumnsMode.Fill, bool EnableFiltering = false, bool EnableExcelFiltering = false)
		{
			try
			{
				RadGridView radGridView = oRadGridView;
				radGridView.AutoSizeRows = true;
				radGridView.MasterTemplate.BestFitColumns();
				radGridView.EnableAnalytics = false;
				radGridView.AllowAddNewRow = false;
				radGridView.AllowDeleteRow = false;
				radGridView.AllowEditRow = false;
				radGridView.AutoScroll = true;
				radGridView.Dock = DockStyle.Fill;
				radGridView.EnableAlternatingRowColor = true;
				radGridView.EnableGrouping = false;
				radGridView.ReadOnly = true;
				radGridView.EnableFastScrolling = true;
				radGridView.SelectionMode = GridViewSelectionMode.FullRowSelect;
				radGridView.AutoSizeColumnsMode = eColumnMode;
				radGridView.ShowNoDataText = false;
				if (EnableFiltering)
				{
					radGridView.EnableFiltering = true;
					radGridView.MasterTemplate.EnableFiltering = true;
					radGridView.MasterTemplate.DataView.BypassFilter = false;
				}
				if (EnableExcelFiltering)
				{
					radGridView.ShowFilteringRow = false;
					radGridView.ShowHeaderCellButtons = true;
				}
				radGridView.MasterView.TableHeaderRow.Height = 100;
				radGridView.TableElement.UpdateView();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// ChildRows holds the rows left after the template's filtering. In a CollectionChanged
		/// handler this gives the count on show, for example 12 after a filter hides 88 of 100
		/// rows.
		/// </summary>
		internal static int GetFilteredRowsCount(GridViewCollectionChangedEventArgs e)
		{
			int count = e.GridViewTemplate.ChildRows.Count;
			return count;
		}

		/// <summary>
		/// Writes the grid to an .xlsx sheet named SheetName. The hidden options map 0 to
		/// ExportAlways, 1 to DoNotExport and 2 to ExportAsHidden; any other number leaves the
		/// exporter's own setting. With an empty ExcelFileName the user picks the path in a save
		/// dialog, and cancelling it ends the method without output. Errors are shown in a message
		/// box rather than thrown.
		/// </summary>
		public static void ExportGridToSpreadsheet(RadGridView oRadGridView, string SheetName, int HiddenColumnOption = 1, int HiddenRowOption = 1, bool OpenOnCompletion = true, string ExcelFileName = "")
		{
			try
			{
				// The grid gets a fresh BindingContext before export instead of the one it had
				// before.
				oRadGridView.BindingContext = new BindingContext();
				GridViewSpreadExport gridViewSpreadExport = new GridViewSpreadExport(oRadGridView);
				SpreadExportRenderer exportRenderer = new SpreadExportRenderer();
				switch (HiddenColumnOption)
				{
				case 0:
					gridViewSpreadExport.HiddenColumnOption = HiddenOption.ExportAlways;
					break;
				case 1:
					gridViewSpreadExport.HiddenColumnOption = HiddenOption.DoNotExport;
					break;
				case 2:
					gridViewSpreadExport.HiddenColumnOption = HiddenOption.ExportAsHidden;
					break;
				}
				switch (HiddenRowOption)
				{
				case 0:
					gridViewSpreadExport.HiddenRowOption = HiddenOption.ExportAlways;
					break;
				case 1:
					gridViewSpreadExport.HiddenRowOption = HiddenOption.DoNotExport;
					break;
				case 2:
					gridViewSpreadExport.HiddenRowOption = HiddenOption.ExportAsHidden;
					break;
				}
				gridViewSpreadExport.SheetName = SheetName;
				if (Operators.CompareString(ExcelFileName, "", false) == 0)
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					// ExcelFileName is empty on this branch, so the dialog opens with no suggested
					// name.
					saveFileDialog.FileName = ExcelFileName;
					saveFileDialog.DefaultExt = "xlsx";
					saveFileDialog.Filter = "Excel (*.xlsx)|*.xlsx";
					saveFileDialog.OverwritePrompt = true;
					saveFileDialog.CreatePrompt = true;
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						if (string.IsNullOrEmpty(saveFileDialog.FileName))
						{
							MessageBox.Show("Please enter a file name");
							return;
						}
						// Any existing file at the chosen path is deleted first, so the export
						// always writes a new file.
						if (System.IO.File.Exists(saveFileDialog.FileName))
						{
							System.IO.File.Delete(saveFileDialog.FileName);
						}
						gridViewSpreadExport.RunExport(saveFileDialog.FileName, exportRenderer);
						if (OpenOnCompletion)
						{
							// Process.Start on the path opens the file with the program registered
							// for .xlsx. When OpenOnCompletion is false, the file is only written.
							Process.Start(saveFileDialog.FileName);
						}
					}
				}
				else
				{
					if (System.IO.File.Exists(ExcelFileName))
					{
						System.IO.File.Delete(ExcelFileName);
					}
					gridViewSpreadExport.RunExport(ExcelFileName, exportRenderer);
					if (OpenOnCompletion)
					{
						Process.Start(ExcelFileName);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox(ex.Message);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Finds the label inside the shared RadMessageBox by its control name radLabel1. The font
		/// stays on that instance for later boxes. If no control has that name, the indexer yields
		/// null and this throws, because there is no try block.
		/// </summary>
		internal static void InitializeRadMessageBoxFont()
		{
			RadMessageBox.Instance.Controls["radLabel1"].Font = new Font("Arial", 9.75f, FontStyle.Regular);
		}

		/// <summary>
		/// The theme name applies to RadMessageBox as a whole, so every message box shown
		/// afterwards uses it.
		/// </summary>
		internal static void InitializeRadMessageBoxTheme()
		{
			FluentDarkTheme fluentDarkTheme = new FluentDarkTheme();
			RadMessageBox.SetThemeName(fluentDarkTheme.ThemeName);
		}

		/// <summary>
		/// Sizes the message label to the wrapped text before showing the box. The text is measured
		/// at msgWidth - 30 wide, HeightAdd is added, and the label is fixed at msgWidth + 30 by
		/// that height. For msgWidth 400, text 45 high and HeightAdd 20, the label becomes 430 by
		/// 65. Checked arithmetic throws OverflowException on extreme sizes, and nothing here
		/// catches it.
		/// </summary>
		internal static DialogResult ShowMessageBox(Form oFormName, string Title, string msgText, int msgWidth, int HeightAdd, MessageBoxButtons oMessageBoxButtons, RadMessageIcon oRadMessageIcon)
		{
			int labelPadding = 30;
			int height = System.Windows.Forms.TextRenderer.MeasureText(msgText, RadMessageBox.Instance.Font, new Size(checked(msgWidth - labelPadding), int.MaxValue), TextFormatFlags.WordBreak).Height;
			height = checked(height + HeightAdd);
			RadMessageBox.Instance.Controls["radLabel1"].Left = 0;
			RadMessageBox.Instance.Controls["radLabel1"].Top = 0;
			RadMessageBox.Instance.Controls["radLabel1"].MinimumSize = new Size(checked(msgWidth + labelPadding), height);
			RadMessageBox.Instance.Controls["radLabel1"].MaximumSize = new Size(checked(msgWidth + labelPadding), height);
			// Buttons are coloured by their position in the box. For most sets the first button
			// gets the header colour with white text; for AbortRetryIgnore the second button gets
			// it.
			switch (oMessageBoxButtons)
			{
			case MessageBoxButtons.OK:
				RadMessageBox.Instance.Controls["radButton1"].BackColor = modUI.ApplicatiopnHeaderRGB();
				RadMessageBox.Instance.Controls["radButton1"].ForeColor = Color.White;
				break;
			case MessageBoxButtons.OKCancel:
				RadMessageBox.Instance.Controls["radButton1"].BackColor = modUI.ApplicatiopnHeaderRGB();
				RadMessageBox.Instance.Controls["radButton1"].ForeColor = Color.White;
				RadMessageBox.Instance.Controls["radButton2"].BackColor = Color.LightGray;
				break;
			case MessageBoxButtons.AbortRetryIgnore:
				RadMessageBox.Instance.Controls["radButton1"].BackColor = Color.LightPink;
				RadMessageBox.Instance.Controls["radButton2"].BackColor = modUI.ApplicatiopnHeaderRGB();
				RadMessageBox.Instance.Controls["radButton2"].ForeColor = Color.White;
				RadMessageBox.Instance.Controls["radButton3"].BackColor = Color.LightGray;
				break;
			case MessageBoxButtons.YesNoCancel:
				RadMessageBox.Instance.Controls["radButton1"].BackColor = modUI.ApplicatiopnHeaderRGB();
				RadMessageBox.Instance.Controls["radButton1"].ForeColor = Color.White;
				RadMessageBox.Instance.Controls["radButton2"].BackColor = Color.LightPink;
				RadMessageBox.Instance.Controls["radButton3"].BackColor = Color.LightGray;
				break;
			case MessageBoxButtons.YesNo:
				RadMessageBox.Instance.Controls["radButton1"].BackColor = modUI.ApplicatiopnHeaderRGB();
				RadMessageBox.Instance.Controls["radButton1"].ForeColor = Color.White;
				RadMessageBox.Instance.Controls["radButton2"].BackColor =Color.LightPink;
				break;
			case MessageBoxButtons.RetryCancel:
				RadMessageBox.Instance.Controls["radButton1"].BackColor = modUI.ApplicatiopnHeaderRGB();
				RadMessageBox.Instance.Controls["radButton1"].ForeColor = Color.White;
				RadMessageBox.Instance.Controls["radButton2"].BackColor = Color.LightGray;
				break;
			}
			// oFormName is the owner of the modal box, and the user's choice is returned as is.
			DialogResult result = RadMessageBox.Show(oFormName, msgText, Title, oMessageBoxButtons, oRadMessageIcon);
			return result;
		}

		/// <summary>
		/// Fills in and shows a desktop alert with Arial 11 content text placed after the image and
		/// a solid background. A new Font is created on each call. DoEvents processes pending
		/// messages, such as the alert's first paint, before returning.
		/// </summary>
		public static void ShowAlert(RadDesktopAlert oRadDesktopAlert, string Title, string Message, Image ContentImage, bool ShowPinButton, bool ShowCloseButton, bool AutoClose, int AutoCloseDelay = 20)
		{
			try
			{
				oRadDesktopAlert.ContentImage = ContentImage;
				oRadDesktopAlert.Popup.AlertElement.ContentElement.Font = new Font("Arial", 11f, FontStyle.Regular);
				oRadDesktopAlert.Popup.AlertElement.ContentElement.TextImageRelation = TextImageRelation.ImageBeforeText;
				oRadDesktopAlert.Popup.AlertElement.GradientStyle = GradientStyles.Solid;
				oRadDesktopAlert.CaptionText = Title;
				oRadDesktopAlert.ContentText = Message;
				oRadDesktopAlert.FadeAnimationType = FadeAnimationType.FadeIn;
				oRadDesktopAlert.AutoSize = true;
				oRadDesktopAlert.Popup.ShowPinButton = ShowPinButton;
				oRadDesktopAlert.Popup.ShowCloseButton = ShowCloseButton;
				oRadDesktopAlert.Popup.AutoClose = AutoClose;
				oRadDesktopAlert.AutoCloseDelay = AutoCloseDelay;
				oRadDesktopAlert.Show();
				Application.DoEvents();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// DisplayMember becomes the shown Text and ValueMember the item's Value, both as plain
		/// strings rather than data-binding member names. Tag is kept as a string too.
		/// </summary>
		internal static void AddItemToDropDownList(RadDropDownList oCombo, string DisplayMember, string ValueMember, string Tag)
		{
			try
			{
				RadListDataItem radListDataItem = new RadListDataItem();
				radListDataItem.Value = ValueMember;
				radListDataItem.Text = DisplayMember;
				radListDataItem.Tag = Tag;
				oCombo.Items.Add(radListDataItem);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Widens the drop-down popup to fit the widest item text plus padding. Example: widest
		/// text 120 pixels gives widestItemWidth 130 and a popup width of 135.
		/// </summary>
		internal static void AdjustDropDownItemListWidth(RadDropDownList oCombo)
		{
			try
			{
				// With no items, widestItemWidth stays -1 and the popup width becomes 4.
				int widestItemWidth = -1;
				using (IEnumerator<RadListDataItem> enumerator = oCombo.Items.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						RadListDataItem current = enumerator.Current;
						int width = System.Windows.Forms.TextRenderer.MeasureText(current.Text, oCombo.Font).Width;
						if (widestItemWidth < width)
						{
							// The comparison uses the stored value, which already includes the 10
							// pixels. An item 125 wide therefore does not replace a widest value
							// of 130.
							widestItemWidth = checked(width + 10);
						}
					}
				}
				oCombo.DropDownListElement.Popup.Width = checked(widestItemWidth + 5);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Colours list-view items by the parity of their Tag: even tags get the alternating
		/// colours and odd tags are reset to the theme. Visual items are reused while scrolling, so
		/// the reset branch is needed. A null Tag converts to 0 and counts as even. A non-numeric
		/// Tag throws FormatException, which is not caught here.
		/// </summary>
		internal static void SetListViewAlternatingColor(ListViewVisualItemEventArgs e)
		{
			if (Convert.ToInt32(e.VisualItem.Tag) % 2 == 0)
			{
				e.VisualItem.NumberOfColors = 1;
				e.VisualItem.BackColor = modUI.ListViewAlternating();
				e.VisualItem.ForeColor = modUI.ListViewAlternatingForeColor();
				e.VisualItem.DrawFill = true;
			}
			else
			{
				e.VisualItem.ResetValue(LightVisualElement.NumberOfColorsProperty);
				e.VisualItem.ResetValue(VisualElement.BackColorProperty);
				e.VisualItem.ResetValue(VisualElement.ForeColorProperty);
				e.VisualItem.ResetValue(LightVisualElement.DrawFillProperty);
			}
		}

		/// <summary>
		/// On an empty list Items[0] throws, the exception is swallowed, and nothing scrolls.
		/// </summary>
		internal static void ScrollListViewToTop(RadListView oRadListView)
		{
			try
			{
				oRadListView.ListViewElement.ViewElement.Scroller.ScrollToItem(oRadListView.Items[0]);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// On an empty list the index is -1, which throws and is swallowed, so nothing scrolls.
		/// </summary>
		internal static void ScrollListViewToBottom(RadListView oRadListView)
		{
			try
			{
				oRadListView.ListViewElement.ViewElement.Scroller.ScrollToItem(oRadListView.Items[oRadListView.Items.Count - 1]);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Matches on the item's Value converted to text, not on its displayed Text, with a
		/// case-sensitive comparison. It scrolls only to the first match and does not change the
		/// selection. An item with a null Value throws inside the loop and ends the search.
		/// </summary>
		internal static void ScrollListViewToItem(RadListView oRadListView, string ItemText)
		{
			try
			{
				int num = unchecked(oRadListView.Items.Count - 1);
				for (int i = 0; i <= num; i = unchecked(i + 1))
				{
					if (Operators.CompareString(oRadListView.Items[i].Value.ToString(), ItemText, false) == 0)
					{
						oRadListView.ListViewElement.ViewElement.Scroller.ScrollToItem(oRadListView.Items[i]);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// When ScrollToEndOfRowOnAdd is true, the list scrolls to the last item in the collection,
		/// the one just added.
		/// </summary>
		internal static void AddListViewItem(RadListView oListView, string ItemString, bool ScrollToEndOfRowOnAdd)
		{
			oListView.Items.Add(new ListViewDataItem(ItemString));
			if (ScrollToEndOfRowOnAdd)
			{
				oListView.ListViewElement.ViewElement.Scroller.ScrollToItem(oListView.Items[unchecked(oListView.Items.Count - 1)]);
			}
		}

		/// <summary>
		/// Highlights one item by Tag. Every item's BackColor is first set to white so only one
		/// stays yellow. Then the first item whose Tag text equals ItemTag exactly is scrolled to,
		/// selected and coloured yellow. Lasso selection is switched on and stays on. An item with
		/// a null Tag throws and ends the search after the reset has already run.
		/// </summary>
		internal static void ScrollListViewToTag(RadListView oRadListView, string ItemTag)
		{
			try
			{
				int num = unchecked(oRadListView.Items.Count - 1);
				for (int i = 0; i <= num; i = unchecked(i + 1))
				{
					oRadListView.Items[i].BackColor = Color.White;
				}
				int num2 = unchecked(oRadListView.Items.Count - 1);
				for (int j = 0; j <= num2; j = unchecked(j + 1))
				{
					if (Operators.CompareString(oRadListView.Items[j].Tag.ToString(), ItemTag, false) == 0)
					{
						oRadListView.ListViewElement.ViewElement.Scroller.ScrollToItem(oRadListView.Items[j]);
						oRadListView.EnableLassoSelection = true;
						oRadListView.SelectedIndex = j;
						oRadListView.Items[j].BackColor = Color.Yellow;
						Application.DoEvents();
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Stores an integer Id as the item's Value, so ScrollListViewToItem finds Id 7 with the
		/// text "7". ScrollListViewToTag searches the string Tag instead.
		/// </summary>
		internal static void AddListViewItem(RadListView oListView, int Id, string ItemString, string Tag, bool ScrollToEndOfRowOnAdd)
		{
			ListViewDataItem listViewDataItem = new ListViewDataItem();
			listViewDataItem.Value = Id;
			listViewDataItem.Text = ItemString;
			listViewDataItem.Tag = Tag;
			oListView.Items.Add(listViewDataItem);
			if (ScrollToEndOfRowOnAdd)
			{
				oListView.ListViewElement.ViewElement.Scroller.ScrollToItem(oListView.Items[unchecked(oListView.Items.Count - 1)]);
			}
		}

		/// <summary>
		/// Collapses items the same way as RemoveContextMenuItems, but with no check for the search
		/// cell, so its menu is hidden too.
		/// </summary>
		internal static void RemoveContextMenuItemsFromGrid(ContextMenuOpeningEventArgs e)
		{
			try
			{
				for (int i = 0; i < e.ContextMenu.Items.Count; i = unchecked(i + 1))
				{
					e.ContextMenu.Items[i].Visibility = ElementVisibility.Collapsed;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Hides the whole tab strip. The as-cast needs the page view to be in strip mode; in any
		/// other mode it yields null and the next line throws to the caller.
		/// </summary>
		internal static void HidePageViewTabs(RadPageView oNavPageView)
		{
			RadPageViewStripElement radPageViewStripElement = oNavPageView.ViewElement as RadPageViewStripElement;
			radPageViewStripElement.ItemContainer.Visibility = ElementVisibility.Collapsed;
		}

		/// <summary>
		/// Collapses only the tab header of each page whose Name equals PageName exactly. The page
		/// stays in Pages. ShowSinglePageViewTabs makes the same headers visible again.
		/// </summary>
		internal static void CollapseSinglePageViewTabs(RadPageView oNavPageView, string PageName)
		{
			try
			{
				using (IEnumerator<RadPageViewPage> enumerator = oNavPageView.Pages.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						RadPageViewPage current = enumerator.Current;
						if (Operators.CompareString(current.Name, PageName, false) == 0)
						{
							current.Item.Visibility = ElementVisibility.Collapsed;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		internal static void ShowSinglePageViewTabs(RadPageView oNavPageView, string PageName)
		{
			try
			{
				using (IEnumerator<RadPageViewPage> enumerator = oNavPageView.Pages.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						RadPageViewPage current = enumerator.Current;
						if (Operators.CompareString(current.Name, PageName, false) == 0)
						{
							current.Item.Visibility = ElementVisibility.Visible;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Looks up the page by its name and makes it the selected page.
		/// </summary>
		internal static void SetFocusToPageViewTab(RadPageView oPageView, string TabName)
		{
			oPageView.SelectedPage = oPageView.Pages[TabName];
		}

		/// <summary>
		/// Changes only the font of the editable text box, not the list items.
		/// MakeDropDownListSearchable sets the item fonts.
		/// </summary>
		internal static void SetThemedComboBoxFont(RadDropDownList oCombo)
		{
			try
			{
				oCombo.DropDownListElement.TextBox.Font = modTelerikHelper.FontSegio11;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Turns the list into an editable drop-down that completes typed text from items starting
		/// with it. The main list and the suggestion list are both at least 275 pixels wide. Only
		/// items present now get FontSegio11, so fill the list before calling this.
		/// </summary>
		internal static void MakeDropDownListSearchable(RadDropDownList tCombo)
		{
			try
			{
				tCombo.DropDownStyle = RadDropDownStyle.DropDown;
				tCombo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
				tCombo.DropDownListElement.DropDownMinSize = new Size(275, 0);
				tCombo.DropDownListElement.AutoCompleteSuggest.DropDownList.DropDownMinSize = new Size(275, 0);
				tCombo.DropDownListElement.Font = modTelerikHelper.FontSegio11;
				tCombo.DropDownListElement.AutoCompleteSuggest.SuggestMode = SuggestMode.StartWiths;
				tCombo.AutoSizeItems = true;
				using (IEnumerator<RadListDataItem> enumerator = tCombo.ListElement.Items.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						enumerator.Current.Font = modTelerikHelper.FontSegio11;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Sets the splitter width to 6, then tries three ways of reaching the splitter elements,
		/// each in its own try so that one failing does not stop the others. The three targets are
		/// the first child of the container element, each entry of Splitters, and the first child
		/// of the container's second child.
		/// </summary>
		internal static void SetSplitterColor(RadSplitContainer oSplitContainer, Color oColor)
		{
			oSplitContainer.SplitterWidth = 6;
			try
			{
				if (oSplitContainer.SplitContainerElement.Children[0] is SplitterElement splitterElement)
				{
					splitterElement.BackgroundFill.BackColor = oColor;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			try
			{
				foreach (SplitterElement splitter in oSplitContainer.Splitters)
				{
					splitter.BackgroundFill.BackColor = oColor;
					if (splitter != null)
					{
						splitter.BackgroundFill.BackColor = oColor;
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			try
			{
				((SplitterElement)oSplitContainer.GetChildAt(1).GetChildAt(0)).BackColor = oColor;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		internal static void SetSplitterWidth(RadSplitContainer oSplitContainer, int iWidth)
		{
			oSplitContainer.SplitterWidth = iWidth;
		}

		/// <summary>
		/// Shows the application menu as one column: the two-column flag is cleared, and the bottom
		/// content and left column of the drop-down element are collapsed. Both as-casts need the
		/// default application menu types; otherwise a null reference is thrown to the caller.
		/// </summary>
		internal static void ShowSingleColumnApplicationMenu(RadRibbonBar oRibbonBar)
		{
			oRibbonBar.RibbonBarElement.ApplicationButtonElement.ShowTwoColumnDropDownMenu = false;
			RadApplicationMenuDropDown radApplicationMenuDropDown = oRibbonBar.RibbonBarElement.ApplicationButtonElement.DropDownMenu as RadApplicationMenuDropDown;
			RadApplicationMenuDropDownElement radApplicationMenuDropDownElement = radApplicationMenuDropDown.PopupElement as RadApplicationMenuDropDownElement;
			radApplicationMenuDropDownElement.BottomContentElement.Visibility = ElementVisibility.Collapsed;
			radApplicationMenuDropDownElement.MenuElement.LeftColumnElement.Visibility = ElementVisibility.Collapsed;
		}

		/// <summary>
		/// Overrides theme values only for the MouseOver state of the button's FillPrimitive, which
		/// gives a solid black hover fill. Other states keep the theme.
		/// </summary>
		internal static void SetMouseOverColorForRadButton(RadButtonElement oRadButtonElement)
		{
			oRadButtonElement.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(0, 0, 0), "MouseOver", typeof(FillPrimitive));
			oRadButtonElement.SetThemeValueOverride(FillPrimitive.GradientStyleProperty, GradientStyles.Solid, "MouseOver", typeof(FillPrimitive));
		}

		/// <summary>
		/// Hides the application button, then sets tab-strip margins: first on the main form's
		/// ribbon, then on oRibbonBar, whose margin is applied last.
		/// </summary>
		internal static void RemoveQuickAccessButtonEntirely(RadRibbonBar oRibbonBar)
		{
			oRibbonBar.RibbonBarElement.ApplicationButtonElement.Visibility = ElementVisibility.Collapsed;
			StripViewItemContainer itemContainer = MyProject.Forms.MainForm.RadRibbonBar1.RibbonBarElement.TabStripElement.ItemContainer;
			itemContainer.Margin = new Padding(0, 0, 70, 0);
			oRibbonBar.RibbonBarElement.TabStripElement.ItemContainer.Margin = new Padding(-45, 0, 0, 0);
		}

		/// <summary>
		/// Hides the application button and shifts the tabs left by the button's width. A button 40
		/// wide gives a PositionOffset of (-40, 0).
		/// </summary>
		internal static void RemoveQuickAccessButton(RadRibbonBar oRibbonBar)
		{
			oRibbonBar.RibbonBarElement.ApplicationButtonElement.Visibility = ElementVisibility.Collapsed;
			StripViewItemContainer itemContainer = oRibbonBar.RibbonBarElement.TabStripElement.ItemContainer;
			Size size = oRibbonBar.RibbonBarElement.ApplicationButtonElement.Size;
			itemContainer.PositionOffset = new SizeF(-size.Width, 0f);
		}

		/// <summary>
		/// Collapses the quick access toolbar together with its position and minimise menu items.
		/// </summary>
		internal static void RemoveQuickAccessButtonCrescent(RadRibbonBar oRibbonBar)
		{
			oRibbonBar.RibbonBarElement.QuickAccessToolBar.ToolbarPositionMenuItem.Visibility = ElementVisibility.Collapsed;
			oRibbonBar.RibbonBarElement.QuickAccessToolBar.Visibility = ElementVisibility.Collapsed;
			oRibbonBar.RibbonBarElement.QuickAccessToolBar.MinimizeRibonMenuItem.Visibility = ElementVisibility.Collapsed;
		}

		internal static void SetQuickAccessIcon(RadRibbonBar oRibbonBar, Image oImage)
		{
			AddIconToQuickAccessButton(MyProject.Forms.MainForm.RadRibbonBar1, oImage);
		}

		/// <summary>
		/// Narrows the application menu's right column to 1 pixel, turns off the two-column layout
		/// and aligns the button contents middle-left.
		/// </summary>
		internal static void RemoveQuickAccessSecondColumn(RadRibbonBar oRibbonBar)
		{
			oRibbonBar.RibbonBarElement.ApplicationMenuRightColumnWidth = 1;
			oRibbonBar.RibbonBarElement.ApplicationButtonElement.ShowTwoColumnDropDownMenu = false;
			oRibbonBar.RibbonBarElement.ApplicationButtonElement.Alignment = ContentAlignment.MiddleLeft;
		}

		internal static void AddIconToQuickAccessButton(RadRibbonBar oRibbonBar, Image oImage)
		{
			oRibbonBar.RibbonBarElement.ApplicationButtonElement.Image = oImage;
		}

		/// <summary>
		/// Limits the ribbon to 50 pixels high and hides the tab strip. A maximum width of 0 sets
		/// no width limit.
		/// </summary>
		internal static void RibbonBarToTitleBar(RadRibbonBar oRibbonBar)
		{
			oRibbonBar.MaximumSize = new Size(0, 50);
			oRibbonBar.RibbonBarElement.TabStripElement.Visibility = ElementVisibility.Collapsed;
		}

		/// <summary>
		/// Places the image at the right of the tab strip's content area. ImageLayout.None keeps
		/// the image at its own size.
		/// </summary>
		internal static void SetRibbonBarIcon(RadRibbonBar oRibbonBar, Image oImage)
		{
			oRibbonBar.RibbonBarElement.TabStripElement.ContentArea.Image = oImage;
			oRibbonBar.RibbonBarElement.TabStripElement.ContentArea.ImageLayout = ImageLayout.None;
			oRibbonBar.RibbonBarElement.TabStripElement.ContentArea.ImageAlignment = ContentAlignment.MiddleRight;
		}

		/// <summary>
		/// Shows the name right-aligned in the same content area that SetRibbonBarIcon uses for the
		/// image.
		/// </summary>
		internal static void SetRibbonBarApplicationName(RadRibbonBar oRibbonBar, string AppName)
		{
			oRibbonBar.RibbonBarElement.TabStripElement.ContentArea.Text = AppName;
			oRibbonBar.RibbonBarElement.TabStripElement.ContentArea.TextAlignment = ContentAlignment.MiddleRight;
		}

		/// <summary>
		/// Turns theming of the main form's ribbon form behaviour on or off. No ribbon is passed
		/// in, so this always acts on the main form.
		/// </summary>
		internal static void RadRibbonFormBehavior1Theming(bool AllowTheming = true)
		{
			MyProject.Forms.MainForm.RadRibbonFormBehavior1.AllowTheming = AllowTheming;
		}

		/// <summary>
		/// Toggles the ribbon's own HelpButton. EnableDisableRadRibbonHelpButton sets the caption's
		/// HelpButton and also wires up the click.
		/// </summary>
		internal static void RibbonstripHelpButtonEnabledDisabled(RadRibbonBar oRibbonBar, bool isVisible = false)
		{
			oRibbonBar.HelpButton.Visibility = isVisible ? ElementVisibility.Visible : ElementVisibility.Collapsed;
		}

		/// <summary>
		/// Calling with Visible attaches one Click handler to the main form's ribbon help button.
		/// The handler is attached to that ribbon, not to oRibbonBar.
		/// </summary>
		internal static void EnableDisableRadRibbonHelpButton(RadRibbonBar oRibbonBar, ElementVisibility VisibleOrCollapsed)
		{
			oRibbonBar.RibbonBarElement.RibbonCaption.HelpButton.Visibility = VisibleOrCollapsed;
			if (VisibleOrCollapsed == ElementVisibility.Visible)
			{
				// Removing the handler before adding it keeps one subscription however often the
				// method runs; removing a handler that is not attached does nothing. Passing
				// Collapsed leaves any existing subscription in place.
				MyProject.Forms.MainForm.RadRibbonBar1.HelpButton.Click -= RibbonHelpButton_Click;
				MyProject.Forms.MainForm.RadRibbonBar1.HelpButton.Click += RibbonHelpButton_Click;
			}
		}

		/// <summary>
		/// Forwards the click, with a fresh CancelEventArgs, to the handler below, which shows a
		/// message box with fixed text.
		/// </summary>
		private static void RibbonHelpButton_Click(object sender, EventArgs e)
		{
			RibbonCaption_HelpButtonClicked(sender, new CancelEventArgs());
		}

		private static void RibbonCaption_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			Interaction.MsgBox("HelpButtonCLicked");
		}

		internal static void RemoveOptionsButtonFromQuickAccess(RadRibbonBar oRibbonBar)
		{
			oRibbonBar.RibbonBarElement.OptionsButton.Visibility = ElementVisibility.Collapsed;
		}

		internal static void RemoveExitButtonFromQuickAccess(RadRibbonBar oRibbonBar)
		{
			oRibbonBar.RibbonBarElement.ExitButton.Visibility = ElementVisibility.Collapsed;
		}

		internal static void AddHandlerForQuickAccessOptionsButton(RadRibbonBar oRibbonBar)
		{
			// Each call adds another lambda and none is ever removed, so calling this twice makes
			// one click run the handler twice.
			oRibbonBar.OptionsButton.Click += (sender, e) => QuickAccessOptionsButton_Click();
		}

		internal static void QuickAccessOptionsButton_Click()
		{
		}

		internal static void AddHandlerForQuickAccessExitButton(RadRibbonBar oRibbonBar)
		{
			// Works like the options button: each call subscribes one more handler.
			oRibbonBar.ExitButton.Click += (sender, e) => QuickAccessExitButton_Click();
		}

		internal static void QuickAccessExitButton_Click()
		{
		}
	}
}
