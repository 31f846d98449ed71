using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Authorizer : RadForm
    {
        private IContainer components;

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnAuthorize = new RadButton();
            btnClose = new RadButton();
            ((ISupportInitialize)btnAuthorize).BeginInit();
            ((ISupportInitialize)btnClose).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // btnAuthorize
            // 
            btnAuthorize.Location = new System.Drawing.Point(12, 67);
            btnAuthorize.Name = "btnAuthorize";
            btnAuthorize.Size = new System.Drawing.Size(110, 24);
            btnAuthorize.TabIndex = 0;
            btnAuthorize.Text = "Authorize";

            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(397, 165);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(110, 24);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            
            
            
            // 
            // Authorizer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(521, 198);
            Controls.Add(btnClose);
            Controls.Add(btnAuthorize);
            Name = "Authorizer";
            RootElement.ApplyShapeToControl = true;
            Text = "Authorizer";
            ((ISupportInitialize)btnAuthorize).EndInit();
            ((ISupportInitialize)btnClose).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        private RadButton _btnAuthorize;

        internal virtual RadButton btnAuthorize
        {
            get
            {
                return _btnAuthorize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = btnAuthorize_Click;
                var withBlock = _btnAuthorize;
                if (withBlock is not null)
                {
                    withBlock.Click -= obj;
                }

                _btnAuthorize = value;
                withBlock = _btnAuthorize;
                if (withBlock is not null)
                {
                    withBlock.Click += obj;
                }
            }
        }

        private RadButton _btnClose;

        internal virtual RadButton btnClose
        {
            get
            {
                return _btnClose;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = btnClose_Click;
                var withBlock = _btnClose;
                if (withBlock is not null)
                {
                    withBlock.Click -= obj;
                }

                _btnClose = value;
                withBlock = _btnClose;
                if (withBlock is not null)
                {
                    withBlock.Click += obj;
                }
            }
        }
    }
}
