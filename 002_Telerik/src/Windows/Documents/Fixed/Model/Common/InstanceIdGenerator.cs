/*
 * Gives out instance ids process-wide, passing every request to one shared static IdGenerator.
 */
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    internal static class InstanceIdGenerator
    {
        private static readonly IdGenerator idGenerator = new IdGenerator();

        public static int GetNextId()
        {
            int id = idGenerator.GetNext();
            return id;
        }
    }
}
