/*
 * Static entry point that picks one of two lazily created license screens from a message's
 * Obtrusiveness. Notice goes to the banner screen and Flyout goes to the flyout screen; null or
 * any other value does nothing. Close shuts down at most one screen and clears its field, so the
 * next Show builds a new instance.
 */
using Telerik.Licensing;
using Telerik.Licensing.Status;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.SplashScreen
{
	/// <summary>
	/// Used to show flyout watermark based on license status.
	/// </summary>
	internal class WatermarkFlyoutManager : BaseSplashManager
    {
        /// <summary>
        /// Created on first access through FlyoutInstance and cleared by Close.
        /// </summary>
        private static WatermarkFlyoutScreen flyoutInstance;
        private static WatermarkBannerScreen dismissableNoticeInstance;

        public static bool IsActive
        {
            get
            {
                // The flyout is checked first; if it is not active, the banner's own IsActive
                // decides.
                if (flyoutInstance != null && flyoutInstance.IsActive)
                {
                    return true;
                }

                if (dismissableNoticeInstance != null)
                {
                    return dismissableNoticeInstance.IsActive;
                }

                return false;
            }
        }

        private static WatermarkFlyoutScreen FlyoutInstance
        {
            get
            {
                if (flyoutInstance == null)
                {
                    flyoutInstance = new WatermarkFlyoutScreen();
                }

                return flyoutInstance;
            }
        }

        private static WatermarkBannerScreen DismissableNoticeInstance
        {
            get
            {
                if (dismissableNoticeInstance == null)
                {
                    dismissableNoticeInstance = new WatermarkBannerScreen();
                }

                return dismissableNoticeInstance;
            }
        }

        public static void Show(Form formToAssociate, IRuntimeMessage runtimeMessage)
        {
            if (runtimeMessage == null)
            {
                return;
            }

            if (runtimeMessage.Obtrusiveness == Obtrusiveness.Notice)
            {
                // Returns at once, so a Notice never reaches the flyout branch.
                DismissableNoticeInstance.Show(formToAssociate, runtimeMessage);
                return;
            }

            if (runtimeMessage.Obtrusiveness == Obtrusiveness.Flyout)
            {
                FlyoutInstance.Show(formToAssociate, runtimeMessage);
            }
        }

        internal static void Close()
        {
            // When both screens exist, only the flyout is closed. Passing true makes it show the
            // overlay watermark on its host form afterwards.
            if (flyoutInstance != null)
            {
                flyoutInstance.Close(true);
                flyoutInstance = null;
            }
            else if(dismissableNoticeInstance != null)
            {
                dismissableNoticeInstance.Close();
                dismissableNoticeInstance = null;
            }
        }
    }
}
