/*
 * Gives the element name formula1 to a DataValidationFormulaElementBase. Reading its value is
 * inherited, including the fallback to a nested f element and the culture handling of quoted
 * lists.
 */
using System.Security;
using Telerik.Windows.Documents.Extensibility.FormatProviders;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Collections;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Views;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Columns;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.ConditionalFormattings;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Drawings;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.ColorScales;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.ConditionValues;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.DataBars;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.IconSets;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{ 
    /// <summary>
    /// Represents a formula element.
    /// </summary>
  internal class Formula1Element : DataValidationFormulaElementBase
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="Formula1Element"/>.
    /// </summary>
    public Formula1Element(XlsxPartsManager partsManager)
      : base(partsManager)
    {
    }

    #endregion

    #region Properties

    public override string ElementName
    {
      get
      {
        // Apart from this string, Formula1Element and Formula2Element have identical code, so this
        // name alone decides which tag the class reads and writes. Callers get the value through
        // the inherited GetValue, which returns numeric text as it is and otherwise returns the
        // prepared text.
        return "formula1";
      }
    }
    #endregion
  }
}
