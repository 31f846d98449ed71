/*
 * Builds the styling state setup for a vertical time-table stack layout. It exposes one state,
 * "ClockBeforeTables", which holds when the property given to the constructor is true.
 * CreateSpecificStates wraps that conditional state in a composite node, and CreateStateManager
 * registers the same name as a default visible state.
 */
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Styles;

namespace Telerik.WinControls.UI
{
    public class TimeTableStackLayoutElementVerticalStateManager : ItemStateManagerFactory
    {
        private RadProperty clockBeforeTablesProperty;

        public TimeTableStackLayoutElementVerticalStateManager(RadProperty clockBeforeTablesProperty)
        {
            this.clockBeforeTablesProperty = clockBeforeTablesProperty;
        }

        protected override StateNodeBase CreateSpecificStates()
        {
            // Keep this state name identical to the string registered in CreateStateManager.
            StateNodeWithCondition clockBeforeTablesState = new StateNodeWithCondition("ClockBeforeTables", new SimpleCondition(this.clockBeforeTablesProperty, true));

            CompositeStateNode groupedStates = new CompositeStateNode("TimeTableStackLayoutElementVerticalStateManager states");
            groupedStates.AddState(clockBeforeTablesState);

            return groupedStates;
        }

        protected override ItemStateManagerBase CreateStateManager()
        {
            ItemStateManagerBase manager = base.CreateStateManager();
            manager.AddDefaultVisibleState("ClockBeforeTables");
            return manager;
        }
    }
}
