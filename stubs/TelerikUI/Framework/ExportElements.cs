// Stands in for the export element model of Telerik UI for WinForms (ExcelML / HTML / CSV element leaves, PDF font type).
using System;
using System.Collections;
using System.Text;

namespace Telerik.Apoc.Render.Pdf
{
    public enum FontType { Embed }
}

namespace Telerik.WinControls.UI.Export
{
    public partial class ChildViewExportingEventArgs : EventArgs { }
}

namespace Telerik.WinControls.UI.Export.ExcelML
{
    public interface IElementsCollection : IList { }
    public interface IAttributesCollection : IDictionary { void Add(string key, string value); }
    public partial class CellElement { }
    public partial class RowElement { }
    public partial class SingleStyleElement { }
}

namespace Telerik.WinControls.UI.Export.CSV
{
    public interface IElementsCollection : IList { }
    public partial class CSVCellFormattingEventArgs : EventArgs { }
    public partial class CSVTableCreatedEventArgs : EventArgs { }
}

namespace Telerik.WinControls.UI.Export.HTML
{
    public partial class HTMLCellFormattingEventArgs : EventArgs { }
    public partial class HTMLTableCaptionFormattingEventArgs : EventArgs { }

    public interface IAttributesCollection : IDictionary { void Add(string key, string value); }

    public interface IStyleValuesCollection : IDictionary
    {
        void Add(string key, string value);
        void Render(StringBuilder sb);
    }

    /// <summary>Attribute values of an HTML tag; values may be any object and a repeated key replaces the old value.</summary>
    public partial class AttributesCollection : Hashtable, IAttributesCollection
    {
        public void Add(string key, string value) { this[key] = value; }
        public override void Add(object key, object value) { this[key] = value; }
    }

    /// <summary>Writes StartTag (with {0} replaced by the attributes), the children, then EndTag.</summary>
    public abstract partial class ElementBase
    {
        private readonly AttributesCollection attributes = new AttributesCollection();
        private IStyleValuesCollection styles;

        protected abstract string StartTag { get; }
        protected abstract string EndTag { get; }

        public IAttributesCollection Attributes { get { return this.attributes; } }
        public virtual IStyleValuesCollection Styles { get { return this.styles; } }

        public void SetStyles(IStyleValuesCollection styles) { this.styles = styles; }

        public virtual void Render(StringBuilder sb)
        {
            StringBuilder attr = new StringBuilder();
            this.AppendAttributes(attr);
            sb.AppendFormat(this.StartTag, attr.ToString());
            this.RenderChildElements(sb);
            sb.AppendLine(this.EndTag);
        }

        protected virtual void RenderChildElements(StringBuilder sb) { }

        protected virtual void AppendAttributes(StringBuilder sb)
        {
            foreach (DictionaryEntry entry in this.attributes)
            {
                sb.AppendFormat(" {0}=\"{1}\"", entry.Key, entry.Value);
            }
            if (this.Styles != null && this.Styles.Count > 0)
            {
                sb.Append(" style=\"");
                this.Styles.Render(sb);
                sb.Append("\"");
            }
        }
    }

    public partial class CellElement : ElementBase
    {
        public string Value { get; set; }
        protected override string StartTag { get { return "<td{0}>"; } }
        protected override string EndTag { get { return "</td>"; } }
        protected override void RenderChildElements(StringBuilder sb) { sb.Append(System.Net.WebUtility.HtmlEncode(this.Value ?? string.Empty)); }
    }

    public partial class RowElement : ElementBase
    {
        private readonly ArrayList cells = new ArrayList();
        public IList Cells { get { return this.cells; } }
        protected override string StartTag { get { return "<tr{0}>"; } }
        protected override string EndTag { get { return "</tr>"; } }
        protected override void RenderChildElements(StringBuilder sb)
        {
            foreach (CellElement cell in this.cells) { cell.Render(sb); }
        }
    }

    public partial class ColumnElement : ElementBase
    {
        protected override string StartTag { get { return "<col{0}>"; } }
        protected override string EndTag { get { return string.Empty; } }
    }

    public partial class CaptionElement : ElementBase
    {
        public string Value { get; set; }
        protected override string StartTag { get { return "<caption{0}>"; } }
        protected override string EndTag { get { return "</caption>"; } }
        public override void Render(StringBuilder sb) { if (!string.IsNullOrEmpty(this.Value)) { base.Render(sb); } }
        protected override void RenderChildElements(StringBuilder sb) { sb.Append(System.Net.WebUtility.HtmlEncode(this.Value)); }
    }

    public partial class RowsCollection : ArrayList { }
    public partial class ColumnsCollection : ArrayList { }
}
