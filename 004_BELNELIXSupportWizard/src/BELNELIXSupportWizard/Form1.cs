/*
 * Part of the wizard's main form that handles error messages, an ad hoc ODBC query viewer, the
 * support report and the start-up layout of the wizard pages. On load, OnFormLoad picks which
 * pages remain according to DriverSetup.RunMode and fills the help-link list from a downloaded XML
 * document, or from built-in pairs if the download fails. BuildSystemReport gathers machine,
 * license, driver-file and registry details into text, and AppendReportLine also writes each value
 * into the shared DriverSetup.UsageLogger. On finish, SendUsageReport serializes that usage log to
 * XML and uploads it, making up to three attempts. The upload happens only when the send checkbox
 * is checked and the registered flag is false. Exceptions are mostly logged or swallowed, so a
 * failing step leaves the form usable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Security.AccessControl;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Encryption;
using Localization;
using BELNELIXSupportWizard.com.telberix.support;
using WizardBase;
using Microsoft.Win32;

namespace BELNELIXSupportWizard
{
    public partial class Form1 : Form
    {
		#region copy log information
		/// <summary>
		/// Maps an exception to user-facing text by testing its message against a fixed sequence of
		/// substrings. The first match returns, so when a message contains keys from two branches,
		/// the earlier branch decides. Moving a check therefore changes results. A message that
		/// matches nothing, or an exception during matching, ends in BuildErrorText.
		/// </summary>
		string TranslateErrorMessage(Exception error)
		{
			string errorMessage = error.Message;
			try
			{
				// Matching and the returned text both use the normalized message. If NormalizePath
				// itself throws, errorMessage still holds the raw error.Message, and the outer
				// catch formats that.
				errorMessage = DriverSetup.NormalizePath(errorMessage);
				// A failure inside this first group is swallowed, so matching continues with the
				// checks below instead of jumping to the generic fallback.
				try
				{
					if (errorMessage.Contains(StringTable.GetString389()) || errorMessage.Contains(StringTable.GetString390()) || errorMessage.Contains(StringTable.GetString391()))
					{
						return StringTable.GetString392();
					}
				}
				catch (Exception){}

				// The branches from here to the one for GetString414 put a lead-in string before
				// the detail text. The first argument of BuildErrorDetailText is the page passed
				// into the link, and it need not equal the key that matched.
				if (errorMessage.Contains(StringTable.GetString393()) || errorMessage.Contains(StringTable.GetString394()))
				{
					return StringTable.GetString395()+BuildErrorDetailText(StringTable.GetString393(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString396()))
				{
					return StringTable.GetString397()+BuildErrorDetailText(StringTable.GetString396(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString398()))
				{
					return StringTable.GetString395()+BuildErrorDetailText(StringTable.GetString399(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString400()))
				{
					return StringTable.GetString401()+BuildErrorDetailText(StringTable.GetString400(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString403()))
				{
					return StringTable.GetString404()+BuildErrorDetailText(StringTable.GetString403(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString405()))
				{
					return StringTable.GetString406()+BuildErrorDetailText(StringTable.GetString405(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString407()))
				{
					return StringTable.GetString402()+BuildErrorDetailText(StringTable.GetString407(), errorMessage);
				}

				// Any one of three keys gives the same lead-in and link page. For example, a
				// message containing only GetString409 still returns GetString404 with page
				// GetString407.
				if (errorMessage.Contains(StringTable.GetString408()) || errorMessage.Contains(StringTable.GetString409()) || errorMessage.Contains(StringTable.GetString410()))
				{
					return StringTable.GetString404()+BuildErrorDetailText(StringTable.GetString407(), errorMessage);
				}

                if(errorMessage.Contains(StringTable.GetString411()))
				{
					return StringTable.GetString412()+BuildErrorDetailText(StringTable.GetString413(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString414()))
				{
					return StringTable.GetString404()+BuildErrorDetailText(StringTable.GetString414(), errorMessage);
				}

				// From this branch on, no lead-in is added. Only the detail text with its page
				// link is returned.
				if (errorMessage.Contains(StringTable.GetString415()))
				{
					return	BuildErrorDetailText(StringTable.GetString416(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString417()))
				{
					return	BuildErrorDetailText(StringTable.GetString418(), errorMessage);
				}
		
				if (errorMessage.Contains(StringTable.GetString419()))
				{
					return	BuildErrorDetailText(StringTable.GetString420(), errorMessage);
				}
		
				if (errorMessage.Contains(StringTable.GetString421()))
				{
					return	BuildErrorDetailText(StringTable.GetString422(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString423()))
				{
					return	BuildErrorDetailText(StringTable.GetString424(), errorMessage);
				}
		
				if (errorMessage.Contains(StringTable.GetString425()))
				{
					return	BuildErrorDetailText(StringTable.GetString426(), errorMessage);
				}

                if (errorMessage.Contains(StringTable.GetString427()) || errorMessage.Contains(StringTable.GetString428()))
                {
                    return BuildErrorDetailText(StringTable.GetString429(), errorMessage);
                }
        
                if (errorMessage.Contains(StringTable.GetString430()) || errorMessage.Contains(StringTable.GetString431()))
                {
                    return BuildErrorDetailText(StringTable.GetString432(), errorMessage);
                }

                if (errorMessage.Contains(StringTable.GetString433()))
				{
					return	BuildErrorDetailText(StringTable.GetString434(), errorMessage);
				}
		
				if (errorMessage.Contains(StringTable.GetString435()))
				{
                    return	BuildErrorDetailText(StringTable.GetString436(), errorMessage);
				}
		
				if (errorMessage.Contains(StringTable.GetString437()))
				{
					return	BuildErrorDetailText(StringTable.GetString438(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString439()))
				{
					return	BuildErrorDetailText(StringTable.GetString440(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString441()))
				{
					return	BuildErrorDetailText(StringTable.GetString442(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString443()))
				{
					return	BuildErrorDetailText(StringTable.GetString444(), errorMessage);
				}

				if (errorMessage.Contains(StringTable.GetString445()))
				{
					return	BuildErrorDetailText(StringTable.GetString446(), errorMessage);
				}
		
				// The last four checks lower both sides, so these keys match regardless of case.
				// All earlier Contains calls are case-sensitive.
				if (errorMessage.ToLower().Contains(StringTable.GetString447().ToLower()))
				{
					return	BuildErrorDetailText(StringTable.GetString448(), errorMessage);
				}
		
				if (errorMessage.ToLower().Contains(StringTable.GetString449().ToLower()))
				{
					return	BuildErrorDetailText(StringTable.GetString450(), errorMessage);
				}
		
                if (errorMessage.ToLower().Contains(StringTable.GetString451().ToLower()))
                {
                    return	BuildErrorDetailText(StringTable.GetString452(), errorMessage);
                }

                // This key shares its link page, GetString452, with the branch above.
                if (errorMessage.ToLower().Contains(StringTable.GetString453().ToLower()))
                {
					return	BuildErrorDetailText(StringTable.GetString452(), errorMessage);
                }

                // No key matched, so the message gets the generic text with the default help page.
                return BuildErrorText(errorMessage);
			}
			catch (Exception ex)
			{ 
				// Errors during translation are logged, then the method falls through to the
				// generic format below rather than rethrowing.
				DriverSetup.UsageLogger.LogException(ex);
			}
			return BuildErrorText(errorMessage);
		}

		//add the link to the error log string
		string BuildErrorText(string message)
		{
            // Fills template 454 with the message as the first argument. The second argument is
            // Text18 when the message contains marker 455; otherwise it is a link built from
            // template 456 with the default page GetString457.
            return string.Format(StringTable.GetString454(),message,message.Contains(StringTable.GetString455()) ? StringTable.Text18() : string.Format(StringTable.GetString456(),StringTable.GetString457()));
		}

		string BuildErrorDetailText(string pagesToLink,string message)
		{
			// Works the same way as BuildErrorText, but uses its own template 458 and links to the
			// page supplied by the caller instead of the default.
			return string.Format(StringTable.GetString458(),message,message.Contains(StringTable.GetString455()) ? StringTable.Text18() : string.Format(StringTable.GetString456(),pagesToLink));
		}

		#endregion

        #region data viewer
        /// <summary>
        /// Runs the text in sqlTextBox against the chosen ODBC source. Statements that start with
        /// one of three prefixes are executed and their result discarded. Any other statement is
        /// loaded into a DataTable and bound to the grid. Failures go to the status label, the
        /// usage log and a message box.
        /// </summary>
        private void RunQuery(object sender, EventArgs e)
        {
            try
            {
                // The text is trimmed, rewritten by the regex and trimmed again. The result is
                // written back to the box, so the user sees exactly what is executed. The leading
                // trim also lets the prefix test below work.
                sqlTextBox.Text=sqlTextBox.Text.Trim();
                // If the regex replacement throws, it is ignored and the query runs with only the
                // trimmed text.
                try
                {
                    sqlTextBox.Text = Regex.Replace(sqlTextBox.Text, StringTable.GetString459(), StringTable.Text94());
                }
                catch (Exception){}
                sqlTextBox.Text = sqlTextBox.Text.Trim();
                sqlStatusLabel.Text = string.Format(StringTable.GetString460(), sqlTextBox.Text);
                DriverSetup.UsageLogger.Write(StringTable.GetString461(),string.Format(StringTable.GetString462(),sqlStatusLabel.Text));

                // Clearing the grid first means a failed query leaves it empty instead of showing
                // the previous result.
                resultDataGridView.DataSource = null;
                // A SelectedIndex of 0, or -1 when nothing is selected, connects through the DSN
                // named in sqlSelectTestLabel via DsnConnectionFormat. Any higher index uses the
                // raw connection string typed by the user. The command below runs on conn1.
                if (comboBoxDataType.SelectedIndex <= 0)
                    OpenOdbcConnection(string.Format(DriverSetup.DsnConnectionFormat,sqlSelectTestLabel.Text), sqlDataViewerGroupBox);
                else
                    OpenOdbcConnection(connectionStringTextBox.Text, sqlDataViewerGroupBox);
                sqlStatusLabel.Text = string.Format(StringTable.GetString460(), sqlTextBox.Text);
                // Lets the status label repaint before the UI thread blocks on the query.
                Application.DoEvents();

                var odbcCommand =  new OdbcCommand(sqlTextBox.Text, conn1);

                // The prefix test lowercases the command text, so matching ignores case.
                // Statements with these prefixes go through ExecuteScalar and report a fixed
                // status text instead of a row count.
                if( odbcCommand.CommandText.ToLower().StartsWith(StringTable.GetString463())
                    || odbcCommand.CommandText.ToLower().StartsWith(StringTable.GetString464())
                    || odbcCommand.CommandText.ToLower().StartsWith(StringTable.GetString465()))
                {
                    odbcCommand.ExecuteScalar();
                    sqlStatusLabel.Text = StringTable.GetString466();
                }
                else
                {
                    var adapter =  new OdbcDataAdapter(odbcCommand);
                    var dTable =  new DataTable();
                    // Fill runs the command and loads every returned row into memory before it is
                    // bound. A large result set is therefore held in the form in full.
                    adapter.Fill(dTable);
                    resultDataGridView.AutoGenerateColumns = true;
                    resultDataGridView.DataSource = dTable;
                    resultDataGridView.Refresh();
                    
                    // The count shown is read from the grid's Rows collection after binding, not
                    // from the DataTable.
                    sqlStatusLabel.Text = string.Format(StringTable.GetString467(), resultDataGridView.Rows.Count, sqlTextBox.Text);
                }
                
                DriverSetup.UsageLogger.Write(StringTable.GetString468(),string.Format(StringTable.GetString462(),sqlStatusLabel.Text));
                // Two log entries follow a successful run: the status text, then the command text
                // that was executed.
                DriverSetup.UsageLogger.Write(StringTable.GetString469(), string.Format(StringTable.GetString470(), odbcCommand.CommandText));
            }
            catch (Exception ex)
            {
                // The error text is normalized once for the label and once more for the message
                // box. The log entry records both the query and the error.
                sqlStatusLabel.Text = DriverSetup.NormalizePath(ex.Message);
                DriverSetup.UsageLogger.Write(StringTable.GetString471(),string.Format(StringTable.GetString472(),sqlTextBox.Text,sqlStatusLabel.Text));
                MessageBox.Show(DriverSetup.NormalizePath(ex.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Each sample loader replaces the query box with a fixed statement. Nothing runs until the
        /// user presses F5 or the run button.
        /// </summary>
        private void LoadSampleQueryOne(object sender, EventArgs e)
        {
            sqlTextBox.Text =StringTable.GetString473();
        }
        
        private void LoadSampleQueryTwo(object sender, EventArgs e)
        {
            sqlTextBox.Text =StringTable.GetString474();
        }

        private void LoadSampleQueryThree(object sender, EventArgs e)
        {
            sqlTextBox.Text =StringTable.GetString475();
        }

        private void LoadSampleQueryFour(object sender, EventArgs e)
        {
            sqlTextBox.Text =StringTable.GetString476();

        }

        private void LoadSampleQueryFive(object sender, EventArgs e)
        {
            sqlTextBox.Text =StringTable.GetString477();
        }
        #endregion

        #region Support
        void FinishWizard(object sender, EventArgs e)
        {
            // The current step's Tag, if set, names the page in the log; otherwise an empty name
            // is used.
            var currentStep =  wizard.WizardSteps[wizard.CurrentStepIndex];
            var currentPageName = string.Empty;
            if (currentStep.Tag != null)
                currentPageName = currentStep.Tag.ToString();

            // Both entries are written before SendUsageReport serializes the log, so they are part
            // of the uploaded data. Swapping the order would leave them out.
            DriverSetup.UsageLogger.Write(currentPageName, string.Format(StringTable.GetString478(), wizard.CurrentStepIndex), DescribeStep(currentStep));
            DriverSetup.UsageLogger.Write(StringTable.GetString479(), string.Format(StringTable.GetString480()));

            // Sending happens before Close. Close is reached even when sending fails, because
            // SendUsageReport catches its own exceptions.
            SendUsageReport();

            Close();
        }     
        /// <summary>
        /// Serializes with log.GetType() instead of typeof(UsageLog), so a derived runtime type is
        /// written with its own members. Output goes through a StringWriter, whose XML declaration
        /// states UTF-16.
        /// </summary>
        public String ToXML(UsageLog log)
        {   
            var stringwriter = new System.IO.StringWriter();
            var serializer = new XmlSerializer(log.GetType());
            serializer.Serialize(stringwriter, log);
            return stringwriter.ToString();
        }
        /// <summary>
        /// Reverse of ToXML. It returns null if the result is not a UsageLog, and malformed XML
        /// makes XmlSerializer throw InvalidOperationException.
        /// </summary>
        public static UsageLog LoadFromXMLString(string xmlText)
        {
            var stringReader = new System.IO.StringReader(xmlText);
            var serializer = new XmlSerializer(typeof(UsageLog));
            return serializer.Deserialize(stringReader) as UsageLog;
        }
        //send the serialized usage log info to the server
        void SendUsageReport()
        {
            try
            {
                // The upload runs only when registered is false and the send checkbox is checked.
                // In the Alternate and Extended run modes, OnFormLoad unchecks it, which disables
                // sending.
                if (!registered && cbSendInformation.CheckState == CheckState.Checked)
                {
                    DriverSetup.UsageLogger.Write(StringTable.GetString481(), string.Format(StringTable.GetString482()));

                    // Hides the form while the report is built and uploaded, since both steps run
                    // on the UI thread.
                    Visible = false;
                    //create an instance of the web API service 
                    var srv =  CreateReportService();

                    // The timestamp is taken once and shared by the upload key, the report header
                    // and the upload argument, so all three match.
                    var sDateTime = GetDateTime();

                    var uploadKey = BuildUploadKey(sDateTime);

                    // The returned text is discarded. The call is made because AppendReportLine
                    // writes each value into the usage log details. It must come before ToXML, or
                    // those details would be missing from the upload.
                    BuildSystemReport();

                    var xmlText = ToXML(DriverSetup.UsageLogger.UsageLog);

                    var emailText =  BuildReportHeader(sDateTime);

                    var returnMessage =  string.Empty;
                    // Up to three attempts. Success sets i to 999, which ends the loop. A failure
                    // is logged only on the third attempt (i == 2), so earlier failures leave no
                    // trace.
                    for (var i = 0; i < 3; i++)
                    {
                        try
                        {
                            // Every text argument is Base64-encoded before sending. The upload key
                            // and driveSerial are passed as they are.
                            returnMessage = srv.upload_usage(uploadKey,
                                Base64Encode(SystemInformation.ComputerName),
                                Base64Encode(SystemInformation.UserName),
                                Base64Encode(sDateTime),
                                Base64Encode(Application.ProductVersion),
                                driveSerial,
                                Base64Encode(xmlText), Base64Encode(emailText));

                            //end the for loop
                            i = 999;
                        }
                        catch (Exception ex)
                        {
                            if (i == 2)
                                DriverSetup.UsageLogger.LogException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DriverSetup.UsageLogger.LogException(ex);
            }            
        }
        string BuildReportHeader(string sDateTime)
        {
           // Fills template 484 with the timestamp (Text16 replaced by Text17), a fresh GUID with
           // two characters stripped, and the product version. A new GUID is made on every call.
           return string.Format(StringTable.GetString484(), sDateTime.Replace(StringTable.Text16(), StringTable.Text17()), Guid.NewGuid().ToString().Replace(StringTable.GetString485(), StringTable.Text18()).Replace(StringTable.GetString486(), StringTable.Text18()), Application.ProductVersion);
        }




        #endregion
     
        #region Method

        #region Page Check and UI

        void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // The order here matters: panels are reparented and the background is hidden
                // before any page is shown. The key handler is attached once per load.
                zzfooterPanel.Parent = footerPanel;
                background.Visible = false;
                background.Parent = wizard.Parent;
                panelSQLStatus.BackColor = Color.Red;
                sqlTextBox.KeyDown += OnQueryKeyDown;

                // Centers nextPageLabel vertically in the background panel. For example, a height
                // of 400 and a label height of 20 gives Top = 200 − 10 = 190.
                nextPageLabel.Top = background.Size.Height / 2 - nextPageLabel.Height / 2;

                // Sets the title and subtitle offsets of each page to zero, so they render without
                // a shift.
                ResetIntermediateStepAppearance(troubleshootSQLWizardPage);
                ResetIntermediateStepAppearance(resultsWizardPage);
                ResetIntermediateStepAppearance(prefWizardPage);
                ResetIntermediateStepAppearance(inputInfoWizardPage);
                ResetIntermediateStepAppearance(UploadArchiveWizardPage);
                ResetIntermediateStepAppearance(chatWizardPage);
                ResetIntermediateStepAppearance(successWizardPage);
                ResetIntermediateStepAppearance(resultsWizardPage);
                ResetStartStepAppearance(welcomeWizardPage);
                ResetIntermediateStepAppearance(clientPageSelectionWizardPage);
                ResetIntermediateStepAppearance(searchWizardPage);
                ResetIntermediateStepAppearance(wizardPage2);
                ResetIntermediateStepAppearance(growlWizardPage);
                ResetIntermediateStepAppearance(footerPanel);

                // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one. The title gets a
                // different suffix for each, followed by the normalized version.
                if (IntPtr.Size == 8)
                    Text = Text + StringTable.GetString487() + DriverSetup.GetNormalizedProductVersion();
                else
                    Text = Text + StringTable.Text282() + DriverSetup.GetNormalizedProductVersion();


                DriverSetup.UsageLogger.Write(StringTable.GetString488(), string.Format(StringTable.GetString489() , Application.ProductVersion));


                // The common pages are removed first. The mode branches below then remove or
                // insert further pages on top of that result.
                RemoveUnusedSteps();
                PopulateEnvironmentList();

                // Alternate mode turns off sending, resets the steps and hides navigation except
                // the relabeled cancel button. It shows the user, computer and local IP, or a
                // fallback text when there is no IP. The window title is replaced here, not
                // appended.
                if (DriverSetup.RunMode == DriverSetup.RegistryViewMode.Alternate)
                {
                    cbSendInformation.Checked = false;
                    ResetWizardSteps(null, null);
                    wizard.BackButtonVisible = false;
                    wizard.NextButtonVisible = false;                
                    wizard.CancelButtonText=(StringTable.GetString490());
                    wizard.CloseMessageLableVisible = true;
                    wizard.HelpButtonVisible = false;
                    lblUsername.Text = SystemInformation.UserName;
                    lblComputerName.Text = SystemInformation.ComputerName;
                    if (!string.IsNullOrEmpty(DriverSetup.GetLocalIpAddress()))
                    {
                        lblProduct.Text = DriverSetup.GetLocalIpAddress();
                    }
                    else
                    {
                        lblProduct.Text = StringTable.Text273();
                    }

                    var newTitle = StringTable.Text223();

                    if (IntPtr.Size == 8)
                        Text = newTitle + StringTable.GetString491();
                    else
                        Text = newTitle + StringTable.GetString492();
                }
                else if (DriverSetup.RunMode == DriverSetup.RegistryViewMode.Extended)
                {
                    // Extended mode removes the remaining content pages. It then puts the success
                    // page straight after the current step and moves onto it, so the success page
                    // is what the user sees.
                    cbSendInformation.Checked = false;
                    wizard.WizardSteps.Remove(wizardPageResults);
                    wizard.WizardSteps.Remove(troubleshootSQLWizardPage);
                    wizard.WizardSteps.Remove(inputInfoWizardPage);
                    wizard.WizardSteps.Remove(welcomeWizardPage);
                    wizard.WizardSteps.Remove(UploadArchiveWizardPage);
                    wizard.WizardSteps.Remove(clientPageSelectionWizardPage);
                    wizard.WizardSteps.Remove(searchWizardPage);
                    wizard.WizardSteps.Remove(wizardPage2);
                    wizard.WizardSteps.Remove(chatWizardPage);
                    
                    wizard.WizardSteps.Remove(growlWizardPage);
                    wizard.WizardSteps.Remove(resultsWizardPage);
                    wizard.WizardSteps.Remove(prefWizardPage);
                    wizard.WizardSteps.Remove(troubleshootCloudWizardPage);
                    wizard.WizardSteps.Remove(wizardPage1);

                    // Inserting at CurrentStepIndex + 1 and then incrementing makes the inserted
                    // page current. Incrementing first would skip past it.
                    wizard.WizardSteps.Insert(wizard.CurrentStepIndex +1, successWizardPage);
                    wizard.CurrentStepIndex++;
                    wizard.BackButtonVisible = false;
                    wizard.NextButtonVisible = false;
                    wizard.CancelButtonText=(StringTable.GetString490());
                    wizard.CloseMessageLableVisible = true;
                    wizard.HelpButtonVisible = false;
                }
                else
                {
                    #region copyLicense

                    // Reads the serial from the config file into the field that BuildSystemReport
                    // reports later.
                    BELNELIXLicenseSerialNumberFromDLL=DriverSetup.ReadConfigFile();
                    // This compares BELNELIXLicenseSerialNumber, not the value just read from the
                    // config file, against the marker.
                    if (string.IsNullOrEmpty(BELNELIXLicenseSerialNumberFromDLL) || BELNELIXLicenseSerialNumber.Contains(StringTable.Text180()) || DriverSetup.UseCurrentUserHive)
                    {
                        // The license step is dropped when the value read is empty, when the
                        // marker test matches, or when the current-user hive is in use.
                        RemoveLicenseStep();
                    }
                    

                    #endregion

                    // Only the normal run mode initializes the welcome step.
                    InitializeWelcomeStep();
                }
                // These run in every mode. Setting SelectedIndex to 0 makes RunQuery use the DSN
                // path until the user picks another type.
                PopulateFileList();
                PopulateDsnList();
                comboBoxDataType.SelectedIndex = 0;
                CountDevices();


                // Offline mode is applied last, after every mode-specific change has been made.
                if (offlineMode)
                {
                    EnableOfflineMode(null, null);
                }

            }
            catch (Exception ex)
            {
                // An exception anywhere above skips the remaining set-up steps. It is logged, and
                // the form still opens.
                DriverSetup.UsageLogger.LogException(ex);
            }
        }

        /// <summary>
        /// Ctrl+A selects all the text in the sender. F5 runs the query as if the button were
        /// pressed. Any error is ignored.
        /// </summary>
        void OnQueryKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.A && sender != null)
                    ((TextBox)sender).SelectAll();

                if (e.KeyCode == Keys.F5)
                    RunQuery(null, null);

            }
            catch (Exception){}
        }

        #endregion

        #region connections
        void PopulateEnvironmentList()
        {
            // Fetches the help-link list from a fixed address. The XPath selects one container
            // node, and each child must hold two named elements: a title and a link. Both are
            // trimmed before they are added.
            var serverAddress = StringTable.GetString493();
            var query = StringTable.GetString494();

            var xmlDoc = DownloadXmlDocument(serverAddress);

            // DownloadXmlDocument returns null on any failure, and the built-in list is used
            // instead. If the XPath finds no node, the foreach over null throws to the caller, and
            // OnFormLoad catches it.
            if (xmlDoc != null)
            {
                resultListView.Items.Clear();
                var nodes = xmlDoc.SelectSingleNode(query);

                foreach (XmlNode node in nodes)
                {
                    var title = node[StringTable.GetString495()].InnerText.Trim();
                    var rowQuery = node[StringTable.GetString496()].InnerText.Trim();
                    AddListItem(title, rowQuery);
                }
            }
            else
            {
                PopulateDefaultEnvironmentList();
            }            
        }

        /// <summary>
        /// Built-in fallback list of title and link pairs. Several titles share the same link
        /// value.
        /// </summary>
        void PopulateDefaultEnvironmentList()
        {
            resultListView.Items.Clear();
            AddListItem(StringTable.GetString497(), StringTable.GetString498());
            AddListItem(StringTable.GetString499(), StringTable.GetString500());
            AddListItem(StringTable.GetString501(),StringTable.GetString502());
            AddListItem(StringTable.GetString503(), StringTable.GetString502());
            AddListItem(StringTable.GetString504(), StringTable.GetString413());
            AddListItem(StringTable.GetString505(),StringTable.GetString506());
            AddListItem(StringTable.GetString507(),StringTable.GetString502());
            AddListItem(StringTable.Text181(), StringTable.GetString508());
            AddListItem(StringTable.GetString509(), StringTable.GetString510());
            AddListItem(StringTable.GetString511(), StringTable.GetString512());
            AddListItem(StringTable.GetString513(), StringTable.GetString510());
            AddListItem(StringTable.GetString514(),StringTable.GetString515());
            AddListItem(StringTable.GetString516(), StringTable.GetString517());
            AddListItem(StringTable.GetString518(), StringTable.GetString519());
            AddListItem(StringTable.GetString520(), StringTable.GetString521());
            AddListItem(StringTable.GetString522(),StringTable.GetString519());
            AddListItem(StringTable.GetString523(), StringTable.GetString524());
            AddListItem(StringTable.GetString525(), StringTable.GetString526());
            AddListItem(StringTable.GetString527(), StringTable.GetString528());
        }

        XmlDocument DownloadXmlDocument(string address)
        {
            // Returns the parsed document, or null when the request fails, the status is not OK,
            // or parsing throws.
            XmlDocument xmlDoc = null;
            HttpWebResponse response = null;
            Stream responseStream = null;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(address);
                request.Method = StringTable.GetString529();
                response = (HttpWebResponse)request.GetResponse();
                // On a status other than OK, responseStream stays null and the Close below throws.
                // The catch then returns null, which is the same result.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    responseStream = response.GetResponseStream();
                    var reader = new XmlTextReader(responseStream);
                    // DTDs are ignored, and both the reader and the document have a null resolver.
                    // No external entities or schemas are fetched while loading.
                    reader.DtdProcessing = DtdProcessing.Ignore;
                    reader.XmlResolver = null;
                    var document = new XmlDocument();
                    document.XmlResolver = null;
                    document.Load(reader);
                    xmlDoc = document;
                    reader.Close();
                }
                responseStream.Close();
                response.Close();
            }
            catch (Exception){}
            return xmlDoc;
        }

        


        #endregion

        #region copyFromMethods


        void ResetStartStepAppearance(StartStep step)
        {
            // The chained assignment sets both Xshift and Yshift to zero. The two overloads exist
            // because StartStep and IntermediateStep are different step types.
            step.TitleAppearence.Xshift = step.TitleAppearence.Yshift = 0;
            step.SubtitleAppearence.Xshift = step.SubtitleAppearence.Yshift = 0;
        }
        void ResetIntermediateStepAppearance(IntermediateStep step)
        {
            step.TitleAppearence.Xshift = step.TitleAppearence.Yshift = 0;
            step.SubtitleAppearence.Xshift = step.SubtitleAppearence.Yshift = 0;
        }
        /// <summary>
        /// Removes pages that no run mode shows at start-up. The Extended branch later re-inserts
        /// successWizardPage.
        /// </summary>
        void RemoveUnusedSteps()
        {
            try
            {
                wizard.WizardSteps.Remove(troubleshootSQLWizardPage);
                wizard.WizardSteps.Remove(successWizardPage);
                wizard.WizardSteps.Remove(welcomeWizardPage);
                wizard.WizardSteps.Remove(troubleshootCloudWizardPage);
                wizard.WizardSteps.Remove(growlWizardPage);
                wizard.WizardSteps.Remove(clientPageSelectionWizardPage);
                wizard.WizardSteps.Remove(searchWizardPage);
                wizard.WizardSteps.Remove(wizardPage2);
            }
            catch (Exception){}
        }
        void OpenSelectedLink(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when no item is selected. Only the first selected item is used.
                if (resultListView.SelectedItems.Count <= 0) return;
                ListViewItem     listViewItem = resultListView.SelectedItems[0];
                Uri linkUri;
                // Opens the second column only if it parses as an absolute http or https URI. Any
                // other text is silently ignored.
                if (!Uri.TryCreate(listViewItem.SubItems[1].Text, UriKind.Absolute, out linkUri)
                    || (linkUri.Scheme != Uri.UriSchemeHttp && linkUri.Scheme != Uri.UriSchemeHttps))
                    return;
				Process.Start(linkUri.AbsoluteUri);
                // The log entry is written only after Process.Start returns. A failed launch
                // throws into the catch and leaves no log entry.
                DriverSetup.UsageLogger.Write(StringTable.GetString530(), string.Format(StringTable.GetString531(), listViewItem.SubItems[0].Text, listViewItem.SubItems[1].Text));
            }
            catch (Exception){}
        }
        void OnResultListMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ListViewHitTestInfo lHitTestInfo = resultListView.HitTest(e.Location);
                // Returns early while the mouse stays on the same sub-item, so fonts are not
                // recreated on every move.
                if (lHitTestInfo.SubItem == currentSubItem)
                    return;

                // Puts the list's font back on the previously underlined sub-item and resets the
                // cursor before checking the new position.
                if (currentSubItem != null)
                    currentSubItem.Font = resultListView.Font;

                currentSubItem = null;
                resultListView.Cursor = Cursors.Default;
                //The SubItem object in the bounds of which the mouse cursor is currently located
                if (lHitTestInfo.SubItem != null)    // if it is not null
                {
                    // Only the link column, at index 1, gets the underline and the hand cursor,
                    // and it becomes the remembered sub-item.
                    if (lHitTestInfo.Item.SubItems[1] == lHitTestInfo.SubItem) //only the second column has lnk
                    {
                        lHitTestInfo.SubItem.Font = new Font(lHitTestInfo.SubItem.Font, FontStyle.Underline);
                        resultListView.Cursor = Cursors.Hand;
                        currentSubItem = lHitTestInfo.SubItem;
                    }
                }
            }
            catch (Exception ex) 
            { 
				DriverSetup.UsageLogger.LogException(ex);
            }
        }
        void AddListItem(string testText, string linkText)
        {
            try
            {
                ListViewItem testListViewItem = new ListViewItem();
                // Without this setting, sub-items take the item's style, and the blue link color
                // would not show.
                testListViewItem.UseItemStyleForSubItems = false;
                testListViewItem.Text = testText;
                // The link column shows prefix 532 followed by the link text. The tooltip combines
                // the title, a newline and that full link text.
                testListViewItem.SubItems.Add(StringTable.GetString532() + linkText);
                testListViewItem.SubItems[1].ForeColor = Color.Blue;
                testListViewItem.ToolTipText =string.Format(StringTable.GetString533(), testText, Environment.NewLine, testListViewItem.SubItems[1].Text);
                resultListView.Items.Add(testListViewItem);
            }
            catch (Exception ex) 
            {
                DriverSetup.UsageLogger.LogException(ex); 
            }
        }
        //Adding items and file to a list view
        void AddFileItem(string nameInfo, string fileInfo)
        {
            //Avoid adding an item if file does not exist
            if(File.Exists(fileInfo))
            {
                // Adds a row only for a file that exists. DoEvents runs on every call, so the list
                // repaints between entries.
                ListViewItem testListviewItem = new ListViewItem();
                testListviewItem.Text =nameInfo;
                testListviewItem.SubItems.Add(fileInfo);                
                lvFiles.Items.Add(testListviewItem);
                
            }            
            Application.DoEvents();
        }
        void LaunchSupportLink(object sender, EventArgs e)
        {
            try
            {
                // The search link is read from settings once, keyed by GetString534 and the
                // product version, and then cached in the field.
                if (string.IsNullOrEmpty(supportSearchLink))
                {
                    supportSearchLink = ReadSettingValue(StringTable.GetString534(), Application.ProductVersion);
                }
                // A link that is empty, contains Text3 or lacks GetString535 is replaced by the
                // fallback.
                if (string.IsNullOrEmpty(supportSearchLink) || supportSearchLink.Contains(StringTable.Text3()) || !supportSearchLink.Contains(StringTable.GetString535()))
                {
                    supportSearchLink = supportSearchLinkFallback;
                }

                // Each click appends the current search text and suffix to resultListQueryLink, so
                // it grows across clicks. For example, searching "abc" and then "def" leaves both
                // terms, each followed by the suffix. BuildSystemReport reports the whole string.
                resultListQueryLink = resultListQueryLink + txtResultListViewSolution.Text + StringTable.GetString536();

				DriverSetup.UsageLogger.Write(StringTable.GetString537(), string.Format(StringTable.GetString538(), txtResultListViewSolution.Text));
				// The search text is placed into the link through string.Format and opened with
				// the default handler.
				Process.Start(string.Format(supportSearchLink, txtResultListViewSolution.Text));
            }
            catch (Exception ex)
            {
                DriverSetup.UsageLogger.LogException(ex);
            }
        }
 
        private void HandleNoOpClick(object sender, EventArgs e)
        {
        }
       

        /// <summary>
        /// Writes one line per value through template 539. A key with no values adds nothing.
        /// </summary>
        void AppendRegistryValues(RegistryKey key, ref StringBuilder allKeysValue)
        {
            var valueNames = key.GetValueNames();
            if (valueNames == null || valueNames.Length == 0)
                return;
            {
                foreach (var valueName in valueNames)
                {
                    var value = key.GetValue(valueName);
                    // Values that read back as null are skipped, so the output may list fewer
                    // lines than GetValueNames returned.
                    if (value != null)
                    {
                        allKeysValue.AppendLine(string.Format(StringTable.GetString539(), valueName, value.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first dump. Each sub-key writes its header line and then its own subtree. The
        /// parent's values come after all its children. A key without sub-keys writes only its
        /// values.
        /// </summary>
        public void OutputRegKey(RegistryKey key, ref StringBuilder allKeysValue)
        {
            try
            {
                var subKeyNames = key.GetSubKeyNames();
                if (subKeyNames == null || subKeyNames.Length == 0)
                {
                    AppendRegistryValues(key, ref allKeysValue);
                    return;
                }
                {
                    foreach (var subKeyName in subKeyNames)
                    {
                        allKeysValue.AppendLine(string.Format(StringTable.GetString540(), subKeyName));
                        // Each sub-key is disposed once its subtree is written. If OpenSubKey
                        // returns null, the recursive call throws inside its own try and the loop
                        // moves on to the next name.
                        using (var subKey = key.OpenSubKey(subKeyName)){
                            OutputRegKey(subKey, ref allKeysValue);}
                    }
                }
                AppendRegistryValues(key, ref allKeysValue);
            }
            catch (Exception){}
        }
        /// <summary>
        /// Builds the plain-text system report. Each AppendReportLine also records the value in the
        /// usage log details. On an exception, the text gathered so far is returned.
        /// </summary>
        string BuildSystemReport()
        {
            var returnMessage =  new StringBuilder();
            try
            {
                returnMessage.AppendLine(StringTable.Text185());

                try
				{
                    // Re-reads the config file only when the stored serial is empty or contains
                    // the marker. A failure here skips just the serial line.
                    if (string.IsNullOrEmpty(BELNELIXLicenseSerialNumberFromDLL) || BELNELIXLicenseSerialNumberFromDLL.Contains(StringTable.Text180()))
                        BELNELIXLicenseSerialNumberFromDLL=DriverSetup.ReadConfigFile();
					AppendReportLine(StringTable.GetString541(), BELNELIXLicenseSerialNumberFromDLL, ref returnMessage);
				}
                catch { }

                AppendReportLine(StringTable.GetString542(), resultListQueryLink, ref returnMessage);
                AppendReportLine(StringTable.GetString543(), resultListQueryLinkFallback, ref returnMessage);
                AppendReportLine(StringTable.GetString544(), registryPath, ref returnMessage);
                AppendReportLine(StringTable.GetString545(), Application.ProductName, ref returnMessage);
                AppendReportLine(StringTable.GetString546(), Application.ProductVersion, ref returnMessage);
                AppendReportLine(StringTable.GetString547(), DateTime.Now.ToString(StringTable.Text189()), ref returnMessage);
                AppendReportLine(StringTable.GetString548(), SystemInformation.ComputerName, ref returnMessage);
                AppendReportLine(StringTable.GetString549(), SystemInformation.UserName, ref returnMessage);
                AppendReportLine(StringTable.GetString550(), Environment.OSVersion.ToString(), ref returnMessage);

                // When the key is missing, the line is still written with an empty value, so the
                // report keeps the same set of lines.
                var key = Registry.LocalMachine.OpenSubKey(StringTable.GetString551());
                if (key != null)
                    AppendReportLine(StringTable.GetString552(), Convert.ToString(key.GetValue(StringTable.GetString553())), ref returnMessage);
                else
                    AppendReportLine(StringTable.GetString552(), string.Empty, ref returnMessage);




                AppendReportLine(StringTable.GetString554(), DriverSetup.GetLocalIpAddress(), ref returnMessage);
                AppendReportLine(StringTable.GetString555(), DriverSetup.GetAllIpAddresses(), ref returnMessage);
                AppendReportLine(StringTable.GetString556(), System.Globalization.CultureInfo.CurrentCulture.Name, ref returnMessage);
                AppendReportLine(StringTable.GetString557(), SystemInformation.PrimaryMonitorSize.ToString(), ref returnMessage);
                // Time since this process started, formatted as a TimeSpan.
                AppendReportLine(StringTable.GetString558(), (DateTime.Now - Process.GetCurrentProcess().StartTime).ToString(), ref returnMessage);

                var memoryStatus = new MemoryStatus();
                if (GlobalMemoryStatusEx(memoryStatus))
                {
                    // Byte counts are divided by 1024 × 1024 with integer division. For example,
                    // 17,179,869,184 bytes gives 16384.
                    AppendReportLine(StringTable.GetString559(), (memoryStatus.TotalPhys / (1024 * 1024)) + StringTable.Text197(), ref returnMessage);
                    AppendReportLine(StringTable.GetString560(), (memoryStatus.AvailPhys / (1024 * 1024)) + StringTable.Text197(), ref returnMessage);
                }

                returnMessage.AppendLine(StringTable.Text18());

                // Driver files are collected only if the list is empty or null. Otherwise the
                // earlier list is reused.
                if (driverFiles == null || driverFiles.Count == 0)
                    CollectDriverFiles();
                AppendReportLine(StringTable.GetString561(), DescribeFiles(driverFiles), ref returnMessage);
                returnMessage.AppendLine(StringTable.Text18());

                // ReadRegistryTreeDefault reads the 32-bit view. The profile key is listed twice,
                // once through the 32-bit view and once through the 64-bit view.
                AppendReportLine(StringTable.GetString562(), ReadRegistryTreeDefault(DriverSetup.DriverRegistryPath), ref returnMessage);
                AppendReportLine(StringTable.GetString563() + DriverSetup.PrimaryDsnName, ReadRegistryTreeDefault(DriverSetup.SubKeyRoot + DriverSetup.PrimaryDsnName), ref returnMessage);
                AppendReportLine(StringTable.GetString564() + DriverSetup.OptimizerName, ReadRegistryTreeDefault(DriverSetup.SubKeyRoot + DriverSetup.OptimizerName), ref returnMessage);

                AppendReportLine(StringTable.GetString565(), ReadRegistryTreeDefault(DriverSetup.ProfileKeyName), ref returnMessage);
                AppendReportLine(StringTable.GetString566(), ReadRegistryTree(DriverSetup.ProfileKeyName, true), ref returnMessage);

                returnMessage.AppendLine(StringTable.Text18());
                returnMessage.AppendLine(StringTable.Text204());
                return returnMessage.ToString();
            }
            catch (Exception ex) 
            { 
                DriverSetup.UsageLogger.LogException(ex); 
            }
            return returnMessage.ToString();
        }
        
        
        
        /// <summary>
        /// Writes the pair both to the report text and to the usage log details. This is why
        /// SendUsageReport calls BuildSystemReport before it serializes the log.
        /// </summary>
        void AppendReportLine(string label, string value, ref StringBuilder returnMessage)
        {
            returnMessage.AppendLine(string.Format(StringTable.GetString567(), label, value));
            DriverSetup.UsageLogger.WriteDetail(label, value);
        }


        

        string ReadRegistryTreeDefault(string key)
        {
            // Reads the 32-bit registry view.
            return ReadRegistryTree(key, false);
        }
        /// <summary>
        /// Lists a registry key of the local machine in the 32-bit or the 64-bit view
        /// </summary>
        /// <param name="key">registry key</param>
        /// <param name="useRegistry64">reads the 64-bit view if true; reads the 32-bit view if false</param>
        /// <returns></returns>
        string ReadRegistryTree(string key, bool useRegistry64)
        {
            var tempStringBuilder =  new StringBuilder();

            try
            {
                var blankLine = String.Empty;

                // Picks the view explicitly, so the same key path resolves to the 64-bit or 32-bit
                // branch whatever the bitness of the process.
                var view = useRegistry64 ? RegistryView.Registry64 : RegistryView.Registry32;

                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                using (var registryKey = baseKey.OpenSubKey(key, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.ExecuteKey))
                {
                    // A missing key produces no header, body or footer, only the blank line after
                    // it. Opening or reading errors are logged, and partial text is returned.
                    if (registryKey != null)
                    {
                        tempStringBuilder.AppendLine(string.Format(StringTable.GetString568(),key));

                        OutputRegKey(registryKey, ref tempStringBuilder);

                        tempStringBuilder.AppendLine(string.Format(StringTable.GetString569(), key));
                    }
                    tempStringBuilder.AppendLine(blankLine);
                }
            }
            catch (Exception ex) 
            {
                DriverSetup.UsageLogger.LogException(ex); 
            }
            return tempStringBuilder.ToString();
        }
        /// <summary>
        /// Writes a block for each listed path that exists: full name, creation time, size, version
        /// fields, company and signature. Missing files are skipped, and a null or empty list gives
        /// an empty string.
        /// </summary>
        string DescribeFiles(List<string> driverFiles)
        {
            var fileReport = new StringBuilder();
            try
            {
                if (driverFiles == null) return string.Empty;
                if (driverFiles.Count == 0) return string.Empty;
                {
                    foreach (var filePath in driverFiles)
                    {
                        if (File.Exists(filePath))
                        {
                            var fileInfo = new FileInfo(filePath);
                            fileReport.AppendLine(StringTable.GetString570() + fileInfo.FullName + StringTable.Text100());
                            fileReport.AppendLine(StringTable.GetString571() + fileInfo.CreationTime);
                            fileReport.AppendLine(StringTable.GetString572() + fileInfo.Length);

                            var fileVersionInfo = FileVersionInfo.GetVersionInfo(filePath);
                            fileReport.AppendLine(StringTable.GetString573() + fileVersionInfo.FileVersion);
                            fileReport.AppendLine(StringTable.GetString574() + fileVersionInfo.ProductVersion);
                            fileReport.AppendLine(StringTable.GetString575() + fileVersionInfo.ProductName);
                            // The company line and the signature lines have their own try blocks.
                            // A failure in either is logged, and the rest of that file's block is
                            // still written.
                            try
                            {
                                fileReport.AppendLine(StringTable.GetString576() + fileVersionInfo.CompanyName);
                            }
                            catch (Exception ex)
                            {
                                DriverSetup.UsageLogger.LogException(ex);
                            }

                            try
                            {
                                // Runs a PowerShell pipeline for each file. Files without a valid
                                // signature still get both signature labels, with empty values.
                                var signature = IsSigned(filePath);
                                if (signature != null)
                                {
                                    fileReport.AppendLine(StringTable.GetString577() + signature.SignerCertificate.Subject);
                                    fileReport.AppendLine(StringTable.GetString578() + signature.SignerCertificate.NotAfter.ToString(StringTable.GetString579()));
                                }
                                else
                                {
                                    fileReport.AppendLine(StringTable.GetString580() + string.Empty);
                                    fileReport.AppendLine(StringTable.GetString581() + string.Empty);
                                }
                            }
                            catch (Exception ex)
                            {
                                DriverSetup.UsageLogger.LogException(ex);
                            }
                            fileReport.AppendLine(StringTable.Text18());
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                DriverSetup.UsageLogger.LogException(ex); 
            }
            return fileReport.ToString();
        }

        /// <summary>
        /// IsSigned for a file
        /// </summary>
        /// <param name="filepath">file path</param>
        /// <returns>the valid signature, or null</returns>
        public static Signature IsSigned(string filepath)
        {
            // Builds a script from GetString582, the path and Text100, and runs it in a new
            // runspace. It returns the Signature only when one exists, has a signer certificate
            // and has status Valid; otherwise it returns null.
            using (var runSpace = RunspaceFactory.CreateRunspace(RunspaceConfiguration.Create()))
            {
                runSpace.Open();
                using (var pipeline = runSpace.CreatePipeline())
                {
                    pipeline.Commands.AddScript(StringTable.GetString582() + filepath + StringTable.Text100());
                    var results = pipeline.Invoke();
                    // Invoke has already returned its results as a collection, so closing the
                    // runspace here does not affect the lines below.
                    runSpace.Close();

                    // If the script returns no objects, results[0] throws; callers catch this.
                    var signature = results[0].BaseObject as Signature;

                    if (signature == null || signature.SignerCertificate == null) return null;

                    if (signature.Status == SignatureStatus.Valid)
                    {
                        return signature;
                    }

                    return null;
                }
            }
        }

        void OnUiCuesChanged(object sender, UICuesEventArgs e)
        {

        }

        void HandleNoOpLoad(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Runs only while the success page is hidden. It recollects the driver files and shows the
        /// report in txtDebugResult. It then rebuilds the file list from four log locations,
        /// keeping only files that exist. Each run also writes the report values into the usage log
        /// again.
        /// </summary>
        void LoadDiagnostics(object sender, EventArgs e)
        {
            try
            {
                if (!successWizardPage.Visible)
                {
                    CollectDriverFiles();
                    txtDebugResult.Text = BuildSystemReport();
                    lvFiles.Items.Clear();
                    AddFileItem(StringTable.GetString583(), Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.GetString584());
                    AddFileItem(StringTable.GetString585(), Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + StringTable.GetString586());
                    AddFileItem(StringTable.GetString587(), Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + StringTable.GetString588());
                    AddFileItem(StringTable.GetString589(), DriverSetup.GetLogFilePath());
                }
            }
            catch (Exception ex) 
            {
                DriverSetup.UsageLogger.LogException(ex); 
            }
        }
   

        #endregion

        #endregion
    }
}
