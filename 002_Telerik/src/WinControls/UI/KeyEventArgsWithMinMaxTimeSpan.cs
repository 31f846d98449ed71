/*
 * Extends the Windows Forms key event arguments to carry a minimum and maximum TimeSpan alongside
 * the key data.
 */
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class KeyEventArgsWithMinMaxTimeSpan : KeyEventArgs
    {
        public KeyEventArgsWithMinMaxTimeSpan(Keys keyData, TimeSpan min, TimeSpan max)
            : base(keyData)
        {
            MinTimeSpan = min;
            MaxTimeSpan = max;
        }

        /// <summary>
        /// Both bounds have public setters, so a handler can replace them after construction.
        /// </summary>
        public TimeSpan MinTimeSpan { get; set; }
        public TimeSpan MaxTimeSpan { get; set; }
    }
}
