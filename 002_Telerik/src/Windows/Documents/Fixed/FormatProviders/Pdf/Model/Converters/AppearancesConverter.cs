/*
 * Builds an Appearances object from an annotation appearance dictionary. The normal (N), rollover
 * (R) and down (D) entries are each converted by one shared AppearanceConverter. Keys that are
 * absent leave the matching property unset, so a dictionary with only N yields just a
 * NormalAppearance.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    class AppearancesConverter : Converter
    {
        /// <summary>
        /// Created once and reused for all three keys.
        /// </summary>
        private readonly AppearanceConverter appearanceConverter;

        public AppearancesConverter()
        {
            this.appearanceConverter = new AppearanceConverter();
        }

        protected override IPdfPrimitive ConvertFromDictionary(Type type, PostScriptReader reader, IPdfImportContext context, PdfDictionary dictionary)
        {
            Appearances appearances = new Appearances();

            Appearance normalAppearance;
            if (this.TryImportAppearance("N", reader, context, dictionary, out normalAppearance))
            {
                appearances.NormalAppearance = normalAppearance;
            }

            Appearance rolloverAppearance;
            if (this.TryImportAppearance("R", reader, context, dictionary, out rolloverAppearance))
            {
                appearances.RolloverAppearance = rolloverAppearance;
            }

            Appearance downAppearance;
            if (this.TryImportAppearance("D", reader, context, dictionary, out downAppearance))
            {
                appearances.DownAppearance = downAppearance;
            }

            return appearances;
        }

        /// <summary>
        /// Hands the raw entry to the appearance converter, which is left to handle whatever
        /// primitive form it has; a missing key returns false with a null appearance.
        /// </summary>
        private bool TryImportAppearance(string key, PostScriptReader reader, IPdfImportContext context, PdfDictionary appearancesDictionary, out Appearance appearance)
        {
            IPdfPrimitive normalAppearance;
            if (appearancesDictionary.TryGetElement(key, out normalAppearance))
            {
                appearance = (Appearance)this.appearanceConverter.Convert(typeof(Appearance), reader, context, normalAppearance);
                return true;
            }

            appearance = null;
            return false;
        }
    }
}
