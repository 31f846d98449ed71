/*
 * Immutable registry, ordering and supplement triple describing a character collection, with one
 * shared default instance.
 */
using System.Text;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal class CidSystemInfo
    {
        private static readonly CidSystemInfo defaultValue;

        private readonly string registry;
        private readonly string ordering;
        private readonly int supplement;

        /// <summary>
        /// The default is created once here with registry "Adobe", ordering "Identity" and
        /// supplement 0, and every read of Default returns that same object.
        /// </summary>
        static CidSystemInfo()
        {
            defaultValue = new CidSystemInfo("Adobe", "Identity", 0);
        }

        public CidSystemInfo(string registry, string ordering, int supplement)
        {
            this.registry = registry;
            this.ordering = ordering;
            this.supplement = supplement;
        }

        public static CidSystemInfo Default
        {
            get { return defaultValue; }
        }

        public string Registry
        {
            get { return this.registry; }
        }

        public string Ordering
        {
            get { return this.ordering; }
        }

        public int Supplement
        {
            get { return this.supplement; }
        }
    }
}
