/*
 * An XML writer for XMP metadata export that adds raw text output, value writing and explicit
 * element closing, and is disposable.
 */
using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Export;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export
{
    interface IXmpWriter : IXmlWriter, System.IDisposable
    {
        void WriteRaw(string data);

        /// <summary>
        /// Writes a line break through the raw output path.
        /// </summary>
        void WriteRawLine();

        void WriteValue(string value);

        void WriteElementEnd();
    }
}
