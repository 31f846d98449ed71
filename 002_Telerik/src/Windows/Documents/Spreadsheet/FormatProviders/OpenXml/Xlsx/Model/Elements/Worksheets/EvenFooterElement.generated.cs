/*
 * Supplies the element name evenFooter for a header/footer child element; all of its other
 * behaviour, including how its content is read and written, is inherited from
 * HeaderFooterChildElementBase.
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
    /// Represents evenFooter element.
    /// </summary>
  internal class EvenFooterElement : HeaderFooterChildElementBase
  {
#region Constructor
    /// <summary>
    /// Adds nothing to the base constructor, since this element registers no attributes or children
    /// of its own.
    /// </summary>
    public EvenFooterElement(XlsxPartsManager partsManager)
      : base(partsManager)
    {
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
        // This string is the only difference between this class and EvenHeaderElement, so it alone
        // decides which tag the class stands for.
        return "evenFooter";
      }
    }

    #endregion
    #region Attributes


    #endregion


    #region Elements

    #endregion
    #region Methods

    #endregion

    #region Attribute Implementation
    #endregion

  }
}
