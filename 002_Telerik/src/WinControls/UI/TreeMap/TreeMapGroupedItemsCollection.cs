using System;
using System.Collections;
using System.Collections.Generic;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI.TreeMap
{
    /// <summary>
    /// Represents a read-only collection of <see cref="TreeMapDataItem"/> objects.
    /// </summary>
    public class TreeMapGroupedItemsCollection : Telerik.WinControls.Data.IReadOnlyCollection<TreeMapDataItem>, IDisposable
    {
        /// <summary>
        /// Either an internal RadListSource (unbound) or a list that was assigned from outside
        /// (bound). Every reader looks at isBound to pick which one to use.
        /// </summary>
        private IList<TreeMapDataItem> innerList;
        /// <summary>
        /// False while innerList is the internal RadListSource. Reads then go through its
        /// CollectionView, not through the raw list.
        /// </summary>
        private bool isBound;

        /// <summary>
        /// Gets or sets the collection of items.
        /// </summary>
        protected internal IList<TreeMapDataItem> InnerList
        {
#pragma warning disable 0618
            get
            {
                return innerList;
            }
            set
            {
                // Reference comparison. Assigning the current list again does nothing, so the
                // internal source is not disposed while it is still in use.
                if (this.innerList != value)
                {
                    // The old internal source is disposed before it is replaced, because this
                    // class created it. A list assigned from outside is not disposed here.
                    if (this.innerList is RadListSource<TreeMapDataItem>)
                    {
                        ((RadListSource<TreeMapDataItem>)this.innerList).Dispose();
                    }

                    this.innerList = value;
                    // The flag follows the type of the new value. Assigning any
                    // RadListSource<TreeMapDataItem>, even one made outside this class, counts as
                    // unbound.
                    this.isBound = !(value is RadListSource<TreeMapDataItem>);
                }
            }
#pragma warning restore 0618
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMapGroupedItemsCollection"/> class.
        /// </summary>
        public TreeMapGroupedItemsCollection()
        {
            // A new collection starts unbound, with an empty internal source, so innerList is
            // never null.
            this.ResetListSource();
        }

        /// <summary>
        /// Gets the number of items in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                if (!this.isBound)
                {
                    // Unbound counts come from the CollectionView, so they give what the view
                    // exposes and not the raw store.
                    return ((RadListSource<TreeMapDataItem>)innerList).CollectionView.Count;
                }

                return this.innerList.Count;
            }
        }

        /// <summary>
        /// Gets the <see cref="TreeMapDataItem"/> at the given index.
        /// </summary>
        public TreeMapDataItem this[int index]
        {
            get
            {
                if (!this.isBound)
                {
                    // Index rules are those of CollectionView. An index outside 0..Count-1 fails
                    // there.
                    return ((RadListSource<TreeMapDataItem>)innerList).CollectionView[index];
                }
                
                return this.innerList[index];
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="TreeMapDataItem"/> exists in the collection.
        /// </summary>
        public bool Contains(TreeMapDataItem value)
        {
            if (!this.isBound)
            {
                return ((RadListSource<TreeMapDataItem>)innerList).CollectionView.Contains(value);
            }
            
            return this.innerList.Contains(value);
        }

        /// <summary>
        /// Copies all items in the collection to one-dimensional array.
        /// </summary>
        /// <param name="array">The destination array.</param>
        /// <param name="index">The first index of the destination array to start from.</param>
        public void CopyTo(TreeMapDataItem[] array, int index)
        {
            if (!this.isBound)
            {
                ((RadListSource<TreeMapDataItem>)innerList).CollectionView.CopyTo(array, index);
                // Returning here stops the raw list from being copied over the view results.
                return;
            }

            this.innerList.CopyTo(array, index);
        }

        /// <summary>
        /// Gets the index of the specified <see cref="TreeMapDataItem"/>.
        /// </summary>
        public int IndexOf(TreeMapDataItem value)
        {
            if (!this.isBound)
            {
                return ((RadListSource<TreeMapDataItem>)innerList).CollectionView.IndexOf(value);
            }
            
            return this.innerList.IndexOf(value);
        }

        /// <summary>
        /// Gets the enumerator of this collection.
        /// </summary>
        public IEnumerator<TreeMapDataItem> GetEnumerator()
        {
            if (!this.isBound)
            {
                return ((RadListSource<TreeMapDataItem>)innerList).CollectionView.GetEnumerator();
            }

            return this.innerList.GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator follows the same bound or unbound choice, so both enumerators
        /// give the same items.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            if (!this.isBound)
            {
                return ((RadListSource<TreeMapDataItem>)innerList).CollectionView.GetEnumerator();
            }

            return this.innerList.GetEnumerator();
        }

        /// <summary>
        /// Puts back a new empty internal source. Through the InnerList setter, any previous
        /// internal source is disposed and isBound becomes false.
        /// </summary>
        public void ResetListSource()
        {
            RadListSource<TreeMapDataItem> ls = new RadListSource<TreeMapDataItem>();
            // Adding items does not move the view's current position.
            ls.CollectionView.ChangeCurrentOnAdd = false;
            // This goes through the setter, not the field, so the old source is disposed and
            // isBound is updated.
            this.InnerList = ls;
        }

        /// <summary>
        /// Releases any allocated resources.
        /// </summary>
        public void Dispose()
        {
            // Disposes whatever list is held at present, including a list assigned from outside if
            // it implements IDisposable. The reference is not cleared afterwards.
            if (this.InnerList is IDisposable)
            {
                ((IDisposable)this.InnerList).Dispose();
            }
        }
    }
}
