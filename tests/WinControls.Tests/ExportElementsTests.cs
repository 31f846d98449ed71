using System;
using System.Text;
using ExcelML = Telerik.WinControls.UI.Export.ExcelML;
using Telerik.WinControls.UI.Export.HTML;
using Xunit;

namespace WinControls.Tests
{
    public class ExportElementsTests
    {
        [Fact]
        public void HtmlTableAndStyleRenderTheirMarkup()
        {
            TableElement table = new TableElement();
            RowElement row = new RowElement();
            row.Cells.Add(new CellElement { Value = "a<b" });
            table.Rows.Add(row);
            table.Columns.Add(new ColumnElement());
            StringBuilder sb = new StringBuilder();
            table.Render(sb);
            string html = sb.ToString();
            Assert.StartsWith("<table", html);
            Assert.Contains(" border=\"0\"", html);
            Assert.Contains(" cellspacing=\"0\"", html);
            Assert.Contains("<colgroup>", html);
            Assert.Contains("<tr><td>a&lt;b</td>", html);
            Assert.EndsWith("</table>" + Environment.NewLine, html);

            // A table whose caption was removed renders without one.
            table.Caption = null;
            sb.Clear();
            table.Render(sb);
            Assert.DoesNotContain("<caption", sb.ToString());
            Assert.Contains("<tr><td>a&lt;b</td>", sb.ToString());

            StyleElement style = new StyleElement();
            StyleValuesCollection td = new StyleValuesCollection();
            td.Add("color", "red");
            style.StyleValues.Add("td", td);
            sb.Clear();
            style.Render(sb);
            Assert.Equal("<style type=\"text/css\">" + Environment.NewLine + "td {color: red;}</style>" + Environment.NewLine, sb.ToString());
        }

        [Fact]
        public void ExcelAttributesKeepLastValueAndRejectNonStrings()
        {
            ExcelML.AttributesCollection attributes = new ExcelML.AttributesCollection();
            attributes.Add("ss:Width", "10");
            attributes.Add("ss:Width", "20");
            Assert.Equal(1, attributes.Count);
            Assert.Equal("20", attributes["ss:Width"]);
            Assert.Throws<InvalidCastException>(() => { ((System.Collections.IDictionary)attributes).Add("ss:Height", 5); });
        }
    }
}
