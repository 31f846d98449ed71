using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    /// <summary>
    /// Pause, in minutes, between two circular sync passes of the current connection file
    /// (settings table CircularSyncPauseTime).
    /// </summary>
    public partial class CircularSync : UserControl
    {
        internal RadLabel lblPauseTime;
        internal NumericUpDown txtPauseTime;
        internal RadButton btnSavePauseTime;

        public CircularSync()
        {
            lblPauseTime = new RadLabel();
            txtPauseTime = new NumericUpDown();
            btnSavePauseTime = new RadButton();
            lblPauseTime.Text = "Pause Between Circular Syncs (Minutes):";
            lblPauseTime.Dock = DockStyle.Left;
            txtPauseTime.Dock = DockStyle.Left;
            txtPauseTime.Maximum = 1440;
            txtPauseTime.Width = 80;
            btnSavePauseTime.Text = "Save";
            btnSavePauseTime.Dock = DockStyle.Left;
            btnSavePauseTime.Click += (sender, e) => SaveCircularSyncPauseTime();
            Controls.Add(btnSavePauseTime);
            Controls.Add(txtPauseTime);
            Controls.Add(lblPauseTime);
            Height = 32;
        }

        private string ConnectionFileCriteria
        {
            get
            {
                return "ConnectionFileName = @p0";
            }
        }

        /// <summary>
        /// Loads the pause of the current connection file into the sync control; no row means no
        /// pause.
        /// </summary>
        internal void GetCircularSyncPauseTime()
        {
            modClassInitization.InitializeVistaDB();
            string PauseTime = modDatabase.oVDB.DBLookup("PauseTime", "CircularSyncPauseTime", ConnectionFileCriteria, "", false, modClassInitization.oBELNELIXHelper.ConnectionFileName);
            int Minutes = ToMinutes(PauseTime);
            txtPauseTime.Value = Math.Min(txtPauseTime.Maximum, Minutes);
            My.MyProject.Forms.MainForm.UcSync1.PauseTime = Minutes;
        }

        private static int ToMinutes(string Value)
        {
            int Minutes = 0;
            int.TryParse(Value, out Minutes);
            return Minutes;
        }

        private void SaveCircularSyncPauseTime()
        {
            modClassInitization.InitializeVistaDB();
            int Minutes = Convert.ToInt32(txtPauseTime.Value);
            if (string.IsNullOrEmpty(modDatabase.oVDB.DBLookup("id", "CircularSyncPauseTime", ConnectionFileCriteria, "", false, modClassInitization.oBELNELIXHelper.ConnectionFileName)))
                modDatabase.oVDB.ExecuteNonQuery("INSERT INTO CircularSyncPauseTime (ConnectionFileName, PauseTime) VALUES (@p0, @p1)", modClassInitization.oBELNELIXHelper.ConnectionFileName, Minutes);
            else
                modDatabase.oVDB.ExecuteNonQuery("UPDATE CircularSyncPauseTime SET PauseTime = @p0 WHERE ConnectionFileName = @p1", Minutes, modClassInitization.oBELNELIXHelper.ConnectionFileName);
            My.MyProject.Forms.MainForm.UcSync1.PauseTime = Minutes;
        }
    }
}
