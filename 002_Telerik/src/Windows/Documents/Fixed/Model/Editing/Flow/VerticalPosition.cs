/*
 * Describes a shape's vertical placement relative to the reference named by RelativeFrom.
 * Placement uses either Alignment (IsAligned true) or a numeric Offset (IsAligned false). The
 * default is Paragraph with offset 0, which lets FloatingShapeBase clamp wrapped shapes.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    internal class VerticalPosition
    {
        public VerticalPosition()
            : this(FlowVerticalRelativeFrom.Paragraph, 0d)
        {
        }

        public VerticalPosition(FlowVerticalRelativeFrom relativeFrom, FlowRelativeVerticalAlignment verticalAlignment)
        {
            RelativeFrom = relativeFrom;
            Alignment = verticalAlignment;
            IsAligned = true;
        }

        public VerticalPosition(FlowVerticalRelativeFrom relativeFrom, double offset)
        {
            RelativeFrom = relativeFrom;
            Offset = offset;
            IsAligned = false;
        }

        public bool IsAligned { get; set; }

        public double Offset { get; set; }

        public FlowVerticalRelativeFrom RelativeFrom { get; set; }

        public FlowRelativeVerticalAlignment Alignment { get; set; }
    }
}
