using System.Runtime.CompilerServices;

// The Document Processing fragments build barcodes from this library's internal types.
[assembly: InternalsVisibleTo("Telerik.Windows.Documents")]
[assembly: InternalsVisibleTo("QUARIZA.Tests")]
