using System.Drawing.Design;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI.StepProgressBar
{
    /// <summary>
    /// Defines the visual part of the next and previous buttons of a step progress bar.
    /// </summary>
    public class StepNavigationButtonElement : RadRepeatButtonElement
    {
        /// <summary>
        /// Runs once per type, before any instance exists, so the Orientation property and the
        /// state manager factory are registered before the first element is created.
        /// </summary>
        static StepNavigationButtonElement()
        {
            // AffectsMeasure makes any change of Orientation start a new measure pass. The default
            // is Horizontal.
            OrientationProperty = RadProperty.Register(
                "Orientation",
                typeof(Orientation),
                typeof(StepNavigationButtonElement),
                new RadElementPropertyMetadata(Orientation.Horizontal, ElementPropertyOptions.AffectsMeasure));

            ItemStateManagerFactoryRegistry.AddStateManagerFactory(new StepNavigationButtonElementStateManagerFactory(), typeof(StepNavigationButtonElement));
        }

        /// <summary>
        /// Gets the Orientation of the control. Property is backed by <see cref="OrientationProperty"/>.
        /// </summary>
        public Orientation Orientation
        {
            // This property is read-only, so the value can only be changed through SetValue on
            // OrientationProperty.
            get { return (Orientation)this.GetValue(OrientationProperty); }
        }

        /// <summary>
        /// Backing property for <see cref="Orientation"/>.
        /// </summary>
        public static RadProperty OrientationProperty;
    }
}
