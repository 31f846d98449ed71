using System;
using System.Collections.Specialized;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// It is handled by UI components that are visualizing instances of type <see cref="HeatMapSource_Old"/>.
    /// </summary>
    internal class TableChangedEventArgs : EventArgs
    {
        
        #region public fields
        /// <summary>
        /// For Add and Remove, the AffectedElementsCount entries starting at StartIndex are
        /// inserted or removed; for Replace, only StartIndex is used.
        /// </summary>
        public readonly NotifyCollectionChangedAction Action;
        public readonly int StartIndex;
        public readonly int AffectedElementsCount;
        #endregion public fields
        #region constructors
        /// <summary>
        /// Describes a change to a range of rows or columns.
        /// </summary>
        public TableChangedEventArgs(NotifyCollectionChangedAction action, int startIndex, int affectedElementsCount)
        {
            this.Action = action;
            this.StartIndex = startIndex;
            this.AffectedElementsCount = affectedElementsCount;
        }
        #endregion constructors
    }
}
