/*
 * Wraps WatermarkLabel so that its label element is a WatermarkLinkLabelElement, and forwards
 * runtime messages to that element.
 */
using Telerik.Licensing.Status;

namespace Telerik.WinControls.UI.SplashScreen
{
    public class WatermarkLinkLabel : WatermarkLabel
    {
        private WatermarkLinkLabelElement linkLabelElement;

        public WatermarkLinkLabel()
        {
        }

        /// <summary>
        /// The created element is kept so that Update can reach it without casting the base label
        /// element.
        /// </summary>
        protected override LightVisualElement CreateLabelElement()
        {
            this.linkLabelElement = new WatermarkLinkLabelElement();
            return this.linkLabelElement;
        }

        internal void Update(IRuntimeMessage runtimeMessage)
        {
            this.linkLabelElement.Update(runtimeMessage);
        }
    }
}
