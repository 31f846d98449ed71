/*
 * Keeps the summary items of one summary row and ties them to a grid template. Whenever the
 * collection changes, it tells the template that its data changed and hands the template to every
 * item. Items can be looked up by field name. The Fields array together with the type converter
 * lets a designer serialize a row as a constructor call that takes that array. The outer
 * collection finds a summary row by an item name it contains.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The converter turns a row into an InstanceDescriptor for the array constructor, so designer
    /// code rebuilds the row from its Fields.
    /// </summary>
    [TypeConverter(typeof(GridViewSummaryRowItemTypeConverter))]
    public class GridViewSummaryRowItem : ObservableCollection<GridViewSummaryItem>
    {
        private GridViewTemplate template;

        public GridViewSummaryRowItem()
        {
        }

        public GridViewSummaryRowItem(GridViewSummaryItem[] items)
        {
            if (items != null)
            {
                this.SetItems(items);
            }
        }

        /// <summary>
        /// Adding inside BeginUpdate and EndUpdate(true) batches the additions into one update.
        /// </summary>
        private void SetItems(GridViewSummaryItem[] items)
        {
            this.BeginUpdate();

            foreach (GridViewSummaryItem item in items)
            {
                this.Add(item);
            }

            this.EndUpdate(true);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<GridViewSummaryItem> this[string fieldName]
        {
            get
            {
                return this.GetByFieldName(fieldName);
            }
        }

        /// <summary>
        /// Returns a copy, so changing the array does not change the collection. Assigning replaces
        /// every item within one update batch.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets or sets the array of GridViewSummaryItem fields that describe this summary row.")]
        public GridViewSummaryItem[] Fields
        {
            get
            {
                GridViewSummaryItem[] items = new GridViewSummaryItem[this.Count];
                this.CopyTo(items, 0);
                return items;
            }
            set
            {
                this.BeginUpdate();
                this.Clear();

                foreach (GridViewSummaryItem item in value)
                {
                    this.Add(item);
                }

                this.EndUpdate(true);
            }
        }

        public GridViewTemplate Template
        {
            get
            {
                return this.template;
            }
            // The new template is also pushed into each item already held, so existing and later
            // items share it.
            internal set
            {
                this.template = value;
                foreach (GridViewSummaryItem item in this)
                {
                    item.Template = value;
                }
            }
        }

        /// <summary>
        /// Returns every item whose Name matches, or null when none do. For example, items named
        /// "Total" and "total" both match "TOTAL" when the template is not case sensitive, and
        /// neither matches when it is.
        /// </summary>
        private List<GridViewSummaryItem> GetByFieldName(string fieldName)
        {
            List<GridViewSummaryItem> result = new List<GridViewSummaryItem>();
            for (int i = 0; i < this.Count; i++)
            {
                // Matching follows the template's CaseSensitive setting: ordinal, or ordinal
                // ignoring case. Without a template, case is ignored.
                if (string.Equals(fieldName, this[i].Name, this.template != null && this.template.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
                {
                    result.Add(this[i]);
                }
            }

            if (result.Count > 0)
            {
                return result;
            }

            return null;
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);

            // ItemChanging notices are skipped, so the template is only told after a change has
            // taken place.
            if (e.Action == NotifyCollectionChangedAction.ItemChanging)
            {
                return;
            }

            if (this.template != null)
            {
                // The template is told its data changed, and every item is given the template
                // again. Items added since the setter ran therefore get the template too.
                this.template.OnViewChanged(this.template, new DataViewChangedEventArgs(ViewChangedAction.DataChanged));
                foreach (GridViewSummaryItem item in this)
                {
                    item.Template = this.Template;
                }
            }
        }
    }

    internal class GridViewSummaryRowItemTypeConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(InstanceDescriptor))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }

            GridViewSummaryRowItem item = value as GridViewSummaryRowItem;
            if (item == null)
            {
                throw new ArgumentException("GridViewSummaryRowItemTypeConverter can convert items of type GridViewSummaryRowItem");
            }

            // Reflection picks the constructor that takes a GridViewSummaryItem array, matching
            // the one the Fields array is passed to.
            ConstructorInfo ci = typeof(GridViewSummaryRowItem).GetConstructor(new Type[] { typeof(GridViewSummaryItem[]) });
            return new InstanceDescriptor(ci, new object[] { item.Fields });
        }
    }

    [ListBindable(false)]
    public class GridViewSummaryRowItemCollection : ObservableCollection<GridViewSummaryRowItem>
    {
        /// <summary>
        /// Returns the first summary row holding an item with that name, or null. For rows [A:
        /// Total] and [B: Freight], "Freight" returns B.
        /// </summary>
        public GridViewSummaryRowItem this[string name]
        {
            get
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i][name] != null)
                    {
                        return this[i];
                    }
                }

                return null;
            }
        }
    }
}
