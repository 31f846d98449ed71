using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    /// <summary>
    /// E-mail notification recipients (settings table EmailAddresses) and the HTML report of the
    /// last sync.
    /// </summary>
    public partial class ucEmail : UserControl
    {
        internal RadLabel lblHeader;
        internal RadGridView gridEmail;
        internal RadButton btnRecipients;

        public ucEmail()
        {
            lblHeader = new RadLabel();
            gridEmail = new RadGridView();
            btnRecipients = new RadButton();
            lblHeader.AutoSize = false;
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Height = 40;
            lblHeader.BackColor = Color.FromArgb(26, 102, 46);
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Email Notifications</span></html>";
            modTelerikHelper.InitializeGridProperties(gridEmail);
            btnRecipients.Text = "Add Recipient";
            btnRecipients.Dock = DockStyle.Bottom;
            btnRecipients.Click += (sender, e) =>
            {
                EmailRecipients recipients = new EmailRecipients();
                recipients.cnVDB = modDatabase._cnVDB;
                recipients.EditMode = EmailRecipients.eEditMode.Add;
                recipients.ShowDialog(this);
                LoadRecipients();
            };
            Controls.Add(gridEmail);
            Controls.Add(btnRecipients);
            Controls.Add(lblHeader);
            Load += (sender, e) => LoadRecipients();
        }

        internal void LoadRecipients()
        {
            modClassInitization.InitializeVistaDB();
            DataTable dt = modDatabase.oVDB.GetDataTable("SELECT FirstName, LastName, EmailAddress, EmailReports FROM EmailAddresses ORDER BY LastName, FirstName");
            if (dt != null)
                gridEmail.DataSource = dt;
        }

        /// <summary>
        /// Writes the sync grid of the last run as an HTML table to Logs\SyncReport.html.
        /// </summary>
        internal void GenerateHTMLReport()
        {
            RadGridView grid = My.MyProject.Forms.MainForm.UcSync1.gridData;
            StringBuilder html = new StringBuilder();
            html.Append("<html><body><h2>SELVETIA Sync Report: ").Append(System.Net.WebUtility.HtmlEncode(modClassInitization.oBELNELIXHelper.ActiveCompanyName)).Append("</h2>");
            html.Append("<p>").Append(DateTime.Now.ToString()).Append("</p><table border=\"1\"><tr>");
            foreach (GridViewDataColumn column in grid.Columns)
            {
                if (column.IsVisible)
                    html.Append("<th>").Append(System.Net.WebUtility.HtmlEncode(column.HeaderText)).Append("</th>");
            }
            html.Append("</tr>");
            foreach (GridViewRowInfo row in grid.Rows)
            {
                html.Append("<tr>");
                for (int i = 0; i <= grid.Columns.Count - 1; i++)
                {
                    if (grid.Columns[i].IsVisible)
                        html.Append("<td>").Append(System.Net.WebUtility.HtmlEncode(Convert.ToString(row.Cells[i].Value))).Append("</td>");
                }
                html.Append("</tr>");
            }
            html.Append("</table></body></html>");
            Directory.CreateDirectory(modLogging.BitFactoryLogFilePath);
            File.WriteAllText(Path.Combine(modLogging.BitFactoryLogFilePath, "SyncReport.html"), html.ToString());
        }
    }
}
