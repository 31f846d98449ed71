using System;

namespace Telerik.Windows.Documents.Fixed.Model.Navigation
{
    /// <summary>
    /// Represents available styles for bookmark items.
    /// </summary>
    [Flags]
    public enum BookmarkItemStyles
    {
        /// <summary>
        /// Normal style.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Italic style.
        /// </summary>
        Italic = 1,

        /// <summary>
        /// Bold style.
        /// </summary>
        Bold = 2
    }
}
