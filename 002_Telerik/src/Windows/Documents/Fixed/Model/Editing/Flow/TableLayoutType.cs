namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    /// <summary>
    /// Specifies table layout type.
    /// </summary>
    public enum TableLayoutType
    {
        /// <summary>
        /// FixedWidth is value 0 and so the default layout.
        /// </summary>
        FixedWidth,
        AutoFit
    }
}
