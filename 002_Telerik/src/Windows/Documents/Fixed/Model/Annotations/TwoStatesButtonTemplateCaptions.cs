namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Captions used by the templates of two-state buttons.
    /// </summary>
    public static class TwoStatesButtonTemplateCaptions
    {
        /// <summary>
        /// Public constants are compiled into calling code, so changing a value means rebuilding
        /// the callers.
        /// </summary>
        public const string Check = "4";
        public const string Circle = "l";
        public const string Cross = "8";
        public const string Diamond = "u";
        public const string Square = "n";
        public const string Star = "H";
    }
}
