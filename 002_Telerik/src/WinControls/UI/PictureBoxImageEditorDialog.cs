/*
 * A form that hosts an image editor with OK and Cancel buttons that set its DialogResult. Call
 * PrepareDialog before showing the form. It resets the result, loads the element tree and opens a
 * copy of the given image. It also parents the form to the owner element's form and applies the
 * owner's theme. Closing the form also closes any dialog the editor has open.
 */
using Telerik.WinControls.Localization;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI
{
    public class PictureBoxImageEditorDialog : RadForm
    {
        private RadPictureBoxElement owner;
        private IContainer components;
        private RadButton radButtonOK;
        private RadButton radButtonCancel;
        private RadImageEditor radImageEditor1;

        public PictureBoxImageEditorDialog()
        {
            InitializeComponent();
            LocalizeStrings();
        }

        public RadImageEditor ImageEditor
        {
            get { return this.radImageEditor1; }
        }

        public RadButton OkButton
        {
            get { return this.radButtonOK; }
        }

        public RadButton CancelButton
        {
            get { return this.radButtonCancel; }
        }

        /// <summary>
        /// Requires owner to have an element tree hosted in a control, because both the Owner form
        /// and the theme name come from it.
        /// </summary>
        public void PrepareDialog(Image selectedImage, RadPictureBoxElement owner)
        {
            // Resets DialogResult so that a reused dialog does not start with the previous result.
            this.DialogResult = DialogResult.None;

            this.LoadElementTree();

            this.owner = owner;

            // Edits a new Bitmap copy, so the image passed in is not changed by the editor.
            Bitmap image = new Bitmap(selectedImage);
            this.ImageEditor.OpenImage(image);
            this.ImageEditor.ImageEditorElement.Resize(image.Size.Width, image.Size.Height);

            this.Owner = this.owner.ElementTree.Control.FindForm();
            ThemeResolutionService.ApplyThemeToControlTree(this, this.owner.ElementTree.ThemeName);
        }

        protected virtual void LocalizeStrings()
        {
            this.Text = LocalizationProvider<RadPictureBoxLocalizationProvider>.CurrentProvider.GetLocalizedString("ImageEditorDialogHeader");
            this.radButtonOK.Text = LocalizationProvider<RadPictureBoxLocalizationProvider>.CurrentProvider.GetLocalizedString("ImageEditorDialogOkButton");
            this.radButtonCancel.Text = LocalizationProvider<RadPictureBoxLocalizationProvider>.CurrentProvider.GetLocalizedString("ImageEditorDialogCancelButton");
        }

        /// <summary>
        /// Under a Material theme, each showing below the height threshold adds 20 to the height
        /// and moves the OK and Cancel buttons left. Once the height reaches 790, the adjustment
        /// stops.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!TelerikHelper.IsMaterialTheme(this.ThemeName))
            {
                return;
            }
            if (this.Height < 790)
            {
                this.Size = new Size(this.Width, this.Height + 20);
                this.radButtonCancel.Left -= 10;
                this.radButtonOK.Left -= 25;

            }
        }

        /// <summary>
        /// Closes any sub-dialog the editor still has open after the form closes.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            this.ImageEditor.ImageEditorElement.CloseOpenDialog();
        }

        private void RadButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void RadButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radButtonOK = new RadButton();
            this.radButtonCancel = new RadButton();
            this.radImageEditor1 = new RadImageEditor();
            ((ISupportInitialize)this.radButtonOK).BeginInit();
            ((ISupportInitialize)this.radButtonCancel).BeginInit();
            ((ISupportInitialize)this.radImageEditor1).BeginInit();
            this.SuspendLayout();
            // 
            // radButtonOK
            // 
            this.radButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.radButtonOK.Location = new Point(790, 706);
            this.radButtonOK.Name = "radButton1";
            this.radButtonOK.Size = new Size(110, 24);
            this.radButtonOK.TabIndex = 0;
            this.radButtonOK.Text = "radButton1";
            this.radButtonOK.Click += new EventHandler(this.RadButtonOK_Click);
            // 
            // radButtonCancel
            // 
            this.radButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.radButtonCancel.Location = new Point(906, 706);
            this.radButtonCancel.Name = "radButton2";
            this.radButtonCancel.Size = new Size(110, 24);
            this.radButtonCancel.TabIndex = 0;
            this.radButtonCancel.Text = "radButton1";
            this.radButtonCancel.Click += new EventHandler(this.RadButtonCancel_Click);
            // 
            // radImageEditor1
            // 
            this.radImageEditor1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.radImageEditor1.Location = new Point(13, 13);
            this.radImageEditor1.Name = "radImageEditor1";
            this.radImageEditor1.Size = new Size(1003, 687);
            this.radImageEditor1.TabIndex = 1;
            this.radImageEditor1.Text = "radImageEditor1";
            // 
            // PictureBoxImageEditorDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 750);
            this.Controls.Add(this.radImageEditor1);
            this.Controls.Add(this.radButtonCancel);
            this.Controls.Add(this.radButtonOK);
            this.Name = "Form2";
            this.Text = "Form2";
            ((ISupportInitialize)this.radButtonOK).EndInit();
            ((ISupportInitialize)this.radButtonCancel).EndInit();
            ((ISupportInitialize)this.radImageEditor1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
