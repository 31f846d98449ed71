using System;
using System.ComponentModel;

namespace Telerik.WinControls
{
    /// <summary>
    /// Represents data that are passed to a WPF component when a view-model 
    /// has been provided in order to obtain the decision whether the property
    /// should be serialized.
    /// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public class ShouldSerializePropertyEventArgs : EventArgs
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="ShouldSerializePropertyEventArgs"/> class.
        /// </summary>
        public ShouldSerializePropertyEventArgs(PropertyDescriptor property)
		{
            // Property has a private setter, so the descriptor stays fixed once it is set here.
            this.Property = property;
		}

        /// <summary>
        /// Specifies whether the property represented by this <see cref="ShouldSerializePropertyEventArgs"/>
        /// instance should be serialized.
        /// </summary>
		public bool? ShouldSerialize
		{
			// A null value means no decision has been made, as opposed to an explicit true or
			// false.
			get;
			set;
		}

        /// <summary>
        /// Gets the property that is currently being serialized to XAML.
        /// </summary>
        public PropertyDescriptor Property
        {
            get;
            private set;
        }
    }
}
