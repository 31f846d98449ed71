using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Navigation;
using Telerik.Windows.Documents.Utilities;
using ActionType = Telerik.Windows.Documents.Fixed.Model.Actions.Action;

namespace Telerik.Windows.Documents.Fixed.Model.Collections
{
    /// <summary>
    /// Represents a collection of <see cref="Annotation"/> elements.
    /// </summary>
    public sealed class AnnotationCollection : DocumentElementCollection<Annotation, RadFixedPage>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AnnotationCollection"/> class.
        /// </summary>
        /// <param name="parent">The parent fixed page.</param>
        public AnnotationCollection(RadFixedPage parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Adds a new <see cref="Annotations.Link"/> and sets it destination.
        /// </summary>
        /// <param name="destination">The destination of the new link.</param>
        /// <returns>
        /// The newly created link.
        /// </returns>
        public Link AddLink(Navigation.Destination destination)
        {
            Link link = new Link(destination);

            return this.CreateLink(link);
        }

        /// <summary>
        /// Adds a new <see cref="Annotations.Link"/> and sets it action.
        /// </summary>
        /// <param name="action">The action of the new link.</param>
        /// <returns>
        /// The newly created link.
        /// </returns>
        public Link AddLink(ActionType action)
        {
            Link link = new Link(action);

            return this.CreateLink(link);
        }

        /// <summary>
        /// Adds a new <see cref="Annotations.Link"/> and sets it named destination.
        /// </summary>
        /// <param name="namedDestination">The named destination of the new link.</param>
        /// <returns>
        /// The newly created link.
        /// </returns>
        public Link AddLink(NamedDestination namedDestination)
        {
            Link link = new Link(namedDestination);

            return this.CreateLink(link);
        }

        private Link CreateLink(Link link)
        {
            Guard.ThrowExceptionIfNull(link, nameof(link));
            
            this.Add(link);

            return link;
        }

        /// <summary>
        /// Adds a new highlight annotation.
        /// </summary>
        /// <returns>The newly created highlight annotation.</returns>
        public TextMarkupAnnotation AddHighlight(Rect rect)
        {
            var highlight = new TextMarkupAnnotation(TextMarkupAnnotationType.Highlight);
            highlight.Rect = rect;
            
            this.Add(highlight);
            // The parent is set to the owning page after Add has run the ownership check.
            SetParent(highlight, this.Owner);

            return highlight;
        }
        
        /// <summary>
        /// Adds a new squiggly annotation.
        /// </summary>
        /// <returns>The newly created squiggly annotation.</returns>
        public TextMarkupAnnotation AddSquiggly(Rect rect)
        {
            var squiggly = new TextMarkupAnnotation(TextMarkupAnnotationType.Squiggly);
            squiggly.Rect = rect;

            this.Add(squiggly);
            SetParent(squiggly, this.Owner);

            return squiggly;
        }
        
        /// <summary>
        /// Adds a new underline annotation.
        /// </summary>
        /// <returns>The newly created underline annotation.</returns>
        public TextMarkupAnnotation AddUnderline(Rect rect)
        {
            var underline = new TextMarkupAnnotation(TextMarkupAnnotationType.Underline);
            underline.Rect = rect;
            
            this.Add(underline);
            SetParent(underline, this.Owner);

            return underline;
        }
        
        /// <summary>
        /// Adds a new strikeout annotation.
        /// </summary>
        /// <returns>The newly created strikeout annotation.</returns>
        public TextMarkupAnnotation AddStrikeout(Rect rect)
        {
            var strikeOut = new TextMarkupAnnotation(TextMarkupAnnotationType.StrikeOut);
            strikeOut.Rect = rect;

            this.Add(strikeOut);
            SetParent(strikeOut, this.Owner);

            return strikeOut;
        }

        /// <summary>
        /// Adds a new stamp annotation.
        /// </summary>
        /// <returns>The newly created stamp annotation.</returns>
        public StampAnnotation AddStamp(Rect rect)
        {
            var stamp = new StampAnnotation();
            stamp.Rect = rect;

            this.Add(stamp);
            SetParent(stamp, this.Owner);

            return stamp;
        }

        /// <summary>
        /// Adds a new sticky note annotation.
        /// </summary>
        /// <returns>The newly created text annotation.</returns>
        public TextAnnotation AddText(Rect rect)
        {
            var text = new TextAnnotation();
            text.Rect = rect;

            this.Add(text);
            SetParent(text, this.Owner);

            return text;
        }
        
        /// <summary>
        /// Adds a new line annotation.
        /// </summary>
        /// <returns>The newly created line annotation.</returns>
        public LineAnnotation AddLine(Point start, Point end)
        {
            var line = new LineAnnotation();
            line.Start = start;
            line.End = end;

            // Building a Rect from two points orders the corners, so TopLeft and BottomRight are
            // correct whichever way the line runs.
            Rect rect = new Rect(start, end);
            // Point is a struct. The corners are copied into locals because calling Offset on
            // rect.TopLeft would change only a temporary copy.
            Point topLeft = rect.TopLeft;
            Point bottomRight = rect.BottomRight;
            // Each side is pushed out by DefaultLineRectOffset. Example with offset d: start
            // (10,50) and end (110,20) give a rectangle from (10-d,20-d) to (110+d,50+d). With a
            // positive offset, a horizontal or vertical line still gets a rectangle with non-zero
            // area.
            topLeft.Offset(-LineAnnotation.DefaultLineRectOffset, -LineAnnotation.DefaultLineRectOffset);
            bottomRight.Offset(LineAnnotation.DefaultLineRectOffset, LineAnnotation.DefaultLineRectOffset);
            line.Rect = new Rect(topLeft, bottomRight);

            this.Add(line);
            SetParent(line, this.Owner);

            return line;
        }

        /// <summary>
        /// Adds a new popup annotation.
        /// </summary>
        /// <param name="parent">The parent annotation.</param>
        /// <returns>The newly created popup annotation.</returns>
        public PopupAnnotation AddPopup(MarkupAnnotation parent)
        {
            // parent is dereferenced here without a null check, so a null parent throws
            // NullReferenceException. The popup is a DefaultPopupSize square, shifted from the
            // parent's X and Y by DefaultPopupOffsetFromParent on both axes.
            Rect rect = new Rect(
                parent.Rect.X + PopupAnnotation.DefaultPopupOffsetFromParent,
                parent.Rect.Y + PopupAnnotation.DefaultPopupOffsetFromParent,
                PopupAnnotation.DefaultPopupSize,
                PopupAnnotation.DefaultPopupSize);

            PopupAnnotation popup = new PopupAnnotation();
            popup.Rect = rect;
            
            this.Add(popup);
            SetParent(popup, this.Owner);

            // The two annotations reference each other. The popup is already in this collection
            // when the link is made.
            parent.Popup = popup;
            popup.ParentAnnotation = parent;

            return popup;
        }
    }
}
