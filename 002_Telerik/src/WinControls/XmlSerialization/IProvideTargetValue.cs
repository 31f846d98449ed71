/*
 * Exposes a target object, an untyped target property and a source string value.
 */
namespace Telerik.WinControls.XmlSerialization
{
    public interface IProvideTargetValue
    {
        object TargetObject { get; }

        object TargetProperty { get; }

        string SourceValue { get; }
    }
}
