/*
 * Backs the support wizard's checklist steps. It removes leftover trace CSV files and checks the
 * installed driver version against a web page, caching the result in an XML file. It also compares
 * major versions read from the registry and license serials, checks a firewall rule, and creates
 * and tests ODBC data sources. The connection tests share the form field conn1: OpenOdbcConnection
 * opens or reuses it, CheckTestConnection queries the Version table over it and stores serial and
 * build values in form fields, and CloseOdbcConnection closes it. Results appear as label text,
 * button background images and control visibility, and Application.DoEvents lets the form repaint
 * during blocking work.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.Management;
using System.Linq;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using WizardBase;
using System.Xml;
using System.Net;
using Microsoft.Win32;
using System.Data;
using System.Management.Automation;
using NetFwTypeLib;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing;
using BELNELIXSupportWizard.Properties;
using System.Threading;
using System.Text;
using System.Security.AccessControl;
using Encryption;
using Localization;

namespace BELNELIXSupportWizard
{
      public partial class Form1 : Form
      {

        /// <summary>
        /// Looks in the trace folder under roaming application data for CSV files whose names start
        /// with "16" and asks about each one in turn. A No answer skips only that file. When the
        /// folder is missing or holds no matching file, the status label says nothing needs
        /// cleaning. A failed delete is shown and logged, and the loop goes on to the next file.
        /// </summary>
        private void DeleteLeftoverFiles(object sender, EventArgs e)
        {
          try
          {
            string traceFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Gemseek\BELNELIXSupport\ODBCTraceAnalyzerV2.0";
            // The folder is listed here only to choose the branch; the loop below works on a
            // second listing.
            if (Directory.Exists(traceFolder) && Directory.GetFiles(traceFolder, "16*.csv").Count() > 0)
            {
              string[] traceFiles = Directory.GetFiles(traceFolder, "16*.csv");
              if (traceFiles.Count() > 0)
              {
                foreach (string file in traceFiles)
                {
                  if (MessageBox.Show(String.Format(RS.strBELNELIX_Temp, Path.GetFileName(file)), RS.strBELNELIX_Support_Wizard, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                  {
                    // Lets the form repaint after the question dialog closes and before the delete
                    // runs.
                    Application.DoEvents();
                    try
                    {
                      autoCleanProcessing.Visible = true;
                      File.Delete(file);
                      DriverSetup.Logger.WriteToLog(LogLevelInformation.Info.GetDescription(), String.Format(RS.strBELNELIX_Temp_Log_Msg, file));
                      autoCleanProcessing.Text = String.Format(RS.strProcessing_Cleaned, Path.GetFileName(file));
                    }
                    catch (Exception exp)
                    {
                      autoCleanProcessing.Text = DriverSetup.NormalizePath(exp.Message);
                      MessageBox.Show(DriverSetup.NormalizePath(exp.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                      DriverSetup.Logger.LogExceptionToFile(exp);
                    }
                  }
                }
              }
            }
            else
            {
              autoCleanProcessing.Visible = true;
              autoCleanProcessing.Text = String.Format(RS.strNo_Additional_File_Need_Cleaning, new object[0]);
            }
          }
          catch (Exception exp)
          {
            autoCleanProcessing.Text = DriverSetup.NormalizePath(exp.Message);
            MessageBox.Show(DriverSetup.NormalizePath(exp.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DriverSetup.Logger.LogExceptionToFile(exp);
          }

        }

        /// <summary>
        /// Scans the profile key in the 32-bit view and then in the 64-bit view. The second scan
        /// starts from the value the first one left, and the scan only ever raises it, so the
        /// result is the higher major version found in either view, or 0 when neither key exists or
        /// nothing is found.
        /// </summary>
        private int GetInstalledMajorVersion()
        {
          int belnelixDriverVersion = 0;
          Microsoft.Win32.RegistryKey key = DriverSetup.OpenKeyWithView(RegistryHive.LocalMachine, DriverSetup.ProfileKeyName, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.ExecuteKey, RegistryView.Registry32);
          if (key != null)
          {
            ScanRegistryForVersion(key, ref belnelixDriverVersion);
            key.Close();
          }

          key = DriverSetup.OpenKeyWithView(RegistryHive.LocalMachine, DriverSetup.ProfileKeyName, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.ExecuteKey, RegistryView.Registry64);
          if (key != null)
          {
            ScanRegistryForVersion(key, ref belnelixDriverVersion);
            key.Close();
          }
          return belnelixDriverVersion;
        }

        /// <summary>
        /// Recursive walk. At the profile key, each subkey name is parsed as a number and kept as
        /// the candidate version. A leaf key with no subkeys is tested by
        /// DetectDriverNameAndVersion. Returns whether a driver was found anywhere below key.
        /// </summary>
        private bool ScanRegistryForVersion(Microsoft.Win32.RegistryKey key, ref int belnelixDriverVersion)
        {
          // Set when a driver is found at or below this key; the caller uses it to decide whether
          // this branch's version counts.
          bool belnelixDriverVersionFound = false;
          int candidateVersion = 0;
          try
          {
            string[] subKeyNames = key.GetSubKeyNames();
            if (subKeyNames == null || subKeyNames.Length == 0)
            {
              // A key with no subkeys is a leaf, and only leaves are tested for a driver name and
              // version.
              belnelixDriverVersionFound = DetectDriverNameAndVersion(key);
              if (belnelixDriverVersionFound)
              {
                return true;
              }
            }
            foreach (string subKeyName in subKeyNames)
            {
              // Only subkeys directly under the profile key are read as version numbers. Deeper
              // down, candidateVersion stays 0, so a find there cannot raise the version by
              // itself. Math.Round rounds halves to even: "12.5" gives 12 and "13.5" gives 14. A
              // name that does not parse as a number throws, and the catch below ends the scan of
              // this key.
              if (key.Name.EndsWith(DriverSetup.ProfileKeyName))
              {
                candidateVersion = System.Convert.ToInt16(Math.Round(System.Convert.ToDouble(subKeyName)));
              }
              // At the profile level every version subkey is searched even after a find, so the
              // highest version wins. Below that level, descent stops once a driver has been
              // found.
              if (!belnelixDriverVersionFound || key.Name.EndsWith(DriverSetup.ProfileKeyName))
              {
                using (RegistryKey subKey = key.OpenSubKey(subKeyName))
                {
                  bool subKeyFound = ScanRegistryForVersion(subKey, ref belnelixDriverVersion);
                  belnelixDriverVersionFound = belnelixDriverVersionFound || subKeyFound;
                  // The candidate version is raised only when a driver was found under this
                  // subkey. Otherwise the scan moves on to the next sibling subkey.
                  if (subKeyFound && belnelixDriverVersion <= candidateVersion)
                  {
                    belnelixDriverVersion = candidateVersion;
                  }
                }
              }
            }
            return belnelixDriverVersionFound;
          }
          catch (Exception)
          {

          }
          // Reached after any exception in the walk; returns whether a driver was found before the
          // failure.
          return belnelixDriverVersionFound;
        }

        /// <summary>
        /// XmlSerializer writes into a StringWriter, so the XML declaration names utf-16. On
        /// failure the error is shown and whatever text was written so far, possibly empty, is
        /// returned.
        /// </summary>
        public string VersionDetailsToXML(VersionDetail versionDetailView)
        {
          StringWriter outStream = new StringWriter();
          try
          {
            XmlSerializer settingsSerializer = new
                System.Xml.Serialization.XmlSerializer(versionDetailView.GetType());
            settingsSerializer.Serialize(outStream, versionDetailView);
          }
          catch (Exception exp)
          {
            autoCleanProcessing.Text = DriverSetup.NormalizePath(exp.Message);
            MessageBox.Show(DriverSetup.NormalizePath(exp.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DriverSetup.Logger.LogExceptionToFile(exp);
          }
          return outStream.ToString();
        }


        /// <summary>
        /// Inverse of VersionDetailsToXML. Malformed XML throws, and there is no catch here, so the
        /// caller's handler reports it.
        /// </summary>
        public static VersionDetail LoadVersionDetailViewFromXMLString(string xmlText)
        {
          var stringReader = new StringReader(xmlText);
          XmlSerializer serializer = new XmlSerializer(typeof(VersionDetail));
          return serializer.Deserialize(stringReader) as VersionDetail;
        }

        /// <summary>
        /// Stores the date and version in the shared versionDetail field and writes it out as the
        /// cache file that BELNELIXVersionCheck reads back.
        /// </summary>
        private void SaveVersionDetails(string versionName, string currentDate, string filePath)
        {

          try
          {
            versionDetail.LastVersionCheckDate = currentDate;
            versionDetail.LatestVersion = versionName;
            string dataInfo = VersionDetailsToXML(versionDetail);
            // The declaration is switched to utf-8 because the text is saved as single-byte ASCII;
            // any non-ASCII character is written as a question mark.
            dataInfo = dataInfo.Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");
            System.IO.File.WriteAllText(filePath, dataInfo, System.Text.Encoding.ASCII);

          }
          catch (Exception exp)
          {
            autoCleanProcessing.Text = DriverSetup.NormalizePath(exp.Message);
            MessageBox.Show(DriverSetup.NormalizePath(exp.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DriverSetup.Logger.LogExceptionToFile(exp);
          }
        }

        private void OpenVersionLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
          // Appends the driver file's product version to VersionPageUrl and hands the result to
          // the shell.
          System.Diagnostics.Process.Start(VersionPageUrl + System.Diagnostics.FileVersionInfo.GetVersionInfo(DriverSetup.GetSystemDriverFile()).ProductVersion.Trim());
        }

        private void OnRefreshConnectionClick(object sender, EventArgs e)
        {
          try
          {
            // Starts the monitor program from the install path only when no process of that name
            // is running, and ignores a failed start. The primary DSN is tested in either case.
            Process[] monitors = Process.GetProcessesByName(RM.String4);
            if (monitors.Length == 0)
            {
              Process.Start(strInstallPath + RM.String5);
            }
          }
          catch (Exception)
          {

          }
          CheckTestConnection(DriverSetup.PrimaryDsnConnection, labelTestBELNELIX, toggleTestBELNELIX, labelTestBELNELIXSuggestion);
        }

        private void OpenLinkClicked(object sender, LinkClickedEventArgs e)
        {
          try
          {
            // Hands the clicked link text to the shell; a failed launch is ignored.
            Process.Start(e.LinkText);
          }
          catch (Exception)
          {

          }
        }

        private void BrowseForDatabaseFile(object sender, EventArgs e)
        {
          OpenFileDialog ofd = new OpenFileDialog();

          //set initial directory
          ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);

          // set the title
          ofd.Title = RS.strSelect_BELNELIX_Company_File + titleSeparator + RS.strQuickBooks_Desktop_File;

          // set the extension
          ofd.DefaultExt = RS.strFIleExtension;

          // set the filter
          ofd.Filter = RS.strQuickBooks_Desktop_File + RS.strDesktop_File_Filter;

          // Name validation is off, so the dialog returns the typed name as given.
          ofd.ValidateNames = false;

          if (ofd.ShowDialog() == DialogResult.OK)
          {
            textBoxChooseFile.Text = ofd.FileName;
            // The DSN name defaults to the file name with its extension, cut to 23 characters.
            // ValidateFileSelection drops the extension instead.
            textBoxDSN.Text = TruncateFileName(Path.GetFileName(ofd.FileName));
          }
        }

        /// <summary>
        /// Keeps at most the first 23 characters. For example, a 30-character name comes back as
        /// its first 23, and a name of 23 characters or fewer comes back unchanged. A null argument
        /// throws.
        /// </summary>
        private string TruncateFileName(string dsn)
        {
          if (dsn.Length > 23)
          {
            return dsn.Substring(0, 23);
          }

          return dsn;
        }

        /// <summary>
        /// Checks that both boxes are filled and that the DSN name has none of the listed
        /// characters, then runs the add-DSN command. The command runs when no key for that name
        /// exists under the DSN root, or when the key has a Description value and the user agrees
        /// to replace it. An existing key without a Description value is left alone and no message
        /// is shown.
        /// </summary>
        private void SaveDataSourceClick(object sender, EventArgs e)
        {
          try
          {
            if (string.IsNullOrEmpty(textBoxChooseFile.Text.Trim()))
            {
              MessageBox.Show(RS.strSelect_BELNELIX_Company_File, UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
              return;
            }

            if (string.IsNullOrEmpty(textBoxDSN.Text.Trim()))
            {
              MessageBox.Show(RS.strSelect_Provide_DSN, UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
              return;
            }

            if (textBoxDSN.Text.Contains("&")
                || textBoxDSN.Text.Contains("#")
                || textBoxDSN.Text.Contains("$")
                || textBoxDSN.Text.Contains("%")
                || textBoxDSN.Text.Contains("<")
                || textBoxDSN.Text.Contains(">")
                || textBoxDSN.Text.Contains("?")
                || textBoxDSN.Text.Contains("!")
                || textBoxDSN.Text.Contains("{")
                || textBoxDSN.Text.Contains("}")
                || textBoxDSN.Text.Contains("*")
                || textBoxDSN.Text.Contains("/")
                || textBoxDSN.Text.Contains("="))
            {
              MessageBox.Show(RS.strInvalid_DSN_Mesage, UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
              return;
            }

            // The command and the registry lookup both use the untrimmed DSN text, while the
            // emptiness checks above use the trimmed text.
            string addDsnCommand = String.Format(AddDsnCommandFormat, textBoxDSN.Text, textBoxChooseFile.Text);
            // Read access is enough, since the key is only probed for existence and its
            // Description value.
            RegistryKey dsnKey = DriverSetup.GetRootKey().OpenSubKey(DriverSetup.SubKeyRoot + textBoxDSN.Text, RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.ExecuteKey);
            if (null == dsnKey)
            {
              DriverSetup.RunFromStartupPath(addDsnCommand);
              labelDSNActionResult.Text = RS.strNew_DSN_Created;
              buttonCreateDSN.BackgroundImage = global::BELNELIXSupportWizard.Properties.Resources.toggle_button_small2;
            }
            else
            {
              if (dsnKey.GetValue("Description") != null)
              {
                if (MessageBox.Show(RS.strDSN_Already_Exist, RM.String6, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                  DriverSetup.RunFromStartupPath(addDsnCommand);
                  labelDSNActionResult.Text = RS.strNew_DSN_Created;
                  buttonCreateDSN.BackgroundImage = global::BELNELIXSupportWizard.Properties.Resources.toggle_button_small2;
                }
              }
              dsnKey.Close();
            }
          }
          catch (Exception exp)
          {
            autoCleanProcessing.Text = DriverSetup.NormalizePath(exp.Message);
            MessageBox.Show(DriverSetup.NormalizePath(exp.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DriverSetup.Logger.LogExceptionToFile(exp);
          }

        }

        /// <summary>
        /// Runs the same blank checks as SaveDataSourceClick but not the character check, then
        /// tests through the named DSN and shows the result on the DSN step controls.
        /// </summary>
        private void TestDsnConnectionClick(object sender, EventArgs e)
        {
          if (string.IsNullOrEmpty(textBoxChooseFile.Text.Trim()))
          {
            MessageBox.Show(RS.strSelect_BELNELIX_Company_File, UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
          }

          if (string.IsNullOrEmpty(textBoxDSN.Text.Trim()))
          {
            MessageBox.Show(RS.strSelect_Provide_DSN, UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
          }
          // The DSN name is placed into the DsnConnectionFormat connection-string template. The
          // suffixed variant below appends Dsn64Suffix to the name before formatting.
          string connectionString = String.Format(DriverSetup.DsnConnectionFormat, textBoxDSN.Text);
          CheckTestConnection(connectionString, labelDSNActionResult, buttonCreateDSN, labelDSNActionSuggestion);
        }

        /// <summary>
        /// Shares its checks and result controls with TestDsnConnectionClick, so whichever test ran
        /// last decides what those controls show.
        /// </summary>
        private void TestConnectionWithSuffixClick(object sender, EventArgs e)
        {
          if (string.IsNullOrEmpty(textBoxChooseFile.Text.Trim()))
          {
            MessageBox.Show(RS.strSelect_BELNELIX_Company_File, UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
          }

          if (string.IsNullOrEmpty(textBoxDSN.Text.Trim()))
          {
            MessageBox.Show(RS.strSelect_Provide_DSN, UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
          }
          string connectionString = String.Format(DriverSetup.DsnConnectionFormat, textBoxDSN.Text + Dsn64Suffix);
          CheckTestConnection(connectionString, labelDSNActionResult, buttonCreateDSN, labelDSNActionSuggestion);
        }

        /// <summary>
        /// Reads the firewall policy through COM. The step passes only when at least one rule with
        /// the configured name is enabled and allowing, and no rule with that name is disabled or
        /// blocking. When DriverSetup.UseCurrentUserHive is set, the step is shown as passed
        /// without reading the policy.
        /// </summary>
        private void CheckFirewallRule()
        {
          try
          {
            if (DriverSetup.UseCurrentUserHive)
            {
              FireWallModifySettings(true, EnableButton, DisableButton);
              return;
            }
            INetFwPolicy2 firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID(DriverSetup.FirewallProgId));
            bool firewallAllowAllAppsEnabled = false;
            bool firewallExclusionFoundSoNotValid = false;
            foreach (INetFwRule rule in firewallPolicy.Rules)
            {

              if (rule.Name == DriverSetup.FirewallRuleName && rule.Action == NET_FW_ACTION_.NET_FW_ACTION_ALLOW && rule.Enabled)
              {
                firewallAllowAllAppsEnabled = true;
              }
              else if (rule.Name == DriverSetup.FirewallRuleName)
              {
                // A same-named rule that is disabled or blocking spoils an allowing one. For
                // example, one enabled allow rule plus a disabled copy gives a failed result.
                if (rule.Enabled == false || rule.Action == NET_FW_ACTION_.NET_FW_ACTION_BLOCK)
                {
                  firewallExclusionFoundSoNotValid = true;
                }
              }
            }
            if (firewallAllowAllAppsEnabled && !firewallExclusionFoundSoNotValid)
            {
              FireWallModifySettings(true, EnableButton, DisableButton);
            }
            else
            {
              FireWallModifySettings(false, EnableButton, DisableButton);
            }
          }
          catch (Exception exp)
          {
            // On failure only the disable button switches to the gray image; the enable button
            // keeps its previous look.
            DisableButton.BackgroundImage = global::BELNELIXSupportWizard.Properties.Resources._45disablebutton___gray;
            MessageBox.Show(DriverSetup.NormalizePath(exp.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DriverSetup.Logger.LogExceptionToFile(exp);
          }
        }

        /// <summary>
        /// In current-user mode the change is refused with a warning. Otherwise the rule command
        /// runs from the startup path, and the rules are read again so the buttons show the
        /// outcome.
        /// </summary>
        private void AllowFirewallClick(object sender, EventArgs e)
        {
          try
          {
            if (DriverSetup.UseCurrentUserHive)
            {
              MessageBox.Show(RS.strChange_Exe_File_Name, UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
              return;
            }

            DriverSetup.RunFromStartupPath(RM.String7);

            CheckFirewallRule();
          }
          catch (Exception exp)
          {
            DriverSetup.Logger.LogExceptionToFile(exp);
          }
        }

        /// <summary>
        /// This method detects the test connection based on BELNELIX driver's return results.
        /// </summary>
        public void CheckTestConnection(string dsn, Control labelTestConnection, Button toggleTestConnection, RichTextBox labelTestConnectionSuggestion)
        {
          try
          {
            // The previous result is cleared first, so a test that stops early leaves blank
            // controls rather than an old result.
            DriverSetup.ClearTestResult(labelTestConnection, toggleTestConnection, labelTestConnectionSuggestion);

            DriverSetup.Logger.WriteToLog(LogLevelInformation.Info.GetDescription(), RS.strClick_Test_BELNELIX_Com_File_Connection);

            // filePath is a form field, not the dsn argument. When it is set but the file no
            // longer exists, the test stops with a message before any connection attempt.
            if (!string.IsNullOrEmpty(filePath) && !File.Exists(filePath))
            {
              string msg = string.Format(Resources.strDatabase_Locked_Message, filePath);
              MessageBox.Show(msg, UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
              DriverSetup.Logger.WriteToLog(LogLevelCritical.Critical.GetDescription(), msg);
              return;
            }

            // Lets the cleared result repaint before the connection attempt, which can block for
            // up to the 90-second timeout.
            Application.DoEvents();
            Application.DoEvents();

            try
            {
              // Throws when the connection cannot be opened. The inner catch below then marks the
              // test failed and fills the suggestion box with a translated explanation.
              OpenOdbcConnection(dsn, labelTestConnection);

              if (conn1 != null && conn1.State == ConnectionState.Open)
              {
                try
                {
                  belnelixAccessResults = string.Empty;
                  StringBuilder queryValues = new StringBuilder();

                  // Column names come from the form fields list20 to list22. A failed query sets
                  // the table to null, and the connection is still reported as successful.
                  OdbcCommand versionCommand = new OdbcCommand(String.Format(@"SELECT {0},{1},{2} From Version", list20, list21, list22), conn1);
                  OdbcDataReader versionReader = null;
                  DataTable dataTable = new DataTable();
                  try
                  {
                    versionReader = versionCommand.ExecuteReader();
                    dataTable.Load(versionReader);
                  }
                  catch (Exception)
                  {
                    dataTable = null;
                  }

                  if (dataTable != null)
                  {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                      foreach (DataColumn dataColumn in dataTable.Columns)
                      {
                        // Each column of each row is appended as a name=value; pair, and
                        // AppendLine ends each row. The whole text is kept in
                        // belnelixAccessResults.
                        queryValues.Append(String.Format(@"{0}={1};", dataColumn.ColumnName, dataRow[dataColumn.ColumnName].ToString()));
                        // A non-empty value in the list21 column becomes the license serial and
                        // turns on the license controls.
                        if (dataColumn.ColumnName == list21 && dataRow[dataColumn.ColumnName] != null && !string.IsNullOrEmpty(dataRow[dataColumn.ColumnName].ToString()))
                        {
                          BELNELIXLicenseSerialNumber = dataRow[dataColumn.ColumnName].ToString();
                          EnableLicenseControls();
                        }

                        // The list24 column is a fallback, used only when no serial is set yet and
                        // its value contains list25.
                        if (dataColumn.ColumnName == list24 && dataRow[dataColumn.ColumnName] != null && string.IsNullOrEmpty(BELNELIXLicenseSerialNumber) && !string.IsNullOrEmpty(dataRow[dataColumn.ColumnName].ToString()) && dataRow[dataColumn.ColumnName].ToString().Contains(list25))
                        {
                          BELNELIXLicenseSerialNumber = dataRow[dataColumn.ColumnName].ToString();
                          EnableLicenseControls();
                        }

                        // Runs only for a returned column named list23. The build number is
                        // converted once and kept in BELNELIXBuildNumber, where -1 means not yet
                        // read.
                        if (dataColumn.ColumnName == list23)
                        {
                          if (BELNELIXBuildNumber == -1)
                          {
                            BELNELIXBuildNumber = ConvertComVersionToIntFormat(dataRow[list23].ToString());
                          }
                          // Builds from 341 up get the optimizer corruption check, but only when
                          // VerifyOdbcConnection accepts the dsn. Otherwise the check button and
                          // its suggestion are hidden.
                          if (BELNELIXBuildNumber >= 341)
                          {
                            if (VerifyOdbcConnection(dsn))
                            {
                              CheckOptimizerFileCorruptionCheck(dsn, CheckOptFileCorruption, CheckOptFileCorruptionDetails);
                              buttonCheckOptimizer.Visible = true;
                            }
                            else
                            {
                              buttonCheckOptimizer.Visible = false;
                              CheckOptFileCorruptionSuggestion.Visible = false;
                            }
                          }
                          else
                          {
                            buttonCheckOptimizer.Visible = false;
                            CheckOptFileCorruptionSuggestion.Visible = false;
                          }
                        }
                      }

                      queryValues.AppendLine(RM.String);
                    }
                  }

                  belnelixAccessResults = queryValues.ToString();

                  // versionReader stays null when ExecuteReader throws, so it is closed only when the
                  // query ran.
                  if (versionReader != null)
                  {
                    versionReader.Close();
                  }

                  // BELNELIXLicenseSerialNumber is not reset at the start of a test, so a serial
                  // kept from an earlier test also enables the buttons here.
                  if (!string.IsNullOrEmpty(BELNELIXLicenseSerialNumber))
                  {
                    SetLicenseControlsEnabled(true);
                  }

                  // Only the query text is logged, not the values returned.
                  DriverSetup.Logger.WriteToLog(LogLevelInformation.Info.GetDescription(), String.Format(@"The product returned the following values for the query: {0}", versionCommand.CommandText));
                }
                catch (Exception exp)
                {
                  DriverSetup.Logger.WriteToLog(LogLevelWarning.Warning.GetDescription(), DriverSetup.NormalizePath(exp.Message));
                }

                // Success is reported whenever the connection opened, even if the query or reading
                // its rows failed.
                labelTestConnectionSuggestion.Text = RM.String;
                labelTestConnection.Text = RS.strBELNELIX_DSN_Connection_Success;
                toggleTestConnection.BackgroundImage = global::BELNELIXSupportWizard.Properties.Resources.toggle_button_small2;
              }
              // Each test closes the connection when it succeeds. On failure OpenOdbcConnection
              // has already closed and disposed it, and this line is skipped.
              CloseOdbcConnection();
            }
            catch (Exception exp)
            {
              // problemLogging keeps growing across tests, one line per failure.
              problemLogging += DriverSetup.NormalizePath(exp.Message) + LineBreak;
              DriverSetup.Logger.WriteToLog(LogLevelWarning.Warning.GetDescription(), RS.strBELNELIX_DSN_Connection_Failed + DriverSetup.NormalizePath(exp.Message));
              labelTestConnection.Text = RS.strBELNELIX_DSN_Connection_Failure;
              toggleTestConnection.BackgroundImage = global::BELNELIXSupportWizard.Properties.Resources._45disablebutton;
              labelTestConnectionSuggestion.Text = TranslateErrorMessage(exp);
              labelTestConnectionSuggestion.Visible = true;
            }
          }
          catch (Exception exp)
          {
            // Failures outside the connection attempt, such as while clearing the result, are only
            // logged.
            DriverSetup.Logger.LogExceptionToFile(exp);
          }

        }

        /// <summary>
        /// Called for each row value that yields a serial. It enables editing, shows the generate
        /// button and its hint labels, and only logs errors.
        /// </summary>
        private void EnableLicenseControls()
        {
          try
          {
            buttonEditGen.Enabled = true;
            buttonGenerateTemplate.Visible = true;
            labelBELNELIXPressGenFileIfMonitorIsntRunning.Visible = true;
            labelBELNELIXMonitorGeneration.Visible = true;
            Application.DoEvents();
          }
          catch (Exception exp)
          {
            DriverSetup.Logger.LogExceptionToFile(exp);
          }
        }

        /// <summary>
        /// This method checks the result of the BELNELIX driver connection.
        /// </summary>
        private void OpenOdbcConnection(string connectionString, Control labelTestConnection)
        {
          try
          {
            // An open connection with the same string is reused as it is, and one with a different
            // string is closed first. A closed connection with the same string is simply replaced
            // below.
            if (null != conn1)
            {
              if (conn1.State == ConnectionState.Open && conn1.ConnectionString == connectionString)
              {
                return;
              }
              if (conn1.ConnectionString != connectionString)
              {
                CloseOdbcConnection();
              }
            }
            ConnectionStateLabel.Text = RS.strConnecting;
            ConnectionStateDetailsLabel.Text = RS.strSearch_To_Open_DBConnection;
            connectionPicturebox.BackColor = Color.Orange;
            // The driver part of the connection string is removed before it is shown.
            labelTestConnection.Text = string.Format(@"Trying connection to {0}...", connectionString.Replace(QuickBooksDriverPart, EmptyText));
            Application.DoEvents();
            // The pause between DoEvents calls lets the orange status show before Open blocks the
            // UI thread.
            Thread.Sleep(500);
            Application.DoEvents();
            conn1 = new OdbcConnection(connectionString);
            //we want to wait at least 90 seconds for open to occur
            conn1.ConnectionTimeout = 90;
            conn1.Open();
            ConnectionStateLabel.Text = RS.strConnection_Is_Open;
            ConnectionStateDetailsLabel.Text = RS.strOpen_DBConnection;
            UpdateConnectionControls(RS.strConnection_Is_Open);
            connectionPicturebox.BackColor = Color.LimeGreen;
            Application.DoEvents();
          }
          catch (Exception exp)
          {
            // On failure the status turns red, and the connection is closed and disposed with any
            // error there ignored. The original exception is then thrown again for
            // CheckTestConnection to report.
            try
            {
              if (null != conn1)
              {
                ConnectionStateLabel.Text = RS.strConnection_Not_Open;
                ConnectionStateDetailsLabel.Text = String.Format(RS.strTrying_To_Close_DBConnection, connectionString.Replace(QuickBooksDriverPart, EmptyText));
                connectionPicturebox.BackColor = Color.Red;
                // The error message fills {1}, which is appended after a slash to the resource
                // format; the cleaned connection string fills {0}.
                labelTestConnection.Text = String.Format(RS.strFailed_To_Open_DBConnection + "/{1}", connectionString.Replace(QuickBooksDriverPart, EmptyText), exp.Message);
                Application.DoEvents();
                conn1.Close();
                UpdateConnectionControls(ConnectionStateLabel.Text);
              }

            }
            catch (Exception)
            {

            }
            try
            {
              if (null != conn1)
              {
                conn1.Dispose();
              }
            }
            catch (Exception)
            {

            }
            throw exp;
          }
        }

        /// <summary>
        /// While a connection is open, the message and check-all controls are disabled, and any
        /// other status text enables them again. The status is matched as an exact string against
        /// the open-status resource.
        /// </summary>
        private void UpdateConnectionControls(string databaseConnectionStatus)
        {
          if (databaseConnectionStatus == RS.strConnection_Is_Open)
          {
            AppendedMsg.Enabled = false;
            uncheckAll.Enabled = false;
            checkAll.Enabled = false;
          }
          else
          {
            AppendedMsg.Enabled = true;
            uncheckAll.Enabled = true;
            checkAll.Enabled = true;
          }
        }

        /// <summary>
        /// This method closes the database's connection (between the data souce and the application.
        /// </summary>
        private void CloseOdbcConnection()
        {
          // Only an open or connecting connection is closed. The field keeps the closed object,
          // which OpenOdbcConnection replaces later.
          if (null != conn1)
          {
            if (conn1.State == ConnectionState.Open || conn1.State == ConnectionState.Connecting)
            {
              ConnectionStateLabel.Text = RS.strConnection_Not_Open;
              ConnectionStateDetailsLabel.Text = RS.strTrying_To_Close_DBConnection;
              Application.DoEvents();
              connectionPicturebox.BackColor = Color.Red;
              conn1.Close();
              UpdateConnectionControls(ConnectionStateLabel.Text);
              ConnectionStateDetailsLabel.Text = RS.strClose_DBConnection;
              Application.DoEvents();
            }
          }
        }

        /// <summary>
        /// Validating handler for the file box. A blank box passes. An existing file fills the DSN
        /// name from its name without the extension, cut to 23 characters. A missing file sets
        /// Cancel, which keeps focus in the box.
        /// </summary>
        private void ValidateFileSelection(object sender, CancelEventArgs e)
        {
          try
          {
            if (!string.IsNullOrEmpty(textBoxChooseFile.Text.Trim()))
            {
              if (File.Exists(textBoxChooseFile.Text))
              {
                textBoxDSN.Text = TruncateFileName(Path.GetFileNameWithoutExtension(textBoxChooseFile.Text));
              }
              else
              {
                MessageBox.Show(RS.strBELNELIX_Company_File_Not_Exist, RM.String6, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
              }
            }
          }
          catch (Exception exp)
          {
            DriverSetup.Logger.LogExceptionToFile(exp);
          }
        }

        private void OnBlankStepEvent(object sender, EventArgs e)
        {

        }

        private void OpenHelpLink(object sender, LinkClickedEventArgs e)
        {
          try
          {
            // Same as OpenLinkClicked: the link text goes to the shell and a failed launch is
            // ignored.
            System.Diagnostics.Process.Start(e.LinkText);
          }
          catch (Exception)
          {
          }
        }

        private void OpenSupportPage(object sender, EventArgs e)
        {
          // Passes a resource string to DriverSetup.OpenFile.
          DriverSetup.OpenFile(RS.strSwitch_To_Standard_User_Msg);
        }

        private void OnSupportPageClick(object sender, EventArgs e)
        {
          // Forwards to OpenSupportPage, which uses neither argument.
          this.OpenSupportPage(null, null);
        }

        /// <summary>
        /// This method enables or disables the template editing buttons.
        /// </summary>
        private void SetLicenseControlsEnabled(bool hide)
        {
          // Despite the parameter name, true enables both buttons and false disables them.
          buttonGenerateTemplate.Enabled = hide;
          buttonEditGen.Enabled = hide;
        }

        private void OnUpdateLinkClick(object sender, EventArgs e)
        {
          OpenUpdatePage(null, null);
        }

        /// <summary>
        /// This method compares the installed BELNELIX version with the latest available version.
        /// </summary>
        public void BELNELIXVersionCheck()
        {
          // The cache file under roaming application data holds the last check date and the latest
          // version found. A check made earlier today is reused instead of downloading again.
          string versionCheckFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Quosal\VersionCheck.xml";
          try
          {
            // The step starts as passed and is set again at the end from the comparison of the two
            // version strings.
            SetBELNELIXProductVersionAndDateResult(true, VersionLabelResult, VersionLabelSuggestion);
            string latestAvailableBELNELIXVersion = RS.strNA;
            string currentBELNELIXVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(DriverSetup.GetSystemDriverFile()).ProductVersion.Trim();
            DateTime dateLastVersionCheck = DateTime.MinValue;
            StreamReader sr;
            if (File.Exists(versionCheckFile))
            {
              sr = new StreamReader(versionCheckFile);
              try
              {
                if (null != sr)
                {
                  // The first line, the XML declaration, is read and dropped, and only the rest is
                  // deserialized. An empty file keeps the defaults: DateTime.MinValue and the
                  // not-available text.
                  if (sr.ReadLine() != null)
                  {
                    versionDetail = LoadVersionDetailViewFromXMLString(sr.ReadToEnd());
                    dateLastVersionCheck = Convert.ToDateTime(versionDetail.LastVersionCheckDate);
                    latestAvailableBELNELIXVersion = versionDetail.LatestVersion;
                  }
                }
              }
              finally
              {
                sr.Close();
              }
            }
            // With no usable cache the date stays DateTime.MinValue, which is always before today,
            // so the page is downloaded.
            if (dateLastVersionCheck < DateTime.Today.Date)
            {
              try
              {
                // The version is scraped from the download page. The code takes the text from
                // LatestVersionMarker up to the first RM.String4, removes cell tags and the
                // StringTable entry, and keeps what follows the first minus resource. Several
                // separator strings are then replaced with the dot resource.
                string page = new WebClient().DownloadString(DownloadPageUrl);
                if (null != page || page != RM.String)
                {
                  int indexOfVersionDetail = page.IndexOf(LatestVersionMarker);
                  // A marker at index 0 or not found at all counts as no result; nothing is saved
                  // and the cached or not-available value is used.
                  if (indexOfVersionDetail > 0)
                  {
                    string tabDetail = page.Substring(indexOfVersionDetail);
                    tabDetail = tabDetail.Substring(0, tabDetail.IndexOf(RM.String4));
                    tabDetail = tabDetail.Replace("<td>", RM.String);
                    if (tabDetail.Contains(StringTable.StringAt767()))
                    {
                      tabDetail = tabDetail.Substring(0, tabDetail.IndexOf(StringTable.StringAt767()));
                    }
                    tabDetail = tabDetail.Trim();
                    latestAvailableBELNELIXVersion = tabDetail.Substring(tabDetail.IndexOf(RS.strMinus) + 1).Trim();
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(RS.strSpaceMinusSpace, RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(RM.String5, RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(StringTable.StringAt769(), RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(RM.String6, RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(RM.String7, RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(RM.String8, RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(RM.String9, RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(StringTable.StringAt774(), RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(RM.String4, RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(RM.String6, RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(RM.String10, RS.strDot);
                    latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Replace(RM.String11, RS.strDot);
                    // When the first dot resource appears after index 2, the version is cut just
                    // after it.
                    if (latestAvailableBELNELIXVersion.IndexOf(RS.strDot) > 2)
                    {
                      latestAvailableBELNELIXVersion = latestAvailableBELNELIXVersion.Substring(0, latestAvailableBELNELIXVersion.IndexOf(RS.strDot) + 1).Trim();
                    }
                    // Saving records today's date, so later runs on the same day skip the
                    // download.
                    SaveVersionDetails(latestAvailableBELNELIXVersion, DateTime.Today.Date.ToString(RS.strDate), versionCheckFile);
                  }
                }
              }
              catch (Exception exp)
              {
                autoCleanProcessing.Text = DriverSetup.NormalizePath(exp.Message);
                MessageBox.Show(DriverSetup.NormalizePath(exp.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DriverSetup.Logger.LogExceptionToFile(exp);
              }
            }
            // A plain text comparison, after RM.String12 is replaced on both sides. Any difference
            // fails the check, including a newer installed version or the not-available text.
            if (latestAvailableBELNELIXVersion.Replace(RM.String12, RS.strNotApplicable) != currentBELNELIXVersion.Replace(RM.String12, RS.strNotApplicable))
            {
              SetBELNELIXProductVersionAndDateResult(false, VersionLabelResult, VersionLabelSuggestion);
            }
            else
            {
              SetBELNELIXProductVersionAndDateResult(true, VersionLabelResult, VersionLabelSuggestion);
            }
          }
          catch (Exception exp)
          {
            MessageBox.Show(DriverSetup.NormalizePath(exp.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DriverSetup.Logger.LogExceptionToFile(exp);
          }
        }


        /// <summary>
        /// This method  counts the number of versions of BELNELIX installed.
        /// By having more than 1 version of BELNELIX installed correct function of the product cannot be guaranteed.
        /// </summary>
        public void CountInstalledQuickBooks()
        {
          try
          {
            SetInstalledBELNELIXCountResult(true, MultipleBELNELIXVersionResult, MultipleBELNELIXVersionSuggestion);
            int belnelixInstalledCount = GetNumberOfDatabasesInstalled();
            // More than one installation fails the check. Otherwise the passed state is applied
            // again only when VersionLabelResult is visible.
            if (belnelixInstalledCount > 1)
            {
              SetInstalledBELNELIXCountResult(false, MultipleBELNELIXVersionResult, MultipleBELNELIXVersionSuggestion);
              return;
            }
            if (VersionLabelResult.Visible)
            {
              SetInstalledBELNELIXCountResult(true, MultipleBELNELIXVersionResult, MultipleBELNELIXVersionSuggestion);
            }
          }
          catch (Exception exp)
          {
            MessageBox.Show(DriverSetup.NormalizePath(exp.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DriverSetup.Logger.LogExceptionToFile(exp);
          }
        }

        private void OpenUpdatePage(object sender, EventArgs e)
        {
          // Builds the same URL as OpenDownloadPage: the download page, the query part and the
          // installed product version.
          System.Diagnostics.Process.Start(DownloadPageUrl + VersionQueryPart + System.Diagnostics.FileVersionInfo.GetVersionInfo(DriverSetup.GetSystemDriverFile()).ProductVersion.Trim());
        }

        private void OnUpdatePageClick(object sender, EventArgs e)
        {
          OpenUpdatePage(null, null);
        }

        private void OpenHelpPage(object sender, EventArgs e)
        {
          DriverSetup.OpenFile(RS.strFAQ_Troubleshooting);
        }

        private void OnHelpPageClick(object sender, EventArgs e)
        {
          OpenHelpPage(null, null);
        }

        private void OnHelpMenuClick(object sender, EventArgs e)
        {
          OnHelpPageClick(null, null);
        }

        /// <summary>
        /// This method compares the installed BELNELIX major version with the version required by the installed drivers.
        /// </summary>
        public void QuickBooksBelnelixMajorVersionCheck()
        {
          try
          {
            SetBELNELIXMajorVersionResult(true, ODBCMajorVersionResult, ODBCMajorVersionSuggestion);
            // Both numbers are moved onto one scale: the product major part gets 2000 added and
            // the registry version gets 1990. For example, product major 22 gives 2022 and
            // registry version 32 also gives 2022, so they match. With no driver found in the
            // registry the value is 1990.
            int belnelixMajorVersionNumber = System.Diagnostics.FileVersionInfo.GetVersionInfo(DriverSetup.GetSystemDriverFile()).ProductMajorPart;
            belnelixMajorVersionNumber += 2000;

            int belnelixDriverVersion = GetInstalledMajorVersion();
            belnelixDriverVersion += 1990;

            // When a serial is known from the query or the DLL, the two characters after its first
            // are parsed as a number and the larger result is kept. A DLL serial containing
            // RM.String13 resets the number to 0. A failed parse leaves the number as it was.
            if (!string.IsNullOrEmpty(BELNELIXLicenseSerialNumber) || !string.IsNullOrEmpty(BELNELIXLicenseSerialNumberFromDLL))
            {
              int productVersion = 0;
              if (!string.IsNullOrEmpty(BELNELIXLicenseSerialNumber))
              {
                try
                {
                  productVersion = int.Parse(BELNELIXLicenseSerialNumber.Substring(1, 2));
                }
                catch (Exception)
                {
                }
              }

              if (!string.IsNullOrEmpty(BELNELIXLicenseSerialNumberFromDLL))
              {
                try
                {
                  if (BELNELIXLicenseSerialNumberFromDLL.Contains(RM.String13))
                  {
                    productVersion = 0;
                  }
                  else
                  {
                    if (int.Parse(BELNELIXLicenseSerialNumberFromDLL.Substring(1, 2)) > productVersion)
                    {
                      productVersion = int.Parse(BELNELIXLicenseSerialNumberFromDLL.Substring(1, 2));
                    }
                  }
                }
                catch (Exception)
                {
                }
              }
              // For example, serial digits 21 give 2021. With registry version 32, which gives
              // 2022, the check fails because 2021 < 2022.
              productVersion += 2000;
              if (productVersion < belnelixDriverVersion)
              {
                SetBELNELIXMajorVersionResult(false, ODBCMajorVersionResult, ODBCMajorVersionSuggestion);
                return;
              }
            }
            // Also reached when no serial is known; the installed product must be at least the
            // registry driver version.
            if (belnelixMajorVersionNumber < belnelixDriverVersion)
            {
              SetBELNELIXMajorVersionResult(false, ODBCMajorVersionResult, ODBCMajorVersionSuggestion);
              return;
            }
            SetBELNELIXMajorVersionResult(true, ODBCMajorVersionResult, ODBCMajorVersionSuggestion);
          }
          catch (Exception exp)
          {
            MessageBox.Show(DriverSetup.NormalizePath(exp.Message), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DriverSetup.Logger.LogExceptionToFile(exp);
          }
        }

        private void OnDownloadButtonClick(object sender, EventArgs e)
        {
          OpenDownloadPage(null, null);
        }

        /// <summary>
        /// Removes the monitor step from the wizard and hides or disables the controls that
        /// EnableLicenseControls turns on.
        /// </summary>
        private void RemoveLicenseStep()
        {
          tbVersionCheck.WizardSteps.Remove(qodbcmonitor);
          buttonEditGen.Enabled = false;
          buttonGenerateTemplate.Visible = false;
          labelBELNELIXPressGenFileIfMonitorIsntRunning.Visible = false;
          labelBELNELIXMonitorGeneration.Visible = false;
        }

        private void OpenDownloadPage(object sender, EventArgs e)
        {
          System.Diagnostics.Process.Start(DownloadPageUrl + VersionQueryPart + System.Diagnostics.FileVersionInfo.GetVersionInfo(DriverSetup.GetSystemDriverFile()).ProductVersion.Trim());
        }

        private void OnDownloadLinkClick(object sender, EventArgs e)
        {
          OpenDownloadPage(null, null);
        }

        /// <summary>
        /// Unchecks the capture box and removes every optional step from the wizard. It then
        /// inserts the cameraperm step after the current step and moves to it. The insert comes
        /// after the removals, so its position is counted in the shortened list.
        /// </summary>
        private void ResetWizardSteps(object sender, EventArgs e)
        {
          checkBoxStartCapture.Checked = false;
          tbVersionCheck.WizardSteps.Remove(startCapture);
          tbVersionCheck.WizardSteps.Remove(firstFirewallStep);
          tbVersionCheck.WizardSteps.Remove(banatoryForUser);
          tbVersionCheck.WizardSteps.Remove(qodbcmonitor);
          tbVersionCheck.WizardSteps.Remove(firstChecklisttab);
          tbVersionCheck.WizardSteps.Remove(secondChecklisttab);
          tbVersionCheck.WizardSteps.Remove(LearnMorelabelBELNELIXSuspiciousSettings);
          tbVersionCheck.WizardSteps.Remove(monitorHelpSite);
          tbVersionCheck.WizardSteps.Remove(appendYearBELNELIX);
          tbVersionCheck.WizardSteps.Remove(appendYear);
          tbVersionCheck.WizardSteps.Remove(nextStepWizard);
          tbVersionCheck.WizardSteps.Remove(beginnerAdvanceCheckbox);
          tbVersionCheck.WizardSteps.Remove(troubleshootingStep);
          tbVersionCheck.WizardSteps.Remove(supportStep);
          tbVersionCheck.WizardSteps.Insert(tbVersionCheck.CurrentStepIndex + 1, cameraperm);
          tbVersionCheck.CurrentStepIndex++;
        }
      }
}
