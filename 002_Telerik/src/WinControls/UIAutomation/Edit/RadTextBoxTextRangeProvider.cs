/*
 * Represents a span of a text-box item's Text for the UI Automation text pattern, as a half-open
 * pair of character offsets that it reads and moves directly. Text, attributes and the enclosing
 * element all come from the owning TextBoxItemUIAutomationProvider, so every range over one item
 * sees the same current text. Word boundaries are runs of characters for which
 * char.IsLetterOrDigit holds. Line operations and bounding rectangles need the hosted WinForms
 * TextBox, and without it they fall back to the whole text or to no rectangles. Moving and
 * expanding change this object in place, so a client that needs the original range must Clone it
 * before moving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Automation.Provider;
using System.Windows.Automation.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.Edit
{
    internal class RadTextBoxTextRangeProvider : ITextRangeProvider
    {
        /// <summary>
        /// Owner whose item supplies the text, font, colours and hosted TextBox for every
        /// operation.
        /// </summary>
        TextBoxItemUIAutomationProvider ownerProvider;

        /// <summary>
        /// Start and End are offsets into the owner's Text; End is exclusive, so Start equal to End
        /// is an empty range at a position.
        /// </summary>
        internal int Start
        {
            get;
            set;
        }

        internal int End
        {
            get;
            set;
        }

        /// <summary>
        /// Derived on each read; for example, Start 2 and End 5 give 3 characters.
        /// </summary>
        internal int Length
        {
            get
            {
                return this.End - this.Start;
            }
        }

        /// <summary>
        /// Builds a range over the whole current text, from 0 to Text.Length.
        /// </summary>
        public RadTextBoxTextRangeProvider(TextBoxItemUIAutomationProvider ownerProvider)
            : this(ownerProvider, 0, ownerProvider.Owner.Text.Length)
        {
            
        }

        /// <summary>
        /// Offsets are stored as given, without clamping against the text length.
        /// </summary>
        public RadTextBoxTextRangeProvider(TextBoxItemUIAutomationProvider ownerProvider, int start, int end)
        {
            this.ownerProvider = ownerProvider;
            this.Start = start;
            this.End = end;
        }

        /// <summary>
        /// The copy shares the owner but has its own offsets, so moving it leaves this range
        /// untouched.
        /// </summary>
        public ITextRangeProvider Clone()
        {
            return new RadTextBoxTextRangeProvider(ownerProvider, this.Start, this.End);
        }

        /// <summary>
        /// Two ranges match only when both are of this class, share both endpoints and yield the
        /// same text; a range of any other type is never equal.
        /// </summary>
        public bool Compare(ITextRangeProvider range)
        {
            RadTextBoxTextRangeProvider targetRange = range as RadTextBoxTextRangeProvider;
            if (targetRange != null && targetRange.Start == this.Start && targetRange.End == this.End && targetRange.GetText(targetRange.Length) == this.GetText(this.Length))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the signed distance between the chosen endpoints, negative when this one comes
        /// first; for example, this Start 4 against the other range's End 9 gives -5. A range of
        /// any other type yields -1.
        /// </summary>
        public int CompareEndpoints(TextPatternRangeEndpoint endpoint, ITextRangeProvider targetRange, TextPatternRangeEndpoint targetEndpoint)
        {
            RadTextBoxTextRangeProvider range = targetRange as RadTextBoxTextRangeProvider;
            if (range != null)
            {
                int rangeOfThis = (endpoint == TextPatternRangeEndpoint.Start) ? this.Start : this.End;
                int rangeOfOther = (targetEndpoint == TextPatternRangeEndpoint.Start) ? range.Start : range.End;

                return rangeOfThis - rangeOfOther;
            }

            return -1;
        }

        /// <summary>
        /// Always returns null, so no attribute search finds a range.
        /// </summary>
        public ITextRangeProvider FindAttribute(int attribute, object value, bool backward)
        {
            return null;
        }

        public ITextRangeProvider FindText(string text, bool backward, bool ignoreCase)
        {
            // Null or empty search text finds nothing.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // Only the text inside this range is searched, so the found index is relative and is
            // shifted by Start; for example, a range from 10 over "hello world" searching "world"
            // gets index 6 and returns 16 to 21.
            string currentText = this.GetText(this.Length);
            // Ordinal matching compares character codes exactly and OrdinalIgnoreCase differs only
            // in ignoring case; backward returns the last match instead of the first.
            var comparisonType = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            var idx = backward
                      ? currentText.LastIndexOf(text, comparisonType)
                      : currentText.IndexOf(text, comparisonType);
            if (idx >= 0)
            {
                return new RadTextBoxTextRangeProvider(this.ownerProvider, this.Start + idx, this.Start + idx + text.Length);
            }

            return null;
        }

        /// <summary>
        /// The values describe the owner item as a whole, so every range of the same item reports
        /// the same attributes whatever its offsets; ids without a branch here, and those set to
        /// null, report null.
        /// </summary>
        public object GetAttributeValue(int attribute)
        {
            object value;
            switch (attribute)
            {
                case 40001: //BackgroundColor
                    value = this.ownerProvider.Owner.BackColor;
                    break;
                case 40002: //Bullet
                    value = null;
                    break;
                case 40003: //CapStyle
                    value = null;
                    break;
                case 40005: //FontName
                    value = this.ownerProvider.Owner.Font.Name;
                    break;
                case 40006: //FontSize
                    // Font.Height, the font's line spacing in pixels, is reported here rather than
                    // its point size.
                    value = this.ownerProvider.Owner.Font.Height;
                    break;
                case 40007: //FontStyle
                    value = this.ownerProvider.Owner.Font.Style;
                    break;
                case 40008: //ForegroundColor
                    value = this.ownerProvider.Owner.ForeColor;
                    break;
                case 40009: //HorizontalTextAlignment
                    value = this.ownerProvider.Owner.TextAlign;
                    break;
                case 40010: //Indent
                    value = null;
                    break;
                case 40011: //Script
                    value = null;
                    break;
                case 40012: //Strim
                    value = null;
                    break;
                case 40013: //Text
                    value = null;
                    break;
                case 40014: //Italic
                    value = this.ownerProvider.Owner.Font.Italic;
                    break;
                case 40015: //IsReadOnly
                    value = this.ownerProvider.Owner.ReadOnly;
                    break;
                case 40026: //Strikethrough
                    value = this.ownerProvider.Owner.Font.Strikeout;
                    break;
                case 40030: //Underline
                    value = this.ownerProvider.Owner.Font.Underline;
                    break;
                default:
                    value = null;
                    break;
            }

            return value;
        }

        public IRawElementProviderSimple[] GetChildren()
        {
            // No children
            return null;
        }

        /// <summary>
        /// The owner provider is the element that contains every range.
        /// </summary>
        public IRawElementProviderSimple GetEnclosingElement()
        {
            return ownerProvider;
        }

        public string GetText(int maxLength)
        {
            // A negative maxLength means no limit; otherwise the text is cut to the shorter of
            // maxLength and Length, so Length 5 with maxLength 3 returns the first 3 characters
            // from Start.
            maxLength = maxLength < 0 ? this.Length : Math.Min(this.Length, maxLength);
            return this.ownerProvider.Owner.Text.Substring(this.Start, maxLength);
        }

        /// <summary>
        /// Widens the range in place to the unit that contains it.
        /// </summary>
        public void ExpandToEnclosingUnit(TextUnit unit)
        {
            string text = this.ownerProvider.Owner.Text;

            switch (unit)
            {
                case TextUnit.Word:
                    // Both ends grow outward over adjacent letters or digits; for example, in "ab
                    // cd" an empty range at 4 grows left to 3 and right to 5, covering "cd". A
                    // range with non-word characters on both sides stays as it is.
                    int left = this.Start;
                    int right = this.End;
                    while (left > 0 && char.IsLetterOrDigit(text[left - 1]))
                    {
                        left--;
                    }
                    while (right < text.Length && char.IsLetterOrDigit(text[right]))
                    {
                        right++;
                    }
                    this.Start = left;
                    this.End = right;
                    return;
                case TextUnit.Line:
                    // Without Multiline, the whole text counts as one line.
                    int lineStart = 0;
                    int lineEnd = text.Length;
                    if (this.ownerProvider.Owner.Multiline)
                    {
                        int lineNumber = this.ownerProvider.Owner.GetLineFromCharIndex(this.Start);

                        lineStart = this.ownerProvider.Owner.GetFirstCharIndexFromLine(lineNumber);
                        // Only a line before the last has a following line whose first index can
                        // end this one, and that end includes any line-break characters; the last
                        // line ends at the text length.
                        if (lineNumber < this.ownerProvider.Owner.GetLineFromCharIndex(text.Length))
                        {
                            lineEnd = this.ownerProvider.Owner.GetFirstCharIndexFromLine(lineNumber + 1);
                        }
                    }
                    this.Start = lineStart;
                    this.End = lineEnd;
                    return;
                // Character, Paragraph, Page, Document and any other unit reset the range to the
                // whole text.
                case TextUnit.Character:
                //Character or Format
                case TextUnit.Paragraph:
                case TextUnit.Page:
                case TextUnit.Document:
                default:
                    this.Start = 0;
                    this.End = text.Length;
                    break;
            }
        }

        /// <summary>
        /// Moves the range in place by count units and returns a number derived from how far Start
        /// travelled.
        /// </summary>
        public int Move(TextUnit unit, int count)
        {
            string text = ownerProvider.Owner.Text;
            // start keeps the original Start, which the final division uses.
            int start = Start, end = End;
            switch (unit)
            {
                case TextUnit.Character:
                    // The new position is clamped to 0 through Text.Length and the range collapses
                    // to an empty range there; for example, Start 3 with count -10 becomes 0 to 0.
                    this.Start = Math.Max(0, Math.Min(text.Length, this.Start + count));
                    this.End = this.Start;
                    break;
                case TextUnit.Word:
                    // The range is first expanded to its enclosing word, so each step leaves from
                    // the current word's edge.
                    ExpandToEnclosingUnit(TextUnit.Word);
                    bool searchForward = count > 0;
                    for (int i = 0; i < Math.Abs(count); i++) //increment / decrement one at a time
                    {
                        if (searchForward)
                        {
                            // At the text end no further word exists, so the remaining steps are
                            // skipped.
                            if (this.End == text.Length)
                            {
                                break;
                            }
                            while (this.End < text.Length && !char.IsLetterOrDigit(text[this.End]))
                            {
                                this.End++;//A new word starts here
                            }

                            // Start is placed on the next word's first character and End then runs
                            // across that word, so each forward step leaves the range covering
                            // exactly the next word, or empty at the text end.
                            this.Start = this.End;

                            while (this.End < text.Length && char.IsLetterOrDigit(text[this.End]))
                            {
                                this.End++;
                            }
                        }
                        else //searchBackward
                        {
                            // Backward steps mirror the forward case: they skip separators left of
                            // Start, then cover the preceding word, and stop early at offset 0.
                            if (this.Start == 0)
                            {
                                break;
                            }
                            while (this.Start > 0 && !char.IsLetterOrDigit(text[this.Start - 1]))
                            {
                                this.Start--;//A new word ended here
                            }

                            this.End = this.Start;

                            while (this.Start > 0 && char.IsLetterOrDigit(text[this.Start - 1]))
                            {
                                this.Start--;
                            }
                        }
                    }
                    break;
                case TextUnit.Line:
                    // Line moves need a multiline hosted TextBox; the target line is clamped
                    // between 0 and the last line, and the range collapses to that line's first
                    // character.
                    TextBox textBox = this.ownerProvider.Owner.HostedControl as TextBox;
                    if (textBox != null && this.ownerProvider.Owner.Multiline)
                    {
                        int lineNumber = textBox.GetLineFromCharIndex(this.Start);
                        lineNumber = Math.Max(0, Math.Min(textBox.GetLineFromCharIndex(text.Length), lineNumber + count));
                        this.Start = textBox.GetFirstCharIndexFromLine(lineNumber);
                        this.End = this.Start;
                    }
                    else
                    {
                        // Without a multiline TextBox, the range becomes the whole text.
                        this.Start = 0;
                        this.End = text.Length;
                    }
                    break;
                // Format, Paragraph, Page, Document and other units also select the whole text
                // instead of moving.
                case TextUnit.Format:
                case TextUnit.Paragraph:
                case TextUnit.Page:
                case TextUnit.Document:
                default:
                    this.Start = 0;
                    this.End = text.Length;
                    break;
            }
            // Divides the character distance by the count. For example, moving 3 words across 15
            // characters gives 5. A count of zero returns 0.
            return count == 0 ? 0 : (this.Start - start) / Math.Abs(count); //work around for a bug in UIAutomation. It should return the number of times moved and not the distance.
        }

        /// <summary>
        /// Moves one endpoint of this range onto the chosen endpoint of another range, changing
        /// only the named endpoint; a target of another type leaves the range unchanged.
        /// </summary>
        public void MoveEndpointByRange(TextPatternRangeEndpoint endpoint, ITextRangeProvider targetRange, TextPatternRangeEndpoint targetEndpoint)
        {
            RadTextBoxTextRangeProvider range = targetRange as RadTextBoxTextRangeProvider;
            if (range == null)
            {
                return;
            }
            int rangeOfOther = (targetEndpoint == TextPatternRangeEndpoint.Start) ? range.Start : range.End;

            if (endpoint == TextPatternRangeEndpoint.Start)
            {
                this.Start = rangeOfOther;
            }
            else //End
            {
                this.End = rangeOfOther;
            }
        }

        /// <summary>
        /// Moves one endpoint by count units and returns how many units it actually moved, signed
        /// like count. If the endpoints cross, the other one is dragged along so Start does not
        /// exceed End afterwards.
        /// </summary>
        public int MoveEndpointByUnit(TextPatternRangeEndpoint endpoint, TextUnit unit, int count)
        {
            if (count == 0)
            {
                return 0; //no work
            }

            string text = ownerProvider.Owner.Text;

            // originalPoint is the endpoint being moved; newPoint and moved carry the result out
            // of the unit cases.
            int originalPoint = (endpoint == TextPatternRangeEndpoint.Start) ? this.Start : this.End;
            
            int newPoint = originalPoint;
            int moved = 0;
            switch (unit)
            {
                case TextUnit.Character:
                    // The point is clamped to the text and moved is the real distance; for
                    // example, End 3 with count 10 in a 5-character text lands on 5 and reports 2.
                    newPoint = Math.Max(0, Math.Min(text.Length, originalPoint + count));
                    moved = newPoint - originalPoint;
                    break;
                case TextUnit.Word:
                    // Each forward step skips the rest of the current word and then the separators
                    // after it, landing on the next word's first character or the text end. For
                    // example, in "ab cd" one step from 0 passes "ab" and the space to reach 3. A
                    // step that cannot move ends the loop, so moved counts only successful steps.
                    bool searchForward = count > 0;
                    for (int i = 0; i < Math.Abs(count); i++) //increment / decrement one at a time
                    {
                        int prevPoint = newPoint;
                        if (searchForward)
                        {
                            while (newPoint < text.Length && char.IsLetterOrDigit(text[newPoint]))
                            {
                                newPoint++; //skip word
                            }
                            while (newPoint < text.Length && !char.IsLetterOrDigit(text[newPoint]))
                            {
                                newPoint++;//skip not wordChar
                            }
                            if (prevPoint == newPoint) //no work.
                            {
                                break;
                            }
                            else
                            {
                                moved++;
                            }
                        }
                        else //searchBackward
                        {
                            // Backward steps skip separators to the left and then the word before
                            // them, landing on that word's first character.
                            while (newPoint > 0 && !char.IsLetterOrDigit(text[newPoint - 1]))
                            {
                                newPoint--;//skip not wordChar
                            }
                            while (newPoint > 0 && char.IsLetterOrDigit(text[newPoint - 1]))
                            {
                                newPoint--;//skip word
                            }
                            if (prevPoint == newPoint) //no work.
                            {
                                break;
                            }
                            else
                            {
                                moved--;
                            }
                        }
                    }
                    break;
                case TextUnit.Line:
                    TextBox textBox = this.ownerProvider.Owner.HostedControl as TextBox;
                    if (textBox != null && this.ownerProvider.Owner.Multiline)
                    {
                        int lineNumber = textBox.GetLineFromCharIndex(originalPoint);
                        int newLinenumber = lineNumber + count;
                        newLinenumber = Math.Max(0, Math.Min(textBox.GetLineFromCharIndex(text.Length), newLinenumber));

                        newPoint = textBox.GetFirstCharIndexFromLine(newLinenumber);
                        moved = newLinenumber - lineNumber;
                    }
                    else
                    {
                        // A single line, or no hosted TextBox, is handled like a whole document:
                        // the point goes to the end or the start, reporting one unit only when it
                        // changed.
                        if (count > 0)
                        {
                            newPoint = text.Length;
                            moved = newPoint != originalPoint ? 1 : 0;
                        }
                        else
                        {
                            newPoint = 0;
                            moved = newPoint == originalPoint ? 0 : -1;
                        }
                    }
                    break;
                case TextUnit.Document:
                    if (count > 0)
                    {
                        newPoint = text.Length;
                        moved = newPoint != originalPoint ? 1 : 0;
                    }
                    else
                    {
                        newPoint = 0;
                        moved = newPoint == originalPoint ? 0 : -1;
                    }
                    break;
                case TextUnit.Format:
                case TextUnit.Paragraph:
                case TextUnit.Page:
                default:
                    // Format, Paragraph and Page report no movement and leave both endpoints as
                    // they were.
                    return 0;
            }
            if (endpoint == TextPatternRangeEndpoint.Start)
            {
                this.Start = newPoint;
                // Keeps Start no greater than End by pushing End forward when Start passes it.
                if (this.Start > this.End)
                {
                    this.End = this.Start;
                }
            }
            else //End
            {
                this.End = newPoint;
                // In the mirror case, Start is pulled back to End.
                if (this.End < this.Start)
                {
                    this.Start = this.End;
                }
            }
            return moved == 0 ? 0 : moved;
        }

        public void AddToSelection()
        {
            //Not Applicable
        }

        public void RemoveFromSelection()
        {
            //Not Applicable
        }

        public void ScrollIntoView(bool alignToTop)
        {
            // Setting SelectionStart puts the caret at Start, which ScrollToCaret then brings into
            // view.
            this.ownerProvider.Owner.SelectionStart = this.Start;
            this.ownerProvider.Owner.ScrollToCaret();
        }

        public void Select()
        {
            // Selects exactly this range in the owner; any exception raised while setting the
            // selection is caught and discarded, so the call does not throw to the client.
            try
            {
                this.ownerProvider.Owner.SelectionStart = this.Start;
                this.ownerProvider.Owner.SelectionLength = this.Length;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns rectangles as flat groups of four screen values: x, y, width and height. With no
        /// hosted TextBox, the array is empty.
        /// </summary>
        public double[] GetBoundingRectangles()
        {
            TextBox textBox = this.ownerProvider.Owner.HostedControl as TextBox;
            if (textBox == null)
            {
                return Array.Empty<double>();
            }
            else if (this.ownerProvider.Owner.Multiline)
            {
                return this.GetBoundingRectanglesForMultiline(textBox);
            }
            else
            {
                return this.GetBoundingRectanglesForSingleLine(textBox);
            }
        }

        private double[] GetBoundingRectanglesForSingleLine(TextBox textBox)
        {
            int end = this.End - 1; //end = first char of next word
            // Clamping to 0 covers an empty range at offset 0, where End - 1 would be -1.
            end = Math.Max(0, end);
            // The size of the range's last character, or of "X" when the box is empty, sets the
            // rectangle's right and bottom edges.
            Size charSize = TextRenderer.MeasureText(textBox.Text.Length == 0 ? "X" : textBox.Text.Substring(end, 1), textBox.Font, new Size(textBox.Width, textBox.Height));

            var point1 = textBox.GetPositionFromCharIndex(this.Start);
            var point2 = textBox.GetPositionFromCharIndex(end);
            // point2 moves from the last character's top-left to half its width right and one full
            // height down, which gives the bottom-right corner.
            point2.Offset(charSize.Width/2, charSize.Height);

            // An empty range would give no usable box, so a box one character high is built
            // instead: at the text end it sits above point2, and at offset 0 it sits below point1.
            if (this.Length == 0)
            {
                if (this.End == textBox.Text.Length)
                {
                    point1 = point2;
                    point1.Offset(0, -charSize.Height);
                }
                else if (this.End == 0)
                {
                    point2 = point1;
                    point2.Offset(0, charSize.Height);
                }
            }

            // The conversion to screen coordinates runs inside Invoke on the element tree's
            // control; with no tree, screenRect stays empty and all four values are 0.
            Rectangle screenRect = Rectangle.Empty;
            ComponentThemableElementTree tree = ownerProvider.Owner.ElementTree;
            tree?.Control.Invoke((Action)(() =>
            {
                screenRect = textBox.RectangleToScreen(new Rectangle(point1.X, point1.Y, point2.X - point1.X, point2.Y - point1.Y));
            }));

            return new[] {
                    (double)screenRect.X,
                    screenRect.Y,
                    screenRect.Width,
                    screenRect.Height
                };
        }

        /// <summary>
        /// Builds one rectangle for each text line the range touches, from the line of Start to the
        /// line of its last character.
        /// </summary>
        private double[] GetBoundingRectanglesForMultiline(TextBox textBox)
        {
            List<double> lineRectangles = new List<double>();
            int startLine = textBox.GetLineFromCharIndex(this.Start);
            int endLine = textBox.GetLineFromCharIndex(Math.Max(0, this.End - 1));
            for (int line = startLine; line <= endLine; line++)
            {
                int lineStart = textBox.GetFirstCharIndexFromLine(line), lineEnd;
                // A line ends at the next line's first index, or at the text length for the last
                // line.
                if (line < textBox.GetLineFromCharIndex(textBox.Text.Length))
                {
                    lineEnd = textBox.GetFirstCharIndexFromLine(line + 1);
                }
                else
                {
                    lineEnd = textBox.Text.Length;
                }
                // The range is intersected with the line, and lines where the intersection is
                // empty add nothing.
                int startIndex = Math.Max(lineStart, this.Start);
                int endIndex = Math.Min(lineEnd, this.End);

                if (startIndex < endIndex) //there is some intersection
                {
                    var point1 = textBox.GetPositionFromCharIndex(startIndex);
                    Point point2;

                    // When the range runs to the line's end, no following character on that line
                    // gives a position, so the right edge is the last character's position plus
                    // its measured width.
                    if (endIndex == lineEnd) //the end of the line
                    {
                        point2 = textBox.GetPositionFromCharIndex(endIndex - 1);
                        var charSize = TextRenderer.MeasureText(textBox.Text.Substring(endIndex - 1, 1), textBox.Font);
                        point2.Offset(charSize.Width, 0);
                    }
                    else
                    {
                        point2 = textBox.GetPositionFromCharIndex(endIndex);
                    }
                    // Each line rectangle gets the height of a measured "X" in the box's font and
                    // at least 1 pixel of width.
                    var tempSise = TextRenderer.MeasureText("X", textBox.Font);
                    int height = tempSise.Height;

                    var lineRect = new Rectangle(point1.X, point1.Y, Math.Max(1, point2.X - point1.X), height);
                    Rectangle screenRect = Rectangle.Empty;
                    // Screen conversion runs inside Invoke on the element tree's control; without
                    // a tree or control, the rectangle stays empty and zeros are added.
                    ComponentThemableElementTree tree = ownerProvider.Owner.ElementTree;
                    if (tree != null)
                    {
                        Control control = tree.Control;
                        if (control != null)
                        {
                            control.Invoke((Action)(() =>
                            {
                                screenRect = textBox.RectangleToScreen(lineRect);
                            }));
                        }
                    }

                    // Four values are appended for each intersecting line, so a range over two
                    // lines returns 8 numbers.
                    lineRectangles.Add((double)screenRect.X);
                    lineRectangles.Add((double)screenRect.Y);
                    lineRectangles.Add((double)screenRect.Width);
                    lineRectangles.Add((double)screenRect.Height);
                }
            }
            return lineRectangles.ToArray();
        }
    }
}
