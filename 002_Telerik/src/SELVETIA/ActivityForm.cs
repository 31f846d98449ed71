/*
 * Builds the circular activity window and fills its version label from shared module state.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using static SELVETIA.modCommon;

namespace SELVETIA
{
    public partial class ActivityForm
    {
        public ActivityForm() : base()
        {
            InitializeComponent();
            lblCopyright.Text = "Copyright 2015 Example Software Ltd.";
            // Shows, for example, "Version 4.7" when the shared numbers are 4 and 7.
            lblVersion.Text = "Version " + Conversions.ToString(MajorVersionNumber) + "." + Conversions.ToString(MinorVersionNumber);
        }

        private void RadLabel1_Click(object sender, EventArgs e)
        {
        }
    }
}
