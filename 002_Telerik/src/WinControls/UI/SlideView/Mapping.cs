namespace Telerik.WinControls.UI.SlideView
{
    /// <summary>Represents the conversion mapping between a ReportItem and a VisualElement property or none element.</summary>
    public class Mapping
    {
        /// <summary>
        /// Fixed once built: element, property and name are stored without checks, so a null
        /// property or name reaches whoever reads the mapping.
        /// </summary>
        public Mapping(VisualElement element, RadProperty property, string propertyName)
        {
            this.Element = element;
            this.Property = property;
            this.PropertyName = propertyName;
        }

        /// <summary> Gets the VisualElement, that converted from the report item which is instance of this mapping. 
        /// The VisualElement also encapsulates an instance of this mapping at State property to let you know from which ReportItem it has been converted. </summary>
        public VisualElement Element { get; }

        /// <summary> Gets the telerik property which value correspond to report item. </summary>
        public RadProperty Property { get; }

        /// <summary> Gets the name of this mapping. </summary>
        public string PropertyName { get; }
    }
}
