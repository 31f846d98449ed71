using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    /// <summary>
    /// Jobs that run after a sync; the back-order check is kept per connection in the Settings
    /// table.
    /// </summary>
    public partial class ucPostSync : UserControl
    {
        internal RadCheckBox ChkGetBackOrders;

        public ucPostSync()
        {
            ChkGetBackOrders = new RadCheckBox();
            ChkGetBackOrders.Text = "Get Back Orders After Sync";
            ChkGetBackOrders.Dock = DockStyle.Top;
            ChkGetBackOrders.Click += (sender, e) => SaveGetBackOrders();
            Controls.Add(ChkGetBackOrders);
            Height = 30;
        }

        internal void GetBackOrders()
        {
            My.MyProject.Forms.MainForm.UcSync1.GetBackOrders();
        }

        private void SaveGetBackOrders()
        {
            string ConnectionFileName = modClassInitization.oBELNELIXHelper.ConnectionFileName;
            bool GetBackOrders = ChkGetBackOrders.Checked;
            modClassInitization.InitializeVistaDB();
            if (string.IsNullOrEmpty(modDatabase.oVDB.DBLookup("id", "Settings", "ConnectionFileName = @p0", "", false, ConnectionFileName)))
                modDatabase.oVDB.ExecuteNonQuery("INSERT INTO Settings (ConnectionFileName, GetBackOrders) VALUES (@p0, @p1)", ConnectionFileName, GetBackOrders);
            else
                modDatabase.oVDB.ExecuteNonQuery("UPDATE Settings SET GetBackOrders = @p0 WHERE ConnectionFileName = @p1", GetBackOrders, ConnectionFileName);
        }
    }
}
