using System;
using System.Windows.Forms;
using System.ComponentModel;
using Telerik.WinControls.Elements;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Layouts;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents the check box of the grid's select cells.
    /// </summary>
    public class GridSelectCheckBoxElement : RadCheckBoxElement
    {
        #region Properties

        protected override Type ThemeEffectiveType
        {
            get
            {
                // Themed like a plain RadCheckBoxElement.
                return typeof(RadCheckBoxElement);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is toggle in progress.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is toggle in progress; otherwise, <c>false</c>.
        /// </value>
        internal bool IsToggleInProgress { get; set; }

        /// <summary>
        /// Kept out of designer serialization because the cells set it per row at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Same as Enabled: the cells set it at run time, so it is not serialized.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ElementVisibility Visibility
        {
            get
            {
                return base.Visibility;
            }
            set
            {
                base.Visibility = value;
            }
        }
        #endregion

        /// <summary>
        /// Turns the toggle state of the toggle button.
        /// </summary>
        protected internal override void OnToggle()
        {
            // Marks a user click. The cell handlers act only while this flag is true, and
            // UpdateCheckState stays out of the way until it is cleared.
            this.IsToggleInProgress = true;
            base.OnToggle();
            this.IsToggleInProgress = false;
        }
    }
}
