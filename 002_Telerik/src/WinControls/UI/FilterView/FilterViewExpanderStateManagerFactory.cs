/*
 * Builds the theme state tree for an element with a boolean expand property, adding an "Expanded"
 * state that holds while that property is true and making it a default visible state.
 */
using Telerik.WinControls.Styles;
namespace Telerik.WinControls.UI.FilterView
{
    public class FilterViewExpanderStateManagerFactory : ItemStateManagerFactory
    {
        private RadProperty isExpandedProperty;

        /// <summary>
        /// Each registration supplies its own property, so one factory type serves both the expand
        /// button and the header.
        /// </summary>
        public FilterViewExpanderStateManagerFactory(RadProperty isExpandedProperty)
            : base()
        {
            this.isExpandedProperty = isExpandedProperty;
        }

        protected override Telerik.WinControls.Styles.StateNodeBase CreateSpecificStates()
        {
            StateNodeWithCondition stateNode = new StateNodeWithCondition("Expanded",
                new SimpleCondition(this.isExpandedProperty, true));

            return stateNode;
        }

        protected override void AddDefaultVisibleStates(ItemStateManager sm)
        {
            base.AddDefaultVisibleStates(sm);
            sm.AddDefaultVisibleState("Expanded");
        }
    }
}
