namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Defines what the ResetForm action does with the fields specified by the set of fields.
    /// </summary>
    public enum ResetFormType
    {
        /// <summary>
        /// The specified set of fields gets reset.
        /// </summary>
        Include,

        /// <summary>
        /// All fields except the ones specified by the set of fields get reset.
        /// </summary>
        Exclude
    }
}
