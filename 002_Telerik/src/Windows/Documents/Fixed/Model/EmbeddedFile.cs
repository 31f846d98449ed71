/*
 * An embedded file in a fixed document, pairing a name with a byte array. Renaming raises the
 * internal NameChanged event with the new and old names; assigning the current name raises
 * nothing. Cloning creates an empty instance and then copies the name and a fresh copy of the
 * bytes.
 */
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.EventArguments;

namespace Telerik.Windows.Documents.Fixed.Model
{
    /// <summary>
    /// Represents an embedded file.
    /// </summary>
    public class EmbeddedFile : FixedDocumentElementBase, IContextClonable<EmbeddedFile>
    {
        private string name;

        /// <summary>
        /// The constructor writes the name field directly, so creating a file never raises
        /// NameChanged.
        /// </summary>
        internal EmbeddedFile(string name, byte[] data)
        {
            this.name = name;
            this.Data = data;
        }

        internal EmbeddedFile()
        {
        }

        internal event System.EventHandler<EmbeddedFileNameChangedEventArgs> NameChanged;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                // Only a real change fires the event; assigning the same string, or null over
                // null, does nothing.
                if (this.name != value)
                {
                    string oldName = this.name;
                    this.name = value;

                    this.OnNameChanged(this.name, oldName);
                }
            }
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        public byte[] Data { get; internal set; }

        internal override FixedDocumentElementType ElementType
        {
            get
            {
                return FixedDocumentElementType.EmbeddedFiles;
            }
        }

        EmbeddedFile IContextClonable<EmbeddedFile>.CreateInstance(RadFixedDocumentCloneContext cloneContext)
        {
            EmbeddedFile result = new EmbeddedFile();
            return result;
        }

        void IContextClonable<EmbeddedFile>.DeepCopyProperties(RadFixedDocumentCloneContext cloneContext, EmbeddedFile clonedObject)
        {
            // Assigned through the setter, so NameChanged fires on the clone whenever this name
            // differs from the clone's current one.
            clonedObject.Name = this.Name;

            // A null Data leaves the clone's Data unset; otherwise the bytes go into a new array,
            // so later edits to one file's array leave the other's alone.
            if (this.Data != null)
            {
                byte[] copy = System.Linq.Enumerable.ToArray(this.Data);
                clonedObject.Data = copy;
            }
        }

        private void OnNameChanged(string newValue, string oldValue)
        {
            // Raising is skipped when no handler is attached.
            if (this.NameChanged != null)
            {
                this.NameChanged(this, new EmbeddedFileNameChangedEventArgs(newValue, oldValue));
            }
        }
    }
}
