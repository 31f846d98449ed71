using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
#if !PURE_PCL
using System.Windows.Automation;
#endif
using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation
{
    /// <summary>
    /// If a control visual element hosts a mnemonic character. You can implement 
    /// this interface for <see cref="IRadRawElementProviderFragment"/> instances.
    /// </summary>
    internal interface ISupportMnemonic
    {
        /// <summary>
        /// Gets or sets a value that indicates whether the text will be parsed for mnemonic character indicated as '&amp;' symbol.
        /// </summary>
        bool UseMnemonic { get; set; }

        /// <summary>
        /// Gets or sets the text to be rendered on the visual element.
        /// </summary>
        string Text { get; set; }
    }
}
