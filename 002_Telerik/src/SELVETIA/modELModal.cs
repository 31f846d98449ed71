/*
 * Keeps two shared ELModalBox instances that show a form modally over a parent, both with
 * CloseOnClick turned off. InitializeELModalBox creates both boxes. The two close methods use the
 * boxes without a null check, so it must run first. ELModalShow creates the first box if it is
 * missing and casts both arguments to Control.
 */
using Klik.Windows.Forms.v1.EntryLib;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [StandardModule]
    internal sealed class modELModal
    {
        internal static ELModalBox ElModalBox1, ElModalBox2;

        internal static void InitializeELModalBox()
        {
            ElModalBox1 = new ELModalBox();
            ElModalBox1.CloseOnClick = false;
            ElModalBox2 = new Klik.Windows.Forms.v1.EntryLib.ELModalBox();
            ElModalBox2.CloseOnClick = false;
        }

        internal static void CloseElModalForm()
        {
            ElModalBox1.Close();
        }

        internal static void CloseElModalForm2()
        {
            ElModalBox2.Close();
        }

        internal static void ELModalShow(object ParentForm, object FormToShow)
        {
            bool isMissing = ElModalBox1 == null;
            if (isMissing)
            {
                ElModalBox1 = new ELModalBox();
            }
            ElModalBox1.CloseOnClick = false;
            ElModalBox1.Show((Control)ParentForm, (Control)FormToShow);
        }
    }
}
