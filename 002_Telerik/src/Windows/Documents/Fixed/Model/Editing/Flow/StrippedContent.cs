/*
 * Collects block elements and floating shapes, putting each shape into one of three lists. A shape
 * with no wrapping that is behind the document becomes underlying, any other shape with no
 * wrapping becomes overlaying, and any other wrapping type becomes text-wrapping. The public
 * read-only collections wrap the private lists, so they reflect later additions and Clear. Items
 * are added only through AddBlockElement and AddFloatingShape.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    internal class StrippedContent
    {
        private readonly List<IBlockElement> blockElements;
        private readonly List<FloatingShapeBase> underlyingElements;
        private readonly List<FloatingShapeBase> overlayingElements;
        private readonly List<FloatingShapeBase> textWrappingElements;

        /// <summary>
        /// These wrappers are created once. Callers cannot modify them, but they see every change
        /// made to the underlying lists.
        /// </summary>
        public readonly ReadOnlyCollection<IBlockElement> BlockElementsCollection;
        public readonly ReadOnlyCollection<FloatingShapeBase> UnderlyingElementsCollection;
        public readonly ReadOnlyCollection<FloatingShapeBase> OverlayingElementsCollection;
        public readonly ReadOnlyCollection<FloatingShapeBase> TextWrappingElementsCollection;

        public StrippedContent()
        {
            this.blockElements = new List<IBlockElement>();
            this.underlyingElements = new List<FloatingShapeBase>();
            this.overlayingElements = new List<FloatingShapeBase>();
            this.textWrappingElements = new List<FloatingShapeBase>();

            this.BlockElementsCollection = new ReadOnlyCollection<IBlockElement>(this.blockElements);
            this.UnderlyingElementsCollection = new ReadOnlyCollection<FloatingShapeBase>(this.underlyingElements);
            this.OverlayingElementsCollection = new ReadOnlyCollection<FloatingShapeBase>(this.overlayingElements);
            this.TextWrappingElementsCollection = new ReadOnlyCollection<FloatingShapeBase>(this.textWrappingElements);
        }

        /// <summary>
        /// IsEmpty counts all four lists, whereas HasFloatingShapes ignores block elements.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                int floatingShapeCount = this.underlyingElements.Count + this.overlayingElements.Count + this.textWrappingElements.Count;
                int totalCount = this.blockElements.Count + floatingShapeCount;
                return totalCount == 0;
            }
        }

        public bool HasFloatingShapes
        {
            get
            {
                return this.underlyingElements.Count + this.overlayingElements.Count + this.textWrappingElements.Count > 0;
            }
        }

        public void AddBlockElement(IBlockElement blockElement)
        {
            this.blockElements.Add(blockElement);
        }

        /// <summary>
        /// There is no duplicate check, so adding the same shape twice lists it twice.
        /// </summary>
        public void AddFloatingShape(FloatingShapeBase shape)
        {
            ShapeAnchorProperties shapeProperties = shape.ShapeProperties;
            // Only shapes with some wrapping type end up in the text-wrapping list, which matches
            // ForbiddenZoneGenerator rejecting shapes whose wrapping is None.
            if (shapeProperties.ShapeWrappingType == FlowShapeWrappingType.None)
            {
                if (shapeProperties.IsBehindDocument)
                {
                    this.AddUnderlyingElement(shape);
                }
                else
                {
                    this.AddOverlayingElement(shape);
                }
            }
            else
            {
                this.AddTextWrappingElement(shape);
            }
        }

        /// <summary>
        /// The lists are emptied rather than replaced, so the read-only collections remain valid
        /// after Clear.
        /// </summary>
        public void Clear()
        {
            this.blockElements.Clear();

            this.underlyingElements.Clear();
            this.overlayingElements.Clear();
            this.textWrappingElements.Clear();
        }

        private void AddUnderlyingElement(FloatingShapeBase shape)
        {
            this.underlyingElements.Add(shape);
        }

        private void AddOverlayingElement(FloatingShapeBase shape)
        {
            this.overlayingElements.Add(shape);
        }

        private void AddTextWrappingElement(FloatingShapeBase shape)
        {
            this.textWrappingElements.Add(shape);
        }
    }
}
