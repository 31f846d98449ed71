using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UIAutomation.ScrollBar;

namespace Telerik.WinControls.UIAutomation.List
{
    /// <summary>
    /// An abstraction class that provides functionality needed to navigate through
    /// elements of <see cref="BaseListViewElement"/> and/or <see cref="RadListElement"/>
    /// </summary>
    /// <typeparam name="T">The type defining the Owner</typeparam>
    internal abstract class BaseListControlUIAutomationProvider<T> :
        RadControlBaseRootUIAutomationProvider<T>, IListElementProviderFragmentRoot
        where T : RadControl
    {

        /// <summary>
        /// Default constructor that takes the owner <see cref="T"/> we need
        /// </summary>
        /// <param name="owner">A <see cref="RadControl"/> that is of type <see cref="T"/></param>
        protected BaseListControlUIAutomationProvider(T owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Represents the control that hosts the element
        /// </summary>
        Control IListElementProviderFragmentRoot.Control
        {
            get { return this.Owner; }
        }

        /// <summary>
        /// When implemented in a derived class, gets the <see cref="RadListElement"/> 
        /// </summary>
        public abstract RadListElement ListElement { get; } 

        /// <summary>
        /// Gets the raw element provider located at the point specified
        /// </summary>
        /// <param name="x">The x coordinate to look for the element</param>
        /// <param name="y">The y coordinate to look for the element</param>
        /// <returns>An <see cref="IRawElementProviderFragment"/> that is located at a point specified</returns>
        public override IRawElementProviderFragment ElementProviderFromPoint(double x, double y)
        {
            // UI Automation calls arrive off the UI thread, so the hit test runs inside
            // Owner.Invoke and hands its result out through this captured local.
            IRawElementProviderFragment foundElementProvider = null;
            this.Owner.Invoke(
                (System.Action)(() =>
                {
                    // The vertical scroll bar is tested before the items so a point over the bar
                    // never resolves to an item drawn beneath it.
                    Rectangle screenRect = this.Owner.RectangleToScreen(this.ListElement.VScrollBar.ControlBoundingRectangle);
                    if (screenRect.Contains((int)x, (int)y))
                    {
                        // The scroll bar provider is fetched first because the button and thumb
                        // providers need it as their parent.
                        ScrollBarElementUIAutomationProvider scrollbarProvider =
                            this.GetChildElementProviderFragment(this.ListElement.VScrollBar, o => new ScrollBarElementUIAutomationProvider(this, this.ListElement.VScrollBar)) as 
                            ScrollBarElementUIAutomationProvider;
                        // Only the two buttons and the thumb are tested; a point elsewhere on the
                        // bar falls back to the scroll bar provider itself.
                        screenRect = this.Owner.RectangleToScreen(this.ListElement.VScrollBar.FirstButton.ControlBoundingRectangle);
                        if (screenRect.Contains((int)x, (int)y))
                        {
                            foundElementProvider =
                                this.GetChildElementProviderFragment(
                                    this.ListElement.VScrollBar.FirstButton,
                                    o =>
                                    new ScrollBarButtonUIAutomationProvider(scrollbarProvider,
                                        this.ListElement.VScrollBar.FirstButton));
                        }
                        else
                        {
                            screenRect = this.Owner.RectangleToScreen(this.ListElement.VScrollBar.SecondButton.ControlBoundingRectangle);
                            if (screenRect.Contains((int)x, (int)y))
                            {
                                foundElementProvider =
                                    this.GetChildElementProviderFragment(
                                        this.ListElement.VScrollBar.SecondButton,
                                        o =>
                                        new ScrollBarButtonUIAutomationProvider(scrollbarProvider,
                                            this.ListElement.VScrollBar.SecondButton));
                            }
                            else
                            {
                                screenRect =
                                    this.Owner.RectangleToScreen(
                                        this.ListElement.VScrollBar.ThumbElement.ControlBoundingRectangle);
                                if (screenRect.Contains((int)x, (int)y))
                                {
                                    foundElementProvider =
                                        this.GetChildElementProviderFragment(
                                            this.ListElement.VScrollBar.ThumbElement,
                                            o =>
                                            new ScrollBarThumbUIAutomationProvider(scrollbarProvider,
                                                this.ListElement.VScrollBar.ThumbElement));
                                }
                            }
                        }
                        // Returning here leaves the lambda only; the item loop below is skipped
                        // for any point inside the scroll bar.
                        if (foundElementProvider != null)
                        {
                            return;
                        }
                        foundElementProvider = scrollbarProvider;
                        return;
                    }

                    // Items without a VisualItem are not on screen and have no bounds, so they are
                    // skipped. The first item whose bounds contain the point wins; if none does,
                    // the result stays null.
                    foreach (RadListDataItem item in this.ListElement.Items)
                    {
                        if (item.VisualItem != null)
                        {
                            screenRect =
                                this.Owner.RectangleToScreen(
                                    item.VisualItem.ControlBoundingRectangle);
                            if (!screenRect.Contains((int)x, (int)y))
                            {
                                continue;
                            }
                            foundElementProvider =
                                this.GetChildElementProviderFragment(
                                    item,
                                    o => new ListDataItemUIAutomationProvider(this, item));
                            break;
                        }
                    }
                }));
            return foundElementProvider;
        }

        /// <summary>
        /// Gets the element provider corresponding to the specified pattern.
        /// </summary>
        /// <param name="patternId">A pattern that can provide native support for user interaction through UI Automation</param>
        /// <returns>The native UI Automation provider that corresponds to the specified pattern, or null</returns>
        public override object GetPatternProvider(int patternId)
        {
            // Each request builds a new pattern provider, so these providers keep no state between
            // calls.
            if (patternId == SelectionPatternIdentifiers.Pattern.Id)
            {
                return new ListElementSelectionProvider(this);
            }

            if (patternId == ScrollPatternIdentifiers.Pattern.Id)
            {
                return new ListElementScrollProvider(this);
            }

            return base.GetPatternProvider(patternId);
        }

        /// <summary>
        /// Retrieves property values of this element
        /// </summary>
        /// <param name="propertyId">The type of the property to retrieve</param>
        /// <returns>some value</returns>
        public override object GetPropertyValue(int propertyId)
        {
            // AutomationId and Name both come from the control's Name, so an unnamed control
            // reports the same value for both.
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                return this.Owner.Name;
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.List.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "list";
            }

            if (propertyId == AutomationElementIdentifiers.HelpTextProperty.Id)
            {
                return this.Owner.AccessibleDescription;
            }

            if (propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.HasKeyboardFocusProperty.Id)
            {
                // Focus is read from the list element, so focus inside the list counts as focus on
                // this root.
                return this.ListElement.ContainsFocus;
            }

            if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                return this.Owner.Name;
            }

            return base.GetPropertyValue(propertyId);
        }

        /// <summary>
        /// Gets the next or previous element in the UI Automation tree.
        /// </summary>
        /// <param name="direction">The direction to navigate</param>
        /// <returns>Either the parent, first or last child <see cref="IRawElementProviderFragment"/>,
        /// the scrollbar, or the return value from base.Navigate(direction).
        /// </returns>
        public override IRawElementProviderFragment Navigate(NavigateDirection direction)
        {
            // An empty list has no children for any direction, including Parent, because this
            // check runs before the switch.
            if (this.ListElement.Items.Count == 0)
            {
                return null;
            }

            switch (direction)
            {
                case NavigateDirection.FirstChild:
                    return this.GetChildElementProviderFragment(
                        this.ListElement.Items.First(),
                        o => new ListDataItemUIAutomationProvider(this, this.ListElement.Items.First()));

                // The scroll bar is ordered after the items, so it is the last child only while it
                // is visible.
                case NavigateDirection.LastChild:
                    if (this.ListElement.VScrollBar.IsElementVisible)
                    {
                        return this.GetChildElementProviderFragment(
                            this.ListElement.VScrollBar,
                            o => new ScrollBarElementUIAutomationProvider(this, this.ListElement.VScrollBar));
                    }

                    return this.GetChildElementProviderFragment(
                        this.ListElement.Items.Last(),
                        o => new ListDataItemUIAutomationProvider(this, this.ListElement.Items.Last()));

                default:
                    return base.Navigate(direction);
            }
        }

        /// <summary>
        /// Retrieves the previous element, if any of the <see cref="IRawElementProviderFragment"/>
        /// argument in the sequence
        /// </summary>
        /// <param name="child">An <see cref="IRawElementProviderFragment"/> that is the start of the search</param>
        /// <returns>An <see cref="IRawElementProviderFragment"/> that is the previous element in the sequence</returns>
        public override IRawElementProviderFragment NavigatePreviousSibling(IRawElementProviderFragment child)
        {
            // IndexOf returns -1 for an item no longer in the list; that fails the > 0 test and
            // falls through to the base call.
            if (child is ListDataItemUIAutomationProvider)
            {
                int ownerIndex =
                    this.ListElement.Items.IndexOf(
                        ((ListDataItemUIAutomationProvider)child).Owner);
                if (ownerIndex > 0)
                {
                    RadListDataItem previousItem = this.ListElement.Items[ownerIndex - 1];

                    return this.GetChildElementProviderFragment(
                        previousItem,
                        o => new ListDataItemUIAutomationProvider(this, previousItem));
                }
            }

            // The scroll bar's previous sibling is the last item, matching the order used by
            // LastChild and NavigateNextSibling.
            if (child is ScrollBarElementUIAutomationProvider)
            {
                return this.GetChildElementProviderFragment(
                    this.ListElement.Items.Last(),
                    o => new ListDataItemUIAutomationProvider(this, this.ListElement.Items.Last()));
            }

            return base.NavigatePreviousSibling(child);
        }

        /// <summary>
        /// Retrieves the next element, if any of the <see cref="IRawElementProviderFragment"/>
        /// argument in the sequence
        /// </summary>
        /// <param name="child">An <see cref="IRawElementProviderFragment"/> that is the start of the search</param>
        /// <returns>An <see cref="IRawElementProviderFragment"/> that is the next element in the sequence</returns>
        public override IRawElementProviderFragment NavigateNextSibling(IRawElementProviderFragment child)
        {
            if (child is ListDataItemUIAutomationProvider)
            {
                int ownerIndex =
                    this.ListElement.Items.IndexOf(
                        ((ListDataItemUIAutomationProvider)child).Owner);

                // With a stale item the index is -1, so this returns the first item rather than
                // failing.
                if (ownerIndex < this.ListElement.Items.Count - 1)
                {
                    RadListDataItem nextItem = this.ListElement.Items[ownerIndex + 1];

                    return this.GetChildElementProviderFragment(
                        nextItem,
                        o => new ListDataItemUIAutomationProvider(this, nextItem));
                }

                // Past the last item the scroll bar follows only when visible; otherwise
                // navigation falls to the base call.
                if (ownerIndex == this.ListElement.Items.Count - 1 &&
                    this.ListElement.VScrollBar.IsElementVisible)
                {
                    return this.GetChildElementProviderFragment(
                        this.ListElement.VScrollBar,
                        o => new ScrollBarElementUIAutomationProvider(this, this.ListElement.VScrollBar));
                }
            }

            return base.NavigateNextSibling(child);
        }

        /// <summary>
        /// Retrieves the element, if any, that is a child of the <see cref="ListElement"/>
        /// </summary>
        /// <returns>An <see cref="IRawElementProviderFragment"/> that is the selected element</returns>
        public override IRawElementProviderFragment GetFocus()
        {
            IRawElementProviderFragment item = null;
            this.Owner.Invoke(
                (System.Action)
                (() =>
                {
                    // Focus is reported as the selected item; with none selected the result
                    // depends on how the base handles a null key.
                    item = this.GetChildElementProviderFragment(
                        this.ListElement.SelectedItem,
                        o => new ListDataItemUIAutomationProvider(this, this.ListElement.SelectedItem));
                }));
            return item;
        }

        /// <summary>
        /// Sets the focus on this element
        /// </summary>
        public override void SetFocus()
        {
            this.Owner.Invoke(
                (System.Action)
                (() =>
                {
                    // A list element not yet in an element tree has no host control to focus, so
                    // nothing happens.
                    ComponentThemableElementTree tree = this.ListElement.ElementTree;
                    if (tree == null)
                    {
                        return;
                    }
                    // The host control is focused before the item so keyboard focus lands in the
                    // list even when no item is selected.
                    tree.Control.Focus();
                    if (this.ListElement.SelectedItem == null)
                    {
                        return;
                    }
                    IRawElementProviderFragment selectedItemProvider =
                        this.GetChildElementProviderFragment(
                            this.ListElement.SelectedItem,
                            o => new ListDataItemUIAutomationProvider(this, this.ListElement.SelectedItem));
                    if (selectedItemProvider == null)
                    {
                        return;
                    }
                    selectedItemProvider.SetFocus();
                }));
        }
    }
}
