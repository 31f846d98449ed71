/*
 * Manages one connection to an accounting company file through the DAL.BELNELIX driver object, and
 * generates VB source text for INSERT and SELECT statements from a table schema. Setting
 * CompanyFileDFQ to an existing path builds the connection string, and the
 * BELNELIXConnectionString setter kills the running application when that string changes.
 * GetCompanyName then initialises the driver, reads the company name, and either enters the
 * authorization flow or goes on to FixCompanyName and GetTables. Shared state lives in the
 * company-file paths, the current and previous connection strings, and the flags
 * _QuickBooksIsAuthorized and bAuthorizingQB, which keep GetCompanyName and
 * OpenOrAuthorizeQuickBooks from recursing without end. The statement builders read the
 * schemaTable held by the main form's table selection control, so a schema must be loaded there
 * before they run.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using SELVETIA.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
	/// <summary>
	/// Holds per-company state and raises events that the UI subscribes to. GetSchema and
	/// GetPrimaryKeyForTable reach the driver through the shared
	/// modClassInitization.oBELNELIXHelper instance rather than through this one.
	/// </summary>
	public class BELNELIXHelper
	{
		
		
		/// <summary>
		/// Raised with no arguments by the CompanyFileDFQ setter when a non-empty path is assigned
		/// and no file exists there.
		/// </summary>
		public delegate void CompanyFileNotFoundEventHandler();
		private CompanyFileNotFoundEventHandler CompanyFileNotFoundEvent;
		/// <summary>
		/// The add and remove accessors, here and for every event below, read the field, build the
		/// combined or reduced delegate, and publish it with Interlocked.CompareExchange. They
		/// retry until no other thread has replaced the field in between, so concurrent
		/// subscriptions don't overwrite each other.
		/// </summary>
		public event CompanyFileNotFoundEventHandler CompanyFileNotFound
		{
			add
			{
				// This snapshot is the expected value for the first CompareExchange. After a lost
				// race, the loop uses the value CompareExchange returned.
				CompanyFileNotFoundEventHandler companyFileNotFoundEvent = this.CompanyFileNotFoundEvent;
				CompanyFileNotFoundEventHandler companyFileNotFoundEventHandler;
				do
				{
					companyFileNotFoundEventHandler = companyFileNotFoundEvent;
					CompanyFileNotFoundEventHandler value2 = (CompanyFileNotFoundEventHandler)Delegate.Combine(companyFileNotFoundEventHandler, value);
					// CompareExchange returns the field's value from before the swap. If that
					// value differs from the snapshot, another subscriber got in first and the
					// loop combines again against the newer list.
					companyFileNotFoundEvent = Interlocked.CompareExchange<CompanyFileNotFoundEventHandler>(ref this.CompanyFileNotFoundEvent, value2, companyFileNotFoundEventHandler);
				}
				while (companyFileNotFoundEvent != companyFileNotFoundEventHandler);
			}
			remove
			{
				CompanyFileNotFoundEventHandler companyFileNotFoundEvent = this.CompanyFileNotFoundEvent;
				CompanyFileNotFoundEventHandler companyFileNotFoundEventHandler;
				do
				{
					companyFileNotFoundEventHandler = companyFileNotFoundEvent;
					CompanyFileNotFoundEventHandler value2 = (CompanyFileNotFoundEventHandler)Delegate.Remove(companyFileNotFoundEventHandler, value);
					companyFileNotFoundEvent = Interlocked.CompareExchange<CompanyFileNotFoundEventHandler>(ref this.CompanyFileNotFoundEvent, value2, companyFileNotFoundEventHandler);
				}
				while (companyFileNotFoundEvent != companyFileNotFoundEventHandler);
			}
		}

		/// <summary>
		/// Raised by the ActiveCompanyName setter only when the new name differs from the stored
		/// one. The args always carry the text "Active Company Name Changed", not the name itself.
		/// </summary>
		public delegate void ActiveCompanyNameChangedEventHandler(object Sender, QuickBooksEventArgs e);
		private ActiveCompanyNameChangedEventHandler ActiveCompanyNameChangedEvent;
		public event ActiveCompanyNameChangedEventHandler ActiveCompanyNameChanged
		{
			add
			{
				ActiveCompanyNameChangedEventHandler activeCompanyNameChangedEvent = this.ActiveCompanyNameChangedEvent;
				ActiveCompanyNameChangedEventHandler activeCompanyNameChangedEventHandler;
				do
				{
					activeCompanyNameChangedEventHandler = activeCompanyNameChangedEvent;
					ActiveCompanyNameChangedEventHandler value2 = (ActiveCompanyNameChangedEventHandler)Delegate.Combine(activeCompanyNameChangedEventHandler, value);
					activeCompanyNameChangedEvent = Interlocked.CompareExchange<ActiveCompanyNameChangedEventHandler>(ref this.ActiveCompanyNameChangedEvent, value2, activeCompanyNameChangedEventHandler);
				}
				while (activeCompanyNameChangedEvent != activeCompanyNameChangedEventHandler);
			}
			remove
			{
				ActiveCompanyNameChangedEventHandler activeCompanyNameChangedEvent = this.ActiveCompanyNameChangedEvent;
				ActiveCompanyNameChangedEventHandler activeCompanyNameChangedEventHandler;
				do
				{
					activeCompanyNameChangedEventHandler = activeCompanyNameChangedEvent;
					ActiveCompanyNameChangedEventHandler value2 = (ActiveCompanyNameChangedEventHandler)Delegate.Remove(activeCompanyNameChangedEventHandler, value);
					activeCompanyNameChangedEvent = Interlocked.CompareExchange<ActiveCompanyNameChangedEventHandler>(ref this.ActiveCompanyNameChangedEvent, value2, activeCompanyNameChangedEventHandler);
				}
				while (activeCompanyNameChangedEvent != activeCompanyNameChangedEventHandler);
			}
		}

		public delegate void BELNELIXConnectionStringChangingEventHandler(object Sender, QuickBooksEventArgs e);
		private BELNELIXConnectionStringChangingEventHandler BELNELIXConnectionStringChangingEvent;
		public event BELNELIXConnectionStringChangingEventHandler BELNELIXConnectionStringChanging
		{
			add
			{
				BELNELIXConnectionStringChangingEventHandler belneLixConnectionStringChangingEvent = this.BELNELIXConnectionStringChangingEvent;
				BELNELIXConnectionStringChangingEventHandler belneLixConnectionStringChangingEventHandler;
				do
				{
					belneLixConnectionStringChangingEventHandler = belneLixConnectionStringChangingEvent;
					BELNELIXConnectionStringChangingEventHandler value2 = (BELNELIXConnectionStringChangingEventHandler)Delegate.Combine(belneLixConnectionStringChangingEventHandler, value);
					belneLixConnectionStringChangingEvent = Interlocked.CompareExchange<BELNELIXConnectionStringChangingEventHandler>(ref this.BELNELIXConnectionStringChangingEvent, value2, belneLixConnectionStringChangingEventHandler);
				}
				while (belneLixConnectionStringChangingEvent != belneLixConnectionStringChangingEventHandler);
			}
			remove
			{
				BELNELIXConnectionStringChangingEventHandler belneLixConnectionStringChangingEvent = this.BELNELIXConnectionStringChangingEvent;
				BELNELIXConnectionStringChangingEventHandler belneLixConnectionStringChangingEventHandler;
				do
				{
					belneLixConnectionStringChangingEventHandler = belneLixConnectionStringChangingEvent;
					BELNELIXConnectionStringChangingEventHandler value2 = (BELNELIXConnectionStringChangingEventHandler)Delegate.Remove(belneLixConnectionStringChangingEventHandler, value);
					belneLixConnectionStringChangingEvent = Interlocked.CompareExchange<BELNELIXConnectionStringChangingEventHandler>(ref this.BELNELIXConnectionStringChangingEvent, value2, belneLixConnectionStringChangingEventHandler);
				}
				while (belneLixConnectionStringChangingEvent != belneLixConnectionStringChangingEventHandler);
			}
		}

		/// <summary>
		/// Raised by BuildQuickBooksConnectionString after a different connection string has been
		/// assigned, with the new string as the event argument text.
		/// </summary>
		public delegate void BELNELIXConnectionStringChangedEventHandler(object Sender, QuickBooksEventArgs e);
		private BELNELIXConnectionStringChangedEventHandler BELNELIXConnectionStringChangedEvent;
		public event BELNELIXConnectionStringChangedEventHandler BELNELIXConnectionStringChanged
		{
			add
			{
				BELNELIXConnectionStringChangedEventHandler belneLixConnectionStringChangedEvent = this.BELNELIXConnectionStringChangedEvent;
				BELNELIXConnectionStringChangedEventHandler belneLixConnectionStringChangedEventHandler;
				do
				{
					belneLixConnectionStringChangedEventHandler = belneLixConnectionStringChangedEvent;
					BELNELIXConnectionStringChangedEventHandler value2 = (BELNELIXConnectionStringChangedEventHandler)Delegate.Combine(belneLixConnectionStringChangedEventHandler, value);
					belneLixConnectionStringChangedEvent = Interlocked.CompareExchange<BELNELIXConnectionStringChangedEventHandler>(ref this.BELNELIXConnectionStringChangedEvent, value2, belneLixConnectionStringChangedEventHandler);
				}
				while (belneLixConnectionStringChangedEvent != belneLixConnectionStringChangedEventHandler);
			}
			remove
			{
				BELNELIXConnectionStringChangedEventHandler belneLixConnectionStringChangedEvent = this.BELNELIXConnectionStringChangedEvent;
				BELNELIXConnectionStringChangedEventHandler belneLixConnectionStringChangedEventHandler;
				do
				{
					belneLixConnectionStringChangedEventHandler = belneLixConnectionStringChangedEvent;
					BELNELIXConnectionStringChangedEventHandler value2 = (BELNELIXConnectionStringChangedEventHandler)Delegate.Remove(belneLixConnectionStringChangedEventHandler, value);
					belneLixConnectionStringChangedEvent = Interlocked.CompareExchange<BELNELIXConnectionStringChangedEventHandler>(ref this.BELNELIXConnectionStringChangedEvent, value2, belneLixConnectionStringChangedEventHandler);
				}
				while (belneLixConnectionStringChangedEvent != belneLixConnectionStringChangedEventHandler);
			}
		}

		/// <summary>
		/// Raised with null args by CloseQuickbooks, twice per call: once before each of its two
		/// process sweeps, even when no matching process exists.
		/// </summary>
		public delegate void QuickBooksClosingEventHandler(object Sender, QuickBooksEventArgs e);
		private QuickBooksClosingEventHandler QuickBooksClosingEvent;
		public event QuickBooksClosingEventHandler QuickBooksClosing
		{
			add
			{
				QuickBooksClosingEventHandler quickBooksClosingEvent = this.QuickBooksClosingEvent;
				QuickBooksClosingEventHandler quickBooksClosingEventHandler;
				do
				{
					quickBooksClosingEventHandler = quickBooksClosingEvent;
					QuickBooksClosingEventHandler value2 = (QuickBooksClosingEventHandler)Delegate.Combine(quickBooksClosingEventHandler, value);
					quickBooksClosingEvent = Interlocked.CompareExchange<QuickBooksClosingEventHandler>(ref this.QuickBooksClosingEvent, value2, quickBooksClosingEventHandler);
				}
				while (quickBooksClosingEvent != quickBooksClosingEventHandler);
			}
			remove
			{
				QuickBooksClosingEventHandler quickBooksClosingEvent = this.QuickBooksClosingEvent;
				QuickBooksClosingEventHandler quickBooksClosingEventHandler;
				do
				{
					quickBooksClosingEventHandler = quickBooksClosingEvent;
					QuickBooksClosingEventHandler value2 = (QuickBooksClosingEventHandler)Delegate.Remove(quickBooksClosingEventHandler, value);
					quickBooksClosingEvent = Interlocked.CompareExchange<QuickBooksClosingEventHandler>(ref this.QuickBooksClosingEvent, value2, quickBooksClosingEventHandler);
				}
				while (quickBooksClosingEvent != quickBooksClosingEventHandler);
			}
		}

		/// <summary>
		/// Raised with null args at the start of GetCompanyName and GetCompanyNameORG, before any
		/// check of whether the application is running.
		/// </summary>
		public delegate void QuickBooksOpeningEventHandler(object Sender, QuickBooksEventArgs e);
		private QuickBooksOpeningEventHandler QuickBooksOpeningEvent;
		public event QuickBooksOpeningEventHandler QuickBooksOpening
		{
			add
			{
				QuickBooksOpeningEventHandler quickBooksOpeningEvent = this.QuickBooksOpeningEvent;
				QuickBooksOpeningEventHandler quickBooksOpeningEventHandler;
				do
				{
					quickBooksOpeningEventHandler = quickBooksOpeningEvent;
					QuickBooksOpeningEventHandler value2 = (QuickBooksOpeningEventHandler)Delegate.Combine(quickBooksOpeningEventHandler, value);
					quickBooksOpeningEvent = Interlocked.CompareExchange<QuickBooksOpeningEventHandler>(ref this.QuickBooksOpeningEvent, value2, quickBooksOpeningEventHandler);
				}
				while (quickBooksOpeningEvent != quickBooksOpeningEventHandler);
			}
			remove
			{
				QuickBooksOpeningEventHandler quickBooksOpeningEvent = this.QuickBooksOpeningEvent;
				QuickBooksOpeningEventHandler quickBooksOpeningEventHandler;
				do
				{
					quickBooksOpeningEventHandler = quickBooksOpeningEvent;
					QuickBooksOpeningEventHandler value2 = (QuickBooksOpeningEventHandler)Delegate.Remove(quickBooksOpeningEventHandler, value);
					quickBooksOpeningEvent = Interlocked.CompareExchange<QuickBooksOpeningEventHandler>(ref this.QuickBooksOpeningEvent, value2, quickBooksOpeningEventHandler);
				}
				while (quickBooksOpeningEvent != quickBooksOpeningEventHandler);
			}
		}

		/// <summary>
		/// Raised by GetTables before it rebuilds the driver object and queries the table list.
		/// </summary>
		public delegate void QuickBooksTablesRetrievingEventHandler(object Sender, QuickBooksEventArgs e);
		private QuickBooksTablesRetrievingEventHandler QuickBooksTablesRetrievingEvent;
		public event QuickBooksTablesRetrievingEventHandler QuickBooksTablesRetrieving
		{
			add
			{
				QuickBooksTablesRetrievingEventHandler quickBooksTablesRetrievingEvent = this.QuickBooksTablesRetrievingEvent;
				QuickBooksTablesRetrievingEventHandler quickBooksTablesRetrievingEventHandler;
				do
				{
					quickBooksTablesRetrievingEventHandler = quickBooksTablesRetrievingEvent;
					QuickBooksTablesRetrievingEventHandler value2 = (QuickBooksTablesRetrievingEventHandler)Delegate.Combine(quickBooksTablesRetrievingEventHandler, value);
					quickBooksTablesRetrievingEvent = Interlocked.CompareExchange<QuickBooksTablesRetrievingEventHandler>(ref this.QuickBooksTablesRetrievingEvent, value2, quickBooksTablesRetrievingEventHandler);
				}
				while (quickBooksTablesRetrievingEvent != quickBooksTablesRetrievingEventHandler);
			}
			remove
			{
				QuickBooksTablesRetrievingEventHandler quickBooksTablesRetrievingEvent = this.QuickBooksTablesRetrievingEvent;
				QuickBooksTablesRetrievingEventHandler quickBooksTablesRetrievingEventHandler;
				do
				{
					quickBooksTablesRetrievingEventHandler = quickBooksTablesRetrievingEvent;
					QuickBooksTablesRetrievingEventHandler value2 = (QuickBooksTablesRetrievingEventHandler)Delegate.Remove(quickBooksTablesRetrievingEventHandler, value);
					quickBooksTablesRetrievingEvent = Interlocked.CompareExchange<QuickBooksTablesRetrievingEventHandler>(ref this.QuickBooksTablesRetrievingEvent, value2, quickBooksTablesRetrievingEventHandler);
				}
				while (quickBooksTablesRetrievingEvent != quickBooksTablesRetrievingEventHandler);
			}
		}

		/// <summary>
		/// Raised by GetTables only after the table list has been read and copied. If the query
		/// throws, the exception is swallowed and this event is not raised.
		/// </summary>
		public delegate void QuickBooksTablesRetrievedEventHandler(object Sender, QuickBooksEventArgs e);
		private QuickBooksTablesRetrievedEventHandler QuickBooksTablesRetrievedEvent;
		public event QuickBooksTablesRetrievedEventHandler QuickBooksTablesRetrieved
		{
			add
			{
				QuickBooksTablesRetrievedEventHandler quickBooksTablesRetrievedEvent = this.QuickBooksTablesRetrievedEvent;
				QuickBooksTablesRetrievedEventHandler quickBooksTablesRetrievedEventHandler;
				do
				{
					quickBooksTablesRetrievedEventHandler = quickBooksTablesRetrievedEvent;
					QuickBooksTablesRetrievedEventHandler value2 = (QuickBooksTablesRetrievedEventHandler)Delegate.Combine(quickBooksTablesRetrievedEventHandler, value);
					quickBooksTablesRetrievedEvent = Interlocked.CompareExchange<QuickBooksTablesRetrievedEventHandler>(ref this.QuickBooksTablesRetrievedEvent, value2, quickBooksTablesRetrievedEventHandler);
				}
				while (quickBooksTablesRetrievedEvent != quickBooksTablesRetrievedEventHandler);
			}
			remove
			{
				QuickBooksTablesRetrievedEventHandler quickBooksTablesRetrievedEvent = this.QuickBooksTablesRetrievedEvent;
				QuickBooksTablesRetrievedEventHandler quickBooksTablesRetrievedEventHandler;
				do
				{
					quickBooksTablesRetrievedEventHandler = quickBooksTablesRetrievedEvent;
					QuickBooksTablesRetrievedEventHandler value2 = (QuickBooksTablesRetrievedEventHandler)Delegate.Remove(quickBooksTablesRetrievedEventHandler, value);
					quickBooksTablesRetrievedEvent = Interlocked.CompareExchange<QuickBooksTablesRetrievedEventHandler>(ref this.QuickBooksTablesRetrievedEvent, value2, quickBooksTablesRetrievedEventHandler);
				}
				while (quickBooksTablesRetrievedEvent != quickBooksTablesRetrievedEventHandler);
			}
		}

		public delegate void QuickBooksCheckedTablesRetrievingEventHandler(object Sender, QuickBooksEventArgs e);
		private QuickBooksCheckedTablesRetrievingEventHandler QuickBooksCheckedTablesRetrievingEvent;
		public event QuickBooksCheckedTablesRetrievingEventHandler QuickBooksCheckedTablesRetrieving
		{
			add
			{
				QuickBooksCheckedTablesRetrievingEventHandler quickBooksCheckedTablesRetrievingEvent = this.QuickBooksCheckedTablesRetrievingEvent;
				QuickBooksCheckedTablesRetrievingEventHandler quickBooksCheckedTablesRetrievingEventHandler;
				do
				{
					quickBooksCheckedTablesRetrievingEventHandler = quickBooksCheckedTablesRetrievingEvent;
					QuickBooksCheckedTablesRetrievingEventHandler value2 = (QuickBooksCheckedTablesRetrievingEventHandler)Delegate.Combine(quickBooksCheckedTablesRetrievingEventHandler, value);
					quickBooksCheckedTablesRetrievingEvent = Interlocked.CompareExchange<QuickBooksCheckedTablesRetrievingEventHandler>(ref this.QuickBooksCheckedTablesRetrievingEvent, value2, quickBooksCheckedTablesRetrievingEventHandler);
				}
				while (quickBooksCheckedTablesRetrievingEvent != quickBooksCheckedTablesRetrievingEventHandler);
			}
			remove
			{
				QuickBooksCheckedTablesRetrievingEventHandler quickBooksCheckedTablesRetrievingEvent = this.QuickBooksCheckedTablesRetrievingEvent;
				QuickBooksCheckedTablesRetrievingEventHandler quickBooksCheckedTablesRetrievingEventHandler;
				do
				{
					quickBooksCheckedTablesRetrievingEventHandler = quickBooksCheckedTablesRetrievingEvent;
					QuickBooksCheckedTablesRetrievingEventHandler value2 = (QuickBooksCheckedTablesRetrievingEventHandler)Delegate.Remove(quickBooksCheckedTablesRetrievingEventHandler, value);
					quickBooksCheckedTablesRetrievingEvent = Interlocked.CompareExchange<QuickBooksCheckedTablesRetrievingEventHandler>(ref this.QuickBooksCheckedTablesRetrievingEvent, value2, quickBooksCheckedTablesRetrievingEventHandler);
				}
				while (quickBooksCheckedTablesRetrievingEvent != quickBooksCheckedTablesRetrievingEventHandler);
			}
		}
		public delegate void QuickBooksCheckedTablesRetrievedEventHandler(object Sender, QuickBooksEventArgs e);
		private QuickBooksCheckedTablesRetrievedEventHandler QuickBooksCheckedTablesRetrievedEvent;
		public event QuickBooksCheckedTablesRetrievedEventHandler QuickBooksCheckedTablesRetrieved
		{
			add
			{
				QuickBooksCheckedTablesRetrievedEventHandler quickBooksCheckedTablesRetrievedEvent = this.QuickBooksCheckedTablesRetrievedEvent;
				QuickBooksCheckedTablesRetrievedEventHandler quickBooksCheckedTablesRetrievedEventHandler;
				do
				{
					quickBooksCheckedTablesRetrievedEventHandler = quickBooksCheckedTablesRetrievedEvent;
					QuickBooksCheckedTablesRetrievedEventHandler value2 = (QuickBooksCheckedTablesRetrievedEventHandler)Delegate.Combine(quickBooksCheckedTablesRetrievedEventHandler, value);
					quickBooksCheckedTablesRetrievedEvent = Interlocked.CompareExchange<QuickBooksCheckedTablesRetrievedEventHandler>(ref this.QuickBooksCheckedTablesRetrievedEvent, value2, quickBooksCheckedTablesRetrievedEventHandler);
				}
				while (quickBooksCheckedTablesRetrievedEvent != quickBooksCheckedTablesRetrievedEventHandler);
			}
			remove
			{
				QuickBooksCheckedTablesRetrievedEventHandler quickBooksCheckedTablesRetrievedEvent = this.QuickBooksCheckedTablesRetrievedEvent;
				QuickBooksCheckedTablesRetrievedEventHandler quickBooksCheckedTablesRetrievedEventHandler;
				do
				{
					quickBooksCheckedTablesRetrievedEventHandler = quickBooksCheckedTablesRetrievedEvent;
					QuickBooksCheckedTablesRetrievedEventHandler value2 = (QuickBooksCheckedTablesRetrievedEventHandler)Delegate.Remove(quickBooksCheckedTablesRetrievedEventHandler, value);
					quickBooksCheckedTablesRetrievedEvent = Interlocked.CompareExchange<QuickBooksCheckedTablesRetrievedEventHandler>(ref this.QuickBooksCheckedTablesRetrievedEvent, value2, quickBooksCheckedTablesRetrievedEventHandler);
				}
				while (quickBooksCheckedTablesRetrievedEvent != quickBooksCheckedTablesRetrievedEventHandler);
			}
		}

		private string _SQLServerName;
		public string SQLServerName
		{
			get
			{
				return this._SQLServerName;
			}
			set
			{
				this._SQLServerName = value;
			}
		}

		private string _SQLDatabaseName;
		public string SQLDatabaseName
		{
			get
			{
				return this._SQLDatabaseName;
			}
			set
			{
				this._SQLDatabaseName = value;
			}
		}

		private string _VDBCNFileName;
		public string VDBCNFileName
		{
			get
			{
				return this._VDBCNFileName;
			}
			set
			{
				this._VDBCNFileName = value;
			}
		}

		/// <summary>
		/// Backing field for oBELNELIX. InitializeBELNELIX assigns it through the property, and the
		/// company-name lookups call DBLookup on the field directly, so both names always refer to
		/// the same driver object.
		/// </summary>
		private DAL.BELNELIX _oQOODBC;
		public DAL.BELNELIX oBELNELIX
		{
			get
			{
				return this._oQOODBC;
			}
			set
			{
				this._oQOODBC = value;
			}
		}

		private string _BELNELIXConnectionString;
		public string BELNELIXConnectionString
		{
			get
			{
				return this._BELNELIXConnectionString;
			}
			// The previous value is recorded only when the string changes. For example: with a
			// previous value of "", assigning A only records A; assigning B after that closes the
			// application and records B; assigning B again only stores it.
			set
			{
				if (Operators.CompareString(value, this._PreviousBELNELIXConnectionString, false) != 0)
				{
					// When the previous string is empty, no connection has been recorded yet, so
					// there is nothing to close.
					if (Operators.CompareString(this._PreviousBELNELIXConnectionString, "", false) != 0)
					{
						// Killing the running application here means a different company file
						// can't be read through the old session.
						this.CloseQuickbooks();
					}
					this._PreviousBELNELIXConnectionString = value;
				}
				this._BELNELIXConnectionString = value;
			}
		}

		private string _CompanyFileDFQ;
		public string CompanyFileDFQ
		{
			get
			{
				return this._CompanyFileDFQ;
			}
			// The value is stored before it is validated, so CompanyFileDFQ keeps a missing path
			// even after CompanyFileNotFound has been raised.
			set
			{
				this._CompanyFileDFQ = value;
				// A null or empty path skips the existence check, the event and the
				// connection-string rebuild alike.
				if (this._CompanyFileDFQ != null && this._CompanyFileDFQ.Length > 0)
				{
					if (!File.Exists(value))
					{
						CompanyFileNotFoundEventHandler companyFileNotFoundEvent = this.CompanyFileNotFoundEvent;
						if (companyFileNotFoundEvent != null)
						{
							companyFileNotFoundEvent();
						}
					}
					else
					{
						// The build sets BELNELIXConnectionString through its property, and that
						// setter may close the application when the string changes.
						this.BuildQuickBooksConnectionString();
						this._PreviousBELNELIXConnectionString = this.BELNELIXConnectionString;
					}
				}
			}
		}

		private string _ConnectionFileName;
		public string ConnectionFileName
		{
			get
			{
				return this._ConnectionFileName;
			}
			set
			{
				this._ConnectionFileName = value;
			}
		}

		private string _OPTFileLocation;
		public string OPTFileLocation
		{
			get
			{
				return this._OPTFileLocation;
			}
			set
			{
				this._OPTFileLocation = value;
			}
		}

		private bool _QuickBooksIsAuthorized;
		/// <summary>
		/// Exposed as object, so callers get a boxed bool and must convert it. It becomes true only
		/// in the company-name lookups, and only when a non-empty name comes back with no driver
		/// errors.
		/// </summary>
		public object QuickBooksIsAuthorized
		{
			get
			{
				return this._QuickBooksIsAuthorized;
			}
		}

		private string _ActiveCompanyName;
		public string ActiveCompanyName
		{
			get
			{
				return this._ActiveCompanyName;
			}
			// Operators.CompareString treats null and "" as equal, so changing between those two
			// raises no event. isQBRunning writes _ActiveCompanyName directly and bypasses this
			// setter and its event.
			set
			{
				if (Operators.CompareString(this._ActiveCompanyName, value, false) != 0)
				{
					// The field is updated before the event fires, so handlers that read
					// ActiveCompanyName see the new name.
					this._ActiveCompanyName = value;
					ActiveCompanyNameChangedEventHandler activeCompanyNameChangedEvent = this.ActiveCompanyNameChangedEvent;
					if (activeCompanyNameChangedEvent != null)
					{
						activeCompanyNameChangedEvent(this, new QuickBooksEventArgs("Active Company Name Changed"));
					}
				}
			}
		}

		private string _ActiveCompanyDFQ;
		public string ActiveCompanyDFQ
		{
			get
			{
				return this._ActiveCompanyDFQ;
			}
			set
			{
				this._ActiveCompanyDFQ = value;
			}
		}

		/// <summary>
		/// Holds the table list as the driver returned it. GetTables sorts only the DefaultView, so
		/// the Rows here keep their original order, while TableNamesArrayList is sorted.
		/// </summary>
		private DataTable _dtTables;
		public DataTable dtTables
		{
			get
			{
				return this._dtTables;
			}
		}

		/// <summary>
		/// GetTables replaces this list with a new ArrayList on each successful run, filled in
		/// ascending TableName order.
		/// </summary>
		private ArrayList _TableNamesArrayList;
		public ArrayList TableNamesArrayList
		{
			get
			{
				return this._TableNamesArrayList;
			}
			set
			{
				this._TableNamesArrayList = value;
			}
		}

		private ArrayList _TableCheckedNamesArrayList;
		public ArrayList TableCheckedNamesArrayList
		{
			get
			{
				return this._TableCheckedNamesArrayList;
			}
			set
			{
				this._TableCheckedNamesArrayList = value;
			}
		}

		/// <summary>
		/// Filled by GetSchema. The statement builders don't read this field: they use the
		/// schemaTable of the main form's table selection control.
		/// </summary>
		private DataTable _schemaTable;
		public DataTable schemaTable
		{
			get
			{
				return this._schemaTable;
			}
			set
			{
				this._schemaTable = value;
			}
		}

		/// <summary>
		/// Set by GetPrimaryKeyForTable to the COLUMNNAME of the last row returned. When the query
		/// returns no rows, the earlier value stays.
		/// </summary>
		private string _QBTablePrimaryKey;
		public string QBTablePrimaryKey
		{
			get
			{
				return this._QBTablePrimaryKey;
			}
			set
			{
				this._QBTablePrimaryKey = value;
			}
		}

		/// <summary>
		/// In milliseconds. The default of 15000 is replaced in the authorization flows by the
		/// track-bar value times 1000, so a value of 20 gives 20000.
		/// </summary>
		private int _AuthenticationPauseTime;
		public int AuthenticationPauseTime
		{
			get
			{
				return this._AuthenticationPauseTime;
			}
			set
			{
				this._AuthenticationPauseTime = value;
			}
		}



		/// <summary>
		/// Gives every string field a non-null start value, so the Length checks in GetCompanyName,
		/// OpenOrAuthorizeQuickBooks and FixCompanyName can't throw on a fresh instance.
		/// </summary>
		public BELNELIXHelper()
		{
			this.rowCount = 0;
			this._PreviousBELNELIXConnectionString = "";
			this._oQOODBC = null;
			this._BELNELIXConnectionString = "";
			this._CompanyFileDFQ = "";
			this._ConnectionFileName = "";
			// The trailing backslash matters because BuildQuickBooksConnectionString puts this
			// folder into the connection string exactly as it stands.
			this._OPTFileLocation = Application.StartupPath + "\\OPTIMIZER\\";
			this._QuickBooksIsAuthorized = false;
			this._ActiveCompanyName = "";
			this._ActiveCompanyDFQ = "";
			this._AuthenticationPauseTime = 15000;
			this.bAuthorizingQB = false;
		}

		/// <summary>
		/// Excludes exactly three table/column pairs from every generated column and value list.
		/// The match is exact and case-sensitive: any other pair, including these names in other
		/// casing, returns true.
		/// </summary>
		private bool bCanAdd(string sTableName, string sColumnName)
		{
			bool canAdd = true;
			if (Operators.CompareString(sTableName, "SalesReceiptItem", false) == 0 && Operators.CompareString(sColumnName, "SalesReceiptItemUnitOfMeasure", false) == 0)
			{
				canAdd = false;
			}
			else if (Operators.CompareString(sTableName, "Customer", false) == 0 && Operators.CompareString(sColumnName, "CurrencyRefListID", false) == 0)
			{
				canAdd = false;
			}
			else if (Operators.CompareString(sTableName, "Invoice", false) == 0 && Operators.CompareString(sColumnName, "Tax2Total", false) == 0)
			{
				canAdd = false;
			}
			return canAdd;
		}

		/// <summary>
		/// Returns VB source lines that build an INSERT column list in a variable named SQL. The
		/// caller finishes it with the lines from BuildInsertValuesStatement. The table name is
		/// normalised through ChangeClassNameToTableNameForSync and set in square brackets.
		/// </summary>
		public string BuildInsertStatement(ref string sTableName)
		{
			string result = "";
			int schemaRowIndex = 0;
			result = result + "SQL = \"INSERT INTO [" + this.ChangeClassNameToTableNameForSync(sTableName) + "] \"\r\n";
			result += "SQL &= \"( \"\r\n";
			string columnName = "";
			// CurrentTable is set on the table selection control before its schemaTable is read,
			// and the loop below reads that control's schema rows rather than this class's
			// schemaTable.
			MyProject.Forms.MainForm.UcTableSelection1.CurrentTable = this.ChangeClassNameToTableNameForSync(sTableName);
			schemaRowIndex = 0;
			// Each schema row describes one column. Only the cell under the schema column named
			// "ColumnName" is used, and its value is trimmed before use.
			foreach (object schemaRow in MyProject.Forms.MainForm.UcTableSelection1.schemaTable.Rows)
			{
				foreach (object schemaColumn in MyProject.Forms.MainForm.UcTableSelection1.schemaTable.Columns)
				{
					if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(schemaColumn, null, "ColumnName", new object[0], null, null, null), "ColumnName", false))
					{
						columnName = Strings.Trim(NewLateBinding.LateIndexGet(schemaRow, new object[] { schemaColumn }, null).ToString());
						// rowCount is assigned only in the constructor (0) in this file, so this
						// branch matches only when schemaRowIndex equals rowCount - 1.
						if (schemaRowIndex == checked(this.rowCount - 1))
						{
							result = result + "SQL &=  \"[" + columnName + "] \"\r\n";
						}
						else if (Operators.CompareString(NewLateBinding.LateIndexGet(schemaRow, new object[] { schemaColumn }, null).ToString(), "Empty", false) == 0)
						{
							// The "Empty" branch and the final else emit the same text, so every
							// column that passes bCanAdd gets a line ending in a comma.
							if (this.bCanAdd(sTableName, columnName))
							{
								result = result + "SQL &=  \"[" + columnName + "], \"\r\n";
							}
						}
						else if (this.bCanAdd(sTableName, columnName))
						{
							result = result + "SQL &=  \"[" + columnName + "], \"\r\n";
						}
					}
				}
				checked
				{
					schemaRowIndex++;
				}
				// Lets the message loop run once per schema row, so the UI keeps redrawing while a
				// wide table is processed.
				Application.DoEvents();
			}
	            
			// Every column line ends with a comma, a space, a quote and CRLF, which is five
			// characters. Cutting five and appending a quote plus CRLF removes the last comma: SQL
			// &=  "[Amount], " becomes SQL &=  "[Amount]".
			result = Strings.Mid(result, 1, checked(result.Length - 5)) + "\"\r\n";
			result += "SQL &=  \") \"\r\n";
			result += "SQL &=  \" VALUES \"\r\n";
			result += "SQL &=  \"( \"\r\n";
			return result;
		}

		/// <summary>
		/// Returns VB source for the VALUES part, wrapped in a generated Try block, with one line
		/// per schema column. Each line converts myRow(column).ToString through a helper chosen by
		/// the column's .NET type name.
		/// </summary>
		public string BuildInsertValuesStatement(ref string sTableName)
		{
			string result = "";
			int schemaRowIndex = 0;
			// The generated code opens a Try block, so a column missing from myRow at run time
			// lands in the generated Catch instead of stopping the caller.
			result += "Try\r\n";
			foreach (object schemaRow in MyProject.Forms.MainForm.UcTableSelection1.schemaTable.Rows)
			{
				Application.DoEvents();
				string columnName = "";
				string dataType = "";
				string numericPrecision = "";
				string numericScale = "";
				foreach (object schemaColumn in MyProject.Forms.MainForm.UcTableSelection1.schemaTable.Columns)
				{
					// The schema column names checked here (ColumnName, DataType, NumericScale)
					// are the standard column names of a DataTable returned by
					// GetSchemaTable-style schema queries.
					string schemaColumnName = Conversions.ToString(NewLateBinding.LateGet(schemaColumn, null, "ColumnName", new object[0], null, null, null));
					if (Operators.CompareString(schemaColumnName, "ColumnName", false) == 0)
					{
						columnName = Strings.Trim(NewLateBinding.LateIndexGet(schemaRow, new object[] { schemaColumn }, null).ToString());
					}
					else if (Operators.CompareString(schemaColumnName, "DataType", false) == 0)
					{
						dataType = NewLateBinding.LateIndexGet(schemaRow, new object[] { schemaColumn }, null).ToString();
					}
					else if (Operators.CompareString(schemaColumnName, "NumericPrecision", false) == 0)
					{
						numericPrecision = NewLateBinding.LateIndexGet(schemaRow, new object[] { schemaColumn }, null).ToString();
					}
					else if (Operators.CompareString(schemaColumnName, "NumericScale", false) == 0)
					{
						numericScale = NewLateBinding.LateIndexGet(schemaRow, new object[] { schemaColumn }, null).ToString();
					}
				}
				// Only String, DateTime, Boolean, integer, Decimal, Double and Single columns
				// produce a value. Any other type is dropped here but still appears in the column
				// list.
				if (Operators.CompareString(dataType, "System.String", false) == 0)
				{
					// The leading-comma choice depends on the schema row index, not on whether a
					// value has already been written. Only the first schema row is written without
					// ", ".
					if (schemaRowIndex == 0)
					{
						if (this.bCanAdd(sTableName, columnName))
						{
							// Text values pass through SQLText in the generated code, which is the
							// same helper this class uses to quote values in its own SQL.
							result = result + "SQL &=  \"\" &  SQLText(myRow(\"" + Strings.Trim(columnName) + "\").ToString)\r\n";
						}
					}
					else if (this.bCanAdd(sTableName, columnName))
					{
						result = result + "SQL &=  \", \" &  SQLText(myRow(\"" + Strings.Trim(columnName) + "\").ToString)\r\n";
					}
				}
				else if (Operators.CompareString(dataType, "System.DateTime", false) == 0)
				{
					if (schemaRowIndex == 0)
					{
						if (this.bCanAdd(sTableName, columnName))
						{
							result = result + "SQL &=  \"\" &  SQLText(FixDate1900(myRow(\"" + Strings.Trim(columnName) + "\").ToString))\r\n";
						}
					}
					else if (this.bCanAdd(sTableName, columnName))
					{
						result = result + "SQL &=  \", \" &  SQLText(FixDate1900(myRow(\"" + Strings.Trim(columnName) + "\").ToString))\r\n";
					}
				}
				else if (Operators.CompareString(dataType, "System.Boolean", false) == 0)
				{
					if (schemaRowIndex == 0)
					{
						if (this.bCanAdd(sTableName, columnName))
						{
							result = result + "SQL &=  \"\" & ConvertBitFlag(myRow(\"" + Strings.Trim(columnName) + "\").ToString)\r\n";
						}
					}
					else if (this.bCanAdd(sTableName, columnName))
					{
						result = result + "SQL &=  \", \" & ConvertBitFlag(myRow(\"" + Strings.Trim(columnName) + "\").ToString)\r\n";
					}
				}
				else if (Operators.CompareString(dataType, "System.Int32", false) == 0 || Operators.CompareString(dataType, "System.Int16", false) == 0 || Operators.CompareString(dataType, "System.Int64", false) == 0)
				{
					if (schemaRowIndex == 0)
					{
						if (this.bCanAdd(sTableName, columnName))
						{
							result = result + "SQL &=  \"\" & FixInt32Value(myRow(\"" + Strings.Trim(columnName) + "\").ToString)\r\n";
						}
					}
					else if (this.bCanAdd(sTableName, columnName))
					{
						result = result + "SQL &=  \", \" & FixInt32Value(myRow(\"" + Strings.Trim(columnName) + "\").ToString)\r\n";
					}
				}
				else if (Operators.CompareString(dataType, "System.Decimal", false) == 0 || Operators.CompareString(dataType, "System.Double", false) == 0 || Operators.CompareString(dataType, "System.Single", false) == 0)
				{
					if (schemaRowIndex == 0)
					{
						if (this.bCanAdd(sTableName, columnName))
						{
							// Decimal, Double and Single values pass the column's NumericScale as
							// a literal second argument. For example, a scale of 2 on column
							// Amount gives SQL &=   FixDecimalValue(myRow("Amount").ToString, 2).
							result = result + "SQL &=   FixDecimalValue(myRow(\"" + Strings.Trim(columnName) + "\").ToString, " + numericScale + ")\r\n";
						}
					}
					else if (this.bCanAdd(sTableName, columnName))
					{
						result = result + "SQL &=  \", \" & FixDecimalValue(myRow(\"" + Strings.Trim(columnName) + "\").ToString, " + numericScale + ")\r\n";
					}
				}
				checked
				{
					schemaRowIndex++;
				}
			}
			
			// Closes the parenthesis opened at the end of BuildInsertStatement.
			result += "SQL &=  \") \"\r\n";
			result += "Catch ex As Exception\r\n";
			// The generated Catch logs only while bErrorReported is 0 and then increments it, so a
			// batch writes one log entry for a missing field until the generated code resets that
			// counter.
			result += "if bErrorReported = 0 then WriteToLogFile(Reflection.MethodBase.GetCurrentMethod().ToString, ex.ToString & vbcrlf & _NameOfTable & \" A field is not exposed by the BELNELIX Driver \") : bErrorReported += 1\r\n";
			result += "End Try\r\n";
			return result;
		}

		/// <summary>
		/// Generates a single SELECT * line for the normalised table name, with no schema lookup
		/// and no row limit.
		/// </summary>
		internal string BuildSelectStatment1(ref string sTableName)
		{
			string result = "";
			result = result + "SQLSelect &= \"Select * FROM [" + this.ChangeClassNameToTableNameForSync(sTableName) + "] \"\r\n";
			return result;
		}

		/// <summary>
		/// Returns VB source that builds an explicit column list in SQLSelect. Columns come from
		/// the table selection control's schema, excluding the pairs rejected by bCanAdd.
		/// </summary>
		internal string BuildSelectStatment(ref string sTableName)
		{
			string result = "";
			int schemaRowIndex = 0;
			// Under a trial license the generated SELECT starts with Top 1000, so every generated
			// query is capped at 1000 rows.
			if (modLicenseCommon.License_isTrial)
			{
				result = result + "SQLSelect &= \"Select Top " + Conversions.ToString(1000) + " \"\r\n";
			}
			else
			{
				result += "SQLSelect &= \"Select \"\r\n";
			}
			// The schema is loaded from the driver only when the control has none yet. An existing
			// schema is reused even if it belongs to another table.
			if (MyProject.Forms.MainForm.UcTableSelection1.schemaTable == null)
			{
				MyProject.Forms.MainForm.UcTableSelection1.schemaTable = this.oBELNELIX.GetTableSchema(this.ChangeClassNameToTableNameForSync(sTableName));
			}
			// This is the index of the last schema row. That row is written without a trailing
			// comma. For example, 5 schema rows give lastRowIndex = 4.
			int lastRowIndex = checked(MyProject.Forms.MainForm.UcTableSelection1.schemaTable.Rows.Count - 1);
			foreach (object schemaRow in MyProject.Forms.MainForm.UcTableSelection1.schemaTable.Rows)
			{
				foreach (object schemaColumn in MyProject.Forms.MainForm.UcTableSelection1.schemaTable.Columns)
				{
					if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(schemaColumn, null, "ColumnName", new object[0], null, null, null), "ColumnName", false))
					{
						string columnName = NewLateBinding.LateIndexGet(schemaRow, new object[] { schemaColumn }, null).ToString();
						// Both names are put in brackets so the generated SQL reads them as column
						// identifiers; Desc is also an SQL keyword. Any other column name is
						// written without brackets.
						if (Operators.CompareString(columnName, "Desc", false) == 0 || Operators.CompareString(columnName, "Memo", false) == 0)
						{
							columnName = "[" + columnName + "]";
						}
						// The last schema row is written without a trailing comma, so the list
						// closes correctly before the FROM line.
						if (schemaRowIndex == lastRowIndex)
						{
							if (this.bCanAdd(sTableName, Strings.Trim(columnName)))
							{
								result = result + "SQLSelect &= \"" + columnName + " \"\r\n";
							}
						}
						else if (this.bCanAdd(sTableName, Strings.Trim(columnName)))
						{
							result = result + "SQLSelect &= \"" + columnName + ", \"\r\n";
						}
					}
				}
				checked
				{
					schemaRowIndex++;
				}
			}
	            
			// The FROM clause uses the same normalised, bracketed name as the other builders, and
			// ends with a blank line.
			result = result + "SQLSelect &= \"From [" + this.ChangeClassNameToTableNameForSync(sTableName) + "] \"\r\n\r\n";
			return result;
		}

		/// <summary>
		/// Maps the three class-style names clsClass, clsCheck and clsTransaction to Class, Check
		/// and Transaction. Any other name loses every [ and ], so "[Invoice]" becomes "Invoice".
		/// The match is exact and case-sensitive.
		/// </summary>
		private string ChangeClassNameToTableNameForSync(string sTableName)
		{
			string result = sTableName;
			if (Operators.CompareString(sTableName, "clsClass", false) == 0)
			{
				result = "Class";
			}
			else if (Operators.CompareString(sTableName, "clsCheck", false) == 0)
			{
				result = "Check";
			}
			else if (Operators.CompareString(sTableName, "clsTransaction", false) == 0)
			{
				result = "Transaction";
			}
			else
			{
				// Replace with start 1 and count -1 removes every occurrence, not only the first.
				sTableName = Strings.Replace(sTableName, "[", "", 1, -1, CompareMethod.Binary);
				sTableName = Strings.Replace(sTableName, "]", "", 1, -1, CompareMethod.Binary);
				result = sTableName;
			}
			return result;
		}

		/// <summary>
		/// Asks the driver for the table's primary key and keeps a copy in the local
		/// TablePrimaryKeys table. It returns the key read from the driver, or "" when the query
		/// fails or returns no rows.
		/// </summary>
		public string GetPrimaryKeyForQuickBooksTable(string TableName)
		{
			string result = "";
			string sql = "";
			// Passing false reuses the current driver object unless its connection string is out
			// of date.
			this.InitializeBELNELIX(false);
			string primaryKey = "";
			string cacheId = "";
			string cachedPrimaryKey = "";
			string originalTableName = TableName;
			TableName = this.ChangeClassNameToTableNameForSync(TableName);
			try
			{
				// The driver receives the normalised name, while the cache below is keyed by the
				// original name, for example clsCheck rather than Check.
				DataTable dataTable = this.oBELNELIX.GetDataTable("SP_PRIMARYKEYS " + TableName);
				// If several key rows come back, the loop overwrites primaryKey each time, so the
				// last row's column wins.
				foreach (DataRow dataRow in dataTable.Rows)
				{
					primaryKey = dataRow["ColumnName"].ToString();
				}
				Application.DoEvents();
				// If several cache rows share the name, the last row's id and key are the ones
				// compared and updated.
				DataTable cacheTable = modDatabase.oVDB.GetDataTable("SELECT id, PrimaryKey FROM TablePrimaryKeys WHERE TableName = " + modDatabase.SQLText(originalTableName));
				foreach (DataRow cacheRow in cacheTable.Rows)
				{
					cacheId = cacheRow["id"].ToString();
					cachedPrimaryKey = cacheRow["PrimaryKey"].ToString();
				}
				// A cached row is rewritten only when the key differs, so repeated calls for an
				// unchanged table write nothing.
				if (Operators.CompareString(cacheId, "", false) != 0)
				{
					if (Operators.CompareString(primaryKey, cachedPrimaryKey, false) != 0)
					{
						sql = "UPDATE TablePrimaryKeys SET PrimaryKey = " + modDatabase.SQLText(primaryKey) + " WHERE id = " + cacheId;
						modDatabase.oVDB.ExecuteNonQuery(sql);
					}
				}
				else
				{
					// With no cached row, one is inserted even when primaryKey is "", so a failed
					// key read is cached as an empty key.
					sql = string.Concat(new string[]
					{
						"INSERT INTO TablePrimaryKeys (TableName, PrimaryKey) VALUES (",
						modDatabase.SQLText(originalTableName),
						", ",
						modDatabase.SQLText(primaryKey),
						")"
					});
					modDatabase.oVDB.ExecuteNonQuery(sql);
				}
			}
			catch (Exception ex)
			{
				// Any failure in the query or the cache write is discarded, and the method still
				// returns whatever primaryKey held at that point.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			result = primaryKey;
			return result;
		}

		/// <summary>
		/// Makes sure oBELNELIX matches the current connection string. Passing true always builds a
		/// new driver object.
		/// </summary>
		internal void InitializeBELNELIX(bool ResetConnectionString = false)
		{
			// A driver object built for an older connection string is replaced, so later queries
			// go to the company file of the current string.
			if (this.oBELNELIX != null && Operators.CompareString(this.oBELNELIX.ConnectionString, this._BELNELIXConnectionString, false) != 0)
			{
				this.oBELNELIX = new DAL.BELNELIX();
				this.oBELNELIX.ConnectionString = this._BELNELIXConnectionString;
				this.oBELNELIX.InitializeLogging(modLogging.ErrorLogFilePath);
			}
			// With ResetConnectionString true, an object that was just rebuilt above is replaced
			// once more. The final object always carries the current string and logging path.
			if (this.oBELNELIX == null || ResetConnectionString)
			{
				this.oBELNELIX = new DAL.BELNELIX();
				this.oBELNELIX.ConnectionString = this._BELNELIXConnectionString;
				this.oBELNELIX.InitializeLogging(modLogging.ErrorLogFilePath);
			}
		}

		/// <summary>
		/// Kills every running process named QBW and then every one named QBW32. Each kill is
		/// followed by modUI.ResetSycnInterfaceOnQBClose, which runs once per killed process.
		/// </summary>
		internal void CloseQuickbooks()
		{
			Process process = null;
			try
			{
				// Subscribers are notified before any process is killed. The event is raised again
				// before the second sweep, so handlers run twice per call.
				QuickBooksClosingEventHandler quickBooksClosingEvent = this.QuickBooksClosingEvent;
				if (quickBooksClosingEvent != null)
				{
					quickBooksClosingEvent(this, null);
				}
				Process[] processesByName = Process.GetProcessesByName("QBW");
				int i = 0;
				while (i < processesByName.Length)
				{
					process = processesByName[i];
					// If Kill throws, the rest of this sweep is skipped, but the separate try
					// block below still runs the QBW32 sweep.
					process.Kill();
					modUI.ResetSycnInterfaceOnQBClose();
					checked
					{
						i++;
					}
				}
			}
			catch (Win32Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			// Kept in its own try block so a failure in the QBW sweep can't stop the QBW32 sweep.
			try
			{
				QuickBooksClosingEventHandler quickBooksClosingEvent = this.QuickBooksClosingEvent;
				if (quickBooksClosingEvent != null)
				{
					quickBooksClosingEvent(this, null);
				}
				Process[] processesByName = Process.GetProcessesByName("QBW32");
				int i = 0;
				while (i < processesByName.Length)
				{
					process = processesByName[i];
					process.Kill();
					modUI.ResetSycnInterfaceOnQBClose();
					checked
					{
						i++;
					}
				}
			}
			catch (Win32Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Builds the driver connection string from the trimmed CompanyFileDFQ and OPTFileLocation.
		/// It acts only when the result differs from the current string.
		/// </summary>
		internal void BuildQuickBooksConnectionString()
		{
			string currentConnectionString = this._BELNELIXConnectionString;
			string connectionString = "";
			// The 32-bit form names the driver directly, while the 64-bit form goes through a
			// named DSN. All the remaining options are the same in both.
			if (!modDatabase.UseBELNELIX64Bit)
			{
				connectionString = string.Concat(new string[]
				{
					"Driver={BELNELIX Driver for QuickBooks};DFQ=",
					Strings.Trim(this.CompanyFileDFQ),
					";SERVER=BELNELIX;OptimizerDBFolder=",
					this.OPTFileLocation,
					";OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y;OpenMode=F;OpenMode=OptimizerAllowDirtyReads=D;IteratorChunkSize=20000"
				});
			}
			else
			{
				connectionString = string.Concat(new string[]
				{
					"DSN=QuickBooks Data 64-Bit QRemote;DFQ=",
					Strings.Trim(this.CompanyFileDFQ),
					";SERVER=BELNELIX;OptimizerDBFolder=",
					this.OPTFileLocation,
					";OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y;OpenMode=F;OpenMode=OptimizerAllowDirtyReads=D;IteratorChunkSize=20000"
				});
			}
			// Rebuilding for the same file and folder matches the current string, so no alert, no
			// close and no Changed event follow.
			if (Operators.CompareString(connectionString, currentConnectionString, false) != 0)
			{
				try
				{
                    // Shows an "Opening QuickBooks File" alert with the company display name and
                    // file path. Any failure while showing it is swallowed so the connection
                    // change still goes ahead.
                    modTelerikHelper.ShowAlert(MyProject.Forms.MainForm.RadDesktopAlert1,"Opening QuickBooks File",Strings.Trim(modInstanceInfo.CompanyDisplayName) + " - " + Strings.Trim(this._CompanyFileDFQ), My.Resources.Resources.SELVETIA,false,true,true,20);
					Application.DoEvents();
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
				// Assigning through the property rather than the field runs the setter, which
				// kills the running application whenever an earlier non-empty string is replaced.
				this.BELNELIXConnectionString = connectionString;
				BELNELIXConnectionStringChangedEventHandler belneLixConnectionStringChangedEvent = this.BELNELIXConnectionStringChangedEvent;
				if (belneLixConnectionStringChangedEvent != null)
				{
					// The event args carry the new connection string as their text.
					belneLixConnectionStringChangedEvent(this, new QuickBooksEventArgs(connectionString));
				}
			}
		}

		/// <summary>
		/// Runs one company-name lookup and discards the result. Unlike the other lookups it has no
		/// try block, so any driver exception reaches the caller.
		/// </summary>
		public void OpenOrAuthorizeQuickBooksTest()
		{
			string companyName = this._oQOODBC.DBLookup("CompanyName", "Company", "", "", true);
		}

		/// <summary>
		/// Runs only when a company file is set and authorization has not yet succeeded; otherwise
		/// it returns without doing anything. PerformRetry skips the prompt, the close and the
		/// restart, and only repeats the wait, the lookup and the confirmation dialog.
		/// </summary>
		public void OpenOrAuthorizeQuickBooks(bool PerformRetry = false)
		{
			if (this._CompanyFileDFQ.Length != 0)
			{
				string companyName = "";
				if (!this._QuickBooksIsAuthorized)
				{
					// On a first attempt the application is closed and started maximized with the
					// company file, so its authorization prompt is in view.
					if (!PerformRetry)
					{
						modTelerikHelper.ShowMessageBox(MyProject.Forms.MainForm, "Authorize QuickBooks", "<html><span style=color:#0000FF;font-family:Arial;><size=10>SELVETIA will now open QuickBooks for Authorization.</span></html>", 400, 16, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
						this.CloseQuickbooks();
						this.StartQuickBooks(false);
					}
					// The pause is read from the track bar on every call. For example, a value of
					// 10 gives 10000 ms, and the two sleeps below then block the UI thread for
					// about 20 seconds.
					this._AuthenticationPauseTime = checked((int)Math.Round((double)(MyProject.Forms.MainForm.CreateDatabase1.TrackBarAuthPauseTime.Value * 1000f)));
					Thread.Sleep(this._AuthenticationPauseTime);
					// Setting this before the lookup stops GetCompanyName's failure paths from
					// re-entering this method while authorization is in progress. Only a
					// successful lookup in GetCompanyName sets it back to false.
					this.bAuthorizingQB = true;
					// The result is discarded; the lookup serves only to make the driver contact
					// the running application.
					companyName = this._oQOODBC.DBLookup("CompanyName", "Company", "", "", true);
					Thread.Sleep(this._AuthenticationPauseTime);
					DialogResult dialogResult = modTelerikHelper.ShowMessageBox(MyProject.Forms.MainForm, "Confirm Authorization", "<html><span style=color:#0000FF;font-family:Arial;><size=10>Click YES AFTER you have Authoized QuickBooks.<br>Click NO if QuickBooks does not display the Authorization Form... this will ask Quckbooks to display the Authorization form again.</span></html>", 400, 20, MessageBoxButtons.YesNoCancel, Telerik.WinControls.RadMessageIcon.Question);
					// Yes closes the application and reads the name again. No clears
					// ActiveCompanyDFQ, so GetCompanyName treats the file as new, and retries
					// without closing. Cancel does nothing and leaves bAuthorizingQB true.
					if (dialogResult == DialogResult.Yes)
					{
						this.CloseQuickbooks();
						this.GetCompanyName(false);
					}
					else if (dialogResult == DialogResult.No)
					{
						this._ActiveCompanyDFQ = "";
						this.GetCompanyName(true);
					}
				}
			}
		}

		/// <summary>
		/// Reads the company name through the driver and sets the authorization flag from the
		/// result. On success it fills missing names in LastUsedConnection and reloads the table
		/// list; on failure it hands over to OpenOrAuthorizeQuickBooks. Nothing happens when no
		/// company file is set.
		/// </summary>
		internal void GetCompanyName(bool PerformRetry = false)
		{
			if (this._CompanyFileDFQ.Length == 0)
			{
				return;
			}
			bool switchingFiles = false;
			// 0 is the default for each call; it becomes -1 below only when one open file is
			// replaced by another.
			MyProject.Forms.MainForm.UcSync1.ResetPauseTimeForMultiFileSync = 0;
			string companyName = "";
			try
			{
				QuickBooksOpeningEventHandler quickBooksOpeningEvent = this.QuickBooksOpeningEvent;
				if (quickBooksOpeningEvent != null)
				{
					quickBooksOpeningEvent(this, null);
				}
				// When a QBW32 process is found, the driver reports which file is open. If it
				// reports none, the method returns before any lookup. If oBELNELIX is still null
				// here, the outer catch swallows the exception and the method ends.
				if (this.isQBRunning())
				{
					if (this.oBELNELIX.GetQBFileName() == null)
					{
						return;
					}
					
                    this._ActiveCompanyDFQ = this.oBELNELIX.GetQBFileName();
				}
				// A configured file different from the open one clears the table list and sync
				// grid and resets the header, so data from the previous file isn't shown.
				if (Operators.CompareString(this._CompanyFileDFQ, this._ActiveCompanyDFQ, false) != 0)
				{
					// switchingFiles marks a switch from one open file to another, which restarts the
					// multi-file sync timing below.
					if (this._CompanyFileDFQ.Length > 0 && Operators.CompareString(this._ActiveCompanyDFQ, "", false) != 0)
					{
						switchingFiles = true;
					}
					if (this._ActiveCompanyDFQ.Length == 0 && this._CompanyFileDFQ.Length == 0)
					{
						this.CloseQuickbooks();
					}
					// From here on the configured file counts as the active one, whether or not
					// the application has actually opened it.
					this._ActiveCompanyDFQ = this._CompanyFileDFQ;
					MyProject.Forms.MainForm.UcTableSelection1.Tables.Items.Clear();
					MyProject.Forms.MainForm.UcSync1.gridData.DataSource = null;
					MyProject.Forms.MainForm.UcSync1.gridData.Rows.Clear();
					MyProject.Forms.MainForm.UcSync1.lblHeader.Text = string.Format("<html><span><font=Arial><Color=White><size=18>SELVETIA {0} Synchronization Pending</span><span></html>", modInstanceInfo.CompanyDisplayName);
					// These three settings restart the sync timing: pause 0, multi-file reset -1,
					// and circular sync resumed.
					if (switchingFiles)
					{
						MyProject.Forms.MainForm.UcSync1.PauseTime = 0;
						MyProject.Forms.MainForm.UcSync1.ResetPauseTimeForMultiFileSync = -1;
						MyProject.Forms.MainForm.UcSync1.CircularSyncIsPaused = false;
					}
					Application.DoEvents();
				}
				try
				{
					try
					{
						// Reuses the driver object unless the connection string has changed since
						// it was built.
						this.InitializeBELNELIX(false);
						try
						{
							// Clearing bAuthorizingQB only after a lookup that doesn't throw lets
							// a later failure start the authorization flow again.
							companyName = this._oQOODBC.DBLookup("CompanyName", "Company", "", "", true);
							this.bAuthorizingQB = false;
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							// A lookup failure outside an authorization in progress starts
							// authorization. OpenOrAuthorizeQuickBooks sets bAuthorizingQB, so the
							// finally block below won't start it a second time in the same call.
							if (!this.bAuthorizingQB)
							{
								if (!PerformRetry)
								{
									this.CloseQuickbooks();
								}
								this.OpenOrAuthorizeQuickBooks(PerformRetry);
							}
							ProjectData.ClearProjectError();
						}
						// The driver collects errors instead of throwing. An empty name with no
						// errors leaves _QuickBooksIsAuthorized unchanged, and only a first error
						// whose text contains "80040" sets it to false.
						if (this._oQOODBC.Errors.Count == 0)
						{
							if (Operators.CompareString(companyName, "", false) != 0)
							{
								this._QuickBooksIsAuthorized = true;
							}
							if (Operators.CompareString(companyName, "", false) != 0)
							{
								this.ActiveCompanyName = companyName;
							}
						}
						else if (Strings.InStr(Conversions.ToString(this._oQOODBC.Errors[0]), "80040", CompareMethod.Binary) != 0)
						{
							this._QuickBooksIsAuthorized = false;
						}
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						// The same "80040" text check is applied to exceptions raised outside the
						// lookup's own try block.
						if (Strings.InStr(ex.Message, "80040", CompareMethod.Binary) > 0)
						{
							this._QuickBooksIsAuthorized = false;
						}
						ProjectData.ClearProjectError();
					}
				}
				finally
				{
					// The finally block runs even after the checks above have swallowed their
					// exceptions, so every path that gets past the running check ends here.
					if (!this._QuickBooksIsAuthorized)
					{
						// Assigning through the setter raises ActiveCompanyNameChanged, and
						// FixCompanyName then skips while this placeholder is the name.
						this.ActiveCompanyName = "Not Authorized";
						if (!this.bAuthorizingQB)
						{
							if (!PerformRetry)
							{
								this.CloseQuickbooks();
							}
							this.OpenOrAuthorizeQuickBooks(PerformRetry);
						}
					}
					else
					{
						// Only an authorized connection updates the stored connection names and
						// reloads the table list.
						this.FixCompanyName();
						this.GetTables();
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Alternative flow: it always closes and restarts the application, then polls for the
		/// company name before asking the user to confirm. It runs only when a company file is set
		/// and authorization has not succeeded.
		/// </summary>
		public void OpenOrAuthorizeQuickBooksORG()
		{
			if (this._CompanyFileDFQ.Length != 0)
			{
				if (!this._QuickBooksIsAuthorized)
				{
                    modTelerikHelper.ShowMessageBox(MyProject.Forms.MainForm, "Authorize QuickBooks", "<html><span style=color:#0000FF;font-family:Arial;><size=10>SELVETIA will now open QuickBooks for Authorization.</span></html>", 400, 16, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
					this.CloseQuickbooks();
					this.StartQuickBooks(false);
					// This sleep uses the pause value from before the track-bar update below,
					// which is 15000 ms on a fresh instance.
					Thread.Sleep(this._AuthenticationPauseTime);
					this.bAuthorizingQB = true;
					string companyName = this._oQOODBC.DBLookup("CompanyName", "Company", "", "", true);
					// The new pause value is stored, but the waits that follow in this method use
					// fixed times.
					this._AuthenticationPauseTime = checked((int)Math.Round((double)(MyProject.Forms.MainForm.CreateDatabase1.TrackBarAuthPauseTime.Value * 1000f)));
					Thread.Sleep(5000);
				    // After a fixed 5-second wait, the loop makes up to 10 more lookups one second
				    // apart and stops at the first non-empty name. Once a name is found, later
				    // iterations only count.
				    int attempt = 1;
					do
					{
						if (Operators.CompareString(companyName, "", false) == 0)
						{
							Thread.Sleep(1000);
							companyName = this._oQOODBC.DBLookup("CompanyName", "Company", "", "", true);
							if (Operators.CompareString(companyName, "", false) != 0)
							{
								break;
							}
						}
						checked
						{
							attempt++;
						}
					}
					while (attempt <= 10);
					// The dialog appears whether or not polling found a name; bAuthorizingQB stays
					// true after Cancel.
					DialogResult dialogResult = modTelerikHelper.ShowMessageBox(MyProject.Forms.MainForm, "Confirm Authorization", "<html><span style=color:#0000FF;font-family:Arial;><size=10>Click YES AFTER you have Authoized QuickBooks.<br>Click NO if QuickBooks does not display the Authorization Form... this will ask Quckbooks to display the Authorization form again.</span></html>", 400, 20, MessageBoxButtons.YesNoCancel, Telerik.WinControls.RadMessageIcon.Question);
					if (dialogResult == DialogResult.Yes)
					{
						this.CloseQuickbooks();
						this.GetCompanyName(false);
					}
					else if (dialogResult == DialogResult.No)
					{
						// The No path asks for an admin login before clearing ActiveCompanyDFQ and
						// reading the name again, with PerformRetry false.
						modTelerikHelper.ShowMessageBox(MyProject.Forms.MainForm, "Admin Login Required", "<html><span style=color:Black;font-family:Arial;><size=10>Please close QuickBooks and Login As Admin.Click OK AFTER you have logged into QuickBooks as Admin.</span></html>", 400, 16, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
						this._ActiveCompanyDFQ = "";
						this.GetCompanyName(false);
					}
				}
			}
		}

		/// <summary>
		/// Same flow as GetCompanyName, with two differences. bAuthorizingQB is cleared only when
		/// the lookup returns an empty name, and authorization is always started with PerformRetry
		/// false and without closing the application first.
		/// </summary>
		internal void GetCompanyNameORG()
		{
			if (this._CompanyFileDFQ.Length == 0)
			{
				return;
			}
			bool switchingFiles = false;
			MyProject.Forms.MainForm.UcSync1.ResetPauseTimeForMultiFileSync = 0;
			string companyName = "";
			try
			{
				QuickBooksOpeningEventHandler quickBooksOpeningEvent = this.QuickBooksOpeningEvent;
				if (quickBooksOpeningEvent != null)
				{
					quickBooksOpeningEvent(this, null);
				}
				if (this.isQBRunning())
				{
					if (this.oBELNELIX.GetQBFileName() == null)
					{
						return;
					}
					
                    this._ActiveCompanyDFQ = this.oBELNELIX.GetQBFileName();
				}
				if (Operators.CompareString(this._CompanyFileDFQ, this._ActiveCompanyDFQ, false) != 0)
				{
					if (this._CompanyFileDFQ.Length > 0 && Operators.CompareString(this._ActiveCompanyDFQ, "", false) != 0)
					{
						switchingFiles = true;
					}
					if (this._ActiveCompanyDFQ.Length == 0 && this._CompanyFileDFQ.Length == 0)
					{
						this.CloseQuickbooks();
					}
					this._ActiveCompanyDFQ = this._CompanyFileDFQ;
					MyProject.Forms.MainForm.UcTableSelection1.Tables.Items.Clear();
					MyProject.Forms.MainForm.UcSync1.gridData.DataSource = null;
					MyProject.Forms.MainForm.UcSync1.gridData.Rows.Clear();
					MyProject.Forms.MainForm.UcSync1.lblHeader.Text = string.Format("<html><span><font=Arial><Color=White><size=18>SELVETIA {0} Synchronization Pending</span><span></html>", modInstanceInfo.CompanyDisplayName);
					if (switchingFiles)
					{
						MyProject.Forms.MainForm.UcSync1.PauseTime = 0;
						MyProject.Forms.MainForm.UcSync1.ResetPauseTimeForMultiFileSync = -1;
						MyProject.Forms.MainForm.UcSync1.CircularSyncIsPaused = false;
					}
					Application.DoEvents();
				}
				try
				{
					try
					{
						this.InitializeBELNELIX(false);
						try
						{
							companyName = this._oQOODBC.DBLookup("CompanyName", "Company", "", "", true);
							// Here the authorizing flag is cleared on an empty result, whereas
							// GetCompanyName clears it after any lookup that doesn't throw.
							if (Operators.CompareString(companyName, "", false) == 0)
							{
								this.bAuthorizingQB = false;
							}
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							if (!this.bAuthorizingQB)
							{
								// No CloseQuickbooks call comes first here;
								// OpenOrAuthorizeQuickBooks(false) closes and restarts the
								// application itself.
								this.OpenOrAuthorizeQuickBooks(false);
							}
							ProjectData.ClearProjectError();
						}
						if (this._oQOODBC.Errors.Count == 0)
						{
							if (Operators.CompareString(companyName, "", false) != 0)
							{
								this._QuickBooksIsAuthorized = true;
							}
							if (Operators.CompareString(companyName, "", false) != 0)
							{
								this.ActiveCompanyName = companyName;
							}
						}
						else if (Strings.InStr(Conversions.ToString(this._oQOODBC.Errors[0]), "80040", CompareMethod.Binary) != 0)
						{
							this._QuickBooksIsAuthorized = false;
						}
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						if (Strings.InStr(ex.Message, "80040", CompareMethod.Binary) > 0)
						{
							this._QuickBooksIsAuthorized = false;
						}
						ProjectData.ClearProjectError();
					}
				}
				finally
				{
					if (!this._QuickBooksIsAuthorized)
					{
						this.ActiveCompanyName = "Not Authorized";
						if (!this.bAuthorizingQB)
						{
							this.OpenOrAuthorizeQuickBooks(false);
						}
					}
					else
					{
						this.FixCompanyName();
						this.GetTables();
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Fills in the company name on LastUsedConnection rows for the active file that still have
		/// an empty CompanyName. It skips when no file is active or the name is the "Not
		/// Authorized" placeholder.
		/// </summary>
		private void FixCompanyName()
		{
			if (this._ActiveCompanyDFQ.Length == 0)
			{
				return;
			}
			if (Operators.CompareString(this.ActiveCompanyName, "Not Authorized", false) == 0)
			{
				return;
			}
			// Makes sure modDatabase.oVDB is set up before the local queries below use it.
			modClassInitization.InitializeVistaDB();
			string commandText = "";
			// Only rows with CompanyName = '' are selected, so rows that already carry a name are
			// never overwritten.
			commandText = string.Format("Select id FROM LastUsedConnection WHERE CompanyFileName = {0} And CompanyName = ''", modDatabase.SQLText(this._ActiveCompanyDFQ));
			DataTable dataTable = modDatabase.oVDB.GetDataTable(commandText);
			// Each matching row is updated by its id, one statement per row.
			foreach (DataRow dataRow in dataTable.Rows)
			{
				commandText = string.Format("UPDATE LastUsedConnection SET CompanyName = {0} WHERE id = {1}", modDatabase.SQLText(this.ActiveCompanyName), RuntimeHelpers.GetObjectValue(dataRow["id"]));
				modDatabase.oVDB.ExecuteNonQuery(commandText);
			}
		}

		/// <summary>
		/// Rebuilds the table list from the driver's sp_Tables result and raises the Retrieving and
		/// Retrieved events around it. Any failure is swallowed, which may leave the earlier table
		/// and name list in place.
		/// </summary>
		internal void GetTables()
		{
			try
			{
				QuickBooksTablesRetrievingEventHandler quickBooksTablesRetrievingEvent = this.QuickBooksTablesRetrievingEvent;
				if (quickBooksTablesRetrievingEvent != null)
				{
					quickBooksTablesRetrievingEvent(this, new QuickBooksEventArgs("GetTables Retrieving"));
				}
				// Passing true always builds a new driver object, even when the connection string
				// is unchanged.
				this.InitializeBELNELIX(true);
				DataTable dataTable = this.oBELNELIX.GetDataTable("sp_Tables");
				// The sort applies only to the view. ToTable below produces a sorted copy, while
				// _dtTables keeps the driver's order.
				DataView defaultView = dataTable.DefaultView;
				defaultView.Sort = "TableName asc";
				// The table is stored before the name list is rebuilt, so if the loop fails,
				// dtTables already holds the new list while the names are incomplete.
				this._dtTables = dataTable;
				this._TableNamesArrayList = new ArrayList();
				foreach (DataRow dataRow in defaultView.ToTable().Rows)
				{
					string tableName = dataRow["TableName"].ToString();
					this._TableNamesArrayList.Add(tableName);
				}
				// Retrieved is raised only after every name has been copied into
				// TableNamesArrayList.
				QuickBooksTablesRetrievedEventHandler quickBooksTablesRetrievedEvent = this.QuickBooksTablesRetrievedEvent;
				if (quickBooksTablesRetrievedEvent != null)
				{
					quickBooksTablesRetrievedEvent(this, new QuickBooksEventArgs("GetTables Retrievd"));
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Reads the schema through the shared helper instance's driver but stores it in this
		/// instance's schemaTable.
		/// </summary>
		internal void GetSchema(string CurrentTable)
		{
			this.schemaTable = modClassInitization.oBELNELIXHelper.oBELNELIX.GetTableSchema(CurrentTable);
		}

		/// <summary>
		/// Runs SP_PRIMARYKEYS through the shared helper instance's driver. The table name is added
		/// without normalisation or brackets.
		/// </summary>
		internal void GetPrimaryKeyForTable(string CurrentTable)
		{
			DataTable dataTable = modClassInitization.oBELNELIXHelper.oBELNELIX.GetDataTable("SP_PRIMARYKEYS " + CurrentTable);
			// With several key rows, the last row's column wins; with none, the earlier value
			// stays.
			foreach (DataRow dataRow in dataTable.Rows)
			{
				this._QBTablePrimaryKey = dataRow["COLUMNNAME"].ToString();
			}
		}

		/// <summary>
		/// Launches the company file path itself rather than an executable, passing the start info
		/// to QBBOdbc.OpenCompanyFile. OpenHidden picks a hidden window, otherwise the window is
		/// maximized.
		/// </summary>
		internal void StartQuickBooks(bool OpenHidden)
		{
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			// FileName holds the company file path, so that path must be set before this is
			// called.
			processStartInfo.FileName = this._CompanyFileDFQ;
			if (OpenHidden)
			{
				processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			}
			else
			{
				processStartInfo.WindowStyle = ProcessWindowStyle.Maximized;
			}
			QBBOdbc.OpenCompanyFile(processStartInfo);
		}

		/// <summary>
		/// Returns true when at least one QBW32 process exists. A process named QBW, which
		/// CloseQuickbooks also kills, doesn't count here. As a side effect it takes the company
		/// name from a matching window title.
		/// </summary>
		public bool isQBRunning()
		{
			string windowTitle = "";
			Process process = null;
			// The processes are listed twice. If the last one exits between the two listings, the
			// second comes back empty and the method returns false.
			if (Enumerable.Count<Process>(Process.GetProcessesByName("QBW32")) > 0)
			{
				Process[] processesByName = Process.GetProcessesByName("QBW32");
				int i = 0;
				while (i < processesByName.Length)
				{
					process = processesByName[i];
					windowTitle = process.MainWindowTitle;
					// A title counts only if " - " and the expected vendor text both appear after
					// its first character. Any other title is ignored and the stored name stays
					// unchanged.
					if (windowTitle.IndexOf(" - ") > 0 && windowTitle.IndexOf("Intuit") > 0)
					{
						// Takes the text before the first " - ", trimmed: a title like "Alpha
						// Books - App" gives "Alpha Books". Writing the field directly raises no
						// ActiveCompanyNameChanged event.
						this._ActiveCompanyName = windowTitle.Substring(0, windowTitle.IndexOf(" - ")).Trim();
					}
					else
					{
						windowTitle = "";
					}
					Debug.WriteLine("Opened QB: " + process.MainWindowTitle + ", isResponding: " + process.Responding.ToString());
					checked
					{
						i++;
					}
				}
			}
			// process holds the last process seen, so the result doesn't depend on whether any
			// title matched.
			return !Information.IsNothing(process);
		}

		/// <summary>
		/// Returns false only when no company file is set, and true otherwise. The loop body runs
		/// at most once: if the file isn't open, it waits a second, closes the application if
		/// running, and reopens the file.
		/// </summary>
		private bool WaitForQBToOpen(int NumSecondsToWait = 15)
		{
			bool result = false;
			if (this._CompanyFileDFQ.Length == 0)
			{
				return result;
			}
			// isDFQOpen receives the full company file path, so the lock file probed is that path
			// with ".TLG" appended.
			while (!this.isDFQOpen(this._CompanyFileDFQ))
			{
				Thread.Sleep(1000);
				if (this.isQBRunning())
				{
					Debug.WriteLine("activeCompanyName: '" + this._ActiveCompanyName + "'");
					this.CloseQuickbooks();
					QBBOdbc.OpenCompanyFile(new ProcessStartInfo(this._CompanyFileDFQ));
					break;
				}
				// When the application isn't running, the file is opened without closing anything
				// first; both branches then leave the loop.
				QBBOdbc.OpenCompanyFile(new ProcessStartInfo(this._CompanyFileDFQ));
				break;
			}
			// True is returned whether or not the file actually opened after the reopen request.
			result = true;
			return result;
		}

		/// <summary>
		/// Polls once a second until the company file's lock file looks open. After more than
		/// NumSecondsToWait seconds it asks the user whether to keep waiting.
		/// </summary>
		private bool WaitForQBToOpenORG(int NumSecondsToWait = 15)
		{
			bool result = false;
			int secondsWaited = 0;
			MsgBoxResult msgBoxResult;
			// ".qbw" is removed (case-sensitive) before probing, so "Co.qbw" checks "Co.TLG",
			// whereas WaitForQBToOpen checks "Co.qbw.TLG".
			while (!this.isDFQOpen(Strings.Replace(this._CompanyFileDFQ, ".qbw", "", 1, -1, CompareMethod.Binary)))
			{
				Thread.Sleep(1000);
				secondsWaited = checked(secondsWaited + 1);
				if (this.isQBRunning())
				{
					Debug.WriteLine("activeCompanyName: '" + this._ActiveCompanyName + "'");
				}
				else
				{
					Debug.WriteLine("QB isn't running after: " + Conversions.ToString(secondsWaited) + " seconds");
				}
				// With the default of 15, the prompt appears after the 16th one-second wait. Retry
				// resets the count to give another 16 seconds.
				if (secondsWaited > NumSecondsToWait)
				{
					msgBoxResult = Interaction.MsgBox("WARNING: It appears that the company file is not open in QuickBooks!\r\nDo you wish to continue retrying for another 15 seconds, or do you want to quit and move on?", MsgBoxStyle.RetryCancel, "Confirm continue");
					if (msgBoxResult == MsgBoxResult.Retry)
					{
						secondsWaited = 0;
					}
					else
					{
						// Cancel hands over to WaitForQBToOpen, which reopens the file once and
						// returns its result.
						return this.WaitForQBToOpen(15);
					}
				}
			}
			result = true;
			return result;
		}

		/// <summary>
		/// Probes whether another process holds the file at dfq + ".TLG". A missing file gives
		/// false. A file that opens for shared reading gives false. Any failure to open it gives
		/// true.
		/// </summary>
		public bool isDFQOpen(string dfq)
		{
			bool result = false;
			string tlgFilePath = "";
			// For example, dfq "C:\Data\Co" probes "C:\Data\Co.TLG".
			tlgFilePath = dfq + ".TLG";
			if (File.Exists(tlgFilePath))
			{
				try
				{
					// Opening with FileShare.Read fails if another process already has the file
					// open for writing, and this method reads that failure as "open".
					FileStream fileStream = File.Open(tlgFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
					try
					{
						fileStream.Close();
					}
					finally
					{
						if (fileStream != null)
						{
							((IDisposable)fileStream).Dispose();
						}
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					// Every exception counts as open, including access-denied errors on a file
					// that no process holds.
					result = true;
					ProjectData.ClearProjectError();
				}
			}
			return result;
		}


		/// <summary>
		/// Same probe as isDFQOpen: false for a missing or readable lock file, true when opening it
		/// fails.
		/// </summary>
		public bool isDFQOpenORG(string dfq)
		{
			bool result = false;
			string tlgFilePath = "";
			tlgFilePath = dfq + ".TLG";
			if (File.Exists(tlgFilePath))
			{
				try
				{
					FileStream fileStream = File.Open(tlgFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
					try
					{
						fileStream.Close();
					}
					finally
					{
						if (fileStream != null)
						{
							((IDisposable)fileStream).Dispose();
						}
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					result = true;
					ProjectData.ClearProjectError();
				}
			}
			return result;
		}

		/// <summary>
		/// A single double-quote character, useful when building generated code that must contain
		/// quotes.
		/// </summary>
		internal const string dblQuote = "\"";
		private const string m_DefaultOPTFileLocation = "C:\\SELVETIA3\\OPTIMIZER\\";
		private int rowCount;
		/// <summary>
		/// The last connection string recorded by the BELNELIXConnectionString setter. It starts as
		/// "", so the first real assignment never closes the application.
		/// </summary>
		private string _PreviousBELNELIXConnectionString;
		/// <summary>
		/// True from the moment an authorization flow starts until a company-name lookup in
		/// GetCompanyName completes without throwing. While it is true, GetCompanyName won't start
		/// another authorization.
		/// </summary>
		private bool bAuthorizingQB;

	}

}
