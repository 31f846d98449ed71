/*
 * Defines a spark annotation that shades a band between two values on a cartesian axis, keeping a
 * private model in step with it. Setting Axis, From or To through the RadProperty system fires a
 * static callback, and that callback copies the new value into the model. Label is kept only as a
 * property and is not pushed to the model here. The model is created before any property is set.
 * The base class reaches it through the overridden Model property, which adds it to the plot area
 * when the element is attached.
 */
using System.Linq;
using System.Drawing.Drawing2D;
using Telerik.WinControls.UI.Sparkline;

namespace Telerik.WinControls.UI
{
    public class CartesianSparkPlotBandAnnotation : CartesianSparkAnnotation
    {
        public static readonly RadProperty AxisProperty = RadProperty.Register(
            "Axis",
            typeof(SparkCartesianAxis),
            typeof(CartesianSparkPlotBandAnnotation),
            new RadPropertyMetadata(null, new PropertyChangedCallback(OnAxisPropertyChanged)));

        public static readonly RadProperty FromProperty = RadProperty.Register(
            "From",
            typeof(object),
            typeof(CartesianSparkPlotBandAnnotation),
            new RadPropertyMetadata(null, new PropertyChangedCallback(OnFromPropertyChanged)));

        public static readonly RadProperty ToProperty = RadProperty.Register(
                    "To",
                    typeof(object),
                    typeof(CartesianSparkPlotBandAnnotation),
                    new RadPropertyMetadata(null, new PropertyChangedCallback(OnToPropertyChanged)));

        public static readonly RadProperty LabelProperty = RadProperty.Register(
                   "Label",
                   typeof(string),
                   typeof(CartesianSparkPlotBandAnnotation),
                   new RadPropertyMetadata(null));

        /// <summary>
        /// Created once in the parameterless constructor. Every change callback writes into it
        /// directly.
        /// </summary>
        private CartesianSparkPlotBandAnnotationModel model;

        public CartesianSparkPlotBandAnnotation()
        {
            this.model = new CartesianSparkPlotBandAnnotationModel();

            // A band is drawn without a border by default, replacing the dashed 2-pixel border
            // from SparkAnnotation. HighSpeed smoothing turns off antialiasing for its fill.
            this.SetDefaultValueOverride(UISparkElement.BorderWidthProperty, 0f);
            this.SetDefaultValueOverride(UISparkElement.SmoothingModeProperty, SmoothingMode.HighSpeed);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the model exists before the three setters
        /// fire callbacks into it.
        /// </summary>
        public CartesianSparkPlotBandAnnotation( SparkCartesianAxis axis, object from, object to )
            : this()
        {
            this.Axis = axis;
            this.From = from;
            this.To = to;
        }

        public SparkCartesianAxis Axis
        {
            get
            {
                return (SparkCartesianAxis)this.GetValue(AxisProperty);
            }
            set
            {
                this.SetValue(AxisProperty, value);
            }
        }

        public object From
        {
            get
            {
                return this.GetValue(FromProperty);
            }
            set
            {
                this.SetValue(FromProperty, value);
            }
        }

        public object To
        {
            get
            {
                return this.GetValue(ToProperty);
            }
            set
            {
                this.SetValue(ToProperty, value);
            }
        }

        public string Label
        {
            get
            {
                return (string)this.GetValue(LabelProperty);
            }
            set
            {
                this.SetValue(LabelProperty, value);
            }
        }


        /// <summary>
        /// The model is given the axis element's Model rather than the UI element itself; a null
        /// axis clears the model's axis.
        /// </summary>
        static void OnAxisPropertyChanged(RadObject sender, RadPropertyChangedEventArgs e)
        {
            CartesianSparkPlotBandAnnotation annotation = (CartesianSparkPlotBandAnnotation)sender;
            if (annotation.Axis != null)
            {
                annotation.model.Axis = annotation.Axis.Model;
            }
            else
            {
                annotation.model.Axis = null;
            }
        }

        static void OnFromPropertyChanged(RadObject sender, RadPropertyChangedEventArgs e)
        {
            CartesianSparkPlotBandAnnotation annotation = (CartesianSparkPlotBandAnnotation)sender;
            // Each bound is copied on its own, exactly as given. From and To are not compared or
            // ordered here, so either one may be set first.
            annotation.model.From = annotation.From;
        }

        static void OnToPropertyChanged(RadObject sender, RadPropertyChangedEventArgs e)
        {
            CartesianSparkPlotBandAnnotation annotation = (CartesianSparkPlotBandAnnotation)sender;
            annotation.model.To = annotation.To;
        }

        /// <summary>
        /// Gives the base class the typed band model, which it exposes as Element and registers
        /// with the plot area on attach.
        /// </summary>
        internal override SparkAnnotationModel Model
        {
            get
            {
                return this.model;
            }
        }
    }


}
