/*
 * Event data carrying the record count for a grid load; RecordCount stays 0 until a sender sets
 * it.
 */
using System;

namespace SELVETIA
{
    public class GridLoadedEventArgs : EventArgs
    {
        private int _RecordCount;
        public int RecordCount
        {
            get
            {
                return _RecordCount;
            }
            set
            {
                _RecordCount = value;
            }
        }
    }
}
