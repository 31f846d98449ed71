using Telerik.Windows.Documents.Fixed.Model.Annotations;

namespace Telerik.Windows.Documents.Fixed.Model.InteractiveForms
{
    /// <summary>
    ///  Represents the interface for widget creation - used mostly for wrapping fields.
    /// </summary>
    /// <typeparam name="T">The type of the widget that will be created/container</typeparam>
    internal interface IWidgetCreator<out T>
        where T : Widget
    {
        /// <summary>
        /// Creates a widget.
        /// </summary>
        /// <returns>T.</returns>
        T CreateWidget();
    }
}
