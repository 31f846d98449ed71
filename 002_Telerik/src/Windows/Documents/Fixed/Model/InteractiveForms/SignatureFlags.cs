using System;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    /// <summary>
    ///  Specifies signature flags. The absence of <see cref="SignaturesExist"/>  flag indicates that
    ///  there are no signatures or their state is unknown to viewer. The absence of 
    ///  <see cref="AppendOnly"/>    flag indicates that the signatures are located in the trailing document sections
    ///  and do not prohibit writing the document.The <see cref="AppendOnly"/> flag can also be set if the document
    ///  contains at least one  <see cref="Annotations.Widget"/> that is signed and has such Annotation.
    /// </summary>
    [Flags]
    public enum SignatureFlags
    {
        /// <summary>
        /// No flags
        /// </summary>
        None = 0,

        /// <summary>
        /// Indicates that the document contains at least one signature field.
        /// </summary>
        SignaturesExist = 1,

        /// <summary>
        /// Indicates that the document contains signatures that may be invalidated if the file is saved 
        /// (written) in a manner that replaces the previous contents, as described in the Editing PDF documents.
        /// </summary>
        AppendOnly = 2,
    }
}
