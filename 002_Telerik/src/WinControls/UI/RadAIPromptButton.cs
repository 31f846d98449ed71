/*
 * A round 40 by 40 button that toggles a popup hosting a RadAIPrompt. CreateChildItems builds the
 * button element and routes its Click to flip IsPopupOpen, while the popup window and the prompt
 * are both created lazily on first access. The open state lives in the popup window: a theme
 * change or a newly assigned prompt is pushed into it only while it is open. Moving or resizing
 * the containing form closes the popup, and the form handlers are moved whenever the control's
 * parent changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.UI.AIPrompt;


namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a custom class that inherits the bare metal <see cref="RadControl"/> and adds additional logic to it.
    /// </summary>
    [ToolboxItem(true)]
    public class RadAIPromptButton : RadControl
    {
        #region Fields
        /// <summary>
        /// Created on first read of PopupWindow; code that uses the field directly must first make
        /// sure that read has happened.
        /// </summary>
        private AIPromptPopupWindow popupWindow;
        /// <summary>
        /// Created by the AIPrompt getter on first read, or replaced through its setter.
        /// </summary>
        RadAIPrompt aiPrompt;

        /// <summary>
        /// The form whose SizeChanged and LocationChanged events are hooked; it is kept so the
        /// handlers can be removed when the parent changes.
        /// </summary>
        Form parentForm;
        AIPromptActionButtonElement buttonElement;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RadAIPromptButton"/> class.
        /// </summary>
        public RadAIPromptButton()
        {
            // The body dereferences buttonElement, so CreateChildItems must already have created
            // it before this constructor body runs.
            this.buttonElement.Shape = new RoundRectShape(50);
            this.buttonElement.SmoothingMode = SmoothingMode.HighQuality;
            this.buttonElement.Margin = new Padding(1);
            this.buttonElement.Padding = new Padding(6, 6, 4, 4);

            // Setting Fade here makes the runtime value match the DefaultValue attribute on
            // PopupHideAnimation.
            this.PopupHideAnimation = NotifyIconAnimationType.Fade;
        }
        #endregion

        #region Overrides
        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);

            this.buttonElement = this.CreateAIPromptButtonElement();
            // The icon comes from an embedded SVG byte array.
            this.buttonElement.SvgImage = RadSvgImage.FromByteArray(Properties.al.input_view_icon_svg);
            // Every click flips the popup state through IsPopupOpen.
            this.buttonElement.Click += this.AIPromptButton_Click;
            // The root element gets the same rounded shape as the button element, so both share
            // one outline.
            parent.Shape = new RoundRectShape(50);
            parent.Children.Add(this.buttonElement);
        }

        protected virtual AIPromptActionButtonElement CreateAIPromptButtonElement()
        {
            return new AIPromptActionButtonElement();
        }

        protected override Size DefaultSize
        {
            get { return new Size(40, 40); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadAIPrompt AIPrompt
        {
            get
            {
                // Lazy creation: the first read makes a prompt with its close button shown and no
                // margin.
                if (this.aiPrompt == null)
                {
                    this.aiPrompt = this.CreateAIPrompt();
                    this.aiPrompt.AIPromptElement.Toolbar.CloseButton.Visibility = ElementVisibility.Visible;
                    this.aiPrompt.Margin = Padding.Empty;
                }
                return this.aiPrompt;
            }
            set
            {
                // Compares the field, not the property, so this check never triggers lazy
                // creation; assigning the same instance raises no change notification.
                if (aiPrompt == value)
                {
                    return;
                }

                this.aiPrompt = value;

                // Null is accepted; the next getter read then creates a fresh prompt.
                if (aiPrompt != null)
                {
                    this.aiPrompt.AIPromptElement.Toolbar.CloseButton.Visibility = ElementVisibility.Visible;
                }

                // Reading IsPopupOpen creates the popup window if it does not exist yet.
                if (this.IsPopupOpen)
                {
                    this.PopupWindow.SyncCalloutSettings();
                }

                this.OnNotifyPropertyChanged(nameof(AIPrompt));
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // Unhook the previous form first so a control moved between forms stays subscribed to
            // only one of them.
            if (this.parentForm != null)
            {
                this.parentForm.SizeChanged -= this.OnParentWindowChanged;
                this.parentForm.LocationChanged -= this.OnParentWindowChanged;
            }

            // FindForm returns null while the control is not on a form, which leaves nothing
            // hooked.
            this.parentForm = this.FindForm();

            if (this.parentForm != null)
            {
                this.parentForm.SizeChanged += this.OnParentWindowChanged;
                this.parentForm.LocationChanged += this.OnParentWindowChanged;
            }
        }
        #endregion

        #region Properties
        internal AIPromptPopupWindow PopupWindow
        {
            get
            {
                if (this.popupWindow == null)
                {
                    // The button passes itself to the window, which is created once and reused for
                    // every open and close.
                    this.popupWindow = new AIPromptPopupWindow(this);
                }
                
                return popupWindow;
            }
        }
        #endregion

        protected override void OnThemeNameChanged(ThemeNameChangedEventArgs e)
        {
            base.OnThemeNameChanged(e);

            // IsPopupOpen reads PopupWindow, which creates the window, so the popupWindow field
            // used on the next line is already set.
            if (this.IsPopupOpen)
            {
                this.popupWindow.SyncTheme();
            }
        }

        #region Select Popup
        /// <summary>
        /// Gets or sets the width of the popup.
        /// </summary>
        [DefaultValue(400)]
        public int PopupWidth
        {
            // Width and height live on the popup window, so reading or writing them also creates
            // it.
            get { return PopupWindow.Width; }
            set { PopupWindow.Width = value; }
        }
        /// <summary>
        ///  Gets or sets the height of the popup.
        /// </summary>
        [DefaultValue(360)]
        public int PopupHeight
        {
            get { return PopupWindow.Height; }
            set { PopupWindow.Height = value; }
        }
        /// <summary>
        /// Gets a value indicating whether the popup is open.
        /// </summary>
        [Browsable(false), DefaultValue(false)]
        public bool IsPopupOpen
        {
            get
            {
                if (this.PopupWindow != null)
                    return this.PopupWindow.IsOpen;

                return false;
            }
            set
            {
                // Returns early when the state is unchanged, so Show or Close is never repeated.
                if (IsPopupOpen == value)
                {
                    return;
                }
                
                if (value)
                {
                    PopupWindow.Show();
                }
                else
                {
                    PopupWindow.Close();
                }
            }
        }
        /// <summary>
        /// Gets or sets the animation played when opening the popup. 
        /// </summary>
        [Browsable(true)]
        [Description("Gets or sets the animation played when opening the popup.")]
        [DefaultValue(NotifyIconAnimationType.None)]
        public NotifyIconAnimationType PopupShowAnimation { get; set; }
        /// <summary>
        /// Gets or sets the animation played when hiding the popup. 
        /// </summary>
        [Browsable(true)]
        [Description("Gets or sets the animation played when hiding the popup.")]
        [DefaultValue(NotifyIconAnimationType.Fade)]
        public NotifyIconAnimationType PopupHideAnimation { get; set; }
        #endregion
        /// <summary>
        /// Gets or sets a value indicating the text displayed by the control.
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

        protected virtual RadAIPrompt CreateAIPrompt()
        {
            return new RadAIPrompt();
        }

        private void AIPromptButton_Click(object sender, EventArgs e)
        {
            // Opens a closed popup and closes an open one.
            this.IsPopupOpen = !IsPopupOpen;
        }

        private void OnParentWindowChanged(object sender, EventArgs e)
        {
            // Any move or resize of the containing form closes the popup; when it is already
            // closed the setter returns early.
            this.IsPopupOpen = false;
        }
    }
}
