/*
 * Reads and writes a field's default appearance string and quadding. The getters take the AcroForm
 * object, so an implementation can fall back to values set at form level.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Forms
{
    interface IVariableTextPropertiesObject
    {
        PdfString GetDefaultAppearance(AcroFormObject form);

        void SetDefaultAppearance(PdfString value);

        PdfInt GetQuadding(AcroFormObject form);

        void SetQuadding(PdfInt value);
    }
}
