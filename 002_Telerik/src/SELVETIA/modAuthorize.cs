/*
 * Shows the Authorizer dialog modally and keeps it in oAuthorize so the CloseClicked handler can
 * reach it. If CloseAuthorizeForm closes the dialog, it clears oAuthorize and the company name is
 * not refreshed. If the dialog closes any other way, oAuthorize is still set after ShowDialog
 * returns, so GetCompanyName(false) runs.
 */
using Microsoft.VisualBasic;

using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SELVETIA
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class modAuthorize
    {
        private static Authorizer _oAuthorize;

        public static Authorizer oAuthorize
        {
            get
            {
                return _oAuthorize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _oAuthorize = value;
            }
        }

        internal static void ShowAuthorizeForm()
        {
            oAuthorize = new Authorizer();
            // The local copy is needed because the handler may null oAuthorize before Dispose is
            // reached.
            var oForm = oAuthorize;
            oAuthorize.CloseClicked += CloseAuthorizeForm;
            oAuthorize.ShowDialog();
            if (oAuthorize is object)
                modClassInitization.oBELNELIXHelper.GetCompanyName(false);
            oAuthorize = null;
            oForm.Dispose();
        }

        private static void CloseAuthorizeForm()
        {
            oAuthorize.Close();
            oAuthorize = null;
            Application.DoEvents();
        }
    }
}
