using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.Edit
{
    /// <summary>
    /// UI Automation provider for a text box item hosted inside another element; exposes both the
    /// Text and Value patterns and raises change events as the text changes.
    /// </summary>
    internal class TextBoxItemUIAutomationProvider : RadElementBaseUIAutomationProvider<RadTextBoxItem>
    {
        private object textProvider;

        private object valueProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxItemUIAutomationProvider"/> class.
        /// </summary>
        /// <param name="owner">The owner of the provider.</param>
        public TextBoxItemUIAutomationProvider(RadTextBoxItem owner)
            : this(null, owner)
        {
        }

        /// <summary>
        /// Disconnects this instance.
        /// </summary>
        public override void Disconnect()
        {
            // A new delegate for the same instance method compares equal, so this removes the
            // handler added in the constructor and lets the owner stop holding this provider.
            this.Owner.TextChanged -= new EventHandler(this.Owner_TextChanged);
            base.Disconnect();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxItemUIAutomationProvider"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="owner">The owner.</param>
        public TextBoxItemUIAutomationProvider(IRadRawElementProviderFragment parent, RadTextBoxItem owner)
            : base(parent, owner)
        {
            this.Owner.TextChanged += new EventHandler(this.Owner_TextChanged);
        }

        /// <summary>
        /// Sets the focus to this instance.
        /// </summary>
        public override void SetFocus()
        {
            // An item not yet placed in an element tree has no host control to marshal to, so
            // focusing is silently skipped.
            ComponentThemableElementTree tree = this.Owner.ElementTree;
            if (tree == null)
            {
                return;
            }

            System.Windows.Forms.Control ownerControl = tree.Control;
            if (ownerControl == null)
            {
                return;
            }

            // Focus must run on the UI thread that owns the host control; automation clients call
            // in on other threads, and Invoke blocks until the focus call has run.
            ownerControl.Invoke(new Action(() =>
                {
                    this.Owner.Focus();
                }));
        }

        /// <summary>
        /// When implemented in a derived class, returns a pattern provider, such as an object that implements ISelectionProvider or IInvokeProvider, to support a specific control pattern.
        /// </summary>
        /// <param name="patternId">The pattern identifier.</param>
        /// <returns>
        ///   <see langword="null" /> if the pattern is not supported; otherwise, an object that implements ISelectionProvider or another appropriate pattern-specific interface.
        /// </returns>
        public override object GetPatternProvider(int patternId)
        {
            // Pattern providers are created lazily and cached, so repeated queries return the same
            // object for the life of this provider.
            if (patternId == TextPatternIdentifiers.Pattern.Id)
            {
                if (this.textProvider == null)
                {
                    this.textProvider = new RadTextBoxTextProvider(this);
                }

                return this.textProvider;
            }
            else if (patternId == ValuePatternIdentifiers.Pattern.Id)
            {
                if (this.valueProvider == null)
                {
                    this.valueProvider = new RadTextBoxValueProvider(this);
                }

                return this.valueProvider;
            }

            return base.GetPatternProvider(patternId);
        }

        /// <summary>
        /// When implemented in a derived class, gets a property value.
        /// </summary>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// A value that contains information about a particular property
        /// </returns>
        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // Falls back to a fixed id when no accessible name is set, so every such item
                // without a name shares the same AutomationId.
                if (string.IsNullOrWhiteSpace(this.Owner.AccessibleName))
                {
                    return "TextBoxItem";
                }
                else
                {
                    return this.Owner.AccessibleName;
                }
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ClickablePointProperty.Id)
            {
                // Clickable point is the centre of the bounds, e.g. X=10, Width=100 gives 60.
                return new Point(this.BoundingRectangle.X + (this.BoundingRectangle.Width / 2), this.BoundingRectangle.Y + (this.BoundingRectangle.Height / 2));
            }

            if (propertyId == AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                // The name reported is the current text itself, so it changes whenever the user
                // types.
                return this.Owner.Text;
            }

            if (propertyId == AutomationElementIdentifiers.LabeledByProperty.Id)
            {
                return null;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Edit.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "edit";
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

            if (propertyId == AutomationElementIdentifiers.IsPasswordProperty.Id)
            {
                // A nonzero PasswordChar means the text is masked, so clients are told the content
                // is a password.
                return this.Owner.PasswordChar != '\0';
            }

            if (propertyId == AutomationElementIdentifiers.IsTextPatternAvailableProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.IsValuePatternAvailableProperty.Id)
            {
                return true;
            }

            return base.GetPropertyValue(propertyId);
        }

        /// <summary>
        /// Raises the selection changed event.
        /// </summary>
        public void RaiseSelectionChangedEvent()
        {
            AutomationInteropProvider.RaiseAutomationEvent(
                TextPatternIdentifiers.TextSelectionChangedEvent,
                this,
                new AutomationEventArgs(TextPatternIdentifiers.TextSelectionChangedEvent));
        }

        /// <summary>
        /// Raises both the text-pattern event and a Value property change; the old value is passed
        /// as null because the previous text is not kept.
        /// </summary>
        private void Owner_TextChanged(object sender, EventArgs e)
        {
            AutomationInteropProvider.RaiseAutomationEvent(
                TextPatternIdentifiers.TextChangedEvent,
                this,
                new AutomationEventArgs(TextPatternIdentifiers.TextChangedEvent));

            AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(
               this, 
               new AutomationPropertyChangedEventArgs(ValuePatternIdentifiers.ValueProperty, null, this.Owner.Text));
        }
    }
}
