/*
 * Delegate type for a callback that receives an object to dispose.
 */
using System;

namespace Telerik.WinControls.XmlSerialization
{
    public delegate void DisposeObjectDelegate(IDisposable toBeDisposed);
}
