using System;

namespace Telerik.WinControls
{
    /// <summary>
    /// Represents the root element for an editor infrastructure. Editor infrastructure is all components in Telerik.WinControls that have *WinControl postfix.
    /// </summary>
    [Obsolete("Obsolete. Use the RootRadElement class.")]
    public class EditorRootRadElement : RootRadElement
    {
        /// <summary>
        /// Gets the type that is used to retrieve style related information about the object form themes.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                // Themes are looked up as RootRadElement styles, so this obsolete subclass keeps
                // the same styling as its replacement.
                return typeof(RootRadElement);
            }
        }
    }
}
