namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    /// <summary>
    /// Specifies the PdfDocument font flags
    /// </summary>
    internal enum FontFlag
    {
        /// <summary>
        /// Represents font with uniform letter widts, suc as courier
        /// </summary>
        FixedPitch = 1,

        /// <summary>
        /// Represents font with Serifs
        /// </summary>
        Serif = 2,

        /// <summary>
        /// Contains sumbols outside the standart Latin character set
        /// </summary>
        Symbolic = 3,

        /// <summary>
        /// Is cursive
        /// </summary>
        Script = 4,

        /// <summary>
        /// Is the negation of <see cref="Symbolic"/>
        /// </summary>
        Nonsymbolic = 6,

        /// <summary>
        /// Is italidc or oblique
        /// </summary>
        Italic = 7,

        /// <summary>
        /// Contains no lowercase letters
        /// </summary>
        AllCap = 17,

        /// <summary>
        /// Contains small letters
        /// </summary>
        SmallCap = 18,

        /// <summary>
        /// Weight has to be used when displaying characters
        /// </summary>
        ForceBold = 19
    }
}
