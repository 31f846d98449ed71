/*
 * Implements the UI Automation text pattern for a text-box item, handing out
 * RadTextBoxTextRangeProvider objects whose offsets index the owner item's Text. Ranges for the
 * selection, the visible area and a screen point are computed from the WinForms TextBox hosted by
 * the item. When no TextBox is hosted, visible ranges are empty and RangeFromPoint yields null.
 * Each call builds new range objects holding plain offsets, so ranges already returned do not
 * follow later text changes.
 */
using System;
using System.Windows;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.Edit
{
    internal class RadTextBoxTextProvider : ITextProvider
    {
        TextBoxItemUIAutomationProvider ownerProvider;

        public RadTextBoxTextProvider(TextBoxItemUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        public ITextRangeProvider DocumentRange
        {
            get
            {
                // Each read creates a new range spanning the owner's full text at that moment.
                return new RadTextBoxTextRangeProvider(ownerProvider);
            }
        }

        public System.Windows.Automation.SupportedTextSelection SupportedTextSelection
        {
            get
            {
                return System.Windows.Automation.SupportedTextSelection.Single;
            }
        }

        public ITextRangeProvider[] GetSelection()
        {
            // Only one range is returned, running from SelectionStart to SelectionStart plus
            // SelectionLength; with nothing selected it is an empty range at the caret.
            return new ITextRangeProvider[] { new RadTextBoxTextRangeProvider(this.ownerProvider, this.ownerProvider.Owner.SelectionStart, this.ownerProvider.Owner.SelectionStart + this.ownerProvider.Owner.SelectionLength) };
        }

        public ITextRangeProvider[] GetVisibleRanges()
        {
            TextBox textBox = this.ownerProvider.Owner.HostedControl as TextBox;
            if (textBox == null)
            {
                return Array.Empty<ITextRangeProvider>();
            }
            else if (!textBox.Multiline)
            {
                // A single-line box is treated as fully visible, so the whole document range is
                // returned.
                return new ITextRangeProvider[] { this.DocumentRange };
            }

            // The characters at the top-left and bottom-left client pixels mark the first and last
            // visible lines, and the range is then widened to whole lines.
            int firstCharIndexWraped = textBox.GetCharIndexFromPosition(new System.Drawing.Point(0, 0));
            int lastCharIndexwrapped = textBox.GetCharIndexFromPosition(new System.Drawing.Point(0, textBox.ClientSize.Height - 1));

            int firstLineWrapped = textBox.GetLineFromCharIndex(firstCharIndexWraped);
            int lastLineWrapped = textBox.GetLineFromCharIndex(lastCharIndexwrapped);

            int visibleStartsAt = textBox.GetFirstCharIndexFromLine(firstLineWrapped);

            int visibleEndsAt = textBox.GetFirstCharIndexFromLine(lastLineWrapped + 1); //first line not visible (count of all visble chars);
            if (visibleEndsAt == -1)
            {
                visibleEndsAt = textBox.Text.Length;
            }
            return new ITextRangeProvider[] { new RadTextBoxTextRangeProvider(ownerProvider, visibleStartsAt, visibleEndsAt) };
        }

        public ITextRangeProvider RangeFromChild(IRawElementProviderSimple childElement)
        {
            return null;
        }

        public ITextRangeProvider RangeFromPoint(System.Windows.Point screenLocation)
        {
            TextBox textBox = this.ownerProvider.Owner.HostedControl as TextBox;
            if (textBox == null)
            {
                return null;
            }

            var point = textBox.PointToClient(new System.Drawing.Point((int)screenLocation.X, (int)screenLocation.Y));
            var charIdx = textBox.GetCharIndexFromPosition(point);
            // The range covers the single character nearest the point, from charIdx to charIdx +
            // 1.
            return new RadTextBoxTextRangeProvider(this.ownerProvider, charIdx, charIdx + 1);
        }
    }
}
