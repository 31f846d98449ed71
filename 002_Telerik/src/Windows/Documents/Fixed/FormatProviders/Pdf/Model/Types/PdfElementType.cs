/*
 * Tags each kind of PDF model element. IPdfPrimitive reports these values through Type and
 * ExportAs.
 */
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    public enum PdfElementType
    {
        Null,

        PdfReal,

        PdfInt,

        String,

        Stream,

        PdfName,

        Dictionary,

        Array,

        /// <summary>
        /// IndirectObject is the object definition itself, while IndirectReference is a reference
        /// that points to it.
        /// </summary>
        IndirectObject,

        PdfBool,

        PdfObject,

        IndirectReference,

        PdfStreamObject,
        
        Operator, 
        
        Color, 
        
        StructElement, 
        
        StructAttribute
    }
}
