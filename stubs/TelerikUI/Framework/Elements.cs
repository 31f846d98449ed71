// Stands in for the element framework of Telerik UI for WinForms: property store (RadObject/RadProperty),
// element tree (RadElement), visual and light visual elements painted through System.Drawing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

// The WinControls fragments override the framework's protected internal members.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Telerik.WinControls.Fragments")]

namespace Telerik.WinControls
{
    [Flags]
    public enum ElementPropertyOptions
    {
        None = 0, AffectsLayout = 1, AffectsMeasure = 2, AffectsArrange = 4, AffectsParentMeasure = 8,
        AffectsParentArrange = 16, AffectsDisplay = 32, InvalidatesLayout = 64, AffectsTheme = 128, Cancelable = 256
    }

    public enum ElementVisibility { Visible, Hidden, Collapsed }

    public delegate void PropertyChangedCallback(RadObject d, RadPropertyChangedEventArgs e);

    public partial class RadPropertyMetadata
    {
        public RadPropertyMetadata(object defaultValue) : this(defaultValue, null) { }
        public RadPropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            this.DefaultValue = defaultValue;
            this.PropertyChangedCallback = propertyChangedCallback;
        }
        public object DefaultValue { get; set; }
        public PropertyChangedCallback PropertyChangedCallback { get; set; }
    }

    public partial class RadElementPropertyMetadata : RadPropertyMetadata
    {
        public RadElementPropertyMetadata(object defaultValue) : this(defaultValue, ElementPropertyOptions.None, null) { }
        public RadElementPropertyMetadata(object defaultValue, ElementPropertyOptions options) : this(defaultValue, options, null) { }
        public RadElementPropertyMetadata(object defaultValue, ElementPropertyOptions options, PropertyChangedCallback propertyChangedCallback)
            : base(defaultValue, propertyChangedCallback)
        {
            this.Options = options;
        }
        public ElementPropertyOptions Options { get; set; }
    }

    /// <summary>A named, typed property whose values live in each RadObject's store.</summary>
    public partial class RadProperty
    {
        private RadProperty(string name, Type propertyType, Type ownerType, RadPropertyMetadata metadata)
        {
            this.Name = name;
            this.PropertyType = propertyType;
            this.OwnerType = ownerType;
            this.DefaultMetadata = metadata ?? new RadPropertyMetadata(propertyType.IsValueType ? Activator.CreateInstance(propertyType) : null);
        }
        public string Name { get; private set; }
        public Type PropertyType { get; private set; }
        public Type OwnerType { get; private set; }
        public RadPropertyMetadata DefaultMetadata { get; private set; }

        public static RadProperty Register(string name, Type propertyType, Type ownerType, RadPropertyMetadata typeMetadata)
        {
            return new RadProperty(name, propertyType, ownerType, typeMetadata);
        }
        public RadPropertyMetadata GetMetadata(RadObject obj) { return this.DefaultMetadata; }
        public override string ToString() { return this.OwnerType.Name + "." + this.Name; }
    }

    public partial class RadPropertyChangedEventArgs : EventArgs
    {
        public RadPropertyChangedEventArgs(RadProperty property, RadPropertyMetadata metadata, object oldValue, object newValue)
        {
            this.Property = property;
            this.Metadata = metadata;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
        public RadProperty Property { get; private set; }
        public RadPropertyMetadata Metadata { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public partial class RadPropertyChangingEventArgs : CancelEventArgs
    {
        public RadPropertyChangingEventArgs(RadProperty property, object oldValue, object newValue)
        {
            this.Property = property;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
        public RadProperty Property { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void RadPropertyChangedEventHandler(object sender, RadPropertyChangedEventArgs e);
    public delegate void RadPropertyChangingEventHandler(object sender, RadPropertyChangingEventArgs e);

    public enum ValueUpdateResult { NotUpdated, Updated, UpdatedNotChanged, Canceled }

    /// <summary>Keeps RadProperty values (local value or default) and raises change notifications.</summary>
    public partial class RadObject : INotifyPropertyChanged, IDisposable
    {
        private readonly Dictionary<RadProperty, object> values = new Dictionary<RadProperty, object>();
        private readonly Dictionary<RadProperty, object> defaults = new Dictionary<RadProperty, object>();

        public event PropertyChangedEventHandler PropertyChanged;
        public event RadPropertyChangedEventHandler RadPropertyChanged;
        public event RadPropertyChangingEventHandler RadPropertyChanging;
        public event EventHandler Disposed;

        public bool IsDisposed { get; private set; }
        public bool IsDisposing { get; private set; }

        public object GetValue(RadProperty property)
        {
            object value;
            if (this.values.TryGetValue(property, out value) || this.defaults.TryGetValue(property, out value))
            {
                return value;
            }
            return property.GetMetadata(this).DefaultValue;
        }

        public ValueUpdateResult SetValue(RadProperty property, object value)
        {
            object old = this.GetValue(property);
            RadPropertyChangingEventArgs changing = new RadPropertyChangingEventArgs(property, old, value);
            this.OnPropertyChanging(changing);
            if (changing.Cancel)
            {
                return ValueUpdateResult.Canceled;
            }
            this.values[property] = value;
            return this.NotifyIfChanged(property, old);
        }

        public ValueUpdateResult ResetValue(RadProperty property)
        {
            object old = this.GetValue(property);
            this.values.Remove(property);
            return this.NotifyIfChanged(property, old);
        }

        public ValueUpdateResult SetDefaultValueOverride(RadProperty property, object value)
        {
            object old = this.GetValue(property);
            this.defaults[property] = value;
            return this.NotifyIfChanged(property, old);
        }

        public bool IsLocalValue(RadProperty property) { return this.values.ContainsKey(property); }

        /// <summary>Null lets the designer decide; true or false forces whether the property is serialized.</summary>
        public virtual bool? ShouldSerializeProperty(PropertyDescriptor property) { return null; }

        /// <summary>Whether a property's value differs from its default and so should be saved.</summary>
        protected virtual bool ShouldSerializeProperty(RadProperty property) { return this.IsLocalValue(property); }

        private ValueUpdateResult NotifyIfChanged(RadProperty property, object old)
        {
            object value = this.GetValue(property);
            if (object.Equals(old, value))
            {
                return ValueUpdateResult.UpdatedNotChanged;
            }
            RadPropertyMetadata metadata = property.GetMetadata(this);
            RadPropertyChangedEventArgs e = new RadPropertyChangedEventArgs(property, metadata, old, value);
            this.OnPropertyChanged(e);
            if (metadata.PropertyChangedCallback != null)
            {
                metadata.PropertyChangedCallback(this, e);
            }
            return ValueUpdateResult.Updated;
        }

        protected virtual void OnPropertyChanging(RadPropertyChangingEventArgs args)
        {
            if (this.RadPropertyChanging != null) { this.RadPropertyChanging(this, args); }
        }

        protected virtual void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            if (this.RadPropertyChanged != null) { this.RadPropertyChanged(this, e); }
            this.OnNotifyPropertyChanged(e.Property.Name);
        }

        protected virtual void OnNotifyPropertyChanged(string propertyName)
        {
            this.OnNotifyPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNotifyPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null) { this.PropertyChanged(this, e); }
        }

        public void Dispose()
        {
            if (this.IsDisposed) { return; }
            this.IsDisposing = true;
            this.DisposeManagedResources();
            this.DisposeUnmanagedResources();
            this.IsDisposed = true;
            this.IsDisposing = false;
            if (this.Disposed != null) { this.Disposed(this, EventArgs.Empty); }
        }

        protected virtual void DisposeManagedResources() { }
        protected virtual void DisposeUnmanagedResources() { }
    }
}
