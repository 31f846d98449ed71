/*
 * Stores string name/value pairs in a private Hashtable and exposes them through typed string
 * members and through the non-generic IDictionary and ICollection interfaces. Each explicit
 * interface member casts its object arguments to string and forwards to the matching public
 * member, which forwards to the table, so both views share one store. Add replaces an existing
 * value instead of throwing, so callers can set the same attribute more than once.
 */
using System;
using System.Collections;

namespace Telerik.WinControls.UI.Export.ExcelML
{
    /// <summary>
    /// Represents collection of attribute pairs.
    /// </summary>
    [Serializable]
    public class AttributesCollection : IAttributesCollection, IDictionary, ICollection, IEnumerable
    {
        /// <summary>
        /// Backing store for every member; it is always a Hashtable, so enumeration order follows
        /// hashing rather than insertion order.
        /// </summary>
        private IDictionary table;

        /// <summary>
        /// Copies the entries of the given dictionary into a new Hashtable, so later changes to the
        /// argument do not reach this collection.
        /// </summary>
        public AttributesCollection(IDictionary dictionary)
        {
            this.table = new Hashtable(dictionary);
        }

        public AttributesCollection() : this(new Hashtable())
        { }

        /// <summary>
        /// Overwrites the value when the key exists, e.g. Add("border", "1") then Add("border",
        /// "2") leaves one entry holding "2"; without the Contains check Hashtable.Add would throw
        /// on the duplicate key.
        /// </summary>
        public void Add(string key, string value)
        {
            if (this.table.Contains(key))
            {
                this.table[key] = value;
                return;
            }
            this.table.Add(key, value);
        }

        public void Clear()
        {
            this.table.Clear();
        }

        public bool Contains(string key)
        {
            return this.table.Contains(key);
        }

        public IDictionaryEnumerator GetEnumerator()
        {
            return this.table.GetEnumerator();
        }

        public bool IsFixedSize
        {
            get
            {
                return this.table.IsFixedSize;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this.table.IsReadOnly;
            }
        }

        public ICollection Keys
        {
            get
            {
                return this.table.Keys;
            }
        }

        public void Remove(string key)
        {
            this.table.Remove(key);
        }

        public ICollection Values
        {
            get
            {
                return this.table.Values;
            }
        }

        public string this[string key]
        {
            get
            {
                // Returns null both for a missing key and for a stored value that is not a string,
                // because the as cast yields null instead of throwing.
                return this.table[key] as string;
            }
            set
            {
                this.table[key] = value;
            }
        }

        /// <summary>
        /// Both arguments must be strings; any other type fails the cast with InvalidCastException
        /// before anything is stored.
        /// </summary>
        void IDictionary.Add(object key, object value)
        {
            this.Add((string)key, (string)value);
        }
        void IDictionary.Clear()
        {
            this.Clear();
        }
        bool IDictionary.Contains(object key)
        {
            return this.Contains((string)key);
        }
        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        bool IDictionary.IsFixedSize
        {
            get
            {
                return this.IsFixedSize;
            }
        }
        bool IDictionary.IsReadOnly
        {
            get
            {
                return this.IsReadOnly;
            }
        }
        ICollection IDictionary.Keys
        {
            get
            {
                return this.Keys;
            }
        }
        void IDictionary.Remove(object key)
        {
            this.Remove((string)key);
        }
        ICollection IDictionary.Values
        {
            get
            {
                return this.Values;
            }
        }
        object IDictionary.this[object key]
        {
            get
            {
                return this[(string)key];
            }
            set
            {
                this[(string)key] = (string)value;
            }
        }

        /// <summary>
        /// Copies only the values, not keys or pairs, into the array starting at index, in the
        /// table's enumeration order.
        /// </summary>
        public void CopyTo(string[] array, int index)
        {
            this.table.Values.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                return this.table.Count;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return this.table.IsSynchronized;
            }
        }

        public object SyncRoot
        {
            get
            {
                return this.table.SyncRoot;
            }
        }

        /// <summary>
        /// Only a string[] is accepted; any other array type fails the cast before copying.
        /// </summary>
        void ICollection.CopyTo(Array array, int index)
        {
            this.CopyTo((string[])array, index);
        }

        int ICollection.Count
        {
            get
            {
                return this.Count;
            }
        }
        bool ICollection.IsSynchronized
        {
            get
            {
                return this.IsSynchronized;
            }
        }
        object ICollection.SyncRoot
        {
            get
            {
                return this.SyncRoot;
            }
        }

        #region IEnumerable Members

        /// <summary>
        /// Yields DictionaryEntry items straight from the table, the same sequence as the public
        /// GetEnumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.table.GetEnumerator();
        }

        #endregion
    }
}
