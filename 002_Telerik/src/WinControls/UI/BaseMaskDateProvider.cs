/*
 * Keeps a date mask as an ordered list of MaskPart segments and moves the text box selection from
 * one segment to another. The constructor stores the owner's text box and the culture, turns the
 * mask into a format with MaskDateTimeProvider.GetSpecificFormat, and then has the subclass build
 * the parts and fill in their values before it selects the first editable part. Each part has an
 * offset and a length into the text. The navigation methods map the caret to a part, select that
 * part's span, update SelectedItemIndex (which raises SelectedItemChanged) and clear keyCounter.
 * Subclasses supply the value handling, key processing, formatting and validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public abstract class BaseMaskDateProvider : IMaskProvider
    {
        #region Fields
        /// <summary>
        /// Starts at -1, so the constructor's assignment of 0 counts as a change. Write it through
        /// SelectedItemIndex so that the change event fires.
        /// </summary>
        private int selectedItemIndex = -1;
        /// <summary>
        /// Set to 0 by the SelectedItemIndex setter on every change, and set back to -1 by
        /// SelectFirstItem and SelectLastItem after their index assignment.
        /// </summary>
        protected int oldSelectedIndex = -1;
        /// <summary>
        /// Every Select method in this class clears this to 0 when it runs.
        /// </summary>
        protected int keyCounter = 0;
        #endregion

        #region Constructors

        /// <summary>
        /// The owner and the culture must be non-null, because their members are read here at once.
        /// FillCollection has to run before FillCollectionWithValues, and both have to run before
        /// any selection, because the selection methods index into List.
        /// </summary>
        public BaseMaskDateProvider(string mask, CultureInfo culture, RadMaskedEditBoxElement owner)
        {
            this.AutoSelectNextPart = false;
            this.EnableKeyNavigation = true;

            this.Owner = owner;
            this.TextBoxItem = owner.TextBoxItem;
            this.Culture = culture;
            this.Mask = mask;
            this.DateTimeFormatInfo = culture.DateTimeFormat;
            this.MaskFromFormat = MaskDateTimeProvider.GetSpecificFormat(mask, culture.DateTimeFormat);

            // These abstract hooks run inside the base constructor, before the subclass
            // constructor body, so overrides cannot rely on fields that the subclass constructor
            // sets.
            this.FillCollection();
            this.FillCollectionWithValues();
            this.SelectedItemIndex = 0;
            this.SelectFirstEditableItem();
        }

        #endregion

        #region Properties

        public RadMaskedEditBoxElement Owner { get; private set; }

        public int SelectedItemIndex
        {
            get
            {
                return this.selectedItemIndex;
            }
            set
            {
                // Assigning the current index again does nothing: no event is raised and
                // oldSelectedIndex is left as it is. On a change, oldSelectedIndex is already 0
                // when SelectedItemChanged handlers run.
                if (this.selectedItemIndex != value)
                {
                    this.selectedItemIndex = value;
                    this.oldSelectedIndex = 0;
                    this.OnSelectedItemChanged(EventArgs.Empty);
                }
            }
        }

        public bool AutoSelectNextPart { get; set; }

        [DefaultValue(true)]
        public bool EnableKeyNavigation { get; set; }

        public string MaskFromFormat { get; set; }

        public DateTimeFormatInfo DateTimeFormatInfo { get; set; }

        public RadTextBoxItem TextBoxItem { get; private set; }

        public CultureInfo Culture { get; private set; }

        public string Mask { get; protected set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public bool IncludePrompt { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public char PromptChar { get; set; }

        public List<MaskPart> List { get; set; }

        #endregion

        #region Public Abstract Methods

        public abstract object Value { get; set; }

        public abstract IMaskProvider Clone();

        public abstract void ResetCurrentPartValue(Object sender, KeyEventArgs e);

        public abstract void KeyDown(Object sender, KeyEventArgs e);

        public abstract void KeyPress(Object sender, KeyPressEventArgs e);

        public abstract String ToString(Boolean includePrompt, Boolean includeLiterals);

        public abstract Boolean Validate(String value);
        #endregion

        #region Methods

        /// <summary>
        /// First tries the part under the caret, as the subclass decides. If that reports failure,
        /// it moves to the next editable part after the caret. Returns whether either step
        /// succeeded.
        /// </summary>
        public virtual Boolean Click()
        {
            Boolean success = this.SelectCurrentItemFromCurrentCaret();

            if (!success)
            {
                success = this.SelectNextEditableItemFromCurrentCaret();
            }

            return success;
        }

        /// <summary>
        /// Forwards a Delete key to ResetCurrentPartValue, with this provider as the sender. It
        /// returns true whatever the reset does.
        /// </summary>
        public Boolean Delete()
        {
            this.ResetCurrentPartValue(this, new KeyEventArgs(Keys.Delete));

            return true;
        }

        /// <summary>
        /// Returns how many leading characters equal the first one: "MMdd" gives 2 and "yyyy" gives
        /// 4. An empty mask gives 0, because the loop never reads mask[0].
        /// </summary>
        protected static int GetGroupLengthByMask(string mask)
        {
            for (int i = 1; i < mask.Length; i++)
            {
                if (mask[i] != mask[0])
                    return i;
            }

            return mask.Length;
        }

        /// <summary>
        /// Gives each part an offset equal to the sum of the lengths before it. For lengths 2, 1
        /// and 2 the offsets are 0, 2 and 3. It must run after any length change so that the caret
        /// lookups match the text.
        /// </summary>
        protected virtual void AdjustItemsOffset()
        {
            int offset = 0;
            for (int i = 0; i < this.List.Count; i++)
            {
                this.List[i].offset = offset;
                offset += this.List[i].len;
            }
        }

        protected abstract void FillCollection();

        protected abstract void FillCollectionWithValues();

        internal abstract void ValidateRange();

        public virtual bool SelectNextEditableItemFromCurrentCaret()
        {
            int selectionStart = this.TextBoxItem.SelectionStart;
            int lengthfromTheStart = 0;
            bool result = false;

            for (int i = 0; i < this.List.Count; i++)
            {
                MaskPart maskPart = this.List[i];

                // Both ends of the span count, so a caret on a boundary matches the earlier part.
                // With "MM" at 0 and "/" at 2, a caret at 2 matches "MM".
                if (selectionStart >= maskPart.offset && selectionStart <= maskPart.offset + maskPart.len)
                {
                    this.SelectedItemIndex = i;
                    result = true;
                    // This moves past the matched part to the next editable one. It does not
                    // select the matched part itself.
                    this.SelectNextEditableItem();

                    break;
                }

                lengthfromTheStart += maskPart.len;
            }

            this.keyCounter = 0;


            // The result is false only when no part contains the caret. In that case the selection
            // and the index stay as they were.
            return result;
        }

        public virtual void SelectPrevItemFromCurrentCaret()
        {
            // Uses the end of the selection as the position. With "MM" at 0, "/" at 2 and "dd" at
            // 3, selecting "dd" gives 3+2=5, which matches "dd" at index 2 and selects "/" at
            // index 1. Literals and read-only parts are not skipped.
            int activeItemIndex = this.TextBoxItem.SelectionStart + this.TextBoxItem.SelectionLength;
            int length = 0;

            // Starting at 1 guarantees that a previous part exists for List[i - 1].
            for (int i = 1; i < this.List.Count; i++)
            {
                MaskPart currentItem = this.List[i];
                length += currentItem.len;

                if (activeItemIndex >= currentItem.offset && activeItemIndex <= currentItem.offset + currentItem.len)
                {
                    this.TextBoxItem.SelectionStart = this.List[i - 1].offset;
                    this.TextBoxItem.SelectionLength = this.List[i - 1].len;

                    this.SelectedItemIndex = i - 1;

                    break;
                }
            }

            this.keyCounter = 0;
        }

        public virtual void SelectNextItemFromCurrentCaret()
        {
            // With "MM" selected (0 and 2), the position is 2. That matches part 0, so "/" at
            // index 1 is selected. The loop stops one short of the last part so that List[i + 1]
            // always exists.
            int activeItemIndex = this.TextBoxItem.SelectionStart + this.TextBoxItem.SelectionLength;

            int length = 0;
            for (int i = 0; i < this.List.Count - 1; i++)
            {
                MaskPart currentItem = this.List[i];
                length += currentItem.len;

                if (activeItemIndex >= currentItem.offset && activeItemIndex <= currentItem.offset + currentItem.len)
                {
                    this.TextBoxItem.SelectionStart = this.List[i + 1].offset;
                    this.TextBoxItem.SelectionLength = this.List[i + 1].len;

                    this.SelectedItemIndex = i + 1;

                    break;
                }
            }
            this.keyCounter = 0;
        }

        public virtual void SelectPrevItem()
        {
            // Walks back from the current part to the first part that is neither a Character
            // literal nor read-only. If there is none, the index and the selection do not change.
            for (int i = this.SelectedItemIndex - 1; i >= 0; i--)
            {
                MaskPart tempItem = this.List[i];

                if (tempItem.type != PartTypes.Character && !tempItem.readOnly)
                {
                    this.TextBoxItem.SelectionStart = tempItem.offset;
                    this.TextBoxItem.SelectionLength = tempItem.len;

                    this.SelectedItemIndex = i;

                    break;
                }
            }
            this.keyCounter = 0;
        }

        public virtual void SelectNextItem()
        {
            // Forward version of SelectPrevItem. Because it only stops on editable, non-literal
            // parts, the current part can stay read-only only when nothing later qualifies.
            for (int i = this.SelectedItemIndex + 1; i < this.List.Count; i++)
            {
                MaskPart tempItem = this.List[i];
                if (tempItem.type != PartTypes.Character && !tempItem.readOnly)
                {
                    this.TextBoxItem.SelectionStart = tempItem.offset;
                    this.TextBoxItem.SelectionLength = tempItem.len;

                    this.SelectedItemIndex = i;
                    break;
                }
            }
            this.keyCounter = 0;
        }

        public virtual void SelectLastItem()
        {
            // The index is set to the last part even when that part is a literal or read-only, and
            // only an editable part gets its text selected. On an empty list the index becomes -1.
            this.SelectedItemIndex = this.List.Count - 1;
            this.oldSelectedIndex = -1;

            if (this.List.Count > 0 && this.List[this.SelectedItemIndex].type != PartTypes.Character && !this.List[this.SelectedItemIndex].readOnly)
            {
                this.TextBoxItem.SelectionStart = this.List[this.SelectedItemIndex].offset;
                this.TextBoxItem.SelectionLength = this.List[this.SelectedItemIndex].len;

                this.oldSelectedIndex = -1;
            }
            this.keyCounter = 0;
        }

        public virtual void SelectFirstItem()
        {
            // The index becomes 0 even on an empty list. The text is selected only when part 0 is
            // editable and not a literal.
            this.SelectedItemIndex = 0;
            this.oldSelectedIndex = -1;

            if (this.List.Count > 0)
            {
                MaskPart tempItem = this.List[this.SelectedItemIndex];
                if (tempItem.type != PartTypes.Character && !tempItem.readOnly)
                {
                    this.TextBoxItem.SelectionStart = tempItem.offset;
                    this.TextBoxItem.SelectionLength = tempItem.len;

                    this.oldSelectedIndex = -1;
                }
            }
            this.keyCounter = 0;
        }

        public virtual void SelectFirstEditableItem()
        {
            int stackItemIndex = -1;
            this.SelectFirstItem();
            if (this.List.Count > 0)
            {
                // stackItemIndex holds the index before each step, so the loop ends on an editable
                // part or when SelectNextItem finds no editable part after the current one.
                while (this.List[this.SelectedItemIndex].readOnly && this.SelectedItemIndex != stackItemIndex)
                {
                    stackItemIndex = this.SelectedItemIndex;
                    this.SelectNextItem();
                }
            }
            this.keyCounter = 0;
        }

        public virtual void SelectLastEditableItem()
        {
            // Starts at the last part and keeps stepping back while the current part is read-only.
            // A step that does not move the index ends the loop.
            int stackItemIndex = -1;
            this.SelectLastItem();
            if (this.List.Count > 0)
            {
                while (this.List[this.SelectedItemIndex].readOnly && this.SelectedItemIndex != stackItemIndex)
                {
                    stackItemIndex = this.SelectedItemIndex;
                    this.SelectPrevEditableItem();
                }
            }

            this.keyCounter = 0;
        }

        public virtual void SelectPrevEditableItem()
        {
            int stackItemIndex = -1;
            this.SelectPrevItem();
            if (this.List.Count > 0)
            {
                while (this.List[this.SelectedItemIndex].readOnly && this.SelectedItemIndex != stackItemIndex)
                {
                    // At the first part the search turns forward, mirroring the turn at the end in
                    // SelectNextEditableItem.
                    if (this.SelectedItemIndex == 0)
                    {
                        this.SelectNextEditableItem();
                        break;
                    }

                    stackItemIndex = this.SelectedItemIndex;
                    this.SelectPrevItem();
                }
            }
            this.keyCounter = 0;
        }

        public virtual void SelectNextEditableItem()
        {
            int stackItemIndex = -1;
            this.SelectNextItem();
            if (this.List.Count > 0)
            {
                while (this.List[this.SelectedItemIndex].readOnly && this.SelectedItemIndex != stackItemIndex)
                {
                    // At the last part the search turns back. If the list is one read-only part,
                    // the calls keep going back and forth.
                    if (this.SelectedItemIndex + 1 == this.List.Count)
                    {
                        this.SelectPrevEditableItem();
                        break;
                    }

                    stackItemIndex = this.SelectedItemIndex;
                    this.SelectNextItem();
                }
            }
            this.keyCounter = 0;
        }

        public abstract void SelectCurrentItemWithSelectedItem();

        protected virtual void RestoreSelectedItem()
        {
            try
            {
                this.TextBoxItem.Text = this.ToString(true, true);
            }
            catch (ArgumentOutOfRangeException)
            {
                //Here we just skip the resetting of the ovreall text. Hence the TextBox should not accept values bigger than the max range value. 
            }

            // The index is saved around FillCollectionWithValues and written back. Writing it back
            // raises SelectedItemChanged only if the refill changed it.
            int tempIndex = this.SelectedItemIndex;
            this.FillCollectionWithValues();
            this.SelectedItemIndex = tempIndex;

            // The subclass then selects the text of the restored part.
            this.SelectCurrentItemWithSelectedItem();
        }

        public abstract Boolean SelectCurrentItemFromCurrentCaret();

        #endregion

        #region Events

        /// <summary>
        /// Only the SelectedItemIndex setter calls this. It passes this provider as the sender.
        /// </summary>
        private void OnSelectedItemChanged(EventArgs eventArgs)
        {
            if (this.SelectedItemChanged != null)
            {
                this.SelectedItemChanged(this, eventArgs);
            }
        }

        public event EventHandler SelectedItemChanged;

        #endregion
    }
}
