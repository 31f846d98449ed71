// Stands in for the sparkline element model of Telerik UI for WinForms (its annotation base classes are declared in
// the fragments, so it is compiled with the fragments library): UI elements over chart models, an area whose plot
// area holds the annotation models, and cartesian axes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.UI.Sparkline;

namespace Telerik.Charting
{
    public enum AxisType { First, Second }
}

namespace Telerik.WinControls.UI.Sparkline
{
    /// <summary>A node of the sparkline chart model.</summary>
    public abstract partial class SparkElement { }

    public partial class SparkAxisModel : SparkElement { }

    public abstract partial class SparkAnnotationModel : SparkElement { }

    public partial class CartesianSparkGridLineAnnotationModel : SparkAnnotationModel
    {
        public SparkAxisModel Axis { get; set; }
        public object Value { get; set; }
    }

    public partial class CartesianSparkPlotBandAnnotationModel : SparkAnnotationModel
    {
        public SparkAxisModel Axis { get; set; }
        public object From { get; set; }
        public object To { get; set; }
    }

    public partial class SparkPlotAreaModel : SparkElement
    {
        private readonly List<SparkAnnotationModel> annotations = new List<SparkAnnotationModel>();
        public IList<SparkAnnotationModel> Annotations { get { return this.annotations; } }
    }

    public partial class SparkAreaModel : SparkElement
    {
        private readonly SparkPlotAreaModel plotArea = new SparkPlotAreaModel();
        public SparkPlotAreaModel PlotArea { get { return this.plotArea; } }
    }

    public partial class SparkDataPoint { }
    public partial class SparkSeries { }
    public partial class SparkDataPointTooltipTextNeededEventArgs : EventArgs { }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A sparkline part with colours and a border, attached to a parent part and through it to a view.</summary>
    public abstract partial class UISparkElement : RadObject
    {
        public static readonly RadProperty BackColorProperty = RadProperty.Register("BackColor", typeof(Color), typeof(UISparkElement), new RadPropertyMetadata(Color.Empty));
        public static readonly RadProperty ForeColorProperty = RadProperty.Register("ForeColor", typeof(Color), typeof(UISparkElement), new RadPropertyMetadata(Color.Black));
        public static readonly RadProperty BorderColorProperty = RadProperty.Register("BorderColor", typeof(Color), typeof(UISparkElement), new RadPropertyMetadata(Color.Black));
        public static readonly RadProperty BorderWidthProperty = RadProperty.Register("BorderWidth", typeof(float), typeof(UISparkElement), new RadPropertyMetadata(1f));
        public static readonly RadProperty BorderDashStyleProperty = RadProperty.Register("BorderDashStyle", typeof(DashStyle), typeof(UISparkElement), new RadPropertyMetadata(DashStyle.Solid));
        public static readonly RadProperty SmoothingModeProperty = RadProperty.Register("SmoothingMode", typeof(SmoothingMode), typeof(UISparkElement), new RadPropertyMetadata(SmoothingMode.AntiAlias));

        private readonly UISparkElementCollection children;

        protected UISparkElement() { this.children = new UISparkElementCollection(this); }

        public UISparkElement Parent { get; private set; }
        public UISparkElementCollection Children { get { return this.children; } }

        /// <summary>The element that shows this part; it comes from the parent chain.</summary>
        public virtual RadElement View { get { return this.Parent != null ? this.Parent.View : null; } }

        internal abstract SparkElement Element { get; }

        public void Invalidate() { if (this.View != null) { this.View.Invalidate(); } }

        internal void Attach(UISparkElement parent) { this.Parent = parent; this.OnAttached(parent); }
        internal void Detach() { this.OnDettached(); this.Parent = null; }

        protected virtual void OnAttached(UISparkElement parent) { }
        protected virtual void OnDettached() { }
    }

    public partial class UISparkElementCollection : Collection<UISparkElement>
    {
        private readonly UISparkElement owner;
        public UISparkElementCollection(UISparkElement owner) { this.owner = owner; }
        protected override void InsertItem(int index, UISparkElement item) { base.InsertItem(index, item); item.Attach(this.owner); }
        protected override void RemoveItem(int index) { UISparkElement item = this[index]; item.Detach(); base.RemoveItem(index); }
    }

    /// <summary>The plot area of a sparkline shown by a view; annotations added here register their models with its plot area.</summary>
    public partial class SparkArea : UISparkElement
    {
        private readonly RadElement view;
        private readonly SparkAreaModel areaModel = new SparkAreaModel();
        private readonly SparkAnnotationCollection annotations;

        public SparkArea(RadElement view)
        {
            this.view = view;
            this.annotations = new SparkAnnotationCollection(this);
        }

        public override RadElement View { get { return this.view; } }
        public SparkAreaModel AreaModel { get { return this.areaModel; } }
        public SparkAnnotationCollection Annotations { get { return this.annotations; } }
        internal override SparkElement Element { get { return this.areaModel; } }
    }

    public partial class SparkCartesianAxis : UISparkElement
    {
        private readonly SparkAxisModel model = new SparkAxisModel();
        public SparkAxisModel Model { get { return this.model; } }
        internal override SparkElement Element { get { return this.model; } }
    }
}
