/*
 * Builds the prompt-entry view: a text box docked at the top, a vertical content stack below it
 * and a full-width button strip holding a Generate button. Every text change is copied to the
 * owning prompt element's InputText. Clicking Generate raises the owner's prompt request with the
 * current text. Layout is done by hand: the base pass skips the content stack when measuring and
 * skips all three parts when arranging, and the overrides below size and place them top to bottom.
 * The Create* factory methods are virtual so a subclass can swap in its own elements.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI.AIPrompt
{
    /// <summary>
    /// The Owner used by the handlers comes from the base class through the bound prompt item, so
    /// it is null until an item is attached, and text changes and Generate clicks then reach no
    /// one.
    /// </summary>
    public class AIPromptInputView : AIPromptViewBase
    {
        private RadTextBoxElement promptTextBox;
        private StackLayoutElementLite contentStack;
        private StackLayoutElement buttonStack;
        private AIPromptActionButtonElement generateButton;

        public AIPromptInputView()
        {
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();
            // Runs after base.InitializeFields, so this empty padding replaces the 16-pixel
            // padding the base view sets; the text box margin and the stacks' own padding supply
            // the spacing instead.
            this.BackColor = Color.FromArgb(234, 234, 234);
            this.Padding = Padding.Empty;
        }

        protected override void CreateChildElements()
        {
            this.promptTextBox = this.CreatePromptTextBox();
            // Every change, including ones made through the InputText setter, is pushed to the
            // owner.
            this.promptTextBox.TextChanged += PromptTextBox_TextChanged;
            this.promptTextBox.Name = "PromptTextBox";
            this.promptTextBox.Margin = new Padding(16);
            this.promptTextBox.TextBoxItem.NullText = "Ask or generate content with AI ...";
            this.Children.Add(this.promptTextBox);

            // The content stack starts empty; while it has no children ArrangeOverride collapses
            // it to zero height.
            this.contentStack = this.CreateContentStack();
            this.contentStack.Class = "InputViewContentStack";
            this.contentStack.Name = "InputViewContentStack";
            contentStack.Orientation = Orientation.Vertical;
            this.contentStack.Padding = new Padding(12);
            this.contentStack.ElementSpacing = 8;
            this.Children.Add(this.contentStack);

            this.buttonStack = this.CreateButtonStack();
            this.buttonStack.Class = "InputViewButtonStack";
            this.buttonStack.Name = "InputViewButtonStack";
            this.buttonStack.StretchHorizontally = true;
            this.buttonStack.BackColor = Color.FromArgb(222, 222, 222);
            this.buttonStack.DrawFill = true;
            this.buttonStack.GradientStyle = GradientStyles.Solid;
            this.buttonStack.Padding = new Padding(12, 4, 12, 4);
            this.Children.Add(this.buttonStack);

            // Added to the button strip rather than to the view, so it is laid out by the strip
            // and not by this view's arrange pass.
            this.generateButton = this.CreateGenerateButton();
            this.generateButton.StretchHorizontally = false;
            this.generateButton.Padding = new Padding(16, 4, 16, 4);
            this.generateButton.Margin = new Padding(4, 0, 4, 0);
            this.generateButton.SvgImage = RadSvgImage.FromByteArray(Properties.al.input_view_icon_svg);
            this.generateButton.Text = "Generate";
            this.generateButton.Click += PromptRequestButton_Click;
            this.buttonStack.Children.Add(this.generateButton);

            // Called last, after all parts exist, so the base sees the finished child list.
            base.CreateChildElements();
        }

        // Extra defense agains focus jumping due to TextBox may undock the focusing to other control.
        protected override bool ShouldFocusView()
        {
            if (this.promptTextBox.ContainsFocus)
            {
                return false;
            }

            return base.ShouldFocusView();
        }

        /// <summary>
        /// With no owner the change stays only in the text box.
        /// </summary>
        private void PromptTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.Owner != null)
            {
                this.Owner.InputText = this.InputText;
            }
        }

        #region Methods
        protected virtual RadTextBoxElement CreatePromptTextBox()
        {
            return new RadTextBoxElement();
        }

        protected virtual StackLayoutElementLite CreateContentStack()
        {
            return new StackLayoutElementLite();
        }

        protected virtual StackLayoutElement CreateButtonStack()
        {
            return new StackLayoutElement();
        }

        protected virtual AIPromptActionButtonElement CreateGenerateButton()
        {
            return new AIPromptActionButtonElement();
        }
        #endregion

        #region Properties
        public string InputText
        {
            get
            {
                return this.promptTextBox.Text;
            }
            set
            {
                this.promptTextBox.Text = value;
            }
        }

        public RadTextBoxElement PromptTextBox
        {
            get
            {
                return this.promptTextBox;
            }
        }

        public StackLayoutElementLite Stack
        {
            get
            {
                return this.contentStack;
            }
        }

        public AIPromptActionButtonElement GenerateButton
        {
            get
            {
                return this.generateButton;
            }
        }
        #endregion

        /// <summary>
        /// The content stack is left out of the base measure pass because MeasureOverride measures
        /// it separately with unlimited height.
        /// </summary>
        protected override bool ShouldMeasureChild(RadElement child)
        {
            if (child == this.contentStack)
            {
                return false;
            }

            return base.ShouldMeasureChild(child);
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            // The base pass measures the text box and button strip, which fills the DesiredSize
            // values used below.
            base.MeasureOverride(availableSize);
            RectangleF clientRect = GetClientRectangle(this.DrawBorder, availableSize);
            SizeF availableSizeInner = clientRect.Size;
            // The gap between the available height and the client height is the space taken by
            // border and padding; it is added back onto the content total below.
            float totalContentHeight = availableSize.Height - availableSizeInner.Height;

            // Measure all children depending on the current available size.
            availableSizeInner.Height = float.PositiveInfinity;
            // Measuring with infinite height lets the stack report its full natural height within
            // the client width.
            contentStack.Measure(availableSizeInner);

            // Width is the widest part and height is the sum of the parts; e.g. text box 300×40,
            // content 250×100 and buttons 320×30 give 320×170 before border and padding are added.
            SizeF desiredSize = CalculateElementsDesiredSize(promptTextBox.DesiredSize, contentStack.DesiredSize, buttonStack.DesiredSize);
            desiredSize.Height += totalContentHeight;

            // MinSize acts as a floor in each dimension independently.
            if (desiredSize.Width < this.MinSize.Width)
            {
                desiredSize.Width = this.MinSize.Width;
            }

            if (desiredSize.Height < this.MinSize.Height)
            {
                desiredSize.Height = this.MinSize.Height;
            }

            return desiredSize;
        }

        /// <summary>
        /// Takes any number of sizes; with none it returns 0×0.
        /// </summary>
        private SizeF CalculateElementsDesiredSize(params SizeF[] elementSizes)
        {
            float maxSize = 0;
            float totalSize = 0;
            foreach (SizeF elementSize in elementSizes)
            {
                if (maxSize < elementSize.Width)
                {
                    maxSize = elementSize.Width;
                }

                totalSize += elementSize.Height;
            }

            return new SizeF(maxSize, totalSize);
        }

        /// <summary>
        /// These three are positioned in ArrangeOverride; excluding them keeps the base arrange
        /// from placing them, while any other children are still arranged by the base.
        /// </summary>
        protected override bool ShouldArrangeChild(RadElement child)
        {
            if (child == this.promptTextBox || child == this.contentStack || child == this.buttonStack)
            {
                return false;
            }

            return base.ShouldArrangeChild(child);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            // Base arrange runs first for any other children, and its result is returned
            // unchanged.
            SizeF result = base.ArrangeOverride(finalSize);
            RectangleF clientRect = this.GetClientRectangle(this.DrawBorder, finalSize);

            // This is a dock layout. Set X and Y above Client Rectangle.
            RectangleF promptTextBoxBounds = new RectangleF(
                clientRect.X,
                clientRect.Y,
                clientRect.Width,
                this.promptTextBox.DesiredSize.Height);
            this.promptTextBox.Arrange(promptTextBoxBounds);

            RectangleF contentStackBounds = new RectangleF(
                clientRect.X,
                promptTextBoxBounds.Bottom,
                clientRect.Width,
                this.contentStack.DesiredSize.Height);

            // The stack has 12-pixel padding, so even when empty it can report a nonzero height;
            // forcing zero leaves no gap between the text box and the buttons.
            if (this.contentStack.Children.Count == 0)
            {
                contentStackBounds.Height = 0;
            }

            this.contentStack.Arrange(contentStackBounds);

            float yStart = contentStackBounds.Bottom;
            // When the view is given more height than it asked for, the button strip is pinned to
            // the bottom of the client area instead of following the content; e.g. desired 170,
            // final 300, client bottom 300 and a 30-pixel strip give yStart 270, leaving an empty
            // band above the strip.
            if (this.DesiredSize.Height < finalSize.Height)
            {
                yStart = clientRect.Bottom - this.buttonStack.DesiredSize.Height;
            }

            RectangleF buttonStackBounds = new RectangleF(
               clientRect.X,
               yStart,
               clientRect.Width,
               this.buttonStack.DesiredSize.Height);
            this.buttonStack.Arrange(buttonStackBounds);

            return result;
        }

        /// <summary>
        /// IsRetry is false for this request; nothing happens without an owner.
        /// </summary>
        private void PromptRequestButton_Click(object sender, EventArgs e)
        {
            this.Owner?.OnPromptRequest(new PromptRequestEventArgs(this.InputText));
        }
    }
}
