/*
 * Checks for the BELNELIX driver before syncing by looking for its install folders under Program
 * Files (x86). BELNELIXIsInstalled stores its result in a field that BELNELIXDriverExists reads
 * back, so that property is only current after a check has run.
 */
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SELVETIA.My.Resources;
using Telerik.WinControls.UI;
using SELVETIA.My;

namespace SELVETIA
{
    public class Synchronizer
    {
        public delegate void StartSyncronizationEventHandler();
        public delegate void EndSyncronizationEventHandler();

        public event StartSyncronizationEventHandler StartSyncronization;

        public event EndSyncronizationEventHandler EndSyncronization;

        public bool _SyncExecuting;

        private string StartTime;
        private bool _BELNELIXDriverExists;

        public Synchronizer()
        {
            StartTime = "";
        }

        /// <summary>
        /// False until BELNELIXIsInstalled or StartSyncing has run; after that it reflects the last
        /// check.
        /// </summary>
        public bool BELNELIXDriverExists
        {
            get
            {
                return _BELNELIXDriverExists;
            }
        }

        /// <summary>
        /// Returns true on every call; nothing is checked.
        /// </summary>
        public bool QuickBooksIsInstalled()
        {
            var returnValue = true;
            return returnValue;

        }

        public bool BELNELIXIsInstalled()
        {
            var returnValue = false;
            _BELNELIXDriverExists = false;
            // The QuickBooks folder is tried first and the POS folder only when that one is
            // missing; either one counts as installed.
            if (Directory.Exists(@"C:\Program Files (x86)\BELNELIX Driver for QuickBooks"))
            {
                _BELNELIXDriverExists = true;
                returnValue = true;
            }
            else if (Directory.Exists(@"C:\Program Files (x86)\BELNELIX Driver for QuickBooks POS"))
            {
                _BELNELIXDriverExists = true;
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns an empty string on every call.
        /// </summary>
        public string SetNextScheduledRunTime()
        {
            var returnValue = "";

            return returnValue;
        }

        public void StartSyncing()
        {           
            // If the BELNELIX Driver does not exist, do not execute.                      
            if (!BELNELIXIsInstalled())
            {                
                return;
            }
        }
    }
}
