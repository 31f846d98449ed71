using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    [DesignerGenerated()]
    public partial class MainForm : Form
    {
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private IContainer components;

        internal RadRibbonBar RadRibbonBar1;
        internal RadRibbonFormBehavior RadRibbonFormBehavior1;
        internal Telerik.WinControls.Taskbar.RadTaskbarButton RadTaskbarButton1;
        internal RadDesktopAlert RadDesktopAlert1;
        internal RadPageView pageViewGlobal;
        internal RadPageViewPage pageSplash, pageWebSite, pageLicense, pageCN, pageCompanyFIleInfo, pageCompanySync, pageSQL, pageSchema, pageSQLExport, pageExcel, pageOptLocation, pageOptSchedule, pageSchedule, pageCircularSync, pageEmail, pageCodeViewer;
        internal RadProgressBar TotalCompletedProgressBar;
        internal RadListView EventsList;
        internal RadSplitContainer SplitContainerMain, SplitContainerGridInfo, SplitContainerEventInfo;
        internal RadLabel lblHeaderOpt, lblLicenseHeader, lblWebsiteHeader, lblCodeViewer, lblMemoryUsage, lblCNFileName, lblLicenseInfo, lblWebsite;
        internal Timer TimerScheduledBackups;
        internal ucSplashScreen UcSplashScreen1;
        internal ucSync UcSync1;
        internal ucTableSelection UcTableSelection1;
        internal usCircularSyncInfo UsCircularSyncInfo1;
        internal CompanyFileInfo CompanyFileInfo1;
        internal CreateDatabase CreateDatabase1;
        internal OptSchedule OptSchedule1;
        internal OptFullSync OptFullSync1;
        internal OptDateSync OptDateSync1;
        internal ucPageCN UcPageCN1;
        internal ucSQLExport UcSQLExport1;
        internal ucSQLExcel UcSQLExcel1;
        internal UCInfoFrame UcInfoFrameNextRunTime, UcInfoFrameNextAfterRunTime;
        internal CircularSync CircularSync1;
        internal SyncSchedule SyncSchedule1;
        internal ucEmail UcEmail1;
        internal ucPostSync UcPostSync1;
        internal UpdateSchema UpdateSchema1;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            RadRibbonBar1 = new RadRibbonBar();
            RadRibbonFormBehavior1 = new RadRibbonFormBehavior();
            RadTaskbarButton1 = new Telerik.WinControls.Taskbar.RadTaskbarButton();
            RadDesktopAlert1 = new RadDesktopAlert(components);
            pageViewGlobal = new RadPageView();
            TotalCompletedProgressBar = new RadProgressBar();
            EventsList = new RadListView();
            SplitContainerMain = new RadSplitContainer();
            SplitContainerGridInfo = new RadSplitContainer();
            SplitContainerEventInfo = new RadSplitContainer();
            lblHeaderOpt = new RadLabel();
            lblLicenseHeader = new RadLabel();
            lblWebsiteHeader = new RadLabel();
            lblCodeViewer = new RadLabel();
            lblMemoryUsage = new RadLabel();
            lblCNFileName = new RadLabel();
            lblLicenseInfo = new RadLabel();
            lblWebsite = new RadLabel();
            TimerScheduledBackups = new Timer(components);
            UcSplashScreen1 = new ucSplashScreen();
            UcSync1 = new ucSync();
            UcTableSelection1 = new ucTableSelection();
            UsCircularSyncInfo1 = new usCircularSyncInfo();
            CompanyFileInfo1 = new CompanyFileInfo();
            CreateDatabase1 = new CreateDatabase();
            OptSchedule1 = new OptSchedule();
            OptFullSync1 = new OptFullSync();
            OptDateSync1 = new OptDateSync();
            UcPageCN1 = new ucPageCN();
            UcSQLExport1 = new ucSQLExport();
            UcSQLExcel1 = new ucSQLExcel();
            UcInfoFrameNextRunTime = new UCInfoFrame();
            UcInfoFrameNextAfterRunTime = new UCInfoFrame();
            CircularSync1 = new CircularSync();
            SyncSchedule1 = new SyncSchedule();
            UcEmail1 = new ucEmail();
            UcPostSync1 = new ucPostSync();
            UpdateSchema1 = new UpdateSchema();
            SuspendLayout();

            // RadRibbonBar1: one command tab per enumRibbonBarCommandTab value, in that order.
            RadRibbonBar1.Name = "RadRibbonBar1";
            RadRibbonBar1.CommandTabs.AddRange(new RibbonTab("Sync"), new RibbonTab("SQL Server"), new RibbonTab("Schedule"), new RibbonTab("Optimizer"), new RibbonTab("Post Execute"), new RibbonTab("About"), new RibbonTab("Code"));

            // Status strip at the bottom: CN file, memory use, total progress.
            var statusPanel = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            lblCNFileName.Name = "lblCNFileName";
            lblCNFileName.Dock = DockStyle.Left;
            lblCNFileName.AutoSize = false;
            lblCNFileName.Width = 420;
            lblCNFileName.TextAlignment = ContentAlignment.MiddleLeft;
            lblMemoryUsage.Name = "lblMemoryUsage";
            lblMemoryUsage.Dock = DockStyle.Right;
            lblMemoryUsage.AutoSize = false;
            lblMemoryUsage.Width = 220;
            lblMemoryUsage.TextAlignment = ContentAlignment.MiddleRight;
            TotalCompletedProgressBar.Name = "TotalCompletedProgressBar";
            TotalCompletedProgressBar.Dock = DockStyle.Fill;
            statusPanel.Controls.Add(TotalCompletedProgressBar);
            statusPanel.Controls.Add(lblMemoryUsage);
            statusPanel.Controls.Add(lblCNFileName);

            // pageViewGlobal: one page per ribbon destination.
            pageViewGlobal.Name = "pageViewGlobal";
            pageViewGlobal.Dock = DockStyle.Fill;
            pageSplash = AddPage("pageSplash", "About", UcSplashScreen1);
            pageWebSite = AddPage("pageWebSite", "Website", HeaderedPanel(lblWebsiteHeader, "lblWebsiteHeader", lblWebsite));
            pageLicense = AddPage("pageLicense", "License", HeaderedPanel(lblLicenseHeader, "lblLicenseHeader", lblLicenseInfo));
            pageCN = AddPage("pageCN", "CN Manager", UcPageCN1);
            pageCompanyFIleInfo = AddPage("pageCompanyFIleInfo", "Company File Info", CompanyFileInfo1);

            // Sync page: tables | (sync grid | (next run frames, post sync | events)).
            var infoPanel = new Panel { Dock = DockStyle.Fill };
            UcInfoFrameNextRunTime.Dock = DockStyle.Top;
            UcInfoFrameNextAfterRunTime.Dock = DockStyle.Top;
            UcPostSync1.Dock = DockStyle.Top;
            infoPanel.Controls.Add(UcPostSync1);
            infoPanel.Controls.Add(UcInfoFrameNextAfterRunTime);
            infoPanel.Controls.Add(UcInfoFrameNextRunTime);
            EventsList.Name = "EventsList";
            EventsList.Dock = DockStyle.Fill;
            SplitContainerEventInfo.Name = "SplitContainerEventInfo";
            SplitContainerEventInfo.Dock = DockStyle.Fill;
            SplitContainerEventInfo.Orientation = Orientation.Horizontal;
            SplitContainerEventInfo.SizeChanged += (sender, e) => SplitContainerEventInfo.SplitterDistance = Math.Max(50, Math.Min(330, SplitContainerEventInfo.Height - 50));
            SplitContainerEventInfo.Panel1.Controls.Add(infoPanel);
            SplitContainerEventInfo.Panel2.Controls.Add(EventsList);
            UcSync1.Dock = DockStyle.Fill;
            SplitContainerGridInfo.Name = "SplitContainerGridInfo";
            SplitContainerGridInfo.Dock = DockStyle.Fill;
            // The info column keeps 380 pixels; the sync grid takes the rest.
            SplitContainerGridInfo.SizeChanged += (sender, e) => SplitContainerGridInfo.SplitterDistance = Math.Max(50, SplitContainerGridInfo.Width - 380);
            SplitContainerGridInfo.Panel1.Controls.Add(UcSync1);
            SplitContainerGridInfo.Panel2.Controls.Add(SplitContainerEventInfo);
            UcTableSelection1.Dock = DockStyle.Fill;
            SplitContainerMain.Name = "SplitContainerMain";
            SplitContainerMain.Dock = DockStyle.Fill;
            SplitContainerMain.Size = new Size(1280, 600);
            SplitContainerMain.SplitterDistance = 260;
            SplitContainerMain.FixedPanel = FixedPanel.Panel1;
            SplitContainerMain.Panel1.Controls.Add(UcTableSelection1);
            SplitContainerMain.Panel2.Controls.Add(SplitContainerGridInfo);
            pageCompanySync = AddPage("pageCompanySync", "Sync", SplitContainerMain);

            pageSQL = AddPage("pageSQL", "SQL New Database", CreateDatabase1);
            pageSchema = AddPage("pageSchema", "Update Schema", UpdateSchema1);
            pageSQLExport = AddPage("pageSQLExport", "Database Backup", UcSQLExport1);
            pageExcel = AddPage("pageExcel", "Database Export", UcSQLExcel1);

            var optPanel = new Panel { Dock = DockStyle.Fill };
            OptDateSync1.Dock = DockStyle.Fill;
            OptFullSync1.Dock = DockStyle.Left;
            OptFullSync1.Width = 420;
            optPanel.Controls.Add(OptDateSync1);
            optPanel.Controls.Add(OptFullSync1);
            pageOptLocation = AddPage("pageOptLocation", "Optimizer", HeaderedPanel(lblHeaderOpt, "lblHeaderOpt", optPanel));
            pageOptSchedule = AddPage("pageOptSchedule", "Optimizer Schedule", OptSchedule1);
            pageSchedule = AddPage("pageSchedule", "Schedule", SyncSchedule1);

            var circularPanel = new Panel { Dock = DockStyle.Fill };
            UsCircularSyncInfo1.Dock = DockStyle.Fill;
            CircularSync1.Dock = DockStyle.Top;
            circularPanel.Controls.Add(UsCircularSyncInfo1);
            circularPanel.Controls.Add(CircularSync1);
            pageCircularSync = AddPage("pageCircularSync", "Circular Sync", circularPanel);
            pageEmail = AddPage("pageEmail", "E-mail", UcEmail1);
            pageCodeViewer = AddPage("pageCodeViewer", "Code Viewer", HeaderedPanel(lblCodeViewer, "lblCodeViewer", new Panel { Dock = DockStyle.Fill }));

            // TimerScheduledBackups checks the optimizer backup schedule once a minute.
            TimerScheduledBackups.Interval = 60000;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1280, 800);
            Controls.Add(pageViewGlobal);
            Controls.Add(statusPanel);
            Controls.Add(RadRibbonBar1);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SELVETIA";
            ResumeLayout(false);
        }

        private RadPageViewPage AddPage(string name, string text, Control content)
        {
            var page = new RadPageViewPage(text);
            page.Name = name;
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            pageViewGlobal.Pages.Add(page);
            return page;
        }

        private static Panel HeaderedPanel(RadLabel header, string name, Control body)
        {
            var panel = new Panel { Dock = DockStyle.Fill };
            header.Name = name;
            header.AutoSize = false;
            header.Dock = DockStyle.Top;
            header.Height = 40;
            body.Dock = DockStyle.Fill;
            panel.Controls.Add(body);
            panel.Controls.Add(header);
            return panel;
        }
    }
}
