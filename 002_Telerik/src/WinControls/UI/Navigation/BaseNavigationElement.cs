/*
 * Provides a paging element that arranges a previous button, a content element and a next button
 * inside a NavigationElementLayout, and tracks a selected page index against a page count.
 * Selection can come from the buttons, the arrow keys, the mouse wheel or the SelectedIndex
 * setter. Each path goes through Select, which clamps the index, stores it, passes the old and new
 * indexes to the derived class's SelectCore, and then refreshes whether the buttons are enabled
 * and visible. When a BindingSource is assigned, its Count and Position replace the stored page
 * count and index, and its list and position events drive UpdateVisibility. Derived classes
 * animate content through StartAnimation, which reuses one AnimatedPropertySetting created on
 * first use. An optional timer delays re-evaluating button visibility after the mouse leaves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Windows.Forms;

using Telerik.WinControls.Layouts;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Themes;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Themes.Design;
using Telerik.WinControls.Design;
using Telerik.Analytics.Enums;
using Telerik.WinControls.Analytics;

namespace Telerik.WinControls.UI.Navigation
{
    /// <summary>
    /// Defines the base class for navigation elements with previous/next buttons and a content element.
    /// </summary>
    public abstract class BaseNavigationElement : LightVisualElement
    {
        /// <summary>
        /// Defaults used by InitializeFields and by the DefaultValue attributes, so designer
        /// serialization can tell when a property still holds its initial value.
        /// </summary>
        internal const int AnimationIntervalDefaultValue = 10;
        internal const bool AllowAnimationDefaultValue = true;
        internal const bool IsAnimatingDefaultValue = false;
        internal const RadEasingType AnimationEasingTypeDefaultValue = RadEasingType.InOutCubic;
        internal const int SelectedIndexDefaultValue = 0;
        internal const int NumberOfPagesDefaultValue = -1;

        /// <summary>
        /// Returned by GetDirection. Forward and Backward describe the visual movement, which on a
        /// wrap-around between the first and last page is the opposite of the numeric change.
        /// </summary>
        internal enum NavigationDirection
        {
            None,
            Backward,
            Forward
        }

        #region Fields

        private int animationInterval;
        private int animationFrames;
        /// <summary>
        /// Created on first access through CurrentAnimation and reused for every later animation.
        /// DisposeManagedResources stops it and unhooks its events.
        /// </summary>
        private AnimatedPropertySetting currentAnimation;
        private bool allowAnimation;

        private BindingSource bindingSource;
        private NavigationElementLayout layoutPanel;
        private LightVisualElement contentElement;
        private NavigationButtonElement previousPageButton;
        private NavigationButtonElement nextPageButton;
        private int numberOfPages;
        private int selectedIndex;
        private bool isInfiniteScrollingEnabled;
        private ButtonsVisibility buttonsVisibility;
        private int autoHideButtonsDelay;
        /// <summary>
        /// Raised only while the SelectedIndex setter writes BindingSource.Position, so that
        /// UpdateSelectedIndex, reached from the PositionChanged handler, does not write
        /// SelectedIndex back during that push.
        /// </summary>
        private bool internalUpdateInProgress = false;
        #endregion

        #region Events

        /// <summary>
        /// Occurs when the animation has started
        /// </summary>
        public event AnimationStartedEventHandler AnimationStarted;

        /// <summary>
        /// Occurs when the animation is finished
        /// </summary>
        public event AnimationFinishedEventHandler AnimationFinished;

        #endregion

        #region Initialization

        protected override void InitializeFields()
        {
            base.InitializeFields();

            // Set through the properties rather than the fields, so the AnimationInterval range
            // check applies. animationFrames is not set here and keeps its field default.
            this.AnimationInterval = AnimationIntervalDefaultValue;
            this.AllowAnimation = AllowAnimationDefaultValue;
            this.IsAnimating = IsAnimatingDefaultValue;
            this.AnimationEasingType = AnimationEasingTypeDefaultValue;

            this.isInfiniteScrollingEnabled = false;
            this.buttonsVisibility = ButtonsVisibility.Collapsed;
            this.autoHideButtonsDelay = 0;
            this.numberOfPages = NumberOfPagesDefaultValue;
            this.selectedIndex = SelectedIndexDefaultValue;
        }

        protected override void CreateChildElements()
        {
            // The layout panel is the only direct child; the buttons and content all live inside
            // it.
            this.layoutPanel = this.CreateLayoutPanel();
            this.layoutPanel.Alignment = ContentAlignment.MiddleCenter;
            this.layoutPanel.Orientation = Orientation.Horizontal;
            this.layoutPanel.StretchHorizontally = true;
            this.layoutPanel.StretchVertically = true;
            this.Children.Add(this.layoutPanel);

            // Children are added in the order previous button, content, next button. The
            // ContentElement setter relies on this order when it inserts a replacement at index 1.
            this.previousPageButton = this.CreatePreviousPageButton();
            this.previousPageButton.Class = "PreviousButton";
            this.previousPageButton.AccessibleName = "Previous Button";
            this.previousPageButton.Text = "\uE007";
            this.layoutPanel.Children.Add(this.previousPageButton);

            this.contentElement = this.CreateContentElement();
            // Mouse input over the content is also reported to the parent. ZIndex 1 keeps the
            // content below the buttons, which NavigationButtonElement gives ZIndex 2, for layouts
            // where the buttons overlap the content.
            this.contentElement.NotifyParentOnMouseInput = true;
            this.contentElement.ZIndex = 1;
            this.layoutPanel.Children.Add(this.contentElement);

            this.nextPageButton = this.CreateNextPageButton();
            this.nextPageButton.Class = "NextButton";
            this.nextPageButton.AccessibleName = "Next Button";
            this.nextPageButton.Text = "\uE005";
            this.layoutPanel.Children.Add(this.nextPageButton);

            base.CreateChildElements();

            // Click handlers are attached only after both buttons exist; DisposeManagedResources
            // removes them through DetachButtonEvents.
            this.AttachButtonEvents();
        }

        internal void OnOrientationChanged()
        {
            // Copies the layout panel's orientation to each button's Vertical property, which is
            // registered as affecting layout, display and theme.
            bool isVertical = this.layoutPanel.Orientation == Orientation.Vertical;
            this.previousPageButton.Vertical = isVertical;
            this.nextPageButton.Vertical = isVertical;
        }

        protected override void DisposeManagedResources()
        {
            // Unhooks the button handlers, stops and releases the animation, and disposes the
            // hide-buttons timer before base disposal runs.
            this.DetachButtonEvents();

            if (this.currentAnimation != null)
            {
                this.StopAnimation();
                this.currentAnimation.AnimationStarted -= this.Animation_AnimationStarted;
                this.currentAnimation.AnimationFinished -= this.Animation_AnimationFinished;
                this.currentAnimation = null;
            }

            if (this.HideButtonsTimer != null)
            {
                this.ReleaseHideButtonsTimer();
            }
            base.DisposeManagedResources();
        }

        /// <summary>
        /// Factory hooks that derived classes can override to supply their own layout or button
        /// types. CreateChildElements calls each of them once.
        /// </summary>
        protected virtual NavigationElementLayout CreateLayoutPanel()
        {
            return new NavigationElementLayout(this);
        }

        protected virtual NavigationButtonElement CreatePreviousPageButton()
        {
            return new NavigationButtonElement();
        }

        protected virtual NavigationButtonElement CreateNextPageButton()
        {
            return new NavigationButtonElement();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the element representing the previous page button.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigationButtonElement PreviousButton
        {
            get { return this.previousPageButton; }
        }

        /// <summary>
        /// Gets the element representing the next page button.
        /// </summary>        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigationButtonElement NextButton
        {
            get { return this.nextPageButton; }
        }

        /// <summary>
        /// Gets the element representing the content of the RadNavigationControl
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual LightVisualElement ContentElement
        {
            get
            {
                return this.contentElement;
            }
            protected internal set
            {
                // A null value throws. The old content element is removed and the new one is
                // inserted at index 1, between the two buttons, with the same mouse and z-order
                // settings that CreateChildElements applies.
                if (value == null)
                {
                    throw new ArgumentNullException("contentElement");
                }

                if (this.contentElement != null)
                {
                    this.LayoutPanel.Children.Remove(this.contentElement);
                }

                this.contentElement = value;
                this.contentElement.NotifyParentOnMouseInput = true;
                this.contentElement.ZIndex = 1;
                this.LayoutPanel.Children.Insert(1, this.contentElement);
            }
        }

        /// <summary>
        /// Gets the element representing the layout panel of the RadNavigationControl
        /// </summary>       
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NavigationElementLayout LayoutPanel
        {
            get
            {
                return this.layoutPanel;
            }
        }

        /// <summary>
        /// Non-null only while AutoHideButtonsDelay is above zero. It is created by
        /// InitializeHideButtonsTimer and set back to null by ReleaseHideButtonsTimer.
        /// </summary>
        internal Timer HideButtonsTimer { get; set; }

        /// <summary>
        /// Gets or sets the total number of pages. When not specified all pages must "fit" inside the control.
        /// </summary>
        [System.ComponentModel.DefaultValue(NumberOfPagesDefaultValue)]
        public int NumberOfPages
        {
            get
            {
                // While bound, the source's Count is the page count. Setting NumberOfPages still
                // updates the stored field and raises notifications, but reads keep returning
                // Count until the source is removed.
                if (this.BindingSource != null)
                {
                    return this.BindingSource.Count;
                }

                return this.numberOfPages;
            }
            set
            {
                if (value == this.numberOfPages)
                {
                    return;
                }

                this.numberOfPages = value;
                this.OnNumberOfPagesChanged();
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected element.
        /// </summary>
        [System.ComponentModel.DefaultValue(SelectedIndexDefaultValue)]
        public int SelectedIndex
        {
            get
            {
                if (this.BindingSource != null)
                {
                    return this.BindingSource.Position;
                }

                return this.selectedIndex;
            }
            set
            {
                if (this.BindingSource != null)
                {
                    // While bound, the position is pushed first with internalUpdateInProgress
                    // raised. That way the PositionChanged → UpdateVisibility →
                    // UpdateSelectedIndex chain does not re-enter this setter.
                    this.internalUpdateInProgress = true;
                    this.BindingSource.Position = value;
                    this.internalUpdateInProgress = false;
                }

                // The comparison uses the stored field, not the getter. While bound, the getter
                // already returns the position just written, so comparing against it would usually
                // skip Select.
                if (this.selectedIndex == value)
                {
                    return;
                }

                // Select clamps the value into range and animates according to AllowAnimation.
                this.Select(value);

                this.OnNotifyPropertyChanged("SelectedIndex");
            }
        }

        /// <summary>
        /// Gets or sets the BindingSource used to bind the Navigation element.
        /// </summary>
        [DefaultValue(null)]
        public BindingSource BindingSource
        {
            get
            {
                return this.bindingSource;
            }
            set
            {
                if (this.bindingSource == value)
                {
                    return;
                }

                // Handlers move from the old source to the new one, so only the current source
                // drives updates. Assigning null unbinds, and NumberOfPages and SelectedIndex then
                // read the stored fields again.
                if (this.bindingSource != null)
                {
                    this.bindingSource.ListChanged -= this.BindingSource_ListChanged;
                    this.bindingSource.PositionChanged -= this.BindingSource_PositionChanged;
                }

                this.bindingSource = value;

                if (this.bindingSource != null)
                {
                    this.bindingSource.ListChanged += this.BindingSource_ListChanged;
                    this.bindingSource.PositionChanged += this.BindingSource_PositionChanged;
                }

                this.OnBindingSourceChanged();
            }
        }

        /// <summary>
        /// Gets or sets the value indicating the orientation of the page contents - vertical or horizontal.
        /// </summary>
        [DefaultValue(Orientation.Horizontal)]
        public Orientation Orientation
        {
            get
            {
                return this.layoutPanel.Orientation;
            }
            set
            {
                this.layoutPanel.Orientation = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use animation when changing its state.
        /// </summary>
        [DefaultValue(AllowAnimationDefaultValue)]
        [Description("Gets or sets a value indicating whether to use animation when changing its state.")]
        public virtual bool AllowAnimation
        {
            get
            {
                // The global ThemeResolutionService.AllowAnimations switch overrides this
                // element's setting. The stored value is kept and takes effect again once the
                // switch allows animations.
                if (!ThemeResolutionService.AllowAnimations)
                {
                    return false;
                }
                return this.allowAnimation;
            }
            set { this.allowAnimation = value; }
        }

        /// <summary>
        /// Gets or sets the animation interval.
        /// </summary>
        [DefaultValue(AnimationIntervalDefaultValue)]
        [Description("Gets or sets the animation interval.")]
        public int AnimationInterval
        {
            get
            {
                return this.animationInterval;
            }
            set
            {
                // Values below 1 are ignored and the previous interval stays; for example, setting
                // 0 right after initialization leaves the default of 10.
                if (value < 1)
                {
                    return;
                }
                this.animationInterval = value;
            }
        }
        /// <summary>
        /// Gets or sets the animation frames.
        /// </summary>
        [Description("Gets or sets the animation frames.")]
        public virtual int AnimationFrames
        {
            get
            {
                return this.animationFrames;
            }
            set
            {
                // Same rule as AnimationInterval: zero or negative frame counts are dropped
                // without error.
                if (value < 1)
                {
                    return;
                }
                this.animationFrames = value;

            }
        }

        /// <summary>
        /// Gets or sets the animation easing type.
        /// </summary>
        [DefaultValue(AnimationEasingTypeDefaultValue)]
        [Description("Gets or sets the animation easing type.")]
        public RadEasingType AnimationEasingType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether an indefinite scrolling operation is to be performed
        /// when a page limit is detected in the corresponding scrolling container.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool IsInfiniteScrollingEnabled
        {
            get
            {
                return this.isInfiniteScrollingEnabled;
            }
            set
            {
                if (this.isInfiniteScrollingEnabled == value)
                {
                    return;
                }

                this.isInfiniteScrollingEnabled = value;

                this.OnNotifyPropertyChanged("IsInfiniteScrollingEnabled");

                // Wrapping changes what CanSelectPrevious and CanSelectNext return, so the
                // buttons' enabled state and visibility are recomputed.
                this.UpdateNavigationButtons();
            }
        }

        [DefaultValue(ButtonsVisibility.Collapsed)]
        public virtual ButtonsVisibility ButtonsVisibility
        {
            get
            {
                return this.buttonsVisibility;
            }
            set
            {
                // There is no equality check here, so assigning the same mode still raises
                // PropertyChanged and re-evaluates the buttons.
                this.buttonsVisibility = value;
                this.OnNotifyPropertyChanged("ButtonsVisibility");
                this.UpdateNavigationButtons();
            }
        }

        [DefaultValue(0)]
        public int AutoHideButtonsDelay
        {
            get
            {
                return this.autoHideButtonsDelay;
            }
            set
            {
                if (this.autoHideButtonsDelay == value)
                {
                    return;
                }

                // The equality check runs before the sign check.
                if (value < 0)
                {
                    throw new ArgumentException("Negative values are not allowed.", "AutoHideButtonsDelay");
                }

                // Zero turns auto-hide off and releases the timer. A positive value becomes the
                // Windows Forms Timer interval in milliseconds.
                this.autoHideButtonsDelay = value;
                this.OnAutoHideButtonsDelayChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the control is currently animating.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        [Description("Gets a value indicating whether the control is currently animating.")]
        public bool IsAnimating
        {
            get;
            private set;
        }

        private AnimatedPropertySetting CurrentAnimation
        {
            get
            {
                // The setting is created only once; its started and finished events are hooked
                // here and nowhere else.
                if (this.currentAnimation == null)
                {
                    this.currentAnimation = new AnimatedPropertySetting();
                    this.currentAnimation.AnimationStarted += this.Animation_AnimationStarted;
                    this.currentAnimation.AnimationFinished += this.Animation_AnimationFinished;
                }
                return this.currentAnimation;
            }
        }

        protected internal bool AreButtonsOverContent
        {
            get
            {
                // True only when the layout panel places the buttons over the content and
                // ButtonsVisibility is anything other than Collapsed.
                return this.LayoutPanel.ShowButtonsOverContent && this.ButtonsVisibility != Telerik.WinControls.UI.ButtonsVisibility.Collapsed;
            }
        }

        #endregion

        #region Methods

        public bool CanSelectPrevious()
        {
            // With infinite scrolling, moving in either direction is always reported as possible.
            // Otherwise index 0 blocks previous.
            if (!this.IsInfiniteScrollingEnabled)
            {
                return this.SelectedIndex > 0;
            }
            return true;
        }

        public bool CanSelectNext()
        {
            if (!this.IsInfiniteScrollingEnabled)
            {
                // Without wrapping, the last index blocks next; for example, with 5 pages the next
                // button is disabled at index 4.
                return this.SelectedIndex < this.NumberOfPages - 1;
            }
            return true;
        }

        public void SelectNext()
        {
            int nextIndex = this.GetNextIndex();
            // Without wrapping, index 4 of 5 gives 5, which fails this check, so nothing happens.
            // With wrapping, GetNextIndex returns 0 instead.
            if (nextIndex < this.NumberOfPages)
            {
                this.SelectedIndex = nextIndex;
            }
        }

        public void SelectPrevious()
        {
            int previousIndex = this.GetPreviousIndex();
            // Without wrapping, index 0 gives -1 and nothing happens. With wrapping, 0 becomes
            // NumberOfPages - 1.
            if (previousIndex >= 0)
            {
                this.SelectedIndex = previousIndex;
            }
        }

        protected int CoerceIndex(int index)
        {
            // Clamps into [0, NumberOfPages - 1]; with 5 pages, 7 becomes 4 and -3 becomes 0. The
            // upper bound is checked first, so when NumberOfPages is 0 or less the result is
            // NumberOfPages - 1.
            if (index >= this.NumberOfPages)
            {
                index = this.NumberOfPages - 1;
            }
            else if (index < 0)
            {
                index = 0;
            }

            return index;
        }

        internal NavigationDirection GetDirection(int oldSelectedIndex, int newSelectedIndex)
        {
            // Compares the indexes numerically, then flips the result for a wrap between the ends
            // when infinite scrolling is on. With 5 pages: 4 → 0 is Forward, 0 → 4 is Backward, 4
            // → 1 is Backward, and equal indexes give None.
            NavigationDirection direction = NavigationDirection.None;
            if (oldSelectedIndex > newSelectedIndex)
            {
                direction = NavigationDirection.Backward;

                if (this.IsInfiniteScrollingEnabled && oldSelectedIndex == this.NumberOfPages - 1 && newSelectedIndex == 0)
                {
                    direction = NavigationDirection.Forward;
                }
            }
            else if (oldSelectedIndex < newSelectedIndex)
            {
                direction = NavigationDirection.Forward;

                if (this.IsInfiniteScrollingEnabled && oldSelectedIndex == 0 && newSelectedIndex == this.NumberOfPages - 1)
                {
                    direction = NavigationDirection.Backward;
                }
            }
            return direction;
        }

        public virtual void Select(int index)
        {
            // Animates only when AllowAnimation is true, which also requires the global animation
            // switch to be on.
            this.Select(index, this.AllowAnimation);
        }

        public virtual void Select(int index, bool animate)
        {
            // Any animation still running from an earlier selection is stopped before the new
            // selection is applied.
            if (this.IsAnimating)
            {
                this.StopAnimation();
            }

            index = this.CoerceIndex(index);

            // Only the stored field changes here, not BindingSource.Position. SelectCore receives
            // the previous stored index and the clamped new one. The buttons are refreshed
            // afterwards because CanSelectPrevious and CanSelectNext depend on the new index.
            int oldIndex = this.selectedIndex;
            this.selectedIndex = index;

            this.SelectCore(oldIndex, index, animate);

            this.UpdateNavigationButtons();
        }

        /// <summary>
        /// When implemented in a derived class, select the content matching the selected index.
        /// </summary>
        protected abstract void SelectCore(int oldIndex, int newIndex, bool animate);

        /// <summary>
        /// Called once from CreateChildElements; the result is placed between the previous and next
        /// buttons.
        /// </summary>
        protected abstract LightVisualElement CreateContentElement();

        /// <summary>
        /// Updates the visual representation.
        /// </summary>
        protected abstract void UpdateVisualItems();

        /// <summary>
        /// Starts animating the specified property of the content element from the start value to the end value
        /// </summary>
        /// <param name="animationProperty">The property to be animated</param>
        /// <param name="startValue">The start value</param>
        /// <param name="endValue">The end value</param>
        protected virtual void StartAnimation(RadProperty animationProperty, object startValue, object endValue)
        {
            // IsAnimating is set before the animation starts and cleared in
            // Animation_AnimationFinished. The same AnimatedPropertySetting is reconfigured from
            // the current interval, frame and easing properties on each call.
            this.IsAnimating = true;
            this.CurrentAnimation.Property = animationProperty;
            this.CurrentAnimation.RemoveAfterApply = true;
            this.CurrentAnimation.ApplyEasingType = this.AnimationEasingType;
            this.CurrentAnimation.NumFrames = this.AnimationFrames;
            this.CurrentAnimation.Interval = this.AnimationInterval;
            this.CurrentAnimation.StartValue = startValue;
            this.CurrentAnimation.EndValue = endValue;
            this.CurrentAnimation.Start(this.contentElement);
        }

        /// <summary>
        /// Stops the current animation
        /// </summary>
        public virtual void StopAnimation()
        {
            // Does nothing if no animation has ever been created. IsAnimating is cleared in
            // Animation_AnimationFinished, not here.
            if (this.currentAnimation != null)
            {
                this.currentAnimation.Stop(this.contentElement);
            }
        }

        protected virtual void AttachButtonEvents()
        {
            if (this.PreviousButton != null)
            {
                this.PreviousButton.Click += this.PreviousButton_Click;
            }

            if (this.NextButton != null)
            {
                this.NextButton.Click += this.NextButton_Click;
            }
        }

        protected virtual void DetachButtonEvents()
        {
            if (this.PreviousButton != null)
            {
                this.PreviousButton.Click -= this.PreviousButton_Click;
            }

            if (this.NextButton != null)
            {
                this.NextButton.Click -= this.NextButton_Click;
            }
        }

        public virtual void UpdateVisibility()
        {
            // Refreshes the buttons and then pulls the index from the BindingSource. It is called
            // on load, on list and position changes of the source, and after a new source is
            // assigned.
            this.UpdateNavigationButtons();
            this.UpdateSelectedIndex();
        }

        protected virtual void UpdateNavigationButtons()
        {
            if (this.PreviousButton != null)
            {
                this.PreviousButton.Enabled = this.CanSelectPrevious();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Enabled = this.CanSelectNext();
            }

            // Enabled must be set before visibility, because the HiddenWhenDisabled mode in
            // GetButtonVisibility reads each button's Enabled.
            this.UpdateButtonsVisibility();
        }

        protected virtual void UpdateSelectedIndex()
        {
            // Skipped while the SelectedIndex setter is writing Position itself. Otherwise an
            // external position change is routed through the SelectedIndex setter, so Select and
            // SelectCore run for it.
            if (!this.internalUpdateInProgress && this.BindingSource != null)
            {
                this.SelectedIndex = this.BindingSource.Position;
            }
        }

        protected virtual int GetNextIndex()
        {
            // Wraps from the last page to 0 only with infinite scrolling. Otherwise it can return
            // NumberOfPages, which SelectNext rejects.
            if (this.IsInfiniteScrollingEnabled && this.SelectedIndex == this.NumberOfPages - 1)
            {
                return 0;
            }
            else
            {
                return this.SelectedIndex + 1;
            }
        }

        protected virtual int GetPreviousIndex()
        {
            // Wraps from 0 to the last page only with infinite scrolling. Otherwise it can return
            // -1, which SelectPrevious rejects.
            if (this.IsInfiniteScrollingEnabled && this.SelectedIndex == 0)
            {
                return this.NumberOfPages - 1;
            }
            else
            {
                return this.SelectedIndex - 1;
            }
        }

        private void InitializeHideButtonsTimer()
        {
            // The timer and its Tick handler are created once. Every call then sets the interval
            // to the current delay, so changing the delay reuses the existing timer.
            if (this.HideButtonsTimer == null)
            {
                this.HideButtonsTimer = new Timer();
                this.HideButtonsTimer.Tick += this.OnHideButtonsTimerTick;
            }
            this.HideButtonsTimer.Interval = this.AutoHideButtonsDelay;
        }

        private void ReleaseHideButtonsTimer()
        {
            if (this.HideButtonsTimer != null)
            {
                // Stops, unhooks and disposes the timer before setting it to null. OnMouseEnter
                // and OnMouseLeave then update visibility immediately instead of waiting for a
                // tick.
                this.HideButtonsTimer.Stop();
                this.HideButtonsTimer.Tick -= this.OnHideButtonsTimerTick;
                this.HideButtonsTimer.Dispose();
                this.HideButtonsTimer = null;
            }
        }

        private void UpdateButtonsVisibility()
        {
            if (this.PreviousButton != null)
            {
                ElementVisibility visibility = this.GetButtonVisibility(this.PreviousButton);
                this.PreviousButton.Visibility = visibility;
            }

            if (this.NextButton != null)
            {
                ElementVisibility visibility = this.GetButtonVisibility(this.NextButton);
                this.NextButton.Visibility = visibility;
            }
        }

        private ElementVisibility GetButtonVisibility(LightVisualButtonElement previousButton)
        {
            // Maps the ButtonsVisibility mode to an element visibility for the button passed in as
            // previousButton, which is used for both buttons. VisibleOnMouseOver reads this
            // element's IsMouseOver, so it is re-evaluated from OnMouseEnter and OnMouseLeave.
            // HiddenWhenDisabled reads the button's Enabled. Unknown modes collapse the button.
            switch (this.ButtonsVisibility)
            {
                case ButtonsVisibility.Collapsed:
                    return ElementVisibility.Collapsed;

                case ButtonsVisibility.Visible:
                    return ElementVisibility.Visible;

                case ButtonsVisibility.VisibleOnMouseOver:
                    return this.IsMouseOver ? ElementVisibility.Visible : ElementVisibility.Hidden;

                case ButtonsVisibility.HiddenWhenDisabled:
                    return previousButton.Enabled ? ElementVisibility.Visible : ElementVisibility.Hidden;

                default:
                    return ElementVisibility.Collapsed;
            }
        }

        #endregion

        #region Event Handlers

        protected override void OnLoaded()
        {
            base.OnLoaded();
            // Brings the buttons and the bound index up to date once the element is loaded.
            this.UpdateVisibility();
        }

        protected virtual void BindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The derived class processes the list change first, so UpdateVisibility then works
            // with the updated items and Count.
            this.OnBindingSourceListChanged();
            this.UpdateVisibility();
        }

        protected virtual void BindingSource_PositionChanged(object sender, EventArgs e)
        {
            this.UpdateVisibility();
        }

        /// <summary>
        /// Occurs when BindingSource property is changed.
        /// </summary>        
        protected virtual void OnBindingSourceChanged()
        {
            this.OnNotifyPropertyChanged("BindingSource");
            // While the owning RadControl is initializing, visual items and visibility are not
            // rebuilt here; OnLoaded later refreshes visibility.
            if (!(this.ElementTree.Control as RadControl).IsInitializing)
            {
                this.UpdateVisualItems();
                this.UpdateVisibility();
            }
        }

        /// <summary>
        /// When implemented in a derived control will process the specified binding source changes.
        /// </summary>
        protected virtual void OnBindingSourceListChanged()
        {
        }

        protected virtual void OnNumberOfPagesChanged()
        {
            this.OnNotifyPropertyChanged("NumberOfPages");
            // The new count changes the result of CanSelectNext and, when wrapping, the targets of
            // the previous and next moves.
            this.UpdateNavigationButtons();
        }

        protected virtual void PreviousButton_Click(object sender, EventArgs e)
        {
            this.SelectPrevious();
            // Records the resulting SelectedIndex with ControlTraceMonitor under the given feature
            // name, after the selection has been applied.
            ControlTraceMonitor.TrackAtomicFeature(this, "GridNavigatorMoveToPage", this.SelectedIndex);
        }

        protected virtual void NextButton_Click(object sender, EventArgs e)
        {
            this.SelectNext();
            ControlTraceMonitor.TrackAtomicFeature(this, "GridNavigatorMoveToPage", this.SelectedIndex);
        }

        private void Animation_AnimationStarted(object sender, AnimationStatusEventArgs e)
        {
            this.OnAnimationStarted(e);
        }

        private void Animation_AnimationFinished(object sender, AnimationStatusEventArgs e)
        {
            // IsAnimating is cleared before the public AnimationFinished event is raised, so
            // handlers see the element as idle.
            this.StopAnimation();
            this.IsAnimating = false;
            this.OnAnimationFinished(e);
        }

        protected virtual void OnAnimationStarted(AnimationStatusEventArgs e)
        {
            if (this.AnimationStarted != null)
            {
                this.AnimationStarted(this, e);
            }
        }

        protected virtual void OnAnimationFinished(AnimationStatusEventArgs e)
        {
            if (this.AnimationFinished != null)
            {
                this.AnimationFinished(this, e);
            }
        }

        public override void RaiseBubbleEvent(RadElement sender, RoutedEventArgs args)
        {
            // KeyDown events bubbling up from child elements are handled through OnKeyDown and
            // marked Canceled before the base call. Other routed events pass through unchanged.
            if (args.RoutedEvent == RadItem.KeyDownEvent)
            {
                KeyEventArgs keyArgs = args.OriginalEventArgs as KeyEventArgs;
                this.OnKeyDown(keyArgs);
                args.Canceled = true;
            }

            base.RaiseBubbleEvent(sender, args);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled)
            {
                // The arrow keys follow the orientation: Left or Up selects previous, and Right or
                // Down selects next. The other pair is ignored, so Up does nothing in horizontal
                // orientation. KeyData includes modifiers, so Shift+Left does not match.
                if (this.Orientation == Orientation.Horizontal && e.KeyData == Keys.Left
                    || this.Orientation == Orientation.Vertical && e.KeyData == Keys.Up)
                {
                    this.SelectPrevious();
                    e.Handled = true;
                }
                else if (this.Orientation == Orientation.Horizontal && e.KeyData == Keys.Right
                    || this.Orientation == Orientation.Vertical && e.KeyData == Keys.Down)
                {
                    this.SelectNext();
                    e.Handled = true;
                }
            }
        }

        protected override void  OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
 	        base.OnPropertyChanged(e);
            // Turns IsMouseOver changes into the OnMouseEnter and OnMouseLeave hooks, which drive
            // the VisibleOnMouseOver mode and the auto-hide timer.
            if (e.Property == RadElement.IsMouseOverProperty)
            {
                if ((bool)e.NewValue)
                {
                    this.OnMouseEnter();
                }
                else
                {
                    this.OnMouseLeave();
                }
            }
        }

        protected virtual void OnMouseEnter() 
        {
            // Cancels a pending delayed update when the mouse comes back, then updates the buttons
            // at once.
            if (this.AutoHideButtonsDelay > 0 && this.HideButtonsTimer != null)
            {
                this.HideButtonsTimer.Stop();
            }
            this.UpdateButtonsVisibility();
        }

        protected virtual void OnMouseLeave() 
        {
            if (this.AutoHideButtonsDelay > 0 && this.HideButtonsTimer != null)
            {
                // Stop followed by Start restarts the countdown. With a 500 ms delay, visibility
                // is re-evaluated 500 ms after the last time the mouse left.
                this.HideButtonsTimer.Stop();
                this.HideButtonsTimer.Start();
            }
            else
            {
                this.UpdateButtonsVisibility();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A positive Delta selects next; zero or a negative Delta selects previous.
            if (e.Delta > 0)
            {
                this.SelectNext();
            }
            else
            {
                this.SelectPrevious();
            }
        }

        private void OnAutoHideButtonsDelayChanged()
        {
            // Keeps the timer's existence in step with the delay: created or resized for positive
            // values, released for zero.
            if (this.AutoHideButtonsDelay > 0)
            {
                this.InitializeHideButtonsTimer();
            }
            else
            {
                this.ReleaseHideButtonsTimer();
            }
        }

        private void OnHideButtonsTimerTick(object sender, EventArgs e)
        {
            // The timer stops itself before the update, so each restart by OnMouseLeave produces a
            // single update.
            this.HideButtonsTimer.Stop();
            this.UpdateButtonsVisibility();
        }
        #endregion
    }
}
