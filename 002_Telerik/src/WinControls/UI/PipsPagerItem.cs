/*
 * Draws one pager pip as a single icon-font glyph that keeps its page Index and a Selected flag.
 * The owning RadPipsPagerElement assigns Index, Owner and Selected when it creates the pip. A
 * click hands the pip back to that owner, and measuring returns the owner's ItemSize.
 */
using System;
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    public class PipsPagerItem : LightVisualElement
    {
        public static RadProperty SelectedProperty;

        static PipsPagerItem()
        {
            // Selected is a RadProperty with AffectsDisplay, so setting it repaints the pip; the
            // state manager factory is registered once for the whole type here.
            SelectedProperty = RadProperty.Register("Selected", typeof(bool), typeof(PipsPagerItem),
                new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new PipsPager.PipsPagerItemStateManager(), typeof(PipsPagerItem));
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            var fontFamily = ThemeResolutionService.GetCustomFont(ThemeResolutionService.WebComponentsIconsFontName);
            this.Font = new System.Drawing.Font(fontFamily, 12f);
            this.Text = "\uE308";
            this.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.ForeColor = System.Drawing.Color.FromArgb(49, 49, 49);

            this.CanFocus = false;
            this.NotifyParentOnMouseInput = true;
        }

        public int Index { get; internal set; }

        public RadPipsPagerElement Owner { get; internal set; }

        [DefaultValue(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Gets a value that indicates if this item is selected.")]
        public virtual bool Selected
        {
            get
            {
                return (bool)this.GetValue(PipsPagerItem.SelectedProperty);
            }
            internal set
            {
                this.SetValue(PipsPagerItem.SelectedProperty, value);
            }
        }


        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.Owner != null)
            {
                this.Owner.OnPipClicked(this);
            }
        }

        /// <summary>
        /// A fast second click arrives as a double click, so it is replayed as a click and repeated
        /// clicks still select; a disabled pip ignores it.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }

            this.OnClick(e);
        }

        protected override System.Drawing.SizeF MeasureOverride(System.Drawing.SizeF availableSize)
        {
            // The base measure still runs, but an owned pip reports the owner's DPI-scaled
            // ItemSize instead, so all pips of one pager measure the same.
            System.Drawing.SizeF sizef = base.MeasureOverride(availableSize);
            if (this.Owner != null)
            {
                sizef = this.Owner.ItemSize;
            }

            return sizef;
        }
    }
}
