/*
 * Declares the contracts and enumerations that the spreadsheet model, comments, conditional
 * formatting, filtering, sorting, property system, theming and text layers program against. No
 * code or state lives here; implementers supply all behaviour. Property definitions expose a typed
 * DefaultValue, while properties read and write values per CellRange. Themable values resolve
 * against a DocumentTheme passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using Telerik.Windows.Documents.Spreadsheet.Theming;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
	internal interface IExpressionAwareCellValue
	{
		RadExpression GetCellExpressionOrNull();
	}
	public interface ISheetEditor
	{
		Sheet Sheet { get; set; }

		event EventHandler PreviewSheetChanging;

		event EventHandler SheetChanging;

		event EventHandler PreviewSheetChanged;

		event EventHandler SheetChanged;
	}
	public interface ISheetViewState
	{
		ThemableColor TabColor { get; set; }

		bool IsInvalidated { get; set; }
	}
	internal interface IStringType
	{
		StringType Type { get; }
	}
	public enum InsertShiftType
	{
		Right,
		Down
	}
	/// <summary>
	/// Frozen is the only member and is numbered zero, so every default PaneState equals Frozen.
	/// </summary>
	public enum PaneState
	{
		Frozen
	}
	public enum PasteType
	{
		All,
		Formulas,
		Values,
		Formats,
		ColumnWidths,
		FormulasAndNumberFormats,
		ValuesAndNumberFormats
	}
	public enum RadHorizontalAlignment
	{
		General,
		Left,
		Center,
		Right,
		Justify,
		Fill,
		CenterContinuous,
		Distributed
	}
	public enum RadVerticalAlignment
	{
		Bottom,
		Center,
		Top,
		Justify,
		Distributed,
		Undetermined
	}
	public enum RangeType
	{
		Rows,
		Columns,
		CellsInRow,
		CellsInColumn
	}
	public enum RemoveShiftType
	{
		Left,
		Up
	}
	public enum SheetCollectionChangeType
	{
		Add,
		Move,
		Remove,
		Hide,
		Unhide
	}
	/// <summary>
	/// Worksheet is the only member and is zero, so default(SheetType) is Worksheet.
	/// </summary>
	public enum SheetType
	{
		Worksheet
	}
	public enum SheetViewType
	{
		Normal,
		PageBreakPreview,
		PageLayout
	}
	public enum SheetVisibility
	{
		Visible,
		Hidden,
		VeryHidden
	}
	/// <summary>
	/// Member numbers differ from InsertShiftType and RemoveShiftType. Right is 0 in
	/// InsertShiftType but 2 here, and Up is 1 in RemoveShiftType and here. Convert between these
	/// enums by name or with a switch, never by casting.
	/// </summary>
	public enum ShiftType
	{
		Left,
		Up,
		Right,
		Down
	}
	internal enum StringType
	{
		Text,
		RichText
	}
	public enum UnderlineType
	{
		None,
		Single,
		Double,
		SingleAccounting,
		DoubleAccounting
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Comments
{
	public interface IFloatingComment
	{
		CellIndex RelatedCellIndex { get; }

		string Text { get; set; }

		string Author { get; set; }
	}
	/// <summary>
	/// The new keyword redeclares RelatedCellIndex with a setter. Through IFloatingComment only the
	/// getter is visible. An implementer that maps the two explicitly must keep both getters
	/// returning the same index.
	/// </summary>
	public interface IFloatingCommentMutable : IFloatingComment
	{
		new CellIndex RelatedCellIndex { get; set; }
	}
	internal interface IThreadedComment
	{
		string Text { get; }

		/// <summary>
		/// The date is nullable, so a threaded comment may carry no creation date at all.
		/// </summary>
		DateTime? CreationDate { get; }

		string Uid { get; }

		string AuthorId { get; }
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	public interface IAbsoluteRangeValue : IRangeValue
	{
		double Value { get; }
	}
	internal interface IPropertyValueProvider
	{
		T GetPropertyValue<T>(IPropertyDefinition<T> property);

		/// <summary>
		/// This overload adds a double result alongside the property. It lets an implementer
		/// compute the value from a resolved number rather than from the property alone.
		/// </summary>
		T GetPropertyValue<T>(IPropertyDefinition<T> property, double result);

		bool IsDefined<T>(IPropertyDefinition<T> property);
	}
	public interface IRangeValue
	{
		/// <summary>
		/// Inside this namespace ValueType binds to ConditionalFormattings.ValueType, not to
		/// System.ValueType.
		/// </summary>
		ValueType Type { get; }
	}
	internal interface IRenderCellValue
	{
		bool RenderCellValue { get; set; }
	}
	internal interface IRuleService
	{
		double Resolve(ICellValue value);
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.DataValidation
{
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Filtering
{
	internal interface IRangeFilter
	{
		void SetColumnRange(CellRange columnRange);
	}
	internal interface ITranslatable
	{
		/// <summary>
		/// Returns object, so callers must cast the copy back to the type they expect.
		/// </summary>
		object Copy(int newRelativeColumnIndex);
	}
	internal interface IWorksheetFilter
	{
		void SetWorksheet(Worksheet worksheet);
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Printing
{
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Shapes
{
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Sorting
{

	public interface ISortCondition
	{
		int RelativeIndex { get; }

		IComparer<SortValue> Comparer { get; }

		object GetValue(Cells cells, int rowIndex, int columnIndex);
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Sorting.Conditions
{
	internal interface IWorksheetSortCondition
	{
		void SetWorksheet(Worksheet worksheet);
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.PropertySystem
{
	internal interface IProperty
	{
		IPropertyDefinition PropertyDefinition { get; }

		void ClearValue(CellRange cellRange);

		void SetDefaultValue(CellRange cellRange);
	}
	public interface IPropertyDefinition
	{
		bool UseSameValueAsPreviousOnInsert { get; }

		string Name { get; }

		bool AffectsLayout { get; }

		StylePropertyGroup StylePropertyGroup { get; }
	}
	/// <summary>
	/// Adds a typed default to the untyped definition. Code holding only IPropertyDefinition cannot
	/// reach DefaultValue without knowing T.
	/// </summary>
	public interface IPropertyDefinition<T> : IPropertyDefinition
	{
		T DefaultValue { get; }
	}
	internal interface IProperty<T> : IProperty
	{
		T GetDefaultValue();

		RangePropertyValue<T> GetValue(CellRange cellRange);

		void SetValue(CellRange cellRange, T value);
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Theming
{
	/// <summary>
	/// GetActualValue takes the theme as an argument. A value reported as coming from the theme can
	/// therefore only be resolved when the caller supplies a DocumentTheme, while LocalValue needs
	/// none.
	/// </summary>
	public interface IThemableObject<T>
	{
		bool IsFromTheme { get; }

		T LocalValue { get; }

		T GetActualValue(DocumentTheme theme);
	}
}

namespace Telerik.Windows.Documents.Spreadsheet.Utilities
{
}

namespace Telerik.Windows.Documents.Spreadsheet.Utilities.Performance
{
	internal interface ILogger
	{
		void Log(string logEntry);
	}
}

namespace Telerik.Windows.Documents.TextRepresentation
{
	/// <summary>
	/// Adds a Text getter on top of ISimpleTextDocument.
	/// </summary>
	internal interface ISimpleTextDocumentInternal : ISimpleTextDocument
	{
		string Text { get; }
	}
}

namespace Telerik.Windows.Documents.Utilities
{
}

namespace Telerik.Windows.Zip
{

}
