/*
 * Defines a spark annotation that marks a single value on a cartesian axis and keeps a private
 * model object in step with it. Setting Axis or Value through the RadProperty system fires a
 * static change callback, and that callback copies the new value into the model. Label is stored
 * as a property but is not pushed to the model here. The base class reaches the model through the
 * overridden Model property.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Sparkline;

namespace Telerik.WinControls.UI
{
    public class CartesianSparkGridLineAnnotation : CartesianSparkAnnotation
    {
        public static readonly RadProperty AxisProperty = RadProperty.Register(
            "Axis",
            typeof(SparkCartesianAxis),
            typeof(CartesianSparkGridLineAnnotation),
            new RadPropertyMetadata(null, new PropertyChangedCallback(OnAxisPropertyChanged)));

        public static readonly RadProperty ValueProperty = RadProperty.Register(
                    "Value",
                    typeof(object),
                    typeof(CartesianSparkGridLineAnnotation),
                    new RadPropertyMetadata(null, new PropertyChangedCallback(OnValuePropertyChanged)));

        public static readonly RadProperty LabelProperty = RadProperty.Register(
                    "Label",
                    typeof(string),
                    typeof(CartesianSparkGridLineAnnotation),
                    new RadPropertyMetadata(null));

        /// <summary>
        /// Created in the parameterless constructor. The change callbacks write into it without a
        /// null check.
        /// </summary>
        private CartesianSparkGridLineAnnotationModel model;

        public CartesianSparkGridLineAnnotation()
        {
            // A grid line has a transparent background by default, in place of the translucent
            // fill that SparkAnnotation sets.
            this.SetDefaultValueOverride( UISparkElement.BackColorProperty, Color.Transparent);
            this.model = new CartesianSparkGridLineAnnotationModel();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the model exists before the Axis and
        /// Value setters fire callbacks that write into it.
        /// </summary>
        public CartesianSparkGridLineAnnotation( SparkCartesianAxis axis, object value)
            : this()
        {
            this.Axis = axis;
            this.Value = value;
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

        public object Value
        {
            get
            {
                return this.GetValue(ValueProperty);
            }
            set
            {
                this.SetValue(ValueProperty, value);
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
        /// Runs on every Axis change. The model receives the axis element's own Model, not the UI
        /// axis element, and a null axis clears the model's axis.
        /// </summary>
        static void OnAxisPropertyChanged(RadObject sender, RadPropertyChangedEventArgs e)
        {
            CartesianSparkGridLineAnnotation annotation = (CartesianSparkGridLineAnnotation)sender;
            if (annotation.Axis != null)
            {
                annotation.model.Axis = annotation.Axis.Model;
            }
            else
            {
                annotation.model.Axis = null;
            }
        }

        static void OnValuePropertyChanged(RadObject sender, RadPropertyChangedEventArgs e)
        {
            CartesianSparkGridLineAnnotation annotation = (CartesianSparkGridLineAnnotation)sender;
            // The value is copied into the model unchanged as an object; no type check happens at
            // this level.
            annotation.model.Value = annotation.Value;
        }

        /// <summary>
        /// Returns the typed model to the base class. The base class serves it as Element and adds
        /// it to the parent area's plot annotations when the element is attached.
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
