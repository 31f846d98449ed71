namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Import
{
    /// <summary>
    /// Represents a checker for Shapes assembly.
    /// </summary>
    internal interface IShapesAssemblyChecker
    {
        /// <summary>
        /// Performs Shapes asembly check.
        /// </summary>
        /// <returns>True if Shapes assembly is loaded, false otherwise.</returns>
        bool IsShapesAssemblyLoaded(out string assemblyName);
    }
}
