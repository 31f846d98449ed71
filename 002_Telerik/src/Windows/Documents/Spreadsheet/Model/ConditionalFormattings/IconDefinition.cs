/*
 * Names an icon by its preset set and its position in that set; two definitions are equal only
 * when both the set and the index match.
 */
using System;
using System.Linq;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    public class IconDefinition
    {
        public IconDefinition(PresetIconSet iconSet, int index)
        {
            this.Index = index;
            this.IconSet = iconSet;
        }

        public int Index { get; set; }
        public PresetIconSet IconSet { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var icon = obj as IconDefinition;
            if (icon == null)
            {
                return false;
            }

            if (this.Index == icon.Index)
            {
                return this.IconSet == icon.IconSet;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Example: a set whose enum value is 3 with index 2 gives 203; different pairs can
            // give the same hash, and Equals then tells them apart.
            return (int)this.IconSet + (100 * this.Index);
        }
    }
}
