using System.Drawing;

namespace BELNELIXSupportWizard
{
    /// <summary>
    /// The wizard's resource strings.
    /// </summary>
    internal static class RS
    {
        internal const string strConnecting = "Connecting...";
        internal const string strDate = "yyyy-MM-dd";
        internal const string strDot = ".";
        internal const string strFIleExtension = "QBW";
        internal const string strMinus = "-";
        internal const string strNA = "N/A";
        internal const string strNotApplicable = "Not applicable";
        internal const string strSpaceMinusSpace = " - ";
        internal const string strBELNELIX_Company_File_Not_Exist = "The company file does not exist.";
        internal const string strBELNELIX_DSN_Connection_Failed = "The DSN connection failed: ";
        internal const string strBELNELIX_DSN_Connection_Failure = "Connection failed.";
        internal const string strBELNELIX_DSN_Connection_Success = "Connection succeeded.";
        internal const string strBELNELIX_Support_Wizard = "BELNELIX Support Wizard";
        internal const string strBELNELIX_Temp = "Delete the trace file {0}?";
        internal const string strBELNELIX_Temp_Log_Msg = "Deleted the trace file {0}.";
        internal const string strChange_Exe_File_Name = "Run the wizard as administrator to change the firewall.";
        internal const string strClick_Test_BELNELIX_Com_File_Connection = "Test company file connection clicked.";
        internal const string strClose_DBConnection = "Connection closed.";
        internal const string strConnection_Is_Open = "Connection is open.";
        internal const string strConnection_Not_Open = "Connection is not open.";
        internal const string strDSN_Already_Exist = "The DSN already exists. Replace it?";
        internal const string strDesktop_File_Filter = " (*.QBW)|*.QBW|All files (*.*)|*.*";
        internal const string strFAQ_Troubleshooting = "https://support.telberix.com/faq/troubleshooting";
        internal const string strFailed_To_Open_DBConnection = "Failed to open the connection {0}";
        internal const string strInvalid_DSN_Mesage = "The DSN name may not contain & # $ % < > ? ! { } * / =.";
        internal const string strNew_DSN_Created = "New DSN created.";
        internal const string strNo_Additional_File_Need_Cleaning = "No additional file needs cleaning.";
        internal const string strOpen_DBConnection = "Open connection.";
        internal const string strProcessing_Cleaned = "Cleaned {0}.";
        internal const string strQuickBooks_Desktop_File = "QuickBooks Desktop File";
        internal const string strSearch_To_Open_DBConnection = "Searching to open the connection...";
        internal const string strSelect_BELNELIX_Company_File = "Select the company file";
        internal const string strSelect_Provide_DSN = "Provide a DSN name.";
        internal const string strSwitch_To_Standard_User_Msg = "https://support.telberix.com/faq/standard-user";
        internal const string strTrying_To_Close_DBConnection = "Trying to close the connection {0}";
    }

    /// <summary>
    /// Names of the monitor program, the firewall command and the separators of the published
    /// version text.
    /// </summary>
    internal static class RM
    {
        internal const string String = "";
        internal const string String4 = "BELNELIXMonitor";
        internal const string String5 = "BELNELIXMonitor.exe";
        internal const string String6 = "BELNELIX Support Wizard";
        internal const string String7 = "/setupguru firewall";
        internal const string String8 = ",";
        internal const string String9 = "_";
        internal const string String10 = " ";
        internal const string String11 = "/";
        internal const string String12 = "N/A";
        internal const string String13 = "TRIAL";
    }
}

namespace BELNELIXSupportWizard.Properties
{
    /// <summary>
    /// The wizard's images (blank placeholders) and resource strings.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap toggle_button_small2 { get { return new Bitmap(45, 22); } }
        internal static Bitmap _45disablebutton { get { return new Bitmap(45, 22); } }
        internal static Bitmap _45disablebutton___gray { get { return new Bitmap(45, 22); } }
        internal static Bitmap vertical_TelbeRix_com { get { return new Bitmap(628, 106); } }
        internal static string strDatabase_Locked_Message { get { return "The company file {0} is locked or missing."; } }
    }
}
