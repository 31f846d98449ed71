using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.ScrollBar
{
    /// <summary>
    /// This class is used to expose UIAutomation members of the <see cref="ScrollBarButton"/> class.
    /// </summary>
    internal class ScrollBarButtonUIAutomationProvider : RadElementBaseUIAutomationProvider<ScrollBarButton>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollBarButtonUIAutomationProvider"/> class.
        /// </summary>
        /// <param name="parent">The parent of the provider.</param>
        /// <param name="scrollBarButton">The scrollbar button that the provider wraps.</param>
        public ScrollBarButtonUIAutomationProvider(ScrollBarElementUIAutomationProvider parent, ScrollBarButton scrollBarButton)
            : base(parent, scrollBarButton)
        {
            // These handlers stay attached until Disconnect removes them, so Disconnect has to run
            // before the provider is dropped.
            this.Owner.MouseDown += this.Owner_MouseDown;
            this.Owner.Click += this.Owner_Click;
        }

        /// <summary>
        /// Disconnects the UIAutomation provider from the data it monitors.
        /// </summary>
        public override void Disconnect()
        {
            // The handlers are removed before the base disconnect, so no event can be raised
            // through a provider that is already half torn down.
            this.Owner.MouseDown -= this.Owner_MouseDown;
            this.Owner.Click -= this.Owner_Click;
            base.Disconnect();
        }

        /// <summary>
        /// Gets the pattern provider for the button, which is an <see cref="InvokePattern"/> one.
        /// </summary>
        /// <param name="patternId">The id of the pattern to retrieve.</param>
        /// <returns>A pattern provider if supported, a null reference otherwise.</returns>
        public override object GetPatternProvider(int patternId)
        {
            // A new invoke pattern object is built on every request.
            if (patternId == InvokePatternIdentifiers.Pattern.Id)
                return new ScrollBarButtonInvokeProvider(this);

            return base.GetPatternProvider(patternId);
        }

        /// <summary>
        /// This method gets a property value by a specified property identifier.
        /// </summary>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The value of the specified property.
        /// </returns>
        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // The direction enum name becomes the id prefix, so an Up button gets the id
                // "UpScrollbarButton".
                return this.Owner.Direction + "ScrollbarButton";
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Button.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "button";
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
                return false;
            }

            if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                // Up and Left buttons are named "First" and all other directions "Second", so the
                // name depends on position and not on the axis.
                if (this.Owner.Direction == ScrollButtonDirection.Up || this.Owner.Direction == ScrollButtonDirection.Left)
                {
                    return "First";
                }

                return "Second";
            }

            if (propertyId == AutomationElementIdentifiers.ClickablePointProperty.Id)
            {
                // An empty bounding rectangle yields no clickable point and falls through to the
                // base provider.
                if (this.BoundingRectangle != global::System.Windows.Rect.Empty)
                {
                    // The clickable point is the centre of the rectangle; for example, X 10 and
                    // width 20 give a point X of 20.
                    return new global::System.Windows.Point(this.BoundingRectangle.X + (this.BoundingRectangle.Width / 2.0), this.BoundingRectangle.Y + (this.BoundingRectangle.Height / 2.0));
                }
            }

            if (propertyId == AutomationElementIdentifiers.IsInvokePatternAvailableProperty.Id)
            {
                return true;
            }

            return base.GetPropertyValue(propertyId);
        }

        /// <summary>
        /// Sets the keyboard focus to the <see cref="ScrollBarButton"/> element.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown if this method is called due to the fact that the scrollbar button cannot be focused.</exception>
        public override void SetFocus()
        {
            // This agrees with IsKeyboardFocusable returning false.
            throw new InvalidOperationException("The scrollbar button cannot be focused.");
        }

        /// <summary>
        /// Handles the Click event of the <see cref="ScrollBarButton"/> element by raising a corresponding UIAutomation event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event properties.</param>
        private void Owner_Click(object sender, global::System.EventArgs e)
        {
            // A single click can raise the Invoked event twice, once from MouseDown and once from
            // Click, so listeners may see duplicate events.
            AutomationInteropProvider.RaiseAutomationEvent(InvokePattern.InvokedEvent, this, new AutomationEventArgs(InvokePattern.InvokedEvent));
        }

        /// <summary>
        /// Handles the MouseDown event of the <see cref="ScrollBarButton"/> element by raising a corresponding UIAutomation event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event properties.</param>
        private void Owner_MouseDown(object sender, global::System.Windows.Forms.MouseEventArgs e)
        {
            AutomationInteropProvider.RaiseAutomationEvent(InvokePattern.InvokedEvent, this, new AutomationEventArgs(InvokePattern.InvokedEvent));
        }
    }
}
