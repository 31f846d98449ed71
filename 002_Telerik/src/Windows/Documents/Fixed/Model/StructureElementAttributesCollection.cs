/*
 * A plain list of structure element attributes that adds no behaviour of its own beyond List.
 */
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class StructureElementAttributesCollection : List<StructureElementAttributes>
    {
        public StructureElementAttributesCollection()
            : base()
        {
        }
    }
}
