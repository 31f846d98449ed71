using Telerik.WinControls.Design;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Layouts;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents the root for displaying an image.
    /// </summary>
    [ToolboxItem(true)]
    [TelerikToolboxCategory("Editors")]
    [Designer(DesignerConsts.RadPictureBoxDesignerString)]
    [Description("A control that displays raster or vector image.")]
    [DefaultProperty("Image")]
    [DefaultEvent("ImageLoaded")]
    [Docking(DockingBehavior.Ask)]
    public class RadPictureBox : RadControl
    {
        #region Fields

        /// <summary>
        /// Created by CreateChildItems, not by the constructor, so it is null until the child items
        /// exist; every property and event below delegates to it and throws if used earlier.
        /// </summary>
        private RadPictureBoxElement pictureBoxElement;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RadPictureBox" /> class.
        /// </summary>
        public RadPictureBox()
        {
        }

        /// <summary>Raises the <see cref="E:Telerik.WinControls.RadElement.Load"></see> event.</summary>
        /// <param name="desiredSize">The desired size.</param>
        protected override void OnLoad(Size desiredSize)
        {
            // The base load runs first so the control is fully loaded before pan and zoom gestures
            // are turned on.
            base.OnLoad(desiredSize);
            // Pan and zoom are enabled only for this control, and only once it loads, not in the
            // constructor.
            this.EnableGesture(GestureType.Pan);
            this.EnableGesture(GestureType.Zoom);
        }

        /// <summary>
        /// The base children are added first, then the picture box element is created and placed
        /// under the given parent; everything this control exposes then lives on that element.
        /// </summary>
        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            // The element comes from the virtual factory, so a derived control can supply its own
            // element type.
            this.pictureBoxElement = this.CreatePictureBoxElement();
            parent.Children.Add(this.pictureBoxElement);
        }

        /// <summary>
        /// Override to supply a custom element. The result is added to the element tree as is, so
        /// it must not be null.
        /// </summary>
        protected virtual RadPictureBoxElement CreatePictureBoxElement()
        {
            return new RadPictureBoxElement();
        }

        /// <summary>
        /// Kept only for older derived classes. It does not call itself; it forwards to
        /// CreatePictureBoxElement, so an override of that method also changes what this returns.
        /// </summary>
        [Obsolete("Use CreatePictureBoxElement method instead.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual RadPictureBoxElement CreateImageEditorElement()
        {
            // An override of this obsolete method is never called by CreateChildItems, which uses
            // CreatePictureBoxElement directly.
            return this.CreatePictureBoxElement();
        }

        /// <summary>
        /// Gets a reference to the root that displays the image. 
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadPictureBoxElement PictureBoxElement
        {
            get
            {
                return this.pictureBoxElement;
            }
        }

        /// <summary>
        /// Gets the default size of the control.
        /// </summary>        
        protected override Size DefaultSize
        {
            get
            {
                // With no size set, a newly placed control is 100 by 100 pixels.
                return new Size(100, 100);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the image displayed by the <see cref="PictureBoxElement">root</see>. 
        /// </summary>
        [DefaultValue(null)]
        public Image Image
        {
            get
            {
                return this.PictureBoxElement.Image;
            }
            set
            {
                this.PictureBoxElement.Image = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the vector image displayed by the <see cref="PictureBoxElement">root</see>. 
        /// </summary>
        [DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadSvgImage SvgImage
        {
            get
            {
                return this.PictureBoxElement.SvgImage;
            }
            set
            {
                this.PictureBoxElement.SvgImage = value;
            }
        }

        /// <summary>
        /// The vector image as its markup text. It is hidden from the property grid and code
        /// completion but still serialized, so the designer persists the vector image through this
        /// string rather than through SvgImage, whose serialization is hidden.
        /// </summary>
        [Description("Gets or sets the Svg Image as string.")]
        [DefaultValue("")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string SvgImageXml
        {
            get
            {
                return this.PictureBoxElement.SvgImageXml;
            }
            set
            {
                this.PictureBoxElement.SvgImageXml = value;
            }
        }

        /// <summary>
        /// Gets or sets positioning of image inside of PictureBox
        /// </summary>
        [DefaultValue(ContentAlignment.TopLeft)]
        public ContentAlignment ImageAlignment
        {
            get
            {
                return this.PictureBoxElement.ImageAlignment;
            }
            set
            {
                this.PictureBoxElement.ImageAlignment = value;
            }
        }

        /// <summary>
        /// Gets or sets the layout used when displaying the image
        /// </summary>
        [DefaultValue(RadImageLayout.Zoom)]
        public RadImageLayout ImageLayout
        {
            get
            {
                // The public name is ImageLayout, but the element stores it as RadImageLayout.
                return this.PictureBoxElement.RadImageLayout;
            }
            set
            {
                this.PictureBoxElement.RadImageLayout = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the image control will draw a border around the image.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowBorder
        {
            get
            {
                // The public name ShowBorder maps to the element's DrawBorder.
                return this.PictureBoxElement.DrawBorder;
            }
            set
            {
                this.PictureBoxElement.DrawBorder = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the image control will fill its background using Fill primitive.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowBackground
        {
            get
            {
                // The public name ShowBackground maps to the element's DrawFill.
                return this.PictureBoxElement.DrawFill;
            }
            set
            {
                this.PictureBoxElement.DrawFill = value;
            }
        }

        /// <summary>
        /// Gets or sets the text is displayed when the <see cref="Image"/> is null.
        /// </summary>
        [DefaultValue("No image")]
        public string DefaultText
        {
            get
            {
                return this.PictureBoxElement.DefaultText;
            }
            set
            {
                this.PictureBoxElement.DefaultText = value;
            }
        }

        /// <summary>
        /// Gets or sets an image that is displayed when <see cref="PictureBoxElement.Image"/> is null and only if <see cref="PictureBoxElement"/> is not in design mode.
        /// </summary>
        public Image DefaultImage
        {
            get
            {
                return this.PictureBoxElement.DefaultImage;
            }
            set
            {
                this.PictureBoxElement.DefaultImage = value;
            }
        }

        /// <summary>
        /// Gets or sets an image that is displayed when <see cref="PictureBoxElement.Image"/> is null and only if <see cref="PictureBoxElement"/> is not in design mode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadSvgImage DefaultSvgImage
        {
            get
            {
                return this.PictureBoxElement.DefaultSvgImage;
            }
            set
            {
                this.PictureBoxElement.DefaultSvgImage = value;
            }
        }

        /// <summary>
        /// Gets or sets an image that is displayed when <see cref="PictureBoxElement.Image"/> is null and only if <see cref="PictureBoxElement"/> is not in design mode.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string DefaultSvgImageXml
        {
            // This string is how DefaultSvgImage is persisted, because that property's
            // serialization is hidden. ShouldSerializeDefaultSvgImageXml decides when it is
            // written.
            get
            {
                return this.PictureBoxElement.DefaultSvgImageXml;
            }
            set
            {
                this.PictureBoxElement.DefaultSvgImageXml = value;
            }
        }

        #region Panels
        /// <summary>
        /// Gets a reference to the top panel.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PictureBoxHorizontalPanelElement TopPanel
        {
            get
            {
                // The panel objects belong to the element; this only returns a reference and never
                // creates or replaces a panel.
                return this.PictureBoxElement.TopPanel;
            }
        }

        /// <summary>
        /// Gets a reference to the bottom panel.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PictureBoxHorizontalPanelElement BottomPanel
        {
            get
            {
                return this.PictureBoxElement.BottomPanel;
            }
        }

        /// <summary>
        /// Gets a reference to the left panel.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PictureBoxVerticalPanelElement LeftPanel
        {
            get
            {
                return this.PictureBoxElement.LeftPanel;
            }
        }

        /// <summary>
        /// Gets a reference to the right panel.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PictureBoxVerticalPanelElement RightPanel
        {
            get
            {
                return this.PictureBoxElement.RightPanel;
            }
        }

        /// <summary>
        /// Gets or sets a value that determines how the panels overlap each other.
        /// </summary>
        [DefaultValue(PictureBoxPanelOverflowMode.HorizontalOverVertical)]
        public PictureBoxPanelOverflowMode PanelOverflowMode
        {
            get
            {
                return this.PictureBoxElement.PanelOverflowMode;
            }
            set
            {
                this.PictureBoxElement.PanelOverflowMode = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that determines when the panels, used to control pan and zoom operation, will appear.
        /// </summary>
        [DefaultValue(PictureBoxPanelDisplayMode.OnMouseHover)]
        public PictureBoxPanelDisplayMode PanelDisplayMode
        {
            get
            {
                return this.PictureBoxElement.PanelDisplayMode;
            }
            set
            {
                this.PictureBoxElement.PanelDisplayMode = value;
            }
        }

        /// <summary>
        /// Gets or sets a value that if set to true, animations will be played during appearing.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowPanelAnimations
        {
            get
            {
                return this.PictureBoxElement.AllowPanelAnimations;
            }
            set
            {
                this.PictureBoxElement.AllowPanelAnimations = value;
            }
        }
        #endregion

        #region Scroll Bars
        /// <summary>
        /// Gets or sets a value that determines if scroll bars are available.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowScrollBars
        {
            get
            {
                return this.PictureBoxElement.ShowScrollBars;
            }
            set
            {
                this.PictureBoxElement.ShowScrollBars = value;
            }
        }
        #endregion

        /// <summary>
        /// allows user only to view the image with no interaction.
        /// </summary>
        [Description("Determines if users can only view the image with no interaction: zoom and context menu are not available when read only is true.")]
        [Category("Behavior")]
        [DefaultValue(false)]
        [Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                return this.PictureBoxElement.ReadOnly;
            }
            set
            {
                // Per the description above, read only turns off zoom and the context menu; the
                // element enforces it.
                this.PictureBoxElement.ReadOnly = value;
            }
        }

        /// <summary>
        /// Gets or sets (explicitly) the <see cref="PictureBoxImageEditorDialog"/> responsible for picture box's main operations.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PictureBoxImageEditorDialog ImageEditorDialog
        {
            get
            {
                // The dialog is stored on the element, so a value set here applies to every edit
                // opened from this control.
                return this.PictureBoxElement.ImageEditorDialog;
            }
            set
            {
                this.PictureBoxElement.ImageEditorDialog = value;
            }
        }

        /// <summary>
        /// Gets settings for zoom/pan operations.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PictureBoxZoomProperties ZoomProperties
        {
            get
            {
                return this.PictureBoxElement.ZoomProperties;
            }
        }

        /// <summary>
        /// Gets/Sets a value indicating whether context menu will be shown when user right clicks on picture box area.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ContextMenuEnabled
        {
            get
            {
                return this.PictureBoxElement.ContextMenuEnabled;
            }
            set
            {
                this.PictureBoxElement.ContextMenuEnabled = value;
            }
        }

        /// <summary>
        /// Gets the <see cref="RadContextMenuDropDown">context menu</see> element.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadContextMenuDropDown ContextMenuDropDown
        {
            get
            {
                return this.PictureBoxElement.ContextMenu;
            }
        }

        /// <summary>
        /// Gets the <see cref="PictureBoxContextMenuProperties">context menu properties</see> element.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PictureBoxContextMenuProperties ContextMenuProperties
        {
            get
            {
                return this.PictureBoxElement.ContextMenuProperties;
            }
        }

        /// <summary>
        /// Gets or sets the text associated with this control.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                // Overridden only to hide Text from the designer and code completion and to stop
                // it from being serialized; the value still goes to the base control.
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Cuts the image from image box.
        /// </summary>
        public void CutImage()
        {
            // All clipboard, file and edit operations are carried out by the element; these
            // methods only forward the call.
            this.PictureBoxElement.CutImage();
        }

        /// <summary>
        /// Copies the image from image box
        /// </summary>
        public void CopyImage()
        {
            this.PictureBoxElement.CopyImage();
        }

        /// <summary>
        /// Pastes the image in image box
        /// </summary>
        public void PasteImage()
        {
            this.PictureBoxElement.PasteImage();
        }

        /// <summary>
        /// Loads the image in image box
        /// </summary>
        public void LoadImage()
        {
            this.PictureBoxElement.LoadImage();
        }

        /// <summary>
        /// Saves the image in image box
        /// </summary>
        public void SaveImage()
        {
            this.PictureBoxElement.SaveImage();
        }

        /// <summary>
        /// Clears the image in image box
        /// </summary>
        public void ClearImage()
        {
            this.PictureBoxElement.ClearImage();
        }

        /// <summary>
        /// Found by the designer through the Reset plus property name convention. It restores the
        /// element's built-in default image resource; it does not set the image to null.
        /// </summary>
        private void ResetDefaultImage()
        {
            this.DefaultImage = this.PictureBoxElement.DefaultImageResource;
        }

        /// <summary>
        /// Found by the designer through the ShouldSerialize plus property name convention. It
        /// compares by reference, so only the exact resource instance is treated as default. An
        /// equal but separately loaded image is still serialized.
        /// </summary>
        private bool ShouldSerializeDefaultImage()
        {
            if (this.DefaultImage == this.PictureBoxElement.DefaultImageResource)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Restores the element's built-in default vector image resource. The designer finds it
        /// through the Reset plus property name convention for DefaultSvgImage.
        /// </summary>
        private void ResetDefaultSvgImage()
        {
            this.DefaultSvgImage = this.PictureBoxElement.DefaultSvgImageResource;
        }

        /// <summary>
        /// Its name targets DefaultSvgImageXml, the persisted form, but it tests DefaultSvgImage by
        /// reference against the built-in resource. The markup is written only when a different
        /// instance has been assigned.
        /// </summary>
        private bool ShouldSerializeDefaultSvgImageXml()
        {
            if (this.DefaultSvgImage == this.PictureBoxElement.DefaultSvgImageResource)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when <see cref="PictureBoxElement.Image"/> is successfully loaded.
        /// </summary>
        public event EventHandler ImageLoaded
        {
            add
            {
                // Handlers are attached straight to the element's event. The sender they receive
                // is whatever the element passes, and the element holds the subscription.
                this.PictureBoxElement.ImageLoaded += value;
            }
            remove
            {
                this.PictureBoxElement.ImageLoaded -= value;
            }
        }

        /// <summary>
        /// Occurs when <see cref="PictureBoxElement.Image"/> is successfully saved.
        /// </summary>
        public event EventHandler ImageSaved
        {
            add
            {
                this.PictureBoxElement.ImageSaved += value;
            }
            remove
            {
                this.PictureBoxElement.ImageSaved -= value;
            }
        }

        /// <summary>
        /// Occurs when <see cref="PictureBoxElement.Image"/> is panned over.
        /// </summary>
        public event EventHandler PanChanged
        {
            add
            {
                this.PictureBoxElement.PanChanged += value;
            }
            remove
            {
                this.PictureBoxElement.PanChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when <see cref="PictureBoxElement.Image"/> is zoomed in or out.
        /// </summary>
        public event EventHandler ZoomChanged
        {
            add
            {
                this.PictureBoxElement.ZoomChanged += value;
            }
            remove
            {
                this.PictureBoxElement.ZoomChanged -= value;
            }
        }

        /// <summary>
        /// Occurs when some <see cref="RadItem"> item </see> of context menu is clicked.
        /// </summary>
        public event HandledEventHandler ContextMenuItemClick
        {
            add
            {
                // HandledEventHandler lets a handler mark the click as handled; what the element
                // does with that flag is up to the element.
                this.PictureBoxElement.ContextMenuItemClick += value;
            }
            remove
            {
                this.PictureBoxElement.ContextMenuItemClick -= value;
            }
        }

        /// <summary>
        /// Occurs when context menu is opening.
        /// </summary>
        public event CancelEventHandler ContextMenuOpening
        {
            add
            {
                // CancelEventHandler lets a handler set Cancel to stop the menu from opening; the
                // closing event works the same way for closing.
                this.PictureBoxElement.ContextMenuOpening += value;
            }
            remove
            {
                this.PictureBoxElement.ContextMenuOpening -= value;
            }
        }

        /// <summary>
        /// Occurs when context menu is closing.
        /// </summary>
        public event CancelEventHandler ContextMenuClosing
        {
            add
            {
                this.PictureBoxElement.ContextMenuClosing += value;
            }
            remove
            {
                this.PictureBoxElement.ContextMenuClosing -= value;
            }
        }

        /// <summary>
        /// Occurs when context menu is opened.
        /// </summary>
        public event EventHandler ContextMenuOpened
        {
            add
            {
                this.PictureBoxElement.ContextMenuOpened += value;
            }
            remove
            {
                this.PictureBoxElement.ContextMenuOpened -= value;
            }
        }

        /// <summary>
        /// Occurs when context menu is closed.
        /// </summary>
        public event EventHandler ContextMenuClosed
        {
            add
            {
                this.PictureBoxElement.ContextMenuClosed += value;
            }
            remove
            {
                this.PictureBoxElement.ContextMenuClosed -= value;
            }
        }

        /// <summary>
        /// Occurs when image editor dialog is shown.
        /// </summary>
        public event PictureBoxImageEditorOpeningEventHandler ImageEditorOpening
        {
            add
            {
                // Subscriptions pass to the element, so the element owns both the event and its
                // arguments.
                this.PictureBoxElement.ImageEditorOpening += value;
            }
            remove
            {
                this.PictureBoxElement.ImageEditorOpening -= value;
            }
        }

        /// <summary>
        /// Occurs when image is edited from editor (e.g image is rotated, then dialog confirmed with new value).
        /// </summary>
        public event PictureBoxImageEditedEventHandler ImageEdited
        {
            add
            {
                this.PictureBoxElement.ImageEdited += value;
            }
            remove
            {
                this.PictureBoxElement.ImageEdited -= value;
            }
        }
        #endregion
    }
}
