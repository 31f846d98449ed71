/*
 * Models the worksheet ext extension element and decides at export which children it writes.
 * ShouldExport finds the worksheet context for this element's part and sets one of two flags. A
 * pending data bar rule selects an x14:id child; otherwise the worksheet element's
 * ExportConditionalFormattingExtensions setting decides whether an x14:conditionalFormattings
 * child is written. EnumerateChildElements then emits the children those flags select, so
 * ShouldExport must run before it. ClearOverride resets both flags.
 */
using System.Xml.Serialization;
using Telerik.Windows.Documents.Extensibility.FormatProviders;
using Telerik.Windows.Documents.FormatProviders.OpenXml;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Drawings;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Parts;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Pivot;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Worksheets.Extensions;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{ 
    /// <summary>
    /// Represents ext element.
    /// </summary>
  internal class ExtensionElement : ExtensionElementBase
  {
    #region Constructor

    public ExtensionElement(OpenXmlPartsManager partsManager)
      : base(partsManager)
    {
      this.id = this.RegisterChildElement<IdElement>(
          "id",
          "x14:id");
      this.conditionalFormattings = this.RegisterChildElement<ConditionalFormattingsElementX14>(
          "conditionalFormattings",
          "x14:conditionalFormattings");
    }

    #endregion

    #region Properties

    public override string ElementName
    {
      get
      {
        return "ext";
      }
    }

    #endregion

    protected override bool ShouldExport(IOpenXmlExportContext context)
    {
      // The cast assumes a workbook export context, and a context of any other type throws
      // InvalidCastException.
      var xlsxContext = (IXlsxWorkbookExportContext)context;
      var worksheetPart = this.PartsManager.GetPart<WorksheetPart>(this.Part.Name);
      if (worksheetPart != null)
      {
        var xlsxWorksheetContext = xlsxContext.GetWorksheetContextFromWorksheetPart(worksheetPart);

        // A pending data bar rule is consumed here. Clearing it keeps a later ext element for the
        // same worksheet from claiming the same rule, and the early return leaves
        // shouldExportFormattings unset.
        if (xlsxWorksheetContext.CurrentDataBarRule != null)
        {
          this.shouldExportId = true;
          xlsxWorksheetContext.CurrentDataBarRule = null;
          return true;
        }

        if (worksheetPart.RootElement is WorksheetElement worksheetElement)
        {
          // The flag is set even when ExportConditionalFormattingExtensions is false; in that case
          // the false return value decides the outcome.
          this.shouldExportFormattings = true;
          return worksheetElement.ExportConditionalFormattingExtensions;
        }
      }

      // If no worksheet part exists under this part's name, or its root is not a WorksheetElement,
      // nothing is exported.
      return false;
    }

    protected override void ClearOverride()
    {
      // Both flags are per-export state, and resetting them stops a reused element from writing
      // children chosen by an earlier ShouldExport call.
      base.ClearOverride();
      this.shouldExportFormattings = false;
      this.shouldExportId = false;
    }

    protected override IEnumerable<OpenXmlElementBase> EnumerateChildElements(IOpenXmlExportContext context)
    {
      var xlsxContext = (IXlsxWorkbookExportContext)context;
      if (this.shouldExportId)
      {
        var idElement = this.CreateElement<IdElement>(
            "x14:id",
            this.Namespace);
        // Each exported id is freshly generated and queued on the workbook context in generation
        // order, so whoever dequeues ConditionalFormattingIds receives the ids in that same order.
        idElement.InnerText = TextHelper.GenerateNewUId();
        xlsxContext.ConditionalFormattingIds.Enqueue(idElement.InnerText);
        yield return idElement;
      }

      if (this.shouldExportFormattings)
      {
        // When shouldExportId is also set, the id child is yielded first; after the data bar
        // branch in ShouldExport, however, only the id flag is set.
        yield return this.CreateElement<ConditionalFormattingsElementX14>(
            "x14:conditionalFormattings",
            this.Namespace);
      }
    }

    #region Elements

    private readonly OpenXmlChildElement<IdElement> id;
    private readonly OpenXmlChildElement<ConditionalFormattingsElementX14> conditionalFormattings;
    private bool shouldExportId;
    private bool shouldExportFormattings;
    #endregion
  }
}
