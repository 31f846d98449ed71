/*
 * Kinds of widget content: variable text, two-state, signature or push button.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    public enum WidgetContentType
    {
        VariableContent,
        TwoStatesContent,
        SignatureContent,
        PushButtonContent,
    }
}
