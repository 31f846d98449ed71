using System;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>
    /// Provides data for the <see cref="Telerik.Windows.Documents.Fixed.Model.RadFixedDocument.MergedFormFieldNameResolving"/> event.
    /// </summary>
    public class MergedFormFieldNameResolvingEventArgs : EventArgs
    {
        private readonly string name;
        private readonly IEnumerable<string> usedFieldNames;
        /// <summary>
        /// The only mutable field: a handler picks the final name by assigning NewName.
        /// </summary>
        private string newName;

        /// <summary>
        /// Initializes a new instance of the <see cref="MergedFormFieldNameResolvingEventArgs"/> class.
        /// </summary>
        /// <param name="name">
        /// The name of the field.
        /// </param>
        /// <param name="newName">
        /// The new name of the field.
        /// </param>
        /// <param name="usedFieldNames">
        /// All already used field names.
        /// </param>
        public MergedFormFieldNameResolvingEventArgs(string name, string newName, IEnumerable<string> usedFieldNames)
        {
            // newName starts as the proposed replacement. usedFieldNames keeps the given sequence
            // itself, so later changes to that source show through UsedNames.
            this.name = name;
            this.newName = newName;
            this.usedFieldNames = usedFieldNames;
        }

        /// <summary>
        /// Gets the field name where duplicate exists.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Gets or sets the new field name.
        /// </summary>
        public string NewName
        {
            get
            {
                return this.newName;
            }
            set
            {
                this.newName = value;
            }
        }

        /// <summary>
        /// Gets all already used names in the document.
        /// </summary>
        public IEnumerable<string> UsedNames
        {
            get
            {
                return this.usedFieldNames;
            }
        }
    }
}
