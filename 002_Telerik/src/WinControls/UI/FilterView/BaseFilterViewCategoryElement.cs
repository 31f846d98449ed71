/*
 * Provides the abstract base for one filter category in a filter view: a vertical stack that holds
 * a header and an items holder supplied by subclasses. Expansion is a styled Expanded property
 * kept two-way bound to the header's expand button. A button click flows back here, shows or
 * collapses the items holder and raises ExpandedChanged. Subclasses fill their items from data
 * values, build and apply FilterDescriptor objects, and call ItemFilterChanged so the header's
 * filter indicator and the owner stay in step. The expand button defined below toggles its own
 * Expanded value and switches its text between two glyph constants.
 */
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace Telerik.WinControls.UI.FilterView
{
    /// <summary>
    /// The header text always shows DisplayName, which falls back to PropertyName when empty, so
    /// setting either property refreshes the header.
    /// </summary>
    public abstract class BaseFilterViewCategoryElement : LightVisualElement, IFilterViewCategory
    {
        /// <summary>
        /// Defaults to true, so a new category starts expanded; a change triggers re-layout and
        /// repaint and goes through OnExpandedChangedCallback.
        /// </summary>
        public static readonly RadProperty ExpandedProperty = RadProperty.Register(
            "Expanded",
            typeof(bool),
            typeof(BaseFilterViewCategoryElement),
            new RadElementPropertyMetadata(
                true,
                ElementPropertyOptions.AffectsLayout | ElementPropertyOptions.AffectsDisplay,
                OnExpandedChangedCallback));

        private string propertyName;
        private Type propertyType;
        private string displayName;

        private StackLayoutPanel stack;
        private FilterViewHeaderElement header;
        private RadElement itemsHolder;

        private IFilterViewCategoriesOwner owner;

        /// <summary>
        /// The PropertyName and DisplayName setters write into the header through UpdateHeaderText,
        /// so the header element must already exist when this body runs; PropertyType throws
        /// ArgumentException on null.
        /// </summary>
        public BaseFilterViewCategoryElement(string propertyName, Type propertyType, string displayName = "")
        {
            this.PropertyName = propertyName;
            this.PropertyType = propertyType;
            this.DisplayName = displayName;
        }

        /// <summary>
        /// Values starts as an empty list rather than null, and the element's own text is not drawn
        /// because the header shows the title.
        /// </summary>
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.NotifyParentOnMouseInput = true;
            this.Class = "BaseFilterViewCategoryElement";
            this.DrawBorder = false;
            this.BorderBoxStyle = BorderBoxStyle.FourBorders;
            this.BorderLeftWidth = 0;
            this.BorderRightWidth = 0;
            this.BorderTopWidth = 0;
            this.BorderBottomWidth = 1;
            this.BorderGradientStyle = GradientStyles.Solid;
            this.BorderColor = Color.Gray;
            this.DrawText = false;
            this.Values = new List<object>();
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            // The stack is the only direct child, and the header and items holder are added to it
            // in that order, so the header sits above the items.
            this.stack = this.CreateStack();
            this.stack.Orientation = Orientation.Vertical;
            this.Children.Add(this.stack);

            this.header = this.CreateHeaderElement();
            // Because the binding is two-way, toggling the button writes the category's Expanded,
            // and setting Expanded in code updates the button's glyph.
            this.header.ExpandButton.BindProperty(
                FilterViewCategoryExpandButtonElement.ExpandedProperty,
                this,
                ExpandedProperty,
                PropertyBindingOptions.TwoWay);
            // Copies the initial Expanded onto the header and refreshes its state manager so that
            // the header's Expanded style state is correct before any change; OnExpandedChanged
            // keeps it current after that.
            this.header.SetValue(ExpandedProperty, this.Expanded);
            this.header.StateManager.ItemStateChanged(this.header, RadPropertyChangedEventArgs.Empty);
            this.stack.Children.Add(this.header);

            // CreateItemsHolder is called here, during base child creation, so a subclass can
            // create fields in it that its own CreateChildElements uses after calling base.
            this.itemsHolder = CreateItemsHolder();
            this.stack.Children.Add(this.itemsHolder);
        }

        public abstract RadElement CreateItemsHolder();

        protected virtual StackLayoutPanel CreateStack()
        {
            return new StackLayoutPanel();
        }

        protected virtual FilterViewHeaderElement CreateHeaderElement()
        {
            return new FilterViewHeaderElement(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FilterViewHeaderElement Header
        {
            get
            {
                return this.header;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StackLayoutPanel Stack
        {
            get
            {
                return this.stack;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadElement ItemsHolder
        {
            get
            {
                return this.itemsHolder;
            }
        }

        public string PropertyName
        {
            get
            {
                return this.propertyName;
            }
            set
            {
                this.propertyName = value;
                this.UpdateHeaderText();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        [DefaultValue(typeof(Type), "System.String")]
        [Editor(typeof(DataFilterDescriptorTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Type PropertyType
        {
            get
            {
                return this.propertyType;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentException("PropertyType cannot be null.");
                }

                this.propertyType = value;
            }
        }

        /// <summary>
        /// Returns the stored display name, or PropertyName when that name is null or empty; for
        /// example, PropertyName "Price" with no display name shows "Price".
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(this.displayName))
                {
                    return this.propertyName;
                }

                return this.displayName;
            }
            set
            {
                this.displayName = value;
                this.UpdateHeaderText();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IFilterViewCategoriesOwner Owner
        {
            get
            {
                return this.owner;
            }
            internal set
            {
                this.owner = value;
            }
        }

        public bool Expanded
        {
            get
            {
                return (bool)this.GetValue(ExpandedProperty);
            }
            set
            {
                this.SetValue(ExpandedProperty, value);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(false)]
        public bool IsAutoGenerated { get; set; }

        protected internal IList<object> Values { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public abstract bool IsFilterChanged { get; }

        private string HeaderText
        {
            get
            {
                return this.header.Text;
            }
            set
            {
                this.header.Text = value;
            }
        }

        /// <summary>
        /// The category's own Text is hidden from the designer because the visible title is the
        /// header's Text, which UpdateHeaderText sets.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        internal void UpdateHeaderText()
        {
            this.HeaderText = this.DisplayName;
        }

        /// <summary>
        /// Shows the header's filter indicator only while the subclass reports IsFilterChanged, and
        /// collapses it otherwise.
        /// </summary>
        protected virtual void UpdateFilterIndicator()
        {
            var visibility = ElementVisibility.Collapsed;
            if (this.IsFilterChanged)
            {
                visibility = ElementVisibility.Visible;
            }
            this.Header.FilterIndicator.Visibility = visibility;
        }

        public abstract void CreateItems(ICollection<object> values);

        /// <summary>
        /// Subclasses call this after a user edit; Owner must be set, because it is dereferenced
        /// without a check.
        /// </summary>
        public virtual void ItemFilterChanged(IFilterViewItem item)
        {
            this.UpdateFilterIndicator();
            this.Owner.CategoryFilterChanged(this);
        }

        public abstract void ClearItems();

        public abstract FilterDescriptor GetFilter();

        public abstract bool ApplyFilter(FilterDescriptor filterDescriptor);

        public abstract void ClearFilter();

        public void ShowContextMenu(Point location)
        {
            this.Owner.ShowContextMenu(this, location);
        }

        /// <summary>
        /// Designer serialization pair: DisplayName is written only when an explicit value exists,
        /// so the PropertyName fallback is never persisted.
        /// </summary>
        private bool ShouldSerializeDisplayName()
        {
            return !String.IsNullOrEmpty(this.displayName);
        }

        private void ResetDisplayName()
        {
            this.displayName = null;
        }

        /// <summary>
        /// Runs for every change of ExpandedProperty on a category, whether it comes from code, the
        /// bound expand button or a style.
        /// </summary>
        private static void OnExpandedChangedCallback(RadObject d, RadPropertyChangedEventArgs e)
        {
            var dataFilter = d as BaseFilterViewCategoryElement;
            if (dataFilter != null)
            {
                dataFilter.OnExpandedChanged();
            }
        }

        public event EventHandler ExpandedChanged;

        /// <summary>
        /// The header mirrors the value so its Expanded state can be styled. The items holder is
        /// collapsed rather than hidden, so it also gives up its layout space.
        /// </summary>
        protected virtual void OnExpandedChanged()
        {
            this.Header.SetValue(BaseFilterViewCategoryElement.ExpandedProperty ,this.Expanded);

            if (this.Expanded)
            {
                this.itemsHolder.Visibility = ElementVisibility.Visible;
            }
            else
            {
                this.itemsHolder.Visibility = ElementVisibility.Collapsed;
            }

            if (this.ExpandedChanged != null)
            {
                this.ExpandedChanged(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Its static constructor registers a state manager factory so that themes can style the button
    /// by its Expanded value.
    /// </summary>
    public class FilterViewCategoryExpandButtonElement : LightVisualElement
    {
        public static readonly RadProperty ExpandedProperty = RadProperty.Register(
            "Expanded",
            typeof(bool),
            typeof(FilterViewCategoryExpandButtonElement),
            new RadElementPropertyMetadata(
                true, ElementPropertyOptions.AffectsLayout));

        private const string ArrowUpGlyph = "\uE013";
        private const string ArrowDownGlyph = "\uE015";

        static FilterViewCategoryExpandButtonElement()
        {
            ItemStateManagerFactoryRegistry.AddStateManagerFactory(
                new FilterViewExpanderStateManagerFactory(ExpandedProperty),
                typeof(FilterViewCategoryExpandButtonElement));
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.StretchHorizontally = false;
            this.DrawBorder = false;
            this.DrawFill = false;
            this.Padding = new Padding(0, 3, 0, 1);
            // Text defaults to ArrowUpGlyph to match Expanded's default of true; OnPropertyChanged
            // swaps the glyph whenever Expanded changes.
            this.SetDefaultValueOverride(FilterViewCategoryExpandButtonElement.TextProperty, ArrowUpGlyph);
        }

        public bool Expanded
        {
            get
            {
                return (bool)this.GetValue(FilterViewCategoryExpandButtonElement.ExpandedProperty);
            }
            set
            {
                this.SetValue(FilterViewCategoryExpandButtonElement.ExpandedProperty, value);
            }
        }

        /// <summary>
        /// A click whose event data is not MouseEventArgs, such as one raised from code or the
        /// keyboard, also toggles; only mouse buttons other than left are ignored.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            MouseEventArgs mouseEventArgs = e as MouseEventArgs;
            if (mouseEventArgs != null && mouseEventArgs.Button != MouseButtons.Left)
            {
                return;
            }

            this.Toggle();
        }

        protected virtual void Toggle()
        {
            this.Expanded = !this.Expanded;
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == FilterViewCategoryExpandButtonElement.ExpandedProperty)
            {
                // Expanded true selects ArrowUpGlyph and false selects ArrowDownGlyph.
                string glyph = this.Expanded ? ArrowUpGlyph : ArrowDownGlyph;
                this.SetDefaultValueOverride(FilterViewCategoryExpandButtonElement.TextProperty, glyph);
            }
        }
    }
}
