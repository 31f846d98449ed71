/*
 * Defines the base for spark annotations together with the collection that holds them in a
 * SparkArea. Each annotation wraps a model from its subclass and exposes that model as Element. On
 * attach it adds the model to the parent area's plot annotations, and on detach it removes it
 * again. The collection mirrors every insert, remove and clear into the owning area's Children.
 * Adding an annotation therefore makes it a child element of the area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Collections.Generic;
using Telerik.WinControls.Primitives;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Chooses whether an annotation is drawn over the series or beneath them; the value is read
    /// from DrawModeProperty.
    /// </summary>
    public enum AnnotationDrawMode
    {
        AboveSeries,
        UnderSeries
    }

    public abstract class SparkAnnotation : UISparkElement
    {
        public static readonly RadProperty ClipToPlotAreaProperty = RadProperty.Register(
            "ClipToPlotArea",
            typeof(bool),
            typeof(SparkAnnotation),
            new RadPropertyMetadata(true));

        public static readonly RadProperty DrawModeProperty = RadProperty.Register(
            "DrawMode",
            typeof(AnnotationDrawMode),
            typeof(SparkAnnotation),
            new RadPropertyMetadata(AnnotationDrawMode.AboveSeries));

        public static readonly RadProperty PositionOffsetProperty = RadProperty.Register(
                           "PostionOffset",
                           typeof(SizeF),
                           typeof(SparkAnnotation),
                           new RadPropertyMetadata(SizeF.Empty));

        /// <summary>
        /// Base defaults are a translucent gray fill (alpha 51), dark gray text and a dashed
        /// 2-pixel gray border. The grid line and plot band subclasses override some of these.
        /// </summary>
        public SparkAnnotation()
        {
            this.SetDefaultValueOverride(SparkAnnotation.BackColorProperty, Color.FromArgb(51, 0x66, 0x66, 0x66));

            this.SetDefaultValueOverride(SparkAnnotation.ForeColorProperty, Color.FromArgb(0x33, 0x33, 0x33));


            this.SetDefaultValueOverride(SparkAnnotation.BorderWidthProperty, 2f);

            this.SetDefaultValueOverride(SparkAnnotation.BorderDashStyleProperty, DashStyle.Dash);

            this.SetDefaultValueOverride(SparkAnnotation.BorderColorProperty, Color.FromArgb(0x85, 0x85, 0x85));
        }

        public bool ClipToPlotArea
        {
            get
            {
                return (bool)this.GetValue(ClipToPlotAreaProperty);
            }
            set
            {
                this.SetValue(ClipToPlotAreaProperty, value);
            }
        }

        public AnnotationDrawMode DrawMode
        {
            get
            {
                return (AnnotationDrawMode)this.GetValue(DrawModeProperty);
            }
            set
            {
                this.SetValue(DrawModeProperty, value);
            }
        }

        public SizeF PositonOffset
        {
            get
            {
                return (SizeF)this.GetValue(PositionOffsetProperty);
            }
            set
            {
                this.SetValue(PositionOffsetProperty, value);
            }
        }

        internal abstract Telerik.WinControls.UI.Sparkline.SparkAnnotationModel Model
        {
            get;
        }

        internal override Telerik.WinControls.UI.Sparkline.SparkElement Element
        {
            get { return this.Model; }
        }

        /// <summary>
        /// Fill and border color changes repaint the annotation.
        /// </summary>
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if ((e.Property == SparkAnnotation.BackColorProperty) ||
                (e.Property == SparkAnnotation.BorderColorProperty))
            {
                this.Invalidate();
            }
        }

        protected override void OnAttached(UISparkElement parent)
        {
            // The parent is checked before base attachment, so a wrong parent throws and leaves
            // nothing attached.
            if (!(parent is SparkArea))
            {
                throw new ArgumentException("Only SparkArea parent is valid");
            }

            base.OnAttached(parent);
            SparkArea area = (SparkArea)parent;
            // The model is added only when a View exists and the model is not already listed, so a
            // repeated attach does not register it twice.
            if ((this.View != null) && (!area.AreaModel.PlotArea.Annotations.Contains(this.Model)))
            {
                area.AreaModel.PlotArea.Annotations.Add(this.Model);
            }
        }

        protected override void OnDettached()
        {
            // Runs before base detachment while Parent still points at the area, so the model can
            // be removed from its plot annotations.
            SparkArea area = this.Parent as SparkArea;
            if (area != null)
            {
                area.AreaModel.PlotArea.Annotations.Remove(Model);
            }

            base.OnDettached();
        }
    }

    public class SparkAnnotationCollection : System.Collections.ObjectModel.Collection<SparkAnnotation>
    {
        /// <summary>
        /// The area whose Children list mirrors this collection.
        /// </summary>
        SparkArea owner;

        public SparkAnnotationCollection(SparkArea owner)
        {
            this.owner = owner;
        }

        public SparkArea Owner
        {
            get
            {
                return this.owner;
            }
        }

        protected override void InsertItem(int index, SparkAnnotation item)
        {
            base.InsertItem(index, item);

            // The item is added to the collection first and then becomes a child element of the
            // area, which attaches it.
            Owner.Children.Add(item);
        }

        protected override void RemoveItem(int index)
        {
            // The item is read while it is still at the index, then detached from the area before
            // the collection drops it.
            SparkAnnotation item = this[index];
            Owner.Children.Remove(item);

            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Every item leaves the area's Children before the base list is emptied; afterwards
            // the indexer has nothing to read.
            for (int index = 0; index < this.Count; index++)
            {
                this.Owner.Children.Remove(this[index]);
            }

            base.ClearItems();
        }

        /// <summary>
        /// Each item goes through Add, so every one gets InsertItem's child registration in turn.
        /// </summary>
        public void AddRange(params SparkAnnotation[] items)
        {
            for (int index = 0; index < items.Length; index++)
            {
                this.Add(items[index]);
            }
        }
    }
}
