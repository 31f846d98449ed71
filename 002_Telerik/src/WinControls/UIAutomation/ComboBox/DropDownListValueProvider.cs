using Telerik.WinControls.UIAutomation.ComboBox;
using Telerik.WinControls.UIAutomation;
using Telerik.WinControls.UI;
using System.Windows.Automation.Provider;

namespace Telerik.WinControls.UIAutomation.ComboBox
{
    /// <summary>
    /// This class incorporates the <see cref="IValueProvider"/> UIAutomation interface for the <see cref="RadDropDownList"/> class.
    /// </summary>
    internal class DropDownListValueProvider : IValueProvider
    {
        /// <summary>
        /// The UIAutomation provider of the element that owns the provider.
        /// </summary>
        private RadDropDownListUIAutomationProvider ownerProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownListValueProvider"/> class.
        /// </summary>
        /// <param name="ownerProvider">The UIAutomation provider of the element that owns the provider.</param>
        public DropDownListValueProvider(RadDropDownListUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        /// <summary>
        /// Gets the current value of control.
        /// </summary>
        public string Value
        {
            // A null text is returned as null and not as an empty string.
            get
            {
                object value = this.GetValue();
                return value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// Gets a value indicating whether control is read-only.
        /// </summary>
        public bool IsReadOnly => this.ownerProvider.Owner.DropDownStyle == RadDropDownStyle.DropDownList;

        /// <summary>
        /// Gets the current value of control.
        /// </summary>
        /// <returns>
        /// The value of the control.
        /// </returns>
        public object GetValue()
        {
            string text = null;
            // The text is read on the UI thread through a blocking Invoke, and the captured local
            // carries it back to this thread.
            this.ownerProvider.Owner.Invoke(new global::System.Action(()=>{ text = ownerProvider.Owner.Text;}));
            return text;
        }

        /// <summary>
        /// Sets the value of control.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public void SetValue(string value)
        {
            // SetValue does not check IsReadOnly, so it also writes the text when the style is
            // DropDownList.
            this.ownerProvider.Owner.Invoke(new global::System.Action(() => { ownerProvider.Owner.Text = value; }));
        }
    }
}
