/*
 * Hosts a RadSlideViewElement in a WinForms control and forwards the settings, selection calls and
 * events to it, so paging, template and mapping state all live in the element. CreateChildItems
 * creates the element through the overridable CreateRadSlideViewElement factory and adds it under
 * the root element. Every wrapper member reads SlideViewElement, which is assigned there. Arrow
 * keys are marked as input keys and received focus is passed on to the element. NumberOfPages uses
 * ShouldSerialize and Reset methods in place of a DefaultValue attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Design;
using Telerik.WinControls.UI.Navigation;
using Telerik.WinControls.UI.SlideView;

namespace Telerik.WinControls.UI
{
    [TelerikToolboxCategory("Data Controls")]
    [ToolboxItem(true)]
    [Description("A navigation control that allows you to slide between different views.")]
    [Designer(DesignerConsts.RadSlideViewDesignerString)]
    [DefaultEvent("TemplateUpdated")]
    [DefaultProperty("SelectedIndex")]
    public class RadSlideView : RadControl
    {
        private RadSlideViewElement slideViewElement;
        public RadSlideView()
        {
            // Turns off the root element's default disabled painting for this control.
            this.RootElement.UseDefaultDisabledPaint = false;
        }

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);

            // The element field is set before the element joins the tree, and the forwarding
            // members below rely on it being set.
            this.slideViewElement = this.CreateRadSlideViewElement();
            parent.Children.Add(this.slideViewElement);

            this.AccessibleDescription = "A slide view control.";
        }

        /// <summary>
        /// Override to return a derived element; whatever is returned becomes SlideViewElement.
        /// </summary>
        protected virtual RadSlideViewElement CreateRadSlideViewElement()
        {
            return new RadSlideViewElement();
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            // When RadAccessibilityObjects are disabled, the standard WinForms accessible object
            // is returned; otherwise a slide-view-specific one wraps this control.
            if (!this.EnableRadAccessibilityObjects)
            {
                return base.CreateAccessibilityInstance();
            }

            return new UI.SlideView.Accessibility.RadSlideViewAccessibleObject(this);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadSlideViewElement SlideViewElement
        {
            get
            {
                return slideViewElement;
            }
        }

        protected override Size DefaultSize
        {
            get
            {
                // A new slide view is 300x300, and because AutoSize stays false it keeps this size
                // until it is set.
                return new Size(300, 300);
            }
        }

        /// <summary>
        /// Getter only and hidden from designer serialization; mappings are managed through the
        /// list the element returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<Mapping> Mappings
        {
            get
            {
                return this.SlideViewElement.Mappings;
            }
        }

        /// <summary>
        /// Hidden from designer serialization; both get and set go straight to the element.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LightVisualElement TemplateElement
        {
            get
            {
                return this.SlideViewElement.TemplateElement;
            }
            set
            {
                this.SlideViewElement.TemplateElement = value;
            }
        }

        /// <summary>
        /// There is no DefaultValue here; ShouldSerializeNumberOfPages and ResetNumberOfPages
        /// decide whether the designer persists it.
        /// </summary>
        public int NumberOfPages
        {
            get
            {
                return this.SlideViewElement.NumberOfPages;
            }
            set
            {
                this.SlideViewElement.NumberOfPages = value;
            }
        }

        [DefaultValue(0)]
        public int SelectedIndex
        {
            get
            {
                return this.SlideViewElement.SelectedIndex;
            }
            set
            {
                this.SlideViewElement.SelectedIndex = value;
            }
        }

        [DefaultValue(true)]
        public bool ShowButtonsOverContent
        {
            get
            {
                return this.SlideViewElement.ShowButtonsOverContent;
            }
            set
            {
                this.SlideViewElement.ShowButtonsOverContent = value;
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
                return this.SlideViewElement.BindingSource;
            }
            set
            {
                this.SlideViewElement.BindingSource = value;
            }
        }

        [DefaultValue(Orientation.Horizontal)]
        public Orientation Orientation
        {
            get
            {
                return this.SlideViewElement.Orientation;
            }
            set
            {
                this.SlideViewElement.Orientation = value;
            }
        }

        [DefaultValue(true)]
        [Description("Gets or sets a value indicating whether to use animation when changing its state.")]
        public bool AllowAnimation
        {
            get
            {
                return this.SlideViewElement.AllowAnimation;
            }
            set
            {
                this.SlideViewElement.AllowAnimation = value;
            }
        }

        [DefaultValue(10)]
        [Description("Gets or sets the animation interval.")]
        public int AnimationInterval
        {
            get
            {
                return this.SlideViewElement.AnimationInterval;
            }
            set
            {
                this.SlideViewElement.AnimationInterval = value;
            }
        }

        /// <summary>
        /// The designer leaves the value out of generated code when it equals 60.
        /// </summary>
        [DefaultValue(60)]
        [Description("Gets or sets the animation frames.")]
        public int AnimationFrames
        {
            get
            {
                return this.SlideViewElement.AnimationFrames;
            }
            set
            {
                this.SlideViewElement.AnimationFrames = value;
            }
        }

        [DefaultValue(AnimationType.Slide)]
        [Description("Gets or sets the type of the animation that is executed between the slides.")]
        public AnimationType AnimationType
        {
            get
            {
                return this.SlideViewElement.AnimationType;
            }
            set
            {
                this.SlideViewElement.AnimationType = value;
            }
        }

        [DefaultValue(RadEasingType.InOutCubic)]
        [Description("Gets or sets the animation easing type.")]
        public RadEasingType AnimationEasingType
        {
            get
            {
                return this.SlideViewElement.AnimationEasingType;
            }
            set
            {
                this.SlideViewElement.AnimationEasingType = value;
            }
        }

        [DefaultValue(false)]
        public bool IsInfiniteScrollingEnabled
        {
            get
            {
                return this.SlideViewElement.IsInfiniteScrollingEnabled;
            }
            set
            {
                this.SlideViewElement.IsInfiniteScrollingEnabled = value;
            }
        }

        /// <summary>
        /// Unlike the pips pager, whose default is Collapsed, this control declares its navigation
        /// buttons Visible by default.
        /// </summary>
        [DefaultValue(ButtonsVisibility.Visible)]
        public ButtonsVisibility ButtonsVisibility
        {
            get
            {
                return this.SlideViewElement.ButtonsVisibility;
            }
            set
            {
                this.SlideViewElement.ButtonsVisibility = value;
            }
        }

        [DefaultValue(0)]
        public int AutoHideButtonsDelay
        {
            get
            {
                return this.SlideViewElement.AutoHideButtonsDelay;
            }
            set
            {
                this.SlideViewElement.AutoHideButtonsDelay = value;
            }
        }

        /// <summary>
        /// Text is hidden from the designer and editors, but the value is still passed to the base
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
        /// The getter always returns false and assignments are ignored, so the size is always
        /// explicit or comes from DefaultSize.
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
        /// Both overloads forward to the element; only the second passes an explicit animate
        /// choice.
        /// </summary>
        public void Select(int index)
        {
            this.SlideViewElement.Select(index);
        }

        public void Select(int index, bool animate)
        {
            this.SlideViewElement.Select(index, animate);
        }

        /// <summary>
        /// The element answers the CanSelect checks, since the page count and the
        /// infinite-scrolling setting are forwarded to it.
        /// </summary>
        public bool CanSelectPrevious()
        {
            return this.SlideViewElement.CanSelectPrevious();
        }

        public bool CanSelectNext()
        {
            return this.SlideViewElement.CanSelectNext();
        }

        public void SelectNext()
        {
            this.SlideViewElement.SelectNext();
        }

        public void SelectPrevious()
        {
            this.SlideViewElement.SelectPrevious();
        }

        public virtual void UpdateVisibility()
        {
            this.SlideViewElement.UpdateVisibility();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // After the base handling, focus is handed on to the slide view element.
            base.OnGotFocus(e);
            this.SlideViewElement.Focus();
        }

        protected override bool IsInputKey(Keys keyData)
        {   
            // Keys.Left through Keys.Down are 37 to 40, so the unsigned difference is 0 to 3 only
            // for the four arrows. Home (36) wraps to a large value and Shift+Left lands above 3,
            // so both fall back to the base check. Treating arrows as input keys keeps WinForms
            // from using them to move focus to another control.
            if ((uint)(keyData - Keys.Left) <= 3u)
            {
                return true;
            }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// A set BindingSource suppresses serialization; when unbound, any count other than -1 is
        /// persisted.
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
        /// Reset writes -1, which ShouldSerializeNumberOfPages then reports as not to be persisted.
        /// </summary>
        private void ResetNumberOfPages()
        {
            this.NumberOfPages = -1;
        }

        /// <summary>
        /// Handlers live on the element's event, so the element decides the sender and arguments
        /// they receive.
        /// </summary>
        public event RadSelectedIndexChangedEventHandler SelectedIndexChanged
        {
            add
            {
                this.SlideViewElement.SelectedIndexChanged += value;
            }
            remove
            {
                this.SlideViewElement.SelectedIndexChanged -= value;
            }
        }

        /// <summary>
        /// Forwarded to the element the same way as SelectedIndexChanged.
        /// </summary>
        public event UpdateMappedPropertyEventHandler MappedPropertyUpdating
        {
            add
            {
                this.SlideViewElement.MappedPropertyUpdating += value;
            }
            remove
            {
                this.SlideViewElement.MappedPropertyUpdating -= value;
            }
        }

        /// <summary>
        /// Forwarded to the element the same way; this is also the control's designer default
        /// event.
        /// </summary>
        public event TemplateUpdatedEventHandler TemplateUpdated
        {
            add
            {
                this.SlideViewElement.TemplateUpdated += value;
            }
            remove
            {
                this.SlideViewElement.TemplateUpdated -= value;
            }
        }

        /// <summary>
        /// Animation events are forwarded to the element like the events above.
        /// </summary>
        public event AnimationStartedEventHandler AnimationStarted
        {
            add
            {
                this.SlideViewElement.AnimationStarted += value;
            }
            remove
            {
                this.SlideViewElement.AnimationStarted -= value;
            }
        }

        public event AnimationFinishedEventHandler AnimationFinished
        {
            add
            {
                this.SlideViewElement.AnimationFinished += value;
            }
            remove
            {
                this.SlideViewElement.AnimationFinished -= value;
            }
        }
    }
}
