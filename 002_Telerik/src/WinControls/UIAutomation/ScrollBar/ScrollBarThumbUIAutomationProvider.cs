using System;
using System.Drawing;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.ScrollBar
{
    /// <summary>
    /// This class is used to expose UIAutomation members of the <see cref="ScrollBarThumb"/> class.
    /// </summary>
    internal class ScrollBarThumbUIAutomationProvider : RadElementBaseUIAutomationProvider<ScrollBarThumb>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollBarThumbUIAutomationProvider"/> class.
        /// </summary>
        /// <param name="parent">The parent of the provider.</param>
        /// <param name="owner">The element that the provider wraps.</param>
        public ScrollBarThumbUIAutomationProvider(ScrollBarElementUIAutomationProvider parent, ScrollBarThumb owner)
            : base(parent, owner)
        {
        }

        /// <summary>
        /// Gets the pattern provider for the thumb, which is a <see cref="TransformPattern"/> one.
        /// </summary>
        /// <param name="patternId">The id of the pattern to retrieve.</param>
        /// <returns>A pattern provider if supported, a null reference otherwise.</returns>
        public override object GetPatternProvider(int patternId)
        {
            // A new pattern object is built on every request, so it holds no state beyond the
            // owner provider it reads from.
            if (patternId == TransformPatternIdentifiers.Pattern.Id)
                return new ThumbTransformProvider(this);

            // Any other pattern id falls through to the base provider, which decides whether it is
            // supported.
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
            // The automation id is a fixed string, so every thumb exposes the same id and test
            // tools can tell thumbs apart only by their place in the tree.
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                return "ScrollBarThumb";
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }

            // UI Automation expects the control type as the numeric id of the ControlType, not the
            // ControlType object itself.
            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Thumb.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "thumb";
            }

            if (propertyId == AutomationElementIdentifiers.HelpTextProperty.Id)
            {
                return this.Owner.AccessibleDescription;
            }

            // The thumb is marked as a control element but not a content element, so it shows in
            // the control view of the tree and not in the content view.
            if (propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return false;
            }

            if (propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }

            // This answer has to agree with SetFocus, which always throws.
            if (propertyId == AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id)
            {
                return false;
            }

            // The name is the same fixed string as the automation id, so a screen reader reads it
            // as it stands.
            if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                return "ScrollBarThumb";
            }

            return base.GetPropertyValue(propertyId);
        }

        /// <summary>
        /// Sets the keyboard focus to the <see cref="ScrollBarThumb"/> element.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown if the thumb cannot be focused.</exception>
        public override void SetFocus()
        {
            // The thumb never takes keyboard focus, so any focus request is refused with an
            // exception.
            throw new InvalidOperationException("The scrollbar cannot be focused.");
        }
    }

    /// <summary>
    /// This class represents the <see cref="TransformPattern"/> UIAutomation pattern of the <see cref="ScrollBarThumb"/> UIAutomation class.
    /// </summary>
    internal class ThumbTransformProvider : ITransformProvider
    {
        /// <summary>
        /// The UIAutomation provider of the element that owns the provider.
        /// </summary>
        private ScrollBarThumbUIAutomationProvider ownerProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ThumbTransformProvider"/> class.
        /// </summary>
        /// <param name="ownerProvider">The UIAutomation provider of the element that owns the provider.</param>
        public ThumbTransformProvider(ScrollBarThumbUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="ScrollBarThumb"/> can be moved.
        /// </summary>
        public bool CanMove => true;

        /// <summary>
        /// Gets a value indicating whether the <see cref="ScrollBarThumb"/> can be resized.
        /// </summary>
        public bool CanResize => false;

        /// <summary>
        /// Gets a value indicating whether the <see cref="ScrollBarThumb"/> can be rotated.
        /// </summary>
        public bool CanRotate => false;

        /// <summary>
        /// Moves the fragment to the specified location.
        /// </summary>
        /// <param name="x">The absolute screen coordinates of the left side of the fragment.</param>
        /// <param name="y">The absolute screen coordinates of the top of the fragment.</param>
        public void Move(double x, double y)
        {
            // Move works through the parent scroll bar provider, because the thumb position is set
            // on the scroll bar element and not on the thumb.
            var scrollbar = this.ownerProvider.Parent as ScrollBarElementUIAutomationProvider;
            if (scrollbar == null)
            {
                // If the thumb is not hosted under a scroll bar provider, Move does nothing and
                // raises no error.
                return;
            }

            // The coordinates are truncated toward zero when cast to int, so 10.9 becomes 10 and
            // -0.5 becomes 0.
            scrollbar.Owner.SetThumbPosition(new Point((int)x, (int)y), false);
        }

        /// <summary>
        /// Resizes the <see cref="ScrollBarThumb"/>.
        /// </summary>
        /// <param name="width">The new width of the window, in pixels.</param>
        /// <param name="height">The new height of the window, in pixels.</param>
        /// <exception cref="InvalidOperationException">Thrown if the thumb cannot be resized.</exception>
        public void Resize(double width, double height)
        {
            // CanResize is false, so callers that check it first never reach this exception.
            throw new InvalidOperationException("The thumb cannot be resized.");
        }

        /// <summary>
        /// Rotates the <see cref="ScrollBarThumb"/>.
        /// </summary>
        /// <param name="degrees">The number of degrees to rotate the object.</param>
        /// <exception cref="InvalidOperationException">Thrown if the thumb cannot be rotated.</exception>
        public void Rotate(double degrees)
        {
            // CanRotate is false, so callers that check it first never reach this exception.
            throw new InvalidOperationException("The thumb cannot be rotated.");
        }
    }
}
