using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.PostScript.Parser.Keywords
{
    /// <summary>
    /// Keyword set that recognises only "obj", used to check an object header.
    /// </summary>
    internal class ValidationKeywordCollection : KeywordCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationKeywordCollection"/> class.
        /// </summary>
        /// <param name="validationResult">The validation result.</param>
        public ValidationKeywordCollection(ValidationResult validationResult)
        {
            this.RegisterKeyword(new ValidateBeginObjKeyword(validationResult));
        }
    }

    /// <summary>
    /// On "obj", checks that exactly two operands precede it and that both are integers, as in "12
    /// 0 obj".
    /// </summary>
    internal class ValidateBeginObjKeyword : Keyword
    {
        private readonly ValidationResult validationResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidateBeginObjKeyword"/> class.
        /// </summary>
        /// <param name="validationResult">The validation result.</param>
        public ValidateBeginObjKeyword(ValidationResult validationResult)
        {
            this.validationResult = validationResult;
        }

        /// <summary>
        /// Gets the keyword name.
        /// </summary>
        public override string Name
        {
            get
            {
                return "obj";
            }
        }

        /// <summary>
        /// Completes the parsed keyword.
        /// </summary>
        /// <param name="parser">Pdf Object parser.</param>
        /// <param name="context">Import context.</param>
        public override void Complete(PostScriptReader parser, IPdfImportContext context)
        {
            Stack<IPdfPrimitive> collection = parser.PeekCollection();
            // Any other operand count marks the result invalid. Valid is set only after every
            // check passes.
            if (collection.Count != 2)
            {
                this.validationResult.ValidationStatus = ValidationStatus.InValid;
                return;
            }

            // The top of the stack is the last operand, the generation number. The object number
            // lies below it.
            IPdfPrimitive generation = collection.Pop();
            if (!(generation is PdfInt))
            {
                this.validationResult.ValidationStatus = ValidationStatus.InValid;
                return;
            }

            IPdfPrimitive number = collection.Pop();
            if (!(number is PdfInt))
            {
                this.validationResult.ValidationStatus = ValidationStatus.InValid;
                return;
            }

            this.validationResult.ValidationStatus = ValidationStatus.Valid;
        }
    }
}
