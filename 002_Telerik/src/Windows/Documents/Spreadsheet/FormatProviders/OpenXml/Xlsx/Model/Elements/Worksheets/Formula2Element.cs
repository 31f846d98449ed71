/*
 * Gives the element name formula2 to a DataValidationFormulaElementBase, which supplies all value
 * reading through GetValue.
 */
using System.Security;
using Telerik.Windows.Documents.Extensibility.FormatProviders;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.ColorScales;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.ConditionValues;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.DataBars;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormatting.IconSets;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{ 
    /// <summary>
    /// Represents a formula element.
    /// </summary>
  internal class Formula2Element : DataValidationFormulaElementBase
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="Formula2Element"/>.
    /// </summary>
    public Formula2Element(XlsxPartsManager partsManager)
      : base(partsManager)
    {
    }

    #endregion

    #region Properties

    public override string ElementName
    {
      get
      {
        // This string is the only thing that distinguishes the class from Formula1Element, so
        // changing it changes which tag the class stands for.
        return "formula2";
      }
    }

    #endregion
  }
}
