namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    /// <summary>
    /// Kept apart from the fill alpha so strokes and fills can blend differently.
    /// </summary>
    interface IStrokeAlphaConstantProvider
    {
        /// <summary>
        /// The stroke alpha constant determines the affect of stroking operations onto the existent drawn content. (Content which is drawn).
        /// </summary>
        double? StrokeAlphaConstant { get; set; }
    }
}
