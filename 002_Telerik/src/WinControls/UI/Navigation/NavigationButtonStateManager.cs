/*
 * Gives navigation buttons a Vertical theme state and a combined Disabled.Vertical state. The
 * factory builds a state tree whose Vertical node applies while the element's Vertical property is
 * true, registers the default visible states, and creates the custom manager. That manager puts a
 * disabled vertical button straight into Disabled.Vertical and accepts any theme key ending with
 * that name.
 */
using System;
using Telerik.WinControls.Styles;

namespace Telerik.WinControls.UI.Navigation
{
    internal class NavigationButtonStateManagerFactory : ItemStateManagerFactory
    {
        protected override StateNodeBase CreateDefaultStates()
        {
            StateNodeWithCondition verticalStateNode = 
                new StateNodeWithCondition("Vertical", 
                new SimpleCondition(NavigationButtonElement.VerticalProperty, true));

            CompositeStateNode stateNode = 
                new CompositeStateNode("Navigation button states");

            stateNode.AddState(verticalStateNode);

            return stateNode;
        }

        protected override void AddDefaultVisibleStates(ItemStateManager sm)
        {
            sm.AddDefaultVisibleState("Vertical");

            base.AddDefaultVisibleStates(sm);
            
            // Disabled.Vertical has no node in the tree built above;
            // NavigationButtonStateManager.ItemStateChanged sets it directly.
            sm.AddDefaultVisibleState("Disabled.Vertical");
        }

        protected override ItemStateManager CreateStateManagerCore()
        {
            return new NavigationButtonStateManager(this.RootState);
        }
    }

    internal class NavigationButtonStateManager : ItemStateManager
    {
        private readonly string VerticalDisabledStateName = "Disabled.Vertical";

        public NavigationButtonStateManager(StateNodeBase rootState) :
            base(rootState)
        { 
        }
        public override void ItemStateChanged(RadObject senderItem, RadPropertyChangedEventArgs changeArgs)
        {
            NavigationButtonElement item = senderItem as NavigationButtonElement;
            // For a button that is both disabled and vertical, the combined state is set directly
            // instead of letting the base manager evaluate the tree; a null changeArgs always goes
            // to the base.
            if (changeArgs != null &&
                !item.Enabled &&
                item.Vertical)
            {
                this.SetItemState(senderItem, VerticalDisabledStateName);
            }
            else
            {
                base.ItemStateChanged(senderItem, changeArgs);
            }
        }

        public override bool VerifyState(string themeRoleName, string key)
        {
            // Any key ending in Disabled.Vertical passes, so themes can style that state even
            // though the tree never defines it.
            if (key.EndsWith(this.VerticalDisabledStateName))
            {
                return true;
            }

            return base.VerifyState(themeRoleName, key);
        }
    }
}
