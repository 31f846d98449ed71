// Stands in for Klik EntryLib's ELModalBox: shows a control (e.g. a non-top-level form) centred on an
// overlay that covers the parent form, until Close (or a click, when CloseOnClick) removes it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Klik.Windows.Forms.v1.EntryLib
{
    public class ELModalBox
    {
        private Panel overlay;
        public bool CloseOnClick { get; set; } = true;
        public bool IsShowing { get { return overlay != null && !overlay.IsDisposed && overlay.Parent != null; } }

        public void Show(Control parent, Control content)
        {
            Close();
            overlay = new Panel { Dock = DockStyle.Fill, BackColor = Color.FromArgb(96, 96, 96) };
            var form = content as Form;
            if (form != null) { form.TopLevel = false; form.FormBorderStyle = FormBorderStyle.None; }
            overlay.Controls.Add(content);
            overlay.Resize += (s, e) => content.Location = new Point(Math.Max(0, (overlay.Width - content.Width) / 2), Math.Max(0, (overlay.Height - content.Height) / 2));
            overlay.Click += (s, e) => { if (CloseOnClick) Close(); };
            parent.Controls.Add(overlay);
            overlay.BringToFront();
            content.Show();
            overlay.Width = parent.ClientSize.Width; overlay.Height = parent.ClientSize.Height;
        }

        public void Close()
        {
            if (overlay == null) return;
            foreach (Control c in overlay.Controls) c.Hide();
            overlay.Controls.Clear();
            overlay.Parent?.Controls.Remove(overlay);
            overlay.Dispose(); overlay = null;
        }
    }
}
