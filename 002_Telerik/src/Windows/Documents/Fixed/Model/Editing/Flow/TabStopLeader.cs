/*
 * Leader characters for a tab stop: none, dot, hyphen, underscore or middle dot.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    enum TabStopLeader
    {
        None,
        Dot,
        Hyphen,
        Underscore,
        MiddleDot
    }
}
