using System.Windows.Forms;

namespace Telerik.WinControls.UI.SplashScreen
{
    /// <summary>
    /// WinForms direct UI splash screen and overlay manager
    /// </summary>
    public abstract class BaseSplashManager
    {
        #region Properties

        /// <summary>
        /// Raised when a splash or overlay form is loaded
        /// </summary>
        public static event SplashFormEventHandler FormLoad;

        /// <summary>
        /// The events are static, so each subscriber receives them for every splash and overlay
        /// form. Handlers run on the thread that raises them.
        /// </summary>
        internal static void OnFormLoad(Form form)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the check and the call cannot leave it null.
            SplashFormEventHandler handler = BaseSplashManager.FormLoad;
            if (handler != null)
            {
                handler(new SplashFormEventArgs(form));
            }
        }

        /// <summary>
        /// Raised when a splash or overlay form is shown
        /// </summary>
        public static event SplashFormEventHandler FormShown;

        internal static void OnFormShown(Form form)
        {
            SplashFormEventHandler handler = BaseSplashManager.FormShown;
            if (handler != null)
            {
                handler(new SplashFormEventArgs(form));
            }
        }
        #endregion
    }
}
