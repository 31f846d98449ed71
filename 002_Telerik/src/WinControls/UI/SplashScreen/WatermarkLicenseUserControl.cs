/*
 * Lays out a license message panel as a five-row table: a close button, the title with an icon,
 * the message text, an action link, and an OK button. Update copies a runtime message into the
 * title, text and link. ApplyTheme switches the child controls and the colors that the two paint
 * handlers use to light or dark. The panel paints its own one-pixel outer border, and it fills the
 * last row with a band whose top edge is a separator line.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Licensing.Status;
using Telerik.WinControls.UI.Properties;

namespace Telerik.WinControls.UI.SplashScreen
{
    public class WatermarkLicenseUserControl : UserControl, IWatermarkControl
    {
        /// <summary>
        /// Start with the light palette, the same one ApplyTheme sets for Light, so the control
        /// paints correctly before any theme is applied.
        /// </summary>
        private Color cellBorderColor = Color.FromArgb(204, 206, 219);
        private Color cellBackColor = Color.FromArgb(243, 243, 243);

        public WatermarkLicenseUserControl()
        {
            InitializeComponent();

            this.title.Font = new Font("Segoe UI", 12F);
            this.title.LabelElement.ImageLayout = ImageLayout.None;
            this.title.LabelElement.TextAlignment = ContentAlignment.MiddleLeft;
            this.title.LabelElement.ImageAlignment = ContentAlignment.MiddleRight;
            this.title.LabelElement.Layout.RightPart.Margin = new Padding(0, 0, 5, 0);

            this.infoLabel.Font = new Font("Segoe UI", 10.5F);
            this.infoLabel.LabelElement.TextAlignment = ContentAlignment.TopLeft;

            this.linkLabel.Font = new Font("Segoe UI", 10.5F);
            this.linkLabel.LabelElement.Layout.LeftPart.Margin = new Padding(10, 0, 0, 0);
        }

        /// <summary>
        /// The link label takes the whole message so it can pick its own action text, link and
        /// keyword.
        /// </summary>
        public void Update(IRuntimeMessage runtimeMessage)
        {
            this.title.Text = runtimeMessage.Title;
            this.title.SvgImage = GetTitleSvg(runtimeMessage);
            this.infoLabel.Text = runtimeMessage.Message;
            this.linkLabel.Update(runtimeMessage);
        }

        /// <summary>
        /// Error messages get a warning icon and Info messages a clock icon; any other icon value
        /// gives null, and the title then shows no image.
        /// </summary>
        internal static RadSvgImage GetTitleSvg(IRuntimeMessage runtimeMessage)
        {
            switch (runtimeMessage.MessageIcon)
            {
                case MessageIcon.Error:
                    return RadSvgImage.FromByteArray(Resources.warning_svg);
                case MessageIcon.Info:
                    return RadSvgImage.FromByteArray(Resources.clock_svg);
            }

            return null;
        }

        /// <summary>
        /// Draws the border one pixel inside the bottom and right edges so that those edges fall
        /// within the painted area.
        /// </summary>
        private void DoubleBufferedTableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(this.cellBorderColor))
            {
                e.Graphics.DrawRectangle(p, 0, 0, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
            }
        }

        /// <summary>
        /// Only the last row, which holds the OK button, gets the filled band and the line along
        /// its top edge.
        /// </summary>
        private void DoubleBufferedTableLayoutPanel1_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == this.doubleBufferedTableLayoutPanel1.RowCount - 1)
            {
                using (Brush brush = new SolidBrush(this.cellBackColor))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }

                using (Pen p = new Pen(this.cellBorderColor))
                {
                    e.Graphics.DrawLine(p, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Right, e.CellBounds.Y);
                }
            }
        }

        /// <summary>
        /// Besides theming the title, the text and the OK button, this stores the colors that the
        /// paint handlers read on their next paint.
        /// </summary>
        public void ApplyTheme(WatermarkThemeMode mode)
        {
            this.title.ApplyTheme(mode);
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

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.doubleBufferedTableLayoutPanel1 = new DoubleBufferedTableLayoutPanel();
            this.watermarkButton1 = new WatermarkFormCloseButton();
            this.title = new WatermarkLabel();
            this.okButton = new WatermarkButton();
            this.infoLabel = new WatermarkLabel();
            this.linkLabel = new WatermarkLinkLabel();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.watermarkButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.watermarkButton1, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.title, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.okButton, 0, 4);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.infoLabel, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.linkLabel, 0, 3);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 5;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(486, 276);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
            this.doubleBufferedTableLayoutPanel1.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.DoubleBufferedTableLayoutPanel1_CellPaint);
            this.doubleBufferedTableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.DoubleBufferedTableLayoutPanel1_Paint);
            // 
            // watermarkButton1
            // 
            this.watermarkButton1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.watermarkButton1.Location = new System.Drawing.Point(439, 1);
            this.watermarkButton1.Margin = new System.Windows.Forms.Padding(1);
            this.watermarkButton1.Name = "watermarkButton1";
            this.watermarkButton1.Size = new System.Drawing.Size(46, 30);
            this.watermarkButton1.TabIndex = 4;
            // 
            // title
            // 
            this.title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.title.AutoSize = true;
            this.title.Location = new System.Drawing.Point(12, 44);
            this.title.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(462, 25);
            this.title.TabIndex = 2;
            this.title.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.Location = new System.Drawing.Point(344, 229);
            this.okButton.Margin = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(130, 30);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            // 
            // infoLabel
            // 
            this.infoLabel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.infoLabel.AutoSize = true;
            this.infoLabel.ForeColor = Color.Black;
            this.infoLabel.Location = new System.Drawing.Point(15, 93);
            this.infoLabel.Margin = new System.Windows.Forms.Padding(12);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(456, 25);
            this.infoLabel.TabIndex = 0;
            this.infoLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // linkLabel
            // 
            this.linkLabel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new System.Drawing.Point(15, 142);
            this.linkLabel.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(456, 58);
            this.linkLabel.TabIndex = 3;
            this.linkLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // WatermarkLicenseUserControl
            // 
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "WatermarkLicenseUserControl";
            this.Size = new System.Drawing.Size(486, 276);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.watermarkButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Filled in by InitializeComponent; the table owns the five child controls by row, from 0
        /// for the close button to 4 for the OK button.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private WatermarkLabel infoLabel;
        private WatermarkButton okButton;
        private WatermarkLabel title;
        private WatermarkLinkLabel linkLabel;
        private WatermarkFormCloseButton watermarkButton1;
    }
}
