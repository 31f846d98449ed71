// Stands in for RadElement / VisualElement / RootRadElement of Telerik UI for WinForms:
// an element tree measured, arranged and painted with System.Drawing inside a hosting control.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public partial class RadElementCollection : Collection<RadElement>
    {
        private readonly RadElement owner;
        public RadElementCollection(RadElement owner) { this.owner = owner; }
        protected override void InsertItem(int index, RadElement item)
        {
            base.InsertItem(index, item);
            item.SetParent(this.owner);
            this.owner.CallOnChildrenChanged(item, ItemsChangeOperation.Inserted);
        }
        protected override void RemoveItem(int index)
        {
            RadElement item = this[index];
            base.RemoveItem(index);
            item.SetParent(null);
            this.owner.CallOnChildrenChanged(item, ItemsChangeOperation.Removed);
        }
        protected override void ClearItems()
        {
            foreach (RadElement item in this) { item.SetParent(null); }
            base.ClearItems();
        }
        protected override void SetItem(int index, RadElement item)
        {
            this[index].SetParent(null);
            base.SetItem(index, item);
            item.SetParent(this.owner);
        }
        public void AddRange(params RadElement[] items) { foreach (RadElement item in items) { this.Add(item); } }
    }

    public enum ItemsChangeOperation { Inserted, Removed }

    public enum ElementState { Initial, Constructing, Constructed, Loading, Loaded, Unloaded, Disposing, Disposed }

    /// <summary>Connects a root element with the control that hosts and paints it.</summary>
    public partial class ComponentThemableElementTree
    {
        public ComponentThemableElementTree(Control control, RootRadElement root)
        {
            this.Control = control;
            this.RootElement = root;
        }
        public Control Control { get; private set; }
        public RootRadElement RootElement { get; private set; }
        public string ThemeName { get; set; }
        public RadElement GetElementAtPoint(Point point) { return this.hitTest != null ? this.hitTest(point) : this.RootElement.GetElementAtPoint(point); }
    }

    public partial class RadElement : RadObject
    {
        public static readonly RadProperty VisibilityProperty = RadProperty.Register("Visibility", typeof(ElementVisibility), typeof(RadElement),
            new RadElementPropertyMetadata(ElementVisibility.Visible, ElementPropertyOptions.AffectsLayout));
        public static readonly RadProperty EnabledProperty = RadProperty.Register("Enabled", typeof(bool), typeof(RadElement),
            new RadElementPropertyMetadata(true, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty PaddingProperty = RadProperty.Register("Padding", typeof(Padding), typeof(RadElement),
            new RadElementPropertyMetadata(Padding.Empty, ElementPropertyOptions.AffectsLayout));
        public static readonly RadProperty MarginProperty = RadProperty.Register("Margin", typeof(Padding), typeof(RadElement),
            new RadElementPropertyMetadata(Padding.Empty, ElementPropertyOptions.AffectsLayout));
        public static readonly RadProperty MinSizeProperty = RadProperty.Register("MinSize", typeof(Size), typeof(RadElement),
            new RadElementPropertyMetadata(Size.Empty, ElementPropertyOptions.AffectsLayout));
        public static readonly RadProperty MaxSizeProperty = RadProperty.Register("MaxSize", typeof(Size), typeof(RadElement),
            new RadElementPropertyMetadata(Size.Empty, ElementPropertyOptions.AffectsLayout));
        public static readonly RadProperty IsMouseOverProperty = RadProperty.Register("IsMouseOver", typeof(bool), typeof(RadElement),
            new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty IsMouseDownProperty = RadProperty.Register("IsMouseDown", typeof(bool), typeof(RadElement),
            new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty AlignmentProperty = RadProperty.Register("Alignment", typeof(ContentAlignment), typeof(RadElement),
            new RadElementPropertyMetadata(ContentAlignment.TopLeft, ElementPropertyOptions.AffectsLayout));

        private readonly RadElementCollection children;
        private RadElement parent;
        private ComponentThemableElementTree elementTree;
        private Rectangle bounds;
        private SizeF desiredSize;
        private bool stretchHorizontally = true;
        private bool stretchVertically = true;

        public RadElement()
        {
            this.children = new RadElementCollection(this);
            this.ElementState = ElementState.Constructing;
            this.InitializeFields();
            this.CreateChildElements();
            this.ElementState = ElementState.Constructed;
        }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;

        protected virtual void InitializeFields() { }
        protected virtual void CreateChildElements() { }
        protected virtual void OnLoaded() { }

        protected virtual Type ThemeEffectiveType { get { return this.GetType(); } }

        public ElementState ElementState { get; private set; }
        public bool IsInValidState(bool checkElementTree)
        {
            return !this.IsDisposed && !this.IsDisposing && (!checkElementTree || this.ElementTree != null);
        }

        public RadElementCollection Children { get { return this.children; } }
        public RadElement Parent { get { return this.parent; } }
        public virtual string Name { get; set; }
        public string Class { get; set; }
        public object Tag { get; set; }

        public virtual ComponentThemableElementTree ElementTree
        {
            get { return this.elementTree ?? (this.parent != null ? this.parent.ElementTree : null); }
        }

        internal void SetElementTree(ComponentThemableElementTree tree) { this.elementTree = tree; }

        internal void SetParent(RadElement newParent)
        {
            this.parent = newParent;
            if (newParent != null && newParent.ElementState == ElementState.Loaded) { this.Load(); }
            this.OnParentChanged(newParent);
        }

        protected virtual void OnParentChanged(RadElement parent) { }

        internal void CallOnChildrenChanged(RadElement child, ItemsChangeOperation operation) { this.OnChildrenChanged(child, operation); }
        protected virtual void OnChildrenChanged(RadElement child, ItemsChangeOperation operation) { }

        /// <summary>Passes a routed event up the parent chain until a handler marks it canceled.</summary>
        public virtual void RaiseBubbleEvent(RadElement sender, RoutedEventArgs args)
        {
            if (!args.Canceled && this.parent != null) { this.parent.RaiseBubbleEvent(sender, args); }
        }

        protected virtual void OnKeyDown(KeyEventArgs e) { }
        protected virtual void OnKeyUp(KeyEventArgs e) { }
        public void CallOnKeyDown(KeyEventArgs e) { this.OnKeyDown(e); }
        public void CallOnKeyUp(KeyEventArgs e) { this.OnKeyUp(e); }

        /// <summary>Marks the element and its children loaded once they sit in a tree.</summary>
        public void Load()
        {
            if (this.ElementState == ElementState.Loaded) { return; }
            this.ElementState = ElementState.Loaded;
            foreach (RadElement child in this.children) { child.Load(); }
            this.OnLoaded();
        }

        public virtual ElementVisibility Visibility
        {
            get { return (ElementVisibility)this.GetValue(VisibilityProperty); }
            set { this.SetValue(VisibilityProperty, value); }
        }
        public virtual bool Enabled
        {
            get { return (bool)this.GetValue(EnabledProperty); }
            set { this.SetValue(EnabledProperty, value); }
        }
        public Padding Padding
        {
            get { return (Padding)this.GetValue(PaddingProperty); }
            set { this.SetValue(PaddingProperty, value); }
        }
        public Padding Margin
        {
            get { return (Padding)this.GetValue(MarginProperty); }
            set { this.SetValue(MarginProperty, value); }
        }
        public Size MinSize
        {
            get { return (Size)this.GetValue(MinSizeProperty); }
            set { this.SetValue(MinSizeProperty, value); }
        }
        public Size MaxSize
        {
            get { return (Size)this.GetValue(MaxSizeProperty); }
            set { this.SetValue(MaxSizeProperty, value); }
        }
        public ContentAlignment Alignment
        {
            get { return (ContentAlignment)this.GetValue(AlignmentProperty); }
            set { this.SetValue(AlignmentProperty, value); }
        }
        public bool IsMouseOver { get { return (bool)this.GetValue(IsMouseOverProperty); } }
        public bool IsMouseDown { get { return (bool)this.GetValue(IsMouseDownProperty); } }

        public bool StretchHorizontally
        {
            get { return this.stretchHorizontally; }
            set { this.stretchHorizontally = value; this.InvalidateMeasure(); }
        }
        public bool StretchVertically
        {
            get { return this.stretchVertically; }
            set { this.stretchVertically = value; this.InvalidateMeasure(); }
        }

        public int ZIndex { get; set; }
        public ElementShape Shape { get; set; }
        public bool NotifyParentOnMouseInput { get; set; }
        public bool ShouldHandleMouseInput { get; set; } = true;
        private bool autoSize;
        public bool AutoSize
        {
            get { return this.autoSize; }
            set { if (this.autoSize != value) { this.autoSize = value; this.ProcessAutoSizeChanged(value); } }
        }

        protected virtual void ProcessAutoSizeChanged(bool value) { this.InvalidateMeasure(); }

        public static readonly RadProperty BoundsProperty = RadProperty.Register("Bounds", typeof(Rectangle), typeof(RadElement),
            new RadElementPropertyMetadata(Rectangle.Empty, ElementPropertyOptions.AffectsLayout));

        public Rectangle Bounds
        {
            get { return this.bounds; }
            set { this.SetBounds(value); this.Invalidate(); }
        }

        private void SetBounds(Rectangle value)
        {
            Rectangle old = this.bounds;
            this.bounds = value;
            if (old != value) { this.OnBoundsChanged(new RadPropertyChangedEventArgs(BoundsProperty, BoundsProperty.DefaultMetadata, old, value)); }
        }

        protected virtual void OnBoundsChanged(RadPropertyChangedEventArgs e) { }
        public Size Size
        {
            get { return this.bounds.Size; }
            set { this.Bounds = new Rectangle(this.bounds.Location, value); }
        }
        public Point Location
        {
            get { return this.bounds.Location; }
            set { this.Bounds = new Rectangle(value, this.bounds.Size); }
        }
        public SizeF DesiredSize { get { return this.desiredSize; } }

        /// <summary>The element's bounds in its parent's coordinates.</summary>
        public Rectangle BoundingRectangle { get { return this.bounds; } }

        public SizeF DpiScaleFactor { get { return new SizeF(1f, 1f); } }

        /// <summary>The element's bounds in the coordinates of the hosting control.</summary>
        public Rectangle ControlBoundingRectangle
        {
            get
            {
                Rectangle r = this.bounds;
                for (RadElement p = this.parent; p != null; p = p.parent) { r.Offset(p.bounds.Location); }
                return r;
            }
        }

        public Point PointToScreen(Point point)
        {
            Rectangle r = this.ControlBoundingRectangle;
            point.Offset(r.Location);
            Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            return control != null ? control.PointToScreen(point) : point;
        }

        public Point PointFromScreen(Point point)
        {
            Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            if (control != null) { point = control.PointToClient(point); }
            Rectangle r = this.ControlBoundingRectangle;
            point.Offset(-r.X, -r.Y);
            return point;
        }

        public Rectangle GetClientRectangle(SizeF finalSize)
        {
            Padding p = this.Padding;
            return new Rectangle(p.Left, p.Top, Math.Max(0, (int)finalSize.Width - p.Horizontal), Math.Max(0, (int)finalSize.Height - p.Vertical));
        }

        public void Measure(SizeF availableSize)
        {
            if (this.Visibility == ElementVisibility.Collapsed)
            {
                this.desiredSize = SizeF.Empty;
                return;
            }
            Padding m = this.Margin;
            SizeF inner = new SizeF(Math.Max(0, availableSize.Width - m.Horizontal), Math.Max(0, availableSize.Height - m.Vertical));
            SizeF size = this.MeasureOverride(inner);
            Size min = this.MinSize;
            Size max = this.MaxSize;
            size.Width = Math.Max(size.Width, min.Width);
            size.Height = Math.Max(size.Height, min.Height);
            if (max.Width > 0) { size.Width = Math.Min(size.Width, max.Width); }
            if (max.Height > 0) { size.Height = Math.Min(size.Height, max.Height); }
            this.desiredSize = new SizeF(size.Width + m.Horizontal, size.Height + m.Vertical);
        }

        public void Arrange(RectangleF finalRect)
        {
            Padding m = this.Margin;
            RectangleF r = new RectangleF(finalRect.X + m.Left, finalRect.Y + m.Top,
                Math.Max(0, finalRect.Width - m.Horizontal), Math.Max(0, finalRect.Height - m.Vertical));
            this.SetBounds(Rectangle.Round(r));
            this.ArrangeOverride(r.Size);
        }

        protected virtual bool ShouldMeasureChild(RadElement child) { return child.Visibility != ElementVisibility.Collapsed; }
        protected virtual bool ShouldArrangeChild(RadElement child) { return child.Visibility != ElementVisibility.Collapsed; }

        /// <summary>Children share the client area; the desired size is the largest child plus padding.</summary>
        protected virtual SizeF MeasureOverride(SizeF availableSize)
        {
            Padding p = this.Padding;
            SizeF client = new SizeF(Math.Max(0, availableSize.Width - p.Horizontal), Math.Max(0, availableSize.Height - p.Vertical));
            SizeF result = SizeF.Empty;
            foreach (RadElement child in this.children)
            {
                if (!this.ShouldMeasureChild(child)) { continue; }
                child.Measure(client);
                result.Width = Math.Max(result.Width, child.DesiredSize.Width);
                result.Height = Math.Max(result.Height, child.DesiredSize.Height);
            }
            return new SizeF(result.Width + p.Horizontal, result.Height + p.Vertical);
        }

        protected virtual SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF client = this.GetClientRectangle(finalSize);
            foreach (RadElement child in this.children)
            {
                if (!this.ShouldArrangeChild(child)) { continue; }
                child.Arrange(client);
            }
            return finalSize;
        }

        public virtual void InvalidateMeasure() { this.Invalidate(); }
        public void InvalidateMeasure(bool recursive) { this.InvalidateMeasure(); }
        public virtual void InvalidateArrange() { this.Invalidate(); }
        public void InvalidateArrange(bool recursive) { this.InvalidateArrange(); }
        public void UpdateLayout()
        {
            Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            if (control != null) { control.PerformLayout(); }
        }

        public void Invalidate()
        {
            Control control = this.ElementTree != null ? this.ElementTree.Control : null;
            if (control != null && this.ElementState == ElementState.Loaded) { control.Invalidate(); }
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            RadElementPropertyMetadata metadata = e.Metadata as RadElementPropertyMetadata;
            if (metadata != null && metadata.Options != ElementPropertyOptions.None) { this.Invalidate(); }
            this.OnStatePropertyChanged(e);
            this.OnThemeStatePropertyChanged(e);
            this.OnEnabledPropertyChanged(e);
        }

        partial void OnEnabledPropertyChanged(RadPropertyChangedEventArgs e);

        partial void OnStatePropertyChanged(RadPropertyChangedEventArgs e);
        partial void OnThemeStatePropertyChanged(RadPropertyChangedEventArgs e);

        /// <summary>Paints this element, then its visible children, each in its own coordinates.</summary>
        public void Paint(Graphics graphics)
        {
            if (this.Visibility != ElementVisibility.Visible) { return; }
            GraphicsState state = graphics.Save();
            SizeF offset = this.PositionOffset;
            graphics.TranslateTransform(this.bounds.X + offset.Width, this.bounds.Y + offset.Height);
            this.PaintElement(new Paint.RadGdiGraphics(graphics), 0f, new SizeF(1f, 1f));
            foreach (RadElement child in this.children) { child.Paint(graphics); }
            graphics.Restore(state);
        }

        protected virtual void PaintElement(Paint.IGraphics graphics, float angle, SizeF scale) { }

        public RadElement GetElementAtPoint(Point point)
        {
            if (this.Visibility != ElementVisibility.Visible || !this.bounds.Contains(point)) { return null; }
            Point local = new Point(point.X - this.bounds.X, point.Y - this.bounds.Y);
            for (int i = this.children.Count - 1; i >= 0; i--)
            {
                RadElement hit = this.children[i].GetElementAtPoint(local);
                if (hit != null) { return hit; }
            }
            return this.ShouldHandleMouseInput ? this : null;
        }

        public IEnumerable<RadElement> ChildrenHierarchy
        {
            get
            {
                foreach (RadElement child in this.children)
                {
                    yield return child;
                    foreach (RadElement inner in child.ChildrenHierarchy) { yield return inner; }
                }
            }
        }

        public T FindAncestor<T>() where T : RadElement
        {
            for (RadElement p = this.parent; p != null; p = p.parent)
            {
                if (p is T) { return (T)p; }
            }
            return null;
        }

        public bool IsAncestorOf(RadElement element)
        {
            for (RadElement p = element != null ? element.parent : null; p != null; p = p.parent)
            {
                if (p == this) { return true; }
            }
            return false;
        }

        public void CallDoClick(EventArgs e) { this.DoClick(e); }
        protected virtual void DoClick(EventArgs e) { this.OnClick(e); }
        protected virtual void OnClick(EventArgs e) { if (this.Click != null) { this.Click(this, e); } }
        protected virtual void OnDoubleClick(EventArgs e) { if (this.DoubleClick != null) { this.DoubleClick(this, e); } }
        protected virtual void OnMouseDown(MouseEventArgs e)
        {
            this.SetValue(IsMouseDownProperty, true);
            if (this.MouseDown != null) { this.MouseDown(this, e); }
        }
        protected virtual void OnMouseUp(MouseEventArgs e)
        {
            this.SetValue(IsMouseDownProperty, false);
            if (this.MouseUp != null) { this.MouseUp(this, e); }
        }
        protected virtual void OnMouseMove(MouseEventArgs e) { if (this.MouseMove != null) { this.MouseMove(this, e); } }
        protected virtual void OnMouseEnter(EventArgs e)
        {
            this.SetValue(IsMouseOverProperty, true);
            if (this.MouseEnter != null) { this.MouseEnter(this, e); }
        }
        protected virtual void OnMouseLeave(EventArgs e)
        {
            this.SetValue(IsMouseOverProperty, false);
            if (this.MouseLeave != null) { this.MouseLeave(this, e); }
        }
        protected virtual void OnMouseWheel(MouseEventArgs e) { }

        /// <summary>Lets a hosting control route its input to an element.</summary>
        public void CallOnMouseDown(MouseEventArgs e) { this.OnMouseDown(e); }
        public void CallOnMouseUp(MouseEventArgs e) { this.OnMouseUp(e); }
        public void CallOnMouseMove(MouseEventArgs e) { this.OnMouseMove(e); }
        public void CallOnMouseEnter(EventArgs e) { this.OnMouseEnter(e); }
        public void CallOnMouseLeave(EventArgs e) { this.OnMouseLeave(e); }
        public void CallOnMouseWheel(MouseEventArgs e) { this.OnMouseWheel(e); }
        public void CallDoMouseWheel(MouseEventArgs e) { this.OnMouseWheel(e); }

        protected override void DisposeManagedResources()
        {
            this.PerformDispose(true);
            foreach (RadElement child in new List<RadElement>(this.children)) { child.Dispose(); }
            base.DisposeManagedResources();
        }

        /// <summary>Frees what the element holds when it is disposed.</summary>
        protected virtual void PerformDispose(bool disposing) { }
    }

    /// <summary>An element with colours and a font, filling its bounds with the back colour.</summary>
    public partial class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = RadProperty.Register("BackColor", typeof(Color), typeof(VisualElement),
            new RadElementPropertyMetadata(Color.Empty, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty ForeColorProperty = RadProperty.Register("ForeColor", typeof(Color), typeof(VisualElement),
            new RadElementPropertyMetadata(Color.Black, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty FontProperty = RadProperty.Register("Font", typeof(Font), typeof(VisualElement),
            new RadElementPropertyMetadata(Control.DefaultFont, ElementPropertyOptions.AffectsLayout));
        public static readonly RadProperty SmoothingModeProperty = RadProperty.Register("SmoothingMode", typeof(SmoothingMode), typeof(VisualElement),
            new RadElementPropertyMetadata(SmoothingMode.Default, ElementPropertyOptions.AffectsDisplay));
        public static readonly RadProperty OpacityProperty = RadProperty.Register("Opacity", typeof(double), typeof(VisualElement),
            new RadElementPropertyMetadata(1d, ElementPropertyOptions.AffectsDisplay));

        public virtual Color BackColor
        {
            get { return (Color)this.GetValue(BackColorProperty); }
            set { this.SetValue(BackColorProperty, value); }
        }
        public virtual Color ForeColor
        {
            get { return (Color)this.GetValue(ForeColorProperty); }
            set { this.SetValue(ForeColorProperty, value); }
        }
        public virtual Font Font
        {
            get { return (Font)this.GetValue(FontProperty); }
            set { this.SetValue(FontProperty, value); }
        }
        public SmoothingMode SmoothingMode
        {
            get { return (SmoothingMode)this.GetValue(SmoothingModeProperty); }
            set { this.SetValue(SmoothingModeProperty, value); }
        }
        public double Opacity
        {
            get { return (double)this.GetValue(OpacityProperty); }
            set { this.SetValue(OpacityProperty, value); }
        }
    }

    /// <summary>The root of an element tree hosted by a control.</summary>
    public partial class RootRadElement : VisualElement
    {
    }
}
