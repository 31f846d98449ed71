// Stands in for element property binding of Telerik UI for WinForms: a property of one element follows a property
// of another (one way), or both follow each other (two way).
using System;

namespace Telerik.WinControls
{
    [Flags]
    public enum PropertyBindingOptions { None = 0, OneWay = 1, TwoWay = 2 }

    public partial class RadObject
    {
        /// <summary>Copies the source property to this property now and whenever it changes; two way also copies back.</summary>
        public void BindProperty(RadProperty propertyToBind, RadObject sourceObject, RadProperty sourceProperty, PropertyBindingOptions options)
        {
            bool updating = false;
            Action<RadObject, RadProperty, RadObject, RadProperty> copy = (from, fromProperty, to, toProperty) =>
            {
                if (updating) { return; }
                updating = true;
                try { to.SetValue(toProperty, from.GetValue(fromProperty)); }
                finally { updating = false; }
            };
            copy(sourceObject, sourceProperty, this, propertyToBind);
            sourceObject.RadPropertyChanged += (s, e) => { if (e.Property == sourceProperty) { copy(sourceObject, sourceProperty, this, propertyToBind); } };
            if ((options & PropertyBindingOptions.TwoWay) != 0)
            {
                this.RadPropertyChanged += (s, e) => { if (e.Property == propertyToBind) { copy(this, propertyToBind, sourceObject, sourceProperty); } };
            }
        }
    }
}

namespace Telerik.WinControls
{
    /// <summary>Bindings of element properties to properties of other objects (source to element).</summary>
    public partial class ElementBindingsCollection
    {
        private readonly RadElement owner;
        private readonly System.Collections.Generic.List<Action> unbinders = new System.Collections.Generic.List<Action>();

        public ElementBindingsCollection(RadElement owner) { this.owner = owner; }

        public int Count { get { return this.unbinders.Count; } }

        /// <summary>Sets the element's property from the source's member now and whenever the source reports it changed.</summary>
        public void Add(string propertyName, object dataSource, string dataMember, bool formattingEnabled, System.Windows.Forms.DataSourceUpdateMode updateMode)
        {
            System.ComponentModel.PropertyDescriptor target = System.ComponentModel.TypeDescriptor.GetProperties(this.owner)[propertyName];
            System.ComponentModel.PropertyDescriptor source = System.ComponentModel.TypeDescriptor.GetProperties(dataSource)[dataMember];
            if (target == null || source == null) { throw new ArgumentException("Cannot bind " + propertyName + " to " + dataMember + "."); }
            Action push = () => target.SetValue(this.owner, source.GetValue(dataSource));
            push();
            System.ComponentModel.INotifyPropertyChanged notifying = dataSource as System.ComponentModel.INotifyPropertyChanged;
            if (notifying != null)
            {
                System.ComponentModel.PropertyChangedEventHandler handler = (s, e) => { if (e.PropertyName == dataMember) { push(); } };
                notifying.PropertyChanged += handler;
                this.unbinders.Add(() => notifying.PropertyChanged -= handler);
            }
            else
            {
                this.unbinders.Add(() => { });
            }
        }

        public void Clear()
        {
            foreach (Action unbind in this.unbinders) { unbind(); }
            this.unbinders.Clear();
        }
    }

    public partial class RadElement
    {
        private ElementBindingsCollection dataBindings;
        public ElementBindingsCollection DataBindings { get { return this.dataBindings ?? (this.dataBindings = new ElementBindingsCollection(this)); } }
    }
}
