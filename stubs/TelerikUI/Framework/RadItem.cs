// Stands in for RadItem and the item state machinery (Telerik.WinControls.Styles) of Telerik UI for WinForms:
// state managers evaluate their conditions on an item and give it a visual state name.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>Something that can be dragged.</summary>
    public interface ISupportDrag { }

    /// <summary>Where a dropped item goes against the item it is dropped on.</summary>
    public enum DropPosition { None, BeforeNode, AfterNode, AsChildNode }

    public partial class RadItem : VisualElement, ISupportDrag
    {
        public static readonly RadProperty TextProperty = RadProperty.Register("Text", typeof(string), typeof(RadItem),
            new RadElementPropertyMetadata(string.Empty, ElementPropertyOptions.AffectsLayout));

        public virtual string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }
        public string ToolTipText { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }

        /// <summary>Whether dragged items may be dropped on this item.</summary>
        public bool AllowDrop { get; set; }
        public bool AllowDrag { get; set; }

        /// <summary>Whether a drag may start from a point of the item.</summary>
        protected virtual bool CanDragCore(Point dragStartPoint) { return this.AllowDrag && this.Enabled; }

        /// <summary>What a dragged object does when dropped on the item: nothing, unless the item says so.</summary>
        protected virtual void ProcessDragDrop(Point dropLocation, ISupportDrag dragObject) { }

        public static readonly RoutedEvent KeyDownEvent = new RoutedEvent("KeyDown");
        public static readonly RoutedEvent KeyUpEvent = new RoutedEvent("KeyUp");

        /// <summary>Key input of an item also bubbles to its parents.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (this.Parent != null) { this.Parent.RaiseBubbleEvent(this, new RoutedEventArgs(e, KeyDownEvent)); }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (this.Parent != null) { this.Parent.RaiseBubbleEvent(this, new RoutedEventArgs(e, KeyUpEvent)); }
        }
    }

    public partial class RoutedEvent
    {
        public RoutedEvent(string eventName) { this.EventName = eventName; }
        public string EventName { get; private set; }
    }

    public partial class RoutedEventArgs : EventArgs
    {
        public RoutedEventArgs(EventArgs originalEventArgs, RoutedEvent routedEvent)
        {
            this.OriginalEventArgs = originalEventArgs;
            this.RoutedEvent = routedEvent;
        }
        public EventArgs OriginalEventArgs { get; private set; }
        public RoutedEvent RoutedEvent { get; private set; }
        public bool Canceled { get; set; }
    }

    public static partial class ItemStateManagerFactoryRegistry
    {
        private static readonly Dictionary<Type, Styles.ItemStateManagerFactory> factories = new Dictionary<Type, Styles.ItemStateManagerFactory>();

        public static void AddStateManagerFactory(Styles.ItemStateManagerFactory factory, Type itemType) { factories[itemType] = factory; }

        public static Styles.ItemStateManagerBase GetStateManager(Type itemType)
        {
            for (Type t = itemType; t != null; t = t.BaseType)
            {
                Styles.ItemStateManagerFactory factory;
                if (factories.TryGetValue(t, out factory)) { return factory.StateManagerInstance; }
            }
            return null;
        }
    }

    public partial class RadPropertyChangedEventArgs
    {
        public static readonly RadPropertyChangedEventArgs Empty = new RadPropertyChangedEventArgs(null, null, null, null);
    }

    public partial class RadElement
    {
        private Styles.ItemStateManagerBase stateManager;

        /// <summary>The state manager registered for this element's type (or a base type).</summary>
        public Styles.ItemStateManagerBase StateManager
        {
            get { return this.stateManager ?? (this.stateManager = ItemStateManagerFactoryRegistry.GetStateManager(this.GetType())); }
        }

        /// <summary>The state name the state manager computed, e.g. "PipsPagerItem.Selected".</summary>
        public string VisualState { get; internal set; }

        partial void OnStatePropertyChanged(RadPropertyChangedEventArgs e)
        {
            if (this.StateManager != null) { this.StateManager.ItemStateChanged(this, e); }
        }
    }
}

namespace Telerik.WinControls.Styles
{
    public abstract partial class Condition
    {
        public abstract bool Evaluate(RadObject target);
    }

    public partial class SimpleCondition : Condition
    {
        public SimpleCondition(RadProperty property, object value)
        {
            this.Property = property;
            this.Value = value;
        }
        public RadProperty Property { get; private set; }
        public object Value { get; private set; }
        public override bool Evaluate(RadObject target) { return object.Equals(target.GetValue(this.Property), this.Value); }
    }

    public abstract partial class StateNodeBase
    {
        protected StateNodeBase(string name) { this.Name = name; }
        public string Name { get; private set; }
        /// <summary>Adds the names of the states that hold for the item.</summary>
        public abstract void EvaluateState(RadObject item, List<string> states);
    }

    public partial class StateNodeWithCondition : StateNodeBase
    {
        public StateNodeWithCondition(string name, Condition condition) : base(name) { this.Condition = condition; }
        public Condition Condition { get; private set; }
        public override void EvaluateState(RadObject item, List<string> states)
        {
            if (this.Condition.Evaluate(item)) { states.Add(this.Name); }
        }
    }

    public partial class CompositeStateNode : StateNodeBase
    {
        private readonly List<StateNodeBase> states = new List<StateNodeBase>();
        public CompositeStateNode(string name) : base(name) { }
        public void AddState(StateNodeBase state) { if (state != null) { this.states.Add(state); } }
        public override void EvaluateState(RadObject item, List<string> result)
        {
            foreach (StateNodeBase state in this.states) { state.EvaluateState(item, result); }
        }
    }

    public partial class ItemStateManagerBase
    {
        private readonly List<string> defaultVisibleStates = new List<string>();
        public IList<string> DefaultVisibleStates { get { return this.defaultVisibleStates; } }
        public void AddDefaultVisibleState(string state) { this.defaultVisibleStates.Add(state); }
        public virtual void ItemStateChanged(RadObject senderItem, RadPropertyChangedEventArgs changeArgs) { }
        public virtual bool VerifyState(string themeRoleName, string key) { return true; }
    }

    /// <summary>Joins the names of the states that hold for an item into its visual state.</summary>
    public partial class ItemStateManager : ItemStateManagerBase
    {
        public ItemStateManager(StateNodeBase rootState) { this.RootState = rootState; }
        public StateNodeBase RootState { get; private set; }

        public override void ItemStateChanged(RadObject senderItem, RadPropertyChangedEventArgs changeArgs)
        {
            List<string> states = new List<string>();
            if (this.RootState != null) { this.RootState.EvaluateState(senderItem, states); }
            this.SetItemState(senderItem, string.Join(".", states));
        }

        public void SetItemState(RadObject item, string state)
        {
            RadElement element = item as RadElement;
            if (element != null) { element.VisualState = element.GetType().Name + (state.Length > 0 ? "." + state : string.Empty); }
        }
    }

    public partial class ItemStateManagerFactory
    {
        private ItemStateManagerBase instance;

        public StateNodeBase RootState { get; private set; }

        public ItemStateManagerBase StateManagerInstance
        {
            get { return this.instance ?? (this.instance = this.CreateStateManager()); }
        }

        protected virtual ItemStateManagerBase CreateStateManager()
        {
            CompositeStateNode root = new CompositeStateNode("root");
            root.AddState(this.CreateDefaultStates());
            root.AddState(this.CreateSpecificStates());
            this.RootState = root;
            ItemStateManager manager = this.CreateStateManagerCore();
            this.AddDefaultVisibleStates(manager);
            return manager;
        }

        protected virtual StateNodeBase CreateDefaultStates()
        {
            CompositeStateNode states = new CompositeStateNode("default states");
            states.AddState(new StateNodeWithCondition("Disabled", new SimpleCondition(RadElement.EnabledProperty, false)));
            states.AddState(new StateNodeWithCondition("MouseOver", new SimpleCondition(RadElement.IsMouseOverProperty, true)));
            states.AddState(new StateNodeWithCondition("MouseDown", new SimpleCondition(RadElement.IsMouseDownProperty, true)));
            return states;
        }

        protected virtual StateNodeBase CreateSpecificStates() { return null; }
        protected virtual ItemStateManager CreateStateManagerCore() { return new ItemStateManager(this.RootState); }
        protected virtual void AddDefaultVisibleStates(ItemStateManager sm) { }
    }

}

namespace Telerik.WinControls.UI.StepProgressBar
{
    public partial class StepNavigationButtonElementStateManagerFactory : Styles.ItemStateManagerFactory { }
}
