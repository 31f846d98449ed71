/*
 * Reads the value of a data validation formula element. GetValue takes the element's own text and
 * falls back to the text of its registered child f element when that text is null or empty. Text
 * that double.TryParse accepts is returned as read. Any other text goes through
 * PrepareFormulaText, which either unquotes a literal list and switches its list separator to the
 * current culture's, or passes the text to SpreadsheetCultureHelper.PrepareFormulaValue. Derived
 * classes add only the element name.
 */
using System;
using Telerik.Windows.Documents.Extensibility.FormatProviders;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Styles;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.Formatting;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.DataBars;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.IconSets;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{ 
    /// <summary>
    /// Represents a data validation formula element base class.
    /// </summary>
  internal abstract class DataValidationFormulaElementBase : WorksheetElementBase
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="DataValidationFormulaElementBase"/>.
    /// </summary>
    /// <param name="partsManager">The parts manager.</param>
    public DataValidationFormulaElementBase(XlsxPartsManager partsManager)
      : base(partsManager)
    {
      // The child is registered under the local name f and the qualified name x:f. The returned
      // holder backs the FormulaElement property, so the getter and setter both use this one slot.
      this.formulaElement = this.RegisterChildElement<FormulaElement>("f", "x:f");
    }

    #endregion

    #region Properties

    public FormulaElement FormulaElement
    {
      get { return this.formulaElement.Element; }
      set { this.formulaElement.Element = value; }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Returns the validation value as a string: numeric text unchanged, anything else after
    /// PrepareFormulaText.
    /// </summary>
    public string GetValue()
    {
      string value = this.InnerText;

      // When the element's own text is null or empty, the value is read from the child f element.
      if (string.IsNullOrEmpty(value))
      {
        value = this.FormulaElement.InnerText;
      }
      
      double doubleValue;

      // double.TryParse without a format provider parses with the current culture. Text that
      // parses, such as 5, is returned untouched, while text like A1:A10 or a quoted list goes on
      // to PrepareFormulaText.
      if (!double.TryParse(value, out doubleValue))
      {
        value = this.PrepareFormulaText(value);
      }
      return value;
    }

    #endregion

    #region Utility Methods

    private string PrepareFormulaText(string formulaText)
    {
      // A quote at both ends marks a literal list. Trim removes every leading and trailing quote,
      // so "\"a,b\"" becomes "a,b". The invariant list separator is then replaced with the current
      // culture's separator.
      if (formulaText.StartsWith("\"") && formulaText.EndsWith("\""))
      {
        formulaText = formulaText.Trim('"');
        // For example, if the invariant separator is a comma and the current one is a semicolon,
        // the unquoted a,b becomes a;b.
        formulaText = formulaText.Replace(SpreadsheetCultureHelper.InvariantSpreadsheetCultureInfo.ListSeparator, FormatHelper.CultureHelper.ListSeparator);
      }
      else
      {
        // Text not wrapped in quotes, such as a range or an expression, is passed to
        // PrepareFormulaValue, and its result is returned.
        formulaText = SpreadsheetCultureHelper.PrepareFormulaValue(formulaText);
      }

      return formulaText;
    }

    #endregion

    #region Elements

    private readonly OpenXmlChildElement<FormulaElement> formulaElement;

    #endregion
  }
}
