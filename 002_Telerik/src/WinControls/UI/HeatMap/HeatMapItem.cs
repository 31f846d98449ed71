/*
 * A heat map data item with a header and several numeric values, read in one of two ways. When
 * data bound, header and values come from the bound object through the member names. Otherwise
 * they live in the item's own header field and values list, where a value is found by the member's
 * position in ValuePathsSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// Represents a data item that can be added to a <see cref="ItemsSource"/> collection of a <see cref="RadHeatMap"/> control. 
    /// </summary>
    public class HeatMapItem : HeatMapDataItem
    {
        internal const string HeaderPropertyName = "Header";

        /// <summary>
        /// Assigned by the projected view; its enumeration order maps member names to positions in
        /// values.
        /// </summary>
        private HashSet<string> valuePathsSet;
        private string headerMember;
        private object header;
        private List<double> values;

        public HeatMapItem()
        {
            this.valuePathsSet = new HashSet<string>();
            this.values = new List<double>();
        }

        public HeatMapItem(object header, params double[] values)
            : this()
        {
            this.header = header;
            // ToList copies the array, so later changes to the array do not reach the item.
            this.values = values.ToList();
        }

        internal HashSet<string> ValuePathsSet
        {
            get
            {
                return this.valuePathsSet;
            }
            set
            {
                // Compares references, so only a different set instance raises "ValuePaths", which
                // pads values in OnNotifyPropertyChanged.
                if (this.valuePathsSet != value)
                {
                    this.valuePathsSet = value;
                    this.OnNotifyPropertyChanged("ValuePaths");
                }
            }
        }

        internal string HeaderMember
        {
            get { return this.headerMember; }
            set
            {
                if (this.headerMember != value)
                {
                    this.headerMember = value;
                    this.OnNotifyPropertyChanged(HeaderPropertyName);
                }
            }
        }

        public virtual object Header
        {
            get
            {
                if (this.IsDataBound)
                {
                    var value = this.GetValue(this.HeaderMember);
                    return value;
                }
                else
                {
					return this.header;
                }
            }
            set
            {
                if (this.IsDataBound)
                {
                    this[this.HeaderMember] = value;
                }
                else
                {
                    // object != compares references, so assigning an equal but newly boxed number
                    // still raises the Header change.
                    if (this.header != value)
                    {
                        this.header = value;
                        OnNotifyPropertyChanged(HeaderPropertyName);
                    }
                }
            }
        }

        internal double GetDoubleValue(string valueMember)
        {
            if (this.IsDataBound)
            {
                // A null value, or one whose type IsNumericType rejects, falls through to NaN.
                var value = this.GetValue(valueMember);
                if (value != null && TelerikHelper.IsNumericType(value.GetType()))
                {
                    return Convert.ToDouble(value);
                }
            }
            else
            {
                // Example: a ValuePathsSet enumerating "Q1" and "Q2" with values [5, 8] gives 8
                // for "Q2" and NaN for an unknown member.
                int valueMemberIndex = this.GetValueMemberIndex(valueMember);
                if (valueMemberIndex >= 0)
                {
                    return this.values[valueMemberIndex]; 
                }
            }

            return double.NaN;
        }

        private int GetValueMemberIndex(string valueMember)
        {
            int output = -1;
            int counter = 0;

            foreach (var valuePath in this.valuePathsSet)
            {
                if (valuePath == valueMember)
                {
                    output = counter;
                    break;
                }
                counter++;
            }
            return output;
        }

        protected override void OnNotifyPropertyChanged(string propertyName)
        {
            base.OnNotifyPropertyChanged(propertyName);

            // Pads values with NaN up to the set's size so positions taken from the set stay
            // within the list. For example, values [4] with three paths become [4, NaN, NaN];
            // longer lists are left as they are.
            if (propertyName == "ValuePaths" && !this.IsDataBound)
            {
                while (this.values.Count < this.valuePathsSet.Count)
                {
                    this.values.Add(double.NaN);
                }
            }
        }
    }
}
