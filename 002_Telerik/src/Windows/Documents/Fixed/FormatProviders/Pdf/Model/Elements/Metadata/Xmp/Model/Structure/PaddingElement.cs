/*
 * Writes the padding between the root element and the trailer. It outputs 24 rows, each of 100
 * spaces followed by a raw line break, which is 2,400 spaces in all.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure
{
    internal class PaddingElement : XmpElementBase
    {
        private const int Rows = 24;
        private const int RowSize = 100;
        private const string EmptyCharacter = " ";

        public override string Name
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Attributes and Name are ignored, and nothing other than spaces and line breaks is
        /// written.
        /// </summary>
        public override void Write(IXmpWriter writer)
        {
            for (int i = 0; i < Rows; i++)
            {
                for (int j = 0; j < RowSize; j++)
                {
                    writer.WriteRaw(EmptyCharacter);
                }

                writer.WriteRawLine();
            }
        }
    }
}
