/*
 * Exposes a RadDropDownList to UI Automation as a combo box whose children are, in order, a text
 * part, the arrow button and, while the popup is open, the popup's own root provider. The text
 * part is the editable element in DropDownList style and the text box item in other styles. Hit
 * testing, first-child and sibling navigation all choose between them the same way, and
 * InitChildUIAutomationProvider builds the matching child provider when asked. Selection and focus
 * are forwarded to the popup's provider, while ExpandCollapse and Value come from small pattern
 * classes that hold this provider. The popup events raise expand-state and structure-change
 * notifications.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Interop;
using Telerik.WinControls.UIAutomation.List;
using Telerik.WinControls.UIAutomation.Edit;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.ComboBox
{
    /// <summary>
    /// This class is used to expose UIAutomation members of the <see cref="RadDropDownList"/> class.
    /// </summary>
    internal class RadDropDownListUIAutomationProvider : RadControlBaseRootUIAutomationProvider<RadDropDownList>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadDropDownListUIAutomationProvider"/> class.
        /// </summary>
        /// <param name="owner">The element that the provider wraps.</param>
        public RadDropDownListUIAutomationProvider(RadDropDownList owner)
            : base(owner)
        {
            // These handlers tie the control's events to this provider; Disconnect has to remove
            // exactly these two, or the control keeps referencing the provider and keeps raising
            // events for it.
            this.Owner.PopupOpened += this.Owner_PopupOpened;
            this.Owner.PopupClosed += this.Owner_PopupClosed;
        }

        /// <summary>
        /// Disconnects the UIAutomation provider from the data it monitors.
        /// </summary>
        public override void Disconnect()
        {
            // The handlers are removed before the base disconnect runs, so no popup event reaches
            // a provider that is being torn down.
            this.Owner.PopupOpened -= this.Owner_PopupOpened;
            this.Owner.PopupClosed -= this.Owner_PopupClosed;
            base.Disconnect();
        }

        /// <summary>
        /// Returns the fragment below the specified run-time location.
        /// </summary>
        /// <param name="x">X position of point, in window coordinates.</param>
        /// <param name="y">Y position of point, in window coordinates.</param>
        /// <returns>
        /// The fragment that is below the specified location, or NULL if the specified location is not within the control.
        /// </returns>
        public override IRawElementProviderFragment ElementProviderFromPoint(double x, double y)
        {
            // Stays null when the point hits none of the checked parts, and the caller then
            // receives null.
            IRawElementProviderFragment foundElementProvider = null;
            // The lambda reads control bounds and state, so it runs through the control's Invoke;
            // foundElementProvider is captured so the result set inside is visible after the call.
            this.Owner.Invoke(new global::System.Action(() =>
            {
                // Element bounds are control-relative, so they are converted to screen coordinates
                // before comparing with x and y. The int casts truncate, so x = 120.9 is tested as
                // 120.
                var arrowButtonBounds = Owner.RectangleToScreen(Owner.DropDownListElement.ArrowButton.ControlBoundingRectangle);
                // The arrow button is tested first, so a point where it overlaps the text part
                // resolves to the button.
                if(arrowButtonBounds.Contains((Int32)x, (Int32)y))
                {
                    foundElementProvider = this.GetChildElementProviderFragment(this.Owner.DropDownListElement.ArrowButton, this.InitChildUIAutomationProvider);
                    return;
                }
                var editableElementBounds = this.Owner.RectangleToScreen(Owner.DropDownListElement.EditableElement.ControlBoundingRectangle);
                // The editable element answers only in DropDownList style; in any other style the
                // point falls through to the text box test.
                if (editableElementBounds.Contains((Int32)x, (Int32)y) && Owner.DropDownStyle == RadDropDownStyle.DropDownList)
                {
                    foundElementProvider = this.GetChildElementProviderFragment(this.Owner.DropDownListElement.EditableElement, this.InitChildUIAutomationProvider);
                    return;
                }
                var textBoxItemBounds = this.Owner.RectangleToScreen(Owner.DropDownListElement.TextBox.TextBoxItem.ControlBoundingRectangle);
                if (textBoxItemBounds.Contains((Int32)x, (Int32)y))
                {
                    // Only DropDown style reports the text box item; a hit on its bounds in
                    // another style leaves the result null.
                    if (Owner.DropDownStyle == RadDropDownStyle.DropDown)
                        foundElementProvider = this.GetChildElementProviderFragment(this.Owner.DropDownListElement.TextBox.TextBoxItem, this.InitChildUIAutomationProvider);
                }
            }));
            return foundElementProvider;
        }

        /// <summary>
        /// Gets the pattern provider for the drop-down list, which is an <see cref="ExpandCollapsePattern"/>, a <see cref="SelectionPattern"/> or a <see cref="ValuePattern"/> one.
        /// </summary>
        /// <param name="patternId">The id of the pattern to retrieve.</param>
        /// <returns>A pattern provider if supported, a null reference otherwise.</returns>
        public override object GetPatternProvider(int patternId)
        {
            // A new pattern object is returned on each request; it holds only this provider and
            // reads state from the control when used.
            if (patternId == ExpandCollapsePattern.Pattern.Id)
                return new DropDownListExpandCollapseProvider(this);
            if (patternId == SelectionPattern.Pattern.Id)
            {
                // Selection is delegated to the popup's root provider. When the popup does not
                // implement ISupportRootUIAutomation, the id matches no later check here and goes
                // to the base.
                var supportRootAutomation = this.Owner.Popup as ISupportRootUIAutomation;
                if (supportRootAutomation != null)
                {
                    // Returns null when the popup has no provider, which tells the client the
                    // pattern is unsupported.
                    return supportRootAutomation.UIAutomationProvider?.GetPatternProvider(patternId);
                }
            }
               
            if (patternId == ValuePattern.Pattern.Id)
                return new DropDownListValueProvider(this);

            return base.GetPatternProvider(patternId);
        }

        /// <summary>
        /// This method gets a property value by a specified property identifier.
        /// </summary>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>The value of the specified property.</returns>
        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // AutomationId and Name both come from the control's Name, so the two properties
                // are always equal.
                return this.Owner.Name;
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.ComboBox.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "comboBox";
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
                // Unlike the text and arrow children, whose SetFocus throws, the combo box itself
                // reports that it accepts focus.
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.LabeledByProperty.Id)
            {
                // LabeledBy returns null here, as the text element does for the same property.
                return null;
            }

            if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                return this.Owner.Name;
            }

            if (propertyId == AutomationElementIdentifiers.IsValuePatternAvailableProperty.Id)
            {
                // Reported unconditionally, matching GetPatternProvider, which always supplies a
                // value provider.
                return true;
            }

            return base.GetPropertyValue(propertyId);
        }

        public override IRawElementProviderFragment Navigate(NavigateDirection direction)
        {
            switch (direction)
            {
                // The first child follows DropDownStyle, the same choice made in
                // ElementProviderFromPoint and NavigatePreviousSibling.
                case NavigateDirection.FirstChild:
                    if(Owner.DropDownStyle == RadDropDownStyle.DropDownList)
                        return this.GetChildElementProviderFragment(this.Owner.DropDownListElement.EditableElement, this.InitChildUIAutomationProvider);
                    else
                        return this.GetChildElementProviderFragment(this.Owner.DropDownListElement.TextBox.TextBoxItem, this.InitChildUIAutomationProvider);
                case NavigateDirection.LastChild:
                    // While the popup is visible it is the last child; otherwise the arrow button
                    // is. This matches NavigateNextSibling, which only steps from the button to
                    // the popup while it is visible.
                    if(this.Owner.DropDownListElement.IsPopupVisible)
                    {
                        var supportRootAutomation = this.Owner.Popup as ISupportRootUIAutomation;
                        // Null when the popup does not implement ISupportRootUIAutomation, so
                        // navigation ends there.
                        return supportRootAutomation?.UIAutomationProvider;
                    }
                    else
                        return this.GetChildElementProviderFragment(this.Owner.DropDownListElement.ArrowButton, this.InitChildUIAutomationProvider);
                // Any other direction, including Parent and the siblings of the combo box itself,
                // returns null from this override.
                default:
                    return null;
            }
        }

        public override IRawElementProviderFragment NavigatePreviousSibling(IRawElementProviderFragment child)
        {
            // Walking backwards goes popup, then arrow button, then text part; a request for the
            // text part's previous sibling goes to the base.
            if (child is DropDownPopupFormAutomationProvider)
            {
                return this.GetChildElementProviderFragment(this.Owner.DropDownListElement.ArrowButton, this.InitChildUIAutomationProvider);
            }
            if (child is DropDownListArrowButtonUIAutomationProvider)
            {
                if (Owner.DropDownStyle == RadDropDownStyle.DropDownList)
                    return this.GetChildElementProviderFragment(this.Owner.DropDownListElement.EditableElement, this.InitChildUIAutomationProvider);
                else
                    return this.GetChildElementProviderFragment(this.Owner.DropDownListElement.TextBox.TextBoxItem, this.InitChildUIAutomationProvider);
            }

            return base.NavigatePreviousSibling(child);
        }

        public override IRawElementProviderFragment NavigateNextSibling(IRawElementProviderFragment child)
        {
            // Either kind of text part leads to the arrow button, whichever style is active.
            if (child is RadDropDownListTextElementUIAutomationProvider || child is TextBoxItemUIAutomationProvider)
            {
                return this.GetChildElementProviderFragment(this.Owner.DropDownListElement.ArrowButton, this.InitChildUIAutomationProvider);
            }
            // The popup counts as a sibling only while visible; with it closed the arrow button is
            // the last child and the call falls to the base.
            if (child is DropDownListArrowButtonUIAutomationProvider && Owner.DropDownListElement.IsPopupVisible)
            {
                var supportRootAutomation = this.Owner.Popup as ISupportRootUIAutomation;
                return supportRootAutomation?.UIAutomationProvider;
            }
            return base.NavigateNextSibling(child);
        }
        
        public override IRawElementProviderFragment GetFocus()
        {
            IRawElementProviderFragment item = null;
            // SelectedItem and the popup provider are read through the control's Invoke; item
            // stays null when nothing is selected.
            Owner.Invoke(new global::System.Action(() =>
            {
                if (this.Owner.SelectedItem != null)
                {
                    // Focus is whatever the popup's provider reports, which can itself be null.
                    item = (this.Owner.Popup as ISupportRootUIAutomation)?.UIAutomationProvider?.GetFocus();
                }
            }));
            return item;
        }

        public override void SetFocus()
        {
            this.Owner.Invoke(new global::System.Action(() =>
            {
                // A control that cannot take focus is left alone silently, unlike the child
                // providers, which throw.
                if(!Owner.CanFocus)
                    return;

                Owner.Focus();
                (this.Owner.Popup as ISupportRootUIAutomation)?.UIAutomationProvider?.SetFocus();
            }));
        }

        /// <summary>
        /// Factory handed to GetChildElementProviderFragment. The child is matched by reference
        /// against the three known parts and wrapped in the provider type for that part.
        /// </summary>
        private IRadRawElementProviderFragment InitChildUIAutomationProvider(object child)
        {
            if (child == this.Owner.DropDownListElement.TextBox.TextBoxItem)
            {
                return new TextBoxItemUIAutomationProvider(this, (RadTextBoxItem)child);
            }
            else if (child == this.Owner.DropDownListElement.ArrowButton)
            {
                return new DropDownListArrowButtonUIAutomationProvider(this, (RadArrowButtonElement)child);
            }
            else if (child == this.Owner.DropDownListElement.EditableElement)
            {
                return new RadDropDownListTextElementUIAutomationProvider(this, (RadDropDownListEditableAreaElement)child);
            }

            // Any other element gets null, so only these three parts get child providers from this
            // factory.
            return null;
        }

        /// <summary>
        /// Handles the <see cref="RadDropDownList.PopupOpened"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event properties.</param>
        private void Owner_PopupOpened(object sender, EventArgs e)
        {
            // The old value is taken as the opposite of the current one: with IsPopupVisible true
            // the change is reported as Collapsed to Expanded, with false as Expanded to
            // Collapsed.
            AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(
                this,
                new AutomationPropertyChangedEventArgs(
                    ExpandCollapsePattern.ExpandCollapseStateProperty,
                    Owner.DropDownListElement.IsPopupVisible ? ExpandCollapseState.Collapsed : ExpandCollapseState.Expanded,
                    Owner.DropDownListElement.IsPopupVisible ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed));

            // The popup's provider is a child only while visible, so a visible popup raises
            // ChildAdded and a hidden one ChildRemoved, both against this provider's runtime id.
            var changeType = Owner.DropDownListElement.IsPopupVisible ? StructureChangeType.ChildAdded : StructureChangeType.ChildRemoved;
            AutomationInteropProvider.RaiseStructureChangedEvent(this, new StructureChangedEventArgs(changeType, this.GetRuntimeId()));
        }

        /// <summary>
        /// Handles the <see cref="RadDropDownList.PopupClosed"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The event properties.</param>
        private void Owner_PopupClosed(object sender, RadPopupClosedEventArgs args)
        {
            // Same computation as the opened handler: the values come from IsPopupVisible when the
            // event fires, not from which event fired, so a popup still reading visible here is
            // reported as Expanded.
            AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(
                this,
                new AutomationPropertyChangedEventArgs(
                    ExpandCollapsePattern.ExpandCollapseStateProperty,
                    Owner.DropDownListElement.IsPopupVisible ? ExpandCollapseState.Collapsed : ExpandCollapseState.Expanded,
                    Owner.DropDownListElement.IsPopupVisible ? ExpandCollapseState.Expanded : ExpandCollapseState.Collapsed));

            // ChildRemoved is raised when the popup reads hidden, the same state in which Navigate
            // and NavigateNextSibling stop returning the popup's provider.
            var changeType = Owner.DropDownListElement.IsPopupVisible ? StructureChangeType.ChildAdded : StructureChangeType.ChildRemoved;
            AutomationInteropProvider.RaiseStructureChangedEvent(this, new StructureChangedEventArgs(changeType, this.GetRuntimeId()));
        }
    }
}
