/*
 * Decides, once per process, whether to overlay a license watermark on a form, and shows it
 * through reflection. License asks the licensing API for a runtime message, and a message starts
 * the display path. TryShowWatermark shows the watermark at once if the control's form is ready.
 * Otherwise it queues the control and waits on Application.Idle until an open form hosts a ready
 * candidate. All state is static and shared: a bit-flag byte, the candidate list and the pending
 * message. CleanupOnWatermarkShown sets the shown bit, which ends further work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

using Telerik.Licensing;
using Telerik.Licensing.Status;

namespace Telerik.WinControls
{
    internal class LicenseHelper
    {
        /// <summary>
        /// Controls waiting for their form to become visible and large enough; set to null by
        /// cleanup.
        /// </summary>
        private static List<Control> watermarkShowCandidates = new List<Control>();
        /// <summary>
        /// Bit flags: 0x04 design time, 0x08 watermark handled, 0x10 waiting on Application.Idle,
        /// 0x20 design-time check cached.
        /// </summary>
        private static byte state;
        private static IRuntimeMessage runtimeMessage = null;

        /// <summary>
        /// Returns before querying licensing once the watermark is handled or the design-time check
        /// is true, so repeated calls cost little.
        /// </summary>
        public static void License(Control control)
        {
            if (HasShownWatermark || IsControlDesignTime(control))
            {
                return;
            }

            ILicenseStatus status = TelerikLicensing.License();

            runtimeMessage = status.RuntimeMessage();

            if (runtimeMessage != null)
            {
                TryShowWatermark(control);
            }
        }

        private static void TryShowWatermark(Control control)
        {
            if (HasShownWatermark)
            {
                return;
            }

            // While the idle handler is already subscribed, the control just joins the queue
            // rather than subscribing again.
            if (IsIdling)
            {
                watermarkShowCandidates.Add(control);
                return;
            }

            Form form;
            if (CanShowWatermark(out form, control))
            {
                ShowWatermark(form);
                return;
            }

            // Setting the idle bit before subscribing makes later calls take the queue branch
            // above.
            state |= 0b_0001_0000;
            watermarkShowCandidates = new List<Control>();
            watermarkShowCandidates.Add(control);
            Application.Idle += Application_Idle;
        }

        /// <summary>
        /// Only the first call reads LicenseManager.UsageMode; later calls return the cached bit,
        /// whatever control is passed.
        /// </summary>
        private static bool IsControlDesignTime(Control control)
        {
            if (HasCheckedForDesignTime)
            {
                return IsDesignTime;
            }

            state |= 0b_0010_0000;
            bool isDesignTime = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
            if (isDesignTime)
            {
                state |= 0b_0000_0100;
            }

            return isDesignTime;
        }

        /// <summary>
        /// Needs a visible form larger than 30 pixels in both directions, so a 31x31 form passes
        /// and a 30x200 form fails.
        /// </summary>
        private static bool CanShowWatermark(out System.Windows.Forms.Form form, System.Windows.Forms.Control control)
        {
            form = control.FindForm();
            if (form != null && form.Visible && form.Width > 30 && form.Height > 30)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when any queued control currently sits on this form and that form passes the size
        /// and visibility test.
        /// </summary>
        private static bool CanShowWatermark(System.Windows.Forms.Form form)
        {
            if (watermarkShowCandidates == null || watermarkShowCandidates.Count == 0)
            {
                return false;
            }

            foreach (var control in watermarkShowCandidates)
            {
                System.Windows.Forms.Form controlForm;
                if (CanShowWatermark(out controlForm, control) && controlForm == form)
                {
                    return true;
                }
            }

            return false;
        }

        private static readonly HashSet<string> knownAssemblyTitles = new HashSet<string>()
        {
            "Demo Application - Telerik® UI for WinForms",
            "ThemeViewer",
            "ThemeViewer Trial Version",
            "VisualStyleBuilder",
            "VisualStyleBuilder Trial Version",
            "ERP.Client",
            "BookShelf",
            "BugTracker",
            "DemoAppsHub",
            "DiagramFirstLook",
            "ExportWithQuariza",
            "FileExplorer",
            "HotelApp",
            "MedicalApp",
            "PhotoAlbum",
            "RadChatExamples",
            "RichTextEditor",
            "RSSReader",
            "SpellCheckAsYouType",
            "ToastNotificationManagerExamples",
        };

        private static bool IsKnownAssembly()
        {
            var assembly = Assembly.GetEntryAssembly();
            if (assembly == null)
            {
                var current = Process.GetCurrentProcess();
                if (current != null && !string.IsNullOrEmpty(current.MainWindowTitle) && knownAssemblyTitles.Contains(current.MainWindowTitle))
                    return true;
                return false;
            }
            var title = assembly.GetCustomAttribute<AssemblyTitleAttribute>();
            if (title == null || !knownAssemblyTitles.Contains(title.Title))
                return false;
            var company = assembly.GetCustomAttribute<AssemblyCompanyAttribute>();
            if (company == null || company.Company != @"Progress Software Corporation")
                return false;
            var product = assembly.GetCustomAttribute<AssemblyProductAttribute>();
            if (product == null || product.Product != @"Progress® Telerik® UI for WinForms")
                return false;
            var copyright = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>();
            if (copyright == null || copyright.Copyright != @"Copyright © 2006-2025 Progress Software Corporation and/or one of its subsidiaries or affiliates. All rights reserved.")
                return false;
            return true;
        }

        private static void ShowWatermark(System.Windows.Forms.Form form)
        {
            // A matching host assembly is marked handled without showing anything.
            if (HasShownWatermark || IsKnownAssembly())
            {
                CleanupOnWatermarkShown();
                return;
            }

            string splashScreenAssemblyName = MetadataProvider.BuildFullAssemblyName("Telerik.WinControls.UI");
            Assembly splashScreenAssembly = null;
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            // Looks only at already loaded assemblies, so if the UI assembly is not loaded nothing
            // is shown and no cleanup runs.
            for (int i = 0; i < assemblies.Length; i++)
            {
                Assembly assembly = assemblies[i];
                if (assembly.FullName == splashScreenAssemblyName)
                {
                    splashScreenAssembly = assembly;
                    break;
                }
            }

            if (splashScreenAssembly != null)
            {
                // Kept before cleanup, because cleanup sets runtimeMessage to null and Show would
                // otherwise get null.
                var runtimeMessageCopy = runtimeMessage;
                CleanupOnWatermarkShown();
                Type watermarkFlyoutManagerType = splashScreenAssembly.GetType("Telerik.WinControls.UI.SplashScreen.WatermarkFlyoutManager");
                MethodInfo showMethod = watermarkFlyoutManagerType.GetMethod("Show", BindingFlags.Public | BindingFlags.Static);
                // Calls the static Show with the form and the message; a missing type or method
                // here throws.
                showMethod.Invoke(null, new object[] { form, runtimeMessageCopy });
                form.Activate();
            }
        }

        private static void CleanupOnWatermarkShown()
        {
            state |= 0b_0000_1000;
            Application.Idle -= Application_Idle;
            watermarkShowCandidates.Clear();
            watermarkShowCandidates = null;
            runtimeMessage = null;

            // 0xff masked with 0b1110_1111 gives 0xEF, which clears only the idle bit; for
            // example, state 0x38 becomes 0x28.
            byte mask = 0xff;
            mask &= 0b_1110_1111;
            state &= mask;
        }

        private static void Application_Idle(object sender, EventArgs e)
        {
            // With no open form there is nothing to attach to, so the handler keeps waiting.
            if (Application.OpenForms.Count < 1)
            {
                return;
            }

            // Stops waiting if the queue is gone or empty, if the design-time check is true, or if
            // the watermark was already handled.
            if (watermarkShowCandidates == null || watermarkShowCandidates.Count == 0 || IsControlDesignTime(watermarkShowCandidates[0]) || HasShownWatermark)
            {
                CleanupOnWatermarkShown();
            }
            else
            {
                // Shows on the first open form that hosts a ready candidate; if none is ready, the
                // next idle event tries again.
                foreach (Form form in Application.OpenForms)
                {
                    if (CanShowWatermark(form))
                    {
                        ShowWatermark(form);
                        break;
                    }
                }
            }
        }

        private static bool IsDesignTime
        {
            get => (state & 0b_0000_0100) == 4;
        }

        private static bool HasShownWatermark
        {
            get => (state & 0b_0000_1000) == 8;
        }

        private static bool IsIdling
        {
            get => (0b_0001_0000 & state) == 16;
        }

        private static bool HasCheckedForDesignTime
        {
            get => (0b_0010_0000 & state) == 32;
        }
    }
}
