using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.SplashScreen
{
    /// <summary>
    /// Represents the delegate for the ContentCreated event.
    /// </summary>
    /// <param name="e"></param>
    public delegate void ContentCreatedEventHandler(ContentCreatedEventArgs e);

    /// <summary>
    /// Represents the delegate for the FlyoutClosed event.
    /// </summary>
    /// <param name="e"></param>
    public delegate void FlyoutClosedEventHandler(FlyoutClosedEventArgs e);

    /// <summary>
    /// Represents the delegate for the SplashForm events.
    /// </summary>
    /// <param name="e"></param>
    public delegate void SplashFormEventHandler(SplashFormEventArgs e);

    /// <summary>
    /// Describes the type of the animation applied when the splash screen is closed.
    /// </summary>
    [Flags]
    public enum SplashAnimationType
    {
        /// <summary>
        /// No animation.
        /// </summary>
        None,
        /// <summary>
        /// Fade animation.
        /// </summary>
        Fade,
        /// <summary>
        /// Slide animation.
        /// </summary>
        Slide,
    }

    /// <summary>
    /// Describes the state of the progress indicator.
    /// </summary>
    public enum SplashScreenProgressIndicatorState
    {
        /// <summary>
        /// Determinate mode.
        /// </summary>
        Determinate,
        /// <summary>
        /// Indeterminate mode.
        /// </summary>
        Indeterminate,
        /// <summary>
        /// Do not show progress indicator.
        /// </summary>
        None,
    }

    /// <summary>
    /// Describes the initial splash screen position.
    /// </summary>
    public enum SplashStartPosition
    {
        /// <summary>
        /// The splash screen should be positioned manually.
        /// </summary>
        Manual,
        /// <summary>
        /// The splash screen should start mid screen.
        /// </summary>
        CenterScreen,
    }

    /// <summary>
    /// Represents the application watermark.
    /// </summary>
    public interface IWatermarkBanner
    {
        /// <summary>
        /// Raised when the help button is clicked.
        /// </summary>
        void HelpRequested();

        /// <summary>
        /// Raised when the close button is clicked.
        /// </summary>
        void Close();
    }

    /// <summary>
    /// Represents the watermark child.
    /// </summary>
    public interface IWatermarkControl
    {
        /// <summary>
        /// Applies the theme to the current splash screen watermark.
        /// </summary>
        /// <param name="mode">Light or Dark</param>
        void ApplyTheme(WatermarkThemeMode mode);
    }

    /// <summary>
    /// Describes the splash screen Watermark theme mode.
    /// </summary>
    public enum WatermarkThemeMode
    {
        /// <summary>
        /// Set the light theme mode.
        /// </summary>
        Light,
        /// <summary>
        /// Set the dark theme mode.
        /// </summary>
        Dark,
    };
}
