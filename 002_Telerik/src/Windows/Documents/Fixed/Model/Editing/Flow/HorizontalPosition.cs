/*
 * Describes a shape's horizontal placement relative to the reference named by RelativeFrom.
 * Placement uses either Alignment (IsAligned true) or a numeric Offset (IsAligned false), and the
 * constructor used sets the flag. The default is Column with offset 0.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    internal class HorizontalPosition
    {
        public HorizontalPosition()
            : this(FlowHorizontalRelativeFrom.Column, 0d)
        {
        }

        public HorizontalPosition(FlowHorizontalRelativeFrom relativeFrom, FlowRelativeHorizontalAlignment alignment)
        {
            RelativeFrom = relativeFrom;
            Alignment = alignment;
            IsAligned = true;
        }

        public HorizontalPosition(FlowHorizontalRelativeFrom relativeFrom, double offset)
        {
            RelativeFrom = relativeFrom;
            Offset = offset;
            IsAligned = false;
        }

        public bool IsAligned { get; set; }

        public double Offset { get; set; }

        public FlowHorizontalRelativeFrom RelativeFrom { get; set; }

        public FlowRelativeHorizontalAlignment Alignment { get; set; }
    }
}
