/*
 * Hosts a page view that is pinned to the OfficeNavigationBar view mode: the constructor sets that
 * mode and the ViewMode setter refuses any other. When CreateUI runs, the element comes from the
 * virtual CreateOfficeNavigationBarElement factory and is cached in viewElement. Most public
 * properties and the CreateNavigationOptionsDialog event read and write through that cached
 * element, so they need CreateUI to have run first. The expand, collapse and view-mode events and
 * their On methods only delegate to the base class, and their attributes hide them from the
 * property grid and IntelliSense.
 */
using System;
using System.ComponentModel;
using Telerik.WinControls.UI.OfficeNavigationBar;
using Telerik.WinControls.Design;
using Telerik.WinControls.Styles;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [TelerikToolboxCategory("Containers")]
        [Designer(DesignerConsts.RadOfficeNavigationBarDesignerString)]
        [DefaultProperty("Pages")]
        [DefaultEvent("SelectedPageChanged")]
        [ToolboxItem(true)]
    public class RadOfficeNavigationBar : RadPageView
    {
        /// <summary>
        /// The same instance CreateUI returns to the base class. It is null until CreateUI runs,
        /// and the element-backed properties and the CreateNavigationOptionsDialog event all read
        /// through it via OfficeNavigationBarElement.
        /// </summary>
        private RadOfficeNavigationBarElement viewElement;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadOfficeNavigationBar"/> class.
        /// </summary>
        public RadOfficeNavigationBar()
        {
            // This goes through the overridden ViewMode setter, which accepts only this value, so
            // the control starts in OfficeNavigationBar mode.
            this.ViewMode = PageViewMode.OfficeNavigationBar;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override RadPageViewElement CreateUI()
        {
            // Built through the virtual factory so a subclass can supply its own element type.
            // Caching it before returning keeps OfficeNavigationBarElement pointing at the
            // instance handed to the base class.
            RadOfficeNavigationBarElement element = this.CreateOfficeNavigationBarElement();
            this.viewElement = element;
            return this.viewElement;
        }

        /// <summary>
        /// Factory hook used only by CreateUI. The default returns a plain
        /// RadOfficeNavigationBarElement, and whatever an override returns becomes the control's
        /// element tree root.
        /// </summary>
        protected virtual RadOfficeNavigationBarElement CreateOfficeNavigationBarElement()
        {
            return new RadOfficeNavigationBarElement();
        }
        
        /// <summary>
        /// Gets the OfficeNavigationBar's element tree root.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadOfficeNavigationBarElement OfficeNavigationBarElement
        {
            get
            {
                return this.viewElement;
            }
        }

        public override string ThemeClassName
        {
            get
            {
                // Reports the RadPageView type name instead of this subclass's, so theme lookup
                // keyed on ThemeClassName resolves to page view styling. The setter still passes
                // the value to the base, but this getter ignores it.
                return typeof(RadPageView).FullName;
            }
            set
            {
                base.ThemeClassName = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadOfficeNavigationBarOverflowItem OverflowItem
        {
            get
            {
                return this.OfficeNavigationBarElement.OverflowItem;
            }
        }

        /// <summary>
        /// DefaultValue End only tells the designer when to skip serializing. The initial value
        /// itself comes from the element, because the getter reads it from there.
        /// </summary>
        [DefaultValue(OfficeNavigationBarOverflowItemPosition.End)]
        public OfficeNavigationBarOverflowItemPosition OverflowItemPosition
        {
            get
            {
                return this.OfficeNavigationBarElement.OverflowItemPosition;
            }
            set
            {
                this.OfficeNavigationBarElement.OverflowItemPosition = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadContextMenuDropDown ContextMenuDropDown
        {
            get
            {
                return this.OfficeNavigationBarElement.ContextMenu;
            }
        }

        [DefaultValue(true)]
        public bool ShowNavigationOptionsMenuItem
        {
            get
            {
                return OfficeNavigationBarElement.ShowNavigationOptionsMenuItem;
            }
            set
            {
                OfficeNavigationBarElement.ShowNavigationOptionsMenuItem = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadMenuItem NavigationOptionsMenuItem
        {
            get
            {
                return OfficeNavigationBarElement.NavigationOptionsMenuItem;
            }
            set
            {
                OfficeNavigationBarElement.NavigationOptionsMenuItem = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadMenuSeparatorItem MenuSeparator
        {
            get
            {
                return OfficeNavigationBarElement.MenuSeparator;
            }
            set
            {
                OfficeNavigationBarElement.MenuSeparator = value;
            }
        }

        /// <summary>
        /// No DefaultValue attribute here, because the default depends on the page count. Designer
        /// persistence is decided by ShouldSerializeVisibleItemsCount and ResetVisibleItemsCount
        /// below, which the designer finds by name.
        /// </summary>
        public int VisibleItemsCount
        {
            get
            {
                return this.OfficeNavigationBarElement.VisibleItemsCount;
            }
            set
            {
                this.OfficeNavigationBarElement.VisibleItemsCount = value;   
            }
        }

        private bool ShouldSerializeVisibleItemsCount()
        {
            // The count is written only when it differs from the number of pages. For example, 5
            // pages with VisibleItemsCount 3 is saved, while 5 pages with 5 is not.
            return this.VisibleItemsCount != this.Pages.Count;
        }

        private void ResetVisibleItemsCount()
        {
            // Writes -1 through the property to the element. The element's VisibleItemsCount
            // setter decides how -1 is treated.
            this.VisibleItemsCount = -1;
        }
         
        [DefaultValue(true)]
        public bool UseCompactFont
        {
            get
            {
                return OfficeNavigationBarElement.UseCompactFont;
            }
            set
            {
                OfficeNavigationBarElement.UseCompactFont = value;
            }
        }

        [DefaultValue(DisplayStyle.ImageAndText)]
        public DisplayStyle ItemsDisplayStyle
        {
            get
            {
                return OfficeNavigationBarElement.ItemsDisplayStyle;
            }
            set
            {
                OfficeNavigationBarElement.ItemsDisplayStyle = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override PageViewMode ViewMode
        {
            get
            {
                return base.ViewMode;
            }
            set
            {
                // Changing view mode is forbidden as RadOfficeNavigationBar
                // should always work in OfficeNavigationBar mode.
                if (value != PageViewMode.OfficeNavigationBar)
                {
                    // A rejected value is dropped without an exception. The base setter is never
                    // called, so ViewMode keeps returning its current mode.
                    return;
                }
                base.ViewMode = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override RadPageViewElement ViewElement
        {
            get
            {
                // Only the getter is overridden, and it returns the base value unchanged. The
                // override adds nothing beyond the attributes that hide the property.
                return base.ViewElement;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override event EventHandler<RadPageViewCancelEventArgs> PageExpanding
        {
            add
            {
                // Handlers go straight to the base event, and the override adds no behavior beyond
                // its attributes. The same holds for the other expand, collapse and view-mode
                // events below.
                base.PageExpanding += value;
            }
            remove
            {
                base.PageExpanding -= value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override event EventHandler<RadPageViewEventArgs> PageExpanded
        {
            add
            {
                base.PageExpanded += value;
            }
            remove
            {
                base.PageExpanded -= value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override event EventHandler<RadPageViewCancelEventArgs> PageCollapsing
        {
            add
            {
                base.PageCollapsing += value;
            }
            remove
            {
                base.PageCollapsing -= value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override event EventHandler<RadPageViewEventArgs> PageCollapsed
        {
            add
            {
                base.PageCollapsed += value;
            }
            remove
            {
                base.PageCollapsed -= value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override event EventHandler<RadPageViewModeChangingEventArgs> ViewModeChanging
        {
            add
            {
                base.ViewModeChanging += value;
            }
            remove
            {
                base.ViewModeChanging -= value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override event EventHandler<RadPageViewModeEventArgs> ViewModeChanged
        {
            add
            {
                base.ViewModeChanged += value;
            }
            remove
            {
                base.ViewModeChanged -= value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal override void OnPageCollapsing(RadPageViewCancelEventArgs e)
        {
            // A pure pass-through to the base raiser, so the hiding attributes apply to it. The
            // same holds for the five On overrides that follow.
            base.OnPageCollapsing(e);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal override void OnPageCollapsed(RadPageViewEventArgs e)
        {
            base.OnPageCollapsed(e);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal override void OnPageExpanding(RadPageViewCancelEventArgs e)
        {
            base.OnPageExpanding(e);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal override void OnPageExpanded(RadPageViewEventArgs e)
        {
            base.OnPageExpanded(e);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnViewModeChanging(RadPageViewModeChangingEventArgs e)
        {
            base.OnViewModeChanging(e);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnViewModeChanged(RadPageViewModeEventArgs e)
        {
            base.OnViewModeChanged(e);
        }
        
        /// <summary>
        /// Unlike the events above, handlers are stored on the element rather than on this control.
        /// Subscribing therefore needs the element to exist, and unsubscribing must reach the same
        /// element instance.
        /// </summary>
        public event CreateOfficeNavigationBarOptionsDialogEventHandler CreateNavigationOptionsDialog
        {
            add
            {
                OfficeNavigationBarElement.CreateNavigationOptionsDialog += value;
            }

            remove
            {
                OfficeNavigationBarElement.CreateNavigationOptionsDialog -= value;
            }
        }
    }
}
