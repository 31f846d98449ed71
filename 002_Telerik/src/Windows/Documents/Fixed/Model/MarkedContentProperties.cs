/*
 * Optional language, name and type for a marked content sequence, each instance taking an id from
 * a shared generator. When written out, only the values that are set become entries of a PDF
 * dictionary, together with an optional marked content id.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class MarkedContentProperties: IInstanceIdOwner
    {
        private readonly int id;

        public MarkedContentProperties()
        {
            // The id is drawn once here and exposed only through IInstanceIdOwner.
            this.id = InstanceIdGenerator.GetNextId();
        }        

        public string Language { get; internal set; }

        public string Name { get; internal set; }

        public string Type { get; internal set; }

        int IInstanceIdOwner.InstanceId
        {
            get
            {
                return this.id;
            }
        }

        /// <summary>
        /// Null members are left out, so with every member null and mcid null the result is an
        /// empty dictionary. Language and Name become ASCII literal strings, and Type becomes a PDF
        /// name.
        /// </summary>
        internal PdfDictionary GetPropertiesToPdfDictionary(int? mcid)
        {          
            var properties = new PdfDictionary();
            if (this.Language != null)
            {
                properties["Lang"] = new PdfLiteralString(this.Language, StringType.ASCII);
            }
            // Only null is skipped, so an mcid of 0 still writes an MCID entry of 0.
            if (mcid != null)
            {
                properties["MCID"] = new PdfInt((int)mcid);
            }
            if (this.Name != null)
            {
                properties["Name"] = new PdfLiteralString(this.Name, StringType.ASCII);
            }
            if (this.Type != null)
            {
                properties["Type"] = new PdfName(this.Type);
            }            
            return properties;
        }
    }
}
