/*
 * Exposes a spin editor to UI Automation as a spinner element with three children: the text box,
 * the up button and the down button, in that order. Child providers come from
 * GetChildElementProviderFragment with InitChildUIAutomationProvider as the factory, and Navigate
 * plus the sibling overrides keep the order text box, up, down. RangeValue and Value pattern
 * requests each get a new provider wrapping this one, and both read the owner's Value, Minimum,
 * Maximum and ReadOnly. The constructor subscribes to value changes and to MinValue and MaxValue
 * property changes so clients get property-changed events, and Disconnect removes both handlers.
 * Hit-testing and focus work run on the control's thread through Invoke.
 */
using System;
using System.Linq;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows;
using Telerik.WinControls.UI;
using System.ComponentModel;

namespace Telerik.WinControls.UIAutomation.Spinner
{
    internal class RadSpinEditorUIAutomationProvider : RadControlBaseRootUIAutomationProvider<RadSpinEditor>
    {
        public RadSpinEditorUIAutomationProvider(RadSpinEditor owner) : base(owner)
        {
            Owner.ValueChanged += new EventHandler(this.Owner_ValueChanged);
            // SpinElement is dereferenced here, so it must be non-null when the provider is built;
            // its PropertyChanged covers the range bounds, while the owner's ValueChanged covers
            // the value.
            Owner.SpinElement.PropertyChanged += new PropertyChangedEventHandler(this.SpinElement_PropertyChanged);
        }

        public override void Disconnect()
        {
            Owner.ValueChanged -= new EventHandler(this.Owner_ValueChanged);
            // This detaches the handler only if SpinElement is still the same instance that was
            // subscribed in the constructor.
            Owner.SpinElement.PropertyChanged -= new PropertyChangedEventHandler(this.SpinElement_PropertyChanged);
            base.Disconnect();
        }

        public override IRawElementProviderFragment ElementProviderFromPoint(double x, double y)
        {
            IRawElementProviderFragment foundElementProvider = null;

            // The hit test reads element bounds on the control's thread and writes the result to a
            // captured local, which is returned once Invoke has completed.
            Owner.Invoke(new Action(() =>
            {
                // Coordinates are truncated to int, so x = 100.9 becomes 100.
                System.Drawing.Point mousePoint = new System.Drawing.Point((int)x, (int)y);
                // Each part's bounds are converted from control coordinates to screen coordinates
                // before being compared with the point.
                System.Drawing.Rectangle bounds = Owner.RectangleToScreen(Owner.SpinElement.ButtonUp.ControlBoundingRectangle);

                // Tested in order: up button, down button, text box, then the whole control; the
                // first rectangle that contains the point wins, so a point inside the up button
                // never reaches the text box test.
                if (bounds.Contains(mousePoint))
                {
                    foundElementProvider = this.GetChildElementProviderFragment(Owner.SpinElement.ButtonUp, this.InitChildUIAutomationProvider);
                }
                else
                {
                    bounds = Owner.RectangleToScreen(Owner.SpinElement.ButtonDown.ControlBoundingRectangle);
                    if (bounds.Contains(mousePoint))
                    {
                        foundElementProvider = this.GetChildElementProviderFragment(Owner.SpinElement.ButtonDown, this.InitChildUIAutomationProvider);
                    }
                    else
                    {
                        bounds = Owner.RectangleToScreen(Owner.SpinElement.TextBoxItem.ControlBoundingRectangle);
                        if (bounds.Contains(mousePoint))
                        {
                            foundElementProvider = this.GetChildElementProviderFragment(Owner.SpinElement.TextBoxItem, this.InitChildUIAutomationProvider);
                        }
                        else
                        {
                            // A point inside the control but outside all three parts resolves to
                            // the spinner itself; a point outside the control leaves the result
                            // null.
                            bounds = Owner.RectangleToScreen(Owner.RootElement.ControlBoundingRectangle);
                            if (bounds.Contains(mousePoint))
                            {
                                foundElementProvider = this;
                            }
                        }
                    }
                }
            }));

            return foundElementProvider;
        }

        public override object GetPatternProvider(int patternId)
        {
            if (patternId == RangeValuePatternIdentifiers.Pattern.Id)
            {
                // A new provider is created on each request; neither pattern provider is cached.
                return new SpinEditorRangeValueProvider(this);
            }

            if (patternId == ValuePatternIdentifiers.Pattern.Id)
            {
                return new SpinEditorValuePatternProvider(this);
            }

            return base.GetPatternProvider(patternId);
        }

        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                return Owner.Name;
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Spinner.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "spinner";
            }

            if (propertyId == AutomationElementIdentifiers.HelpTextProperty.Id)
            {
                return Owner.AccessibleDescription;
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

            if (propertyId == AutomationElementIdentifiers.LabeledByProperty.Id)
            {
                // No label element is exposed, so null is returned.
                return null;
            }

            if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                // The name is the control's Name, the same value returned for AutomationId.
                return this.Owner.Name;
            }

            if (propertyId == AutomationElementIdentifiers.IsRangeValuePatternAvailableProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.IsValuePatternAvailableProperty.Id)
            {
                return true;
            }

            return base.GetPropertyValue(propertyId);
        }

        public override IRawElementProviderFragment Navigate(NavigateDirection direction)
        {
            IRawElementProviderFragment provider;

            switch (direction)
            {
                // Children are ordered text box, up button, down button, so the first child is the
                // text box and the last is the down button.
                case NavigateDirection.FirstChild:
                    provider = this.GetChildElementProviderFragment(this.Owner.SpinElement.TextBoxItem, this.InitChildUIAutomationProvider);
                    break;

                case NavigateDirection.LastChild:
                    provider = this.GetChildElementProviderFragment(this.Owner.SpinElement.ButtonDown, this.InitChildUIAutomationProvider);
                    break;

                default:
                    // Every other direction, including Parent and the sibling directions, yields
                    // null from this override.
                    provider = null;
                    break;
            }

            return provider;
        }

        public override IRawElementProviderFragment NavigatePreviousSibling(IRawElementProviderFragment child)
        {
            // Only fragments that expose an Owner can be matched to a spin part; any other
            // fragment goes to the base implementation.
            var radElemTopProvider = child as IRadRawElementProviderFragment;

            if (radElemTopProvider == null)
            {
                return base.NavigatePreviousSibling(child);
            }

            IRawElementProviderFragment provider;

            // The previous sibling of up is the text box and the previous sibling of down is up;
            // the text box, first in order, is passed to the base.
            if (radElemTopProvider.Owner == this.Owner.SpinElement.ButtonUp)
            {
                provider = this.GetChildElementProviderFragment(Owner.SpinElement.TextBoxItem, this.InitChildUIAutomationProvider);
            }
            else if (radElemTopProvider.Owner == this.Owner.SpinElement.ButtonDown)
            {
                provider = this.GetChildElementProviderFragment(Owner.SpinElement.ButtonUp, this.InitChildUIAutomationProvider);
            }
            else
            {
                provider = base.NavigatePreviousSibling(child);
            }

            return provider;
        }

        public override IRawElementProviderFragment NavigateNextSibling(IRawElementProviderFragment child)
        {
            var radElemTopProvider = child as IRadRawElementProviderFragment;

            if (radElemTopProvider == null)
            {
                return base.NavigatePreviousSibling(child);
            }

            IRawElementProviderFragment provider;

            // The next sibling of the text box is up and the next sibling of up is down; the down
            // button, last in order, is passed to the base.
            if (radElemTopProvider.Owner == this.Owner.SpinElement.TextBoxItem)
            {
                provider = this.GetChildElementProviderFragment(Owner.SpinElement.ButtonUp, this.InitChildUIAutomationProvider);
            }
            else if (radElemTopProvider.Owner == this.Owner.SpinElement.ButtonUp)
            {
                provider = this.GetChildElementProviderFragment(Owner.SpinElement.ButtonDown, this.InitChildUIAutomationProvider);
            }
            else
            {
                provider = base.NavigateNextSibling(child);
            }

            return provider;
        }

        public override void SetFocus()
        {
            // Invoke runs the focus call synchronously on the control's thread.
            this.Owner.Invoke(new Action(() =>
            {
                this.Owner.Focus();
            }));
        }

        public override IRawElementProviderFragment GetFocus()
        {
            IRawElementProviderFragment focus = null;
            // Returns this only when the control itself reports focus, read on its own thread;
            // otherwise null.
            Owner.Invoke(new Action(() =>
            {
                if (Owner.Focused)
                {
                    focus = this;
                }
            }));

            return focus;
        }

        /// <summary>
        /// Factory used by GetChildElementProviderFragment for a spin part: the text box gets a
        /// text box item provider and each arrow gets a button item provider, all with this
        /// provider as parent. Any other object yields null.
        /// </summary>
        private IRadRawElementProviderFragment InitChildUIAutomationProvider(object child)
        {
            if (child == this.Owner.SpinElement.TextBoxItem)
            {
                return new Telerik.WinControls.UIAutomation.Edit.TextBoxItemUIAutomationProvider(this, this.Owner.SpinElement.TextBoxItem);
            }
            else if (child == this.Owner.SpinElement.ButtonUp)
            {
                return new Telerik.WinControls.UIAutomation.Button.ButtonItemUIAutomationProvider(this, this.Owner.SpinElement.ButtonUp);
            }
            else if (child == this.Owner.SpinElement.ButtonDown)
            {
                return new Telerik.WinControls.UIAutomation.Button.ButtonItemUIAutomationProvider(this, this.Owner.SpinElement.ButtonDown);
            }

            return null;
        }

        private void SpinElement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the MinValue and MaxValue property names are handled; the new bound is sent as
            // a double with a null old value, so a Minimum of 0m is reported as 0.0.
            if (e.PropertyName == "MinValue")
            {
                AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(this, new AutomationPropertyChangedEventArgs(RangeValuePatternIdentifiers.MinimumProperty, null, Convert.ToDouble(Owner.Minimum)));
            }
            else if (e.PropertyName == "MaxValue")
            {
                AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(this, new AutomationPropertyChangedEventArgs(RangeValuePatternIdentifiers.MaximumProperty, null, Convert.ToDouble(Owner.Maximum)));
            }
        }

        private void Owner_ValueChanged(object sender, EventArgs e)
        {
            // The value is reported changed for both the Value and RangeValue patterns, with null
            // old and new values, so clients must read the value again.
            AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(this, new AutomationPropertyChangedEventArgs(ValuePatternIdentifiers.ValueProperty, null, null));
            AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(this, new AutomationPropertyChangedEventArgs(RangeValuePatternIdentifiers.ValueProperty, null, null));
        }
    }
}
