/*
 * Imports PDF action dictionaries, repairing dictionaries that lack a type entry before the
 * factory-based creation in TypeAwareConverter runs. CreateInstance makes two guarded passes
 * through the import context's execution handler. The first checks for the type key and, on
 * InvalidActionException, rewrites the dictionary in place. The second creates the action and, on
 * NotSupportedActionException, substitutes an UnsupportedActionObject carrying the action name. An
 * empty array yields null instead of reaching the base array conversion.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    class ActionTypeConverter : TypeAwareConverter<PdfName>
    {
        /// <summary>
        /// Kept here as well as being passed to the base, because the verification and repair steps
        /// read and write this same key.
        /// </summary>
        readonly string typeProperty;

        public ActionTypeConverter(Func<PdfName, ActionObject> factoryFunction, string typeProperty = "Type")
            : base(factoryFunction, typeProperty)
        {
            Guard.ThrowExceptionIfNullOrEmpty(typeProperty, "typeProperty");
            this.typeProperty = typeProperty;
        }

        protected override object CreateInstance(Type type, PostScriptReader reader, IPdfImportContext context, PdfDictionary dictionary)
        {
            Guard.ThrowExceptionIfNull(type, "type");
            Guard.ThrowExceptionIfNull(reader, "reader");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(dictionary, "dictionary");

            // Runs before creation so that, when the type key is missing, the repair callback
            // edits the dictionary the base converter reads next.
            context.ExecutionHandler.TryHandleExecution<InvalidActionException>(
                () => this.VerifyActionType(dictionary),
                handledException => this.TryHandleInvalidActionType(dictionary));

            object result;
            // An action type the factory cannot build becomes a placeholder object instead of
            // ending the import.
            context.ExecutionHandler.TryHandleExecution<NotSupportedActionException, object>(
                () => base.CreateInstance(type, reader, context, dictionary),
                exception => new UnsupportedActionObject(exception.ActionName),
                out result);

            return result;
        }

        protected override IPdfPrimitive ConvertFromArray(Type type, PostScriptReader reader, IPdfImportContext context, PdfArray array)
        {
            // An empty array holds no action to convert, so null is returned.
            if (array.Count == 0)
            {
                return null;
            }

            return base.ConvertFromArray(type, reader, context, array);
        }

        void VerifyActionType(PdfDictionary dictionary)
        {
            if (!dictionary.ContainsKey(this.typeProperty))
            {
                throw new InvalidActionException("Cannot resolve action type.");
            }
        }

        /// <summary>
        /// For example, a dictionary with only A whose string form is URI becomes one whose type
        /// key holds that value, and A is removed; any other dictionary gets type Invalid. Returns
        /// true only in the URI case.
        /// </summary>
        bool TryHandleInvalidActionType(PdfDictionary dictionary)
        {
            bool isFixed = false;
            string uriActionKey = "A";
            if (dictionary.ContainsKey(uriActionKey) && dictionary[uriActionKey].ToString() == "URI")
            {
                IPdfPrimitive uriValue = dictionary[uriActionKey];
                dictionary.Remove(uriActionKey);
                dictionary[this.typeProperty] = uriValue;
                isFixed = true;
            }
            else
            {
                dictionary[this.typeProperty] = new PdfName("Invalid");
            }

            return isFixed;
        }
    }
}
