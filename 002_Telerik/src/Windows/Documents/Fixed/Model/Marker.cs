/*
 * Holds a tag name that is fixed at construction.
 */
namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class Marker
    {     
        public Marker(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }
}
