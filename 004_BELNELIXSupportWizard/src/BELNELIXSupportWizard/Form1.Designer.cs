namespace BELNELIXSupportWizard
{
    using Encryption;
    using Localization;

    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public Form1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.wizard = new WizardBase.WizardControl();
            this.background = new System.Windows.Forms.Panel();
            this.nextPageLabel = new System.Windows.Forms.Label();
            this.zzfooterPanel = new System.Windows.Forms.Panel();
            this.welcomeWizardPage = new WizardBase.StartStep();
            this.wizardPageResults = new WizardBase.IntermediateStep();
            this.troubleshootSQLWizardPage = new WizardBase.IntermediateStep();
            this.inputInfoWizardPage = new WizardBase.IntermediateStep();
            this.UploadArchiveWizardPage = new WizardBase.IntermediateStep();
            this.clientPageSelectionWizardPage = new WizardBase.IntermediateStep();
            this.searchWizardPage = new WizardBase.IntermediateStep();
            this.wizardPage2 = new WizardBase.IntermediateStep();
            this.chatWizardPage = new WizardBase.IntermediateStep();
            this.growlWizardPage = new WizardBase.IntermediateStep();
            this.resultsWizardPage = new WizardBase.IntermediateStep();
            this.prefWizardPage = new WizardBase.IntermediateStep();
            this.troubleshootCloudWizardPage = new WizardBase.IntermediateStep();
            this.wizardPage1 = new WizardBase.IntermediateStep();
            this.footerPanel = new WizardBase.IntermediateStep();
            this.successWizardPage = new WizardBase.IntermediateStep();
            this.cbSendInformation = new System.Windows.Forms.CheckBox();
            this.welcomeLinkLabel = new System.Windows.Forms.LinkLabel();
            this.tbVersionCheck = new WizardBase.WizardControl();
            this.startCapture = new WizardBase.IntermediateStep();
            this.firstFirewallStep = new WizardBase.IntermediateStep();
            this.banatoryForUser = new WizardBase.IntermediateStep();
            this.qodbcmonitor = new WizardBase.IntermediateStep();
            this.firstChecklisttab = new WizardBase.IntermediateStep();
            this.secondChecklisttab = new WizardBase.IntermediateStep();
            this.LearnMorelabelBELNELIXSuspiciousSettings = new WizardBase.IntermediateStep();
            this.monitorHelpSite = new WizardBase.IntermediateStep();
            this.appendYearBELNELIX = new WizardBase.IntermediateStep();
            this.appendYear = new WizardBase.IntermediateStep();
            this.nextStepWizard = new WizardBase.IntermediateStep();
            this.beginnerAdvanceCheckbox = new WizardBase.IntermediateStep();
            this.troubleshootingStep = new WizardBase.IntermediateStep();
            this.supportStep = new WizardBase.IntermediateStep();
            this.cameraperm = new WizardBase.IntermediateStep();
            this.checkBoxStartCapture = new System.Windows.Forms.CheckBox();
            this.refreshConnectionButton = new System.Windows.Forms.Button();
            this.toggleTestBELNELIX = new System.Windows.Forms.Button();
            this.labelTestBELNELIX = new System.Windows.Forms.Label();
            this.labelTestBELNELIXSuggestion = new System.Windows.Forms.RichTextBox();
            this.connectionPicturebox = new System.Windows.Forms.PictureBox();
            this.ConnectionStateLabel = new System.Windows.Forms.Label();
            this.ConnectionStateDetailsLabel = new System.Windows.Forms.Label();
            this.AppendedMsg = new System.Windows.Forms.Button();
            this.checkAll = new System.Windows.Forms.Button();
            this.uncheckAll = new System.Windows.Forms.Button();
            this.EnableButton = new System.Windows.Forms.Button();
            this.DisableButton = new System.Windows.Forms.Button();
            this.allowFirewallButton = new System.Windows.Forms.Button();
            this.textBoxChooseFile = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.textBoxDSN = new System.Windows.Forms.TextBox();
            this.saveDsnButton = new System.Windows.Forms.Button();
            this.testDsnButton = new System.Windows.Forms.Button();
            this.testDsnSuffixButton = new System.Windows.Forms.Button();
            this.buttonCreateDSN = new System.Windows.Forms.Button();
            this.labelDSNActionResult = new System.Windows.Forms.Label();
            this.labelDSNActionSuggestion = new System.Windows.Forms.RichTextBox();
            this.buttonEditGen = new System.Windows.Forms.Button();
            this.buttonGenerateTemplate = new System.Windows.Forms.Button();
            this.labelBELNELIXPressGenFileIfMonitorIsntRunning = new System.Windows.Forms.Label();
            this.labelBELNELIXMonitorGeneration = new System.Windows.Forms.Label();
            this.VersionLabelResult = new System.Windows.Forms.Label();
            this.VersionLabelSuggestion = new System.Windows.Forms.RichTextBox();
            this.MultipleBELNELIXVersionResult = new System.Windows.Forms.Label();
            this.MultipleBELNELIXVersionSuggestion = new System.Windows.Forms.RichTextBox();
            this.ODBCMajorVersionResult = new System.Windows.Forms.Label();
            this.ODBCMajorVersionSuggestion = new System.Windows.Forms.RichTextBox();
            this.versionLinkLabel = new System.Windows.Forms.LinkLabel();
            this.updateLinkLabel = new System.Windows.Forms.LinkLabel();
            this.downloadLinkLabel = new System.Windows.Forms.LinkLabel();
            this.updatePageButton = new System.Windows.Forms.Button();
            this.updateButton = new System.Windows.Forms.Button();
            this.downloadButton = new System.Windows.Forms.Button();
            this.downloadPageButton = new System.Windows.Forms.Button();
            this.buttonCheckOptimizer = new System.Windows.Forms.Button();
            this.CheckOptFileCorruption = new System.Windows.Forms.Label();
            this.CheckOptFileCorruptionDetails = new System.Windows.Forms.Label();
            this.CheckOptFileCorruptionSuggestion = new System.Windows.Forms.RichTextBox();
            this.deleteLeftoverButton = new System.Windows.Forms.Button();
            this.autoCleanProcessing = new System.Windows.Forms.Label();
            this.helpPageButton = new System.Windows.Forms.Button();
            this.helpPageLinkLabel = new System.Windows.Forms.LinkLabel();
            this.supportPageButton = new System.Windows.Forms.Button();
            this.supportPageLinkLabel = new System.Windows.Forms.LinkLabel();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblComputerName = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.sqlDataViewerGroupBox = new System.Windows.Forms.GroupBox();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.sqlSelectTestLabel = new System.Windows.Forms.Label();
            this.connectionStringTextBox = new System.Windows.Forms.TextBox();
            this.cboTestVariable = new System.Windows.Forms.ComboBox();
            this.cboTestResult = new System.Windows.Forms.ComboBox();
            this.sqlTextBox = new System.Windows.Forms.TextBox();
            this.runQueryButton = new System.Windows.Forms.Button();
            this.sampleQueryOneButton = new System.Windows.Forms.Button();
            this.sampleQueryTwoButton = new System.Windows.Forms.Button();
            this.sampleQueryThreeButton = new System.Windows.Forms.Button();
            this.sampleQueryFourButton = new System.Windows.Forms.Button();
            this.sampleQueryFiveButton = new System.Windows.Forms.Button();
            this.panelSQLStatus = new System.Windows.Forms.Panel();
            this.sqlStatusLabel = new System.Windows.Forms.Label();
            this.resultDataGridView = new System.Windows.Forms.DataGridView();
            this.txtDebugResult = new System.Windows.Forms.TextBox();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.resultListView = new System.Windows.Forms.ListView();
            this.txtResultListViewSolution = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.tcTabMain = new System.Windows.Forms.TabControl();
            this.tabSqlServer = new System.Windows.Forms.TabPage();
            this.tabOptimizer = new System.Windows.Forms.TabPage();
            this.tabRemote = new System.Windows.Forms.TabPage();
            this.tabTools = new System.Windows.Forms.TabPage();
            this.gbTest = new System.Windows.Forms.GroupBox();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.testSqlButton = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.lblHelpResult = new System.Windows.Forms.RichTextBox();
            this.cbForce2014Warning = new System.Windows.Forms.CheckBox();
            this.cboDatabase = new System.Windows.Forms.ComboBox();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.cboOptimizerDSNSource = new System.Windows.Forms.ComboBox();
            this.cboSearchSource = new System.Windows.Forms.ComboBox();
            this.btnGetDSNList = new System.Windows.Forms.Button();
            this.btnOptimizerCheckFileCurruption = new System.Windows.Forms.Button();
            this.btnEnableOptimizerCheckFileCurruption = new System.Windows.Forms.Button();
            this.btnDisableOptimizerCheckFileCurruption = new System.Windows.Forms.Button();
            this.btnDisableOptimizerCheckFileCurruptionPermanently = new System.Windows.Forms.Button();
            this.btnOptimizerDisableAll = new System.Windows.Forms.Button();
            this.btnGetTableHeight = new System.Windows.Forms.Button();
            this.pnlOdbcConnectionStatus = new System.Windows.Forms.Panel();
            this.txtResultCheckOptimizerFileCurruption = new System.Windows.Forms.TextBox();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.pnlOptimizerFileCurruption = new System.Windows.Forms.Panel();
            this.pnlOptimizerFileCurruptionGrid = new System.Windows.Forms.Panel();
            this.dgvOptimizerFileCurruption = new System.Windows.Forms.DataGridView();
            this.txtOptimizerCheckFileCurruptionResult = new System.Windows.Forms.TextBox();
            this.lblOptimizerCheckFileCurruptionExtendedCallWarning = new System.Windows.Forms.Label();
            this.clearResultsButton = new System.Windows.Forms.Button();
            this.refreshResultsButton = new System.Windows.Forms.Button();
            this.secondaryButton = new System.Windows.Forms.Button();
            this.markFlaggedButton = new System.Windows.Forms.Button();
            this.forwardMarkButton = new System.Windows.Forms.Button();
            this.resetFlaggedButton = new System.Windows.Forms.Button();
            this.rankedButton = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnDeselectAll = new System.Windows.Forms.Button();
            this.btnInvertSelection = new System.Windows.Forms.Button();
            this.pnlFilterInconsistenceCount = new System.Windows.Forms.Panel();
            this.lblFilterInconsistenceCount = new System.Windows.Forms.Label();
            this.pnlOptimizerFileCurruptionWait = new System.Windows.Forms.Panel();
            this.lblOptimizerFileCurruptionWaitMessage = new System.Windows.Forms.Label();
            this.pnlOptimizerWait = new System.Windows.Forms.Panel();
            this.pnlSearchTablesAndConnection = new System.Windows.Forms.Panel();
            this.pnlFindSearchTables = new System.Windows.Forms.Panel();
            this.txtOptimizerQueryResult = new System.Windows.Forms.TextBox();
            this.runSelectedQueryButton = new System.Windows.Forms.Button();
            this.lblOptimizerQueryWarning = new System.Windows.Forms.Label();
            this.gbAlk_StatusInfo = new System.Windows.Forms.GroupBox();
            this.lblQRemoteStatus = new System.Windows.Forms.Label();
            this.btnStartkernel = new System.Windows.Forms.Button();
            this.btnStopkernel = new System.Windows.Forms.Button();
            this.ctlSeparator1 = new BELNELIXSupportWizard.CtlSeparator();
            this.gbAlk_DBInfo = new System.Windows.Forms.GroupBox();
            this.gbAlk_Actions = new System.Windows.Forms.GroupBox();
            this.gbAlk_Results = new System.Windows.Forms.GroupBox();
            this.gbKActivate = new System.Windows.Forms.GroupBox();
            this.gbKDeactivate = new System.Windows.Forms.GroupBox();
            this.gbKDeactivateAll = new System.Windows.Forms.GroupBox();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.gbAlk_Summary = new System.Windows.Forms.GroupBox();
            this.alKActivate = new System.Windows.Forms.Button();
            this.alKDeactivate = new System.Windows.Forms.Button();
            this.alKDeactivateAll = new System.Windows.Forms.Button();
            this.pnlStartKernel = new System.Windows.Forms.Panel();
            this.pnlKernelStarting = new System.Windows.Forms.Panel();
            this.pnlKernelRunning = new System.Windows.Forms.Panel();
            this.pnlKernelStopping = new System.Windows.Forms.Panel();
            this.pnlKernelDisconnected = new System.Windows.Forms.Panel();
            this.txtOdbcDriverPath = new System.Windows.Forms.TextBox();
            this.txtOdbcProgramPath = new System.Windows.Forms.TextBox();
            this.linkOneLabel = new System.Windows.Forms.LinkLabel();
            this.linkTwoLabel = new System.Windows.Forms.LinkLabel();
            this.linkThreeLabel = new System.Windows.Forms.LinkLabel();
            this.linkFourLabel = new System.Windows.Forms.LinkLabel();
            this.linkFiveLabel = new System.Windows.Forms.LinkLabel();
            this.linkSixLabel = new System.Windows.Forms.LinkLabel();
            this.successLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // wizard
            // 
            this.wizard.Location = new System.Drawing.Point(0, 0);
            this.wizard.Size = new System.Drawing.Size(900, 620);
            this.wizard.Name = "wizard";
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.FinishButtonClick += new System.EventHandler(this.FinishWizard);
            this.wizard.HelpButtonClick += new System.EventHandler(this.OnHelpMenuClick);
            // 
            // background
            // 
            this.background.Location = new System.Drawing.Point(0, 0);
            this.background.Size = new System.Drawing.Size(900, 576);
            this.background.Name = "background";
            this.background.Visible = false;
            // 
            // nextPageLabel
            // 
            this.nextPageLabel.Location = new System.Drawing.Point(300, 280);
            this.nextPageLabel.Size = new System.Drawing.Size(300, 20);
            this.nextPageLabel.Name = "nextPageLabel";
            this.nextPageLabel.AutoSize = false;
            this.background.Controls.Add(this.nextPageLabel);
            // 
            // zzfooterPanel
            // 
            this.zzfooterPanel.Location = new System.Drawing.Point(0, 0);
            this.zzfooterPanel.Size = new System.Drawing.Size(880, 40);
            this.zzfooterPanel.Name = "zzfooterPanel";
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.wizard.WizardSteps.Add(this.welcomeWizardPage);
            // 
            // wizardPageResults
            // 
            this.wizardPageResults.Name = "wizardPageResults";
            this.wizard.WizardSteps.Add(this.wizardPageResults);
            // 
            // troubleshootSQLWizardPage
            // 
            this.troubleshootSQLWizardPage.Name = "troubleshootSQLWizardPage";
            this.wizard.WizardSteps.Add(this.troubleshootSQLWizardPage);
            // 
            // inputInfoWizardPage
            // 
            this.inputInfoWizardPage.Name = "inputInfoWizardPage";
            this.wizard.WizardSteps.Add(this.inputInfoWizardPage);
            // 
            // UploadArchiveWizardPage
            // 
            this.UploadArchiveWizardPage.Name = "UploadArchiveWizardPage";
            this.UploadArchiveWizardPage.VisibleChanged += new System.EventHandler(this.LoadDiagnostics);
            this.wizard.WizardSteps.Add(this.UploadArchiveWizardPage);
            // 
            // clientPageSelectionWizardPage
            // 
            this.clientPageSelectionWizardPage.Name = "clientPageSelectionWizardPage";
            this.wizard.WizardSteps.Add(this.clientPageSelectionWizardPage);
            // 
            // searchWizardPage
            // 
            this.searchWizardPage.Name = "searchWizardPage";
            this.wizard.WizardSteps.Add(this.searchWizardPage);
            // 
            // wizardPage2
            // 
            this.wizardPage2.Name = "wizardPage2";
            this.wizard.WizardSteps.Add(this.wizardPage2);
            // 
            // chatWizardPage
            // 
            this.chatWizardPage.Name = "chatWizardPage";
            this.wizard.WizardSteps.Add(this.chatWizardPage);
            // 
            // growlWizardPage
            // 
            this.growlWizardPage.Name = "growlWizardPage";
            this.wizard.WizardSteps.Add(this.growlWizardPage);
            // 
            // resultsWizardPage
            // 
            this.resultsWizardPage.Name = "resultsWizardPage";
            this.wizard.WizardSteps.Add(this.resultsWizardPage);
            // 
            // prefWizardPage
            // 
            this.prefWizardPage.Name = "prefWizardPage";
            this.wizard.WizardSteps.Add(this.prefWizardPage);
            // 
            // troubleshootCloudWizardPage
            // 
            this.troubleshootCloudWizardPage.Name = "troubleshootCloudWizardPage";
            this.wizard.WizardSteps.Add(this.troubleshootCloudWizardPage);
            // 
            // wizardPage1
            // 
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Click += new System.EventHandler(this.OnBlankStepEvent);
            this.wizard.WizardSteps.Add(this.wizardPage1);
            // 
            // footerPanel
            // 
            this.footerPanel.Name = "footerPanel";
            this.wizard.WizardSteps.Add(this.footerPanel);
            // 
            // successWizardPage
            // 
            this.successWizardPage.Name = "successWizardPage";
            this.wizard.WizardSteps.Add(this.successWizardPage);
            // 
            // cbSendInformation
            // 
            this.cbSendInformation.Location = new System.Drawing.Point(40, 480);
            this.cbSendInformation.Size = new System.Drawing.Size(400, 24);
            this.cbSendInformation.Name = "cbSendInformation";
            this.cbSendInformation.Text = "Send usage information";
            this.cbSendInformation.Checked = true;
            this.cbSendInformation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.welcomeWizardPage.Controls.Add(this.cbSendInformation);
            // 
            // welcomeLinkLabel
            // 
            this.welcomeLinkLabel.Location = new System.Drawing.Point(40, 80);
            this.welcomeLinkLabel.Size = new System.Drawing.Size(400, 20);
            this.welcomeLinkLabel.Name = "welcomeLinkLabel";
            this.welcomeLinkLabel.Text = "BELNELIX support";
            this.welcomeLinkLabel.Click += new System.EventHandler(this.HandleNoOpClick);
            this.welcomeWizardPage.Controls.Add(this.welcomeLinkLabel);
            // 
            // tbVersionCheck
            // 
            this.tbVersionCheck.Location = new System.Drawing.Point(10, 60);
            this.tbVersionCheck.Size = new System.Drawing.Size(880, 500);
            this.tbVersionCheck.Name = "tbVersionCheck";
            this.tbVersionCheck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbVersionCheck.CurrentStepIndexChanged += new System.EventHandler(this.OnChecklistStepChanged);
            this.tbVersionCheck.CancelButtonClick += new System.EventHandler(this.HandleNoOpClick);
            this.tbVersionCheck.FinishButtonClick += new System.EventHandler(this.OnBlankStepEvent);
            this.wizardPageResults.Controls.Add(this.tbVersionCheck);
            // 
            // startCapture
            // 
            this.startCapture.Name = "startCapture";
            this.tbVersionCheck.WizardSteps.Add(this.startCapture);
            // 
            // firstFirewallStep
            // 
            this.firstFirewallStep.Name = "firstFirewallStep";
            this.tbVersionCheck.WizardSteps.Add(this.firstFirewallStep);
            // 
            // banatoryForUser
            // 
            this.banatoryForUser.Name = "banatoryForUser";
            this.tbVersionCheck.WizardSteps.Add(this.banatoryForUser);
            // 
            // qodbcmonitor
            // 
            this.qodbcmonitor.Name = "qodbcmonitor";
            this.tbVersionCheck.WizardSteps.Add(this.qodbcmonitor);
            // 
            // firstChecklisttab
            // 
            this.firstChecklisttab.Name = "firstChecklisttab";
            this.tbVersionCheck.WizardSteps.Add(this.firstChecklisttab);
            // 
            // secondChecklisttab
            // 
            this.secondChecklisttab.Name = "secondChecklisttab";
            this.tbVersionCheck.WizardSteps.Add(this.secondChecklisttab);
            // 
            // LearnMorelabelBELNELIXSuspiciousSettings
            // 
            this.LearnMorelabelBELNELIXSuspiciousSettings.Name = "LearnMorelabelBELNELIXSuspiciousSettings";
            this.tbVersionCheck.WizardSteps.Add(this.LearnMorelabelBELNELIXSuspiciousSettings);
            // 
            // monitorHelpSite
            // 
            this.monitorHelpSite.Name = "monitorHelpSite";
            this.tbVersionCheck.WizardSteps.Add(this.monitorHelpSite);
            // 
            // appendYearBELNELIX
            // 
            this.appendYearBELNELIX.Name = "appendYearBELNELIX";
            this.tbVersionCheck.WizardSteps.Add(this.appendYearBELNELIX);
            // 
            // appendYear
            // 
            this.appendYear.Name = "appendYear";
            this.tbVersionCheck.WizardSteps.Add(this.appendYear);
            // 
            // nextStepWizard
            // 
            this.nextStepWizard.Name = "nextStepWizard";
            this.tbVersionCheck.WizardSteps.Add(this.nextStepWizard);
            // 
            // beginnerAdvanceCheckbox
            // 
            this.beginnerAdvanceCheckbox.Name = "beginnerAdvanceCheckbox";
            this.tbVersionCheck.WizardSteps.Add(this.beginnerAdvanceCheckbox);
            // 
            // troubleshootingStep
            // 
            this.troubleshootingStep.Name = "troubleshootingStep";
            this.tbVersionCheck.WizardSteps.Add(this.troubleshootingStep);
            // 
            // supportStep
            // 
            this.supportStep.Name = "supportStep";
            this.tbVersionCheck.WizardSteps.Add(this.supportStep);
            // 
            // cameraperm
            // 
            this.cameraperm.Name = "cameraperm";
            // 
            // checkBoxStartCapture
            // 
            this.checkBoxStartCapture.Location = new System.Drawing.Point(20, 70);
            this.checkBoxStartCapture.Size = new System.Drawing.Size(300, 24);
            this.checkBoxStartCapture.Name = "checkBoxStartCapture";
            this.checkBoxStartCapture.Text = "Start capture";
            this.startCapture.Controls.Add(this.checkBoxStartCapture);
            // 
            // refreshConnectionButton
            // 
            this.refreshConnectionButton.Location = new System.Drawing.Point(20, 100);
            this.refreshConnectionButton.Size = new System.Drawing.Size(200, 28);
            this.refreshConnectionButton.Name = "refreshConnectionButton";
            this.refreshConnectionButton.Text = "Test connection";
            this.refreshConnectionButton.Click += new System.EventHandler(this.OnRefreshConnectionClick);
            this.startCapture.Controls.Add(this.refreshConnectionButton);
            // 
            // toggleTestBELNELIX
            // 
            this.toggleTestBELNELIX.Location = new System.Drawing.Point(230, 100);
            this.toggleTestBELNELIX.Size = new System.Drawing.Size(45, 22);
            this.toggleTestBELNELIX.Name = "toggleTestBELNELIX";
            this.toggleTestBELNELIX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.startCapture.Controls.Add(this.toggleTestBELNELIX);
            // 
            // labelTestBELNELIX
            // 
            this.labelTestBELNELIX.Location = new System.Drawing.Point(290, 104);
            this.labelTestBELNELIX.Size = new System.Drawing.Size(560, 40);
            this.labelTestBELNELIX.Name = "labelTestBELNELIX";
            this.startCapture.Controls.Add(this.labelTestBELNELIX);
            // 
            // labelTestBELNELIXSuggestion
            // 
            this.labelTestBELNELIXSuggestion.Location = new System.Drawing.Point(20, 150);
            this.labelTestBELNELIXSuggestion.Size = new System.Drawing.Size(830, 120);
            this.labelTestBELNELIXSuggestion.Name = "labelTestBELNELIXSuggestion";
            this.labelTestBELNELIXSuggestion.ReadOnly = true;
            this.labelTestBELNELIXSuggestion.Visible = false;
            this.labelTestBELNELIXSuggestion.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OpenLinkClicked);
            this.startCapture.Controls.Add(this.labelTestBELNELIXSuggestion);
            // 
            // connectionPicturebox
            // 
            this.connectionPicturebox.Location = new System.Drawing.Point(20, 290);
            this.connectionPicturebox.Size = new System.Drawing.Size(20, 20);
            this.connectionPicturebox.Name = "connectionPicturebox";
            this.startCapture.Controls.Add(this.connectionPicturebox);
            // 
            // ConnectionStateLabel
            // 
            this.ConnectionStateLabel.Location = new System.Drawing.Point(50, 290);
            this.ConnectionStateLabel.Size = new System.Drawing.Size(300, 20);
            this.ConnectionStateLabel.Name = "ConnectionStateLabel";
            this.startCapture.Controls.Add(this.ConnectionStateLabel);
            // 
            // ConnectionStateDetailsLabel
            // 
            this.ConnectionStateDetailsLabel.Location = new System.Drawing.Point(50, 312);
            this.ConnectionStateDetailsLabel.Size = new System.Drawing.Size(800, 20);
            this.ConnectionStateDetailsLabel.Name = "ConnectionStateDetailsLabel";
            this.startCapture.Controls.Add(this.ConnectionStateDetailsLabel);
            // 
            // AppendedMsg
            // 
            this.AppendedMsg.Location = new System.Drawing.Point(20, 350);
            this.AppendedMsg.Size = new System.Drawing.Size(120, 28);
            this.AppendedMsg.Name = "AppendedMsg";
            this.AppendedMsg.Text = "Append message";
            this.startCapture.Controls.Add(this.AppendedMsg);
            // 
            // checkAll
            // 
            this.checkAll.Location = new System.Drawing.Point(150, 350);
            this.checkAll.Size = new System.Drawing.Size(120, 28);
            this.checkAll.Name = "checkAll";
            this.checkAll.Text = "Check all";
            this.startCapture.Controls.Add(this.checkAll);
            // 
            // uncheckAll
            // 
            this.uncheckAll.Location = new System.Drawing.Point(280, 350);
            this.uncheckAll.Size = new System.Drawing.Size(120, 28);
            this.uncheckAll.Name = "uncheckAll";
            this.uncheckAll.Text = "Uncheck all";
            this.startCapture.Controls.Add(this.uncheckAll);
            // 
            // EnableButton
            // 
            this.EnableButton.Location = new System.Drawing.Point(20, 80);
            this.EnableButton.Size = new System.Drawing.Size(45, 22);
            this.EnableButton.Name = "EnableButton";
            this.EnableButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.firstFirewallStep.Controls.Add(this.EnableButton);
            // 
            // DisableButton
            // 
            this.DisableButton.Location = new System.Drawing.Point(80, 80);
            this.DisableButton.Size = new System.Drawing.Size(45, 22);
            this.DisableButton.Name = "DisableButton";
            this.DisableButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.firstFirewallStep.Controls.Add(this.DisableButton);
            // 
            // allowFirewallButton
            // 
            this.allowFirewallButton.Location = new System.Drawing.Point(140, 76);
            this.allowFirewallButton.Size = new System.Drawing.Size(200, 28);
            this.allowFirewallButton.Name = "allowFirewallButton";
            this.allowFirewallButton.Text = "Allow in firewall";
            this.allowFirewallButton.Click += new System.EventHandler(this.AllowFirewallClick);
            this.firstFirewallStep.Controls.Add(this.allowFirewallButton);
            // 
            // textBoxChooseFile
            // 
            this.textBoxChooseFile.Location = new System.Drawing.Point(20, 70);
            this.textBoxChooseFile.Size = new System.Drawing.Size(600, 22);
            this.textBoxChooseFile.Name = "textBoxChooseFile";
            this.textBoxChooseFile.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateFileSelection);
            this.banatoryForUser.Controls.Add(this.textBoxChooseFile);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(630, 68);
            this.browseButton.Size = new System.Drawing.Size(120, 26);
            this.browseButton.Name = "browseButton";
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += new System.EventHandler(this.BrowseForDatabaseFile);
            this.banatoryForUser.Controls.Add(this.browseButton);
            // 
            // textBoxDSN
            // 
            this.textBoxDSN.Location = new System.Drawing.Point(20, 110);
            this.textBoxDSN.Size = new System.Drawing.Size(300, 22);
            this.textBoxDSN.Name = "textBoxDSN";
            this.banatoryForUser.Controls.Add(this.textBoxDSN);
            // 
            // saveDsnButton
            // 
            this.saveDsnButton.Location = new System.Drawing.Point(330, 108);
            this.saveDsnButton.Size = new System.Drawing.Size(120, 26);
            this.saveDsnButton.Name = "saveDsnButton";
            this.saveDsnButton.Text = "Save DSN";
            this.saveDsnButton.Click += new System.EventHandler(this.SaveDataSourceClick);
            this.banatoryForUser.Controls.Add(this.saveDsnButton);
            // 
            // testDsnButton
            // 
            this.testDsnButton.Location = new System.Drawing.Point(460, 108);
            this.testDsnButton.Size = new System.Drawing.Size(120, 26);
            this.testDsnButton.Name = "testDsnButton";
            this.testDsnButton.Text = "Test DSN";
            this.testDsnButton.Click += new System.EventHandler(this.TestDsnConnectionClick);
            this.banatoryForUser.Controls.Add(this.testDsnButton);
            // 
            // testDsnSuffixButton
            // 
            this.testDsnSuffixButton.Location = new System.Drawing.Point(590, 108);
            this.testDsnSuffixButton.Size = new System.Drawing.Size(160, 26);
            this.testDsnSuffixButton.Name = "testDsnSuffixButton";
            this.testDsnSuffixButton.Text = "Test 64-bit DSN";
            this.testDsnSuffixButton.Click += new System.EventHandler(this.TestConnectionWithSuffixClick);
            this.banatoryForUser.Controls.Add(this.testDsnSuffixButton);
            // 
            // buttonCreateDSN
            // 
            this.buttonCreateDSN.Location = new System.Drawing.Point(20, 150);
            this.buttonCreateDSN.Size = new System.Drawing.Size(45, 22);
            this.buttonCreateDSN.Name = "buttonCreateDSN";
            this.buttonCreateDSN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.banatoryForUser.Controls.Add(this.buttonCreateDSN);
            // 
            // labelDSNActionResult
            // 
            this.labelDSNActionResult.Location = new System.Drawing.Point(80, 150);
            this.labelDSNActionResult.Size = new System.Drawing.Size(770, 40);
            this.labelDSNActionResult.Name = "labelDSNActionResult";
            this.banatoryForUser.Controls.Add(this.labelDSNActionResult);
            // 
            // labelDSNActionSuggestion
            // 
            this.labelDSNActionSuggestion.Location = new System.Drawing.Point(20, 200);
            this.labelDSNActionSuggestion.Size = new System.Drawing.Size(830, 120);
            this.labelDSNActionSuggestion.Name = "labelDSNActionSuggestion";
            this.labelDSNActionSuggestion.ReadOnly = true;
            this.labelDSNActionSuggestion.Visible = false;
            this.labelDSNActionSuggestion.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OpenHelpLink);
            this.banatoryForUser.Controls.Add(this.labelDSNActionSuggestion);
            // 
            // buttonEditGen
            // 
            this.buttonEditGen.Location = new System.Drawing.Point(20, 80);
            this.buttonEditGen.Size = new System.Drawing.Size(160, 28);
            this.buttonEditGen.Name = "buttonEditGen";
            this.buttonEditGen.Text = "Edit template";
            this.qodbcmonitor.Controls.Add(this.buttonEditGen);
            // 
            // buttonGenerateTemplate
            // 
            this.buttonGenerateTemplate.Location = new System.Drawing.Point(190, 80);
            this.buttonGenerateTemplate.Size = new System.Drawing.Size(160, 28);
            this.buttonGenerateTemplate.Name = "buttonGenerateTemplate";
            this.buttonGenerateTemplate.Text = "Generate template";
            this.qodbcmonitor.Controls.Add(this.buttonGenerateTemplate);
            // 
            // labelBELNELIXPressGenFileIfMonitorIsntRunning
            // 
            this.labelBELNELIXPressGenFileIfMonitorIsntRunning.Location = new System.Drawing.Point(20, 120);
            this.labelBELNELIXPressGenFileIfMonitorIsntRunning.Size = new System.Drawing.Size(800, 20);
            this.labelBELNELIXPressGenFileIfMonitorIsntRunning.Name = "labelBELNELIXPressGenFileIfMonitorIsntRunning";
            this.qodbcmonitor.Controls.Add(this.labelBELNELIXPressGenFileIfMonitorIsntRunning);
            // 
            // labelBELNELIXMonitorGeneration
            // 
            this.labelBELNELIXMonitorGeneration.Location = new System.Drawing.Point(20, 145);
            this.labelBELNELIXMonitorGeneration.Size = new System.Drawing.Size(800, 20);
            this.labelBELNELIXMonitorGeneration.Name = "labelBELNELIXMonitorGeneration";
            this.qodbcmonitor.Controls.Add(this.labelBELNELIXMonitorGeneration);
            // 
            // VersionLabelResult
            // 
            this.VersionLabelResult.Location = new System.Drawing.Point(20, 70);
            this.VersionLabelResult.Size = new System.Drawing.Size(45, 22);
            this.VersionLabelResult.Name = "VersionLabelResult";
            this.firstChecklisttab.Controls.Add(this.VersionLabelResult);
            // 
            // VersionLabelSuggestion
            // 
            this.VersionLabelSuggestion.Location = new System.Drawing.Point(80, 70);
            this.VersionLabelSuggestion.Size = new System.Drawing.Size(770, 50);
            this.VersionLabelSuggestion.Name = "VersionLabelSuggestion";
            this.VersionLabelSuggestion.ReadOnly = true;
            this.VersionLabelSuggestion.Visible = false;
            this.VersionLabelSuggestion.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OpenLinkClicked);
            this.firstChecklisttab.Controls.Add(this.VersionLabelSuggestion);
            // 
            // MultipleBELNELIXVersionResult
            // 
            this.MultipleBELNELIXVersionResult.Location = new System.Drawing.Point(20, 130);
            this.MultipleBELNELIXVersionResult.Size = new System.Drawing.Size(45, 22);
            this.MultipleBELNELIXVersionResult.Name = "MultipleBELNELIXVersionResult";
            this.firstChecklisttab.Controls.Add(this.MultipleBELNELIXVersionResult);
            // 
            // MultipleBELNELIXVersionSuggestion
            // 
            this.MultipleBELNELIXVersionSuggestion.Location = new System.Drawing.Point(80, 130);
            this.MultipleBELNELIXVersionSuggestion.Size = new System.Drawing.Size(770, 50);
            this.MultipleBELNELIXVersionSuggestion.Name = "MultipleBELNELIXVersionSuggestion";
            this.MultipleBELNELIXVersionSuggestion.ReadOnly = true;
            this.MultipleBELNELIXVersionSuggestion.Visible = false;
            this.MultipleBELNELIXVersionSuggestion.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OpenLinkClicked);
            this.firstChecklisttab.Controls.Add(this.MultipleBELNELIXVersionSuggestion);
            // 
            // ODBCMajorVersionResult
            // 
            this.ODBCMajorVersionResult.Location = new System.Drawing.Point(20, 190);
            this.ODBCMajorVersionResult.Size = new System.Drawing.Size(45, 22);
            this.ODBCMajorVersionResult.Name = "ODBCMajorVersionResult";
            this.firstChecklisttab.Controls.Add(this.ODBCMajorVersionResult);
            // 
            // ODBCMajorVersionSuggestion
            // 
            this.ODBCMajorVersionSuggestion.Location = new System.Drawing.Point(80, 190);
            this.ODBCMajorVersionSuggestion.Size = new System.Drawing.Size(770, 50);
            this.ODBCMajorVersionSuggestion.Name = "ODBCMajorVersionSuggestion";
            this.ODBCMajorVersionSuggestion.ReadOnly = true;
            this.ODBCMajorVersionSuggestion.Visible = false;
            this.ODBCMajorVersionSuggestion.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OpenLinkClicked);
            this.firstChecklisttab.Controls.Add(this.ODBCMajorVersionSuggestion);
            // 
            // versionLinkLabel
            // 
            this.versionLinkLabel.Location = new System.Drawing.Point(20, 260);
            this.versionLinkLabel.Size = new System.Drawing.Size(200, 20);
            this.versionLinkLabel.Name = "versionLinkLabel";
            this.versionLinkLabel.Text = "Installed version";
            this.versionLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenVersionLink);
            this.firstChecklisttab.Controls.Add(this.versionLinkLabel);
            // 
            // updateLinkLabel
            // 
            this.updateLinkLabel.Location = new System.Drawing.Point(230, 260);
            this.updateLinkLabel.Size = new System.Drawing.Size(120, 20);
            this.updateLinkLabel.Name = "updateLinkLabel";
            this.updateLinkLabel.Text = "Update";
            this.updateLinkLabel.Click += new System.EventHandler(this.OnUpdateLinkClick);
            this.firstChecklisttab.Controls.Add(this.updateLinkLabel);
            // 
            // downloadLinkLabel
            // 
            this.downloadLinkLabel.Location = new System.Drawing.Point(360, 260);
            this.downloadLinkLabel.Size = new System.Drawing.Size(120, 20);
            this.downloadLinkLabel.Name = "downloadLinkLabel";
            this.downloadLinkLabel.Text = "Download";
            this.downloadLinkLabel.Click += new System.EventHandler(this.OnDownloadLinkClick);
            this.firstChecklisttab.Controls.Add(this.downloadLinkLabel);
            // 
            // updatePageButton
            // 
            this.updatePageButton.Location = new System.Drawing.Point(20, 290);
            this.updatePageButton.Size = new System.Drawing.Size(120, 28);
            this.updatePageButton.Name = "updatePageButton";
            this.updatePageButton.Text = "Update page";
            this.updatePageButton.Click += new System.EventHandler(this.OnUpdatePageClick);
            this.firstChecklisttab.Controls.Add(this.updatePageButton);
            // 
            // updateButton
            // 
            this.updateButton.Location = new System.Drawing.Point(150, 290);
            this.updateButton.Size = new System.Drawing.Size(120, 28);
            this.updateButton.Name = "updateButton";
            this.updateButton.Text = "Update";
            this.updateButton.Click += new System.EventHandler(this.OpenUpdatePage);
            this.firstChecklisttab.Controls.Add(this.updateButton);
            // 
            // downloadButton
            // 
            this.downloadButton.Location = new System.Drawing.Point(280, 290);
            this.downloadButton.Size = new System.Drawing.Size(120, 28);
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Text = "Download";
            this.downloadButton.Click += new System.EventHandler(this.OnDownloadButtonClick);
            this.firstChecklisttab.Controls.Add(this.downloadButton);
            // 
            // downloadPageButton
            // 
            this.downloadPageButton.Location = new System.Drawing.Point(410, 290);
            this.downloadPageButton.Size = new System.Drawing.Size(140, 28);
            this.downloadPageButton.Name = "downloadPageButton";
            this.downloadPageButton.Text = "Download page";
            this.downloadPageButton.Click += new System.EventHandler(this.OpenDownloadPage);
            this.firstChecklisttab.Controls.Add(this.downloadPageButton);
            // 
            // buttonCheckOptimizer
            // 
            this.buttonCheckOptimizer.Location = new System.Drawing.Point(20, 70);
            this.buttonCheckOptimizer.Size = new System.Drawing.Size(200, 28);
            this.buttonCheckOptimizer.Name = "buttonCheckOptimizer";
            this.buttonCheckOptimizer.Text = "Check optimizer";
            this.buttonCheckOptimizer.Visible = false;
            this.buttonCheckOptimizer.Click += new System.EventHandler(this.RunOptimizerFileCheck);
            this.secondChecklisttab.Controls.Add(this.buttonCheckOptimizer);
            // 
            // CheckOptFileCorruption
            // 
            this.CheckOptFileCorruption.Location = new System.Drawing.Point(20, 110);
            this.CheckOptFileCorruption.Size = new System.Drawing.Size(400, 20);
            this.CheckOptFileCorruption.Name = "CheckOptFileCorruption";
            this.secondChecklisttab.Controls.Add(this.CheckOptFileCorruption);
            // 
            // CheckOptFileCorruptionDetails
            // 
            this.CheckOptFileCorruptionDetails.Location = new System.Drawing.Point(20, 135);
            this.CheckOptFileCorruptionDetails.Size = new System.Drawing.Size(400, 20);
            this.CheckOptFileCorruptionDetails.Name = "CheckOptFileCorruptionDetails";
            this.secondChecklisttab.Controls.Add(this.CheckOptFileCorruptionDetails);
            // 
            // CheckOptFileCorruptionSuggestion
            // 
            this.CheckOptFileCorruptionSuggestion.Location = new System.Drawing.Point(20, 160);
            this.CheckOptFileCorruptionSuggestion.Size = new System.Drawing.Size(830, 80);
            this.CheckOptFileCorruptionSuggestion.Name = "CheckOptFileCorruptionSuggestion";
            this.CheckOptFileCorruptionSuggestion.ReadOnly = true;
            this.CheckOptFileCorruptionSuggestion.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OpenLinkClicked);
            this.secondChecklisttab.Controls.Add(this.CheckOptFileCorruptionSuggestion);
            // 
            // deleteLeftoverButton
            // 
            this.deleteLeftoverButton.Location = new System.Drawing.Point(20, 70);
            this.deleteLeftoverButton.Size = new System.Drawing.Size(200, 28);
            this.deleteLeftoverButton.Name = "deleteLeftoverButton";
            this.deleteLeftoverButton.Text = "Clean trace files";
            this.deleteLeftoverButton.Click += new System.EventHandler(this.DeleteLeftoverFiles);
            this.LearnMorelabelBELNELIXSuspiciousSettings.Controls.Add(this.deleteLeftoverButton);
            // 
            // autoCleanProcessing
            // 
            this.autoCleanProcessing.Location = new System.Drawing.Point(20, 110);
            this.autoCleanProcessing.Size = new System.Drawing.Size(830, 40);
            this.autoCleanProcessing.Name = "autoCleanProcessing";
            this.autoCleanProcessing.Visible = false;
            this.LearnMorelabelBELNELIXSuspiciousSettings.Controls.Add(this.autoCleanProcessing);
            // 
            // helpPageButton
            // 
            this.helpPageButton.Location = new System.Drawing.Point(20, 70);
            this.helpPageButton.Size = new System.Drawing.Size(160, 28);
            this.helpPageButton.Name = "helpPageButton";
            this.helpPageButton.Text = "FAQ";
            this.helpPageButton.Click += new System.EventHandler(this.OpenHelpPage);
            this.monitorHelpSite.Controls.Add(this.helpPageButton);
            // 
            // helpPageLinkLabel
            // 
            this.helpPageLinkLabel.Location = new System.Drawing.Point(190, 76);
            this.helpPageLinkLabel.Size = new System.Drawing.Size(160, 20);
            this.helpPageLinkLabel.Name = "helpPageLinkLabel";
            this.helpPageLinkLabel.Text = "Troubleshooting";
            this.helpPageLinkLabel.Click += new System.EventHandler(this.OnHelpPageClick);
            this.monitorHelpSite.Controls.Add(this.helpPageLinkLabel);
            // 
            // supportPageButton
            // 
            this.supportPageButton.Location = new System.Drawing.Point(20, 110);
            this.supportPageButton.Size = new System.Drawing.Size(160, 28);
            this.supportPageButton.Name = "supportPageButton";
            this.supportPageButton.Text = "Support";
            this.supportPageButton.Click += new System.EventHandler(this.OpenSupportPage);
            this.monitorHelpSite.Controls.Add(this.supportPageButton);
            // 
            // supportPageLinkLabel
            // 
            this.supportPageLinkLabel.Location = new System.Drawing.Point(190, 116);
            this.supportPageLinkLabel.Size = new System.Drawing.Size(160, 20);
            this.supportPageLinkLabel.Name = "supportPageLinkLabel";
            this.supportPageLinkLabel.Text = "Support page";
            this.supportPageLinkLabel.Click += new System.EventHandler(this.OnSupportPageClick);
            this.monitorHelpSite.Controls.Add(this.supportPageLinkLabel);
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new System.Drawing.Point(20, 80);
            this.lblUsername.Size = new System.Drawing.Size(400, 20);
            this.lblUsername.Name = "lblUsername";
            this.cameraperm.Controls.Add(this.lblUsername);
            // 
            // lblComputerName
            // 
            this.lblComputerName.Location = new System.Drawing.Point(20, 110);
            this.lblComputerName.Size = new System.Drawing.Size(400, 20);
            this.lblComputerName.Name = "lblComputerName";
            this.cameraperm.Controls.Add(this.lblComputerName);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(20, 140);
            this.lblProduct.Size = new System.Drawing.Size(400, 20);
            this.lblProduct.Name = "lblProduct";
            this.cameraperm.Controls.Add(this.lblProduct);
            // 
            // sqlDataViewerGroupBox
            // 
            this.sqlDataViewerGroupBox.Location = new System.Drawing.Point(10, 60);
            this.sqlDataViewerGroupBox.Size = new System.Drawing.Size(880, 500);
            this.sqlDataViewerGroupBox.Name = "sqlDataViewerGroupBox";
            this.sqlDataViewerGroupBox.Text = "SQL data viewer";
            this.sqlDataViewerGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.inputInfoWizardPage.Controls.Add(this.sqlDataViewerGroupBox);
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.Location = new System.Drawing.Point(10, 20);
            this.comboBoxDataType.Size = new System.Drawing.Size(200, 22);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.Items.AddRange(new object[] { "DSN", "Connection string" });
            this.sqlDataViewerGroupBox.Controls.Add(this.comboBoxDataType);
            // 
            // sqlSelectTestLabel
            // 
            this.sqlSelectTestLabel.Location = new System.Drawing.Point(220, 24);
            this.sqlSelectTestLabel.Size = new System.Drawing.Size(200, 20);
            this.sqlSelectTestLabel.Name = "sqlSelectTestLabel";
            this.sqlSelectTestLabel.Text = DriverSetup.PrimaryDsnName;
            this.sqlDataViewerGroupBox.Controls.Add(this.sqlSelectTestLabel);
            // 
            // connectionStringTextBox
            // 
            this.connectionStringTextBox.Location = new System.Drawing.Point(430, 20);
            this.connectionStringTextBox.Size = new System.Drawing.Size(440, 22);
            this.connectionStringTextBox.Name = "connectionStringTextBox";
            this.sqlDataViewerGroupBox.Controls.Add(this.connectionStringTextBox);
            // 
            // cboTestVariable
            // 
            this.cboTestVariable.Location = new System.Drawing.Point(10, 50);
            this.cboTestVariable.Size = new System.Drawing.Size(200, 22);
            this.cboTestVariable.Name = "cboTestVariable";
            this.cboTestVariable.SelectedIndexChanged += new System.EventHandler(this.OnSectionChanged);
            this.sqlDataViewerGroupBox.Controls.Add(this.cboTestVariable);
            // 
            // cboTestResult
            // 
            this.cboTestResult.Location = new System.Drawing.Point(220, 50);
            this.cboTestResult.Size = new System.Drawing.Size(200, 22);
            this.cboTestResult.Name = "cboTestResult";
            this.sqlDataViewerGroupBox.Controls.Add(this.cboTestResult);
            // 
            // sqlTextBox
            // 
            this.sqlTextBox.Location = new System.Drawing.Point(10, 80);
            this.sqlTextBox.Size = new System.Drawing.Size(700, 90);
            this.sqlTextBox.Name = "sqlTextBox";
            this.sqlTextBox.Multiline = true;
            this.sqlDataViewerGroupBox.Controls.Add(this.sqlTextBox);
            // 
            // runQueryButton
            // 
            this.runQueryButton.Location = new System.Drawing.Point(720, 80);
            this.runQueryButton.Size = new System.Drawing.Size(150, 28);
            this.runQueryButton.Name = "runQueryButton";
            this.runQueryButton.Text = "Run (F5)";
            this.runQueryButton.Click += new System.EventHandler(this.RunQuery);
            this.sqlDataViewerGroupBox.Controls.Add(this.runQueryButton);
            // 
            // sampleQueryOneButton
            // 
            this.sampleQueryOneButton.Location = new System.Drawing.Point(10, 176);
            this.sampleQueryOneButton.Size = new System.Drawing.Size(95, 26);
            this.sampleQueryOneButton.Name = "sampleQueryOneButton";
            this.sampleQueryOneButton.Text = "Sample 1";
            this.sampleQueryOneButton.Click += new System.EventHandler(this.LoadSampleQueryOne);
            this.sqlDataViewerGroupBox.Controls.Add(this.sampleQueryOneButton);
            // 
            // sampleQueryTwoButton
            // 
            this.sampleQueryTwoButton.Location = new System.Drawing.Point(110, 176);
            this.sampleQueryTwoButton.Size = new System.Drawing.Size(95, 26);
            this.sampleQueryTwoButton.Name = "sampleQueryTwoButton";
            this.sampleQueryTwoButton.Text = "Sample 2";
            this.sampleQueryTwoButton.Click += new System.EventHandler(this.LoadSampleQueryTwo);
            this.sqlDataViewerGroupBox.Controls.Add(this.sampleQueryTwoButton);
            // 
            // sampleQueryThreeButton
            // 
            this.sampleQueryThreeButton.Location = new System.Drawing.Point(210, 176);
            this.sampleQueryThreeButton.Size = new System.Drawing.Size(95, 26);
            this.sampleQueryThreeButton.Name = "sampleQueryThreeButton";
            this.sampleQueryThreeButton.Text = "Sample 3";
            this.sampleQueryThreeButton.Click += new System.EventHandler(this.LoadSampleQueryThree);
            this.sqlDataViewerGroupBox.Controls.Add(this.sampleQueryThreeButton);
            // 
            // sampleQueryFourButton
            // 
            this.sampleQueryFourButton.Location = new System.Drawing.Point(310, 176);
            this.sampleQueryFourButton.Size = new System.Drawing.Size(95, 26);
            this.sampleQueryFourButton.Name = "sampleQueryFourButton";
            this.sampleQueryFourButton.Text = "Sample 4";
            this.sampleQueryFourButton.Click += new System.EventHandler(this.LoadSampleQueryFour);
            this.sqlDataViewerGroupBox.Controls.Add(this.sampleQueryFourButton);
            // 
            // sampleQueryFiveButton
            // 
            this.sampleQueryFiveButton.Location = new System.Drawing.Point(410, 176);
            this.sampleQueryFiveButton.Size = new System.Drawing.Size(95, 26);
            this.sampleQueryFiveButton.Name = "sampleQueryFiveButton";
            this.sampleQueryFiveButton.Text = "Sample 5";
            this.sampleQueryFiveButton.Click += new System.EventHandler(this.LoadSampleQueryFive);
            this.sqlDataViewerGroupBox.Controls.Add(this.sampleQueryFiveButton);
            // 
            // panelSQLStatus
            // 
            this.panelSQLStatus.Location = new System.Drawing.Point(520, 180);
            this.panelSQLStatus.Size = new System.Drawing.Size(16, 16);
            this.panelSQLStatus.Name = "panelSQLStatus";
            this.sqlDataViewerGroupBox.Controls.Add(this.panelSQLStatus);
            // 
            // sqlStatusLabel
            // 
            this.sqlStatusLabel.Location = new System.Drawing.Point(540, 180);
            this.sqlStatusLabel.Size = new System.Drawing.Size(330, 20);
            this.sqlStatusLabel.Name = "sqlStatusLabel";
            this.sqlDataViewerGroupBox.Controls.Add(this.sqlStatusLabel);
            // 
            // resultDataGridView
            // 
            this.resultDataGridView.Location = new System.Drawing.Point(10, 210);
            this.resultDataGridView.Size = new System.Drawing.Size(860, 280);
            this.resultDataGridView.Name = "resultDataGridView";
            this.resultDataGridView.AllowUserToAddRows = false;
            this.sqlDataViewerGroupBox.Controls.Add(this.resultDataGridView);
            // 
            // txtDebugResult
            // 
            this.txtDebugResult.Location = new System.Drawing.Point(10, 60);
            this.txtDebugResult.Size = new System.Drawing.Size(880, 300);
            this.txtDebugResult.Name = "txtDebugResult";
            this.txtDebugResult.Multiline = true;
            this.txtDebugResult.ReadOnly = true;
            this.txtDebugResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.UploadArchiveWizardPage.Controls.Add(this.txtDebugResult);
            // 
            // lvFiles
            // 
            this.lvFiles.Location = new System.Drawing.Point(10, 370);
            this.lvFiles.Size = new System.Drawing.Size(880, 180);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.Columns.Add("File", 200);
            this.lvFiles.Columns.Add("Path", 660);
            this.UploadArchiveWizardPage.Controls.Add(this.lvFiles);
            // 
            // resultListView
            // 
            this.resultListView.Location = new System.Drawing.Point(10, 60);
            this.resultListView.Size = new System.Drawing.Size(880, 420);
            this.resultListView.Name = "resultListView";
            this.resultListView.View = System.Windows.Forms.View.Details;
            this.resultListView.FullRowSelect = true;
            this.resultListView.ShowItemToolTips = true;
            this.resultListView.Columns.Add("Topic", 400);
            this.resultListView.Columns.Add("Link", 460);
            this.resultListView.Click += new System.EventHandler(this.OpenSelectedLink);
            this.resultListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnResultListMouseMove);
            this.chatWizardPage.Controls.Add(this.resultListView);
            // 
            // txtResultListViewSolution
            // 
            this.txtResultListViewSolution.Location = new System.Drawing.Point(10, 490);
            this.txtResultListViewSolution.Size = new System.Drawing.Size(700, 22);
            this.txtResultListViewSolution.Name = "txtResultListViewSolution";
            this.chatWizardPage.Controls.Add(this.txtResultListViewSolution);
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(720, 488);
            this.searchButton.Size = new System.Drawing.Size(170, 26);
            this.searchButton.Name = "searchButton";
            this.searchButton.Text = "Search";
            this.searchButton.Click += new System.EventHandler(this.LaunchSupportLink);
            this.chatWizardPage.Controls.Add(this.searchButton);
            // 
            // tcTabMain
            // 
            this.tcTabMain.Location = new System.Drawing.Point(3, 60);
            this.tcTabMain.Size = new System.Drawing.Size(890, 500);
            this.tcTabMain.Name = "tcTabMain";
            this.resultsWizardPage.Controls.Add(this.tcTabMain);
            // 
            // tabSqlServer
            // 
            this.tabSqlServer.Name = "tabSqlServer";
            this.tabSqlServer.Text = "SqlServer";
            this.tcTabMain.Controls.Add(this.tabSqlServer);
            // 
            // tabOptimizer
            // 
            this.tabOptimizer.Name = "tabOptimizer";
            this.tabOptimizer.Text = "Optimizer";
            this.tcTabMain.Controls.Add(this.tabOptimizer);
            // 
            // tabRemote
            // 
            this.tabRemote.Name = "tabRemote";
            this.tabRemote.Text = "Remote";
            this.tcTabMain.Controls.Add(this.tabRemote);
            // 
            // tabTools
            // 
            this.tabTools.Name = "tabTools";
            this.tabTools.Text = "Tools";
            this.tcTabMain.Controls.Add(this.tabTools);
            // 
            // gbTest
            // 
            this.gbTest.Location = new System.Drawing.Point(6, 6);
            this.gbTest.Size = new System.Drawing.Size(860, 440);
            this.gbTest.Name = "gbTest";
            this.gbTest.Text = "SQL Server";
            this.tabSqlServer.Controls.Add(this.gbTest);
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(10, 20);
            this.txtServerName.Size = new System.Drawing.Size(200, 22);
            this.txtServerName.Name = "txtServerName";
            this.gbTest.Controls.Add(this.txtServerName);
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(220, 20);
            this.txtUser.Size = new System.Drawing.Size(150, 22);
            this.txtUser.Name = "txtUser";
            this.gbTest.Controls.Add(this.txtUser);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(380, 20);
            this.txtPassword.Size = new System.Drawing.Size(150, 22);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            this.gbTest.Controls.Add(this.txtPassword);
            // 
            // testSqlButton
            // 
            this.testSqlButton.Location = new System.Drawing.Point(540, 18);
            this.testSqlButton.Size = new System.Drawing.Size(120, 26);
            this.testSqlButton.Name = "testSqlButton";
            this.testSqlButton.Text = "Test";
            this.testSqlButton.Click += new System.EventHandler(this.TestConnectionClick);
            this.gbTest.Controls.Add(this.testSqlButton);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(670, 20);
            this.btnConnect.Size = new System.Drawing.Size(45, 22);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.gbTest.Controls.Add(this.btnConnect);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(10, 50);
            this.txtResult.Size = new System.Drawing.Size(840, 22);
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.gbTest.Controls.Add(this.txtResult);
            // 
            // lblHelpResult
            // 
            this.lblHelpResult.Location = new System.Drawing.Point(10, 80);
            this.lblHelpResult.Size = new System.Drawing.Size(840, 200);
            this.lblHelpResult.Name = "lblHelpResult";
            this.lblHelpResult.ReadOnly = true;
            this.lblHelpResult.Visible = false;
            this.lblHelpResult.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.OpenHelpLink);
            this.gbTest.Controls.Add(this.lblHelpResult);
            // 
            // cbForce2014Warning
            // 
            this.cbForce2014Warning.Location = new System.Drawing.Point(10, 290);
            this.cbForce2014Warning.Size = new System.Drawing.Size(300, 24);
            this.cbForce2014Warning.Name = "cbForce2014Warning";
            this.cbForce2014Warning.Text = "Force warning";
            this.cbForce2014Warning.Visible = false;
            this.gbTest.Controls.Add(this.cbForce2014Warning);
            // 
            // cboDatabase
            // 
            this.cboDatabase.Location = new System.Drawing.Point(10, 320);
            this.cboDatabase.Size = new System.Drawing.Size(300, 22);
            this.cboDatabase.Name = "cboDatabase";
            this.gbTest.Controls.Add(this.cboDatabase);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Size = new System.Drawing.Size(880, 470);
            this.mainSplitContainer.Name = "mainSplitContainer";
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mainSplitContainer.SplitterDistance = 360;
            this.tabOptimizer.Controls.Add(this.mainSplitContainer);
            // 
            // cboOptimizerDSNSource
            // 
            this.cboOptimizerDSNSource.Location = new System.Drawing.Point(6, 6);
            this.cboOptimizerDSNSource.Size = new System.Drawing.Size(200, 22);
            this.cboOptimizerDSNSource.Name = "cboOptimizerDSNSource";
            this.mainSplitContainer.Panel1.Controls.Add(this.cboOptimizerDSNSource);
            // 
            // cboSearchSource
            // 
            this.cboSearchSource.Location = new System.Drawing.Point(212, 6);
            this.cboSearchSource.Size = new System.Drawing.Size(120, 22);
            this.cboSearchSource.Name = "cboSearchSource";
            this.cboSearchSource.Items.AddRange(new object[] { "DSN", "Tables" });
            this.cboSearchSource.SelectedIndexChanged += new System.EventHandler(this.UpdateHelpPanelVisibility);
            this.mainSplitContainer.Panel1.Controls.Add(this.cboSearchSource);
            // 
            // btnGetDSNList
            // 
            this.btnGetDSNList.Location = new System.Drawing.Point(338, 4);
            this.btnGetDSNList.Size = new System.Drawing.Size(90, 26);
            this.btnGetDSNList.Name = "btnGetDSNList";
            this.btnGetDSNList.Text = "DSN list";
            this.mainSplitContainer.Panel1.Controls.Add(this.btnGetDSNList);
            // 
            // btnOptimizerCheckFileCurruption
            // 
            this.btnOptimizerCheckFileCurruption.Location = new System.Drawing.Point(434, 4);
            this.btnOptimizerCheckFileCurruption.Size = new System.Drawing.Size(90, 26);
            this.btnOptimizerCheckFileCurruption.Name = "btnOptimizerCheckFileCurruption";
            this.btnOptimizerCheckFileCurruption.Text = "Check";
            this.btnOptimizerCheckFileCurruption.Click += new System.EventHandler(this.RunOptimizerFileCheck);
            this.mainSplitContainer.Panel1.Controls.Add(this.btnOptimizerCheckFileCurruption);
            // 
            // btnEnableOptimizerCheckFileCurruption
            // 
            this.btnEnableOptimizerCheckFileCurruption.Location = new System.Drawing.Point(530, 4);
            this.btnEnableOptimizerCheckFileCurruption.Size = new System.Drawing.Size(60, 26);
            this.btnEnableOptimizerCheckFileCurruption.Name = "btnEnableOptimizerCheckFileCurruption";
            this.btnEnableOptimizerCheckFileCurruption.Text = "Enable";
            this.mainSplitContainer.Panel1.Controls.Add(this.btnEnableOptimizerCheckFileCurruption);
            // 
            // btnDisableOptimizerCheckFileCurruption
            // 
            this.btnDisableOptimizerCheckFileCurruption.Location = new System.Drawing.Point(596, 4);
            this.btnDisableOptimizerCheckFileCurruption.Size = new System.Drawing.Size(60, 26);
            this.btnDisableOptimizerCheckFileCurruption.Name = "btnDisableOptimizerCheckFileCurruption";
            this.btnDisableOptimizerCheckFileCurruption.Text = "Disable";
            this.mainSplitContainer.Panel1.Controls.Add(this.btnDisableOptimizerCheckFileCurruption);
            // 
            // btnDisableOptimizerCheckFileCurruptionPermanently
            // 
            this.btnDisableOptimizerCheckFileCurruptionPermanently.Location = new System.Drawing.Point(662, 4);
            this.btnDisableOptimizerCheckFileCurruptionPermanently.Size = new System.Drawing.Size(80, 26);
            this.btnDisableOptimizerCheckFileCurruptionPermanently.Name = "btnDisableOptimizerCheckFileCurruptionPermanently";
            this.btnDisableOptimizerCheckFileCurruptionPermanently.Text = "Disable all";
            this.mainSplitContainer.Panel1.Controls.Add(this.btnDisableOptimizerCheckFileCurruptionPermanently);
            // 
            // btnOptimizerDisableAll
            // 
            this.btnOptimizerDisableAll.Location = new System.Drawing.Point(748, 4);
            this.btnOptimizerDisableAll.Size = new System.Drawing.Size(60, 26);
            this.btnOptimizerDisableAll.Name = "btnOptimizerDisableAll";
            this.btnOptimizerDisableAll.Text = "Off";
            this.mainSplitContainer.Panel1.Controls.Add(this.btnOptimizerDisableAll);
            // 
            // btnGetTableHeight
            // 
            this.btnGetTableHeight.Location = new System.Drawing.Point(814, 4);
            this.btnGetTableHeight.Size = new System.Drawing.Size(40, 26);
            this.btnGetTableHeight.Name = "btnGetTableHeight";
            this.btnGetTableHeight.Text = "H";
            this.mainSplitContainer.Panel1.Controls.Add(this.btnGetTableHeight);
            // 
            // pnlOdbcConnectionStatus
            // 
            this.pnlOdbcConnectionStatus.Location = new System.Drawing.Point(6, 34);
            this.pnlOdbcConnectionStatus.Size = new System.Drawing.Size(860, 20);
            this.pnlOdbcConnectionStatus.Name = "pnlOdbcConnectionStatus";
            this.mainSplitContainer.Panel1.Controls.Add(this.pnlOdbcConnectionStatus);
            // 
            // txtResultCheckOptimizerFileCurruption
            // 
            this.txtResultCheckOptimizerFileCurruption.Location = new System.Drawing.Point(6, 58);
            this.txtResultCheckOptimizerFileCurruption.Size = new System.Drawing.Size(860, 22);
            this.txtResultCheckOptimizerFileCurruption.Name = "txtResultCheckOptimizerFileCurruption";
            this.txtResultCheckOptimizerFileCurruption.ReadOnly = true;
            this.mainSplitContainer.Panel1.Controls.Add(this.txtResultCheckOptimizerFileCurruption);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Location = new System.Drawing.Point(6, 84);
            this.pnlGrid.Size = new System.Drawing.Size(860, 270);
            this.pnlGrid.Name = "pnlGrid";
            this.mainSplitContainer.Panel1.Controls.Add(this.pnlGrid);
            // 
            // pnlOptimizerFileCurruption
            // 
            this.pnlOptimizerFileCurruption.Location = new System.Drawing.Point(0, 0);
            this.pnlOptimizerFileCurruption.Size = new System.Drawing.Size(860, 270);
            this.pnlOptimizerFileCurruption.Name = "pnlOptimizerFileCurruption";
            this.pnlOptimizerFileCurruption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Controls.Add(this.pnlOptimizerFileCurruption);
            // 
            // pnlOptimizerFileCurruptionGrid
            // 
            this.pnlOptimizerFileCurruptionGrid.Location = new System.Drawing.Point(0, 30);
            this.pnlOptimizerFileCurruptionGrid.Size = new System.Drawing.Size(860, 240);
            this.pnlOptimizerFileCurruptionGrid.Name = "pnlOptimizerFileCurruptionGrid";
            this.pnlOptimizerFileCurruption.Controls.Add(this.pnlOptimizerFileCurruptionGrid);
            // 
            // dgvOptimizerFileCurruption
            // 
            this.dgvOptimizerFileCurruption.Location = new System.Drawing.Point(0, 0);
            this.dgvOptimizerFileCurruption.Size = new System.Drawing.Size(860, 240);
            this.dgvOptimizerFileCurruption.Name = "dgvOptimizerFileCurruption";
            this.dgvOptimizerFileCurruption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOptimizerFileCurruption.AllowUserToAddRows = false;
            this.dgvOptimizerFileCurruption.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { new System.Windows.Forms.DataGridViewTextBoxColumn { Name = StringTable.GetString702(), HeaderText = "Table" }, new System.Windows.Forms.DataGridViewCheckBoxColumn { Name = StringTable.GetString704(), HeaderText = "Fix" }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "Status", HeaderText = "Status" }, new System.Windows.Forms.DataGridViewTextBoxColumn { Name = StringTable.GetString682(), HeaderText = "Rank", Visible = false } });
            this.dgvOptimizerFileCurruption.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ToggleRowCheckOnClick);
            this.pnlOptimizerFileCurruptionGrid.Controls.Add(this.dgvOptimizerFileCurruption);
            // 
            // txtOptimizerCheckFileCurruptionResult
            // 
            this.txtOptimizerCheckFileCurruptionResult.Location = new System.Drawing.Point(0, 4);
            this.txtOptimizerCheckFileCurruptionResult.Size = new System.Drawing.Size(300, 22);
            this.txtOptimizerCheckFileCurruptionResult.Name = "txtOptimizerCheckFileCurruptionResult";
            this.pnlOptimizerFileCurruption.Controls.Add(this.txtOptimizerCheckFileCurruptionResult);
            // 
            // lblOptimizerCheckFileCurruptionExtendedCallWarning
            // 
            this.lblOptimizerCheckFileCurruptionExtendedCallWarning.Location = new System.Drawing.Point(310, 4);
            this.lblOptimizerCheckFileCurruptionExtendedCallWarning.Size = new System.Drawing.Size(22, 22);
            this.lblOptimizerCheckFileCurruptionExtendedCallWarning.Name = "lblOptimizerCheckFileCurruptionExtendedCallWarning";
            this.lblOptimizerCheckFileCurruptionExtendedCallWarning.Visible = false;
            this.pnlOptimizerFileCurruption.Controls.Add(this.lblOptimizerCheckFileCurruptionExtendedCallWarning);
            // 
            // clearResultsButton
            // 
            this.clearResultsButton.Location = new System.Drawing.Point(340, 2);
            this.clearResultsButton.Size = new System.Drawing.Size(50, 26);
            this.clearResultsButton.Name = "clearResultsButton";
            this.clearResultsButton.Text = "Clear";
            this.clearResultsButton.Click += new System.EventHandler(this.ClearResults);
            this.pnlOptimizerFileCurruption.Controls.Add(this.clearResultsButton);
            // 
            // refreshResultsButton
            // 
            this.refreshResultsButton.Location = new System.Drawing.Point(392, 2);
            this.refreshResultsButton.Size = new System.Drawing.Size(50, 26);
            this.refreshResultsButton.Name = "refreshResultsButton";
            this.refreshResultsButton.Text = "Refresh";
            this.refreshResultsButton.Click += new System.EventHandler(this.ForwardRefresh);
            this.pnlOptimizerFileCurruption.Controls.Add(this.refreshResultsButton);
            // 
            // secondaryButton
            // 
            this.secondaryButton.Location = new System.Drawing.Point(444, 2);
            this.secondaryButton.Size = new System.Drawing.Size(50, 26);
            this.secondaryButton.Name = "secondaryButton";
            this.secondaryButton.Text = "Count";
            this.secondaryButton.Click += new System.EventHandler(this.ForwardSecondaryAction);
            this.pnlOptimizerFileCurruption.Controls.Add(this.secondaryButton);
            // 
            // markFlaggedButton
            // 
            this.markFlaggedButton.Location = new System.Drawing.Point(496, 2);
            this.markFlaggedButton.Size = new System.Drawing.Size(50, 26);
            this.markFlaggedButton.Name = "markFlaggedButton";
            this.markFlaggedButton.Text = "Fix flagged";
            this.markFlaggedButton.Click += new System.EventHandler(this.MarkFlaggedRowsAndApply);
            this.pnlOptimizerFileCurruption.Controls.Add(this.markFlaggedButton);
            // 
            // forwardMarkButton
            // 
            this.forwardMarkButton.Location = new System.Drawing.Point(548, 2);
            this.forwardMarkButton.Size = new System.Drawing.Size(50, 26);
            this.forwardMarkButton.Name = "forwardMarkButton";
            this.forwardMarkButton.Text = "Fix";
            this.forwardMarkButton.Click += new System.EventHandler(this.ForwardMarkFlagged);
            this.pnlOptimizerFileCurruption.Controls.Add(this.forwardMarkButton);
            // 
            // resetFlaggedButton
            // 
            this.resetFlaggedButton.Location = new System.Drawing.Point(600, 2);
            this.resetFlaggedButton.Size = new System.Drawing.Size(50, 26);
            this.resetFlaggedButton.Name = "resetFlaggedButton";
            this.resetFlaggedButton.Text = "Reset";
            this.resetFlaggedButton.Click += new System.EventHandler(this.ResetFlaggedSelection);
            this.pnlOptimizerFileCurruption.Controls.Add(this.resetFlaggedButton);
            // 
            // rankedButton
            // 
            this.rankedButton.Location = new System.Drawing.Point(652, 2);
            this.rankedButton.Size = new System.Drawing.Size(50, 26);
            this.rankedButton.Name = "rankedButton";
            this.rankedButton.Text = "Ranked";
            this.rankedButton.Click += new System.EventHandler(this.LoadRankedRows);
            this.pnlOptimizerFileCurruption.Controls.Add(this.rankedButton);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(704, 2);
            this.btnSelectAll.Size = new System.Drawing.Size(50, 26);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Text = "All";
            this.btnSelectAll.Click += new System.EventHandler(this.SelectAllChecks);
            this.pnlOptimizerFileCurruption.Controls.Add(this.btnSelectAll);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Location = new System.Drawing.Point(756, 2);
            this.btnDeselectAll.Size = new System.Drawing.Size(50, 26);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Text = "None";
            this.btnDeselectAll.Click += new System.EventHandler(this.ClearAllChecks);
            this.pnlOptimizerFileCurruption.Controls.Add(this.btnDeselectAll);
            // 
            // btnInvertSelection
            // 
            this.btnInvertSelection.Location = new System.Drawing.Point(808, 2);
            this.btnInvertSelection.Size = new System.Drawing.Size(50, 26);
            this.btnInvertSelection.Name = "btnInvertSelection";
            this.btnInvertSelection.Text = "Invert";
            this.btnInvertSelection.Click += new System.EventHandler(this.InvertCheckedRows);
            this.pnlOptimizerFileCurruption.Controls.Add(this.btnInvertSelection);
            // 
            // pnlFilterInconsistenceCount
            // 
            this.pnlFilterInconsistenceCount.Location = new System.Drawing.Point(6, 330);
            this.pnlFilterInconsistenceCount.Size = new System.Drawing.Size(300, 24);
            this.pnlFilterInconsistenceCount.Name = "pnlFilterInconsistenceCount";
            this.pnlFilterInconsistenceCount.Visible = false;
            this.mainSplitContainer.Panel1.Controls.Add(this.pnlFilterInconsistenceCount);
            // 
            // lblFilterInconsistenceCount
            // 
            this.lblFilterInconsistenceCount.Location = new System.Drawing.Point(0, 2);
            this.lblFilterInconsistenceCount.Size = new System.Drawing.Size(300, 20);
            this.lblFilterInconsistenceCount.Name = "lblFilterInconsistenceCount";
            this.pnlFilterInconsistenceCount.Controls.Add(this.lblFilterInconsistenceCount);
            // 
            // pnlOptimizerFileCurruptionWait
            // 
            this.pnlOptimizerFileCurruptionWait.Location = new System.Drawing.Point(320, 330);
            this.pnlOptimizerFileCurruptionWait.Size = new System.Drawing.Size(300, 24);
            this.pnlOptimizerFileCurruptionWait.Name = "pnlOptimizerFileCurruptionWait";
            this.mainSplitContainer.Panel1.Controls.Add(this.pnlOptimizerFileCurruptionWait);
            // 
            // lblOptimizerFileCurruptionWaitMessage
            // 
            this.lblOptimizerFileCurruptionWaitMessage.Location = new System.Drawing.Point(0, 2);
            this.lblOptimizerFileCurruptionWaitMessage.Size = new System.Drawing.Size(300, 20);
            this.lblOptimizerFileCurruptionWaitMessage.Name = "lblOptimizerFileCurruptionWaitMessage";
            this.pnlOptimizerFileCurruptionWait.Controls.Add(this.lblOptimizerFileCurruptionWaitMessage);
            // 
            // pnlOptimizerWait
            // 
            this.pnlOptimizerWait.Location = new System.Drawing.Point(300, 150);
            this.pnlOptimizerWait.Size = new System.Drawing.Size(300, 60);
            this.pnlOptimizerWait.Name = "pnlOptimizerWait";
            this.pnlOptimizerWait.Visible = false;
            this.mainSplitContainer.Panel1.Controls.Add(this.pnlOptimizerWait);
            // 
            // pnlSearchTablesAndConnection
            // 
            this.pnlSearchTablesAndConnection.Location = new System.Drawing.Point(11, 497);
            this.pnlSearchTablesAndConnection.Size = new System.Drawing.Size(300, 60);
            this.pnlSearchTablesAndConnection.Name = "pnlSearchTablesAndConnection";
            this.pnlSearchTablesAndConnection.Visible = false;
            this.mainSplitContainer.Panel1.Controls.Add(this.pnlSearchTablesAndConnection);
            // 
            // pnlFindSearchTables
            // 
            this.pnlFindSearchTables.Location = new System.Drawing.Point(560, 330);
            this.pnlFindSearchTables.Size = new System.Drawing.Size(300, 24);
            this.pnlFindSearchTables.Name = "pnlFindSearchTables";
            this.mainSplitContainer.Panel1.Controls.Add(this.pnlFindSearchTables);
            // 
            // txtOptimizerQueryResult
            // 
            this.txtOptimizerQueryResult.Location = new System.Drawing.Point(6, 6);
            this.txtOptimizerQueryResult.Size = new System.Drawing.Size(700, 80);
            this.txtOptimizerQueryResult.Name = "txtOptimizerQueryResult";
            this.txtOptimizerQueryResult.Multiline = true;
            this.mainSplitContainer.Panel2.Controls.Add(this.txtOptimizerQueryResult);
            // 
            // runSelectedQueryButton
            // 
            this.runSelectedQueryButton.Location = new System.Drawing.Point(712, 6);
            this.runSelectedQueryButton.Size = new System.Drawing.Size(150, 28);
            this.runSelectedQueryButton.Name = "runSelectedQueryButton";
            this.runSelectedQueryButton.Text = "Run query";
            this.runSelectedQueryButton.Click += new System.EventHandler(this.RunSelectedQuery);
            this.mainSplitContainer.Panel2.Controls.Add(this.runSelectedQueryButton);
            // 
            // lblOptimizerQueryWarning
            // 
            this.lblOptimizerQueryWarning.Location = new System.Drawing.Point(712, 40);
            this.lblOptimizerQueryWarning.Size = new System.Drawing.Size(22, 22);
            this.lblOptimizerQueryWarning.Name = "lblOptimizerQueryWarning";
            this.lblOptimizerQueryWarning.Visible = false;
            this.mainSplitContainer.Panel2.Controls.Add(this.lblOptimizerQueryWarning);
            // 
            // gbAlk_StatusInfo
            // 
            this.gbAlk_StatusInfo.Location = new System.Drawing.Point(6, 6);
            this.gbAlk_StatusInfo.Size = new System.Drawing.Size(660, 80);
            this.gbAlk_StatusInfo.Name = "gbAlk_StatusInfo";
            this.gbAlk_StatusInfo.Text = "Status";
            this.tabRemote.Controls.Add(this.gbAlk_StatusInfo);
            // 
            // lblQRemoteStatus
            // 
            this.lblQRemoteStatus.Location = new System.Drawing.Point(10, 20);
            this.lblQRemoteStatus.Size = new System.Drawing.Size(640, 20);
            this.lblQRemoteStatus.Name = "lblQRemoteStatus";
            this.gbAlk_StatusInfo.Controls.Add(this.lblQRemoteStatus);
            // 
            // btnStartkernel
            // 
            this.btnStartkernel.Location = new System.Drawing.Point(10, 46);
            this.btnStartkernel.Size = new System.Drawing.Size(100, 26);
            this.btnStartkernel.Name = "btnStartkernel";
            this.btnStartkernel.Text = "Start";
            this.btnStartkernel.Click += new System.EventHandler(this.MonitorRemoteTick);
            this.gbAlk_StatusInfo.Controls.Add(this.btnStartkernel);
            // 
            // btnStopkernel
            // 
            this.btnStopkernel.Location = new System.Drawing.Point(120, 46);
            this.btnStopkernel.Size = new System.Drawing.Size(100, 26);
            this.btnStopkernel.Name = "btnStopkernel";
            this.btnStopkernel.Text = "Stop";
            this.btnStopkernel.Click += new System.EventHandler(this.MonitorRemoteTick);
            this.gbAlk_StatusInfo.Controls.Add(this.btnStopkernel);
            // 
            // ctlSeparator1
            // 
            this.ctlSeparator1.Location = new System.Drawing.Point(6, 92);
            this.ctlSeparator1.Size = new System.Drawing.Size(860, 2);
            this.ctlSeparator1.Name = "ctlSeparator1";
            this.tabRemote.Controls.Add(this.ctlSeparator1);
            // 
            // gbAlk_DBInfo
            // 
            this.gbAlk_DBInfo.Location = new System.Drawing.Point(6, 98);
            this.gbAlk_DBInfo.Size = new System.Drawing.Size(860, 36);
            this.gbAlk_DBInfo.Name = "gbAlk_DBInfo";
            this.gbAlk_DBInfo.Text = "Alk_DBInfo";
            this.tabRemote.Controls.Add(this.gbAlk_DBInfo);
            // 
            // gbAlk_Actions
            // 
            this.gbAlk_Actions.Location = new System.Drawing.Point(6, 138);
            this.gbAlk_Actions.Size = new System.Drawing.Size(860, 36);
            this.gbAlk_Actions.Name = "gbAlk_Actions";
            this.gbAlk_Actions.Text = "Alk_Actions";
            this.tabRemote.Controls.Add(this.gbAlk_Actions);
            // 
            // gbAlk_Results
            // 
            this.gbAlk_Results.Location = new System.Drawing.Point(6, 178);
            this.gbAlk_Results.Size = new System.Drawing.Size(860, 36);
            this.gbAlk_Results.Name = "gbAlk_Results";
            this.gbAlk_Results.Text = "Alk_Results";
            this.tabRemote.Controls.Add(this.gbAlk_Results);
            // 
            // gbKActivate
            // 
            this.gbKActivate.Location = new System.Drawing.Point(6, 218);
            this.gbKActivate.Size = new System.Drawing.Size(860, 36);
            this.gbKActivate.Name = "gbKActivate";
            this.gbKActivate.Text = "KActivate";
            this.tabRemote.Controls.Add(this.gbKActivate);
            // 
            // gbKDeactivate
            // 
            this.gbKDeactivate.Location = new System.Drawing.Point(6, 258);
            this.gbKDeactivate.Size = new System.Drawing.Size(860, 36);
            this.gbKDeactivate.Name = "gbKDeactivate";
            this.gbKDeactivate.Text = "KDeactivate";
            this.tabRemote.Controls.Add(this.gbKDeactivate);
            // 
            // gbKDeactivateAll
            // 
            this.gbKDeactivateAll.Location = new System.Drawing.Point(6, 298);
            this.gbKDeactivateAll.Size = new System.Drawing.Size(860, 36);
            this.gbKDeactivateAll.Name = "gbKDeactivateAll";
            this.gbKDeactivateAll.Text = "KDeactivateAll";
            this.tabRemote.Controls.Add(this.gbKDeactivateAll);
            // 
            // gbInfo
            // 
            this.gbInfo.Location = new System.Drawing.Point(6, 338);
            this.gbInfo.Size = new System.Drawing.Size(860, 36);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Text = "Info";
            this.tabRemote.Controls.Add(this.gbInfo);
            // 
            // gbAlk_Summary
            // 
            this.gbAlk_Summary.Location = new System.Drawing.Point(6, 378);
            this.gbAlk_Summary.Size = new System.Drawing.Size(860, 36);
            this.gbAlk_Summary.Name = "gbAlk_Summary";
            this.gbAlk_Summary.Text = "Alk_Summary";
            this.tabRemote.Controls.Add(this.gbAlk_Summary);
            // 
            // alKActivate
            // 
            this.alKActivate.Location = new System.Drawing.Point(600, 8);
            this.alKActivate.Size = new System.Drawing.Size(80, 24);
            this.alKActivate.Name = "alKActivate";
            this.alKActivate.Text = "Activate";
            this.gbAlk_Actions.Controls.Add(this.alKActivate);
            // 
            // alKDeactivate
            // 
            this.alKDeactivate.Location = new System.Drawing.Point(686, 8);
            this.alKDeactivate.Size = new System.Drawing.Size(80, 24);
            this.alKDeactivate.Name = "alKDeactivate";
            this.alKDeactivate.Text = "Deactivate";
            this.gbAlk_Actions.Controls.Add(this.alKDeactivate);
            // 
            // alKDeactivateAll
            // 
            this.alKDeactivateAll.Location = new System.Drawing.Point(772, 8);
            this.alKDeactivateAll.Size = new System.Drawing.Size(80, 24);
            this.alKDeactivateAll.Name = "alKDeactivateAll";
            this.alKDeactivateAll.Text = "All";
            this.gbAlk_Actions.Controls.Add(this.alKDeactivateAll);
            // 
            // pnlStartKernel
            // 
            this.pnlStartKernel.Location = new System.Drawing.Point(6, 10);
            this.pnlStartKernel.Size = new System.Drawing.Size(800, 20);
            this.pnlStartKernel.Name = "pnlStartKernel";
            this.pnlStartKernel.Visible = false;
            this.gbAlk_Summary.Controls.Add(this.pnlStartKernel);
            // 
            // pnlKernelStarting
            // 
            this.pnlKernelStarting.Location = new System.Drawing.Point(6, 10);
            this.pnlKernelStarting.Size = new System.Drawing.Size(800, 20);
            this.pnlKernelStarting.Name = "pnlKernelStarting";
            this.pnlKernelStarting.Visible = false;
            this.gbAlk_Summary.Controls.Add(this.pnlKernelStarting);
            // 
            // pnlKernelRunning
            // 
            this.pnlKernelRunning.Location = new System.Drawing.Point(6, 10);
            this.pnlKernelRunning.Size = new System.Drawing.Size(800, 20);
            this.pnlKernelRunning.Name = "pnlKernelRunning";
            this.pnlKernelRunning.Visible = false;
            this.gbAlk_Summary.Controls.Add(this.pnlKernelRunning);
            // 
            // pnlKernelStopping
            // 
            this.pnlKernelStopping.Location = new System.Drawing.Point(6, 10);
            this.pnlKernelStopping.Size = new System.Drawing.Size(800, 20);
            this.pnlKernelStopping.Name = "pnlKernelStopping";
            this.pnlKernelStopping.Visible = false;
            this.gbAlk_Summary.Controls.Add(this.pnlKernelStopping);
            // 
            // pnlKernelDisconnected
            // 
            this.pnlKernelDisconnected.Location = new System.Drawing.Point(6, 10);
            this.pnlKernelDisconnected.Size = new System.Drawing.Size(800, 20);
            this.pnlKernelDisconnected.Name = "pnlKernelDisconnected";
            this.pnlKernelDisconnected.Visible = false;
            this.gbAlk_Summary.Controls.Add(this.pnlKernelDisconnected);
            // 
            // txtOdbcDriverPath
            // 
            this.txtOdbcDriverPath.Location = new System.Drawing.Point(6, 10);
            this.txtOdbcDriverPath.Size = new System.Drawing.Size(860, 22);
            this.txtOdbcDriverPath.Name = "txtOdbcDriverPath";
            this.txtOdbcDriverPath.ReadOnly = true;
            this.tabTools.Controls.Add(this.txtOdbcDriverPath);
            // 
            // txtOdbcProgramPath
            // 
            this.txtOdbcProgramPath.Location = new System.Drawing.Point(6, 40);
            this.txtOdbcProgramPath.Size = new System.Drawing.Size(860, 22);
            this.txtOdbcProgramPath.Name = "txtOdbcProgramPath";
            this.tabTools.Controls.Add(this.txtOdbcProgramPath);
            // 
            // linkOneLabel
            // 
            this.linkOneLabel.Location = new System.Drawing.Point(40, 80);
            this.linkOneLabel.Size = new System.Drawing.Size(300, 20);
            this.linkOneLabel.Name = "linkOneLabel";
            this.linkOneLabel.Text = "Help link 1";
            this.linkOneLabel.Click += new System.EventHandler(this.OpenLinkOne);
            this.prefWizardPage.Controls.Add(this.linkOneLabel);
            // 
            // linkTwoLabel
            // 
            this.linkTwoLabel.Location = new System.Drawing.Point(40, 110);
            this.linkTwoLabel.Size = new System.Drawing.Size(300, 20);
            this.linkTwoLabel.Name = "linkTwoLabel";
            this.linkTwoLabel.Text = "Help link 2";
            this.linkTwoLabel.Click += new System.EventHandler(this.OpenLinkTwo);
            this.prefWizardPage.Controls.Add(this.linkTwoLabel);
            // 
            // linkThreeLabel
            // 
            this.linkThreeLabel.Location = new System.Drawing.Point(40, 140);
            this.linkThreeLabel.Size = new System.Drawing.Size(300, 20);
            this.linkThreeLabel.Name = "linkThreeLabel";
            this.linkThreeLabel.Text = "Help link 3";
            this.linkThreeLabel.Click += new System.EventHandler(this.OpenLinkThree);
            this.prefWizardPage.Controls.Add(this.linkThreeLabel);
            // 
            // linkFourLabel
            // 
            this.linkFourLabel.Location = new System.Drawing.Point(40, 170);
            this.linkFourLabel.Size = new System.Drawing.Size(300, 20);
            this.linkFourLabel.Name = "linkFourLabel";
            this.linkFourLabel.Text = "Help link 4";
            this.linkFourLabel.Click += new System.EventHandler(this.OpenLinkFour);
            this.prefWizardPage.Controls.Add(this.linkFourLabel);
            // 
            // linkFiveLabel
            // 
            this.linkFiveLabel.Location = new System.Drawing.Point(40, 200);
            this.linkFiveLabel.Size = new System.Drawing.Size(300, 20);
            this.linkFiveLabel.Name = "linkFiveLabel";
            this.linkFiveLabel.Text = "Help link 5";
            this.linkFiveLabel.Click += new System.EventHandler(this.OpenLinkFive);
            this.prefWizardPage.Controls.Add(this.linkFiveLabel);
            // 
            // linkSixLabel
            // 
            this.linkSixLabel.Location = new System.Drawing.Point(40, 230);
            this.linkSixLabel.Size = new System.Drawing.Size(300, 20);
            this.linkSixLabel.Name = "linkSixLabel";
            this.linkSixLabel.Text = "Help link 6";
            this.linkSixLabel.Click += new System.EventHandler(this.OpenLinkSix);
            this.prefWizardPage.Controls.Add(this.linkSixLabel);
            // 
            // successLabel
            // 
            this.successLabel.Location = new System.Drawing.Point(40, 80);
            this.successLabel.Size = new System.Drawing.Size(800, 40);
            this.successLabel.Name = "successLabel";
            this.successWizardPage.Controls.Add(this.successLabel);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 620);
            this.Controls.Add(this.wizard);
            this.Controls.Add(this.background);
            this.Controls.Add(this.zzfooterPanel);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BELNELIX Support Wizard";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValidateOnClose);
            this.Resize += new System.EventHandler(this.AdjustSplitterOnResize);
            this.SizeChanged += new System.EventHandler(this.ResizeLayoutHandler);
            this.ChangeUICues += new System.Windows.Forms.UICuesEventHandler(this.OnUiCuesChanged);
            this.Shown += new System.EventHandler(this.HandleNoOpLoad);
            this.ResumeLayout(false);
        }

        private WizardBase.WizardControl wizard;
        private System.Windows.Forms.Panel background;
        private System.Windows.Forms.Label nextPageLabel;
        private System.Windows.Forms.Panel zzfooterPanel;
        private WizardBase.StartStep welcomeWizardPage;
        private WizardBase.IntermediateStep wizardPageResults;
        private WizardBase.IntermediateStep troubleshootSQLWizardPage;
        private WizardBase.IntermediateStep inputInfoWizardPage;
        private WizardBase.IntermediateStep UploadArchiveWizardPage;
        private WizardBase.IntermediateStep clientPageSelectionWizardPage;
        private WizardBase.IntermediateStep searchWizardPage;
        private WizardBase.IntermediateStep wizardPage2;
        private WizardBase.IntermediateStep chatWizardPage;
        private WizardBase.IntermediateStep growlWizardPage;
        private WizardBase.IntermediateStep resultsWizardPage;
        private WizardBase.IntermediateStep prefWizardPage;
        private WizardBase.IntermediateStep troubleshootCloudWizardPage;
        private WizardBase.IntermediateStep wizardPage1;
        private WizardBase.IntermediateStep footerPanel;
        private WizardBase.IntermediateStep successWizardPage;
        private System.Windows.Forms.CheckBox cbSendInformation;
        private System.Windows.Forms.LinkLabel welcomeLinkLabel;
        private WizardBase.WizardControl tbVersionCheck;
        private WizardBase.IntermediateStep startCapture;
        private WizardBase.IntermediateStep firstFirewallStep;
        private WizardBase.IntermediateStep banatoryForUser;
        private WizardBase.IntermediateStep qodbcmonitor;
        private WizardBase.IntermediateStep firstChecklisttab;
        private WizardBase.IntermediateStep secondChecklisttab;
        private WizardBase.IntermediateStep LearnMorelabelBELNELIXSuspiciousSettings;
        private WizardBase.IntermediateStep monitorHelpSite;
        private WizardBase.IntermediateStep appendYearBELNELIX;
        private WizardBase.IntermediateStep appendYear;
        private WizardBase.IntermediateStep nextStepWizard;
        private WizardBase.IntermediateStep beginnerAdvanceCheckbox;
        private WizardBase.IntermediateStep troubleshootingStep;
        private WizardBase.IntermediateStep supportStep;
        private WizardBase.IntermediateStep cameraperm;
        private System.Windows.Forms.CheckBox checkBoxStartCapture;
        private System.Windows.Forms.Button refreshConnectionButton;
        private System.Windows.Forms.Button toggleTestBELNELIX;
        private System.Windows.Forms.Label labelTestBELNELIX;
        private System.Windows.Forms.RichTextBox labelTestBELNELIXSuggestion;
        private System.Windows.Forms.PictureBox connectionPicturebox;
        private System.Windows.Forms.Label ConnectionStateLabel;
        private System.Windows.Forms.Label ConnectionStateDetailsLabel;
        private System.Windows.Forms.Button AppendedMsg;
        private System.Windows.Forms.Button checkAll;
        private System.Windows.Forms.Button uncheckAll;
        private System.Windows.Forms.Button EnableButton;
        private System.Windows.Forms.Button DisableButton;
        private System.Windows.Forms.Button allowFirewallButton;
        private System.Windows.Forms.TextBox textBoxChooseFile;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.TextBox textBoxDSN;
        private System.Windows.Forms.Button saveDsnButton;
        private System.Windows.Forms.Button testDsnButton;
        private System.Windows.Forms.Button testDsnSuffixButton;
        private System.Windows.Forms.Button buttonCreateDSN;
        private System.Windows.Forms.Label labelDSNActionResult;
        private System.Windows.Forms.RichTextBox labelDSNActionSuggestion;
        private System.Windows.Forms.Button buttonEditGen;
        private System.Windows.Forms.Button buttonGenerateTemplate;
        private System.Windows.Forms.Label labelBELNELIXPressGenFileIfMonitorIsntRunning;
        private System.Windows.Forms.Label labelBELNELIXMonitorGeneration;
        private System.Windows.Forms.Label VersionLabelResult;
        private System.Windows.Forms.RichTextBox VersionLabelSuggestion;
        private System.Windows.Forms.Label MultipleBELNELIXVersionResult;
        private System.Windows.Forms.RichTextBox MultipleBELNELIXVersionSuggestion;
        private System.Windows.Forms.Label ODBCMajorVersionResult;
        private System.Windows.Forms.RichTextBox ODBCMajorVersionSuggestion;
        private System.Windows.Forms.LinkLabel versionLinkLabel;
        private System.Windows.Forms.LinkLabel updateLinkLabel;
        private System.Windows.Forms.LinkLabel downloadLinkLabel;
        private System.Windows.Forms.Button updatePageButton;
        private System.Windows.Forms.Button updateButton;
        private System.Windows.Forms.Button downloadButton;
        private System.Windows.Forms.Button downloadPageButton;
        private System.Windows.Forms.Button buttonCheckOptimizer;
        private System.Windows.Forms.Label CheckOptFileCorruption;
        private System.Windows.Forms.Label CheckOptFileCorruptionDetails;
        private System.Windows.Forms.RichTextBox CheckOptFileCorruptionSuggestion;
        private System.Windows.Forms.Button deleteLeftoverButton;
        private System.Windows.Forms.Label autoCleanProcessing;
        private System.Windows.Forms.Button helpPageButton;
        private System.Windows.Forms.LinkLabel helpPageLinkLabel;
        private System.Windows.Forms.Button supportPageButton;
        private System.Windows.Forms.LinkLabel supportPageLinkLabel;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblComputerName;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.GroupBox sqlDataViewerGroupBox;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.Label sqlSelectTestLabel;
        private System.Windows.Forms.TextBox connectionStringTextBox;
        private System.Windows.Forms.ComboBox cboTestVariable;
        private System.Windows.Forms.ComboBox cboTestResult;
        private System.Windows.Forms.TextBox sqlTextBox;
        private System.Windows.Forms.Button runQueryButton;
        private System.Windows.Forms.Button sampleQueryOneButton;
        private System.Windows.Forms.Button sampleQueryTwoButton;
        private System.Windows.Forms.Button sampleQueryThreeButton;
        private System.Windows.Forms.Button sampleQueryFourButton;
        private System.Windows.Forms.Button sampleQueryFiveButton;
        private System.Windows.Forms.Panel panelSQLStatus;
        private System.Windows.Forms.Label sqlStatusLabel;
        private System.Windows.Forms.DataGridView resultDataGridView;
        private System.Windows.Forms.TextBox txtDebugResult;
        private System.Windows.Forms.ListView lvFiles;
        private System.Windows.Forms.ListView resultListView;
        private System.Windows.Forms.TextBox txtResultListViewSolution;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.TabControl tcTabMain;
        private System.Windows.Forms.TabPage tabSqlServer;
        private System.Windows.Forms.TabPage tabOptimizer;
        private System.Windows.Forms.TabPage tabRemote;
        private System.Windows.Forms.TabPage tabTools;
        private System.Windows.Forms.GroupBox gbTest;
        private System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button testSqlButton;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.RichTextBox lblHelpResult;
        private System.Windows.Forms.CheckBox cbForce2014Warning;
        private System.Windows.Forms.ComboBox cboDatabase;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.ComboBox cboOptimizerDSNSource;
        private System.Windows.Forms.ComboBox cboSearchSource;
        private System.Windows.Forms.Button btnGetDSNList;
        private System.Windows.Forms.Button btnOptimizerCheckFileCurruption;
        private System.Windows.Forms.Button btnEnableOptimizerCheckFileCurruption;
        private System.Windows.Forms.Button btnDisableOptimizerCheckFileCurruption;
        private System.Windows.Forms.Button btnDisableOptimizerCheckFileCurruptionPermanently;
        private System.Windows.Forms.Button btnOptimizerDisableAll;
        private System.Windows.Forms.Button btnGetTableHeight;
        private System.Windows.Forms.Panel pnlOdbcConnectionStatus;
        private System.Windows.Forms.TextBox txtResultCheckOptimizerFileCurruption;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.Panel pnlOptimizerFileCurruption;
        private System.Windows.Forms.Panel pnlOptimizerFileCurruptionGrid;
        private System.Windows.Forms.DataGridView dgvOptimizerFileCurruption;
        private System.Windows.Forms.TextBox txtOptimizerCheckFileCurruptionResult;
        private System.Windows.Forms.Label lblOptimizerCheckFileCurruptionExtendedCallWarning;
        private System.Windows.Forms.Button clearResultsButton;
        private System.Windows.Forms.Button refreshResultsButton;
        private System.Windows.Forms.Button secondaryButton;
        private System.Windows.Forms.Button markFlaggedButton;
        private System.Windows.Forms.Button forwardMarkButton;
        private System.Windows.Forms.Button resetFlaggedButton;
        private System.Windows.Forms.Button rankedButton;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnDeselectAll;
        private System.Windows.Forms.Button btnInvertSelection;
        private System.Windows.Forms.Panel pnlFilterInconsistenceCount;
        private System.Windows.Forms.Label lblFilterInconsistenceCount;
        private System.Windows.Forms.Panel pnlOptimizerFileCurruptionWait;
        private System.Windows.Forms.Label lblOptimizerFileCurruptionWaitMessage;
        private System.Windows.Forms.Panel pnlOptimizerWait;
        private System.Windows.Forms.Panel pnlSearchTablesAndConnection;
        private System.Windows.Forms.Panel pnlFindSearchTables;
        private System.Windows.Forms.TextBox txtOptimizerQueryResult;
        private System.Windows.Forms.Button runSelectedQueryButton;
        private System.Windows.Forms.Label lblOptimizerQueryWarning;
        private System.Windows.Forms.GroupBox gbAlk_StatusInfo;
        private System.Windows.Forms.Label lblQRemoteStatus;
        private System.Windows.Forms.Button btnStartkernel;
        private System.Windows.Forms.Button btnStopkernel;
        private BELNELIXSupportWizard.CtlSeparator ctlSeparator1;
        private System.Windows.Forms.GroupBox gbAlk_DBInfo;
        private System.Windows.Forms.GroupBox gbAlk_Actions;
        private System.Windows.Forms.GroupBox gbAlk_Results;
        private System.Windows.Forms.GroupBox gbKActivate;
        private System.Windows.Forms.GroupBox gbKDeactivate;
        private System.Windows.Forms.GroupBox gbKDeactivateAll;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.GroupBox gbAlk_Summary;
        private System.Windows.Forms.Button alKActivate;
        private System.Windows.Forms.Button alKDeactivate;
        private System.Windows.Forms.Button alKDeactivateAll;
        private System.Windows.Forms.Panel pnlStartKernel;
        private System.Windows.Forms.Panel pnlKernelStarting;
        private System.Windows.Forms.Panel pnlKernelRunning;
        private System.Windows.Forms.Panel pnlKernelStopping;
        private System.Windows.Forms.Panel pnlKernelDisconnected;
        private System.Windows.Forms.TextBox txtOdbcDriverPath;
        private System.Windows.Forms.TextBox txtOdbcProgramPath;
        private System.Windows.Forms.LinkLabel linkOneLabel;
        private System.Windows.Forms.LinkLabel linkTwoLabel;
        private System.Windows.Forms.LinkLabel linkThreeLabel;
        private System.Windows.Forms.LinkLabel linkFourLabel;
        private System.Windows.Forms.LinkLabel linkFiveLabel;
        private System.Windows.Forms.LinkLabel linkSixLabel;
        private System.Windows.Forms.Label successLabel;
    }

    /// <summary>
    /// A horizontal line from the left edge to X2.
    /// </summary>
    public class CtlSeparator : System.Windows.Forms.Control
    {
        private int x2;
        public int X2 { get { return x2; } set { x2 = value; Invalidate(); } }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.DrawLine(System.Drawing.Pens.Gray, 0, 0, x2, 0);
        }
    }
}
