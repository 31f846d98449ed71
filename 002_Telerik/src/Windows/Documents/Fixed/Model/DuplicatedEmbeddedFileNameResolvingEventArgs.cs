using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model
{
	/// <summary>
	/// Represents information about event arguments used in an event where duplicated embedded file names is resolving.
	/// </summary>
	public class DuplicatedEmbeddedFileNameResolvingEventArgs : System.EventArgs
	{
		/// <summary>
		/// Only NewName is writable, so the original name and the set of taken names stay as the
		/// raiser passed them.
		/// </summary>
		private readonly string name;
		private readonly IEnumerable<string> usedNames;

		/// <summary>
		/// Initializes a new instance of the <see cref="DuplicatedEmbeddedFileNameResolvingEventArgs" /> class with the specified name, new name and used names.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="newName">The new name.</param>
		/// <param name="usedNames">The used names.</param>
		public DuplicatedEmbeddedFileNameResolvingEventArgs(string name, string newName, IEnumerable<string> usedNames)
		{
			this.name = name;
			// Starts as the name proposed by the raiser. A handler may replace it, and the raiser
			// reads it back after the event.
			this.NewName = newName;
			// The reference is kept without a copy, so later changes to the source collection show
			// through UsedNames.
			this.usedNames = usedNames;
		}

		/// <summary>
		/// Gets the embedded file name that is being modified.
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}
		}

		/// <summary>
		/// Gets or sets the value containing information about the modified embedded file name.
		/// </summary>
		public string NewName { get; set; }

		/// <summary>
		/// Gets the value containing information about the used names.
		/// </summary>
		public IEnumerable<string> UsedNames
		{
			get
			{
				return this.usedNames;
			}
		}
	}
}
