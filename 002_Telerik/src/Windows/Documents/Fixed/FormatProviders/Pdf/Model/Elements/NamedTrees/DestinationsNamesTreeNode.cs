/*
 * Models a node of the destinations name tree and enumerates the named destinations beneath it
 * during import. A node with its own Names array returns that array's Store directly; otherwise
 * each entry of Kids is converted to a child node through its object descriptor and walked
 * recursively, yielding destinations lazily. A visited set shared across the walk makes a node
 * instance that is reached a second time yield nothing, so the same instance is not walked again.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NamedTrees
{
    /// <summary>
    /// Encapsulates a document PDF node.
    /// </summary>
    internal class DestinationsNamesTreeNode : PdfObject
    {
        /// <summary>
        /// Gets the name of the "Names" pdf property.
        /// </summary>
        public const string NamesName = "Names";

        /// <summary>
        /// Gets the name of the "Kids" pdf property.
        /// </summary>
        public const string KidsName = "Kids";

        private readonly ReferenceLoadOnDemandProperty<NamedDestinationsArrayObject> dests;
        private readonly ReferenceLoadOnDemandProperty<PdfArray> kids;

        /// <summary>
        /// Initializes a new instance of the <see cref="DestinationsNamesTreeNode"/> class.
        /// </summary>
        public DestinationsNamesTreeNode()
        {
            this.dests = this.RegisterReferenceProperty<NamedDestinationsArrayObject>(new PdfPropertyDescriptor(NamesName, false, PdfPropertyRestrictions.MustBeIndirectReference));
            this.kids = this.RegisterReferenceProperty<PdfArray>(new PdfPropertyDescriptor(KidsName, false, PdfPropertyRestrictions.MustBeIndirectReference));
        }

        /// <summary>
        /// Gets or sets the destinations.
        /// </summary>
        /// <value>
        /// The destinations.
        /// </value>
        public NamedDestinationsArrayObject Destinations
        {
            get
            {
                return this.dests.GetValue();
            }
            set
            {
                this.dests.SetValue(value);
            }
        }

        /// <summary>
        /// Gets or sets the destination nodes.
        /// </summary>
        /// <value>
        /// The destination nodes.
        /// </value>
        public PdfArray Kids
        {
            get
            {
                return this.kids.GetValue();
            }
            set
            {
                this.kids.SetValue(value);
            }
        }

        internal IEnumerable<NamedDestinationObject> EnumerateChildDestinations(PostScriptReader reader, IPdfImportContext context)
        {
            // Each call starts with a fresh visited set, so separate enumerations of the same tree
            // do not affect each other.
            return this.EnumerateChildDestinations(reader, context, new HashSet<DestinationsNamesTreeNode>());
        }

        private IEnumerable<NamedDestinationObject> EnumerateChildDestinations(PostScriptReader reader, IPdfImportContext context, HashSet<DestinationsNamesTreeNode> visited)
        {
            // HashSet.Add returns false for a node already in the set; this check runs when the
            // method is called, while EnumerateKids is lazy, so child nodes enter the set only as
            // the result is iterated.
            if (!visited.Add(this))
            {
                return Enumerable.Empty<NamedDestinationObject>();
            }

            // Names takes precedence over Kids: a node that has both returns only its own Names
            // entries and its kids are never visited.
            if (this.Destinations != null)
            {
                return this.Destinations.Store;
            }
            else if (this.Kids != null)
            {
                return this.EnumerateKids(reader, context, visited);
            }

            return Enumerable.Empty<NamedDestinationObject>();
        }

        private IEnumerable<NamedDestinationObject> EnumerateKids(PostScriptReader reader, IPdfImportContext context, HashSet<DestinationsNamesTreeNode> visited)
        {
            // Because this method is an iterator, none of the body runs until the caller
            // enumerates, so each kid is converted only when the enumeration reaches it.
            for (int i = 0; i < this.Kids.Count; i++)
            {
                IPdfPrimitive kid = this.Kids[i];
                PdfObjectDescriptor descriptor = kid.PdfObjectDescriptorProvider.GetPdfObjectDescriptor<DestinationsNamesTreeNode>();
                // The descriptor's converter turns the raw kid primitive into a
                // DestinationsNamesTreeNode; the cast throws InvalidCastException if it returns
                // another type.
                DestinationsNamesTreeNode child = (DestinationsNamesTreeNode)descriptor.Converter.Convert(typeof(DestinationsNamesTreeNode), reader, context, kid);
                foreach (NamedDestinationObject destination in child.EnumerateChildDestinations(reader, context, visited))
                {
                    yield return destination;
                }
            }
        }
    }
}
