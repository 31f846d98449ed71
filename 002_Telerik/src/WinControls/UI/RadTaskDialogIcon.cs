/*
 * Builds the picture element shown in a task dialog from one of four sources: a bitmap, an SVG
 * image, a Win32 Icon object or a raw icon handle. Static preset properties pick a built-in
 * resource by RadTaskDialogIconImage value and tag the new element with a RadTaskDialogIconType.
 * When RadControl.EnableSvgImages is on, the preset uses an SVG sized 26x26; otherwise it uses the
 * 26x26 bitmap. The element starts collapsed. UpdateVisibility shows it once a usable picture
 * exists; the icon constructors call it directly, and OnPropertyChanged calls it whenever Image or
 * SvgImage changes. Three lookup helpers map each enum value to a 16x16 bitmap, a 26x26 bitmap or
 * an SVG resource, and give null for values they do not list.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls.UI.Properties;

    using Telerik.WinControls.UI.TaskDialog;

    /// <summary>
    /// Represents the picture that is displayed in the RadTaskDialogForm
    /// </summary>
    public class RadTaskDialogIcon : LightVisualElement
    {
        #region Fields

        /// <summary>
        /// Win32 icon set only by the two icon constructors. When it is non-null it overrides the
        /// base image in the Image getter and counts as a picture for visibility in bitmap mode.
        /// </summary>
        private Icon icon;
        /// <summary>
        /// Bitmap converted from icon on the first read of Image and reused afterwards. It stays
        /// null for bitmap, SVG and None instances.
        /// </summary>
        private Bitmap iconImage;
        /// <summary>
        /// Kind of standard dialog icon this element represents. It is null for elements built from
        /// a custom bitmap, SVG or icon, unless a caller later sets IconType.
        /// </summary>
        private RadTaskDialogIconType? iconType;
        /// <summary>
        /// True only for elements produced by the static preset properties. The public constructors
        /// leave the false value assigned in InitializeFields.
        /// </summary>
        private bool isStandardIcon;

        #endregion Fields

        #region Static properties

        /// <summary>
        /// Every read creates a new element with no picture, so it keeps the Collapsed visibility
        /// from InitializeFields and takes no space.
        /// </summary>
        public static RadTaskDialogIcon None
        {
            get
            {
                return new RadTaskDialogIcon();
            }
        }

        /// <summary>
        /// Like every preset below, each read builds a fresh element instead of returning a shared
        /// one, so two reads give two independent elements.
        /// </summary>
        public static RadTaskDialogIcon Information
        {
            get
            {
                // The flag is read on every call, so changing it affects only presets fetched
                // afterwards, not elements already created.
                if (RadControl.EnableSvgImages)
                {
                    // The size 26x26 matches the large bitmap used in the other branch, so both
                    // drawing modes give the same footprint. Without the size, the SVG would keep
                    // whatever size it has after parsing.
                    RadSvgImage svgImage = RadTaskDialogIcon.GetSvgImage(RadTaskDialogIconImage.FlatInformation, new Size(26, 26));

                    return new RadTaskDialogIcon(svgImage, RadTaskDialogIconType.Information, true);
                }

                // Bitmap mode: takes the 26x26 bitmap for the same enum value that the SVG branch
                // uses.
                Bitmap bmp = RadTaskDialogIcon.GetLargeImage(RadTaskDialogIconImage.FlatInformation);

                return new RadTaskDialogIcon(bmp, RadTaskDialogIconType.Information, true);
            }
        }

        /// <summary>
        /// Same two-branch pattern as Information, using the FlatWarning picture and the Warning
        /// type.
        /// </summary>
        public static RadTaskDialogIcon Warning
        {
            get
            {
                if (RadControl.EnableSvgImages)
                {
                    RadSvgImage svgImage = RadTaskDialogIcon.GetSvgImage(RadTaskDialogIconImage.FlatWarning, new Size(26, 26));

                    return new RadTaskDialogIcon(svgImage, RadTaskDialogIconType.Warning, true);
                }

                Bitmap bmp = RadTaskDialogIcon.GetLargeImage(RadTaskDialogIconImage.FlatWarning);

                return new RadTaskDialogIcon(bmp, RadTaskDialogIconType.Warning, true);
            }
        }

        /// <summary>
        /// Same two-branch pattern, using the FlatError picture and the Error type.
        /// </summary>
        public static RadTaskDialogIcon Error
        {
            get
            {
                if (RadControl.EnableSvgImages)
                {
                    RadSvgImage svgImage = RadTaskDialogIcon.GetSvgImage(RadTaskDialogIconImage.FlatError, new Size(26, 26));

                    return new RadTaskDialogIcon(svgImage, RadTaskDialogIconType.Error, true);
                }

                Bitmap bmp = RadTaskDialogIcon.GetLargeImage(RadTaskDialogIconImage.FlatError);

                return new RadTaskDialogIcon(bmp, RadTaskDialogIconType.Error, true);
            }
        }

        /// <summary>
        /// Plain shield preset. Its FlatShield picture is shared with ShieldBlueBar and
        /// ShieldGrayBar.
        /// </summary>
        public static RadTaskDialogIcon Shield
        {
            get
            {
                if (RadControl.EnableSvgImages)
                {
                    RadSvgImage svgImage = RadTaskDialogIcon.GetSvgImage(RadTaskDialogIconImage.FlatShield, new Size(26, 26));

                    return new RadTaskDialogIcon(svgImage, RadTaskDialogIconType.Shield, true);
                }

                Bitmap bmp = RadTaskDialogIcon.GetLargeImage(RadTaskDialogIconImage.FlatShield);

                return new RadTaskDialogIcon(bmp, RadTaskDialogIconType.Shield, true);
            }
        }

        /// <summary>
        /// Draws the same FlatShield picture as Shield. Only the recorded IconType differs, so
        /// anything that tells these presets apart must read IconType rather than the image.
        /// </summary>
        public static RadTaskDialogIcon ShieldBlueBar
        {
            get
            {
                if (RadControl.EnableSvgImages)
                {
                    RadSvgImage svgImage = RadTaskDialogIcon.GetSvgImage(RadTaskDialogIconImage.FlatShield, new Size(26, 26));

                    return new RadTaskDialogIcon(svgImage, RadTaskDialogIconType.ShieldBlueBar, true);
                }

                Bitmap bmp = RadTaskDialogIcon.GetLargeImage(RadTaskDialogIconImage.FlatShield);

                return new RadTaskDialogIcon(bmp, RadTaskDialogIconType.ShieldBlueBar, true);
            }
        }

        /// <summary>
        /// Again the FlatShield picture; only the ShieldGrayBar type distinguishes it from Shield
        /// and ShieldBlueBar.
        /// </summary>
        public static RadTaskDialogIcon ShieldGrayBar
        {
            get
            {
                if (RadControl.EnableSvgImages)
                {
                    RadSvgImage svgImage = RadTaskDialogIcon.GetSvgImage(RadTaskDialogIconImage.FlatShield, new Size(26, 26));

                    return new RadTaskDialogIcon(svgImage, RadTaskDialogIconType.ShieldGrayBar, true);
                }

                Bitmap bmp = RadTaskDialogIcon.GetLargeImage(RadTaskDialogIconImage.FlatShield);

                return new RadTaskDialogIcon(bmp, RadTaskDialogIconType.ShieldGrayBar, true);
            }
        }

        /// <summary>
        /// Unlike the plain shield presets, this one uses the FlatShieldWarning picture.
        /// </summary>
        public static RadTaskDialogIcon ShieldWarningYellowBar
        {
            get
            {
                if (RadControl.EnableSvgImages)
                {
                    RadSvgImage svgImage = RadTaskDialogIcon.GetSvgImage(RadTaskDialogIconImage.FlatShieldWarning, new Size(26, 26));

                    return new RadTaskDialogIcon(svgImage, RadTaskDialogIconType.ShieldWarningYellowBar, true);
                }

                Bitmap bmp = RadTaskDialogIcon.GetLargeImage(RadTaskDialogIconImage.FlatShieldWarning);

                return new RadTaskDialogIcon(bmp, RadTaskDialogIconType.ShieldWarningYellowBar, true);
            }
        }

        /// <summary>
        /// Uses the FlatShieldError picture together with the ShieldErrorRedBar type.
        /// </summary>
        public static RadTaskDialogIcon ShieldErrorRedBar
        {
            get
            {
                if (RadControl.EnableSvgImages)
                {
                    RadSvgImage svgImage = RadTaskDialogIcon.GetSvgImage(RadTaskDialogIconImage.FlatShieldError, new Size(26, 26));

                    return new RadTaskDialogIcon(svgImage, RadTaskDialogIconType.ShieldErrorRedBar, true);
                }

                Bitmap bmp = RadTaskDialogIcon.GetLargeImage(RadTaskDialogIconImage.FlatShieldError);

                return new RadTaskDialogIcon(bmp, RadTaskDialogIconType.ShieldErrorRedBar, true);
            }
        }

        /// <summary>
        /// Uses the FlatShieldSuccess picture together with the ShieldSuccessGreenBar type.
        /// </summary>
        public static RadTaskDialogIcon ShieldSuccessGreenBar
        {
            get
            {
                if (RadControl.EnableSvgImages)
                {
                    RadSvgImage svgImage = RadTaskDialogIcon.GetSvgImage(RadTaskDialogIconImage.FlatShieldSuccess, new Size(26, 26));

                    return new RadTaskDialogIcon(svgImage, RadTaskDialogIconType.ShieldSuccessGreenBar, true);
                }

                Bitmap bmp = RadTaskDialogIcon.GetLargeImage(RadTaskDialogIconImage.FlatShieldSuccess);

                return new RadTaskDialogIcon(bmp, RadTaskDialogIconType.ShieldSuccessGreenBar, true);
            }
        }

        #endregion Static properties

        #region Initialization

        /// <summary>
        /// Sets the element up to paint only its image: fill, border and text drawing are switched
        /// off, and image drawing is on.
        /// </summary>
        protected override void InitializeFields()
        {
            base.InitializeFields();

            // Class name under which this element is identified, separate from its .NET type name.
            this.Class = "TaskDialogIcon";
            this.DrawFill = false;
            this.DrawBorder = false;
            this.DrawText = false;
            this.DrawImage = true;
            // Five units of padding on every side of the picture.
            this.Padding = new Padding(5);
            this.ZIndex = 1;

            // Reset here so that every construction path starts untyped and non-standard; only the
            // private preset constructors change these two fields afterwards.
            this.iconType = null;
            this.isStandardIcon = false;
            // Hidden by default. Only UpdateVisibility switches the element to Visible, so an
            // element that never receives a picture stays collapsed.
            this.Visibility = ElementVisibility.Collapsed;
        }

        #endregion Initialization

        #region Constructors

        /// <summary>
        /// Does no work of its own. It is used directly by None and is the first link of every
        /// other constructor chain.
        /// </summary>
        private RadTaskDialogIcon() { }

        /// <summary>
        /// This constructor does not call UpdateVisibility itself. It relies on the change of
        /// ImageProperty being handled in OnPropertyChanged.
        /// </summary>
        public RadTaskDialogIcon(Bitmap image)
            : this()
        {
            this.Image = image;
        }

        /// <summary>
        /// Chains through the public bitmap constructor so image and visibility handling are
        /// identical to a custom bitmap, then records the preset type and the standard flag.
        /// </summary>
        private RadTaskDialogIcon(Bitmap image, RadTaskDialogIconType iconType, bool isStandardIcon)
            : this(image)
        {
            this.iconType = iconType;
            this.isStandardIcon = isStandardIcon;
        }

        /// <summary>
        /// As with the bitmap constructor, visibility is updated through the change of
        /// SvgImageProperty in OnPropertyChanged rather than by a direct call here.
        /// </summary>
        public RadTaskDialogIcon(RadSvgImage svgImage)
            : this()
        {
            this.SvgImage = svgImage;
        }

        /// <summary>
        /// SVG counterpart of the private bitmap preset constructor: it chains through the public
        /// SVG constructor, then stores the type and the flag.
        /// </summary>
        private RadTaskDialogIcon(RadSvgImage svgImage, RadTaskDialogIconType iconType, bool isStandardIcon)
            : this(svgImage)
        {
            this.iconType = iconType;
            this.isStandardIcon = isStandardIcon;
        }

        /// <summary>
        /// The icon is stored in a field, not through the Image property, so no property change
        /// fires. That is why UpdateVisibility is called explicitly below.
        /// </summary>
        public RadTaskDialogIcon(Icon icon)
            : this()
        {
            this.icon = icon;
            // In bitmap mode, this call reads the overridden Image getter, which converts the icon
            // to a bitmap here at construction time rather than later at paint time.
            this.UpdateVisibility();
        }

        /// <summary>
        /// Wraps the native handle in an Icon object, then follows the same path as the Icon
        /// constructor.
        /// </summary>
        public RadTaskDialogIcon(IntPtr iconHandle)
            : this()
        {
            this.icon = Icon.FromHandle(iconHandle);
            this.UpdateVisibility();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gives the handle of the Win32 icon. For elements created from a bitmap, an SVG or None,
        /// icon is null, so the result is IntPtr.Zero.
        /// </summary>
        public IntPtr IconHandle
        {
            get
            {
                if (this.icon == null)
                {
                    return IntPtr.Zero;
                }

                return this.icon.Handle;
            }
        }

        /// <summary>
        /// Get or set the image.
        /// </summary>
        [DefaultValue(null)]
        [RadDescription("Image", typeof(VisualElement))]
        public override Image Image
        {
            // A Win32 icon wins over the base image. The icon is converted once on the first read,
            // and later calls return the same bitmap.
            get
            {
                // Precedence: while an icon is present, a bitmap later assigned through the setter
                // goes to base.Image but is not returned by this getter.
                if (icon != null)
                {
                    if (this.iconImage == null)
                    {
                        this.iconImage = icon.ToBitmap();
                    }
                    return this.iconImage;
                }
                // No icon: falls back to whatever bitmap the base element holds, which may be
                // null.
                return base.Image;
            }
            set
            {
                // Writes only the base image. The icon field and its cached bitmap are left as
                // they are.
                base.Image = value;
            }
        }

        /// <summary>
        /// Get or set the icon type.
        /// </summary>
        [DefaultValue(null)]
        [RadDescription("Image", typeof(VisualElement))]
        public RadTaskDialogIconType? IconType
        {
            get
            {
                return this.iconType;
            }
            // Changing the type updates only the stored value; the picture and the visibility are
            // not touched.
            set
            {
                this.iconType = value;
            }
        }

        #endregion Properties

        #region Overrides

        /// <summary>
        /// Keeps visibility in step with the picture for the bitmap and SVG constructors and for
        /// later assignments to Image or SvgImage.
        /// </summary>
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            // The base handling runs first, so the rest of the element processes the change before
            // visibility is recomputed.
            base.OnPropertyChanged(e);

            // A new SVG matters mainly in SVG draw mode, where it alone decides visibility.
            if (e.Property == RadTaskDialogIcon.SvgImageProperty)
            {
                this.UpdateVisibility();
            }

            // A new bitmap matters in bitmap mode. Setting it to null collapses the element unless
            // an icon is still present.
            if (e.Property == RadTaskDialogIcon.ImageProperty)
            {
                this.UpdateVisibility();
            }
        }

        #endregion Overrides

        /// <summary>
        /// Decides visibility from the current picture. In SVG draw mode the element is visible
        /// only when it has an SVG image, while in bitmap mode it needs either a base image or
        /// a Win32 icon; with neither it collapses, so an empty icon takes no space in the dialog.
        /// </summary>
        private void UpdateVisibility()
        {
            // The initial value is only a placeholder, since both branches below assign a value.
            ElementVisibility visibility = ElementVisibility.Collapsed;
            // In SVG mode, bitmaps and icons are ignored: an element built only from an icon
            // collapses here.
            if (this.ImageDrawType == ImageDrawType.Svg)
            {
                visibility = this.SvgImage != null ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            }
            else
            {
                // This reads the overridden getter, so for an icon element it returns the cached
                // bitmap and creates it on the first read.
                if (this.Image != null || this.icon != null)
                {
                    visibility = ElementVisibility.Visible;
                }
                else
                {
                    visibility = ElementVisibility.Collapsed;
                }
            }

            // A single assignment at the end, so the element's visibility changes once per call
            // whatever branch was taken.
            this.Visibility = visibility;
        }

        /// <summary>
        /// Returns the resource whose name ends in 16x16 for the given value. For example,
        /// WhiteStop yields White_Stop16x16. It covers the same thirty values, Flat, Gradient and
        /// White with ten pictures each, as GetLargeImage and GetSvgImage.
        /// </summary>
        public static Bitmap GetSmallImage(RadTaskDialogIconImage icon)
        {
            Bitmap bmp = null;
            // There is no default case: a value not listed leaves bmp null, and the method returns
            // null rather than throwing.
            switch (icon)
            {
                case RadTaskDialogIconImage.FlatInformation:
                    bmp = Resources.Flat_Information16x16;
                    break;
                case RadTaskDialogIconImage.FlatWarning:
                    bmp = Resources.Flat_Warning16x16;
                    break;
                case RadTaskDialogIconImage.FlatStop:
                    bmp = Resources.Flat_Stop16x16;
                    break;
                case RadTaskDialogIconImage.FlatError:
                    bmp = Resources.Flat_Error16x16;
                    break;
                case RadTaskDialogIconImage.FlatNoEntry:
                    bmp = Resources.Flat_No_Entry16x16;
                    break;
                case RadTaskDialogIconImage.FlatShield:
                    bmp = Resources.Flat_Shield16x16;
                    break;
                case RadTaskDialogIconImage.FlatShieldError:
                    bmp = Resources.Flat_Shield_Error16x16;
                    break;
                case RadTaskDialogIconImage.FlatShieldQuestion:
                    bmp = Resources.Flat_Shield_Question16x16;
                    break;
                case RadTaskDialogIconImage.FlatShieldSuccess:
                    bmp = Resources.Flat_Shield_Success16x16;
                    break;
                case RadTaskDialogIconImage.FlatShieldWarning:
                    bmp = Resources.Flat_Shield_Warning16x16;
                    break;
                case RadTaskDialogIconImage.GradientInformation:
                    bmp = Resources.Gradient_Information16x16;
                    break;
                case RadTaskDialogIconImage.GradientWarning:
                    bmp = Resources.Gradient_Warning16x16;
                    break;
                case RadTaskDialogIconImage.GradientStop:
                    bmp = Resources.Gradient_Stop16x16;
                    break;
                case RadTaskDialogIconImage.GradientError:
                    bmp = Resources.Gradient_Error16x16;
                    break;
                case RadTaskDialogIconImage.GradientNoEntry:
                    bmp = Resources.Gradient_No_Entry16x16;
                    break;
                case RadTaskDialogIconImage.GradientShield:
                    bmp = Resources.Gradient_Shield16x16;
                    break;
                case RadTaskDialogIconImage.GradientShieldError:
                    bmp = Resources.Gradient_Shield_Error16x16;
                    break;
                case RadTaskDialogIconImage.GradientShieldQuestion:
                    bmp = Resources.Gradient_Shield_Question16x16;
                    break;
                case RadTaskDialogIconImage.GradientShieldSuccess:
                    bmp = Resources.Gradient_Shield_Success16x16;
                    break;
                case RadTaskDialogIconImage.GradientShieldWarning:
                    bmp = Resources.Gradient_Shield_Warning16x16;
                    break;
                case RadTaskDialogIconImage.WhiteInformation:
                    bmp = Resources.White_Information16x16;
                    break;
                case RadTaskDialogIconImage.WhiteWarning:
                    bmp = Resources.White_Warning16x16;
                    break;
                case RadTaskDialogIconImage.WhiteStop:
                    bmp = Resources.White_Stop16x16;
                    break;
                case RadTaskDialogIconImage.WhiteError:
                    bmp = Resources.White_Error16x16;
                    break;
                case RadTaskDialogIconImage.WhiteNoEntry:
                    bmp = Resources.White_No_Entry16x16;
                    break;
                case RadTaskDialogIconImage.WhiteShield:
                    bmp = Resources.White_Shield16x16;
                    break;
                case RadTaskDialogIconImage.WhiteShieldError:
                    bmp = Resources.White_Shield_Error16x16;
                    break;
                case RadTaskDialogIconImage.WhiteShieldQuestion:
                    bmp = Resources.White_Shield_Question16x16;
                    break;
                case RadTaskDialogIconImage.WhiteShieldSuccess:
                    bmp = Resources.White_Shield_Success16x16;
                    break;
                case RadTaskDialogIconImage.WhiteShieldWarning:
                    bmp = Resources.White_Shield_Warning16x16;
                    break;
            }

            return bmp;
        }
        /// <summary>
        /// Large counterpart of GetSmallImage: the same thirty values mapped to resources whose
        /// names end in 26x26. The bitmap-mode presets take their pictures from here; for example,
        /// FlatShieldWarning yields Flat_Shield_Warning26x26.
        /// </summary>
        public static Bitmap GetLargeImage(RadTaskDialogIconImage icon)
        {
            Bitmap bmp = null;
            // As in GetSmallImage, an unlisted value falls through every case, and the method
            // returns null.
            switch (icon)
            {
                case RadTaskDialogIconImage.FlatInformation:
                    bmp = Resources.Flat_Information26x26;
                    break;
                case RadTaskDialogIconImage.FlatWarning:
                    bmp = Resources.Flat_Warning26x26;
                    break;
                case RadTaskDialogIconImage.FlatStop:
                    bmp = Resources.Flat_Stop26x26;
                    break;
                case RadTaskDialogIconImage.FlatError:
                    bmp = Resources.Flat_Error26x26;
                    break;
                case RadTaskDialogIconImage.FlatNoEntry:
                    bmp = Resources.Flat_No_Entry26x26;
                    break;
                case RadTaskDialogIconImage.FlatShield:
                    bmp = Resources.Flat_Shield26x26;
                    break;
                case RadTaskDialogIconImage.FlatShieldError:
                    bmp = Resources.Flat_Shield_Error26x26;
                    break;
                case RadTaskDialogIconImage.FlatShieldQuestion:
                    bmp = Resources.Flat_Shield_Question26x26;
                    break;
                case RadTaskDialogIconImage.FlatShieldSuccess:
                    bmp = Resources.Flat_Shield_Success26x26;
                    break;
                case RadTaskDialogIconImage.FlatShieldWarning:
                    bmp = Resources.Flat_Shield_Warning26x26;
                    break;
                case RadTaskDialogIconImage.GradientInformation:
                    bmp = Resources.Gradient_Information26x26;
                    break;
                case RadTaskDialogIconImage.GradientWarning:
                    bmp = Resources.Gradient_Warning26x26;
                    break;
                case RadTaskDialogIconImage.GradientStop:
                    bmp = Resources.Gradient_Stop26x26;
                    break;
                case RadTaskDialogIconImage.GradientError:
                    bmp = Resources.Gradient_Error26x26;
                    break;
                case RadTaskDialogIconImage.GradientNoEntry:
                    bmp = Resources.Gradient_No_Entry26x26;
                    break;
                case RadTaskDialogIconImage.GradientShield:
                    bmp = Resources.Gradient_Shield26x26;
                    break;
                case RadTaskDialogIconImage.GradientShieldError:
                    bmp = Resources.Gradient_Shield_Error26x26;
                    break;
                case RadTaskDialogIconImage.GradientShieldQuestion:
                    bmp = Resources.Gradient_Shield_Question26x26;
                    break;
                case RadTaskDialogIconImage.GradientShieldSuccess:
                    bmp = Resources.Gradient_Shield_Success26x26;
                    break;
                case RadTaskDialogIconImage.GradientShieldWarning:
                    bmp = Resources.Gradient_Shield_Warning26x26;
                    break;
                case RadTaskDialogIconImage.WhiteInformation:
                    bmp = Resources.White_Information26x26;
                    break;
                case RadTaskDialogIconImage.WhiteWarning:
                    bmp = Resources.White_Warning26x26;
                    break;
                case RadTaskDialogIconImage.WhiteStop:
                    bmp = Resources.White_Stop26x26;
                    break;
                case RadTaskDialogIconImage.WhiteError:
                    bmp = Resources.White_Error26x26;
                    break;
                case RadTaskDialogIconImage.WhiteNoEntry:
                    bmp = Resources.White_No_Entry26x26;
                    break;
                case RadTaskDialogIconImage.WhiteShield:
                    bmp = Resources.White_Shield26x26;
                    break;
                case RadTaskDialogIconImage.WhiteShieldError:
                    bmp = Resources.White_Shield_Error26x26;
                    break;
                case RadTaskDialogIconImage.WhiteShieldQuestion:
                    bmp = Resources.White_Shield_Question26x26;
                    break;
                case RadTaskDialogIconImage.WhiteShieldSuccess:
                    bmp = Resources.White_Shield_Success26x26;
                    break;
                case RadTaskDialogIconImage.WhiteShieldWarning:
                    bmp = Resources.White_Shield_Warning26x26;
                    break;
            }

            return bmp;
        }

        /// <summary>
        /// Parses the SVG resource for the given value into a new image object on each call. The
        /// size is optional: the presets pass 26x26, and omitting it keeps the size that comes from
        /// parsing.
        /// </summary>
        public static RadSvgImage GetSvgImage(RadTaskDialogIconImage icon, System.Nullable<Size> size = null)
        {
            // Raw SVG bytes of the selected resource. They are handed straight to the parser and
            // never inspected here.
            byte[] res = null;
            switch (icon)
            {
                case RadTaskDialogIconImage.FlatInformation:
                    res = Resources.Flat_Information_Svg;
                    break;
                case RadTaskDialogIconImage.FlatWarning:
                    res = Resources.Flat_Warning_Svg;
                    break;
                case RadTaskDialogIconImage.FlatStop:
                    res = Resources.Flat_Stop_Svg;
                    break;
                case RadTaskDialogIconImage.FlatError:
                    res = Resources.Flat_Error_Svg;
                    break;
                case RadTaskDialogIconImage.FlatNoEntry:
                    res = Resources.Flat_No_Entry_Svg;
                    break;
                case RadTaskDialogIconImage.FlatShield:
                    res = Resources.Flat_Shield_Svg;
                    break;
                case RadTaskDialogIconImage.FlatShieldError:
                    res = Resources.Flat_Shield_Error_Svg;
                    break;
                case RadTaskDialogIconImage.FlatShieldQuestion:
                    res = Resources.Flat_Shield_Question_Svg;
                    break;
                case RadTaskDialogIconImage.FlatShieldSuccess:
                    res = Resources.Flat_Shield_Success_Svg;
                    break;
                case RadTaskDialogIconImage.FlatShieldWarning:
                    res = Resources.Flat_Shield_Warning_Svg;
                    break;
                case RadTaskDialogIconImage.GradientInformation:
                    res = Resources.Gradient_Information_Svg;
                    break;
                case RadTaskDialogIconImage.GradientWarning:
                    res = Resources.Gradient_Warning_Svg;
                    break;
                case RadTaskDialogIconImage.GradientStop:
                    res = Resources.Gradient_Stop_Svg;
                    break;
                case RadTaskDialogIconImage.GradientError:
                    res = Resources.Gradient_Error_Svg;
                    break;
                case RadTaskDialogIconImage.GradientNoEntry:
                    res = Resources.Gradient_No_Entry_Svg;
                    break;
                case RadTaskDialogIconImage.GradientShield:
                    res = Resources.Gradient_Shield_Svg;
                    break;
                case RadTaskDialogIconImage.GradientShieldError:
                    res = Resources.Gradient_Shield_Error_Svg;
                    break;
                case RadTaskDialogIconImage.GradientShieldQuestion:
                    res = Resources.Gradient_Shield_Question_Svg;
                    break;
                case RadTaskDialogIconImage.GradientShieldSuccess:
                    res = Resources.Gradient_Shield_Success_Svg;
                    break;
                case RadTaskDialogIconImage.GradientShieldWarning:
                    res = Resources.Gradient_Shield_Warning_Svg;
                    break;
                case RadTaskDialogIconImage.WhiteInformation:
                    res = Resources.White_Information_Svg;
                    break;
                case RadTaskDialogIconImage.WhiteWarning:
                    res = Resources.White_Warning_Svg;
                    break;
                case RadTaskDialogIconImage.WhiteStop:
                    res = Resources.White_Stop_Svg;
                    break;
                case RadTaskDialogIconImage.WhiteError:
                    res = Resources.White_Error_Svg;
                    break;
                case RadTaskDialogIconImage.WhiteNoEntry:
                    res = Resources.White_No_Entry_Svg;
                    break;
                case RadTaskDialogIconImage.WhiteShield:
                    res = Resources.White_Shield_Svg;
                    break;
                case RadTaskDialogIconImage.WhiteShieldError:
                    res = Resources.White_Shield_Error_Svg;
                    break;
                case RadTaskDialogIconImage.WhiteShieldQuestion:
                    res = Resources.White_Shield_Question_Svg;
                    break;
                case RadTaskDialogIconImage.WhiteShieldSuccess:
                    res = Resources.White_Shield_Success_Svg;
                    break;
                case RadTaskDialogIconImage.WhiteShieldWarning:
                    res = Resources.White_Shield_Warning_Svg;
                    break;
                // An unlisted value returns null before parsing, so FromByteArray is never called
                // with the null res.
                default:
                    return null;
            }

            // Each call produces a separate image object, so resizing one result does not affect
            // another.
            RadSvgImage img = RadSvgImage.FromByteArray(res);
            // With the presets' 26x26 argument, the parsed image is resized to 26x26. With no
            // argument, this step is skipped.
            if (size.HasValue)
            {
                img.Size = size.Value;
            }
            return img;
        }
    }
}
