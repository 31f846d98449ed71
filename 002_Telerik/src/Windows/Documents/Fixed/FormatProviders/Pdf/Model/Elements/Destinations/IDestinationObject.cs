/*
 * A destination that is also a PDF primitive with an instance id and shared-object behaviour, and
 * that reports whether it is named.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Destinations
{
    interface IDestinationObject : IPdfPrimitive, IInstanceIdOwner, IPdfSharedObject
    {
        /// <summary>
        /// True when the destination is a named destination.
        /// </summary>
        bool IsNamed { get; }
    }
}
