namespace Telerik.Windows.Documents.Fixed.Model.Editing.Tables
{
    /// <summary>
    /// Represents the possible values for a table border model.
    /// </summary>
    public enum BorderCollapse
    {
        /// <summary>
        /// Indicates that each table cell has its own borders.
        /// </summary>
        Collapse,

        /// <summary>
        /// Indicates that the cells will share borders.
        /// </summary>
        Separate
    }
}
