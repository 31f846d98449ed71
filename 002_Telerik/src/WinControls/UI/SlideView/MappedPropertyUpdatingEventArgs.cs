using System.ComponentModel;
namespace Telerik.WinControls.UI.SlideView
{
    /// <summary> EventArgs, which are used on the RadReport's DataBinding. Contains information about the property being updated. </summary>
    public class MappedPropertyUpdatingEventArgs : HandledEventArgs
    {
        /// <summary>
        /// Only Value can be changed after construction, so a handler may swap in a different value
        /// to apply. PropertyType reads through Property, so it throws when the args were built
        /// with a null property.
        /// </summary>
        public MappedPropertyUpdatingEventArgs(object value, RadProperty property, VisualElement element, string propertyName, object dataObject)
        {
            // Starts unhandled; a handler sets Handled to mark the update as dealt with.
            this.Handled = false;
            this.Value = value;
            this.Property = property;
            this.Element = element;
            this.PropertyName = propertyName;
            this.DataObject = dataObject;
        }

        /// <summary> Gets the value of the property being set. </summary>
        public object Value { get; set; }

        /// <summary> Gets the property which is being modified. </summary>
        public RadProperty Property { get; }

        /// <summary> Gets the element, containing the property. </summary>
        public VisualElement Element { get; }

        /// <summary> Gets the name of the property being modified. </summary>
        public string PropertyName { get; }

        /// <summary> Gets the object over which the data binding is being performed. </summary>
        public object DataObject { get; }

        /// <summary> Gets the property type of the property. </summary>
        public System.Type PropertyType { get { return this.Property.PropertyType; } }
    }
}
