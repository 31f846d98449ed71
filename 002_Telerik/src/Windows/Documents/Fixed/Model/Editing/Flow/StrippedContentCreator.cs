/*
 * Builds a StrippedContent from positioned block elements, starting at firstItemIndex and skipping
 * earlier ones. Each associated block element is added in order, and when it is a Block its
 * floating shapes are added right after it, classified by StrippedContent.AddFloatingShape. A
 * starting index at or past the count yields empty content.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    internal static class StrippedContentCreator
    {
        public static StrippedContent CreateStrippedContent(IList<PositionedBlockElement> positionedBlockElements, int firstItemIndex)
        {
            StrippedContent strippedContent = new StrippedContent();

            int count = positionedBlockElements.Count;
            for (int i = firstItemIndex; i < count; i++)
            {
                PositionedBlockElement positionedBlockElement = positionedBlockElements[i];
                IBlockElement blockElement = positionedBlockElement.AssociatedBlockElement;
                strippedContent.AddBlockElement(blockElement);

                // Elements that are not Blocks contribute no floating shapes.
                Block block = blockElement as Block;
                if (block != null)
                {
                    ReadOnlyCollection<FloatingShapeBase> floatingShapes = block.FloatingShapeCollection;
                    int floatingShapeCount = floatingShapes.Count;
                    for (int j = 0; j < floatingShapeCount; j++)
                    {
                        FloatingShapeBase floatingShape = floatingShapes[j];
                        strippedContent.AddFloatingShape(floatingShape);
                    }
                }
            }

            return strippedContent;
        }
    }
}
