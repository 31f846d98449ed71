/*
 * Adapts an object to the IDataItem interface by resolving fields through a RadListSource of these
 * items. The list source supplies the bound property list used by FieldCount, both indexers and
 * IndexOf. It also reads values from the wrapped DataBoundItem by property name. Writes through
 * either indexer are handed to the list source together with this wrapper.
 */
using System;

namespace Telerik.WinControls.UI.FilterView
{
    public class FilterViewDataItem : Telerik.WinControls.Data.IDataItem
    {
        private Telerik.WinControls.Data.RadListSource<FilterViewDataItem> listSource;

        public FilterViewDataItem(Telerik.WinControls.Data.RadListSource<FilterViewDataItem> listSource)
        {
            this.listSource = listSource;
        }

        #region IDataItem Members

        object dataBoundItem;
        object Telerik.WinControls.Data.IDataItem.DataBoundItem
        {
            get
            {
                return this.dataBoundItem;
            }
            set
            {
                // Assigning the same reference again changes nothing.
                if (value == this.dataBoundItem)
                {
                    return;
                }
                this.dataBoundItem = value;
            }
        }

        int Telerik.WinControls.Data.IDataItem.FieldCount
        {
            get
            {
                // With no list source there are no fields; the indexers and IndexOf have no such
                // check and use the list source directly.
                if (this.listSource == null)
                {
                    return 0;
                }

                return this.listSource.BoundProperties.Count;
            }
        }

        object Telerik.WinControls.Data.IDataItem.this[int index]
        {
            get
            {
                // The index is mapped to a property name first, so both indexers go through the
                // same name-based access.
                var propName = this.listSource.BoundProperties[index].Name;
                return this.listSource.GetBoundValue(this.dataBoundItem, propName);
            }
            set
            {
                var propName = this.listSource.BoundProperties[index].Name;
                this.listSource.SetBoundValue(this, propName, value);
            }
        }

        object Telerik.WinControls.Data.IDataItem.this[string name]
        {
            get
            {
                return this.listSource.GetBoundValue(this.dataBoundItem, name);
            }
            set
            {
                this.listSource.SetBoundValue(this, name, value);
            }
        }

        int Telerik.WinControls.Data.IDataItem.IndexOf(string name)
        {
            // Linear search by exact, case-sensitive name; returns -1 when no bound property
            // matches.
            for (int i = 0; i < this.listSource.BoundProperties.Count; i++)
            {
                System.ComponentModel.PropertyDescriptor property = this.listSource.BoundProperties[i];
                if (property.Name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion
    }
}
