// Stands in for the filter descriptors of Telerik UI for WinForms (Telerik.WinControls.Data): property, operator
// and value, composites joined by a logical operator, and the filter expression they spell.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Telerik.WinControls.Data
{
    public enum FilterOperator
    {
        None, IsLike, IsNotLike, IsLessThan, IsLessThanOrEqualTo, IsEqualTo, IsNotEqualTo, IsGreaterThanOrEqualTo, IsGreaterThan,
        StartsWith, EndsWith, Contains, NotContains, IsNull, IsNotNull, IsContainedIn, IsNotContainedIn
    }

    public enum FilterLogicalOperator { And, Or }

    public partial class FilterDescriptor
    {
        public FilterDescriptor() { }

        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value)
        {
            this.PropertyName = propertyName;
            this.Operator = filterOperator;
            this.Value = value;
        }

        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }

        /// <summary>The filter as a data-view row filter, e.g. [Price] &gt;= 10.</summary>
        public virtual string Expression
        {
            get
            {
                string name = "[" + this.PropertyName + "]";
                switch (this.Operator)
                {
                    case FilterOperator.IsNull: return name + " IS NULL";
                    case FilterOperator.IsNotNull: return "NOT (" + name + " IS NULL)";
                    case FilterOperator.IsEqualTo: return name + " = " + Format(this.Value);
                    case FilterOperator.IsNotEqualTo: return name + " <> " + Format(this.Value);
                    case FilterOperator.IsLessThan: return name + " < " + Format(this.Value);
                    case FilterOperator.IsLessThanOrEqualTo: return name + " <= " + Format(this.Value);
                    case FilterOperator.IsGreaterThan: return name + " > " + Format(this.Value);
                    case FilterOperator.IsGreaterThanOrEqualTo: return name + " >= " + Format(this.Value);
                    case FilterOperator.IsLike: return name + " LIKE " + Format(this.Value);
                    case FilterOperator.IsNotLike: return name + " NOT LIKE " + Format(this.Value);
                    case FilterOperator.StartsWith: return name + " LIKE " + Format(this.Value + "%");
                    case FilterOperator.EndsWith: return name + " LIKE " + Format("%" + this.Value);
                    case FilterOperator.Contains: return name + " LIKE " + Format("%" + this.Value + "%");
                    case FilterOperator.NotContains: return name + " NOT LIKE " + Format("%" + this.Value + "%");
                    case FilterOperator.IsContainedIn: return name + " IN (" + string.Join(",", ListValues(this.Value).Select(Format)) + ")";
                    case FilterOperator.IsNotContainedIn: return name + " NOT IN (" + string.Join(",", ListValues(this.Value).Select(Format)) + ")";
                }
                return string.Empty;
            }
        }

        /// <summary>The values of an "is in list" filter: a list, or text with the values joined by ", ".</summary>
        private static IEnumerable<object> ListValues(object value)
        {
            string text = value as string;
            return text != null ? text.Split(new[] { ", " }, StringSplitOptions.None) : ((System.Collections.IEnumerable)value ?? new object[0]).Cast<object>();
        }

        internal static string Format(object value)
        {
            if (value == null || value is DBNull) { return "NULL"; }
            if (value is string || value is char) { return "'" + value.ToString().Replace("'", "''") + "'"; }
            if (value is DateTime) { return "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#"; }
            if (value is bool) { return (bool)value ? "True" : "False"; }
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : "'" + value + "'";
        }
    }

    public partial class CompositeFilterDescriptor : FilterDescriptor
    {
        private readonly FilterDescriptorCollection filterDescriptors = new FilterDescriptorCollection();

        public FilterDescriptorCollection FilterDescriptors { get { return this.filterDescriptors; } }

        public FilterLogicalOperator LogicalOperator
        {
            get { return this.filterDescriptors.LogicalOperator; }
            set { this.filterDescriptors.LogicalOperator = value; }
        }

        public override string Expression
        {
            get { string inner = this.filterDescriptors.Expression; return inner.Length > 0 ? "(" + inner + ")" : inner; }
        }
    }

    public partial class FilterDescriptorCollection : ObservableCollection<FilterDescriptor>
    {
        public FilterLogicalOperator LogicalOperator { get; set; }

        public void AddRange(IEnumerable<FilterDescriptor> descriptors)
        {
            foreach (FilterDescriptor descriptor in descriptors.ToList()) { this.Add(descriptor); }
        }

        /// <summary>The expressions of all descriptors joined by the logical operator.</summary>
        public string Expression
        {
            get
            {
                string join = this.LogicalOperator == FilterLogicalOperator.And ? " AND " : " OR ";
                return string.Join(join, this.Select(d => d.Expression).Where(e => e.Length > 0));
            }
        }
    }

    /// <summary>Something whose items can be filtered by descriptors.</summary>
    public interface IFilterable
    {
        object DataSource { get; }
        FilterDescriptorCollection FilterDescriptors { get; }
    }
}
