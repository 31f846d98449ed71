using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    /// <summary>
    /// Updates the SQL mirror's schema from the QuickBooks tables: one CREATE TABLE (and its
    /// indexes) per table, through CreateDatabase.BuildSchemaForSelectedTable.
    /// </summary>
    public partial class UpdateSchema : UserControl
    {
        internal RadLabel lblHeader;
        internal RadCheckedListBox lvTables;
        internal RadButton btnUpdateSchema;
        private ArrayList _TablesArray = new ArrayList();

        public UpdateSchema()
        {
            lblHeader = new RadLabel();
            lvTables = new RadCheckedListBox();
            btnUpdateSchema = new RadButton();
            lblHeader.AutoSize = false;
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Height = 40;
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Update Schema</span></html>";
            lblHeader.BackColor = Color.FromArgb(0, 112, 192);
            lvTables.Dock = DockStyle.Fill;
            btnUpdateSchema.Dock = DockStyle.Bottom;
            btnUpdateSchema.Text = "Update Schema Of Checked Tables";
            btnUpdateSchema.Click += (sender, e) => Scan(false);
            Controls.Add(lvTables);
            Controls.Add(btnUpdateSchema);
            Controls.Add(lblHeader);
        }

        internal ArrayList TablesArray
        {
            get
            {
                return _TablesArray;
            }
            set
            {
                _TablesArray = value;
            }
        }

        internal void LoadTables()
        {
            lvTables.Items.Clear();
            for (int i = 0; i <= _TablesArray.Count - 1; i++)
                lvTables.Items.Add(_TablesArray[i].ToString());
        }

        /// <summary>
        /// With AutoTableCreate every table is built (new database); otherwise only the checked
        /// ones. Each table moves the total progress bar on by one.
        /// </summary>
        internal void Scan(bool AutoTableCreate)
        {
            // The button works on the company picked in Select Company; New Database has already
            // pointed the builder at the database it made.
            if (!AutoTableCreate)
                My.MyProject.Forms.MainForm.CreateDatabase1.oSQLMaster = new DAL.SQLServer { ConnectionString = modDatabase._cnSQL };
            for (int i = 0; i <= lvTables.Items.Count - 1; i++)
            {
                if (AutoTableCreate || lvTables.Items[i].Checked)
                {
                    lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Update Schema: " + lvTables.Items[i].Text + "</span></html>";
                    My.MyProject.Forms.MainForm.CreateDatabase1.BuildSchemaForSelectedTable(lvTables.Items[i].Text, AutoTableCreate);
                    if (My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Value1 < My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Maximum)
                        My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Value1 += 1;
                    Application.DoEvents();
                }
            }
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Update Schema</span></html>";
        }
    }
}
