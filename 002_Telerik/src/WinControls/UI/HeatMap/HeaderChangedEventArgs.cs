using System;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// It is handled by UI components that are visualizing instances of type <see cref="HeatMapSource"/>.
    /// </summary>
    internal class HeaderChangedEventArgs : EventArgs
    {
        #region public fields
         /// <summary>
         /// Index of the row or column header that changed.
         /// </summary>
         public readonly int Index;
        #endregion public fields
        #region constructors
        /// <summary>
        /// Carries the index of the header that changed.
        /// </summary>
        public HeaderChangedEventArgs(int index)
        {
            this.Index = index;
        }
        #endregion constructors
    }
}
