using System.Diagnostics;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SELVETIA
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class MyLicenseInstallForm : Telerik.WinControls.UI.RadForm
    {
        private System.ComponentModel.IContainer components;

        public MyLicenseInstallForm()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "MyLicenseInstallForm";
            Text = "MyLicenseInstallForm";
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
