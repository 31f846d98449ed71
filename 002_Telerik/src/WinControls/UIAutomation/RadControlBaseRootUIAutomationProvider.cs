using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Telerik.WinControls.UIAutomation
{
    /// <summary>
    /// Base abstract class representing implementation of the UIA standard IRawElementProviderFragmentRoot interface.
    /// </summary>
    internal abstract class RadControlBaseRootUIAutomationProvider<T> : RadFragmentUIAutomationProvider, IRadRawElementProviderFragmentRoot where T : RadControl
    {
        private readonly T owner;

        public RadControlBaseRootUIAutomationProvider(T owner)
            : this(null, owner)
        {
        }

        public RadControlBaseRootUIAutomationProvider(IRadRawElementProviderFragment parent, T owner)
            : base(parent)
        {
            // Owner must be non-null because the constructor subscribes to its events immediately.
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }

            this.owner = owner;            
            // Reparenting, enabled-state changes and focus are forwarded to UI Automation clients
            // until Disconnect removes these handlers.
            this.Owner.ParentChanged += this.Owner_ParentChanged;
            this.Owner.EnabledChanged += this.Owner_EnabledChanged;
            this.Owner.GotFocus += this.Owner_GotFocus;
        }

        /// <summary>
        /// Get the owner control.
        /// </summary>
        public T Owner
        {
            get { return this.owner; }
        }

        /// <summary>
        /// Gets a value that specifies the element that is connected to this provider
        /// </summary>
        public override System.Windows.Automation.Provider.IRawElementProviderFragmentRoot FragmentRoot
        {
            get
            {
                // This provider is the root of its own fragment tree.
                return this;                
            }
        }

        /// <summary>
        /// Gets the element's bounding rectangle
        /// </summary>
        public override System.Windows.Rect BoundingRectangle
        {
            get
            {
                Rectangle boundingRect = Rectangle.Empty;                
                // A top-level control has no parent, so its Bounds are already in screen
                // coordinates; a child control's Bounds are relative to its parent and must be
                // converted.
                this.Owner.Invoke(new Action(delegate() { boundingRect = this.Owner.Parent == null ? this.Owner.Bounds : this.Owner.Parent.RectangleToScreen(this.Owner.Bounds); }));
                return new System.Windows.Rect(boundingRect.X, boundingRect.Y, boundingRect.Width, boundingRect.Height);
            }
        }

        /// <summary>
        /// Gets an IRawElementProviderSimple instance to be used to host provider model extension interfaces that are targeted to the overall element
        /// </summary>
        public override IRawElementProviderSimple HostRawElementProvider
        {
            get
            {
                IntPtr handle = IntPtr.Zero;
                // The handle is read on the UI thread because accessing Handle can create the
                // native window.
                this.owner.Invoke(new MethodInvoker(delegate() { handle = this.owner.Handle; }));
                
                // The host provider supplies the default window-based properties, such as name and
                // bounds, for this root.
                return AutomationInteropProvider.HostProviderFromHandle(handle); 
            }
        }


        /// <summary>
        /// Returns an IRawElementProviderFragment that represents the element at the specified point
        /// </summary>
        /// <param name="x">X-coordinate of the specified point</param>
        /// <param name="y">Y-coordinate of the specified point</param>
        public abstract IRawElementProviderFragment ElementProviderFromPoint(double x, double y);

        /// <summary>
        /// Returns a value that specifies whether the element currently has the input focus
        /// </summary>
        public abstract IRawElementProviderFragment GetFocus();

        /// <summary>
        /// Disconnects this provider.
        /// </summary>
        public override void Disconnect()
        {
            this.Owner.ParentChanged -= this.Owner_ParentChanged;
            this.Owner.EnabledChanged -= this.Owner_EnabledChanged;
            this.Owner.GotFocus -= this.Owner_GotFocus;            
           
            base.Disconnect();
        }

        /// <summary>
        /// Returns the owner object
        /// </summary>
        protected override object GetOwner()
        {
            return this.Owner;
        }

        /// <summary>
        /// Gets the specified pattern provider
        /// </summary>
        /// <param name="patternId">The ID of the contole pattern to be returned</param>
        /// <remarks>For Control based providers this method returns null reference. In order to return any control pattern providers
        /// this method shoulds be overridden in a derived class.</remarks>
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
                return this.Owner.Name;
            }
            else if (propertyId == AutomationElementIdentifiers.IsEnabledProperty.Id)
            {
                return this.Owner.Enabled;
            }

            return null;
        }

        /// <summary>
        /// Returns a unique id for this fragment
        /// </summary>
        public override int[] GetRuntimeId()
        {
            // Combining the window handle with this instance's hash code separates roots that sit
            // in different windows.
            IntPtr handle = IntPtr.Zero;
            this.Owner.Invoke(new MethodInvoker(delegate() { handle = this.Owner.Handle; }));
            return new int[] { 3, handle.ToInt32(), this.GetHashCode() };
        }

        /// <summary>
        /// Gets the shortcut.
        /// </summary>
        protected virtual object GetShortcut(out int mnemonicIndex)
        {
            // The default value of -1 means no mnemonic; null or empty text, a disabled control or
            // a hidden control yields no shortcut.
            mnemonicIndex = -1;
            if (this.Owner.Text == null ||
                !this.Owner.Enabled ||
                !this.Owner.Visible)
                return null;
            // Only the first ampersand counts, and one placed as the last character has no key
            // after it. For example, "&Open" gives index 0 and "Alt + O".
            mnemonicIndex = this.Owner.Text.IndexOf("&");
            if (mnemonicIndex > -1 && mnemonicIndex < this.Owner.Text.Length - 1)
            {
                //the special '&&' case for missing shortcut here should be handled during the mnemonicsIndex detection
                char ch = char.ToUpper(this.Owner.Text[mnemonicIndex + 1]);
                // A doubled "&&" or an ampersand before whitespace is literal text, not an access
                // key.
                if (char.IsWhiteSpace(ch) || ch == '&')
                {
                    //need additional logic here, since '&' has meaning of AccessKey but we need to return Shortcut data
                    //eg. "Radio Button_1 && Radio Button_2" has AccessKey null and Shortcut null
                    return null;
                }
                return "Alt + " + ch.ToString();
            }
            return null;
        }

        #region Helper methods

        private void Owner_ParentChanged(object sender, EventArgs e)
        {
            // Disconnects on any parent change, including being re-added to a new parent.
            this.Disconnect();
        }

        private void Owner_EnabledChanged(object sender, EventArgs e)
        {
            AutomationInteropProvider.RaiseAutomationPropertyChangedEvent(this, new AutomationPropertyChangedEventArgs(AutomationElementIdentifiers.IsEnabledProperty, !this.Owner.Enabled, this.Owner.Enabled));
        }

        private void Owner_GotFocus(object sender, EventArgs e)
        {
            AutomationInteropProvider.RaiseAutomationEvent(AutomationElementIdentifiers.AutomationFocusChangedEvent, this, new AutomationEventArgs(AutomationElementIdentifiers.AutomationFocusChangedEvent));
        }        
        #endregion
    }
}
