namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Provides constants with predefined names of the <see cref="StampAnnotation"/>.
    /// </summary>
    public class StampAnnotationPredefinedNames
    {
        /// <summary>
        /// The approved name of the stamp annotation.
        /// </summary>
        public const string SBApproved = "SBApproved";

        /// <summary>
        /// The not approved name of the stamp annotation.
        /// </summary>
        public const string SBNotApproved = "SBNotApproved";

        /// <summary>
        /// The draft name of the stamp annotation.
        /// </summary>
        public const string SBDraft = "SBDraft";

        /// <summary>
        /// The final name of the stamp annotation.
        /// </summary>
        public const string SBFinal = "SBFinal";

        /// <summary>
        /// The for comment name of the stamp annotation.
        /// </summary>
        public const string SBForComment = "SBForComment";

        /// <summary>
        /// The for public release name of the stamp annotation.
        /// </summary>
        public const string SBForPublicRelease = "SBForPublicRelease";

        /// <summary>
        /// The not for public release name of the stamp annotation.
        /// </summary>
        public const string SBNotForPublicRelease = "SBNotForPublicRelease";

        /// <summary>
        /// The void name of the stamp annotation.
        /// </summary>
        public const string SBVoid = "SBVoid";

        /// <summary>
        /// The preliminary results name of the stamp annotation.
        /// </summary>
        public const string SBPreliminaryResults = "SBPreliminaryResults";

        /// <summary>
        /// The information only name of the stamp annotation.
        /// </summary>
        public const string SBInformationOnly = "SBInformationOnly";

        /// <summary>
        /// The confidential name of the stamp annotation.
        /// </summary>
        public const string SBConfidential = "SBConfidential";

        /// <summary>
        /// The rejected name of the stamp annotation.
        /// </summary>
        public const string SBRejected = "SBRejected";

        /// <summary>
        /// The completed name of the stamp annotation.
        /// </summary>
        public const string SBCompleted = "SBCompleted";
    }
}
