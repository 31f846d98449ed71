namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    /// <summary>
    /// Nullable, so having no alpha and having an explicit alpha are separate states.
    /// </summary>
    interface IAlphaConstantProvider
    {
        /// <summary>
        /// The alpha constant determines the affect of non-stroking operations onto the existent drawn content. (Content which is drawn).
        /// </summary>
        double? AlphaConstant { get; set; }
    }
}
