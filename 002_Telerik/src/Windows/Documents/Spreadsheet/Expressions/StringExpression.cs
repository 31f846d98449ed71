using System.Text;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    /// <summary>
    /// Represents a string constant expression in a formula.
    /// </summary>
    public class StringExpression : ConstantExpression<string>
    {
        #region Fields

        /// <summary>
        /// Gets an empty expression.
        /// </summary>
        public static readonly StringExpression Empty = new StringExpression(string.Empty);

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StringExpression"/> class with the provided value.
        /// </summary>
        /// <param name="value">The constant value of the formula.</param>
        /// <exception cref="System.ArgumentNullException">
        /// value is null
        /// </exception>
        public StringExpression(string value)
            : base(value)
        {
            // Runs after the base constructor, so the base has already received the value by the
            // time a null is rejected.
            Guard.ThrowExceptionIfNull(value, "value");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns formula string representation of an instance.
        /// </summary>
        /// <param name="cultureInfo">Provides culture-specific information for formatting and parsing.</param>
        /// <returns>A string that represents the current object in formula format.</returns>
        internal override string ToString(SpreadsheetCultureHelper cultureInfo)
        {
            StringBuilder value = new StringBuilder();

            value.Append("\"");

            // Embedded quotes are doubled so the text reads back as one literal, e.g. say "hi"
            // becomes "say ""hi""".
            value.Append(base.ToString(cultureInfo).Replace("\"", "\"\""));
            value.Append("\"");

            return value.ToString();
        }
    }

    #endregion
}
