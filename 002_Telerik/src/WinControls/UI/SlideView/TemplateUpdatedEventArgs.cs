using System;
namespace Telerik.WinControls.UI.SlideView
{
    /// <summary> Contains event arguments, which are passed to the TemplateUpdated event. </summary>
    public class TemplateUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored as given, with no null check, and cannot be changed afterwards.
        /// </summary>
        public TemplateUpdatedEventArgs(LightVisualElement template, object dataObject)
        {
            this.Template = template;
            this.DataObject = dataObject;
        }

        /// <summary> Gets the newly generated report instance. </summary>
        public LightVisualElement Template { get; }

        /// <summary> Gets the report item's DataObject. </summary>
        public object DataObject { get; }
    }
}
