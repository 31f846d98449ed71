/*
 * Whether an annotation has a single appearance or one appearance per state.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    enum AnnotationAppearancesType
    {
        SingleStateAppearances, 

        MultiStateAppearances
    }
}
