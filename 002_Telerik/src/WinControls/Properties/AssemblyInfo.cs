using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("WinControls.Tests")]
