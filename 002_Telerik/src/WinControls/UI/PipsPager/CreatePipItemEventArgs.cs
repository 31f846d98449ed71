using System;

namespace Telerik.WinControls.UI.PipsPager
{
    public class CreatePipItemEventArgs : EventArgs
    {
        /// <summary>
        /// PipItem is settable, so a handler can substitute a different item.
        /// </summary>
        public CreatePipItemEventArgs(PipsPagerItem pipItem)
        {
            PipItem = pipItem;
        }

        /// <summary>
        /// Gets or sets the pip item that is created.
        /// </summary>
        public PipsPagerItem PipItem { get; set; }
    }
}
