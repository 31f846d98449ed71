// Stands in for the parts of Telerik Document Processing that the fragment's classes need from
// their missing bases and interfaces (font sources, document elements, comments, gradients).
namespace Telerik.Windows.Documents.Core.Fonts
{
    using System.Collections.Generic;
    using System.Windows;
    using Telerik.Windows.Documents.Fixed.Model.Fonts;

    partial class FontSource : IFontSource
    {
        public double Ascent { get { return this.GetAscent(); } }
        public Rect BoundingBox { get { return this.GetBoundingBox(); } }
        public double CapHeight { get { return this.GetCapHeight(); } }
        public byte[] Data { get { return this.GetData(); } }
        public double Descent { get { return this.GetDescent(); } }
        public IEnumerable<FontFlag> Flags { get { yield break; } }
        public string FontFamily { get { return this.GetFontFamily(); } }
        public bool IsBold { get { return this.GetIsBold(); } }
        public bool IsItalic { get { return this.GetIsItalic(); } }
        public double ItalicAngle { get { return this.GetItalicAngle(); } }
        public double LineGap { get { return this.GetLineGap(); } }
        public double StemV { get { return this.GetStemV(); } }
        public double UnderlinePosition { get { return this.GetUnderlinePosition(); } }
        public double UnderlineThickness { get { return this.GetUnderlineThickness(); } }

        public virtual byte[] ComputeSubset(List<uint> usedCharIDs) { return this.Data; }

        public double GetAdvancedWidth(int charCode) { return this.GetAdvancedWidthOverride(charCode); }

        public bool TryGetGlyphIds(string text, out ushort[] glyphIds)
        {
            glyphIds = new ushort[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                if (!this.TryGetGlyphId(text[i], out glyphIds[i])) return false;
            }

            return true;
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    partial class Gradient : IPatternColor
    {
        public Telerik.Windows.Documents.Fixed.Model.Data.IPosition Position { get; set; }

        System.Windows.Media.Matrix IPatternColor.Position
        {
            get { return this.Position == null ? System.Windows.Media.Matrix.Identity : this.Position.Matrix; }
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    using System.Collections.ObjectModel;

    public abstract class DocumentElementCollectionBase<T, TOwner> : Collection<T>
    {
        protected DocumentElementCollectionBase(TOwner owner)
        {
            this.Owner = owner;
        }

        public TOwner Owner { get; private set; }

        protected virtual void SetParent(T item, TOwner parent) { }

        protected virtual void VerifyDocumentElementOnInsert(T item) { }

        protected virtual void OnAfterAdd(T item) { }

        protected virtual void OnAfterRemove(T item) { }

        protected override void InsertItem(int index, T item)
        {
            this.VerifyDocumentElementOnInsert(item);
            base.InsertItem(index, item);
            this.SetParent(item, this.Owner);
            this.OnAfterAdd(item);
        }

        protected override void SetItem(int index, T item)
        {
            this.VerifyDocumentElementOnInsert(item);
            this.SetParent(this[index], default(TOwner));
            base.SetItem(index, item);
            this.SetParent(item, this.Owner);
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            this.SetParent(item, default(TOwner));
            base.RemoveItem(index);
            this.OnAfterRemove(item);
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model
{
    using Telerik.Windows.Documents.Fixed.Model.Common;

    partial class RadFixedPage
    {
        internal override FixedDocumentElementType ElementType { get { return FixedDocumentElementType.RadFixedPage; } }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    using Telerik.Windows.Documents.Fixed.Model.Common;

    partial class Annotation
    {
        internal override FixedDocumentElementType ElementType { get { return FixedDocumentElementType.Annotation; } }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Objects
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.Model.Common;

    partial class Form
    {
        internal override FixedDocumentElementType ElementType { get { return FixedDocumentElementType.Form; } }

        protected override T CreateClonedInstance<T>() { return (T)(PositionContentElement)new Form(); }

        internal override void ApplySpecificGraphicState(PostScriptReader reader, IPdfContentImportContext context, GraphicsState graphicState) { }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    using Telerik.Windows.Documents.Fixed.Model.Fonts;

    internal class TextProperties
    {
        public FontBase Font { get; set; }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    using System.Drawing;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;

    // A block's text measured as one line through System.Drawing, in its font's name at the
    // document's default font size.
    partial class Block
    {
        private string text = string.Empty;

        public TextProperties TextProperties { get; } = new TextProperties();

        public void InsertText(string text)
        {
            this.text += text;
        }

        public System.Windows.Size Measure()
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font((string)this.TextProperties.Font.Name, (float)FixedDocumentDefaults.FontSize, GraphicsUnit.Pixel))
            {
                SizeF size = graphics.MeasureString(this.text, font);
                return new System.Windows.Size(size.Width, size.Height);
            }
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Text
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.Model.Common;

    partial class TextFragment
    {
        internal override FixedDocumentElementType ElementType { get { return FixedDocumentElementType.TextFragment; } }

        protected override T CreateClonedInstance<T>() { return (T)(PositionContentElement)new TextFragment(); }

        internal override void ApplySpecificGraphicState(PostScriptReader reader, IPdfContentImportContext context, GraphicsState graphicState) { }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands.Comments
{
    using System;
    using Telerik.Windows.Documents.Spreadsheet.Model;

    partial class SpreadsheetNote
    {
        public CellIndex RelatedCellIndex { get; set; }
        public string Text { get; set; }
        public string Author { get; set; }
    }

    partial class SpreadsheetComment
    {
        public CellIndex RelatedCellIndex { get; set; }
        public string Text { get; set; }
        public string Author { get; set; }
        public DateTime? CreationDate { get; set; }
        public string Uid { get; set; }
        public string AuthorId { get; set; }
    }

    partial class SpreadsheetCommentReply
    {
        public CellIndex RelatedCellIndex { get; set; }
        public string Text { get; set; }
        public string Author { get; set; }
        public DateTime? CreationDate { get; set; }
        public string Uid { get; set; }
        public string AuthorId { get; set; }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling
{
    using System;

    // The handling methods of the fragment's ExecutionHandler: an exception of type E is offered
    // to the document's exception event; if it is not handled there it is thrown on.
    partial class ExecutionHandler
    {
        public void TryHandleExecution<E>(Action operation) where E : Exception
        {
            this.TryHandleExecution<E>(operation, null);
        }

        public void TryHandleExecution<E>(Action operation, Action<E> onException) where E : Exception
        {
            try
            {
                operation();
            }
            catch (E e)
            {
                if (!this.TryHandle(e)) throw;
                if (onException != null) onException(e);
            }
        }

        public void TryHandleExecution<E, TResult>(Func<TResult> operation, Func<E, TResult> onException, out TResult result) where E : Exception
        {
            try
            {
                result = operation();
            }
            catch (E e)
            {
                if (!this.TryHandle(e)) throw;
                result = onException != null ? onException(e) : default(TResult);
            }
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    using System;
    using System.Collections.Generic;
    using Telerik.Windows.Documents.Spreadsheet.Model;

    // A rule's resolver for one kind of cell value, looked up by the value's type.
    internal class RuleService<T> : IRuleService
    {
        public Func<T, double> ResolveFunc { get; set; }

        public double Resolve(ICellValue value)
        {
            return this.ResolveFunc((T)value);
        }
    }

    internal class RuleServiceLocator
    {
        private readonly Dictionary<Type, IRuleService> services = new Dictionary<Type, IRuleService>();

        public void RegisterService<T>(RuleService<T> service)
        {
            this.services[typeof(T)] = service;
        }

        public IRuleService GetService<T>(ICellValue value)
        {
            IRuleService service;
            for (Type type = value == null ? null : value.GetType(); type != null; type = type.BaseType)
            {
                if (this.services.TryGetValue(type, out service)) return service;
            }

            return null;
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    using System;
    using System.Collections.Generic;

    // The registry of content element writers, looked up by the element's type; the fixed-document
    // engine that fills it is not in this build.
    internal static class ContentElementWriters
    {
        private static readonly Dictionary<Type, ContentElementWriterBase> writers = new Dictionary<Type, ContentElementWriterBase>();

        public static TextPropertiesWriter TextPropertiesWriter { get; } = new TextPropertiesWriter();

        public static GeometryPropertiesWriter GeometryPropertiesWriter { get; } = new GeometryPropertiesWriter();

        public static bool TryGetWriter(object element, out ContentElementWriterBase writer)
        {
            writer = null;
            return element != null && writers.TryGetValue(element.GetType(), out writer);
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Filters
{
    // The PDF object a filter works for; the filters here only pass it along.
    public class PdfObject
    {
    }
}

namespace Telerik.Windows.Documents.Fixed.Model
{
    // The renderers build an inherent properties owner straight on top of its parent.
    partial class InherentGeometryPropertiesOwner
    {
        public InherentGeometryPropertiesOwner()
        {
        }

        public InherentGeometryPropertiesOwner(IGeometryPropertiesOwner parent)
        {
            this.ApplyParent(parent);
        }
    }

    partial class InherentTextPropertiesOwner
    {
        public InherentTextPropertiesOwner()
        {
        }

        public InherentTextPropertiesOwner(ITextPropertiesOwner parent)
        {
            this.ApplyParent(parent);
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    partial class ResourcePdfImportContext
    {
        public bool TryGetNestedPrimitive<T>(object start, string[] path, out T result)
        {
            return this.context.TryGetNestedPrimitive(start, path, out result);
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    using System.Globalization;
    using System.IO;

    // The Adobe Glyph List (name;code point lines), shipped as a resource of this assembly.
    static partial class AdobeGlyphList
    {
        private static void Initialize()
        {
            Stream stream = typeof(AdobeGlyphList).Assembly.GetManifestResourceStream("AdobeGlyphList.txt");
            if (stream == null) return;
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int separator = line.IndexOf(';');
                    if (separator > 0) RegisterPair(line.Substring(0, separator), (char)int.Parse(line.Substring(separator + 1), NumberStyles.HexNumber));
                }
            }
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    internal class IdGenerator
    {
        private int id;

        public int GetNext()
        {
            return System.Threading.Interlocked.Increment(ref this.id);
        }
    }
}

namespace Telerik.Windows.Documents.Fixed.Model
{
    using System;

    // Runs the given action when disposed, so a saved state is put back at the end of a using block.
    internal class DisposableObject : IDisposable
    {
        private readonly Action onDispose;

        public DisposableObject(Action onDispose)
        {
            this.onDispose = onDispose;
        }

        public void Dispose()
        {
            if (this.onDispose != null) this.onDispose();
        }
    }
}
