namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption
{
    /// <summary>
    /// Defines which changes can a user perform with the specified document.
    /// </summary>
    public enum ChangingPermissionType
    {
        /// <summary>
        /// A user cannot perform any changes with the document
        /// </summary>
        None,

        /// <summary>
        /// A user cannot perform any changes with the document except to insert, delete or rotate pages in the document.
        /// </summary>
        DocumentAssembly,

        /// <summary>
        /// A user cannot perform any changes with the document except to fill in form fields or sign the document.
        /// </summary>
        FormFieldFillingOrSigning,

        /// <summary>
        /// A user cannot perform any changes with the document except to fill in form fields, sign the document, and create or modify an annotation.
        /// </summary>
        FormFieldFillingOrSigningAndCommenting,

        /// <summary>
        /// Any change except extract pages is allowed.
        /// </summary>
        AnyExceptExtractingPages
    }
}
