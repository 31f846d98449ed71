namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    /// <summary>
    /// Represents the type of a form field.
    /// </summary>
    public enum FormFieldType
    {
        /// <summary>
        /// Specifies a pushbutton field.
        /// </summary>
        PushButton,

        /// <summary>
        /// Specifies a checkbox field.
        /// </summary>
        CheckBox,

        /// <summary>
        /// Specifies a radio button field.
        /// </summary>
        RadioButton,

        /// <summary>
        /// Specifies a comb-textbox field.
        /// </summary>
        CombTextBox,

        /// <summary>
        /// Specifies a textbox field.
        /// </summary>
        TextBox,

        /// <summary>
        /// Specifies a combobox field.
        /// </summary>
        ComboBox,

        /// <summary>
        /// Specifies a list-box field.
        /// </summary>
        ListBox,

        /// <summary>
        /// Specifies a signature field.
        /// </summary>
        Signature,
    }
}
