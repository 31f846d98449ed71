/*
 * Configures the next and previous buttons used by navigation elements. Each is an icon-font
 * button that does not stretch, cannot take focus, draws above the content and reports mouse input
 * to its parent. It adds a Vertical property that is themed through a dedicated state manager
 * factory.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

using Telerik.WinControls.Layouts;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Themes;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Themes.Design;
using Telerik.WinControls.Design;

namespace Telerik.WinControls.UI.Navigation
{
    /// <summary>
    /// Represents a navigation control button (next/previous)
    /// </summary>    
    public class NavigationButtonElement : LightVisualButtonElement
    {
        /// <summary>
        /// Registered in the static constructor with a default of false. Changes invalidate layout,
        /// display and theme. BaseNavigationElement.OnOrientationChanged sets it on both buttons.
        /// </summary>
        public static RadProperty VerticalProperty;

        static NavigationButtonElement()
        {
            VerticalProperty = RadProperty.Register(
                "Vertical", typeof(bool), typeof(NavigationButtonElement), new RadElementPropertyMetadata(
                  false, ElementPropertyOptions.InvalidatesLayout | ElementPropertyOptions.AffectsDisplay | ElementPropertyOptions.AffectsTheme));


            // Registers NavigationButtonStateManagerFactory for this type once, when the class is
            // first used.
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new NavigationButtonStateManagerFactory(), typeof(NavigationButtonElement));
        }
        #region Initialization

        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.Alignment = ContentAlignment.MiddleCenter;

            this.CheckDrawBorderOnMeasure = true;
            this.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.Padding = new Padding(0, 3, 0, 2);
            this.Margin = new Padding(4);
            this.NotifyParentOnMouseInput = true;
            this.CanFocus = false;

            this.StretchHorizontally = false;
            this.StretchVertically = false;

            this.ForeColor = Color.FromArgb(49, 49, 49);

            // ZIndex 2 places the button above the content element, which BaseNavigationElement
            // gives ZIndex 1.
            this.ZIndex = 2;

            // The font family comes from the theme service's custom icon font, at size 13 to match
            // CustomFontSize.
            FontFamily fontFamily = ThemeResolutionService.GetCustomFont(ThemeResolutionService.WebComponentsIconsFontName);
            this.CustomFont = ThemeResolutionService.WebComponentsIconsFontName;
            this.CustomFontSize = 13;
            this.Font = new Font(fontFamily, 13);
        }

        #endregion

        #region Properties
        
        public bool Vertical
        {
            get { return (bool)this.GetValue(VerticalProperty); }
            set { this.SetValue(VerticalProperty, value); }
        }

        #endregion
    }
}
