using System;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>
    /// Provides data for the <see cref="RadFixedDocument.DuplicatedJavaScriptNameResolving"/>.
    /// </summary>
    public class DuplicatedJavaScriptNameResolvingEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DuplicatedJavaScriptNameResolvingEventArgs" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="newName">The new name.</param>
        /// <param name="usedNames">The used names.</param>
        public DuplicatedJavaScriptNameResolvingEventArgs(string name, string newName, IEnumerable<string> usedNames)
        {
            // Name and UsedNames are fixed at construction; NewName starts as the proposed
            // replacement and is the only value a handler can change. UsedNames keeps the given
            // sequence as is, without copying it.
            this.Name = name;
            this.NewName = newName;
            this.UsedNames = usedNames;
        }

        /// <summary>
        /// Gets the JavaScript name where a duplicate exists.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets or sets the new JavaScript name.
        /// </summary>
        public string NewName { get; set; }

        /// <summary>
        /// Gets all already used names in the document.
        /// </summary>
        public IEnumerable<string> UsedNames { get; }
    }
}
