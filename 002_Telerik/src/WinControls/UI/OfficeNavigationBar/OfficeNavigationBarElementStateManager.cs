/*
 * Extends the strip view element's enabled states with an IsLargeFont state, which applies while
 * RadOfficeNavigationBarElement.UseLargeFont is true. IsLargeFont is registered as a default
 * visible state ahead of the base ones, and the new node is added to the composite node the base
 * builds.
 */
using Telerik.WinControls.Styles;


namespace Telerik.WinControls.UI.OfficeNavigationBar
{
    public class OfficeNavigationBarElementStateManager : StripViewElementStateManager
    {
        protected override StateNodeBase CreateEnabledStates()
        {
            CompositeStateNode stateNodeBase = base.CreateEnabledStates() as CompositeStateNode;
            StateNodeBase stateNode = new StateNodeWithCondition("IsLargeFont", new SimpleCondition(RadOfficeNavigationBarElement.UseLargeFontProperty, true));

            stateNodeBase.AddState(stateNode);
            return stateNodeBase;
        }

        protected override void AddDefaultVisibleStates(ItemStateManager sm)
        {
            sm.AddDefaultVisibleState("IsLargeFont");
            base.AddDefaultVisibleStates(sm);
        }
    }
}
