using System;
using System.Windows.Forms;
using static SELVETIA.modCommon;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    public partial class ucSplashScreen
    {
        public ucSplashScreen() : base()
        {
            Load += ucSplashScreen_Load;

            // This call is required by the designer.
            InitializeComponent();
        }

        private void ucSplashScreen_Load(object sender, EventArgs e)
        {
            if (Environment.Is64BitProcess)
            {
                MajorVersionNumber = 4;
                MinorVersionNumber = 7;
                // Placeholders take major, minor and edition; in a 32-bit process this shared
                // header text keeps whatever value it already had.
                _EditionAndVersion = string.Format("<html><span><color=White><font=Lucida Sans><size=50><b>SELVETIA {0}.{1} </b></span><span><color=White><font=Lucida Sans><size=24>(64 Bit)</span><span><color=White><font=Lucida Sans><size=20><i>  {2}</i></span></html>", MajorVersionNumber, MinorVersionNumber, _Edition);
            }

            lblVersion.Text = Conversions.ToString(MajorVersionNumber) + "." + Conversions.ToString(MinorVersionNumber);

            lblHeaderSplash.BackColor = modUI.ApplicatiopnHeaderRGB();
            lblHeaderSplash.Text = _EditionAndVersion;
            lblCopyRightHTML.Text = _CopyRightHTML;
        }
    }
}
