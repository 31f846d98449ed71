using Microsoft.VisualBasic.CompilerServices;
using System;
using Telerik.WinControls.UI;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SELVETIA
{
    [DesignerGenerated()]
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class UCInfoFrame : UserControl
    {
        // UserControl overrides dispose to clean up the component list.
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
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            OuterFrame = new RadPanel();
            InnerFrame = new RadPanel();
            TableLayoutPanel1 = new TableLayoutPanel();
            InfoTitle = new RadLabel();
            InfoSubject = new RadLabel();
            InfoInformation = new RadLabel();
            InfoFooter = new RadLabel();
            InfoCountDown = new RadLabel();
            ((System.ComponentModel.ISupportInitialize)OuterFrame).BeginInit();
            OuterFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)InnerFrame).BeginInit();
            InnerFrame.SuspendLayout();
            TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)InfoTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)InfoSubject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)InfoInformation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)InfoFooter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)InfoCountDown).BeginInit();
            SuspendLayout();
            // 
            // OuterFrame
            // 
            OuterFrame.BackColor = Color.Green;
            OuterFrame.Controls.Add(InnerFrame);
            OuterFrame.Dock = DockStyle.Fill;
            OuterFrame.Location = new Point(0, 0);
            OuterFrame.Margin = new Padding(0);
            OuterFrame.Name = "OuterFrame";
            OuterFrame.Padding = new Padding(4);
            OuterFrame.Size = new Size(338, 309);
            OuterFrame.TabIndex = 0;
            // 
            // InnerFrame
            // 
            InnerFrame.BackColor = SystemColors.Control;
            InnerFrame.Controls.Add(TableLayoutPanel1);
            InnerFrame.Dock = DockStyle.Fill;
            InnerFrame.Location = new Point(4, 4);
            InnerFrame.Margin = new Padding(0);
            InnerFrame.Name = "InnerFrame";
            InnerFrame.Size = new Size(330, 301);
            InnerFrame.TabIndex = 0;
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 3;
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666f));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66667f));
            TableLayoutPanel1.Controls.Add(InfoTitle, 1, 1);
            TableLayoutPanel1.Controls.Add(InfoSubject, 1, 2);
            TableLayoutPanel1.Controls.Add(InfoInformation, 1, 3);
            TableLayoutPanel1.Controls.Add(InfoFooter, 1, 4);
            TableLayoutPanel1.Controls.Add(InfoCountDown, 1, 5);
            TableLayoutPanel1.Dock = DockStyle.Fill;
            TableLayoutPanel1.Location = new Point(0, 0);
            TableLayoutPanel1.Margin = new Padding(0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 7;
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.0f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36.0f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36.0f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 80.0f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36.0f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28.0f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.0f));
            TableLayoutPanel1.Size = new Size(330, 301);
            TableLayoutPanel1.TabIndex = 0;
            // 
            // InfoTitle
            // 
            InfoTitle.AutoSize = false;
            InfoTitle.Dock = DockStyle.Fill;
            InfoTitle.Location = new Point(58, 19);
            InfoTitle.Name = "InfoTitle";
            InfoTitle.Size = new Size(213, 30);
            InfoTitle.TabIndex = 0;
            InfoTitle.Text = "InfoTitle";
            InfoTitle.TextAlignment = ContentAlignment.MiddleCenter;
            InfoTitle.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // InfoSubject
            // 
            InfoSubject.AutoSize = false;
            InfoSubject.Dock = DockStyle.Fill;
            InfoSubject.Location = new Point(58, 55);
            InfoSubject.Name = "InfoSubject";
            InfoSubject.Size = new Size(213, 30);
            InfoSubject.TabIndex = 1;
            InfoSubject.Text = "InfoSubject";
            InfoSubject.TextAlignment = ContentAlignment.MiddleCenter;
            InfoSubject.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // InfoInformation
            // 
            InfoInformation.AutoSize = false;
            InfoInformation.Dock = DockStyle.Fill;
            InfoInformation.Location = new Point(58, 91);
            InfoInformation.Name = "InfoInformation";
            InfoInformation.Size = new Size(213, 126);
            InfoInformation.TabIndex = 2;
            InfoInformation.Text = "InfoInformation";
            InfoInformation.TextAlignment = ContentAlignment.MiddleCenter;
            InfoInformation.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // InfoFooter
            // 
            InfoFooter.AutoSize = false;
            InfoFooter.Dock = DockStyle.Fill;
            InfoFooter.Location = new Point(58, 223);
            InfoFooter.Name = "InfoFooter";
            InfoFooter.Size = new Size(213, 30);
            InfoFooter.TabIndex = 3;
            InfoFooter.Text = "InfoFooter";
            InfoFooter.TextAlignment = ContentAlignment.MiddleCenter;
            InfoFooter.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // InfoCountDown
            // 
            InfoCountDown.AutoSize = false;
            InfoCountDown.Dock = DockStyle.Fill;
            InfoCountDown.Location = new Point(55, 256);
            InfoCountDown.Margin = new Padding(0);
            InfoCountDown.Name = "InfoCountDown";
            InfoCountDown.Size = new Size(219, 28);
            InfoCountDown.TabIndex = 4;
            InfoCountDown.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // UCInfoFrame
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(OuterFrame);
            Margin = new Padding(0);
            Name = "UCInfoFrame";
            Size = new Size(338, 309);
            ((System.ComponentModel.ISupportInitialize)OuterFrame).EndInit();
            OuterFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)InnerFrame).EndInit();
            InnerFrame.ResumeLayout(false);
            TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)InfoTitle).EndInit();
            ((System.ComponentModel.ISupportInitialize)InfoSubject).EndInit();
            ((System.ComponentModel.ISupportInitialize)InfoInformation).EndInit();
            ((System.ComponentModel.ISupportInitialize)InfoFooter).EndInit();
            ((System.ComponentModel.ISupportInitialize)InfoCountDown).EndInit();
            ResumeLayout(false);
        }

        internal virtual RadPanel OuterFrame
        {
            get
            {
                return _OuterFrame;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _OuterFrame = value;
            }
        }

        private RadPanel _OuterFrame;

        internal virtual RadPanel InnerFrame
        {
            get
            {
                return _InnerFrame;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _InnerFrame = value;
            }
        }

        private RadPanel _InnerFrame;

        internal virtual TableLayoutPanel TableLayoutPanel1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _TableLayoutPanel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var DoubleClickEventHandler = new EventHandler(TableLayoutPanel1_DoubleClick);
                if (_TableLayoutPanel1 != null)
                {
                    _TableLayoutPanel1.DoubleClick -= DoubleClickEventHandler;
                }

                _TableLayoutPanel1 = value;
                if (_TableLayoutPanel1 != null)
                {
                    _TableLayoutPanel1.DoubleClick += DoubleClickEventHandler;
                }
            }
        }

        private TableLayoutPanel _TableLayoutPanel1;

        private RadLabel InfoTitle
        {
            get
            {
                return _InfoTitle;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _InfoTitle = value;
            }
        }

        private RadLabel _InfoTitle;

        private RadLabel InfoSubject
        {
            get
            {
                return _InfoSubject;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _InfoSubject = value;
            }
        }

        private RadLabel _InfoSubject;

        private RadLabel InfoInformation
        {
            get
            {
                return _InfoInformation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _InfoInformation = value;
            }
        }

        private RadLabel _InfoInformation;

        private RadLabel InfoFooter
        {
            get
            {
                return _InfoFooter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _InfoFooter = value;
            }
        }

        private RadLabel _InfoFooter;

        internal virtual RadLabel InfoCountDown
        {
            get
            {
                return _InfoCountDown;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _InfoCountDown = value;
            }
        }

        private RadLabel _InfoCountDown;
    }
}
