/*
 * Event data carrying the untyped result of finished work.
 */
using System;

namespace Telerik.Windows.Documents.Utilities
{
    internal class WorkCompletedEventArgs : EventArgs
    {
        public object Result { get; set; }
    }
}
