/*
 * Wraps one LightVisualElement that draws wrapped, left-aligned text with an optional SVG image
 * before it. Text, SvgImage, TextAlignment and Font are passed straight through to that element,
 * so it, not the control, holds those values. Turning AutoSize on lets the height follow the
 * content while the width still stretches. ApplyTheme switches the text color between black and
 * white, and neither color is serialized by the designer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.SplashScreen
{
	public class WatermarkLabel : RadControl, IWatermarkControl
    {
        private LightVisualElement labelElement;

        /// <summary>
        /// Initializes a new instance of the WatermarkLabel class.
        /// </summary>
        public WatermarkLabel()
        {
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.Black;
            // Small vertical margins and 12 pixel horizontal margins; the license control
            // overrides the vertical part.
            this.Margin = new Padding(12, 3, 12, 3);
            this.Text = "Default label text";
		}

		public LightVisualElement LabelElement
		{
			get
            {
                return this.labelElement;
			}
		}

        protected override void CreateChildItems(RadElement parent)
		{
			this.labelElement = this.CreateLabelElement();
			parent.Children.Add(this.labelElement);
		}

		/// <summary>
		/// Virtual, so a derived label can supply a different element. The default is 12 pt Segoe
		/// UI with word wrap, so long text breaks into lines instead of being clipped.
		/// </summary>
		protected virtual LightVisualElement CreateLabelElement()
		{
			LightVisualElement element = new LightVisualElement();
			element.Font = new Font("Segoe UI", 12);
			element.TextImageRelation = TextImageRelation.ImageBeforeText;
			element.TextAlignment = ContentAlignment.MiddleLeft;
            element.ImageAlignment = ContentAlignment.MiddleLeft;
            element.TextWrap = true;
			return element;
		}

        public void ApplyTheme(WatermarkThemeMode mode)
        {
            if (mode == WatermarkThemeMode.Light)
            {
                this.ForeColor = Color.Black;
            }
            else
            {
                this.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Hidden from designer serialization; the text is expected to be set in code at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.labelElement.Text = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadSvgImage SvgImage
        {
            get
            {
                return this.labelElement.SvgImage;
            }
            set
            {
                this.labelElement.SvgImage = value;
            }
        }

        public ContentAlignment TextAlignment
        {
            get
            {
                return this.labelElement.TextAlignment;
            }
            set
			{
                this.labelElement.TextAlignment = value;
			}
        }

        /// <summary>
        /// Both the getter and the setter go to the element, so the control's base Font is never
        /// updated here.
        /// </summary>
        public override Font Font
        {
            get
            {
                return this.labelElement.Font;
            }
            set
            {
                this.labelElement.Font = value;
            }
        }

        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                // Returns early when the value is unchanged, so the stretch defaults are not
                // reapplied without need.
                if (this.AutoSize == value)
                {
                    return;
                }

                base.AutoSize = value;
                this.ProcessAutoSizeChanged(value);
            }
        }

        /// <summary>
        /// With AutoSize on, the root stretches only horizontally, so the height comes from the
        /// wrapped text. With it off, the root fills both directions. The result is saved as the
        /// default stretch mode.
        /// </summary>
        protected override void ProcessAutoSizeChanged(bool value)
        {
            if (value)
            {
                this.RootElement.StretchHorizontally = true;
                this.RootElement.StretchVertically = false;
            }
            else
            {
                this.RootElement.StretchHorizontally = true;
                this.RootElement.StretchVertically = true;
            }

            this.RootElement.SaveCurrentStretchModeAsDefault();
        }

        /// <summary>
        /// Both colors are kept out of designer code; they come from the constructor and ApplyTheme
        /// instead.
        /// </summary>
        protected override bool ShouldSerializeProperty(RadProperty property)
        {
            if ((property == VisualElement.BackColorProperty) ||
                (property == VisualElement.ForeColorProperty))
            {
                return false;
            }

            return base.ShouldSerializeProperty(property);
        }
    }
}
