using System.Drawing;

namespace Telerik.WinControls.UI.Gauges
{
    /// <summary>
    /// Defines a direction.
    /// </summary>
    public enum Direction : byte
    {
        /// <summary>
        /// Backed by a byte, so any value cast into this type must fit in 0 to 255.
        /// </summary>
        Up,
        Down,
        Left,
        Right
    }

    /// <summary>
    /// Defines the type of brush used by a gauge.
    /// </summary>
    public enum GaugeBrushType
    {
        /// <summary>
        /// Other means the brush is not one of the preset rainbow or gradient kinds.
        /// </summary>
        Other,
        Rainbow,
        Rainbow2,
        Rainbow3,
        Gradient
    }

    /// <summary>
    /// Creates brushes for gauge elements.
    /// </summary>
    public interface IBrushFactory
    {
        /// <summary>
        /// Makes a new Brush. Brush is IDisposable, so the caller owns it and must dispose it.
        /// </summary>
        Brush CreateBrush(GaugeVisualElement owner, GaugeBrushType type);
    }

    /// <summary>
    /// Paints in a given bounding rectangle.
    /// </summary>
    public interface IDrawing
    {
        /// <summary>
        /// Drawing should stay inside boundingRectangle and must not dispose the Graphics it is
        /// given.
        /// </summary>
        void Paint(Graphics graphics, Rectangle boundingRectangle);
    }
}
