/*
 * Base class for cartesian spark annotations, with an empty hook that subclasses can override for
 * axis changes.
 */
namespace Telerik.WinControls.UI
{
    public abstract class CartesianSparkAnnotation : SparkAnnotation
    {
        internal virtual void OnChartAxisChanged()
        { 
        }
    }
}
