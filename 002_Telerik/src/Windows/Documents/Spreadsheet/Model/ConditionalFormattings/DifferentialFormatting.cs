/*
 * Keeps a sparse set of formatting overrides: each property setter stores its value and registers
 * a getter under a fixed key, so a property counts as defined once it has been set, even to false
 * or null. Lookups through an IPropertyDefinition use its Name as the key, so keys and definition
 * names must match. Copy rebuilds through the setters, carrying over only defined properties.
 * Increment merges several formattings, with later ones overriding earlier ones key by key. Equals
 * and GetHashCode compare the stored field values, not which properties are defined.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    public class DifferentialFormatting
    {
        /// <summary>
        /// Maps a key to a closure that reads the current property value, so setting a property
        /// again is seen without re-registering; the closures capture the instance that registered
        /// them.
        /// </summary>
        private readonly Dictionary<string, Func<object>> definedProperties = new Dictionary<string, Func<object>>();

        private IFill fill;
        private ThemableFontFamily fontFamily;
        private double fontSize;
        private bool isBold;
        private bool isItalic;
        private UnderlineType underline;
        private ThemableColor foreColor;
        private CellValueFormat valueFormat;

        private CellBorder left;
        private CellBorder right;
        private CellBorder top;
        private CellBorder bottom;
        private CellBorder diagonalUp;
        private CellBorder diagonalDown;

        public CellValueFormat CellValueFormat
        {
            get
            {
                return this.valueFormat;
            }

            set
            {
                this.valueFormat = value;
                // The key here is "Format", not the property name, so only a definition named
                // "Format" reaches this value.
                this.definedProperties["Format"] = () => this.CellValueFormat;
            }
        }

        public CellBorder LeftBorder
        {
            get
            {
                return this.left;
            }

            set
            {
                this.left = value;
                this.definedProperties["LeftBorder"] = () => this.LeftBorder;
            }
        }

        public CellBorder TopBorder
        {
            get
            {
                return this.top;
            }

            set
            {
                this.top = value;
                this.definedProperties["TopBorder"] = () => this.TopBorder;
            }
        }

        public CellBorder RightBorder
        {
            get
            {
                return this.right;
            }

            set
            {
                this.right = value;
                this.definedProperties["RightBorder"] = () => this.RightBorder;
            }
        }

        public CellBorder BottomBorder
        {
            get
            {
                return this.bottom;
            }

            set
            {
                this.bottom = value;
                this.definedProperties["BottomBorder"] = () => this.BottomBorder;
            }
        }

        public CellBorder DiagonalUpBorder
        {
            get
            {
                return this.diagonalUp;
            }

            set
            {
                this.diagonalUp = value;
                this.definedProperties["DiagonalUpBorder"] = () => this.DiagonalUpBorder;
            }
        }

        public CellBorder DiagonalDownBorder
        {
            get
            {
                return this.diagonalDown;
            }

            set
            {
                this.diagonalDown = value;
                this.definedProperties["DiagonalDownBorder"] = () => this.DiagonalDownBorder;
            }
        }

        public IFill Fill
        {
            get
            {
                return this.fill;
            }

            set
            {
                this.fill = value;
                this.definedProperties["Fill"] = () => this.Fill;
            }
        }

        public ThemableFontFamily FontFamily
        {
            get
            {
                return this.fontFamily;
            }

            set
            {
                this.fontFamily = value;
                this.definedProperties["FontFamily"] = () => this.FontFamily;
            }
        }

        public double FontSize
        {
            get
            {
                return this.fontSize;
            }

            set
            {
                this.fontSize = value;
                this.definedProperties["FontSize"] = () => this.FontSize;
            }
        }

        public bool IsBold
        {
            get
            {
                return this.isBold;
            }

            set
            {
                // Setting false still registers the key, so a formatting can explicitly turn bold
                // off rather than leave it unspecified.
                this.isBold = value;
                this.definedProperties["IsBold"] = () => this.IsBold;
            }
        }

        public bool IsItalic
        {
            get
            {
                return this.isItalic;
            }

            set
            {
                this.isItalic = value;
                this.definedProperties["IsItalic"] = () => this.IsItalic;
            }
        }

        public UnderlineType Underline
        {
            get
            {
                return this.underline;
            }

            set
            {
                this.underline = value;
                this.definedProperties["Underline"] = () => this.Underline;
            }
        }

        public ThemableColor ForeColor
        {
            get
            {
                return this.foreColor;
            }

            set
            {
                this.foreColor = value;
                this.definedProperties["ForeColor"] = () => this.ForeColor;
            }
        }

        internal int DefinedPropertiesCount
        {
            get
            {
                // Counts registered keys; setting the same property twice keeps the count
                // unchanged.
                return this.definedProperties.Count;
            }
        }

        internal T GetPropertyValue<T>(IPropertyDefinition<T> property)
        {
            Guard.ThrowExceptionIfNull(property, "property");

            // The dictionary indexer throws KeyNotFoundException for a name never set, so callers
            // check IsDefined first; the cast throws InvalidCastException when T does not match
            // the stored property type.
            return (T)this.definedProperties[property.Name]();
        }

        internal bool IsDefined(string propertyName)
        {
            Guard.ThrowExceptionIfNull(propertyName, "property");

            // Checks the key alone, without looking at the stored value, so a property set to null
            // still counts as defined.
            return this.definedProperties.ContainsKey(propertyName);
        }

        internal bool IsDefined<T>(IPropertyDefinition<T> property)
        {
            Guard.ThrowExceptionIfNull(property, "property");

            return this.IsDefined(property.Name);
        }

        internal DifferentialFormatting Copy()
        {
            // Each defined value goes through its setter, so the copy gets its own fields and
            // closures bound to itself; values are assigned as they are, and undefined properties
            // stay undefined.
            var differentialFormatting = new DifferentialFormatting();
            if (this.definedProperties.ContainsKey("BottomBorder"))
            {
                differentialFormatting.BottomBorder = this.BottomBorder;
            }

            if (this.definedProperties.ContainsKey("LeftBorder"))
            {
                differentialFormatting.LeftBorder = this.LeftBorder;
            }

            if (this.definedProperties.ContainsKey("TopBorder"))
            {
                differentialFormatting.TopBorder = this.TopBorder;
            }

            if (this.definedProperties.ContainsKey("RightBorder"))
            {
                differentialFormatting.RightBorder = this.RightBorder;
            }

            if (this.definedProperties.ContainsKey("DiagonalUpBorder"))
            {
                differentialFormatting.DiagonalUpBorder = this.DiagonalUpBorder;
            }

            if (this.definedProperties.ContainsKey("DiagonalDownBorder"))
            {
                differentialFormatting.DiagonalDownBorder = this.DiagonalDownBorder;
            }

            if (this.definedProperties.ContainsKey("ForeColor"))
            {
                differentialFormatting.ForeColor = this.ForeColor;
            }

            if (this.definedProperties.ContainsKey("Fill"))
            {
                differentialFormatting.Fill = this.Fill;
            }

            if (this.definedProperties.ContainsKey("IsItalic"))
            {
                differentialFormatting.IsItalic = this.IsItalic;
            }

            if (this.definedProperties.ContainsKey("IsBold"))
            {
                differentialFormatting.IsBold = this.IsBold;
            }

            if (this.definedProperties.ContainsKey("Underline"))
            {
                differentialFormatting.Underline = this.Underline;
            }

            if (this.definedProperties.ContainsKey("FontFamily"))
            {
                differentialFormatting.FontFamily = this.FontFamily;
            }

            if (this.definedProperties.ContainsKey("FontSize"))
            {
                differentialFormatting.FontSize = this.FontSize;
            }

            if (this.definedProperties.ContainsKey("Format"))
            {
                differentialFormatting.CellValueFormat = this.CellValueFormat;
            }

            return differentialFormatting;
        }

        /// <summary>
        /// Sources are applied in sequence order and a later key replaces an earlier one; with A
        /// defining IsBold and Fill and B defining IsBold, the result reads IsBold from B and Fill
        /// from A, and counts 2. An empty sequence gives a formatting with nothing defined.
        /// </summary>
        internal static DifferentialFormatting Increment(IEnumerable<DifferentialFormatting> increment)
        {
            DifferentialFormatting result = new DifferentialFormatting();
            foreach (DifferentialFormatting formatting in increment)
            {
                ShallowCopyProperties(result, formatting);
            }

            return result;
        }

        /// <summary>
        /// Copies dictionary entries, not field values: the target's own fields stay at their
        /// defaults, and GetPropertyValue on it reads the source objects through their closures at
        /// call time.
        /// </summary>
        static void ShallowCopyProperties(DifferentialFormatting target, DifferentialFormatting source)
        {
            foreach (var key in source.definedProperties)
            {
                target.definedProperties[key.Key] = source.definedProperties[key.Key];
            }
        }

        public override bool Equals(object obj)
        {
            // A null or non-DifferentialFormatting object gives false.
            var dxfFormatting = obj as DifferentialFormatting;
            if (dxfFormatting == null)
            {
                return false;
            }

            // Every field is compared through EqualsOfT whether or not it is defined, so a
            // formatting with IsBold set to false equals one where IsBold was never set.
            return
                this.CellValueFormat.EqualsOfT(dxfFormatting.CellValueFormat) &&
                this.BottomBorder.EqualsOfT(dxfFormatting.BottomBorder) &&
                this.TopBorder.EqualsOfT(dxfFormatting.TopBorder) &&
                this.LeftBorder.EqualsOfT(dxfFormatting.LeftBorder) &&
                this.RightBorder.EqualsOfT(dxfFormatting.RightBorder) &&
                this.DiagonalUpBorder.EqualsOfT(dxfFormatting.DiagonalUpBorder) &&
                this.DiagonalDownBorder.EqualsOfT(dxfFormatting.DiagonalDownBorder) &&
                this.IsItalic.EqualsOfT(dxfFormatting.IsItalic) &&
                this.IsBold.EqualsOfT(dxfFormatting.IsBold) &&
                this.Underline.EqualsOfT(dxfFormatting.Underline) &&
                this.Fill.EqualsOfT(dxfFormatting.Fill) &&
                this.ForeColor.EqualsOfT(dxfFormatting.ForeColor) &&
                this.FontFamily.EqualsOfT(dxfFormatting.FontFamily) &&
                this.FontSize.EqualsOfT(dxfFormatting.FontSize);
        }

        public override int GetHashCode()
        {
            // Combines the same fields that Equals compares, so equal formattings produce equal
            // hash codes.
            return TelerikHelper.CombineHashCodes(
                 this.BottomBorder.GetHashCodeOrZero(),
             this.TopBorder.GetHashCodeOrZero(),
            this.LeftBorder.GetHashCodeOrZero(),
            this.RightBorder.GetHashCodeOrZero(),
            this.DiagonalUpBorder.GetHashCodeOrZero(),
            this.DiagonalDownBorder.GetHashCodeOrZero(),
                this.IsItalic.GetHashCodeOrZero(),
                this.IsBold.GetHashCodeOrZero(),
                this.Underline.GetHashCodeOrZero(),
                this.Fill.GetHashCodeOrZero(),
                this.ForeColor.GetHashCodeOrZero(),
                this.FontFamily.GetHashCodeOrZero(),
                this.CellValueFormat.GetHashCodeOrZero(),
                this.FontSize.GetHashCodeOrZero());
        }
    }
}
