/*
 * Builds a ribbon group with three buttons, About, Website and License, each of which switches the
 * main form's page view to a matching page. The constructor does not create the buttons. It takes
 * shared button elements held in modUI, sets their captions, images, layout and accessibility
 * names, subscribes a Click handler to each, and adds all three to the group's Items. Each private
 * Click handler forwards to a public method, and that method sets pageViewGlobal.SelectedPage on
 * MainForm. The styling and Click subscriptions stay on the modUI elements after this group is
 * built.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SELVETIA.My.Resources;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    public class CustomAboutRibbonBarGroup : RadRibbonBarGroup
    {
        public CustomAboutRibbonBarGroup() : base()
        {
            // The caption uses the ribbon's HTML-like text markup so the group title renders in
            // Arial, black, size 10.
            this.Text = "<html><span><font=Arial><Color=Black><size=10>About</span></html>";
            // The local variable only aliases the shared modUI element, so every property set
            // below changes that shared element.
            RadButtonElement withEventsField_ButtonElementAbout = SELVETIA.modUI.ButtonElementAbout;
            withEventsField_ButtonElementAbout.AccessibleDescription = "About";
            withEventsField_ButtonElementAbout.AccessibleName = "About";
            withEventsField_ButtonElementAbout.Name = "btnAbout";
            withEventsField_ButtonElementAbout.Image = Resources.SELVETIA;
            withEventsField_ButtonElementAbout.Text = "About\r\nSELVETIA";
            withEventsField_ButtonElementAbout.ToolTipText = "About SELVETIA";
            withEventsField_ButtonElementAbout.Padding = new Padding(3);
            withEventsField_ButtonElementAbout.ImageAlignment = ContentAlignment.TopCenter;
            withEventsField_ButtonElementAbout.TextAlignment = ContentAlignment.BottomCenter;
            withEventsField_ButtonElementAbout.TextImageRelation = TextImageRelation.ImageAboveText;
            withEventsField_ButtonElementAbout.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // Clearing the local drops only the alias; modUI.ButtonElementAbout still references
            // the configured element.
            withEventsField_ButtonElementAbout = null;
            // The subscription is made on the modUI field, so the handler belongs to the shared
            // element.
            SELVETIA.modUI.ButtonElementAbout.Click += OnAboutClick;
            RadButtonElement withEventsField_ButtonElementWebsite = SELVETIA.modUI.ButtonElementWebsite;
            withEventsField_ButtonElementWebsite.AccessibleDescription = "SELVETIADotCom";
            withEventsField_ButtonElementWebsite.AccessibleName = "SELVETIADotCom";
            withEventsField_ButtonElementWebsite.Name = "btnSELVETIADotCom";
            withEventsField_ButtonElementWebsite.Image = Resources.SELVETIA_DotCom;
            withEventsField_ButtonElementWebsite.Text = "SELVETIA\r\nWebsite";
            withEventsField_ButtonElementWebsite.ToolTipText = "SELVETIA.example";
            withEventsField_ButtonElementWebsite.Padding = new Padding(3);
            withEventsField_ButtonElementWebsite.ImageAlignment = ContentAlignment.TopCenter;
            withEventsField_ButtonElementWebsite.TextAlignment = ContentAlignment.BottomCenter;
            withEventsField_ButtonElementWebsite.TextImageRelation = TextImageRelation.ImageAboveText;
            withEventsField_ButtonElementWebsite.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            withEventsField_ButtonElementWebsite = null;
            SELVETIA.modUI.ButtonElementWebsite.Click += OnWebsiteClick;
            RadButtonElement withEventsField_ButtonElementLicense = SELVETIA.modUI.ButtonElementLicense;
            withEventsField_ButtonElementLicense.AccessibleDescription = "License";
            withEventsField_ButtonElementLicense.AccessibleName = "License";
            withEventsField_ButtonElementLicense.Name = "btnLicense";
            withEventsField_ButtonElementLicense.Image = Resources.License;
            // The leading line break moves the single word onto the second line, matching the
            // two-line captions of the other two buttons.
            withEventsField_ButtonElementLicense.Text = "\r\nLicense";
            withEventsField_ButtonElementLicense.ToolTipText = "License Information";
            withEventsField_ButtonElementLicense.Padding = new Padding(3);
            withEventsField_ButtonElementLicense.ImageAlignment = ContentAlignment.TopCenter;
            withEventsField_ButtonElementLicense.TextAlignment = ContentAlignment.BottomCenter;
            withEventsField_ButtonElementLicense.TextImageRelation = TextImageRelation.ImageAboveText;
            withEventsField_ButtonElementLicense.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            withEventsField_ButtonElementLicense = null;
            SELVETIA.modUI.ButtonElementLicense.Click += OnLicenseClick;
            // The order of this array sets the left-to-right order of the buttons in the group.
            this.Items.AddRange(new Telerik.WinControls.RadItem[] { SELVETIA.modUI.ButtonElementAbout, SELVETIA.modUI.ButtonElementWebsite, SELVETIA.modUI.ButtonElementLicense });
        }

        public void About_Click()
        {
            // About shows the splash page rather than a separate dialog.
            SELVETIA.My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = SELVETIA.My.MyProject.Forms.MainForm.pageSplash;
        }

        public void SELVETIADotCom_Click()
        {
            SELVETIA.My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = SELVETIA.My.MyProject.Forms.MainForm.pageWebSite;
        }

        public void License_Click()
        {
            SELVETIA.My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = SELVETIA.My.MyProject.Forms.MainForm.pageLicense;
        }

        /// <summary>
        /// DebuggerHidden keeps the debugger from stepping into these one-line wrappers, so
        /// stepping goes straight to the public methods.
        /// </summary>
        [DebuggerHidden()]
        private void OnAboutClick(object sender, System.EventArgs e)
        {
            About_Click();
        }

        [DebuggerHidden()]
        private void OnWebsiteClick(object sender, System.EventArgs e)
        {
            SELVETIADotCom_Click();
        }

        [DebuggerHidden()]
        private void OnLicenseClick(object sender, System.EventArgs e)
        {
            License_Click();
        }
    }
}
