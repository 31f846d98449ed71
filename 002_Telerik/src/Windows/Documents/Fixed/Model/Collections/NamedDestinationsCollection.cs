using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Model.EventArguments;
using Telerik.Windows.Documents.Fixed.Model.Navigation;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Collections
{
    /// <summary>
    /// Represents a collection of <see cref="NamedDestination"/>s.
    /// </summary>
    public sealed class NamedDestinationsCollection : IEnumerable<NamedDestination>
    {
        private readonly object lockObject = new object();
        private readonly IDestinationContainer parent;
        /// <summary>
        /// Keyed by each destination's current Name. Rename keeps the key in step when a
        /// destination's Name changes, so lookups by name stay valid.
        /// </summary>
        private readonly Dictionary<string, NamedDestination> store;

        /// <summary>
        /// Initializes a new instance of the <see cref="NamedDestinationsCollection"/> class.
        /// </summary>
        public NamedDestinationsCollection(IDestinationContainer parent)
        {
            this.parent = parent;
            this.store = new Dictionary<string, NamedDestination>();
        }

        /// <summary>
        /// Gets the <see cref="NamedDestination"/> with the specified name.
        /// </summary>
        public NamedDestination this[string name]
        {
            get
            {
                // Throws KeyNotFoundException for an unknown name; use TryGetValue when the name
                // may be absent.
                return this.store[name];
            }
        }

        /// <summary>
        /// Gets the names of the <see cref="NamedDestination"/>s in this collection.
        /// </summary>
        public IEnumerable<string> Names
        {
            get
            {
                // This is the dictionary's live key view, so changing the collection while
                // enumerating it throws InvalidOperationException.
                return this.store.Keys;
            }
        }

        /// <summary>
        /// Gets the count of the <see cref="NamedDestination"/>s in this collection.
        /// </summary>
        public int Count
        {
            get
            {
                return this.store.Count;
            }
        }

        /// <summary>
        /// Adds a new <see cref="NamedDestination"/> with the specified name and <see cref="Destination"/>.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="destination">The destination.</param>
        /// <returns>
        /// The created <see cref="NamedDestination"/>.
        /// </returns>
        public NamedDestination Add(string name, Destination destination)
        {
            Guard.ThrowExceptionIfNull(name, "name");
            Guard.ThrowExceptionIfNull(destination, "destination");

            // If the name is already in use, Dictionary.Add throws ArgumentException. Unlike the
            // internal Add, no suffixed name is generated here.
            NamedDestination namedDestination = this.CreateDestination(name);
            namedDestination.Destination = destination;

            return namedDestination;
        }

        /// <summary>
        /// Adds a new <see cref="NamedDestination"/> with the specified name and <see cref="GoToAction"/>.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="goToAction">The go to action.</param>
        /// <returns>
        /// The created <see cref="NamedDestination"/>.
        /// </returns>
        public NamedDestination Add(string name, Fixed.Model.Actions.GoToAction goToAction)
        {
            Guard.ThrowExceptionIfNull(name, "name");
            Guard.ThrowExceptionIfNull(goToAction, "goToAction");

            NamedDestination namedDestination = this.CreateDestination(name);
            namedDestination.GoToAction = goToAction;

            return namedDestination;
        }

        /// <summary>
        /// Removes all elements from the collection.
        /// </summary>
        public void Clear()
        {
            // Handlers are detached so that a later name change on a cleared destination no longer
            // calls Rename on this collection.
            foreach (var item in this.store.Values)
            {
                item.NameChanged -= this.Destination_NameChanged;
            }

            this.store.Clear();
        }

        /// <summary>
        /// Determines whether the <see cref="NamedDestination"/>s collection contains <see cref="NamedDestination"/> with 
        /// the specified name.
        /// </summary>
        public bool ContainsName(string name)
        {
            return this.store.ContainsKey(name);
        }

        /// <summary>
        /// Returns the enumerator for this collection.
        /// </summary>
        public IEnumerator<NamedDestination> GetEnumerator()
        {
            return this.store.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.store.Values.GetEnumerator();
        }

        /// <summary>
        /// Removes the <see cref="NamedDestination"/> with the specified name from the collection.
        /// </summary>
        public bool Remove(string name)
        {
            Guard.ThrowExceptionIfNull(name, "name");

            NamedDestination namedDestination;
            if (this.store.TryGetValue(name, out namedDestination))
            {
                // The destination is unsubscribed and its parent cleared before the entry is
                // dropped. This lets it be added to another container, and its renames no longer
                // reach this one.
                namedDestination.NameChanged -= this.Destination_NameChanged;
                namedDestination.SetParent(null);

                return this.store.Remove(name);
            }

            return false;
        }

        /// <summary>
        /// Gets the value associated with the specified name.
        /// </summary>
        /// <returns>
        /// true if the <see cref="NamedDestinationsCollection"/> contains an element with the specified name; otherwise, false.
        /// </returns>
        public bool TryGetValue(string name, out NamedDestination value)
        {
            return this.store.TryGetValue(name, out value);
        }

        /// <summary>
        /// Renames the <see cref="NamedDestination"/>.
        /// </summary>
        /// <param name="oldName">The old name.</param>
        /// <param name="newName">The new name.</param>
        public void Rename(string oldName, string newName)
        {
            // Monitor locks are reentrant, so the nested locks taken by Add on the same thread do
            // not deadlock.
            lock (this.lockObject)
            {
                NamedDestination namedDestination = this[oldName];
                if (oldName != newName && this.store.ContainsKey(newName))
                {
                    // The Name setter has already taken newName; it goes back to oldName, so the
                    // entry keeps a name that matches its key.
                    namedDestination.NameChanged -= this.Destination_NameChanged;
                    namedDestination.Name = oldName;
                    namedDestination.NameChanged += this.Destination_NameChanged;
                    throw new ArgumentException("A destination with the same name is already added.", "newName");
                }

                // Remove clears the parent, so the private Add passes the ownership check and sets
                // the parent again. A newName that is already a key is rejected above, before any removal.
                this.Remove(oldName);

                this.Add(newName, namedDestination);
                // The handler is detached while Name is set, so the setter's NameChanged cannot
                // re-enter Rename.
                namedDestination.NameChanged -= this.Destination_NameChanged;
                namedDestination.Name = newName;
                namedDestination.NameChanged += this.Destination_NameChanged;
            }
        }

        internal void Add(NamedDestination namedDestination)
        {
            Guard.ThrowExceptionIfNull(namedDestination, "namedDestination");

            lock (this.lockObject)
            {
                string name = namedDestination.Name;
                NamedDestination existingNamedDestination;
                if (this.store.TryGetValue(name, out existingNamedDestination))
                {
                    // Adding the same instance twice is an error. A different destination with a
                    // taken name is kept under a suffixed name instead.
                    if (existingNamedDestination == namedDestination)
                    {
                        throw new InvalidOperationException("The same destination is already added.");
                    }

                    // Generate new name.
                    name = this.GenerateNewName(name);
                }

                // Name is assigned before subscribing, so this assignment does not trigger a
                // Rename.
                namedDestination.Name = name;
                namedDestination.NameChanged += this.Destination_NameChanged;
                this.Add(name, namedDestination);
            }
        }

        /// <summary>
        /// Adds NamedDestination with the specified name.
        /// </summary>
        private void Add(string name, NamedDestination value)
        {
            lock (this.lockObject)
            {
                this.VerifyDocumentElementOnInsert(value);
                value.SetParent(this.parent);
                this.store.Add(name, value);
            }
        }

        /// <summary>
        /// Generates the new name of the <see cref="NamedDestination"/>.
        /// </summary>
        private string GenerateNewName(string name)
        {
            lock (this.lockObject)
            {
                // i is incremented inside the Format call, so the first candidate has suffix 0.
                // Example: with "Intro" and "Intro.0" taken, "Intro.1" is returned.
                for (int i = 0; i < int.MaxValue; )
                {
                    string newName = string.Format("{0}.{1}", name, i++);
                    if (!this.store.ContainsKey(newName))
                    {
                        return newName;
                    }
                }
            }

            // Reached only after every suffix from 0 to int.MaxValue - 1 is already in use.
            throw new InvalidOperationException(string.Format("The named destinations with same name can not be more than {0}", int.MaxValue));
        }

        private NamedDestination CreateDestination(string name)
        {
            NamedDestination namedDestination = new NamedDestination();
            // Set before subscribing, so the initial name does not go through Rename.
            namedDestination.Name = name;
            namedDestination.NameChanged += this.Destination_NameChanged;

            this.Add(namedDestination.Name, namedDestination);

            return namedDestination;
        }

        private void Destination_NameChanged(object sender, NamedDestinationNameChangedEventArgs args)
        {
            this.Rename(args.OldValue, args.NewValue);
        }

        private void VerifyDocumentElementOnInsert(NamedDestination item)
        {
            Guard.ThrowExceptionIfNull(item, "item");

            // Reference comparison. An item with no parent, or one already parented to this
            // container, is accepted; an item owned by another container is rejected.
            if (item.Parent != null && item.Parent != this.parent)
            {
                throw new InvalidOperationException("The element has already been associated with a collection.");
            }
        }
    }
}
