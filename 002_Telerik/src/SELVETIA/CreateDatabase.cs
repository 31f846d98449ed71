/*
 * Sets up the SQL Server storage the program works against. It creates a database named by
 * QBSQLDBName and points the connection at it. It then builds tables for run status, schedules, a
 * version number, back orders and open invoices, plus a view that joins schedules to status rows.
 * Each Create* method checks whether its object exists and, if not, concatenates CREATE statements
 * and runs them through the shared oSQLMaster field, emptying its Errors after each one. Separate
 * helpers create a database named from txtDatabaseNameNew and update labels that report its
 * progress.
 */
using System;
using System.Drawing;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static Microsoft.VisualBasic.Constants;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using DAL;
using System.Security.Cryptography;

namespace SELVETIA
{
    public partial class CreateDatabase : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Returns false only when CreateDatabase fails and DatabaseExists then reports the
        /// database absent. A database that already exists counts as success, and the schema steps
        /// still run, each one skipping what is present. None of the table steps touch retVal, so
        /// true means the database exists, not that every object in it was created.
        /// </summary>
        private bool CreateSELVETIADatabase()
        {
            bool retVal = true;
            if (oSQLMaster.CreateDatabase(QBSQLDBName))
            {

            }
            else
            {
                if (oSQLMaster.DatabaseExists(QBSQLDBName) == false)
                {
                    retVal = false;
                    return retVal;
                }
            }

            // Rewrites the connection string in place so everything after this point targets the
            // companion database. Only the catalog is replaced, case-sensitively, so a server name
            // or credentials holding "Master" are left as they are.
            ConnectionStringToMaster = Strings.Replace(ConnectionStringToMaster, "Initial Catalog=Master", "Initial Catalog=" + QBSQLDBName, 1, -1, CompareMethod.Binary);
            // The second replacement covers strings whose catalog is sys.databases. When neither
            // text occurs, the string passes through unchanged and the instance built below keeps
            // the original catalog.
            ConnectionStringToMaster = Strings.Replace(ConnectionStringToMaster, "Initial Catalog=sys.databases", "Initial Catalog=" + QBSQLDBName, 1, -1, CompareMethod.Binary);
            // Keeps a copy of the rewritten string in this field before oSQLMaster is replaced.
            EncryptedSELVETIADatabaseConnectionString = ConnectionStringToMaster;

            // Every Create* method below reads the oSQLMaster field rather than taking a
            // connection as a parameter. Replacing the field here is therefore what sends their
            // statements to the new database instead of the one CreateDatabase ran against.
            oSQLMaster = new SQLServer()
            {
                ConnectionString = ConnectionStringToMaster
            };

            // The order matters: the view joins SELVETIAStatus and ScheduledTimes, so both tables
            // must exist before CreateViewGlobalSyncSchedule runs.
            CreateSELVETIAStatusTables();
            CreateScheduledTimes();
            CreateViewGlobalSyncSchedule();
            CreateDBInfo();
            CreateBackOrdersTables();
            CreateOpenInvoices();
            // If TableExists reports the view made by the first call, this repeated call does
            // nothing. Otherwise the CREATE VIEW is attempted again, and any exception it raises
            // is discarded by that method's catch.
            CreateViewGlobalSyncSchedule();
            return retVal;
        }

        /// <summary>
        /// Creates SELVETIAStatus with an identity id that starts at 1 and steps by 1. If the table
        /// already exists nothing is altered, even when its columns differ from the ones listed
        /// here.
        /// </summary>
        internal void CreateSELVETIAStatusTables()
        {
            // This call comes before the existence check on SELVETIAStatus, so it runs on every call.
            modDatabase.InitializeSQLServer(true);

            string strSQL = "";

            if (oSQLMaster.TableExists("SELVETIAStatus"))
            {

            }
            else
            {
                strSQL = "CREATE TABLE [dbo].[SELVETIAStatus]( ";
                strSQL = strSQL + "[id] [int] IDENTITY(1,1) NOT NULL,";
                strSQL = strSQL + "[Running] [bit] NULL, ";
                strSQL = strSQL + "[LastRunTime] [datetime] NULL,";
                strSQL = strSQL + "[ConnectionFile] [nvarchar](50) NULL,";
                strSQL = strSQL + "[ComputerName] [nvarchar](50) NULL,";

                strSQL = strSQL + "CONSTRAINT [PK_SELVETIAStatus] PRIMARY KEY CLUSTERED ";
                strSQL = strSQL + "([id] ASC) ";
                strSQL = strSQL + "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ";
                strSQL = strSQL + ")";
                strSQL = strSQL + "ON [PRIMARY] ";
                // Errors is emptied after each statement, so anything it holds later comes only
                // from statements run after this point.
                oSQLMaster.ExecuteNonQuery(strSQL);
                oSQLMaster.Errors.Clear();

                // With this default, a row inserted without a Running value gets 0 (false). The
                // column stays nullable, so an explicit NULL is still stored as NULL.
                strSQL = "ALTER TABLE [dbo].[SELVETIAStatus] ADD  CONSTRAINT [DF_SELVETIAStatus_Running]  DEFAULT ((0)) FOR [Running]";
                oSQLMaster.ExecuteNonQuery(strSQL);
                oSQLMaster.Errors.Clear();
            }
        }

        /// <summary>
        /// Every column except Enabled and CompanyName is NOT NULL, so an insert must supply
        /// ComputerName, ConnectionString, DayValue, WeekDay, StartTime and TimeAsInteger. Enabled
        /// gets the 0 default added below.
        /// </summary>
        internal void CreateScheduledTimes()
        {
            string strSQL = "";

            if (oSQLMaster.TableExists("ScheduledTimes"))
            {

            }
            else
            {
                strSQL = "CREATE TABLE [dbo].[ScheduledTimes]( ";
                strSQL = strSQL + "[id] [int] IDENTITY(1,1) NOT NULL,";
                strSQL = strSQL + "[ComputerName] [varchar](50) NOT NULL,";
                // This column is the other side of the view's join with
                // SELVETIAStatus.ConnectionFile, and both are limited to 50 characters.
                strSQL = strSQL + "[ConnectionString] [varchar](50) NOT NULL,";
                strSQL = strSQL + "[DayValue] [int] NOT NULL,";
                strSQL = strSQL + "[WeekDay] [varchar](15) NOT NULL,";
                strSQL = strSQL + "[StartTime] [varchar](10) NOT NULL,";
                strSQL = strSQL + "[TimeAsInteger] [int] NOT NULL,";
                strSQL = strSQL + "[Enabled] [bit] NULL,";
                strSQL = strSQL + "[CompanyName] [varchar](100) NULL,";

                strSQL = strSQL + "CONSTRAINT [PK_ScheduledTimes] PRIMARY KEY CLUSTERED ";
                strSQL = strSQL + "([id] ASC) ";
                strSQL = strSQL + "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ";
                strSQL = strSQL + ")";
                strSQL = strSQL + "ON [PRIMARY] ";

                oSQLMaster.ExecuteNonQuery(strSQL);
                oSQLMaster.Errors.Clear();

                strSQL = "ALTER TABLE [dbo].[ScheduledTimes] ADD  CONSTRAINT [DF_ScheduledTimes_Enabled]  DEFAULT ((0)) FOR [Enabled]";
                oSQLMaster.ExecuteNonQuery(strSQL);
                oSQLMaster.Errors.Clear();
            }
        }

        /// <summary>
        /// CREATE VIEW has to be the only statement in its batch, so it is sent alone. The whole
        /// attempt sits in a try whose catch discards any exception, and the finally empties Errors
        /// whether it succeeded or not.
        /// </summary>
        internal void CreateViewGlobalSyncSchedule()
        {
            string strSQL = "";

            if (oSQLMaster.TableExists("View_GlobalSyncSchedule"))
            {

            }
            else
            {
                try
                {
                    strSQL = "CREATE VIEW [View_GlobalSyncSchedule] AS ";
                    strSQL = strSQL + "SELECT ";
                    strSQL = strSQL + "ScheduledTimes.ComputerName ";
                    strSQL = strSQL + ", ScheduledTimes.ConnectionString ";
                    strSQL = strSQL + ", ScheduledTimes.DayValue ";
                    strSQL = strSQL + ", ScheduledTimes.WeekDay ";
                    strSQL = strSQL + ", ScheduledTimes.StartTime ";
                    strSQL = strSQL + ", ScheduledTimes.TimeAsInteger ";
                    strSQL = strSQL + ", SELVETIAStatus.Running ";
                    strSQL = strSQL + ", SELVETIAStatus.LastRunTime ";
                    strSQL = strSQL + ", ScheduledTimes.Enabled ";
                    strSQL = strSQL + ", ScheduledTimes.id AS ScheduledTimesID ";
                    strSQL = strSQL + ", SELVETIAStatus.id AS SELVETIAStatusID  ";
                    strSQL = strSQL + "FROM SELVETIAStatus  ";
                    // The join matches rows on ConnectionFile against ConnectionString and on
                    // ComputerName. A schedule with no SELVETIAStatus row for the same file and
                    // computer does not appear in the view. ConnectionFile is nvarchar(50) and
                    // ConnectionString is varchar(50), so the comparison is made after type
                    // conversion.
                    strSQL = strSQL + "INNER JOIN ScheduledTimes ON SELVETIAStatus.ConnectionFile = ScheduledTimes.ConnectionString  ";
                    strSQL = strSQL + "AND SELVETIAStatus.ComputerName = ScheduledTimes.ComputerName ";


                    oSQLMaster.ExecuteNonQuery(strSQL);
                }
                catch (Exception)
                {


                }
                finally
                {
                    oSQLMaster.Errors.Clear();
                }
            }
        }

        /// <summary>
        /// Only a freshly created DBInfo receives a row. For example, a new database ends with one
        /// row, id 1 and DBVersion 1, while an existing table keeps whatever rows and version it
        /// already has.
        /// </summary>
        internal void CreateDBInfo()
        {
            string strSQL = "";
            if (oSQLMaster.TableExists("DBInfo"))
            {

            }
            else
            {
                strSQL = "CREATE TABLE [dbo].[DBInfo]( ";
                strSQL = strSQL + "[id] [int] IDENTITY(1,1) NOT NULL,";
                strSQL = strSQL + "[DBVersion] [int] NULL,";
                strSQL = strSQL + "CONSTRAINT [PK_DBInfo] PRIMARY KEY CLUSTERED ";
                strSQL = strSQL + "(";
                strSQL = strSQL + "[id] ASC";
                strSQL = strSQL + ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]";
                strSQL = strSQL + ") ON [PRIMARY]";
                oSQLMaster.ExecuteNonQuery(strSQL);
                oSQLMaster.Errors.Clear();

                // The identity seed of 1 gives this first row id 1.
                strSQL = "INSERT INTO DBInfo (DBVersion) VALUES (1)";
                oSQLMaster.ExecuteNonQuery(strSQL);
                oSQLMaster.Errors.Clear();
            }
        }

        /// <summary>
        /// BackOrderItems and BackOrdersLastRunTime have no existence check of their own. They are
        /// created only inside this branch, which runs only when TableExists reports BackOrders
        /// absent.
        /// </summary>
        internal void CreateBackOrdersTables()
        {

            if (oSQLMaster.TableExists("BackOrders"))
            {

            }
            else
            {
                // Any exception from this DROP is discarded and creation carries on with the
                // CREATE below.
                string strSQL = "Drop Table BackOrders ";
                try
                {
                    oSQLMaster.ExecuteNonQuery(strSQL);
                    oSQLMaster.Errors.Clear();
                }
                catch (Exception)
                {

                }
                strSQL = "CREATE TABLE [dbo].[BackOrders]( ";
                strSQL = strSQL + "[id] [int] IDENTITY(1,1) NOT NULL,";
                strSQL = strSQL + "[SaleOrderRefNumber] [int] NOT NULL,";
                strSQL = strSQL + "[InvoiceRefNumber] [int] NOT NULL,";
                strSQL = strSQL + "[TxnDate] [date] NULL,";
                strSQL = strSQL + "[CustomerRefFullName] [nvarchar](150) NULL,";
                strSQL = strSQL + "[AmountOutstanding] [decimal](18, 2) NULL,";
                strSQL = strSQL + "[Deleted] [bit] NULL, ";
                strSQL = strSQL + "[ConnectionFile] [nvarchar](50) NULL,";
                strSQL = strSQL + "[ComputerName] [nvarchar](50) NULL,";
                strSQL = strSQL + "CONSTRAINT [PK_BackOrders] PRIMARY KEY CLUSTERED ";
                strSQL = strSQL + "([id] ASC) ";
                strSQL = strSQL + "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ";
                strSQL = strSQL + ")";
                strSQL = strSQL + "ON [PRIMARY] ";
                oSQLMaster.ExecuteNonQuery(strSQL);
                oSQLMaster.Errors.Clear();

                // Deleted defaults to 0, so a new back-order row counts as not deleted unless the
                // insert says otherwise.
                strSQL = "ALTER TABLE [dbo].[BackOrders] ADD  CONSTRAINT [DF_BackOrders_Deleted]  DEFAULT ((0)) FOR [Deleted]";
                oSQLMaster.ExecuteNonQuery(strSQL);
                oSQLMaster.Errors.Clear();

                // Unlike the statements around it, this CREATE is not wrapped in a try. If
                // ExecuteNonQuery throws here, the exception leaves this method and
                // CreateSELVETIADatabase, and CreateOpenInvoices never runs.
                strSQL = "CREATE TABLE [dbo].[BackOrderItems](";
                strSQL = strSQL + "[id] [int] IDENTITY(1,1) NOT NULL,";
                strSQL = strSQL + "[RefNumber] [int] NOT NULL,";
                strSQL = strSQL + "[RepInitials] [varchar](10) NULL,";
                strSQL = strSQL + "[CustomerRefFullName] [varchar](209) NULL,";
                strSQL = strSQL + "[SalesOrderLineItemRefFullName] [nvarchar](159) NULL,";
                strSQL = strSQL + "[SalesOrderLineDesc] [nvarchar](255) NULL,";
                strSQL = strSQL + "[SalesOrderLineQuantity] [int] NULL,";
                strSQL = strSQL + "[SalesOrderLineAmount] [decimal](18, 2) NULL,";
                strSQL = strSQL + "[InvoiceLineQuantity] [int] NULL,";
                strSQL = strSQL + "[InvoiceLineAmount] [decimal](18, 2) NULL,";
                strSQL = strSQL + "[AmountVariation] [decimal](18, 2) NULL, ";
                strSQL = strSQL + "[ConnectionFile] [nvarchar](50) NULL,";
                strSQL = strSQL + "[ComputerName] [nvarchar](50) NULL,";
                strSQL = strSQL + "CONSTRAINT [PK_BackOrderItems] PRIMARY KEY CLUSTERED ([id] ASC) ";
                strSQL = strSQL + "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY] ";

                oSQLMaster.ExecuteNonQuery(strSQL);
                oSQLMaster.Errors.Clear();

                // Any exception from creating BackOrdersLastRunTime is discarded, and the method
                // ends normally.
                try
                {
                    strSQL = "CREATE TABLE [dbo].[BackOrdersLastRunTime](";
                    strSQL = strSQL + "[id] [int] IDENTITY(1,1) NOT NULL,";
                    strSQL = strSQL + "[LastRunDateTime] [datetime] NULL, ";
                    strSQL = strSQL + "[ConnectionFile] [nvarchar](50) NULL,";
                    strSQL = strSQL + "[ComputerName] [nvarchar](50) NULL,";
                    strSQL = strSQL + "CONSTRAINT [PK_BackOrdersLastRunTime] PRIMARY KEY CLUSTERED ";
                    strSQL = strSQL + "([id] ASC) ";
                    strSQL = strSQL + "WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] ";
                    strSQL = strSQL + ")";
                    strSQL = strSQL + "ON [PRIMARY] ";

                    oSQLMaster.ExecuteNonQuery(strSQL);
                    oSQLMaster.Errors.Clear();
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Money columns use decimal(18, 2), which allows 16 digits before the point and 2 after,
        /// up to 9999999999999999.99. On conversion SQL Server rounds extra decimals, so 12.345 is
        /// stored as 12.35.
        /// </summary>
        internal void CreateOpenInvoices()
        {
            string strSQL = "";

            if (oSQLMaster.TableExists("OpenInvoices"))
            {

            }
            else
            {
                strSQL = "CREATE TABLE [dbo].[OpenInvoices]( ";
                strSQL = strSQL + "[id] [int] IDENTITY(1,1) NOT NULL,";
                // Most text columns are varchar(38), and Memo is varchar(255). Here ConnectionFile
                // and ComputerName are varchar rather than the nvarchar used in the status and
                // back-order tables.
                strSQL = strSQL + "[RefNumber] [varchar](38) NULL,";
                strSQL = strSQL + "[BilledDate] [date] NULL, ";
                strSQL = strSQL + "[Date] [date] NULL,";
                strSQL = strSQL + "[DueDate] [date] NULL,";
                strSQL = strSQL + "[FOB] [varchar](38) NULL,";
                strSQL = strSQL + "[Item] [varchar](38) NULL,";
                strSQL = strSQL + "[ItemDesc] [varchar](38) NULL,";
                strSQL = strSQL + "[Memo] [varchar](255) NULL,";
                strSQL = strSQL + "[Name] [varchar](38) NULL,";
                strSQL = strSQL + "[Account] [varchar](38) NULL,";
                strSQL = strSQL + "[AccountFullName] [varchar](38) NULL,";
                strSQL = strSQL + "[AccountNumber] [varchar](38) NULL,";
                strSQL = strSQL + "[AccountListID] [varchar](38) NULL,";
                strSQL = strSQL + "[Text] [varchar](38) NULL,";
                strSQL = strSQL + "[Blank] [varchar](38) NULL,";
                strSQL = strSQL + "[TxnType] [varchar](38) NULL,";
                strSQL = strSQL + "[PONumber] [varchar](38) NULL,";
                strSQL = strSQL + "[Terms] [varchar](38) NULL,";
                strSQL = strSQL + "[Aging] [int] NULL,";
                strSQL = strSQL + "[RunningBalance] [decimal](18, 2) NULL,";
                strSQL = strSQL + "[OpenBalance] [decimal](18, 2) NULL,";
                strSQL = strSQL + "[Amount] [decimal](18, 2) NULL,";
                strSQL = strSQL + "[AmountDifference] [decimal](18, 2) NULL,";
                strSQL = strSQL + "[Credit] [decimal](18, 2) NULL,";
                strSQL = strSQL + "[ClearedStatus] [varchar](38) NULL,";
                strSQL = strSQL + "[PaidStatus] [varchar](38) NULL,";
                strSQL = strSQL + "[PaymentMethod] [varchar](38) NULL,";
                strSQL = strSQL + "[ConnectionFile] [varchar](50) NULL,";
                strSQL = strSQL + "[ComputerName] [varchar](50) NULL,";
                strSQL = strSQL + "CONSTRAINT [PK_OpenInvoices] PRIMARY KEY CLUSTERED ";
                strSQL = strSQL + "([id] ASC) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]";

                oSQLMaster.ExecuteNonQuery(strSQL);
                oSQLMaster.Errors.Clear();
            }
        }

        /// <summary>
        /// Hides both the company and SELVETIA labels and icons, so none of them shows until one of
        /// the Set* helpers makes it visible again.
        /// </summary>
        private void HideCompanyCreatingIndicators()
        {
            lbUserDatabaseCreated.Visible = false;
            lbCompanyDB.Visible = false;
            lblSELVETIADatabaseCreated.Visible = false;
            lbSELVETIADb.Visible = false;
        }

        /// <summary>
        /// Application.DoEvents processes pending window messages, so the new text and image paint
        /// before the caller goes on with work that blocks the UI thread.
        /// </summary>
        private void SetCompanyDBCreating()
        {

            // The text is built from the name box. For example, "Sales" gives "Sales Database -
            // Creating".
            lbUserDatabaseCreated.Text = txtDatabaseNameNew.Text + " Database - Creating";
            lbCompanyDB.Image = My.Resources.Resources.Database_Schema;
            lbUserDatabaseCreated.Visible = true;
            lbCompanyDB.Visible = true;

            Application.DoEvents();
        }

        /// <summary>
        /// Mirrors SetCompanyDBCreating but with "Created" text and the SELVETIA image. It also
        /// calls DoEvents so the change shows at once.
        /// </summary>
        private void SetCompanyDBCreated()
        {

            lbUserDatabaseCreated.Text = txtDatabaseNameNew.Text + " Database - Created";
            lbCompanyDB.Image = My.Resources.Resources.SELVETIA;
            lbUserDatabaseCreated.Visible = true;
            lbCompanyDB.Visible = true;

            Application.DoEvents();
        }

        /// <summary>
        /// Returns false only when CreateDatabase fails and the database named in
        /// txtDatabaseNameNew is also absent. Any other outcome returns true.
        /// </summary>
        private bool CreateCompanyDatabase()
        {
            // Function will create a blank database from the user database name

            bool retVal = true;

            if (oSQLMaster.CreateDatabase(txtDatabaseNameNew.Text))
            {
                // success, nothing to do
            }
            else
            {
                if (oSQLMaster.DatabaseExists(txtDatabaseNameNew.Text) == false)
                {
                    retVal = false;
                    return retVal;
                }


                // SaveConnectionFile is reached only on this path, where creation failed but the
                // database is already present. A successful CreateDatabase returns true without
                // calling it.
                SaveConnectionFile();
            }

            return retVal;
        }
    }
}
