namespace Telerik.Windows.Documents.Fixed.Model.Editing.Lists
{
    /// <summary>
    /// Represents the possible types of predefined <see cref="Model.Editing.Lists.ListTemplate"/> by bullet or numbered marker.
    /// </summary>
    public enum ListTemplateType
    {
        /// <summary>
        /// A default bulleted <see cref="Model.Editing.Lists.ListTemplate"/>.
        /// </summary>
        BulletDefault,

        /// <summary>
        /// A default numbered <see cref="Model.Editing.Lists.ListTemplate"/>
        /// </summary>
        NumberedDefault,

        /// <summary>
        /// A default numbered <see cref="Model.Editing.Lists.ListTemplate"/> in parentheses form.
        /// </summary>
        NumberedParentheses,

        /// <summary>
        /// A default hierarchical numbered <see cref="Model.Editing.Lists.ListTemplate"/>.
        /// </summary>
        NumberedHierarchical
    }
}
