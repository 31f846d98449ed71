/*
 * Exposes one shared object instance through a static field.
 */
namespace Telerik.WinControls
{
    internal class Locker
    {
        /// <summary>
        /// Created once at type initialization, so all callers share it.
        /// </summary>
        public static object SyncObj = new object();

        public Locker()
        {

        }
    }
}
