using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static SELVETIA.modCommon;

namespace SELVETIA
{
    [DesignerGenerated()]
    public partial class ActivityForm : Telerik.WinControls.UI.ShapedForm
    {
        private object _CurrentActivity;
        internal object CurrentActivity
        {
            get
            {
                return _CurrentActivity;
            }
            set
            {
                _CurrentActivity = value;
                lblActivity.Text = Conversions.ToString(_CurrentActivity);
                try
                {
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }



        // Form overrides dispose to clean up the component list.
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        private Telerik.WinControls.CircleShape _CircleShape1;
        private Telerik.WinControls.UI.RadLabel _lblActivity;
        private Telerik.WinControls.UI.RadLabel _lblCopyright;
        private Telerik.WinControls.UI.RadLabel _lblVersion;
        private Telerik.WinControls.UI.RadLabel _RadLabel1;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            CircleShape1 = new Telerik.WinControls.CircleShape();
            lblActivity = new Telerik.WinControls.UI.RadLabel();
            lblCopyright = new Telerik.WinControls.UI.RadLabel();
            lblVersion = new Telerik.WinControls.UI.RadLabel();
            RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)lblActivity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblCopyright).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblVersion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadLabel1).BeginInit();
            SuspendLayout();
            // 
            // lblActivity
            // 
            lblActivity.AutoSize = false;
            lblActivity.BackColor = Color.Transparent;
            lblActivity.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            lblActivity.ForeColor = Color.White;
            lblActivity.Location = new Point(133, 118);
            lblActivity.Name = "lblActivity";
            lblActivity.Size = new Size(246, 64);
            lblActivity.TabIndex = 2;
            lblActivity.Text = "...";
            lblActivity.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCopyright
            // 
            lblCopyright.AutoSize = false;
            lblCopyright.BackColor = Color.Transparent;
            lblCopyright.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            lblCopyright.ForeColor = Color.White;
            lblCopyright.Location = new Point(123, 184);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new Size(256, 19);
            lblCopyright.TabIndex = 3;
            lblCopyright.Text = "Copyright 2015 Example Software Ltd.";
            lblCopyright.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = false;
            lblVersion.BackColor = Color.Transparent;
            lblVersion.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            lblVersion.ForeColor = Color.White;
            lblVersion.Location = new Point(133, 209);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(236, 19);
            lblVersion.TabIndex = 4;
            lblVersion.Text = "...";
            lblVersion.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RadLabel1
            // 
            RadLabel1.AutoSize = false;
            RadLabel1.BackColor = Color.Transparent;
            RadLabel1.Font = new Font("Lucida Sans", 36.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            RadLabel1.ForeColor = Color.White;
            RadLabel1.Location = new Point(135, 17);
            RadLabel1.Name = "RadLabel1";
            RadLabel1.Size = new Size(236, 100);
            RadLabel1.TabIndex = 5;
            RadLabel1.Text = "SELVETIA";
            RadLabel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ActivityForm
            // 
            AutoScaleDimensions = new SizeF(8.0f, 17.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.MediumSeaGreen;
            BorderColor = Color.Transparent;
            BorderWidth = 0;
            ClientSize = new Size(501, 284);
            ControlBox = false;
            Controls.Add(RadLabel1);
            Controls.Add(lblVersion);
            Controls.Add(lblCopyright);
            Controls.Add(lblActivity);
            Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            Margin = new Padding(4, 5, 4, 5);
            Name = "ActivityForm";
            Shape = CircleShape1;
            Text = "ActivityForm";
            ((System.ComponentModel.ISupportInitialize)lblActivity).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblCopyright).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblVersion).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadLabel1).EndInit();
            ResumeLayout(false);
        }

        internal virtual Telerik.WinControls.CircleShape CircleShape1
        {
            get
            {
                return _CircleShape1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CircleShape1 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblActivity
        {
            get
            {
                return _lblActivity;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblActivity = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblCopyright
        {
            get
            {
                return _lblCopyright;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = RadLabel1_Click;
                if (_lblCopyright != null)
                {
                    _lblCopyright.Click -= handler;
                }

                _lblCopyright = value;
                if (_lblCopyright != null)
                {
                    _lblCopyright.Click += handler;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblVersion
        {
            get
            {
                return _lblVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblVersion = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel1
        {
            get
            {
                return _RadLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel1 = value;
            }
        }
    }
}
