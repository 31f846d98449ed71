/*
 * Keeps a set of integer ids whose value equality rests on a canonical string: the ids sorted
 * ascending and joined by "#". The string is built lazily and dropped on each Add and Remove, so
 * Equals and GetHashCode agree for sets holding the same ids in any insertion order; adding 5 then
 * 2 gives "2#5", as does adding 2 then 5.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    /// <summary>
    /// This class holds the unique ids of the <see cref="ConditionalFormattingDxfRule"/> which should apply on a given cell.
    /// </summary>
    internal class ConditionalFormattingState : IEquatable<ConditionalFormattingState>, IEnumerable<int>
    {
        private const string StateSeparator = "#";

        private string cachedState;

        private readonly HashSet<int> state = new HashSet<int>();

        public ConditionalFormattingState()
        {
        }

        /// <summary>
        /// The ids go into a new set, so later changes to either state do not affect the other; the
        /// cached string is not carried over and is rebuilt on demand.
        /// </summary>
        public ConditionalFormattingState(ConditionalFormattingState copyState)
        {
            this.state = new HashSet<int>(copyState.state);
        }

        public string CachedState
        {
            get
            {
                if (this.cachedState == null)
                {
                    this.cachedState = string.Join(StateSeparator, this.state.OrderBy(i => i));
                }

                return this.cachedState;
            }
        }

        public bool Add(int itemToAdd)
        {
            // The cache is dropped even when the id is already present and the set does not
            // change.
            this.cachedState = null;
            return this.state.Add(itemToAdd);
        }

        public bool Remove(int itemToRemove)
        {
            this.cachedState = null;
            return this.state.Remove(itemToRemove);
        }

        public bool Equals(ConditionalFormattingState other)
        {
            if (other == null)
            {
                return false;
            }

            return string.Equals(this.CachedState, other.CachedState, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            var res = obj as ConditionalFormattingState;
            return this.Equals(res);
        }

        /// <summary>
        /// The hash follows the contents, so a state must not be changed while it serves as a key
        /// in a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            return this.CachedState.GetHashCode();
        }

        /// <summary>
        /// Enumeration follows HashSet order, not the sorted order used by CachedState.
        /// </summary>
        public IEnumerator<int> GetEnumerator()
        {
            return this.state.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
