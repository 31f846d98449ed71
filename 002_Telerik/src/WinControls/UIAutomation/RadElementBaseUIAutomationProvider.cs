using System;
using System.Runtime.InteropServices;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Telerik.WinControls.UIAutomation
{
    #region UIAutomation pattern providers for base RadElement
    
    /// <summary>
    /// Represents base <see cref="IRawElementProviderFragment"/> implementation for <see cref="ComponentThemableElementTree"/> owned element.
    /// </summary>
    internal abstract class RadElementBaseUIAutomationProvider<T> : RadFragmentUIAutomationProvider where T : RadElement
    {
        private readonly T owner;

        /// <summary>
        /// Gets the element's bounding rectangle
        /// </summary>
        public override System.Windows.Rect BoundingRectangle
        {
            get
            {
                // Stays empty, and is reported as a zero-size rectangle at the origin, when the
                // element is not in an element tree or the tree has no control.
                Rectangle boundingRect = Rectangle.Empty;
                ComponentThemableElementTree tree = this.Owner.ElementTree;

                if (tree != null)
                {
                    Control control = tree.Control;

                    // UI Automation calls arrive on a client thread, so the screen conversion is
                    // marshalled to the control's UI thread with a blocking Invoke.
                    if (control != null)
                        control.Invoke(
                            new Action(
                                delegate()
                                {
                                    // ControlBoundingRectangle is in the owning control's client
                                    // coordinates, and UI Automation expects screen coordinates.
                                    boundingRect = ((Control)this.Owner.ElementTree.Control).RectangleToScreen(this.Owner.ControlBoundingRectangle);
                                }
                                )
                            );

                }

                return new System.Windows.Rect(boundingRect.X, boundingRect.Y, boundingRect.Width, boundingRect.Height);
            }
        }

        /// <summary>
        /// Gets the owner element
        /// </summary>

        public T Owner
        {
            get { return this.owner; }
        }

        protected override object GetOwner()
        {
            return this.Owner;
        }

        /// <summary>
        /// Constructs a new instance of <see cref="RadElementBaseUIAutomationProvider{T}"/>
        /// </summary>
        /// <param name="parent">The parent fragment</param>
        /// <param name="owner">The element that owns this automation peer</param>
        public RadElementBaseUIAutomationProvider(IRadRawElementProviderFragment parent, T owner)
            : base(parent)
        {
            // Subscribing to the owner's events keeps this provider reachable from the element
            // until Disconnect removes the handlers.
            this.owner = owner;            
            this.Owner.PropertyChanged += this.RadElement_PropertyChanged;
            this.Owner.EnabledChanged += this.RadElement_EnabledChanged;
        }

        /// <summary>
        /// Disconnects this provider.
        /// </summary>
        public override void Disconnect()
        {
            // Owner is never reassigned after construction, so the handlers removed here are the
            // ones added in the constructor.
            if (this.Owner != null)
            {
                this.Owner.PropertyChanged -= this.RadElement_PropertyChanged;
                this.Owner.EnabledChanged -= this.RadElement_EnabledChanged;                
            }

            base.Disconnect();
        }

        /// <summary>
        /// Gets the specified pattern provider
        /// </summary>
        /// <param name="patternId">The ID of the contole pattern to be returned</param>
        /// <remarks>For RadElement based peers this method returns null reference. In order to return any control pattern providers
        /// this method shouldd be overridden in a derived class.</remarks>
        public override object GetPatternProvider(int patternId)
        {
            return null;
        }

        /// <summary>
        /// Gets the value of the property with the specified id.  
        /// </summary>
        /// <param name="propertyId">Type of property to retrieve.</param>
        /// <returns>value of the property</returns>
        public override object GetPropertyValue(int propertyId)
        {
            // automation id
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // Null-conditional access makes these properties come back as null, not throw,
                // when there is no owner.
                return this.Owner?.Name;
            }
            else if (propertyId == AutomationElementIdentifiers.IsEnabledProperty.Id)
            {
                return this.Owner?.Enabled;
            }

            return null;
        }

        /// <summary>
        /// Returns a unique id for this fragment
        /// </summary>
        public override int[] GetRuntimeId()
        {
            // The hash code keeps the id stable for as long as this element lives, so every
            // provider instance for the same element reports the same runtime id.
            return new int[] { 3, this.Owner.GetHashCode() };
        }

        #region Helper methods
        private void RadElement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Moving the element to another parent makes this provider stale, so it detaches
            // itself.
            if (e.PropertyName == "Parent")            
                this.Disconnect();            
        }

        private void RadElement_EnabledChanged(object sender, EventArgs e)
        {
            // The old value is taken as the negation of the current one, because the event fires
            // only after Enabled has already flipped.
            AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(this, new AutomationPropertyChangedEventArgs(AutomationElementIdentifiers.IsEnabledProperty, !this.Owner.Enabled, this.Owner.Enabled));
        }
        #endregion
    }
    #endregion
}
