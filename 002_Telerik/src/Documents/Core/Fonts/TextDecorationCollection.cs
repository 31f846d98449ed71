using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telerik.Documents.Core.Fonts
{
    /// <summary>
    /// Holds a collection of text decorations.
    /// </summary>
    internal class TextDecorationCollection : Collection<TextDecoration>
    {
        /// <summary>
        /// Adds new text decorations to the current collection.
        /// </summary>
        /// <param name="textDecorations">The text decorations to add.</param>
        public void Add(IEnumerable<TextDecoration> textDecorations)
        {
            // Items are added in enumeration order and duplicates are kept. A null sequence throws
            // NullReferenceException.
            foreach (TextDecoration textDecoration in textDecorations)
            {
                // This resolves to the single-item Add of the base Collection, not to this
                // overload.
                this.Add(textDecoration);
            }
        }
    }
}
