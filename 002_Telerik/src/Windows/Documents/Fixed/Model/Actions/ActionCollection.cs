using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Contains all Action objects.
    /// </summary>
    public class ActionCollection : IEnumerable<Action>
    {
        /// <summary>
        /// Internal, so outside code gets collections from the model rather than creating them. The
        /// store starts empty, never null.
        /// </summary>
        internal ActionCollection()
        {
            this.Store = new List<Action>();
        }

        /// <summary>
        /// Gets the number of items in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                return this.Store.Count;
            }
        }

        /// <summary>
        /// Every member delegates to this list, so List&lt;T&gt; rules apply. Null items and
        /// duplicates are accepted, and order is insertion order unless Insert or Reverse change
        /// it.
        /// </summary>
        private List<Action> Store { get; set; }

        /// <summary>
        /// Gets or sets the action on the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The action on the specified index.</returns>
        public Action this[int index]
        {
            get
            {
                return this.Store[index];
            }
            set
            {
                // Replaces the item in place. An index outside 0..Count-1 throws
                // ArgumentOutOfRangeException.
                this.Store[index] = value;
            }
        }

        /// <summary>
        /// Adds new action to the collection.
        /// </summary>
        /// <param name="action">The action to add.</param>
        public void Add(Action action)
        {
            this.Store.Add(action);
        }

        /// <summary>
        /// Adds new collection of actions to this collection.
        /// </summary>
        /// <param name="items">The actions to add.</param>
        public void AddRange(IEnumerable<Action> items)
        {
            // Items are appended in enumeration order. A null sequence throws
            // ArgumentNullException.
            this.Store.AddRange(items);
        }

        /// <summary>
        /// Inserts new action to the collection.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The action to insert.</param>
        public void Insert(int index, Action item)
        {
            this.Store.Insert(index, item);
        }

        /// <summary>
        /// Clears the ActionCollection.
        /// </summary>
        public void Clear()
        {
            this.Store.Clear();
        }

        /// <summary>
        /// Removes an action from this collection.
        /// </summary>
        /// <param name="item">The action to remove.</param>
        public void Remove(Action item)
        {
            // Removes only the first match, found with the action's Equals. A missing item is
            // ignored.
            this.Store.Remove(item);
        }

        /// <summary>
        /// Removes a range of actions from this collection.
        /// </summary>
        /// <param name="index">The index where the range starts.</param>
        /// <param name="count">The count of the range.</param>
        public void RemoveRange(int index, int count)
        {
            // Throws when index or count is negative or the range passes the end. For example,
            // with Count 3, RemoveRange(2, 2) throws.
            this.Store.RemoveRange(index, count);
        }

        /// <summary>
        /// Removes an action at the specified index from this collection.
        /// </summary>
        /// <param name="index">The index.</param>
        public void RemoveAt(int index)
        {
            this.Store.RemoveAt(index);
        }

        /// <summary>
        /// Determines whether a specified action is part of this collection.
        /// </summary>
        /// <param name="item">The action to check.</param>
        /// <returns>Whether an action is part of this collection.</returns>
        public bool Contains(Action item)
        {
            return this.Store.Contains(item);
        }

        /// <summary>
        /// Searches for an element that matches the conditions defined by the specified predicate, and returns the first occurrence within the entire System.Collections.Generic.List`1.
        /// </summary>
        /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the element to search for.</param>
        /// <returns>A actiob that corresponds to the conditions defined by the specified predicate, if found; otherwise, the default action for the type of the System.Collections.Generic.List`1.</returns>
        public Action Find(Predicate<Action> match)
        {
            // Returns null when nothing matches. A null predicate throws ArgumentNullException.
            return this.Store.Find(match);
        }

        /// <summary>
        /// Retrieves all the elements that match the conditions defined by the specified predicate.
        /// </summary>
        /// <param name="match">The System.Predicate`1 delegate that defines the conditions of the elements to search for.</param>
        /// <returns>A System.Collections.Generic.List`1 containing all the elements that match the conditions defined by the specified predicate.</returns>
        public List<Action> FindAll(Predicate<Action> match)
        {
            // Returns a new list, so changing it leaves this collection unchanged, but the action
            // instances are shared.
            return this.Store.FindAll(match);
        }

        /// <summary>
        /// Searches for the specified action and returns the zero-based index of its occurrence within the collection.
        /// </summary>
        /// <param name="item">The action to search.</param>
        /// <returns>The zero-based index of the occurrence of the item if found, or -1 otherwise.</returns>
        public int IndexOf(Action item)
        {
            return this.Store.IndexOf(item);
        }

        /// <summary>
        /// Reverses the order of the elements in the entire collection.
        /// </summary>
        public void Reverse()
        {
            this.Store.Reverse();
        }

        /// <summary>
        /// Creates a shallow copy of a range of actions in the collection.
        /// </summary>
        /// <param name="index">The zero-based index at which copying of actions begins.</param>
        /// <param name="count">The number of actions to copy.</param>
        /// <returns>A shallow copy of a range of actions in the collection.</returns>
        public List<Action> GetRange(int index, int count)
        {
            // The returned list is separate, but it holds the same action instances.
            return this.Store.GetRange(index, count);
        }

        #region IEnumerable implementation

        /// <summary>
        /// Gets the enumerator of the collection.
        /// </summary>
        /// <returns>Un object that inherits the <see cref="IEnumerator{T}"/> interface.</returns>
        public IEnumerator<Action> GetEnumerator()
        {
            // Adding or removing while enumerating makes the enumerator throw
            // InvalidOperationException on its next move.
            return this.Store.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>True, if the current object is equal to the other parameter, False, otherwise.</returns>
        public override bool Equals(object obj)
        {
            ActionCollection other = obj as ActionCollection;

            if (other == null)
            {
                return false;
            }

            // Equal only when both hold equal actions in the same order. For example, [A, B] does
            // not equal [B, A].
            return this.Store.SequenceEqual(other.Store);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current Object</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;

                foreach (Action action in this.Store)
                {
                    hash = (hash * 23) + (action == null ? 0 : action.GetHashCode());
                }

                return hash;
            }
        }

        /// <summary>
        /// Each action produces its own clone, so the new collection shares no action instances
        /// with this one. A null item makes action.Clone throw NullReferenceException.
        /// </summary>
        internal ActionCollection Clone(RadFixedDocumentCloneContext cloneContext)
        {
            ActionCollection newCollection = new ActionCollection();

            for (int i = 0; i < this.Store.Count; i++)
            {
                Action action = this.Store[i];
                Action cloneAction = action.Clone(cloneContext);
                newCollection.Add(cloneAction);
            }

            return newCollection;
        }
    }
}
