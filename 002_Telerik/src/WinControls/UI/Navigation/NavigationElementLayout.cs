/*
 * Lays out a navigation element's content between its previous and next buttons, along a
 * horizontal or vertical axis. The content element and both buttons come from the owning
 * BaseNavigationElement and are left out of the base measure and arrange passes. MeasureOverride
 * and ArrangeOverride size and place them explicitly instead. Depending on the owner's
 * AreButtonsOverContent, the buttons either take space from the content or share its area.
 * Changing Orientation notifies the owner, then invalidates measure and updates the layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;

namespace Telerik.WinControls.UI.Navigation
{
    public class NavigationElementLayout : LightVisualElement
    {
        #region Fields

        /// <summary>
        /// Supplies the content element and both buttons; the constructor rejects null, so the
        /// private accessors below dereference it directly.
        /// </summary>
        private BaseNavigationElement owner;

        private Orientation orientation;

        private bool showButtonsOverContent;
        #endregion

        #region Ctor

        public NavigationElementLayout(BaseNavigationElement navigationElement)
        {
            if (navigationElement == null)
            {
                throw new ArgumentNullException("navigationElement");
            }

            this.owner = navigationElement;
        }
        #endregion

        #region Init

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.NotifyParentOnMouseInput = true;
            this.CheckDrawBorderOnMeasure = true;
            this.orientation = Orientation.Horizontal;
            this.showButtonsOverContent = false;
        }

        #endregion

        #region Properties

        public Orientation Orientation
        {
            get
            {
                return this.orientation;
            }
            set
            {
                // An equal value returns early, so the owner is not notified and no re-layout
                // happens for a no-op assignment.
                if (this.orientation == value)
                {
                    return;
                }

                this.orientation = value;
                if (this.owner != null)
                {
                    this.owner.OnOrientationChanged();
                }

                this.InvalidateMeasure(true);
                this.UpdateLayout();
                this.OnNotifyPropertyChanged("Orientation");
            }
        }

        internal bool ShowButtonsOverContent
        {
            get
            {
                return this.showButtonsOverContent;
            }
            set
            {
                if (this.showButtonsOverContent == value)
                {
                    return;
                }

                this.showButtonsOverContent = value;
                this.InvalidateMeasure();
                this.UpdateLayout();
                this.OnNotifyPropertyChanged("ShowButtonsOverContent");
            }
        }
        private LightVisualElement ContentElement
        {
            get
            {
                return this.owner.ContentElement;
            }
        }
        private NavigationButtonElement PreviousButton
        {
            get
            {
                return this.owner.PreviousButton;
            }
        }
        private NavigationButtonElement NextButton
        {
            get
            {
                return this.owner.NextButton;
            }
        }

        #endregion

        #region Overrides


        /// <summary>
        /// These three children are measured by MeasureOverride itself, with the content getting
        /// reduced space, so the base pass must skip them; other children still go through the base
        /// logic.
        /// </summary>
        protected override bool ShouldMeasureChild(RadElement child)
        {
            if (child == this.ContentElement || child == this.PreviousButton || child == this.NextButton)
            {
                return false;
            }

            return base.ShouldMeasureChild(child);
        }

        /// <summary>
        /// Arranged explicitly in ArrangeOverride, so the base arrange pass skips them.
        /// </summary>
        protected override bool ShouldArrangeChild(RadElement child)
        {
            if (child == this.ContentElement || child == this.PreviousButton || child == this.NextButton)
            {
                return false;
            }

            return base.ShouldArrangeChild(child);
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            base.MeasureOverride(availableSize);

            // Buttons are measured first with the full available size, because their desired sizes
            // decide how much space remains for the content.
            this.PreviousButton.Measure(availableSize);
            SizeF prevButtonSize = this.PreviousButton.DesiredSize;

            this.NextButton.Measure(availableSize);
            SizeF nextButtonSize = this.NextButton.DesiredSize;

            SizeF availableContentSize = availableSize;

            // Example, horizontal: with available width 200 and buttons 20 wide each, buttons
            // beside the content leave 160 for it, while buttons over content leave the full 200.
            if (!this.owner.AreButtonsOverContent)
            {
                if (this.Orientation == Orientation.Horizontal)
                {
                    availableContentSize.Width -= (prevButtonSize.Width + nextButtonSize.Width);
                }
                else
                {
                    availableContentSize.Height -= (prevButtonSize.Height + nextButtonSize.Height);
                }
            }

            this.ContentElement.Measure(availableContentSize);
            SizeF contentDesiredSize = this.ContentElement.DesiredSize;
            SizeF desiredSize = SizeF.Empty;

            // Along the orientation axis, sizes add up when buttons sit beside the content, or the
            // larger of both buttons together and the content wins when they overlap. Across the
            // axis, the largest of the three is taken.
            if (this.Orientation == Orientation.Horizontal)
            {
                if (this.owner.AreButtonsOverContent)
                {
                    desiredSize.Width = this.GetMax(prevButtonSize.Width + nextButtonSize.Width, contentDesiredSize.Width);
                }
                else
                {
                    desiredSize.Width = prevButtonSize.Width + nextButtonSize.Width + contentDesiredSize.Width;
                }

                desiredSize.Height = this.GetMax(prevButtonSize.Height, nextButtonSize.Height, contentDesiredSize.Height);
            }
            else
            {
                desiredSize.Width = this.GetMax(prevButtonSize.Width, nextButtonSize.Width, contentDesiredSize.Width);

                if (this.owner.AreButtonsOverContent)
                {
                    desiredSize.Height = this.GetMax(prevButtonSize.Height + nextButtonSize.Height, contentDesiredSize.Height);
                }
                else
                {
                    desiredSize.Height = prevButtonSize.Height + nextButtonSize.Height + contentDesiredSize.Height;
                }
            }

            // Border, padding and the content element's margin are added to give the outer size.
            // Example: content 100x30, buttons 20x20 each beside it, padding 2 on every side, no
            // border or margin: 140x30 becomes 144x34.
            Padding componentSize = Padding.Add(LightVisualElement.GetBorderThickness(this, true), this.Padding);
            SizeF borderAndPaddingSize = new SizeF(componentSize.Horizontal, componentSize.Vertical);
            Padding contentElementMargin = this.ContentElement.Margin;
            borderAndPaddingSize.Width += contentElementMargin.Horizontal;
            borderAndPaddingSize.Height += contentElementMargin.Vertical;
            desiredSize.Width += borderAndPaddingSize.Width;
            desiredSize.Height += borderAndPaddingSize.Height;

            return desiredSize;
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            base.ArrangeOverride(finalSize);

            // The desired size is widened to the client rectangle in each direction the content
            // stretches. If it still differs, the layout block is positioned inside the client
            // rectangle by this element's Alignment.
            RectangleF clientRectangle = this.GetClientRectangle(this.DrawBorder, finalSize);
            SizeF prevButtonDesiredSize = this.PreviousButton.DesiredSize;
            SizeF nextButtonDesiredSize = this.NextButton.DesiredSize;
            SizeF desiredSize = this.DesiredSize;

            if (this.ContentElement.StretchHorizontally)
            {
                desiredSize.Width = clientRectangle.Width;
            }

            if (this.ContentElement.StretchVertically)
            {
                desiredSize.Height = clientRectangle.Height;
            }

            if (desiredSize != clientRectangle.Size)
            {
                clientRectangle = LayoutUtils.Align(desiredSize, clientRectangle, this.Alignment);
            }

            bool isHorizontal = this.Orientation == Orientation.Horizontal;
            RectangleF prevButtonBounds = RectangleF.Empty;
            prevButtonBounds.X = clientRectangle.X;
            prevButtonBounds.Y = clientRectangle.Y;
            RectangleF nextButtonBounds;

            // Horizontally, the previous button is pinned to the left edge and the next button to
            // the right edge, each spanning the client height. A button that does not stretch
            // vertically is instead aligned vertically at its desired height by its own Alignment.
            if (isHorizontal)
            {
                prevButtonBounds.Width = prevButtonDesiredSize.Width;
                prevButtonBounds.Height = clientRectangle.Height;
                nextButtonBounds = new RectangleF(
                    clientRectangle.Right - nextButtonDesiredSize.Width,
                    clientRectangle.Y,
                    nextButtonDesiredSize.Width,
                    clientRectangle.Height);

                if (!this.PreviousButton.StretchVertically)
                {
                    prevButtonBounds = LayoutUtils.VAlign(prevButtonDesiredSize, prevButtonBounds, this.PreviousButton.Alignment);
                }

                if (!this.NextButton.StretchVertically)
                {
                    nextButtonBounds = LayoutUtils.VAlign(nextButtonDesiredSize, nextButtonBounds, this.NextButton.Alignment);
                }
            }
            else
            {
                // Vertically, the previous button sits at the top and the next at the bottom, each
                // spanning the client width. A button that does not stretch horizontally is
                // aligned horizontally by its own Alignment instead.
                prevButtonBounds.Width = clientRectangle.Width;
                prevButtonBounds.Height = prevButtonDesiredSize.Height;
                nextButtonBounds = new RectangleF(
                    clientRectangle.X,
                    clientRectangle.Bottom - nextButtonDesiredSize.Height,
                    clientRectangle.Width,
                    nextButtonDesiredSize.Height);

                if (!this.PreviousButton.StretchHorizontally)
                {
                    prevButtonBounds = LayoutUtils.HAlign(prevButtonDesiredSize, prevButtonBounds, this.PreviousButton.Alignment);
                }

                if (!this.NextButton.StretchHorizontally)
                {
                    nextButtonBounds = LayoutUtils.HAlign(nextButtonDesiredSize, nextButtonBounds, this.NextButton.Alignment);
                }
            }

            // Beside the content, the content rectangle is reduced by the arranged button extents;
            // a client width of 200 with 20-wide buttons yields content at X+20 with width 160.
            // Over content, the content keeps the whole client rectangle.
            RectangleF contentElementBounds = clientRectangle;
            if (!this.owner.AreButtonsOverContent)
            {
                if (isHorizontal)
                {
                    contentElementBounds.X += prevButtonBounds.Width;
                    contentElementBounds.Width -= (prevButtonBounds.Width + nextButtonBounds.Width);
                }
                else
                {
                    contentElementBounds.Y += prevButtonBounds.Height;
                    contentElementBounds.Height -= (prevButtonBounds.Height + nextButtonBounds.Height);
                }
            }

            this.ContentElement.Arrange(contentElementBounds);
            this.PreviousButton.Arrange(prevButtonBounds);
            this.NextButton.Arrange(nextButtonBounds);

            // finalSize is returned unchanged whatever alignment was applied to the client
            // rectangle.
            return finalSize;
        }

        /// <summary>
        /// Returns the largest argument by a linear scan from numbers[0], so at least one value is
        /// needed; every call here passes two or three.
        /// </summary>
        private float GetMax(params float[] numbers)
        {
            float max = numbers[0];
            for (int i = 1; i < numbers.Length; i++)
            {
                if (max < numbers[i])
                {
                    max = numbers[i];
                }
            }
            return max;
        }
        #endregion
    }
}
