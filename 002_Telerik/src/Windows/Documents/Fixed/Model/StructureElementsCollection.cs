/*
 * A list of structure elements that keeps each element's Parent in step with membership. Adding,
 * inserting or setting an element points its Parent at the owning tree; removing, replacing or
 * clearing sets it back to null. Reads, searches and enumeration go straight to the inner list.
 */
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class StructureElementsCollection : IList<StructureElement>
    {
        /// <summary>
        /// The tree that every held element reports as its Parent.
        /// </summary>
        private readonly StructureTree parent;
        private readonly List<StructureElement> store;

        internal StructureElementsCollection(StructureTree parent)
        {
            this.parent = parent;
            this.store = new List<StructureElement>();
        }

        public StructureElement this[int index]
        {
            get
            {
                return this.store[index];
            }

            set
            {
                // The outgoing element is unlinked first; an out-of-range index throws on this
                // read, before anything changes.
                this.store[index].Parent = null;
                value.Parent = this.parent;
                this.store[index] = value;
            }
        }

        public int Count
        {
            get
            {
                return this.store.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public void Add(StructureElement item)
        {
            // The collection does not check for duplicates or for other holders, so adding the
            // same item twice stores it twice.
            item.Parent = this.parent;
            this.store.Add(item);
        }

        public void Clear()
        {
            // The parent of all the structure element needs to be null.
            int count = this.store.Count;
            for (int i = 0; i < count; i++)
            {
                StructureElement item = this.store[i];
                item.Parent = null;
            }

            this.store.Clear();
        }

        public bool Contains(StructureElement item)
        {
            return this.store.Contains(item);
        }

        public void CopyTo(StructureElement[] array, int arrayIndex)
        {
            this.store.CopyTo(array, arrayIndex);
        }

        public IEnumerator<StructureElement> GetEnumerator()
        {
            return this.store.GetEnumerator();
        }

        public int IndexOf(StructureElement item)
        {
            return this.store.IndexOf(item);
        }

        public void Insert(int index, StructureElement item)
        {
            // As with Add, the Parent is set before the list call, so an invalid index throws only
            // after the item has been relinked.
            item.Parent = this.parent;
            this.store.Insert(index, item);
        }

        public bool Remove(StructureElement item)
        {
            // The Parent is cleared only when the item was found, so removing a non-member leaves
            // its Parent untouched.
            bool removed = this.store.Remove(item);
            if (removed)
            {
                item.Parent = null;
            }

            return removed;
        }

        public void RemoveAt(int index)
        {
            // Reading the item first makes an invalid index throw before the list changes.
            this.store[index].Parent = null;
            this.store.RemoveAt(index);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.store.GetEnumerator();
        }
    }
}
