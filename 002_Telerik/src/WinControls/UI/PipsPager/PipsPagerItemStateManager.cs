/*
 * Defines one visual state for pip items, Selected, which is active while the item's
 * SelectedProperty is true. It is also registered as a default visible state, so it can be styled.
 */
using Telerik.WinControls.Styles;

namespace Telerik.WinControls.UI.PipsPager
{
    internal class PipsPagerItemStateManager : ItemStateManagerFactory
    {
        protected override StateNodeBase CreateDefaultStates()
        {
            var selectedNode = new StateNodeWithCondition("Selected", new SimpleCondition(PipsPagerItem.SelectedProperty, true));

            var states = new CompositeStateNode("Pips pager item states");
            states.AddState(selectedNode);

            return states;
        }

        protected override void AddDefaultVisibleStates(ItemStateManager sm) 
        {
            sm.AddDefaultVisibleState("Selected");

            base.AddDefaultVisibleStates(sm);
        }
    }
}
