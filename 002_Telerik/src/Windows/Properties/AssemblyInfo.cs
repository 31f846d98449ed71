using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Documents.Tests")]
