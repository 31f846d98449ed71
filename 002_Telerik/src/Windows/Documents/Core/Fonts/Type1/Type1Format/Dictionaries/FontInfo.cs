/*
 * Holds the FontInfo dictionary of a Type 1 font as five typed properties created through the
 * PostScriptObject base, each tagged with the key name it answers to. The getters return whatever
 * each property holds, so the values mean something only after the properties are filled by name;
 * the virtual getters let a subclass return fixed answers instead.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Dictionaries
{
    using Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format.Converters;
    using Telerik.Windows.Documents.Core.Fonts.Type1.Utils;
    using Telerik.Windows.Documents.Core.PostScript.Data;

    internal class FontInfo : PostScriptObject
    {
        private readonly Property<string> familyName;
        private readonly Property<string> weight;
        private readonly Property<double> italicAngle;
        private readonly Property<double> underlinePosition;
        private readonly Property<double> underlineThickness;

        public FontInfo()
            : base()
        {
            // Name and weight get no converter and no default, so they read null until a string is
            // stored.
            this.familyName = this.CreateProperty<string>(new PropertyDescriptor { Name = "FamilyName" });
            this.weight = this.CreateProperty<string>(new PropertyDescriptor { Name = "Weight" });
            // ItalicAngle starts at 0 but has no converter, so only a value that already is a
            // double replaces it.
            this.italicAngle = this.CreateProperty<double>(new PropertyDescriptor { Name = "ItalicAngle" }, 0);
            // The underline fields take a converter instead of a default, so they read 0 until
            // set, and a value that is not a double is handed to the converter.
            this.underlinePosition = this.CreateProperty<double>(new PropertyDescriptor { Name = "UnderlinePosition" }, Type1Converters.DoubleConverter);
            this.underlineThickness = this.CreateProperty<double>(new PropertyDescriptor { Name = "UnderlineThickness" }, Type1Converters.DoubleConverter);
        }

        public virtual string FamilyName
        {
            get
            {
                return this.familyName.GetValue();
            }
        }

        public virtual string Weight
        {
            get
            {
                return this.weight.GetValue();
            }
        }

        public virtual double ItalicAngle
        {
            get
            {
                return this.italicAngle.GetValue();
            }
        }

        public virtual double UnderlinePosition
        {
            get
            {
                return this.underlinePosition.GetValue();
            }
        }

        public virtual double UnderlineThickness
        {
            get
            {
                return this.underlineThickness.GetValue();
            }
        }
    }
}
