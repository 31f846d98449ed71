// Stands in for small support types of Telerik UI for WinForms: design-time attributes, assembly metadata,
// property change behaviours, virtual keyboard key info.
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Telerik.WinControls
{
    /// <summary>Builds the full names of the suite's assemblies.</summary>
    public static partial class MetadataProvider
    {
        public const string Version = "2025.2.520.462";
        public const string KeyToken = ", Culture=neutral, PublicKeyToken=5bb2a467cbec794e";

        public static string BuildFullAssemblyName(string assemblyName)
        {
            return assemblyName + ", Version=" + Version + KeyToken;
        }
    }

    /// <summary>Reacts to a property change of an element.</summary>
    public abstract partial class PropertyChangeBehavior
    {
        protected PropertyChangeBehavior(RadProperty property) { this.Property = property; }
        public RadProperty Property { get; private set; }
        public abstract void OnPropertyChange(RadElement element, RadPropertyChangedEventArgs e);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class TelerikToolboxCategoryAttribute : Attribute
    {
        public TelerikToolboxCategoryAttribute(string categoryTitle) { this.CategoryTitle = categoryTitle; }
        public string CategoryTitle { get; private set; }
    }

    /// <summary>Takes a property's description from the named property of another type.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public partial class RadDescriptionAttribute : DescriptionAttribute
    {
        public RadDescriptionAttribute(string propertyName, Type objectType)
        {
            this.PropertyName = propertyName;
            this.ObjectType = objectType;
        }
        public string PropertyName { get; private set; }
        public Type ObjectType { get; private set; }
        public override string Description
        {
            get
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(this.ObjectType)[this.PropertyName];
                return property != null ? property.Description : string.Empty;
            }
        }
    }
}

namespace Telerik.WinControls.Design
{
    /// <summary>Takes a property's default value from the named property of another type.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public partial class RadPropertyDefaultValueAttribute : Attribute
    {
        public RadPropertyDefaultValueAttribute(string propertyName, Type objectType)
        {
            this.PropertyName = propertyName;
            this.ObjectType = objectType;
        }
        public string PropertyName { get; private set; }
        public Type ObjectType { get; private set; }
    }
}

namespace Telerik.WinControls.UI
{
    public partial class DataFilterDescriptorTypeEditor : UITypeEditor { }

    public partial class ValueChangingEventArgs : CancelEventArgs
    {
        public ValueChangingEventArgs(object newValue, object oldValue)
        {
            this.NewValue = newValue;
            this.OldValue = oldValue;
        }
        public object NewValue { get; set; }
        public object OldValue { get; private set; }
    }
}

namespace Telerik.WinControls.VirtualKeyboard
{
    public partial class KeyInfo { }
}

namespace Telerik.WinControls.UI
{
    public partial class ItemsNavigatingEventArgs<T> : CancelEventArgs { }
    public delegate void ValueChangingEventHandler(object sender, ValueChangingEventArgs e);
    public delegate void ValidationErrorEventHandler(object sender, EventArgs e);
    public delegate void TimeSpanPickerComponentCreatedEventHandler(object sender, EventArgs e);
    public partial class RadTreeNode { }
    public partial class CommandBarRowElement { }
    public partial class RadCommandBarLinesElementCollection { }
    public partial class ScrollViewportSet : EventArgs { }
}
