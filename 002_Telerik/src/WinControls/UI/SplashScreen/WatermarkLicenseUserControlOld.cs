/*
 * Lays out a banner, an information label and an OK button in a three-row, double-buffered table.
 * Paint handlers draw a 1 pixel outer border and shade the button row with a top separator line.
 * ApplyTheme passes the mode to all three children and switches the panel's background and cell
 * colors. The handlers read those colors at paint time, so theme changes show on the next repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Telerik.Licensing.Status;
using System.ComponentModel;

namespace Telerik.WinControls.UI.SplashScreen
{
    public class WatermarkLicenseUserControlOld : UserControl, IWatermarkControl
    {
        private IContainer components;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private WatermarkLabel infoLabel;
        private WatermarkButton okButton;
        private WatermarkBannerOld banner;

        /// <summary>
        /// Read by both paint handlers and reassigned by ApplyTheme.
        /// </summary>
        private Color cellBorderColor = Color.FromArgb(204, 206, 219);
        private Color cellBackColor = Color.FromArgb(243, 243, 243);

        public WatermarkLicenseUserControlOld()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates infoLabel and assigns its
            // placeholder text; this call replaces that placeholder.
            this.UpdateInfoText();
        }

        private void UpdateInfoText()
        {
            this.infoLabel.Text = "Thank you for using the version 2025.2.520.462 of Progress® Telerik® UI for WinForms. To access to the latest updates and to dedicated support, please purchase a commercial license.";
        }

        /// <summary>
        /// Width - 1 and Height - 1 keep the right and bottom edges of the rectangle inside the
        /// client area.
        /// </summary>
        private void DoubleBufferedTableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(this.cellBorderColor))
            {
                Size size = this.doubleBufferedTableLayoutPanel1.ClientSize;
                e.Graphics.DrawRectangle(pen, 0, 0, size.Width - 1, size.Height - 1);
            }
        }

        /// <summary>
        /// Row 2 holds the OK button. It gets a fill and a line along its top edge, which separates
        /// it from the label row.
        /// </summary>
        private void DoubleBufferedTableLayoutPanel1_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 2)
            {
                using (var brush = new SolidBrush(this.cellBackColor))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }

                using (var pen = new Pen(this.cellBorderColor))
                {
                    e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Right, e.CellBounds.Y);
                }
            }
        }

        public void ApplyTheme(WatermarkThemeMode mode)
        {
            this.banner.ApplyTheme(mode);
            this.infoLabel.ApplyTheme(mode);
            this.okButton.ApplyTheme(mode);

            if (mode == WatermarkThemeMode.Light)
            {
                this.doubleBufferedTableLayoutPanel1.BackColor = Color.White;
                this.cellBackColor = Color.FromArgb(243, 243, 243);
                this.cellBorderColor = Color.FromArgb(204, 206, 219);
            }
            else
            {
                this.doubleBufferedTableLayoutPanel1.BackColor = Color.FromArgb(42, 42, 42);
                this.cellBackColor = Color.FromArgb(35, 35, 35);
                this.cellBorderColor = Color.FromArgb(49, 49, 49);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows take 36, 40 and 24 percent of the height. At the 276 pixel design height, the OK
        /// row is about 66 pixels tall. SuspendLayout and BeginInit are paired with ResumeLayout
        /// and EndInit at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel();
            this.banner = new WatermarkBannerOld();
            this.infoLabel = new WatermarkLabel();
            this.okButton = new WatermarkButton();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.banner).BeginInit();
            ((ISupportInitialize)this.infoLabel).BeginInit();
            ((ISupportInitialize)this.okButton).BeginInit();
            this.SuspendLayout();

            // doubleBufferedTableLayoutPanel1
            this.doubleBufferedTableLayoutPanel1.BackColor = Color.White;
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.banner, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.infoLabel, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.okButton, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Dock = DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 3;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 36F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 24F));
            this.doubleBufferedTableLayoutPanel1.Size = new Size(620, 276);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            this.doubleBufferedTableLayoutPanel1.CellPaint += new TableLayoutCellPaintEventHandler(this.DoubleBufferedTableLayoutPanel1_CellPaint);
            this.doubleBufferedTableLayoutPanel1.Paint += new PaintEventHandler(this.DoubleBufferedTableLayoutPanel1_Paint);

            // banner
            this.banner.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.banner.ApplyRoundShape = true;
            this.banner.Location = new Point(12, 24);
            this.banner.Margin = new Padding(12);
            this.banner.Name = "banner";
            this.banner.RootElement.ControlBounds = new Rectangle(12, 24, 600, 50);
            this.banner.ShowCloseButton = false;
            this.banner.Size = new Size(596, 50);
            this.banner.TabIndex = 2;

            // infoLabel
            this.infoLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.infoLabel.Location = new Point(12, 109);
            this.infoLabel.Margin = new Padding(12, 10, 12, 10);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new Size(596, 90);
            this.infoLabel.TabIndex = 0;
            this.infoLabel.Text = "Thank you for using the version {VersionNumber.Number} of {VersionNumber.ProductName}. To access to the latest updates and to dedicated support, please purchase a commercial license.\"";

            // okButton
            this.okButton.Anchor = AnchorStyles.Right;
            this.okButton.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new Point(478, 227);
            this.okButton.Margin = new Padding(12, 0, 12, 0);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(130, 30);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";

            // WatermarkLicenseUserControl
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "WatermarkLicenseUserControl";
            this.Size = new Size(620, 276);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.banner).EndInit();
            ((ISupportInitialize)this.infoLabel).EndInit();
            ((ISupportInitialize)this.okButton).EndInit();
            this.ResumeLayout(false);
        }
    }
}
