/*
 * Holds CSS property/value pairs in a private Hashtable and renders them as a declaration list
 * such as "color: red;". The public string members forward to the table, and the explicit
 * IDictionary and ICollection members cast their object arguments to string and forward to those
 * public members. Equals and GetHashCode compare by content, so two collections holding the same
 * pairs compare equal regardless of the order in which they were added.
 */
using System;
using System.Collections;
using System.Text;

namespace Telerik.WinControls.UI.Export.HTML
{
    public class StyleValuesCollection : IStyleValuesCollection, IDictionary, ICollection, IEnumerable
    {
        #region Fields

        /// <summary>
        /// Single store for every member; Hashtable enumeration order is not insertion order, and
        /// it also sets the order of rendered declarations.
        /// </summary>
        private IDictionary _dTable;

        #endregion

        #region Constructors
        /// <summary>
        /// Copies the given entries into a new Hashtable, so later changes to the argument are not
        /// seen here.
        /// </summary>
        public StyleValuesCollection(IDictionary dictionary)
        {
            this._dTable = new Hashtable(dictionary);
        }
        public StyleValuesCollection() : this(new Hashtable())
        { }
        #endregion

        /// <summary>
        /// Replaces the value of an existing property instead of letting Hashtable.Add throw on the
        /// duplicate key, so setting "color" twice keeps only the last value.
        /// </summary>
        public  void Add(string key, string value)
        {
            if (this._dTable.Contains(key))
            {
                this._dTable[key] = value;
                return;
            }
            this._dTable.Add(key, value);
        }

        /// <summary>
        /// Appends each pair as "key: value;" with no separator between entries, e.g. color red and
        /// width 10px give "color: red;width: 10px;" in table order; an empty collection appends
        /// nothing.
        /// </summary>
        public void Render(StringBuilder sb)
        {
            foreach (DictionaryEntry item in this._dTable)
            {
                sb.AppendFormat("{0}: {1};", item.Key, item.Value);
            }
        }

        #region IDictionary Implementations

        public void Clear()
        {
            this._dTable.Clear();
        }
        public bool Contains(string key)
        {
            return this._dTable.Contains(key);
        }
        public IDictionaryEnumerator GetEnumerator()
        {
            return this._dTable.GetEnumerator();
        }
        public bool IsFixedSize
        {
            get
            {
                return this._dTable.IsFixedSize;
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return this._dTable.IsReadOnly;
            }
        }
        public ICollection Keys
        {
            get
            {
                return this._dTable.Keys;
            }
        }
        public void Remove(string key)
        {
            this._dTable.Remove(key);
        }
        public ICollection Values
        {
            get
            {
                return this._dTable.Values;
            }
        }
        public string this[string key]
        {
            get
            {
                // Yields null for a missing key or for a non-string value because of the as cast.
                return this._dTable[key] as string;
            }
            set
            {
                this._dTable[key] = value;
            }
        }
        /// <summary>
        /// Keys or values that are not strings fail the cast with InvalidCastException.
        /// </summary>
        void IDictionary.Add(object key, object value)
        {
            Add((string)key, (string)value);
        }
        void IDictionary.Clear()
        {
            Clear();
        }
        bool IDictionary.Contains(object key)
        {
            return Contains((string)key);
        }
        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return GetEnumerator();
        }
        bool IDictionary.IsFixedSize
        {
            get
            {
                return IsFixedSize;
            }
        }
        bool IDictionary.IsReadOnly
        {
            get
            {
                return IsReadOnly;
            }
        }
        ICollection IDictionary.Keys
        {
            get
            {
                return Keys;
            }
        }
        void IDictionary.Remove(object key)
        {
            Remove((string)key);
        }
        ICollection IDictionary.Values
        {
            get
            {
                return Values;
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
        #endregion

        #region ICollection Implementations
        /// <summary>
        /// Copies only the values, starting at index.
        /// </summary>
        public void CopyTo(string[] array, int index)
        {
            this._dTable.Values.CopyTo(array, index);
        }
        public int Count
        {
            get
            {
                return this._dTable.Count;
            }
        }
        public bool IsSynchronized
        {
            get
            {
                return this._dTable.IsSynchronized;
            }
        }
        public object SyncRoot
        {
            get
            {
                return this._dTable.SyncRoot;
            }
        }
        /// <summary>
        /// Two collections are equal only when they have the same count and every key here exists
        /// in the other with an equal value; with equal counts this means both hold exactly the
        /// same pairs. Any object that is not a StyleValuesCollection, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            StyleValuesCollection innerCollection = obj as StyleValuesCollection;
            if (innerCollection == null)
            {
                return false;
            }
            if (this.Count != innerCollection.Count)
            {
                return false;
            }
            foreach (DictionaryEntry item in this)
            {
                if (innerCollection.Contains((string)item.Key))
                {
                    if (!item.Value.Equals(innerCollection[(string)item.Key]))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Only a string[] passes the cast.
        /// </summary>
        void ICollection.CopyTo(Array array, int index)
        {
            CopyTo((string[])array, index);
        }
        int ICollection.Count
        {
            get
            {
                return Count;
            }
        }
        bool ICollection.IsSynchronized
        {
            get
            {
                return IsSynchronized;
            }
        }
        object ICollection.SyncRoot
        {
            get
            {
                return SyncRoot;
            }
        }
        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._dTable.GetEnumerator();
        }

        #endregion

        public override int GetHashCode()
        {
            int hash = 0;
            foreach (DictionaryEntry item in this._dTable)
            {
                // XORs each key hash with its value hash, counting a null value as 0; XOR ignores
                // order, so equal collections get the same hash whatever their enumeration order.
                hash ^= item.Key.GetHashCode() ^ (item.Value == null ? 0 : item.Value.GetHashCode());
            }
            return hash;
        }
    }
}
