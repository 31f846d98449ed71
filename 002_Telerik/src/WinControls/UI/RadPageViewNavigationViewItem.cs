/*
 * Header item for one page of a navigation view that can show a tree of pages. Items are indented
 * by their depth, and an expander glyph appears once the page has sub-pages. Changing IsExpanded
 * shows or hides the descendant items, and the navigation view element is asked first, so it can
 * cancel. When the navigation view element is collapsed, a top-level item moves its sub-items into
 * a popup instead. Hover, click or keys open that popup, and one static reference makes sure only
 * one item's popup stays open. Events are wired on load and unwired on detach or dispose. Drag and
 * drop reorders pages among siblings or nests a page under the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Data;
using System.Drawing.Design;
using Telerik.WinControls.Design;
using System.Windows.Automation;
using Telerik.WinControls.UIAutomation.NavigationView;
using System.Windows.Automation.Provider;
using System.Collections.Specialized;
using Telerik.WinControls.Enumerations;
using System.Drawing.Imaging;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Provides a view for a page view item within a RadNavigationView.
    /// </summary>
    public class RadPageViewNavigationViewItem : RadPageViewStripItem
    {
        /// <summary>
        /// Shared by every item. Popup_Opened sets it, and Popup_Closed and PerformDispose clear
        /// it. CloseCurrentlyShownPopup uses it to close another item's popup, and OnKeyDown uses
        /// it to tell whether this item's popup is the one shown.
        /// </summary>
        private static RadPopupControlBase currentShownPopup = null;

        /// <summary>
        /// Identifies the <see cref="IsExpanded"/> property.
        /// </summary>
        public static RadProperty IsExpandedProperty = RadProperty.Register(
            nameof(IsExpanded), typeof(bool), typeof(RadPageViewNavigationViewItem),
            new RadElementPropertyMetadata(true, ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.Cancelable, OnIsExpandedChanged));

        /// <summary>
        /// Identifies the <see cref="HierarchyIndent"/> property.
        /// </summary>
        public static RadProperty HierarchyIndentProperty = RadProperty.Register(
            nameof(HierarchyIndent), typeof(int), typeof(RadPageViewNavigationViewItem), 
            new RadElementPropertyMetadata(16, ElementPropertyOptions.AffectsArrange, OnHierarchyIndentChanged));

        /// <summary>
        /// Identifies the <see cref="ExpandedGlyph"/> property.
        /// </summary>
        public static RadProperty ExpandedGlyphProperty = RadProperty.Register(
            nameof(ExpandedGlyph), typeof(string), typeof(RadPageViewNavigationViewItem),
            new RadElementPropertyMetadata("\uE013", ElementPropertyOptions.AffectsLayout, OnExpandedGlyphChanged));

        /// <summary>
        /// Identifies the <see cref="CollapsedGlyph"/> property.
        /// </summary>
        public static RadProperty CollapsedGlyphProperty = RadProperty.Register(
            nameof(CollapsedGlyph), typeof(string), typeof(RadPageViewNavigationViewItem),
            new RadElementPropertyMetadata("\uE015", ElementPropertyOptions.AffectsLayout, OnCollapsedGlyphChanged));
        /// <summary>
        /// Built in CreateChildElements and arranged at the trailing edge in ArrangeOverride. Its
        /// Text switches between ExpandedGlyph and CollapsedGlyph. It is visible only while the
        /// page has sub-pages.
        /// </summary>
        private LightVisualElement expander;
        /// <summary>
        /// Created lazily by the Popup getter. UnwireEvents and PerformDispose read this field
        /// directly, so they never create a popup just to clean it up.
        /// </summary>
        private RadPopupControlBase popup;
        /// <summary>
        /// Created lazily by the PopupLayout getter and placed in the popup's root by CreatePopup.
        /// ViewElement_Collapsed fills it with the sub-page items.
        /// </summary>
        private NavigationViewPopupItemLayout popupLayout;
        /// <summary>
        /// Backing field for PinPosition. A value other than None keeps a sub-item visible even
        /// while its parent is collapsed.
        /// </summary>
        private NavigationViewItemPinPosition pinPosition;

        /// <summary>
        /// Adds the expander after the base children. Its text starts as ExpandedGlyph to match the
        /// default IsExpanded of true. It stays collapsed until Attach finds sub-pages.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.expander = this.CreateExpanderElement();
            this.expander.CustomFont = ThemeResolutionService.WebComponentsIconsFontName;
            this.expander.CustomFontSize = 12f;
            this.expander.Text = this.ExpandedGlyph;
            this.expander.TextAlignment = ContentAlignment.MiddleCenter;
            this.expander.Visibility = ElementVisibility.Collapsed;
            // The expander ignores mouse input and only notifies the item. OnMouseUp then decides
            // through CanExpandCollapseItemOnClick whether the click hit the expander area.
            this.expander.ShouldHandleMouseInput = false;
            this.expander.NotifyParentOnMouseInput = true;

            this.Children.Add(this.expander);
        }

        /// <summary>
        /// Creates an instance of the element that represents the expand/collapse button of the navigation view item.
        /// </summary>
        /// <remarks>
        /// Override this method to change which element is used as a click button.
        /// </remarks>
        /// <returns></returns>
        protected virtual LightVisualElement CreateExpanderElement()
        {
            return new LightVisualElement();
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            // AllowDrop makes the item a drop target for ProcessDragDrop. NotifyParentOnMouseInput
            // lets the parent see this item's mouse input too.
            this.pinPosition = NavigationViewItemPinPosition.None;
            this.AllowDrop = true;
            this.NotifyParentOnMouseInput = true;

            // Puts a right margin on the left part equal to the item's left padding, so the image
            // is separated from the text by the same amount the item is inset.
            this.Layout.LeftPart.Margin = new Padding(0, 0, this.Padding.Left, 0);
        }

        /// <summary>
        /// Defines where the item is pinned. This property is used only top level items.
        /// </summary>
        public NavigationViewItemPinPosition PinPosition
        {
            get
            {
                return this.pinPosition;
            }
            set
            {
                // Assigning the current value does nothing. Otherwise OnPinPositionChanged runs
                // before the change notification, so visibility is already updated when listeners
                // hear of it.
                if (value == this.pinPosition)
                {
                    return;
                }

                var oldValue = this.pinPosition;
                this.pinPosition = value;

                this.OnPinPositionChanged(oldValue, this.pinPosition);

                this.OnNotifyPropertyChanged(nameof(this.PinPosition));
            }
        }

        /// <summary>
        /// Re-declared only to hide the inherited pin flag from the property grid, IntelliSense and
        /// designer serialization. Get and set defer to the base, and PinPosition is the member
        /// this item exposes for pinning.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool IsPinned
        {
            get
            {
                return base.IsPinned;
            }
            set
            {
                base.IsPinned = value;
            }
        }

        /// <summary>
        /// Hidden from the designer for the same reason as IsPinned; behavior is unchanged.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool IsPreview
        {
            get
            {
                return base.IsPreview;
            }
            set
            {
                base.IsPreview = value;
            }
        }

        /// <summary>
        /// Gets the expand/collapse element of the item.
        /// </summary>
        public LightVisualElement Expander
        {
            get
            {
                return this.expander;
            }
        }

        /// <summary>
        /// Gets the popup used to host the hierarchical view of the item and its child items.
        /// </summary>
        public virtual RadPopupControlBase Popup
        {
            get
            {
                // The popup is created on first access, and creating it also creates PopupLayout,
                // because CreatePopup adds the layout to the popup's root element.
                if (this.popup == null)
                {
                    this.popup = this.CreatePopup();
                }

                return this.popup;
            }
        }

        /// <summary>
        /// Gets the layout used to organize the child items when displayed in the popup.
        /// </summary>
        public virtual NavigationViewPopupItemLayout PopupLayout
        {
            get
            {
                if (this.popupLayout == null)
                {
                    this.popupLayout = this.CreatePopupLayout();
                }

                return this.popupLayout;
            }
        }

        /// <summary>
        /// Gets the hosting <see cref="RadPageViewNavigationViewElement"/>.
        /// </summary>
        public RadPageViewNavigationViewElement NavigationViewElement
        {
            get
            {
                // Null when the item is owned by anything else. Many handlers below return early,
                // or do nothing, in that case.
                return this.Owner as RadPageViewNavigationViewElement;
            }
        }

        /// <summary>
        /// Gets or sets whether the child items of the item are shown.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                // The property is Cancelable, so a set can be vetoed in OnPropertyChanging; the
                // getter then still returns the old value.
                return (bool)this.GetValue(IsExpandedProperty);
            }
            set
            {
                this.SetValue(IsExpandedProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the indent of each hierarchy level.
        /// </summary>
        public int HierarchyIndent
        {
            get
            {
                // The stored value is unscaled. The getter scales it by DpiScaleFactor, so layout
                // code reading HierarchyIndent gets pixels for the current DPI.
                return TelerikDpiHelper.ScaleInt((int)this.GetValue(RadPageViewNavigationViewItem.HierarchyIndentProperty), this.DpiScaleFactor);
            }
            set
            {
                this.SetValue(RadPageViewNavigationViewItem.HierarchyIndentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the glyph symbol used for representing an expanded item state.
        /// </summary>
        public string ExpandedGlyph
        {
            get
            {
                return (string)this.GetValue(ExpandedGlyphProperty);
            }
            set
            {
                this.SetValue(ExpandedGlyphProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the glyph symbol used for representing a collapsed item state.
        /// </summary>
        public string CollapsedGlyph
        {
            get
            {
                return (string)this.GetValue(CollapsedGlyphProperty);
            }
            set
            {
                this.SetValue(CollapsedGlyphProperty, value);
            }
        }

        /// <summary>
        /// Gets the level of the item in the header hierarchy, where 0 denotes a top level item.
        /// </summary>
        public int Level
        {
            get
            {
                // Counts the OwnerPage hops from this page up to the root. For example, a page
                // whose owner itself has an owner page gives 2. With no page attached the level is
                // 0.
                int result = 0;

                if (this.Page == null)
                {
                    return result;
                }

                var current = this.Page.OwnerPage;
                while (current != null)
                {
                    result++;
                    current = current.OwnerPage;
                }

                return result;
            }
        }

        /// <summary>
        /// True only when an attached page has an owner page, that is, when the item is not top
        /// level.
        /// </summary>
        private bool IsSubPage
        {
            get
            {
                if (this.Page == null)
                {
                    return false;
                }

                return this.Page.OwnerPage != null;
            }
        }

        /// <summary>
        /// Used by the expander visibility logic and click handling. It is false when no page is
        /// attached.
        /// </summary>
        internal bool HasSubPages
        {
            get
            {
                if (this.Page == null)
                {
                    return false;
                }

                return this.Page.SubPages.Count > 0;
            }
        }

        /// <summary>
        /// True for items that AddToElementLayout has placed into some item's popup layout. Several
        /// handlers branch on this to tell popup items apart from items in the main strip.
        /// </summary>
        internal bool IsInPopup
        {
            get
            {
                return this.Parent is NavigationViewPopupItemLayout;
            }
        }

        /// <summary>
        /// After the base attaches the page, the expander is shown if sub-pages exist. The item
        /// then subscribes to SubPages changes so the expander follows later adds and removes.
        /// </summary>
        public override void Attach(RadPageViewPage page)
        {
            base.Attach(page);

            if (this.Page != null)
            {
                this.Expander.Visibility = this.GetEffectiveExpanderVisibility();
                this.Page.SubPages.CollectionChanged += this.Pages_CollectionChanged;
            }
        }

        public override void Detach()
        {
            // Unsubscribes before base.Detach, while Page still refers to the attached page, so
            // the handler added in Attach is the one removed.
            if (this.Page != null)
            {
                this.Page.SubPages.CollectionChanged -= this.Pages_CollectionChanged;
            }

            this.UnwireEvents();

            base.Detach();
        }

        #region Overrides

        /// <summary>
        /// Events are wired only when the owner is a navigation view element, since every handler
        /// forwards to it.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();

            if (this.NavigationViewElement == null)
            {
                return;
            }

            this.WireEvents();
        }

        /// <summary>
        /// Turns an IsExpanded change into the navigation view element's Expanding or Collapsing
        /// notification. Setting args.Cancel keeps the old value, so a handler there can block the
        /// toggle.
        /// </summary>
        protected override void OnPropertyChanging(RadPropertyChangingEventArgs args)
        {
            base.OnPropertyChanging(args);

            if (this.NavigationViewElement == null)
            {
                return;
            }

            if (args.Property == IsExpandedProperty)
            {
                var cea = new System.ComponentModel.CancelEventArgs();
                // The new value picks which event is raised: true means the item is about to
                // expand, false that it is about to collapse.
                if ((bool)args.NewValue)
                {
                    this.NavigationViewElement.OnItemExpanding(this, cea);
                }
                else
                {
                    this.NavigationViewElement.OnItemCollapsing(this, cea);
                }

                args.Cancel = cea.Cancel;
            }
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            if (this.NavigationViewElement == null)
            {
                return;
            }

            // Runs only when the change was not cancelled. It mirrors OnPropertyChanging by
            // raising Expanded or Collapsed.
            if (args.Property == IsExpandedProperty)
            {
                if ((bool)args.NewValue)
                {
                    this.NavigationViewElement.OnItemExpanded(this, EventArgs.Empty);
                }
                else
                {
                    this.NavigationViewElement.OnItemCollapsed(this, EventArgs.Empty);
                }
            }
            else if (args.Property == RadPageViewItem.TextProperty &&
                this.IsSelected)
            {
                this.NavigationViewElement.UpdateHeaderText(this);
            }
        }

        protected override void OnEnabledChanged(RadPropertyChangedEventArgs e)
        {
            base.OnEnabledChanged(e);

            // The navigation view is two owners up: the element's owner is the control. A new
            // automation provider is created for each notification.
            RadNavigationView owner = this.Owner?.Owner as RadNavigationView;

            if (owner != null && owner.CanHandleUIAutomationRequests)
            {
                AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(
                    new NavigationViewItemUIAutomationProvider(owner, this),
                    new AutomationPropertyChangedEventArgs(AutomationElement.IsEnabledProperty, (bool)e.OldValue, (bool)e.NewValue));
            }
        }

        #endregion

        /// <summary>
        /// Create an instance of the popup control used to host the child page views of the item.
        /// </summary>
        /// <returns>Returns newly created popup host.</returns>
        /// <remarks>
        /// Override this method to change the popup control behavior. A use case for this is to provide custom
        /// animation when the popup is shown.
        /// </remarks>
        protected virtual RadPopupControlBase CreatePopup()
        {
            // The popup is owned by this item and hosts PopupLayout. It animates to the right with
            // easing. ShowPopup later flips the direction for right-to-left.
            var result = new RadPopupControlBase(this);
            result.RootElement.Children.Add(this.PopupLayout);

            result.AnimationEnabled = true;
            result.DropDownAnimationDirection = RadDirection.Right;
            result.AnimationType = PopupAnimationTypes.Easing;

            return result;
        }

        /// <summary>
        /// Creates an instance of the layout used to organize the items in the popup.
        /// </summary>
        /// <returns>Returns a <see cref="NavigationViewPopupItemLayout"/> used to organize the child items when displayed in the popup.</returns>
        /// <remarks>
        /// Override this method to change the layout used in the sub items popup.
        /// </remarks>
        protected virtual NavigationViewPopupItemLayout CreatePopupLayout()
        {
            return new NavigationViewPopupItemLayout(this);
        }

        /// <summary>
        /// The base arranges the content first. The expander then takes its desired size at the top
        /// of the client rectangle, flush with the right edge, or the left edge in right-to-left
        /// mode.
        /// </summary>
        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            var result = base.ArrangeOverride(finalSize);

            var contentRectangle = this.GetClientRectangle(finalSize);

            float x = contentRectangle.Right - this.Expander.DesiredSize.Width;
            var rc = new RectangleF(new PointF(x, contentRectangle.Y), this.Expander.DesiredSize);

            if (this.RightToLeft)
            {
                rc.X = contentRectangle.Left;
            }

            this.Expander.Arrange(rc);
            return result;
        }

        /// <summary>
        /// Top-level items use the base layout. Deeper items are shifted by level times
        /// HierarchyIndent. For example, level 2 with an indent of 16 shifts by 32, and
        /// right-to-left uses -32.
        /// </summary>
        protected override void ArrangeContent(SizeF finalSize)
        {
            int level = this.Level;
            if (level == 0)
            {
                base.ArrangeContent(finalSize);
                return;
            }

            // The popup holds only the owner's sub-items, so one level is dropped there. A level-1
            // item in a popup then gets no indent.
            if (level > 0 && this.IsInPopup)
            {
                level--;
            }

            int currentHierarchyIndent = level * this.HierarchyIndent;
            if (this.RightToLeft)
            {
                currentHierarchyIndent *= -1;
            }

            var clientRectangle = this.GetClientRectangle(finalSize);
            clientRectangle.X = clientRectangle.X + currentHierarchyIndent;

            this.Layout.Arrange(clientRectangle);
        }

        /// <summary>
        /// Clearing the static reference when it points at this popup stops other items from later
        /// closing a disposed popup.
        /// </summary>
        protected override void PerformDispose(bool disposing)
        {
            base.PerformDispose(disposing);
            this.UnwireEvents();

            if (disposing && this.popup != null)
            {
                if (currentShownPopup == this.popup)
                {
                    currentShownPopup = null;
                }

                this.popup.Dispose();
                this.popup = null;
            }
        }

        /// <summary>
        /// Detaches from the navigation view element and popup events. It reads the popup field,
        /// not the getter, so no popup is created here.
        /// </summary>
        protected internal virtual void UnwireEvents()
        {
            if (this.NavigationViewElement != null)
            {
                this.NavigationViewElement.Expanding -= this.ViewElement_Expanding;
                this.NavigationViewElement.Expanded -= this.ViewElement_Expanded;
                this.NavigationViewElement.Collapsing -= this.ViewElement_Collapsing;
                this.NavigationViewElement.Collapsed -= this.ViewElement_Collapsed;
            }

            if (this.popup != null)
            {
                this.popup.PopupOpening -= this.Popup_PopupOpening;
                this.popup.PopupOpened -= this.Popup_Opened;
                this.popup.PopupClosing -= this.Popup_PopupClosing;
                this.popup.PopupClosed -= this.Popup_Closed;
            }
        }

        /// <summary>
        /// Unwires first so repeated calls, such as repeated loads, never leave duplicate handlers.
        /// Reading the Popup getter creates the popup, so this.popup is set when its events are
        /// subscribed.
        /// </summary>
        protected internal virtual void WireEvents()
        {
            this.UnwireEvents();

            if (this.NavigationViewElement != null)
            {
                this.NavigationViewElement.Expanding += this.ViewElement_Expanding;
                this.NavigationViewElement.Expanded += this.ViewElement_Expanded;
                this.NavigationViewElement.Collapsing += this.ViewElement_Collapsing;
                this.NavigationViewElement.Collapsed += this.ViewElement_Collapsed;
            }

            if (this.Popup != null)
            {
                this.popup.PopupOpening += this.Popup_PopupOpening;
                this.popup.PopupOpened += this.Popup_Opened;
                this.popup.PopupClosing += this.Popup_PopupClosing;
                this.popup.PopupClosed += this.Popup_Closed;
            }
        }

        /// <summary>
        /// Nothing is shown when PopupLayout has no children; ViewElement_Collapsed fills it. The
        /// popup's element tree is loaded only once, using the navigation view element's size.
        /// Theme and layout are refreshed on every show.
        /// </summary>
        protected internal virtual void ShowPopup()
        {
            this.CloseCurrentlyShownPopup();

            if (this.PopupLayout.Children.Count == 0)
            {
                return;
            }

            if (this.Popup.ElementTree.RootElement.ElementState != ElementState.Loaded)
            {
                this.Popup.LoadElementTree(this.NavigationViewElement.Size);
            }
            RadPageViewNavigationViewElement.ApplyThemeToPopup(this.ElementTree, this.Popup);

            // Measuring with infinite space gives each child its natural size. GetPopupSize then
            // reads that size from LayoutInfo.
            this.PopupLayout.Measure(new SizeF(float.PositiveInfinity, float.PositiveInfinity));
            this.Popup.Size = this.GetPopupSize(this.PopupLayout);
            this.Popup.RightToLeft = this.RightToLeft ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
            this.Popup.DropDownAnimationDirection = this.RightToLeft ? RadDirection.Left : RadDirection.Right;
            this.Popup.HorizontalPopupAlignment = HorizontalPopupAlignment.LeftToLeft;
            this.Popup.VerticalPopupAlignment = VerticalPopupAlignment.TopToBottom;
            // The popup background copies the item container and its borders copy the content
            // area, so the popup looks like part of the navigation view.
            this.Popup.RootElement.BackColor = this.NavigationViewElement.ItemContainer.BackColor;
            this.SetPopupLayoutBorders();

            // The popup is anchored at the item's top and trailing edge, then converted to screen
            // coordinates: the right edge normally, the left edge in right-to-left mode.
            int x = this.Bounds.Right;
            if (this.RightToLeft)
            {
                x = this.Bounds.Left;
            }

            this.Popup.Show(this.PointToScreen(new Point(x, this.Bounds.Top)));
        }

        /// <summary>
        /// Closes only a popup that belongs to another item, so calling this from ShowPopup or a
        /// click inside this item's own popup leaves that popup open.
        /// </summary>
        protected internal virtual void CloseCurrentlyShownPopup()
        {
            if (currentShownPopup != null &&
                currentShownPopup != this.Popup)
            {
                currentShownPopup.ClosePopup(RadPopupCloseReason.Mouse);
            }
        }

        /// <summary>
        /// Width is the widest child, counting its layout width, horizontal padding and level
        /// indent. Height is the sum of the child heights. Both are raised to
        /// MinumumHierarchicalPopupSize.
        /// </summary>
        private Size GetPopupSize(NavigationViewPopupItemLayout popupLayout)
        {
            if (popupLayout.LayoutInfo == null)
            {
                return Size.Empty;
            }

            int width = 0;
            int height = 0;

            foreach (var info in popupLayout.LayoutInfo.items)
            {
                if (info.item is RadPageViewNavigationViewItem item)
                {
                    int level = item.Level;
                    // An item without an expander counts one level less. For example, a level-1
                    // leaf 120 wide with a horizontal padding of 10 needs 130.
                    if (item.Expander.Visibility == ElementVisibility.Collapsed)
                    {
                        level--;
                    }

                    width = (int)Math.Max(width, info.layoutSize.Width + item.Padding.Horizontal + level * item.HierarchyIndent);
                    height += (int)info.layoutSize.Height;
                }
            }

            width = Math.Max(width, this.NavigationViewElement.MinumumHierarchicalPopupSize.Width);
            height = Math.Max(height, this.NavigationViewElement.MinumumHierarchicalPopupSize.Height);

            return new Size(width, height);
        }

        private void SetPopupLayoutBorders()
        {
            // Copies the content area's border settings onto the popup layout as a solid single
            // border. The color is the plain border color for SingleBorder, otherwise the right
            // border color.
            this.PopupLayout.SetThemeValueOverride(LightVisualElement.DrawBorderProperty, this.NavigationViewElement.ContentArea.DrawBorder, string.Empty);
            this.PopupLayout.SetThemeValueOverride(LightVisualElement.BorderGradientStyleProperty, GradientStyles.Solid, string.Empty);
            this.PopupLayout.SetThemeValueOverride(LightVisualElement.BorderBoxStyleProperty, BorderBoxStyle.SingleBorder, string.Empty);
            this.PopupLayout.SetThemeValueOverride(LightVisualElement.BorderColorProperty,
                this.NavigationViewElement.ContentArea.BorderBoxStyle == BorderBoxStyle.SingleBorder ?
                this.NavigationViewElement.ContentArea.BorderColor :
                this.NavigationViewElement.ContentArea.BorderRightColor,
                string.Empty);
        }

        // calculate expander visibility
        private ElementVisibility GetEffectiveExpanderVisibility()
        {
            // The expander shows only while the page has sub-pages, including when no page is
            // attached.
            if (!this.HasSubPages)
            {
                return ElementVisibility.Collapsed;
            }

            return ElementVisibility.Visible;
        }

        // calculate child expanded status
        private bool GetEffectiveChildExpandedState(RadPageViewNavigationViewItem parent)
        {
            // A child counts as shown only if its parent is both visible and expanded. Collapsing
            // an ancestor therefore hides every descendant, even ones whose own parents are
            // expanded.
            bool result = parent.Visibility == ElementVisibility.Visible ? parent.IsExpanded : false;

            return result;
        }

        // set children visibility
        private void SetChildrenVisibility(RadPageViewSubPageCollection children, bool showChildren)
        {
            foreach (var child in children)
            {
                if (child.Item is RadPageViewNavigationViewItem headerItem)
                {
                    headerItem.Visibility = this.GetEffectiveItemVisibility(headerItem, showChildren);

                    bool childShown = this.GetEffectiveChildExpandedState(headerItem);

                    this.SetChildrenVisibility(child.SubPages, childShown);
                }
            }
        }

        private ElementVisibility GetEffectiveItemVisibility(RadPageViewNavigationViewItem item, bool proposedVisibility)
        {
            // A pinned item stays visible whatever its parent's state. Only unpinned items follow
            // the proposed visibility.
            if (proposedVisibility || item.PinPosition != NavigationViewItemPinPosition.None)
            {
                return ElementVisibility.Visible;
            }

            return ElementVisibility.Collapsed;
        }

        // populate element layout
        internal void AddToElementLayout(StripViewItemLayout elementLayout, RadPageViewSubPageCollection collection, bool showChildren)
        {
            foreach (var child in collection)
            {
                if (child.Item is RadPageViewNavigationViewItem headerItem)
                {
                    // Meeting an item that is already in the layout ends the whole loop, so the
                    // remaining siblings in this collection are not visited either.
                    if (elementLayout.Children.Contains(headerItem))
                    {
                        break;
                    }

                    // Sub-items may have had DrawImage turned off by ViewElement_Collapsing, so
                    // image and text are switched back on here.
                    headerItem.DrawImage = true;
                    headerItem.DrawText = true;

                    headerItem.Visibility = showChildren ? ElementVisibility.Visible : ElementVisibility.Collapsed;
                    int nextPosition = this.Owner.Owner.Pages.IndexOf(child);
                    nextPosition = Math.Max(0, nextPosition);
                    // The index is clamped to the current child count, so Insert never goes out of
                    // range while the layout is still partly filled.
                    nextPosition = Math.Min(elementLayout.Children.Count, nextPosition);
                    elementLayout.Children.Insert(nextPosition, headerItem);

                    bool childShown = this.GetEffectiveChildExpandedState(headerItem);

                    this.AddToElementLayout(elementLayout, child.SubPages, childShown);
                }
            }
        }

        /// <summary>
        /// The expander rectangle grows by half the item's padding on each side. For example, a
        /// horizontal padding of 20 widens it by 10 left and right. In EntireHeader mode any click
        /// on an item with sub-pages counts.
        /// </summary>
        private bool CanExpandCollapseItemOnClick(Point clickedPoint)
        {
            Rectangle expandButtonRectangle = new Rectangle(this.Expander.ControlBoundingRectangle.Location, this.Expander.ControlBoundingRectangle.Size);
            expandButtonRectangle.Inflate(this.Padding.Horizontal/2, this.Padding.Vertical/2);

            if (this.HasSubPages)
            {
                if (this.NavigationViewElement.ItemExpandCollapseMode == ItemExpandCollapseMode.EntireHeader)
                {
                    return true;
                }

                return expandButtonRectangle.Contains(clickedPoint);
            }

            return false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // A focused item inside a popup passes its keys to the navigation view element, which
            // handles key navigation.
            if (this.IsInPopup && this.IsFocused)
            {
                this.NavigationViewElement.ProcessKeyDown(e);
            }

            // Return and Space behave like a click. An expanded view toggles IsExpanded. A
            // collapsed view toggles this item's popup. An item inside a popup toggles IsExpanded
            // and resizes the popup it sits in.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
            {
                if (!this.NavigationViewElement.IsCollapsed)
                {
                    this.IsExpanded = !this.IsExpanded;
                }
                else if (!this.IsInPopup)
                {
                    if (currentShownPopup == this.Popup)
                    {
                        this.Popup.ClosePopup(RadPopupCloseReason.Keyboard);
                    }
                    else
                    {
                        this.ShowPopup();
                    }
                }
                else
                {
                    this.IsExpanded = !this.IsExpanded;
                    // Expanding inside a popup changes how many rows are visible, so the layout is
                    // updated and the owning item's popup is resized to fit.
                    var layout = (NavigationViewPopupItemLayout)this.Parent;
                    layout.UpdateLayout();
                    layout.Owner.Popup.Size = this.GetPopupSize(layout);
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Passes the wheel to the item container so the list scrolls while the pointer is over
            // an item.
            this.NavigationViewElement.ItemContainer.CallDoMouseWheel(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only a left-button release inside the item's bounds counts. This skips releases that
            // started here but ended elsewhere, and skips items without a navigation view element.
            if (e == null || e.Button != MouseButtons.Left || this.NavigationViewElement == null || !this.ControlBoundingRectangle.Contains(e.Location))
            {
                return;
            }

            // In minimal display mode a collapsed view ignores clicks entirely.
            if (this.NavigationViewElement.GetEffectiveDisplayMode() == NavigationViewDisplayModes.Minimal &&
                this.NavigationViewElement.IsCollapsed)
            {
                return;
            }

            // Three cases. In an expanded view a hit on the expander toggles IsExpanded. A
            // collapsed view opens the popup for strip items. Items inside a popup either toggle
            // IsExpanded and resize the popup, or close popups belonging to other items.
            if (!this.NavigationViewElement.IsCollapsed && this.CanExpandCollapseItemOnClick(e.Location))
            {
                this.IsExpanded = !this.IsExpanded;
            }
            else if (this.NavigationViewElement.IsCollapsed && !this.IsInPopup)
            {
                this.ShowPopup();
            }
            else
            {
                if (this.CanExpandCollapseItemOnClick(e.Location))
                {
                    this.IsExpanded = !this.IsExpanded;

                    // update popup size when IsExpanded changes
                    var layout = (NavigationViewPopupItemLayout)this.Parent;
                    layout.UpdateLayout();
                    layout.Owner.Popup.Size = this.GetPopupSize(layout);
                }
                else
                {
                    // select an item in collapsed mode
                    this.CloseCurrentlyShownPopup();
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Hover opening applies only to strip items in a collapsed, non-minimal view whose
            // popup expand mode is OnItemMouseOver.
            if (this.NavigationViewElement.IsCollapsed &&
                this.NavigationViewElement.GetEffectiveDisplayMode() != NavigationViewDisplayModes.Minimal &&
                !this.IsInPopup &&
                this.NavigationViewElement.HierarchyPopupExpandMode == NavigationViewHierarchyPopupExpandMode.OnItemMouseOver)
            {
                this.ShowPopup();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Items inside a popup never close it when the pointer leaves them. A strip item
            // closes another item's popup only when the cursor is not over that popup, so moving
            // into the popup keeps it open.
            if (currentShownPopup == null || this.IsInPopup)
            {
                return;
            }

            if (!currentShownPopup.Bounds.Contains(Cursor.Position))
            {
                this.CloseCurrentlyShownPopup();
            }
        }

        /// <summary>
        /// Visibility is recomputed only when the item switches between pinned and unpinned,
        /// because only then can the pin override change. The item's own visibility follows its
        /// parent, and its descendants follow the item.
        /// </summary>
        protected virtual void OnPinPositionChanged(NavigationViewItemPinPosition oldValue, NavigationViewItemPinPosition newValue)
        {
            if (oldValue == NavigationViewItemPinPosition.None || newValue == NavigationViewItemPinPosition.None)
            {
                if (this.IsSubPage)
                {
                    if (this.Page.OwnerPage.Item is RadPageViewNavigationViewItem parentItem)
                    {
                        bool childShown = this.GetEffectiveChildExpandedState(parentItem);
                        this.Visibility = this.GetEffectiveItemVisibility(this, childShown);
                        this.SetChildrenVisibility(this.Page.SubPages, this.GetEffectiveChildExpandedState(this));
                    }
                }
            }

            // The owner's measure is invalidated so the strip can relayout for the new pin state.
            if (this.IsInValidState(true) && this.Owner != null)
            {
                this.Owner.InvalidateMeasure(true);
            }
        }

        // property change callbacks
        private static void OnIsExpandedChanged(RadObject o, RadPropertyChangedEventArgs e)
        {
            bool isExpanded = (bool)e.NewValue;
            RadPageViewNavigationViewItem headerItem = (RadPageViewNavigationViewItem)o;

            var expander = headerItem.Expander;
            expander.Text = !isExpanded ? headerItem.CollapsedGlyph : headerItem.ExpandedGlyph;

            headerItem.SetChildrenVisibility(headerItem.Page.SubPages, headerItem.IsExpanded);
        }

        /// <summary>
        /// A new indent is applied by rearranging the entire navigation view element, since every
        /// nested item shifts.
        /// </summary>
        private static void OnHierarchyIndentChanged(RadObject o, RadPropertyChangedEventArgs e)
        {
            var item = (RadPageViewNavigationViewItem)o;

            if (item.NavigationViewElement != null)
            {
                item.NavigationViewElement.InvalidateArrange();
            }
        }

        /// <summary>
        /// The expander shows the new expanded glyph only while the item is expanded.
        /// CollapsedGlyph works the same way the other way round.
        /// </summary>
        private static void OnExpandedGlyphChanged(RadObject o, RadPropertyChangedEventArgs e)
        {
            RadPageViewNavigationViewItem item = (RadPageViewNavigationViewItem)o;

            if (item.IsExpanded)
            {
                item.Expander.Text = (string)e.NewValue;
            }
        }

        private static void OnCollapsedGlyphChanged(RadObject o, RadPropertyChangedEventArgs e)
        {
            RadPageViewNavigationViewItem item = (RadPageViewNavigationViewItem)o;

            if (!item.IsExpanded)
            {
                item.Expander.Text = (string)e.NewValue;
            }
        }

        /// <summary>
        /// Adding or removing sub-pages can show or hide the expander. The parent rearranges so the
        /// item's content and indent are laid out again.
        /// </summary>
        private void Pages_CollectionChanged(object sender, Data.NotifyCollectionChangedEventArgs e)
        {
            this.Expander.Visibility = this.GetEffectiveExpanderVisibility();

            if (this.Parent != null)
            {
                this.Parent.InvalidateArrange();
            }
        }

        /// <summary>
        /// Runs for every item when the view expands, but only top-level items act. It drops both
        /// image-layout overrides set in ViewElement_Collapsed, the default one and the one for the
        /// Selected state.
        /// </summary>
        private void ViewElement_Expanding(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Level > 0)
            {
                return;
            }

            // Removes the theme value stored for collapsed state.
            this.ResetThemeValueOverride(ImageLayoutProperty, string.Empty);

            // Removes the theme value stored for collapsed and selected state.
            this.ResetThemeValueOverride(ImageLayoutProperty, "RadPageViewNavigationViewItem.Selected");
        }

        /// <summary>
        /// After the view expands, a top-level item puts its sub-items back into the main item
        /// layout, using its own expanded state. Items with an image get their expander back.
        /// </summary>
        private void ViewElement_Expanded(object sender, EventArgs e)
        {
            if (this.Level > 0)
            {
                return;
            }

            this.AddToElementLayout(this.NavigationViewElement.ItemContainer.ItemLayout, this.Page.SubPages, this.IsExpanded);
            if (this.Image != null || this.SvgImage != null)
            {
                this.Expander.Visibility = this.GetEffectiveExpanderVisibility();
            }
        }

        /// <summary>
        /// Sub-items stop drawing their image before the view collapses. Top-level items with an
        /// image hide the expander, which leaves the image by itself.
        /// </summary>
        private void ViewElement_Collapsing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Level > 0)
            {
                this.DrawImage = false;
                return;
            }

            if (this.Image != null || this.SvgImage != null)
            {
                this.Expander.Visibility = ElementVisibility.Collapsed;
            }
        }

        /// <summary>
        /// A collapsed top-level item centers its image, both normally and when selected. Its
        /// sub-items move into the popup layout, all visible, ready for ShowPopup.
        /// </summary>
        private void ViewElement_Collapsed(object sender, EventArgs e)
        {
            if (this.Level > 0)
            {
                return;
            }

            this.SetThemeValueOverride(ImageLayoutProperty, ImageLayout.Center, string.Empty);
            this.SetThemeValueOverride(ImageLayoutProperty, ImageLayout.Center, "RadPageViewNavigationViewItem.Selected");
            this.AddToElementLayout(this.PopupLayout, this.Page.SubPages, true);
        }

        /// <summary>
        /// The popup events go to the navigation view element along with this item. A handler there
        /// can cancel opening through the event args.
        /// </summary>
        private void Popup_PopupOpening(object sender, System.ComponentModel.CancelEventArgs args)
        {
            this.NavigationViewElement.OnItemPopupOpening(this, args);
        }

        /// <summary>
        /// This becomes the item's popup that CloseCurrentlyShownPopup and OnKeyDown compare
        /// against.
        /// </summary>
        private void Popup_Opened(object sender, EventArgs args)
        {
            currentShownPopup = this.Popup;
            this.NavigationViewElement.OnItemPopupOpened(this, args);
        }

        private void Popup_PopupClosing(object sender, RadPopupClosingEventArgs args)
        {
            this.NavigationViewElement.OnItemPopupClosing(this, args);
        }

        private void Popup_Closed(object sender, RadPopupClosedEventArgs args)
        {
            currentShownPopup = null;
            this.NavigationViewElement.OnItemPopupClosed(this, args);
        }

        /// <summary>
        /// Items can be dragged only from the strip of a fully expanded view, and only when the
        /// drag mode is Preview. Popups and collapsed views never start a drag.
        /// </summary>
        protected override bool CanDragCore(Point dragStartPoint)
        {
            if (!base.CanDragCore(dragStartPoint))
            {
                return false;
            }

            if (this.NavigationViewElement.GetEffectiveDisplayMode() == NavigationViewDisplayModes.Expanded &&
                !this.IsInPopup &&
                !this.NavigationViewElement.IsCollapsed)
            {
                return this.NavigationViewElement.ItemDragMode == PageViewItemDragMode.Preview;
            }

            return false;
        }

        /// <summary>
        /// The target is this item. Where the drop lands in its height decides whether the dragged
        /// page goes before it, after it, or becomes its sub-page. Handlers can cancel through
        /// ItemDropping.
        /// </summary>
        protected override void ProcessDragDrop(Point dropLocation, ISupportDrag dragObject)
        {
            base.ProcessDragDrop(dropLocation, dragObject);

            if (dragObject is RadPageViewItem dragItem)
            {
                var targetItem = this;

                DropPosition position = targetItem.GetDropPosition(dropLocation);
                if (position == DropPosition.None)
                {
                    return;
                }

                var args = new RadPageViewItemDroppingEventArgs(dragItem, targetItem);
                this.NavigationViewElement.CallOnItemDropping(this.NavigationViewElement, args);
                if (args.Cancel)
                {
                    return;
                }

                // A page dropped as a child is unpinned. Otherwise it takes the target's pin
                // position, so it joins the same pinned group as its new neighbours.
                if (dragItem is RadPageViewNavigationViewItem dragHeaderItem)
                {
                    if (position == DropPosition.AsChildNode)
                    {
                        dragHeaderItem.PinPosition = NavigationViewItemPinPosition.None;
                    }
                    else
                    {
                        dragHeaderItem.PinPosition = targetItem.PinPosition;
                    }
                }

                if (position == DropPosition.AsChildNode)
                {
                    targetItem.Page.SubPages.Add(dragItem.Page);
                    targetItem.Owner.InvalidateArrange(true);

                    this.NavigationViewElement.CallOnItemDropped(this, new RadPageViewItemDroppedEventArgs(dragItem, targetItem));
                    return;
                }

                // Indexes start in the control's Pages list. A target that is a sub-page switches
                // to its owner page's SubPages, so moves happen among its siblings.
                IList<RadPageViewPage> itemsList = targetItem.Owner.Owner.Pages;
                int dragIndex = itemsList.IndexOf(dragItem.Page);
                int hitIndex = itemsList.IndexOf(targetItem.Page);
                if (targetItem.Page.OwnerPage != null)
                {
                    itemsList = targetItem.Page.OwnerPage.SubPages;
                    dragIndex = itemsList.IndexOf(dragItem.Page);
                    hitIndex = itemsList.IndexOf(targetItem.Page);
                    // The dragged page is not among the target's siblings, so it is inserted next
                    // to the target instead of moved. AfterNode adds one, and the index is clamped
                    // to the list.
                    if (dragIndex == -1)
                    {
                        if (position == DropPosition.AfterNode)
                        {
                            hitIndex++;
                        }

                        hitIndex = targetItem.CoerceDropIndex(itemsList, hitIndex);
                        targetItem.Page.OwnerPage.SubPages.Insert(hitIndex, dragItem.Page);
                        targetItem.Owner.InvalidateArrange(true);

                        this.NavigationViewElement.CallOnItemDropped(this, new RadPageViewItemDroppedEventArgs(dragItem, targetItem));
                        return;
                    }
                }

                // Both pages must be in the chosen list. If either index is -1, nothing moves, but
                // the arrange and the dropped event below still run.
                if (hitIndex != -1 && dragIndex != -1)
                {
                    hitIndex = targetItem.GetDropIndex(itemsList, position, dragIndex, hitIndex);
                    if (itemsList == targetItem.Owner.Owner.Pages)
                    {
                        // For the root list the page is reindexed there, and it is removed from
                        // any owner page's sub-pages, which makes it a top-level page.
                        targetItem.Owner.Owner.Pages.ChangeIndex(dragItem.Page, hitIndex);
                        if (dragItem.Page.OwnerPage != null)
                        {
                            dragItem.Page.OwnerPage.SubPages.Remove(dragItem.Page);
                        }
                    }
                    else if (itemsList == targetItem.Page.OwnerPage.SubPages)
                    {
                        targetItem.Page.OwnerPage.SubPages.Move(dragIndex, hitIndex);
                    }
                }

                targetItem.Owner.InvalidateArrange(true);

                this.NavigationViewElement.CallOnItemDropped(this, new RadPageViewItemDroppedEventArgs(dragItem, targetItem));
            }
        }

        /// <summary>
        /// Splits the item's height into thirds using integer division. For a height of 30, Y below
        /// 10 means before, 10 to 20 means child, and above 20 means after.
        /// </summary>
        protected internal virtual DropPosition GetDropPosition(Point dropLocation)
        {
            int offset = this.Size.Height / 3;
            int hoverLocation = dropLocation.Y;
            bool isDropBeforeNode = hoverLocation < offset;
            if (isDropBeforeNode)
            {
                return DropPosition.BeforeNode;
            }

            if (hoverLocation >= offset && hoverLocation <= offset * 2)
            {
                return DropPosition.AsChildNode;
            }

            return DropPosition.AfterNode;
        }

        /// <summary>
        /// Adjusts for the dragged page leaving its old slot. BeforeNode with drag 1 and hit 4
        /// gives 3. AfterNode with drag 5 and hit 2 gives 3.
        /// </summary>
        private int GetDropIndex(IList<RadPageViewPage> pages, DropPosition dropPosition, int dragIndex, int hitIndex)
        {
            if (dropPosition == DropPosition.BeforeNode &&
                dragIndex < hitIndex)
            {
                hitIndex -= 1;
            }
            else if (dropPosition == DropPosition.AfterNode &&
                dragIndex > hitIndex)
            {
                hitIndex += 1;
            }

            return this.CoerceDropIndex(pages, hitIndex);
        }

        /// <summary>
        /// Clamps the index to the range 0 to Count. Count itself is allowed and means appending at
        /// the end.
        /// </summary>
        private int CoerceDropIndex(ICollection<RadPageViewPage> pages, int desiredIndex)
        {
            desiredIndex = Math.Max(0, desiredIndex);
            desiredIndex = Math.Min(pages.Count, desiredIndex);

            return desiredIndex;
        }
    }
}
