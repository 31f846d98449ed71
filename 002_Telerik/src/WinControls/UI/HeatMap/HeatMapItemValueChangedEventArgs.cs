using System;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>
    /// It is handled by UI components that are visualizing instances of type <see cref="CachedListSource"/>.
    /// </summary>
    internal class HeatMapItemValueChangedEventArgs : EventArgs
    {
        #region public fields
        /// <summary>
        /// Position of the changed item in Items; ValueMember names the value path that changed.
        /// </summary>
        public readonly int Index;
        public readonly string ValueMember;
        #endregion public fields
        #region constructors
        /// <summary>
        /// Carries the item index and the value member that changed.
        /// </summary>
        public HeatMapItemValueChangedEventArgs(int index, string valueMember)
        {
            this.Index = index;
            this.ValueMember = valueMember;
        }
        #endregion constructors
    }
}
