/*
 * Draws one output card for an AIPromptOutputItem: a vertical stack with a title, the prompt text,
 * the response text and a button row with Copy and Retry on the left and like/dislike toggles on
 * the right. SynchronizeProperties binds the card to a data item and copies its texts and rating
 * into the elements. Button clicks and rating toggles are then reported to the owning
 * RadAIPromptElement together with that item. The like and dislike toggles act as one three-state
 * rating of 1, 0 or -1, kept consistent by the suspendToggle flag. Child elements pass mouse input
 * up to the card.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI.AIPrompt
{
    public class AIPromptOutputVisualItem : LightVisualElement
    {
        /// <summary>
        /// Set from outside through the internal Owner property; when null, copy, retry and rating
        /// changes update the card but notify no one.
        /// </summary>
        private RadAIPromptElement owner;
        /// <summary>
        /// The data item this card shows; Rating reads and writes through it, so it must be bound
        /// through SynchronizeProperties before the rating toggles are used.
        /// </summary>
        private AIPromptOutputItem outputItem;
        private StackLayoutElementLite mainStack;
        private LightVisualElement headerElement;
        private LightVisualElement promptElement;
        private LightVisualElement contentElement;
        private AIPromptButtonsContainer buttonsContainer;

        private AIPromptButtonElement copyButtonElement;
        private AIPromptButtonElement retryButtonElement;
        private AIPromptToggleButtonElement likeButtonElement;
        private AIPromptToggleButtonElement dislikeButtonElement;

        /// <summary>
        /// True while the rating buttons are changed from code, so the ToggleStateChanged events
        /// those changes raise are ignored instead of recursing or being reported again.
        /// </summary>
        private bool suspendToggle;

        protected override void InitializeFields()
        {
            this.Class = "OutputElement";

            this.DrawBorder = true;
            this.BorderGradientStyle = GradientStyles.Solid;
            this.BorderColor = Color.FromArgb(225, 225, 225);

            this.DrawFill = true;
            this.BackColor = Color.White;
            this.GradientStyle = GradientStyles.Solid;

            this.ShouldHandleMouseInput = true;
            this.NotifyParentOnMouseInput = true;

            base.InitializeFields();
        }

        protected override void CreateChildElements()
        {
            // Main stack
            this.mainStack = this.CreateMainStack();
            this.mainStack.Class = "OutputCardMainStack";
            this.mainStack.Orientation = Orientation.Vertical;
            this.mainStack.StretchHorizontally = true;
            this.mainStack.StretchVertically = true;
            this.mainStack.Padding = new Padding(12);
            this.mainStack.ElementSpacing = 8;
            // The stack and each text element leave mouse handling to the card, so clicks on them
            // reach the card instead of being consumed.
            this.mainStack.ShouldHandleMouseInput = false;
            this.mainStack.NotifyParentOnMouseInput = true;

            this.Children.Add(this.mainStack);

            // Content header
            this.headerElement = this.CreateHeaderElement();
            this.headerElement.Class = "HeaderElement";
            this.headerElement.Font = new Font("Segoe UI Semibold", 10.5f);
            this.headerElement.TextWrap = true;
            this.headerElement.TextAlignment = ContentAlignment.TopLeft;
            this.headerElement.CheckDrawBorderOnMeasure = true;
            this.headerElement.ShouldHandleMouseInput = false;
            this.HeaderElement.NotifyParentOnMouseInput = true;

            this.mainStack.Children.Add(this.headerElement);

            // Input text container
            this.promptElement = this.CreatePromptElement();
            this.promptElement.Class = "PromptElement";
            this.promptElement.CheckDrawBorderOnMeasure = true;
            this.promptElement.TextWrap = true;
            this.promptElement.TextAlignment = ContentAlignment.TopLeft;
            this.promptElement.ShouldHandleMouseInput = false;
            this.promptElement.NotifyParentOnMouseInput = true;

            this.mainStack.Children.Add(this.promptElement);

            // Response text container
            this.contentElement = this.CreateContentElement();
            this.contentElement.Class = "ContentElement";
            this.contentElement.CheckDrawBorderOnMeasure = true;
            this.contentElement.TextWrap = true;
            this.contentElement.TextAlignment = ContentAlignment.TopLeft;
            this.contentElement.Padding = new Padding(0, 12, 0, 12);
            this.contentElement.ShouldHandleMouseInput = false;
            this.contentElement.NotifyParentOnMouseInput = true;

            this.mainStack.Children.Add(this.contentElement);

            // Buttons
            this.buttonsContainer = this.CreateButtonsContainer();
            this.buttonsContainer.Class = "ButtonsContainer";
            this.buttonsContainer.CheckDrawBorderOnMeasure = true;
            // The 20-pixel top margin adds to the stack's 8-pixel element spacing, setting the
            // buttons further apart from the response.
            this.buttonsContainer.Margin = new Padding(0, 20, 0, 0);
            this.buttonsContainer.LeftElementsStack.ElementSpacing = 8;
            this.buttonsContainer.RightElementsStack.ElementSpacing = 8;

            this.mainStack.Children.Add(this.buttonsContainer);

            this.copyButtonElement = this.CreateCopyButtonElement();
            // Copy and Retry get labels; the like and dislike toggles below keep the default empty
            // text and show only their icons.
            this.SetupButton(this.copyButtonElement, RadSvgImage.FromByteArray(Properties.al.copy_icon_svg), "Copy");
            this.copyButtonElement.Click += CopyButtonElement_Click;
            this.buttonsContainer.LeftItems.Add(this.copyButtonElement);

            this.retryButtonElement = this.CreateRetryButtonElement();
            this.SetupButton(this.retryButtonElement, RadSvgImage.FromByteArray(Properties.al.retry_icon_svg), "Retry");
            this.retryButtonElement.Click += RetryButtonElement_Click;
            this.buttonsContainer.LeftItems.Add(this.retryButtonElement);

            this.likeButtonElement = this.CreateLikeButtonElement();
            this.SetupButton(this.likeButtonElement, RadSvgImage.FromByteArray(Properties.al.thumbs_up_svg));
            this.likeButtonElement.ToggleStateChanged += LikeButtonElement_ToggleStateChanged;
            this.buttonsContainer.RightItems.Add(this.likeButtonElement);

            this.dislikeButtonElement = this.CreateDislikeButtonElement();
            this.SetupButton(this.dislikeButtonElement, RadSvgImage.FromByteArray(Properties.al.thumbs_down_svg));
            this.dislikeButtonElement.ToggleStateChanged += DislikeButtonElement_ToggleStateChanged;
            this.buttonsContainer.RightItems.Add(this.dislikeButtonElement);

            base.CreateChildElements();
        }

        /// <summary>
        /// Shared setup: icon before text, 4-pixel padding, natural size without stretching and
        /// middle-left alignment.
        /// </summary>
        private void SetupButton(LightVisualButtonElement button, RadSvgImage svg, string text = "")
        {
            button.CheckDrawBorderOnMeasure = true;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.Padding = new Padding(4);
            button.StretchHorizontally = false;
            button.StretchVertically = false;
            button.SvgImage = svg;
            button.Text = text;
            button.Alignment = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Forwards the bound data item, not the card, to the owner, which decides what copying
        /// does.
        /// </summary>
        private void CopyButtonElement_Click(object sender, EventArgs e)
        {
            this.Owner?.OnOutputItemCopy(this.outputItem);
        }

        private void RetryButtonElement_Click(object sender, EventArgs e)
        {
            this.Owner?.OnOutputItemRetry(this.outputItem);
        }

        /// <summary>
        /// Maps the like toggle to a rating: On gives 1, Off gives 0.
        /// </summary>
        private void LikeButtonElement_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.suspendToggle)
                return;

            // Set before OnRatingChanged because that call changes both buttons' IsChecked, which
            // can raise this handler and the dislike handler again.
            this.suspendToggle = true;

            int newRating = args.ToggleState == ToggleState.On ? 1 : 0;
            this.OnRatingChanged(newRating);

            this.suspendToggle = false;
        }

        private void DislikeButtonElement_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.suspendToggle)
                return;

            this.suspendToggle = true;

            // Dislike maps On to -1 and Off to 0; e.g. with like on, pressing dislike gives -1,
            // which unchecks like and leaves only dislike checked.
            int newRating = args.ToggleState == ToggleState.On ? -1 : 0;
            this.OnRatingChanged(newRating);

            this.suspendToggle = false;
        }

        /// <summary>
        /// Order: buttons first, then the data item's Rating, which raises its PropertyChanged if
        /// the value changed, then the owner, so the owner sees the updated item. When called from
        /// the toggle handlers, an override still runs while suspendToggle is set.
        /// </summary>
        protected virtual void OnRatingChanged(double newRating)
        {
            this.UpdateRatingButtonsState(newRating);
            this.Rating = newRating;

            this.Owner?.OnOutputItemRatingChanged(this.outputItem);
        }

        /// <summary>
        /// Any positive value checks only like, any negative value checks only dislike, and zero
        /// clears both, so the two are never checked together; e.g. 0.5 checks like.
        /// </summary>
        private void UpdateRatingButtonsState(double rating)
        {
            bool likeChecked = false;
            bool dislikeChecked = false;

            if (rating > 0)
            {
                likeChecked = true;
            }
            else if (rating < 0)
            {
                dislikeChecked = true;
            }

            this.likeButtonElement.IsChecked = likeChecked;
            this.dislikeButtonElement.IsChecked = dislikeChecked;
        }

        #region Methods
        protected virtual StackLayoutElementLite CreateMainStack()
        {
            return new StackLayoutElementLite();
        }

        protected virtual LightVisualElement CreateHeaderElement()
        {
            return new LightVisualElement();
        }

        protected virtual LightVisualElement CreatePromptElement()
        {
            return new LightVisualElement();
        }

        protected virtual LightVisualElement CreateContentElement()
        {
            return new LightVisualElement();
        }

        protected virtual AIPromptButtonsContainer CreateButtonsContainer()
        {
            return new AIPromptButtonsContainer();
        }

        protected virtual AIPromptButtonElement CreateCopyButtonElement()
        {
            return new AIPromptButtonElement();
        }

        protected virtual AIPromptButtonElement CreateRetryButtonElement()
        {
            return new AIPromptButtonElement();
        }

        protected virtual AIPromptToggleButtonElement CreateLikeButtonElement()
        {
            return new AIPromptToggleButtonElement();
        }

        protected virtual AIPromptToggleButtonElement CreateDislikeButtonElement()
        {
            return new AIPromptToggleButtonElement();
        }
        #endregion

        #region Properties
        internal RadAIPromptElement Owner
        {
            get
            {
                return this.owner;
            }
            set
            {
                this.owner = value;
            }
        }

        internal AIPromptOutputItem OutputItem
        {
            get
            {
                return this.outputItem;
            }
            set
            {
                this.outputItem = value;
            }
        }

        /// <summary>
        /// Title, InputText and ResponseText read and write the element text directly and do not
        /// touch the bound data item.
        /// </summary>
        public string InputText
        {
            get
            {
                return this.promptElement.Text;
            }
            set
            {
                this.promptElement.Text = value;
            }
        }

        public string ResponseText
        {
            get
            {
                return this.contentElement.Text;
            }
            set
            {
                this.contentElement.Text = value;
            }
        }

        public string Title
        {
            get
            {
                return this.headerElement.Text;
            }
            set
            {
                this.headerElement.Text = value;
            }
        }

        /// <summary>
        /// Unlike the text properties, Rating goes through to the data item and does not update the
        /// toggle buttons; OnRatingChanged and SynchronizeProperties do that.
        /// </summary>
        public double Rating
        {
            get
            {
                return this.outputItem.Rating;
            }
            set
            {
                this.outputItem.Rating = value;
            }
        }

        public StackLayoutElementLite MainStack
        {
            get
            {
                return this.mainStack;
            }
        }

        public LightVisualElement HeaderElement
        {
            get
            {
                return this.headerElement;
            }
        }

        public LightVisualElement PromptElement
        {
            get
            {
                return this.promptElement;
            }
        }

        public LightVisualElement ContentElement
        {
            get
            {
                return this.contentElement;
            }
        }

        public AIPromptButtonsContainer ButtonsContainer
        {
            get
            {
                return this.buttonsContainer;
            }
        }

        public AIPromptButtonElement CopyButtonElement
        {
            get
            {
                return this.copyButtonElement;
            }
        }

        public AIPromptButtonElement RetryButtonElement
        {
            get
            {
                return this.retryButtonElement;
            }
        }

        public AIPromptToggleButtonElement LikeButtonElement
        {
            get
            {
                return this.likeButtonElement;
            }
        }

        public AIPromptToggleButtonElement DislikeButtonElement
        {
            get
            {
                return this.dislikeButtonElement;
            }
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Binds the card to a data item and copies its values in; calling it again rebinds the
        /// same card to another item. The rating buttons are updated with suspendToggle set, so
        /// showing a stored rating does not report a change to the owner.
        /// </summary>
        protected internal virtual void SynchronizeProperties(AIPromptOutputItem outputItem)
        {
            this.outputItem = outputItem;
            this.Title = outputItem.Title;
            this.InputText = outputItem.InputText;
            this.ResponseText = outputItem.ResponseText;
            this.suspendToggle = true;
            this.UpdateRatingButtonsState(outputItem.Rating);
            this.suspendToggle = false;
        }
        #endregion
    }
}
