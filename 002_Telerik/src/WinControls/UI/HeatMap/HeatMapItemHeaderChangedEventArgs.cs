using System;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// It is handled by UI components that are visualizing instances of type <see cref="CachedListSource"/>.
    /// </summary>
    internal class HeatMapItemHeaderChangedEventArgs : EventArgs
    {
        #region public fields
        /// <summary>
        /// Position of the item in the projected view's Items collection.
        /// </summary>
        public readonly int Index;
        #endregion public fields
        #region constructors
        /// <summary>
        /// Carries the index of the item whose header changed.
        /// </summary>
        public HeatMapItemHeaderChangedEventArgs(int index)
        {
            this.Index = index;
        }
        #endregion constructors
    }
}
