/*
 * Represents a single RadListDataItem as a list-item node in the UI Automation tree, under a
 * parent that implements IListElementProviderFragmentRoot. The list root providers create these
 * nodes through GetChildElementProviderFragment, and the selection-item and scroll-item pattern
 * objects keep a reference back to one of them to reach the item and its list. Reads that touch
 * the item's visual element go through Control.Invoke on the parent's control, so they run on the
 * thread that owns it. The item's Selected changes are turned into automation events until
 * Disconnect detaches the handlers added in the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.List
{
    /// <summary>
    /// An abstraction class that provides field referencing and access
    /// support for a <see cref="RadListDataItem"/>
    /// </summary>
    internal class ListDataItemUIAutomationProvider : RadFragmentUIAutomationProvider
    {
        #region Fields
        
        /// <summary>
        /// The data item this node stands for; it never changes after construction, and every
        /// property and pattern answer is read from it.
        /// </summary>
        private readonly RadListDataItem owner;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor that takes the 
        /// <see cref="RadListControlUIAutomationProvider"/> parent root UIAutomationProvider and
        /// <see cref="RadListDataItem"/> owner
        /// </summary>
        /// <param name="parent">The parent <see cref="IListElementProviderFragmentRoot"/></param>
        /// <param name="owner">The owning <see cref="RadListDataItem"/></param>
        public ListDataItemUIAutomationProvider(IListElementProviderFragmentRoot parent, RadListDataItem owner)
            : base(parent)
        {
            this.owner = owner;
            // A null owner adds no handlers, and Disconnect skips removing them in the same case.
            if (this.owner != null)
            {
                this.owner.PropertyChanged += this.ListDataItem_PropertyChanged;
                this.owner.RadPropertyChanged += this.ListDataItem_RadPropertyChanged;
            }
        }
        #endregion

        /// <summary>
        /// Raw, unclipped bounding rectangle 
        /// </summary>
        public override Rect BoundingRectangle
        {
            get
            {
                // A default Rectangle is all zeros, so an item that cannot be measured reports a
                // 0,0,0,0 rectangle rather than failing.
                Rectangle rect = new Rectangle();
                IListElementProviderFragmentRoot provider = this.ListParentProvider;
                // Without a list parent there is no control to marshal onto or to convert
                // coordinates with.
                if (provider == null)
                {
                    return new Rect(rect.X, rect.Y, rect.Width, rect.Height);
                }

                provider.Control.Invoke(
                    (System.Action)(() =>
                    {
                        // VisualItem can be null when the item has no visual element at the
                        // moment, for instance when it is scrolled out of view; the zero rectangle
                        // is then kept.
                        if (this.owner.VisualItem != null)
                        {
                            // ControlBoundingRectangle is relative to the hosting control;
                            // RectangleToScreen shifts it by the control's screen origin, so an
                            // item at (0,20) in a control placed at (100,200) gives (100,220).
                            rect = this.ListParentProvider.Control.RectangleToScreen(this.owner.VisualItem.ControlBoundingRectangle);
                        }
                    }));
                return new Rect(rect.X, rect.Y, rect.Width, rect.Height);
            }
        }

        /// <summary>
        /// Gets the <see cref="ListElement"/> parent provider
        /// </summary>
        public IListElementProviderFragmentRoot ListParentProvider
        {
            // This is null when the parent is missing or does not implement
            // IListElementProviderFragmentRoot, and the members below check for that before using
            // it.
            get { return this.Parent as IListElementProviderFragmentRoot; }
        }

        /// <summary>
        /// Gets the topmost element in the UI Automation tree.
        /// </summary>
        public override IRawElementProviderFragmentRoot FragmentRoot
        {
            get
            {
                return Parent as IRawElementProviderFragmentRoot;
            }
        }

        /// <summary>
        /// Gets the owner <see cref="RadListDataItem"/>
        /// </summary>
        public RadListDataItem Owner
        {
            get { return this.owner; }
        }

        /// <summary>
        /// Disconnect all event handlers
        /// </summary>
        public override void Disconnect()
        {
            // This mirrors the constructor, so the item stops raising automation events for a node
            // that has been discarded.
            if (this.Owner != null)
            {
                this.Owner.PropertyChanged -= this.ListDataItem_PropertyChanged;
                this.Owner.RadPropertyChanged -= this.ListDataItem_RadPropertyChanged;
            }

            base.Disconnect();
        }

        /// <summary>
        /// Returns a <see cref="RadListDataItem"/> that is the owner of this provider
        /// </summary>
        /// <returns>a <see cref="RadListDataItem"/></returns>
        protected override object GetOwner()
        {
            return this.owner;
        }

        /// <summary>
        /// Gets the element provider corresponding to the specified pattern.
        /// </summary>
        /// <param name="patternId">A pattern that can provide native support for user interaction through UI Automation</param>
        /// <returns>The native UI Automation provider that corresponds to the specified pattern, or null</returns>
        public override object GetPatternProvider(int patternId)
        {
            // A new pattern object is built on every request; it holds only this provider and
            // reads live state when it is called.
            if (patternId == SelectionItemPatternIdentifiers.Pattern.Id)
            {
                return new ListDataItemSelectionItemProvider(this);
            }

            if (patternId == ScrollItemPatternIdentifiers.Pattern.Id)
            {
                return new ListDataItemScrollItemProvider(this);
            }

            // Patterns not handled here return null directly instead of falling back to the base
            // class.
            return null;
        }

        /// <summary>
        /// Retrieves property values of this element
        /// </summary>
        /// <param name="propertyId">The type of the property to retrieve</param>
        /// <returns>some value</returns>
        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // The item's Text serves as both the automation id and the name, so two items with
                // the same text share an automation id.
                return this.Owner.Text;
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.ListItem.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "list item";
            }

            if (propertyId == AutomationElementIdentifiers.HelpTextProperty.Id)
            {
                // The list control's accessible description is reused for every item; the result
                // is null when there is no list parent.
                return this.ListParentProvider?.Control.AccessibleDescription;
            }

            if (propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.IsOffscreenProperty.Id)
            {
                // An item that is not visible is reported as off screen.
                return (!this.Owner.IsVisible);
            }

            if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                return this.Owner.Text;
            }

            if (propertyId == AutomationElementIdentifiers.HasKeyboardFocusProperty.Id)
            {
                // Keyboard focus is reported as the item's Selected state, read on the control's
                // thread; it is false when there is no list parent.
                bool hasFocus = false;
                IListElementProviderFragmentRoot provider = this.ListParentProvider;
                if (provider == null)
                {
                    return hasFocus;
                }

                provider.Control.Invoke(
                    (System.Action)(() =>
                    {
                        hasFocus = this.owner.Selected;
                    }));
                return hasFocus;
            }

            if (propertyId == AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id)
            {
                return true;
            }

            // Properties not handled above return null rather than deferring to the base class.
            return null;
        }

        /// <summary>
        /// Gets the runtime identifier for this item.
        /// </summary>
        /// <returns>The runtime identifier for this item</returns>
        public override int[] GetRuntimeId()
        {
            // The second element is the owner's hash code, so separate provider instances that
            // wrap the same item report equal runtime ids.
            return new[] { 3, this.owner.GetHashCode() };
        }

        /// <summary>
        /// Sets the focus on this <see cref="RadListDataItem"/>
        /// </summary>
        public override void SetFocus()
        {
            IListElementProviderFragmentRoot provider = this.ListParentProvider;
            if (provider == null)
            {
                return;
            }

            provider.Control.Invoke(
                (System.Action)(() =>
                {
                    // Only an item that currently has a visual element can take focus; otherwise
                    // the call does nothing.
                    if (this.Owner.VisualItem != null)
                    {
                        this.Owner.VisualItem.Focus();
                    }
                }));
        }

        private void ListDataItem_RadPropertyChanged(object sender, RadPropertyChangedEventArgs e)
        {
            // Changes to any other property raise no automation events.
            if (e.Property != RadListDataItem.SelectedProperty)
            {
                return;
            }

            // Selected has already changed when this runs, so the old value is taken as its
            // inverse: selecting an item reports false to true.
            AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(
                this,
                new AutomationPropertyChangedEventArgs(
                    SelectionItemPattern.IsSelectedProperty,
                    !this.Owner.Selected,
                    this.Owner.Selected));
            // The added or removed event is raised on every Selected change, in either direction.
            AutomationEvent selectionChanged =
                this.Owner.Selected
                    ? SelectionItemPattern.ElementAddedToSelectionEvent
                    : SelectionItemPattern.ElementRemovedFromSelectionEvent;
            AutomationInteropProvider.RaiseAutomationEvent(
                selectionChanged,
                this,
                new AutomationEventArgs(selectionChanged));
            // Deselection ends here; only a newly selected item also raises the selected and
            // focus-changed events.
            if (!this.Owner.Selected)
            {
                return;
            }
            AutomationInteropProvider.RaiseAutomationEvent(
                SelectionItemPattern.ElementSelectedEvent,
                this,
                new AutomationEventArgs(SelectionItemPattern.ElementSelectedEvent));
            AutomationInteropProvider.RaiseAutomationEvent(
                AutomationElementIdentifiers.AutomationFocusChangedEvent,
                this,
                new AutomationEventArgs(AutomationElementIdentifiers.AutomationFocusChangedEvent));
        }

        private void ListDataItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change named "Owner" detaches this node from its item, after which Selected
            // changes raise no further events.
            if (e.PropertyName == "Owner")
            {
                this.Disconnect();
            }
        }
    }
}
