/*
 * Draws a category's header row: a left stack with the expand button and the title text, and a
 * right stack with a filter indicator button. The title is one-way bound to the header's own Text,
 * which the category sets from its display name. The indicator starts collapsed, and the category
 * shows it while a filter is active. ArrangeOverride places both stacks by hand: the right stack
 * is pinned to the end side and the left stack takes the remaining width, mirrored for
 * right-to-left. Clicking the indicator asks the owning category to show its context menu at the
 * click point.
 */
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Styles;
using System.Drawing;
using System.Windows.Forms;
namespace Telerik.WinControls.UI.FilterView
{
    public class FilterViewHeaderElement : LightVisualElement
    {
        /// <summary>
        /// Registers the expander state factory on the category's ExpandedProperty, which the
        /// category copies onto its header, so themes can style the header by expansion.
        /// </summary>
        static FilterViewHeaderElement()
        {
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(
                new FilterViewExpanderStateManagerFactory(BaseFilterViewCategoryElement.ExpandedProperty),
                typeof(FilterViewHeaderElement));
        }

        /// <summary>
        /// The category that created this header; within this class it is used only to open its
        /// context menu.
        /// </summary>
        private IFilterViewCategory owner;

        private StackLayoutElement leftStack;
        private StackLayoutPanel rightStack;

        private LightVisualElement textElement;
        private FilterViewCategoryExpandButtonElement expandButton;
        private LightVisualButtonElement filterIndicator;

        public FilterViewHeaderElement(IFilterViewCategory owner)
            : base()
        {
            this.owner = owner;
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.DrawFill = true;
            this.GradientStyle = GradientStyles.Solid;
            this.BackColor = Color.LightGray;
            this.DrawText = false;
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.leftStack = CreateLeftStack();
            this.leftStack.StretchHorizontally = true;
            this.leftStack.Orientation = Orientation.Horizontal;
            this.Children.Add(this.leftStack);

            this.expandButton = this.CreateExpandButton();
            this.expandButton.Class = "FilterViewCategoryExpandButton";
            this.expandButton.CustomFont = ThemeResolutionService.TelerikWebUIFontName;
            this.leftStack.Children.Add(this.expandButton);

            this.textElement = this.CreateTextElement();
            this.TextElement.Class = "FilterViewCategoryHeaderText";
            this.textElement.TextAlignment = ContentAlignment.MiddleLeft;
            // One-way binding: the header's Text flows to the text element and never back.
            this.textElement.BindProperty(LightVisualElement.TextProperty, this, RadItem.TextProperty, PropertyBindingOptions.OneWay);
            this.leftStack.Children.Add(this.textElement);

            this.rightStack = this.CreateRightStack();
            this.rightStack.Orientation = Orientation.Horizontal;
            this.rightStack.StretchHorizontally = false;
            this.Children.Add(this.rightStack);

            this.filterIndicator = this.CreateFilterIndicator();
            this.filterIndicator.Class = "FilterViewFilterIndicator";
            this.filterIndicator.CustomFont = ThemeResolutionService.TelerikWebUIFontName;
            this.filterIndicator.CustomFontSize = 11;
            this.filterIndicator.Text = "\uE031";
            this.filterIndicator.Padding = new Padding(0, 3, 0, 1);
            this.filterIndicator.Margin = new Padding(2, 0, 2, 0);
            // Starts collapsed; the category's UpdateFilterIndicator makes it visible while a
            // filter is active.
            this.filterIndicator.Visibility = ElementVisibility.Collapsed;
            this.filterIndicator.Click += this.FilterIndicator_Click;
            this.rightStack.Children.Add(this.filterIndicator);
        }

        protected virtual StackLayoutElement CreateLeftStack()
        {
            return new StackLayoutElement();
        }

        protected virtual LightVisualElement CreateTextElement()
        {
            return new LightVisualElement();
        }

        protected virtual StackLayoutPanel CreateRightStack()
        {
            return new StackLayoutPanel();
        }

        protected virtual FilterViewCategoryExpandButtonElement CreateExpandButton()
        {
            return new FilterViewCategoryExpandButtonElement();
        }

        protected virtual LightVisualButtonElement CreateFilterIndicator()
        {
            return new LightVisualButtonElement();
        }

        public StackLayoutElement LeftStack
        {
            get
            {
                return this.leftStack;
            }
        }

        public StackLayoutPanel RightStack
        {
            get
            {
                return this.rightStack;
            }
        }

        public LightVisualElement TextElement
        {
            get
            {
                return this.textElement;
            }
        }

        public FilterViewCategoryExpandButtonElement ExpandButton
        {
            get
            {
                return this.expandButton;
            }
        }

        public LightVisualElement FilterIndicator
        {
            get
            {
                return this.filterIndicator;
            }
        }

        /// <summary>
        /// Excluded from the base arrangement because ArrangeOverride places these two stacks
        /// itself.
        /// </summary>
        protected override bool ShouldArrangeChild(RadElement child)
        {
            if (child == this.leftStack ||
                child == this.rightStack)
            {
                return false;
            }

            return base.ShouldArrangeChild(child);
        }

        /// <summary>
        /// Example, left to right: a client width of 200 and a 20-wide right stack give the left
        /// stack x equal to the client X and a width of 180. In right-to-left, the right stack sits
        /// at the left edge and the left stack starts 20 further in with the same width.
        /// </summary>
        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            SizeF result = base.ArrangeOverride(finalSize);
            RectangleF clientRectangle = this.GetClientRectangle(finalSize);

            RectangleF localRightStackRect;
            RectangleF localLeftStackRect;

            if (!this.RightToLeft)
            {
                localRightStackRect = LayoutUtils.Align(this.RightStack.DesiredSize, clientRectangle, ContentAlignment.MiddleRight);

                var x = clientRectangle.X;
                // Centres the left stack vertically; for example, a 30-high client area and a
                // 20-high stack give y equal to the client Y plus 5.
                var y = clientRectangle.Y + (clientRectangle.Height - this.LeftStack.DesiredSize.Height) / 2;
                var width = clientRectangle.Width - localRightStackRect.Width;
                var height = this.LeftStack.DesiredSize.Height;

                localLeftStackRect = new RectangleF(x, y, width, height);
            }
            else
            {
                localRightStackRect = LayoutUtils.Align(this.RightStack.DesiredSize, clientRectangle, ContentAlignment.MiddleLeft);

                var x = clientRectangle.X + localRightStackRect.Width;
                var y = clientRectangle.Y + (clientRectangle.Height - this.LeftStack.DesiredSize.Height) / 2;
                var width = clientRectangle.Width - localRightStackRect.Width;
                var height = this.LeftStack.DesiredSize.Height;

                localLeftStackRect = new RectangleF(x, y, width, height);
            }

            this.LeftStack.Arrange(localLeftStackRect);
            this.RightStack.Arrange(localRightStackRect);


            return result;
        }

        /// <summary>
        /// Forwards the click location to the owning category; when the owner is a
        /// BaseFilterViewCategoryElement, it passes the request on to its own owner.
        /// </summary>
        private void FilterIndicator_Click(object sender, System.EventArgs e)
        {
            MouseEventArgs mouseEventArgs = e as MouseEventArgs;
            owner.ShowContextMenu(mouseEventArgs.Location);
        }
    }
}
