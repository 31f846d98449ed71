using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Design;
using Telerik.WinControls.UI.FilterView;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a filter view control that provides dynamically generated filtering logic in form of treeview.
    /// </summary>
    [TelerikToolboxCategory("Data Controls")]
    [ToolboxItem(true)]
    [Description("Displays a hierarchical collection of filter options.")]
    [Designer(DesignerConsts.RadFilterViewDesignerString)]
    [DefaultEvent(nameof(FilterChanged))]
    [DefaultProperty(nameof(RadFilterView.FilteringMode))]
    public class RadFilterView : RadControl
    {
        #region Fields & Constants

        private RadFilterViewElement filterViewElement;
        #endregion

        #region Constructors
        public RadFilterView() : base() { }
        #endregion 

        #region Overrides

        /// <summary>
        /// The base CreateChildItems is not called, so the filter view element is the only child
        /// this override adds to the root.
        /// </summary>
        protected override void CreateChildItems(RadElement parent)
        {
            this.filterViewElement = this.CreateFilterViewElement();
            parent.Children.Add(this.filterViewElement);
        }
        /// <summary>
        /// Provides specialized element override. 
        /// </summary>
        /// <returns></returns>
        protected virtual RadFilterViewElement CreateFilterViewElement()
        {
            return new RadFilterViewElement();
        }
        /// <summary>
        /// A new control starts at 240 by 150.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected override Size DefaultSize => new Size(240, 150);
        #endregion 

        #region Properties & Events

        /// <summary>
        /// Exposes the RadFilterView's root <see cref="RadElement" /> instance.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadFilterViewElement FilterViewElement
        {
            get { return this.filterViewElement; }
        }

        /// <summary>
        /// Gets or sets the associated control for the current instance of <see cref="RadFilterViewElement"/>.
        /// </summary>
        [DefaultValue(null)]
        public IFilterable AssociatedControl
        {
            get { return this.FilterViewElement.AssociatedFilterable; }
            set { this.FilterViewElement.AssociatedFilterable = value; }
        }

        /// <summary>
        /// Gets or sets the data source for the categories of the FilterView.
        /// </summary>
        public Object DataSource
        {
            get { return this.FilterViewElement.DataSource; }
            set { this.FilterViewElement.DataSource = value; }
        }

        /// <summary>
        /// Gets <see cref="BaseFilterViewCategoryElement">BaseFilterViewCategoryElements</see> collection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadItemOwnerGenericCollection<BaseFilterViewCategoryElement> Categories
        {
            get { return this.FilterViewElement.Categories; }
        }

        /// <summary>
        /// Gets or sets the filtering mode.
        /// </summary>
        [DefaultValue(FilteringMode.OnFilterChanged)]
        public FilteringMode FilteringMode
        {
            get { return this.FilterViewElement.FilteringMode; }
            set { this.FilterViewElement.FilteringMode = value; }
        }

        /// <summary>
        /// Gets expression built according to the defined filtering behavior.
        /// </summary>
        public String Expression
        {
            get { return this.FilterViewElement.Expression; }
        }

        /// <summary>
        /// Gets a collection of FilterDescriptor objects that represent the current filter of the associated RadFilterViewElement.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FilterDescriptorCollection FilterDescriptors
        {
            get { return this.FilterViewElement.FilterDescriptors; }
        }

        /// <summary>
        /// Gets or sets the <see cref="FilterViewCategoriesFactory"/> used to generate of the categories. 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FilterViewCategoriesFactory CategoriesFactory
        {
            get { return this.FilterViewElement.CategoriesFactory; }
            set { this.FilterViewElement.CategoriesFactory = value; }
        }

        /// <summary>
        /// Gets or sets instance of <see cref="RadContextMenuDropDown"/> instance, that will be shown on user right-click.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual RadContextMenuDropDown RadContextMenu
        {
            get { return this.FilterViewElement.ContextMenu; }
            set { this.FilterViewElement.ContextMenu = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the categories should be loaded asynchronously.
        /// </summary>
        [DefaultValue(true)]
        public bool LoadCategoriesAsync
        {
            get { return this.FilterViewElement.LoadCategoriesAsync; }
            set { this.FilterViewElement.LoadCategoriesAsync = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the categories should be automatically generated from an associated filterable source.
        /// </summary>
        [DefaultValue(true)]
        public bool AutoGenerateCategories
        {
            get { return this.FilterViewElement.AutoGenerateCategories; }
            set { this.FilterViewElement.AutoGenerateCategories = value; }
        }

        /// <summary>
        /// Occurs when a <see cref="BaseFilterViewCategoryElement">FilterView category</see> is being created.
        /// </summary>
        public event FilterViewCategoryCreatingEventHandler CategoryCreating
        {
            add { this.FilterViewElement.CategoryCreating += value; }
            remove { this.FilterViewElement.CategoryCreating -= value; }
        }
        /// <summary>
        /// Occurs when a <see cref="BaseFilterViewCategoryElement">FilterView category</see> is created.
        /// </summary>
        public event FilterViewCategoryCreatedEventHandler CategoryCreated
        {
            add { this.FilterViewElement.CategoryCreated += value; }
            remove { this.FilterViewElement.CategoryCreated -= value; }
        }
        /// <summary>
        /// Handles the clicks of the context menu's items
        /// </summary>
        public event HandledEventHandler ContextMenuItemClick
        {
            add { this.FilterViewElement.ContextMenuItemClick += value; }
            remove { this.FilterViewElement.ContextMenuItemClick -= value; }
        }
        /// <summary>
        /// Raises just before the context menu is dropped down and can be
        /// used to cancel the operation or to modify the drop down height.
        /// </summary>
        public event CancelEventHandler ContextMenuOpening
        {
            add { this.FilterViewElement.ContextMenuOpening += value; }
            remove { this.FilterViewElement.ContextMenuOpening -= value; }
        }
        /// <summary>
        /// Raises just before the context menu is closed and can be used to
        /// cancel the operation for example.
        /// </summary>
        public event CancelEventHandler ContextMenuClosing
        {
            add { this.FilterViewElement.ContextMenuClosing += value; }
            remove { this.FilterViewElement.ContextMenuClosing -= value; }
        }
        /// <summary>
        /// Raises after the context menu is dropped down.
        /// </summary>
        public event EventHandler ContextMenuOpened
        {
            add { this.FilterViewElement.ContextMenuOpened += value; }
            remove { this.FilterViewElement.ContextMenuOpened -= value; }
        }
        /// <summary>
        /// Raises after the context menu is closed.
        /// </summary>
        public event EventHandler ContextMenuClosed
        {
            add { this.FilterViewElement.ContextMenuClosed += value; }
            remove { this.FilterViewElement.ContextMenuClosed -= value; }
        }
        /// <summary>
        /// Occurs when filtering has changed.
        /// </summary>
        public event FilterChangedEventHandler FilterChanged
        {
            add { this.FilterViewElement.FilterChanged += value; }
            remove { this.FilterViewElement.FilterChanged -= value; }
        }
        #endregion 

        #region Methods
        /// <summary>
        /// Provides a logic for the ShouldSerializeDataSource method that is invoked by VS design time at run time.
        /// </summary>
        private Boolean ShouldSerializeDataSource()
        {
            if (this.AssociatedControl != null)
            {
                return false;
            }
            return this.DataSource != null;
        }
        /// <summary>
        /// Provides a logic for the ResetDataSource method that is invoked by VS design time at run time.
        /// </summary>
        private void ResetDataSource()
        {
            if (this.AssociatedControl == null)
            {
                this.DataSource = null;
            }
        }
        #endregion

        #region Non Browsable Properties

        /// <remarks>
        /// The <see cref="RadControl.Text"/> property is overridden in this class so that it is hidden from the designer,
        /// from serialization and from intellisense.
        /// </remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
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
        #endregion
    }
}
