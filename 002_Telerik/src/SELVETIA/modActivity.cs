/*
 * Keeps one shared ActivityForm that displays the current activity text inside
 * modELModal.ElModalBox1 over the main form. SetCurrentActivity creates the form on demand, sets
 * its text and shows it in the modal box. KillActivityForm closes the modal box and drops the
 * reference, so the next call starts with a new form. Every method logs exceptions through
 * modLogging instead of throwing, and calls Application.DoEvents so pending window messages are
 * processed while the caller keeps the UI thread busy.
 */
using Microsoft.VisualBasic;

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SELVETIA
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class modActivity
    {
            private static ActivityForm _oActivity;

            public static ActivityForm oActivity
            {
            get
            {
                return _oActivity;
            }

            // The synchronized static setter locks on the type, so assignments from different
            // threads do not overlap.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _oActivity = value;
            }
        }

        internal static void InitializeActivityForm()
        {
            try
            {
                // A new form is built only while the modal box is hidden, so a form being shown is
                // not swapped out.
                if (!modELModal.ElModalBox1.IsShowing)
                {
                    oActivity = new ActivityForm();
                    // A form with TopLevel false can be placed inside another container instead of
                    // opening as its own window.
                    oActivity.TopLevel = false;
                }
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                var exx = ex;
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, RuntimeHelpers.GetObjectValue(MethodBase.GetCurrentMethod().ToString() + "\r\n" + exx.ToString()));
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            Application.DoEvents();
        }

        internal static void KillActivityForm()
        {
            try
            {
                // The modal box is closed first, then the reference is cleared so
                // SetCurrentActivity creates a fresh form next time.
                modELModal.CloseElModalForm();
                if (oActivity is object)
                {
                    oActivity = null;
                }
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                var exx = ex;
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, RuntimeHelpers.GetObjectValue(MethodBase.GetCurrentMethod().ToString() + "\r\n" + exx.ToString()));
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            Application.DoEvents();
        }

        internal static void SetCurrentActivity(string CurrentActivity)
        {
            try
            {
                // When no form exists, one is created here, and InitializeActivityForm then
                // replaces it with another new form unless the modal box is showing.
                if (oActivity is null)
                {
                    oActivity = new ActivityForm();
                    InitializeActivityForm();
                }

                if (oActivity is object)
                {
                    oActivity.CurrentActivity = CurrentActivity;
                    // DoEvents lets the new text be processed before the form is shown.
                    Application.DoEvents();
                    modELModal.ElModalBox1.Show(SELVETIA.My.MyProject.Forms.MainForm, oActivity);
                }

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                var exx = ex;
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, RuntimeHelpers.GetObjectValue(MethodBase.GetCurrentMethod().ToString() + "\r\n" + exx.ToString()));
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            // Runs even after an error, so pending UI messages are still handled.
            Application.DoEvents();
        }
    }
}
