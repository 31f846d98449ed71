/*
 * Provides two transparent buttons for the watermark UI: a rounded push button and a red-on-hover
 * close button. BaseWatermarkButton hosts a single LightVisualButtonElement. Clicking it closes
 * the watermark flyout if one is active. CreateChildItems applies the subclass's default styles
 * and then the light theme, so every button starts in light mode. ApplyTheme can later be called
 * with the other mode; it resets the state-specific overrides it owns before setting new ones.
 * Suspend/ResumeApplyOfThemeSettings brackets each batch of overrides so they are applied
 * together.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.UI.Properties;

namespace Telerik.WinControls.UI.SplashScreen
{
	public abstract class BaseWatermarkButton : RadControl, IWatermarkControl
	{
		private LightVisualButtonElement buttonElement;

        /// <summary>
        /// Initializes a new instance of the BaseWatermarkButton class.
        /// </summary>
        public BaseWatermarkButton()
		{
            this.BackColor = Color.Transparent;
        }

		protected override void CreateChildItems(RadElement parent)
		{
            this.buttonElement = new LightVisualButtonElement();
            this.buttonElement.Click += Button_Click;
            // Order matters: the defaults must be set first, because ApplyTheme overrides only the
            // colors or images on top of them.
            this.SetButtonDefaultStyles();
            this.ApplyTheme(WatermarkThemeMode.Light);
			parent.Children.Add(this.buttonElement);
		}

		protected abstract void SetButtonDefaultStyles();

        public LightVisualButtonElement ButtonElement
		{
            get
			{
                return this.buttonElement;
			}
		}

		/// <summary>
		/// Any click on any of these buttons dismisses an active flyout; the check avoids calling
		/// Close when nothing is showing.
		/// </summary>
		private void Button_Click(object sender, System.EventArgs e)
		{
			if(WatermarkFlyoutManager.IsActive)
			{
				WatermarkFlyoutManager.Close();
			}
		}

		/// <summary>
		/// BackColor stays out of designer serialization, so the Transparent value from the
		/// constructor is not persisted.
		/// </summary>
		protected override bool ShouldSerializeProperty(RadProperty property)
		{
            if (property == VisualElement.BackColorProperty)
            {
                return false;
            }

            return base.ShouldSerializeProperty(property);
        }

		/// <summary>
		/// Keeps the control's Text and the element's Text in step, because the element is what
		/// draws the caption.
		/// </summary>
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
                this.buttonElement.Text = value;
            }
        }

        public abstract void ApplyTheme(WatermarkThemeMode mode);
    }

    public class WatermarkButton : BaseWatermarkButton
    {
        /// <summary>
        /// Draws a 4 pixel rounded button with a vertical (90 degree) border gradient. The border
        /// is linear at rest and on hover, and becomes solid while pressed.
        /// </summary>
        protected override void SetButtonDefaultStyles()
        {
            this.ButtonElement.Font = new Font("Segoe UI", 12);
            this.ButtonElement.Shape = new RoundRectShape(4);
            this.ButtonElement.SmoothingMode = SmoothingMode.HighQuality;
            this.ButtonElement.DrawFill = true;
            this.ButtonElement.GradientStyle = GradientStyles.Solid;
            this.ButtonElement.DrawBorder = true;
            this.ButtonElement.BorderGradientAngle = 90;

            this.ButtonElement.SuspendApplyOfThemeSettings();
            this.ButtonElement.SetThemeValueOverride(LightVisualElement.BorderGradientStyleProperty, GradientStyles.Linear, "");
            this.ButtonElement.SetThemeValueOverride(LightVisualElement.BorderGradientStyleProperty, GradientStyles.Linear, "MouseOver");
            this.ButtonElement.SetThemeValueOverride(LightVisualElement.BorderGradientStyleProperty, GradientStyles.Solid, "MouseDown");
            this.ButtonElement.ResumeApplyOfThemeSettings();
        }

        /// <summary>
        /// Clears all three BackColor state overrides first, so switching modes replaces the
        /// earlier colors instead of stacking on them. In light mode the bottom border color is 209
        /// against 236 on the other sides; in dark mode it is 63 against 54. This gives a slight
        /// bottom edge in both modes.
        /// </summary>
        public override void ApplyTheme(WatermarkThemeMode mode)
        {
            this.ButtonElement.SuspendApplyOfThemeSettings();
            this.ButtonElement.ResetThemeValueOverride(VisualElement.BackColorProperty, "");
            this.ButtonElement.ResetThemeValueOverride(VisualElement.BackColorProperty, "MouseOver");
            this.ButtonElement.ResetThemeValueOverride(VisualElement.BackColorProperty, "MouseDown");

            if (mode == WatermarkThemeMode.Light)
            {
                // Default 
                this.ButtonElement.ForeColor = Color.FromArgb(26, 26, 26);
                this.ButtonElement.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(253, 253, 253), "");
                this.ButtonElement.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(249, 249, 249), "MouseOver");
                this.ButtonElement.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(250, 250, 250), "MouseDown");

                this.ButtonElement.BorderColor = Color.FromArgb(236, 236, 236);
                this.ButtonElement.BorderColor2 = Color.FromArgb(236, 236, 236);
                this.ButtonElement.BorderColor3 = Color.FromArgb(236, 236, 236);
                this.ButtonElement.BorderColor4 = Color.FromArgb(209, 209, 209);
            }
            else
            {
                // Default 
                this.ButtonElement.ForeColor = Color.White;
                this.ButtonElement.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(42, 42, 42), "");
                this.ButtonElement.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(47, 47, 47), "MouseOver");
                this.ButtonElement.SetThemeValueOverride(VisualElement.BackColorProperty, Color.FromArgb(35, 35, 35), "MouseDown");

                this.ButtonElement.BorderColor = Color.FromArgb(54, 54, 54);
                this.ButtonElement.BorderColor2 = Color.FromArgb(54, 54, 54);
                this.ButtonElement.BorderColor3 = Color.FromArgb(54, 54, 54);
                this.ButtonElement.BorderColor4 = Color.FromArgb(63, 63, 63);
            }

            this.ButtonElement.ResumeApplyOfThemeSettings();
        }
    }

    /// <summary>
    /// Shows no fill at rest and a red fill with a white icon and text on hover and press; only the
    /// resting icon depends on the theme.
    /// </summary>
    public class WatermarkFormCloseButton : BaseWatermarkButton
    {
        /// <summary>
        /// These are field initializers, which C# runs before any base constructor, so both images
        /// exist by the time the inherited setup calls SetButtonDefaultStyles and ApplyTheme.
        /// </summary>
        private RadSvgImage closeBlack = RadSvgImage.FromByteArray(Resources.close_black_segoe_fluent_icons_svg);
        private RadSvgImage closeWhite = RadSvgImage.FromByteArray(Resources.close_white_segoe_fluent_icons_svg);

        protected override void SetButtonDefaultStyles()
        {
            this.ButtonElement.DrawBorder = false;
            this.ButtonElement.GradientStyle = GradientStyles.Solid;
            this.ButtonElement.SmoothingMode = SmoothingMode.None;
            this.ButtonElement.SuspendApplyOfThemeSettings();

            // Hover
            this.ButtonElement.SetThemeValueOverride(LightVisualElement.SvgImageProperty, this.closeWhite, "MouseOver");
            this.ButtonElement.SetThemeValueOverride(LightVisualElement.SvgImageProperty, this.closeWhite, "MouseDown");

            // Default 
            this.ButtonElement.BackColor = Color.FromArgb(196, 43, 28);
            
            this.ButtonElement.SetThemeValueOverride(LightVisualElement.DrawFillProperty, false, "");
            this.ButtonElement.SetThemeValueOverride(LightVisualElement.DrawFillProperty, true, "MouseOver");
            this.ButtonElement.SetThemeValueOverride(LightVisualElement.DrawFillProperty, true, "MouseDown");

            this.ButtonElement.SetThemeValueOverride(VisualElement.ForeColorProperty, Color.FromArgb(26, 26, 26), "");
            this.ButtonElement.SetThemeValueOverride(VisualElement.ForeColorProperty, Color.White, "MouseOver");
            this.ButtonElement.SetThemeValueOverride(VisualElement.ForeColorProperty, Color.White, "MouseDown");

            this.ButtonElement.ResumeApplyOfThemeSettings();
        }

        /// <summary>
        /// Only the resting ("") image changes with the mode: black on light, white on dark. The
        /// hover and pressed states keep the white icon set in SetButtonDefaultStyles.
        /// </summary>
        public override void ApplyTheme(WatermarkThemeMode mode)
        {
            this.ButtonElement.SuspendApplyOfThemeSettings();
            this.ButtonElement.ResetThemeValueOverride(LightVisualElement.SvgImageProperty, "");

            if (mode == WatermarkThemeMode.Light)
            {
                this.ButtonElement.SetThemeValueOverride(LightVisualElement.SvgImageProperty, this.closeBlack, "");
            }
            else
            {
                this.ButtonElement.SetThemeValueOverride(LightVisualElement.SvgImageProperty, this.closeWhite, "");
            }
            this.ButtonElement.ResumeApplyOfThemeSettings();
        }
    }
}
