/*
 * Models the worksheet dimension element, whose ref attribute holds a cell range.
 * XlsxConverters.CellRefRangeConverter converts the attribute between its text form and
 * CellRefRange, and the Reference property reads and writes it. Just before the element is
 * written, OnBeforeWrite replaces Reference with the range the export context reports as used, so
 * whatever value it held earlier is not what gets written.
 */
using System.Xml.Serialization;
using Telerik.Windows.Documents.Extensibility.FormatProviders;
using Telerik.Windows.Documents.FormatProviders.OpenXml;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Drawings;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Pivot;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions;
using System;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{ 
    /// <summary>
    /// Represents dimension element.
    /// </summary>
  internal class DimensionElement : WorksheetElementBase
  {
#region Constructor
    public DimensionElement(XlsxPartsManager partsManager)
      : base(partsManager)
    {
        // Registers ref with the range converter, passing true as the third constructor argument.
        // Reference is a thin pass-through to this attribute's Value.
        this.reference = this.RegisterAttribute<ConvertedOpenXmlAttribute<CellRefRange>>(new ConvertedOpenXmlAttribute<CellRefRange>("ref", XlsxConverters.CellRefRangeConverter, true));
    }

    #endregion


    #region Element

    /// <summary>
    /// Gets the name of the element.
    /// </summary>
    /// <value>The name of element.</value>
    public override string ElementName
    {
      get
      {
        return "dimension";
      }
    }

    #endregion
    #region Attributes


    public CellRefRange Reference
    {
        get { return this.reference.Value; }
        set { this.reference.Value = value; }
    }

    #endregion


    #region Elements

    #endregion
    #region Methods

    #endregion

    protected override void OnBeforeWrite(IXlsxWorksheetExportContext context)
    {
      var usedCellRange = context.GetUsedCellRange();
      // A new CellRefRange is built from the used range on every write, so the output follows the
      // worksheet's contents at export time rather than any value set or read before.
      this.Reference = new CellRefRange(usedCellRange);
    }
    #region Attribute Implementation
    private readonly ConvertedOpenXmlAttribute<CellRefRange> reference;
    #endregion

  }
}
