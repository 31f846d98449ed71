// Stands in for the flyout, overlay and watermark overlay managers of Telerik UI for WinForms (they derive from the
// fragments' BaseSplashManager and drive its screens, so they are compiled with the fragments library).
using System.Windows.Forms;

namespace Telerik.WinControls.UI.SplashScreen
{
    /// <summary>Tracks the flyout whose content exists; only one flyout is active at a time.</summary>
    public partial class RadFlyoutManager : BaseSplashManager
    {
        private static Control activeContent;

        public static event ContentCreatedEventHandler ContentCreated;
        public static event FlyoutClosedEventHandler FlyoutClosed;

        public static bool IsActive { get { return activeContent != null; } }

        internal static void OnContentCreated(Control content)
        {
            activeContent = content;
            ContentCreatedEventHandler handler = ContentCreated;
            if (handler != null) { handler(new ContentCreatedEventArgs(content)); }
        }

        internal static void OnFlyoutClosed(Control content)
        {
            activeContent = null;
            FlyoutClosedEventHandler handler = FlyoutClosed;
            if (handler != null) { handler(new FlyoutClosedEventArgs()); }
        }
    }

    public partial class RadOverlayManager : BaseSplashManager
    {
        public static bool IsActive { get; internal set; }
    }

    /// <summary>Shows the permanent watermark overlay over a form.</summary>
    internal class WatermarkOverlayManager : BaseSplashManager
    {
        private static WatermarkOverlayScreen screen;

        public static bool IsActive { get { return screen != null; } }

        public static void Show(Form form)
        {
            WatermarkOverlayScreen newScreen = new WatermarkOverlayScreen();
            newScreen.Show(form);
            screen = newScreen;
            form.FormClosed += (s, e) => screen = null;
        }
    }
}
