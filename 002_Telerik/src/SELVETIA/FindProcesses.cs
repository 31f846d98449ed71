/*
 * Shows a window listing running processes whose names start with the letter Q. When the form
 * loads, FindProcesses_Load walks a snapshot of all processes. It keeps each name whose uppercased
 * first character is Q and adds it to ListBox1 in the order the system returned them. Any
 * exception ends the scan silently, leaving the names already added.
 */
using Microsoft.VisualBasic;

using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.FileSystem;
using static Microsoft.VisualBasic.Information;
using static Microsoft.VisualBasic.Interaction;
using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.CompilerServices.Operators;
using static Microsoft.VisualBasic.CompilerServices.Utils;
using ProjectData = Microsoft.VisualBasic.CompilerServices.ProjectData;

namespace SELVETIA
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FindProcesses : Form
    {
        private System.ComponentModel.IContainer components;

        public FindProcesses()
        {
            // Load is raised only when the form is first shown, after InitializeComponent has
            // created ListBox1, so subscribing first is fine.
            Load += new EventHandler(FindProcesses_Load);
            InitializeComponent();
        }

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
            ListBox1 = new ListBox();
            SuspendLayout();
            // 
            // ListBox1
            // 
            ListBox1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ListBox1.FormattingEnabled = true;
            ListBox1.ItemHeight = 24;
            ListBox1.Location = new Point(27, 16);
            ListBox1.Name = "ListBox1";
            ListBox1.Size = new Size(442, 412);
            ListBox1.TabIndex = 0;
            // 
            // FindProcesses
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(ListBox1);
            Name = "FindProcesses";
            Text = "FindProcesses";
            ResumeLayout(false);
        }

        private ListBox _ListBox1;

        internal virtual ListBox ListBox1
        {
            get
            {
                return _ListBox1;
            }

            // Synchronized makes the setter lock on the form instance while assigning.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ListBox1 = value;
            }
        }

        private void FindProcesses_Load(object sender, EventArgs e)
        {
            try
            {
                string strProc = "";
                var theprocs = Process.GetProcesses();

                for (int i = 0, loopTo = theprocs.Length - 1; i <= loopTo; i++)
                {
                    var dp = theprocs[i];
                    strProc = dp.ProcessName;
                    // UCase then Mid(…, 1, 1) makes the test case-insensitive: "qtool" gives "Q"
                    // and is listed, while "ntool" gives "N" and is skipped.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Strings.Mid(Strings.UCase(strProc), 1, 1), "Q", false) == 0)
                    {
                        ListBox1.Items.Add(strProc);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is recorded in ProjectData and immediately cleared, so nothing is
                // shown or logged.
                ProjectData.SetProjectError(ex);
                var exx = ex;
                ProjectData.ClearProjectError();
            }
        }
    }
}
