/*
 * Exposes a RadScrollBarElement to UI Automation as a scroll bar whose children run first button,
 * thumb, second button, and lets clients read and set its position through a range value pattern.
 * Child providers come from GetChildElementProviderFragment with a factory lambda. Sibling moves
 * are answered by this parent from the type and owner of the child that asks.
 * ScrollBarRangeValueProvider maps the range pattern onto the element's value and limits.
 * ScrollBarButtonInvokeProvider turns an invoke on a button into a small decrement or increment of
 * the parent scroll bar, chosen by the button's direction.
 */
using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.ScrollBar
{
    internal class ScrollBarElementUIAutomationProvider : RadElementBaseUIAutomationProvider<RadScrollBarElement>
    {
        public ScrollBarElementUIAutomationProvider(IRadRawElementProviderFragment parent, RadScrollBarElement owner)
            : base(parent, owner)
        {
        }

        public override object GetPatternProvider(int patternId)
        {
            if (patternId == RangeValuePatternIdentifiers.Pattern.Id)
            {
                return new ScrollBarRangeValueProvider(this);
            }

            return base.GetPatternProvider(patternId);
        }

        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // The id joins the scroll type name to a fixed suffix: ScrollType.Vertical gives
                // "VerticalScrollbarElement".
                ScrollType scrollType = Owner.ScrollType;
                return scrollType.ToString() + "ScrollbarElement";
            }
            else if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }
            else if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.ScrollBar.Id;
            }
            else if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "scroll bar";
            }
            else if (propertyId == AutomationElementIdentifiers.HelpTextProperty.Id)
            {
                return this.Owner.AccessibleDescription;
            }
            else if (propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return false;
            }
            else if (propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }
            else if (propertyId == AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id)
            {
                return false;
            }
            else if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                // Any scroll type other than Vertical is named and oriented as horizontal.
                return this.Owner.ScrollType == ScrollType.Vertical ? "Vertical" : "Horizontal";
            }
            else if (propertyId == AutomationElementIdentifiers.OrientationProperty.Id)
            {
                return this.Owner.ScrollType == ScrollType.Vertical ? System.Windows.Automation.OrientationType.Vertical : System.Windows.Automation.OrientationType.Horizontal;
            }

            return base.GetPropertyValue(propertyId);
        }

        public override IRawElementProviderFragment Navigate(NavigateDirection direction)
        {
            // FirstChild is the first button and LastChild the second button; other directions go
            // to the base provider.
            switch (direction)
            {
                case NavigateDirection.FirstChild:
                    return this.GetChildElementProviderFragment(this.Owner.FirstButton, o => new ScrollBarButtonUIAutomationProvider(this, this.Owner.FirstButton));

                case NavigateDirection.LastChild:
                    return this.GetChildElementProviderFragment(this.Owner.SecondButton, o => new ScrollBarButtonUIAutomationProvider(this, this.Owner.SecondButton));
            }

            return base.Navigate(direction);
        }

        public override IRawElementProviderFragment NavigateNextSibling(IRawElementProviderFragment child)
        {
            // The thumb steps forward to the second button, and the first button steps forward to
            // the thumb. Any other child, including the second button, has no next sibling.
            if (child is ScrollBarThumbUIAutomationProvider)
            {
                return this.GetChildElementProviderFragment(this.Owner.SecondButton, o => new ScrollBarButtonUIAutomationProvider(this, this.Owner.SecondButton));
            }
            ScrollBarButtonUIAutomationProvider secondButtonAutomationProvider = child as ScrollBarButtonUIAutomationProvider;
            if (secondButtonAutomationProvider != null && secondButtonAutomationProvider.Owner == this.Owner.FirstButton)
            {
                return this.GetChildElementProviderFragment(this.Owner.ThumbElement, o => new ScrollBarThumbUIAutomationProvider(this, this.Owner.ThumbElement));
            }

            return null;
        }

        public override IRawElementProviderFragment NavigatePreviousSibling(IRawElementProviderFragment child)
        {
            // This mirrors NavigateNextSibling: the thumb steps back to the first button and the
            // second button steps back to the thumb. The first button has no previous sibling.
            if (child is ScrollBarThumbUIAutomationProvider)
            {
                return this.GetChildElementProviderFragment(this.Owner.FirstButton, o => new ScrollBarButtonUIAutomationProvider(this, this.Owner.FirstButton));
            }
            ScrollBarButtonUIAutomationProvider firstButtonAutomationProvider = child as ScrollBarButtonUIAutomationProvider;
            if (firstButtonAutomationProvider != null && firstButtonAutomationProvider.Owner == this.Owner.SecondButton)
            {
                return this.GetChildElementProviderFragment(this.Owner.ThumbElement, o => new ScrollBarThumbUIAutomationProvider(this, this.Owner.ThumbElement));
            }

            return null;
        }

        public override void SetFocus()
        {
            // This matches IsKeyboardFocusable reporting false: focusing always throws.
            throw new InvalidOperationException("The scrollbar cannot be focused.");
        }
    }

    /// <summary>
    /// Maximum comes from GetScrollMax(), while the value and the other limits come straight from
    /// the element's properties. All of them are read on the calling thread without Invoke.
    /// </summary>
    internal class ScrollBarRangeValueProvider : IRangeValueProvider
    {
        private ScrollBarElementUIAutomationProvider ownerProvider;

        public ScrollBarRangeValueProvider(ScrollBarElementUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        public double Value
        {
            get
            {
                return this.ownerProvider.Owner.Value;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                // The pattern is reported as writable, and SetValue is how it changes the
                // position.
                return false;
            }
        }

        public double Maximum
        {
            get
            {
                return this.ownerProvider.Owner.GetScrollMax();
            }
        }

        public double Minimum
        {
            get
            {
                return this.ownerProvider.Owner.Minimum;
            }
        }

        public double LargeChange
        {
            get
            {
                return this.ownerProvider.Owner.LargeChange;
            }
        }

        public double SmallChange
        {
            get
            {
                return this.ownerProvider.Owner.SmallChange;
            }
        }

        public void SetValue(double value)
        {
            // The limits are inclusive and checked against the same Minimum and Maximum the
            // pattern reports. With Minimum 0 and Maximum 90, 95 throws ArgumentException while 90
            // is accepted.
            if (value < this.Minimum || value > this.Maximum)
            {
                throw new ArgumentException("Value should be between Minimum and Maximum.");
            }
            // Fractional input is truncated by the int cast, so 12.9 sets 12.
            this.ownerProvider.Owner.Value = (int)value;
        }
    }

    /// <summary>
    /// Turns an invoke on a scroll bar button into a step of the scroll bar element whose provider
    /// is the button provider's parent.
    /// </summary>
    internal class ScrollBarButtonInvokeProvider : IInvokeProvider
    {
        private ScrollBarButtonUIAutomationProvider ownerProvider;

        public ScrollBarButtonInvokeProvider(ScrollBarButtonUIAutomationProvider ownerProvider)
        { 
            this.ownerProvider = ownerProvider;
        }

        public void Invoke()
        {
            // Left and Up buttons call PerformSmallDecrement, and every other direction calls
            // PerformSmallIncrement, each passing 1 to the parent's scroll bar element.
            if (this.ownerProvider.Owner.Direction == ScrollButtonDirection.Left ||
                              this.ownerProvider.Owner.Direction == ScrollButtonDirection.Up)
            {
                ScrollBarElementUIAutomationProvider parent = (this.ownerProvider.Parent as ScrollBarElementUIAutomationProvider);
                // The call returns without scrolling when the parent is not a
                // ScrollBarElementUIAutomationProvider.
                if (parent == null) return;
                parent.Owner.PerformSmallDecrement(1);
            }
            else
            {
                (this.ownerProvider.Parent as ScrollBarElementUIAutomationProvider).Owner.PerformSmallIncrement(1);
            }
        }
    }
}
