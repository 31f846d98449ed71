using System;

namespace Telerik.WinControls
{   
    /// <summary>
    /// Provides information about the event argument within the ThemeChanged event.
    /// </summary>
    public class ThemeChangedEventArgs : EventArgs
    {
        private string themeName;
        /// <summary>
        /// Initializes a new instance of the <see cref="ThemeChangedEventArgs"/> class.
        /// </summary>
        public ThemeChangedEventArgs(string themeName)
        {
            // The name is stored as given, without checks, so it may be null or a name no theme
            // uses.
            this.themeName = themeName;
        }

        /// <summary>
        /// Gets the new theme name.
        /// </summary>
        /// <value>The new theme name.</value>
        public string ThemeName
        {
            get
            {
                return this.themeName;
            }
        }
    }
}
