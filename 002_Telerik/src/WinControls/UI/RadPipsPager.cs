/*
 * Hosts a RadPipsPagerElement in a WinForms control and forwards the settings, selection calls and
 * events to it, so all paging state lives in the element. CreateChildItems builds the element
 * through the overridable CreateRadPipsPagerElement factory and adds it under the root element.
 * Every wrapper member reads PipsPagerElement, which is assigned there. Arrow keys are marked as
 * input keys and received focus is passed on to the element. NumberOfPages uses ShouldSerialize
 * and Reset methods in place of a DefaultValue attribute.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Design;
using Telerik.WinControls.UI.Navigation;
using Telerik.WinControls.UI.PipsPager;

namespace Telerik.WinControls.UI
{
    [TelerikToolboxCategory("Data Controls")]
    [ToolboxItem(true)]
    [Description("Represents a control that enables navigation within linearly paginated content.")]
    [Designer(DesignerConsts.RadPipsPagerDesignerString)]
    [DefaultEvent("SelectedIndexChanged")]
    [DefaultProperty("SelectedIndex")]
    public class RadPipsPager : RadControl
    {
        private RadPipsPagerElement pipsPagerElement;

        public RadPipsPager()
        {
            // Turns off the root element's default disabled painting for this control.
            this.RootElement.UseDefaultDisabledPaint = false;
        }

        protected override void CreateChildItems(RadElement parent)
        {   
            base.CreateChildItems(parent);

            // The element is created after the base children, and its field is set before it joins
            // the tree; every forwarding member below depends on this having run.
            this.pipsPagerElement = this.CreateRadPipsPagerElement();
            parent.Children.Add(this.pipsPagerElement);

            this.AccessibleDescription = "A pips pager control.";
        }

        /// <summary>
        /// Override to supply a derived element; whatever is returned becomes PipsPagerElement.
        /// </summary>
        protected virtual RadPipsPagerElement CreateRadPipsPagerElement()
        {
            return new RadPipsPagerElement();
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            // When RadAccessibilityObjects are disabled, the standard WinForms accessible object
            // is used; otherwise a pager-specific one wraps this control.
            if (!this.EnableRadAccessibilityObjects)
            {
                return base.CreateAccessibilityInstance();
            }

            return new UI.PipsPager.Accessibility.RadPipsPagerAccessibleObject(this);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadPipsPagerElement PipsPagerElement
        {
            get
            {
                return pipsPagerElement;
            }
        }

        /// <summary>
        /// A new pager is 200x40, and because AutoSize is pinned to false it keeps this size until
        /// it is set explicitly.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 40);
            }
        }

        /// <summary>
        /// The 15,15 default matches the element's initial unscaled size, while the value read here
        /// is the element's DPI-scaled one.
        /// </summary>
        [DefaultValue(typeof(Size), "15,15")]
        public Size ItemSize
        {
            get
            {
                return PipsPagerElement.ItemSize;
            }
            set
            {
                PipsPagerElement.ItemSize = value;
            }
        }

        /// <summary>
        /// There is no DefaultValue here; ShouldSerializeNumberOfPages and ResetNumberOfPages below
        /// decide whether the designer persists it.
        /// </summary>
        public int NumberOfPages
        {
            get
            {
                return PipsPagerElement.NumberOfPages;
            }
            set
            {
                PipsPagerElement.NumberOfPages = value;
            }
        }

        [DefaultValue(0)]
        public int SelectedIndex
        {
            get
            {
                return PipsPagerElement.SelectedIndex;
            }
            set
            {
                PipsPagerElement.SelectedIndex = value;
            }
        }

        [DefaultValue(5)]
        public int MaxVisiblePips
        {
            get
            {
                return PipsPagerElement.MaxVisiblePips;
            }
            set
            {
                PipsPagerElement.MaxVisiblePips = value;
            }
        }

        [DefaultValue(null)]
        [Category("Data")]
        [Browsable(true)]
        [Description("Gets or sets the data source.")]
        public BindingSource BindingSource
        {
            get
            {
                return PipsPagerElement.BindingSource;
            }
            set
            {
                PipsPagerElement.BindingSource = value;
            }
        }

        [DefaultValue(Orientation.Horizontal)]
        public Orientation Orientation
        {
            get
            {
                return PipsPagerElement.Orientation;
            }
            set
            {
                PipsPagerElement.Orientation = value;
            }
        }

        [DefaultValue(true)]
        [Description("Gets or sets a value indicating whether to use animation when changing its state.")]
        public bool AllowAnimation
        {
            get
            {
                return PipsPagerElement.AllowAnimation;
            }
            set
            {
                PipsPagerElement.AllowAnimation = value;
            }
        }

        [DefaultValue(10)]
        [Description("Gets or sets the animation interval.")]
        public int AnimationInterval
        {
            get
            {
                return PipsPagerElement.AnimationInterval;
            }
            set
            {
                PipsPagerElement.AnimationInterval = value;
            }
        }

        [DefaultValue(20)]
        [Description("Gets or sets the animation frames.")]
        public int AnimationFrames
        {
            get
            {
                return PipsPagerElement.AnimationFrames;
            }
            set
            {
                PipsPagerElement.AnimationFrames = value;
            }
        }

        [DefaultValue(RadEasingType.InOutCubic)]
        [Description("Gets or sets the animation easing type.")]
        public RadEasingType AnimationEasingType
        {
            get
            {
                return PipsPagerElement.AnimationEasingType;
            }
            set
            {
                PipsPagerElement.AnimationEasingType = value;
            }
        }

        [DefaultValue(false)]
        public bool IsInfiniteScrollingEnabled
        {
            get
            {
                return PipsPagerElement.IsInfiniteScrollingEnabled;
            }
            set
            {
                PipsPagerElement.IsInfiniteScrollingEnabled = value;
            }
        }

        [DefaultValue(ButtonsVisibility.Collapsed)]
        public ButtonsVisibility ButtonsVisibility
        {
            get
            {
                return PipsPagerElement.ButtonsVisibility;
            }
            set
            {
                PipsPagerElement.ButtonsVisibility = value;
            }
        }

        [DefaultValue(0)]
        public int AutoHideButtonsDelay
        {
            get
            {
                return PipsPagerElement.AutoHideButtonsDelay;
            }
            set
            {
                PipsPagerElement.AutoHideButtonsDelay = value;
            }
        }

        /// <summary>
        /// Text is hidden from the designer and editors, but reads and writes still go to the base
        /// control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// The getter always returns false and the setter discards the value, so the control never
        /// sizes itself to its content.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool AutoSize
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Both overloads delegate to the element; the one-argument form leaves the animate choice
        /// to the element.
        /// </summary>
        public void Select(int index)
        {
            this.PipsPagerElement.Select(index);
        }

        public void Select(int index, bool animate)
        {
            this.PipsPagerElement.Select(index, animate);
        }

        public bool CanSelectPrevious()
        {
            return this.PipsPagerElement.CanSelectPrevious();
        }

        public bool CanSelectNext()
        {
            return this.PipsPagerElement.CanSelectNext();
        }

        public void SelectNext()
        {
            this.PipsPagerElement.SelectNext();
        }

        public void SelectPrevious()
        {
            this.PipsPagerElement.SelectPrevious();
        }

        public virtual void UpdateVisibility()
        {
            this.PipsPagerElement.UpdateVisibility();
        }

        /// <summary>
        /// After the base handling, focus moves on to the pager element itself.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.PipsPagerElement.Focus();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Keys.Left through Keys.Down are the consecutive values 37 to 40, so subtracting Left
            // and comparing as unsigned tests the range in one step. Down gives 3 and passes,
            // while Home (36) gives -1, which wraps to a huge unsigned value and fails. Shift+Left
            // also lands far above 3 and goes to the base check. Marking arrows as input keys
            // stops WinForms from using them to move focus between controls.
            if ((uint)(keyData - Keys.Left) <= 3u)
            {
                return true;
            }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Nothing is serialized while a BindingSource is set; otherwise any value other than the
        /// reset value -1 is written.
        /// </summary>
        private bool ShouldSerializeNumberOfPages()
        {
            if (this.BindingSource != null)
            {
                return false;
            }

            return !(this.NumberOfPages == -1);
        }

        /// <summary>
        /// The designer's reset assigns -1, the same value ShouldSerializeNumberOfPages treats as
        /// not worth persisting.
        /// </summary>
        private void ResetNumberOfPages()
        {
            this.NumberOfPages = -1;
        }

        /// <summary>
        /// Handlers are attached to the element's event, so the sender they receive is the element,
        /// not this control.
        /// </summary>
        public event SelectedPipChangedEventHandler SelectedIndexChanged
        {
            add
            {
                this.PipsPagerElement.SelectedIndexChanged += value;
            }
            remove
            {
                this.PipsPagerElement.SelectedIndexChanged -= value;
            }
        }

        /// <summary>
        /// Handlers may replace each pip while the element builds it; see CreatePipsPagerItem in
        /// the element.
        /// </summary>
        public event CreatePipItemEventHandler CreatePipItem
        {
            add
            {
                this.PipsPagerElement.CreatePipItem += value;
            }
            remove
            {
                this.PipsPagerElement.CreatePipItem -= value;
            }
        }

        /// <summary>
        /// Animation events are forwarded to the element in the same way as the events above.
        /// </summary>
        public event AnimationStartedEventHandler AnimationStarted
        {
            add
            {
                this.PipsPagerElement.AnimationStarted += value;
            }
            remove
            {
                this.PipsPagerElement.AnimationStarted -= value;
            }
        }

        public event AnimationFinishedEventHandler AnimationFinished
        {
            add
            {
                this.PipsPagerElement.AnimationFinished += value;
            }
            remove
            {
                this.PipsPagerElement.AnimationFinished -= value;
            }
        }
    }
}
