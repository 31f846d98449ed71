using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Styles;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents background item for the RadOfficeNavigationBarElement class
    /// </summary>
    public class NavigationViewBackgroundItem : LightVisualElement
    {
        /// <summary>
        /// Gets the <see cref="Telerik.WinControls.UI.SeparatorElement"/> element in the <see cref="Telerik.WinControls.UI.NavigationViewBackgroundItem"/> class.
        /// </summary>
        private SeparatorElement separator;

        private bool isBottomPinned;

        /// <summary>
        /// Initialize latout fields
        /// </summary>
        protected override void InitializeFields()
        {
            // Separator sits at the bottom by default; an internal caller sets IsBottomPinned to
            // move it to the top edge.
            isBottomPinned = false;
            // Fill is always drawn as one solid color, so gradient colors set on the item have no
            // effect.
            this.CheckDrawBorderOnMeasure = true;
            this.DrawFill = true;
            this.GradientStyle = GradientStyles.Solid;
            base.InitializeFields();
        }

        /// <summary>
        /// Create children
        /// </summary>
        protected override void CreateChildElements()
        {
            // Created through CreateSeparatorElement, so an override of it supplies the
            // separator used.
            this.separator = this.CreateSeparatorElement();
           
            Children.Add(this.separator);
            base.CreateChildElements();
        }

        /// <summary>
        /// Creating the <see cref="Telerik.WinControls.UI.SeparatorElement"/> element.
        /// </summary>
        protected virtual SeparatorElement CreateSeparatorElement()
        {
            return new SeparatorElement();
        }

        /// <summary>
        /// Gets the <see cref="Telerik.WinControls.UI.SeparatorElement"/>
        /// element in the <see cref="Telerik.WinControls.UI.NavigationViewBackgroundItem"/> class.
        /// </summary>       
        public SeparatorElement Separator
        {
            get
            {
                return this.separator;
            }
        }

        internal bool IsBottomPinned
        {
            get
            {
                return this.isBottomPinned;
            }
            set
            {
                this.isBottomPinned = value;
            }
        }

        /// <summary>
        /// Arrage children. Starting building items
        /// </summary>
        /// <param name="child">Child</param>
        /// <returns>is should arrage </returns>
        protected override bool ShouldArrangeChild(RadElement child)
        {
            // The separator is skipped by the base layout pass and placed by hand in
            // ArrangeOverride, which keeps it from overlapping other children.
            return child != this.separator;
        }

        /// <summary>
        /// Arrage overrides
        /// </summary>
        /// <param name="finalSize">Final size </param>
        /// <returns>Size f</returns>
        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            SizeF resultSize = base.ArrangeOverride(finalSize);
            // Client rectangle excludes the border when DrawBorder is set, so the separator stays
            // inside it.
            RectangleF clientRect = this.GetClientRectangle(this.DrawBorder, finalSize);
            // Full client width, height taken from the separator's measured size; it starts at the
            // top edge.
            RectangleF sepRect = new RectangleF(clientRect.X, clientRect.Y, clientRect.Width, this.Separator.DesiredSize.Height);

            if (!isBottomPinned)
            {
                // Moves the separator to the bottom: with a client bottom of 40 and a height of 1,
                // it is drawn at Y = 39.
                sepRect.Y = clientRect.Bottom - sepRect.Height;
            }
            this.separator.Arrange(sepRect);
            return resultSize;
        }
    }
}
