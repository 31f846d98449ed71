using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.SplashScreen
{
    /// <summary>
    /// Represents the event argument of the OnContentCreated method 
    /// </summary>
    public class ContentCreatedEventArgs : EventArgs
    {
        /// <summary>
        /// Create new instance of ContentCreatedEventArgs
        /// </summary>
        public ContentCreatedEventArgs(Control content)
        {
            // Set only here. The private setter keeps the content fixed for the life of these
            // arguments.
            this.Content = content;
        }

        /// <summary>
        /// Gets the control created as a direct-UI instance
        /// </summary>
        public Control Content { get; private set; }
    }
}
