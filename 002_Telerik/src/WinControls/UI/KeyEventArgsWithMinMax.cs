/*
 * Carries a keystroke together with a minimum and maximum date, so key handlers can see the
 * allowed date range.
 */
using System;
using Telerik.WinControls.UI;
namespace Telerik.WinControls.UI
{
    public class KeyEventArgsWithMinMax : System.Windows.Forms.KeyEventArgs
    {
        /// <summary>
        /// Key data goes to the base class; both dates are stored as given.
        /// </summary>
        public KeyEventArgsWithMinMax(System.Windows.Forms.Keys keyData, DateTime min, DateTime max) : base(keyData)
        {
            this.MinDate = min;
            this.MaxDate = max;
        }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
    }
}
