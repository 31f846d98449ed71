/*
 * Edits a TimeSpan inside a masked text box by splitting a format into numeric parts (days, hours,
 * minutes, seconds, milliseconds) and literal parts, each with an offset and length in the
 * rendered text. The constructor turns the mask into a format with GetSpecificFormat, tokenizes it
 * with FillCollection, and fills the parts from the value before the first assignment to Value
 * renders any text. Keyboard and spin handlers change the selected part, rebuild a TimeSpan,
 * assign it through Value (clamping and owner events), then refill the parts and reselect the
 * text. The parts, the value field, SelectedItemIndex and keyCounter are shared by every method,
 * so the parts must be refilled before rendering.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class MaskTimeSpanProvider : IMaskProvider
    {
        #region Construction

        /// <summary>
        /// The current TimeSpan that all rendering and part values are read from. Up, Down,
        /// Validate and ValidateRange also write it directly, which skips the setter's
        /// ValueChanging and ValueChanged events.
        /// </summary>
        private TimeSpan value;
        /// <summary>
        /// The last object passed to the Value setter, before clamping. The setter compares against
        /// it so that repeating the same assignment does nothing while the text box has text.
        /// </summary>
        private object oldValue;
        /// <summary>
        /// Counts the keys typed into the current part since selection last changed. When
        /// AutoSelectNextPart is on, KeyPress compares it with the part length to decide when to
        /// move to the next part.
        /// </summary>
        protected int keyCounter = 0;
        /// <summary>
        /// True only while the constructor assigns the initial value, so that the owner gets no
        /// ValueChanging or ValueChanged calls for it.
        /// </summary>
        bool settingValueInternal;
        /// <summary>
        /// The part index that received the last KeyPress. A mismatch with SelectedItemIndex
        /// restarts keyCounter.
        /// </summary>
        protected int oldSelectedIndex = -1;

        public MaskTimeSpanProvider(string mask, CultureInfo culture, RadMaskedEditBoxElement owner)
        {
            // Defaults go first because Minimum and Maximum are read both by the Value setter's
            // clamping and by AdjustMaskPartsMinMaxValues during the fill below.
            this.InitializeDefaultValues();

            this.Owner = owner;
            this.TextBoxItem = owner.TextBoxItem;
            this.Mask = mask;
            this.Culture = culture;
            // A one-letter standard mask such as "c" becomes a custom pattern here, and the part
            // list is built from that pattern rather than from the raw mask.
            this.MaskFromFormat = this.GetSpecificFormatInternal(mask);
            this.MaskParts = this.FillCollectionInternal(this.MaskFromFormat);
            // This fill reads the value field, which is still TimeSpan.Zero at this point, so it
            // only sets the initial lengths, offsets and ranges.
            this.FillMaskPartCollectionValuesInternal(this.MaskParts, this.value);
            // Moving from -1 to 0 counts as a change, so SelectedItemChanged is raised even during
            // construction.
            this.SelectedItemIndex = 0;
            this.SelectFirstEditableItem();

            // The flag brackets the assignment so the owner is not notified of a value it
            // supplied. A non-TimeSpan owner value starts the editor at zero.
            this.settingValueInternal = true;
            if (owner.Value != null && owner.Value is TimeSpan)
            {
                this.Value = (TimeSpan) owner.Value;
            }
            else
            {
                this.Value = TimeSpan.Zero;
            }
            this.settingValueInternal = false;


        }
        private void InitializeDefaultValues()
        {
            // With AutoSelectNextPart off, typing stays in the current part. The 100-day Maximum
            // also caps the day part through AdjustMaskPartsMinMaxValues.
            this.AutoSelectNextPart = false;
            this.EnableKeyNavigation = true;
            this.DaysStep = 1;
            this.HoursStep = 1;
            this.MinutesStep = 1;
            this.SecondsStep = 1;
            this.MillisecondsStep = 5;
            this.Minimum = TimeSpan.Zero;
            this.Maximum = TimeSpan.FromDays(100);
        }

        #endregion

        #region Provider Members

        public bool AutoSelectNextPart { get; set; }

        /// <summary>
        /// Starting at -1 ensures that the constructor's assignment of 0 is seen as a change.
        /// </summary>
        private int selectedItemIndex = -1;

        public int SelectedItemIndex
        {
            get
            {
                return this.selectedItemIndex;
            }
            set
            {
                // Assigning the same index raises no event and leaves oldSelectedIndex alone.
                // RestoreSelectedItem relies on this when it puts back the index it saved.
                if (this.selectedItemIndex != value)
                {
                    this.selectedItemIndex = value;
                    // Forcing oldSelectedIndex to 0 makes the next KeyPress restart keyCounter
                    // whenever the new index is not 0. The Select methods that need a reset at
                    // index 0 set oldSelectedIndex to -1 afterwards or clear keyCounter
                    // themselves.
                    this.oldSelectedIndex = 0;
                    this.OnSelectedItemChanged(EventArgs.Empty);
                }
            }
        }

        public event EventHandler SelectedItemChanged;
        private void OnSelectedItemChanged(EventArgs eventArgs)
        {
            if (this.SelectedItemChanged != null)
            {
                this.SelectedItemChanged(this, eventArgs);
            }
        }

        [DefaultValue(true)]
        public bool EnableKeyNavigation { get; set; }

        public int DaysStep { get; set; }

        public int HoursStep { get; set; }

        public int MinutesStep { get; set; }

        public int SecondsStep { get; set; }

        /// <summary>
        /// InitializeDefaultValues assigns this same default of 5 again in the constructor.
        /// </summary>
        public int MillisecondsStep { get; set; } = 5;

        public virtual object Value
        {
            get
            {
                // Returns the TimeSpan boxed as an object, so the getter is never null.
                return this.value;
            }
            set
            {
                // The duplicate check is skipped while the text box is empty, so the first
                // assignment always renders text even when it repeats the previous value.
                if (!string.IsNullOrEmpty(this.TextBoxItem.Text) && (this.oldValue == value ||
                    (this.oldValue != null && this.oldValue.Equals(value))))
                {
                    return;
                }

                // The owner gets the proposed object and the current value, and can cancel before
                // any state changes. oldValue is therefore not updated for a cancelled assignment.
                ValueChangingEventArgs args = new ValueChangingEventArgs(value, this.Value);
                this.CallOwnerValueChanging(args);
                if (args.Cancel)
                {
                    return;
                }

                this.oldValue = value;
                TimeSpan newValue = TimeSpan.Zero;
                string strNewValue = string.Empty;
                try
                {
                    // A null input leaves strNewValue null. TryParse then fails and the value
                    // falls back to zero below.
                    strNewValue = value?.ToString();
                }
                catch (ArgumentOutOfRangeException)
                {
                }

                // A TimeSpan input is always taken as is. Any other input that does not parse
                // resets the value to zero. Any other input that does parse, such as a string,
                // leaves the value field unchanged.
                if (strNewValue == "" || !TimeSpan.TryParse(strNewValue, out newValue))
                {
                    if (value is TimeSpan)
                    {
                        this.value = (TimeSpan)value;
                    }
                    else
                    {
                        this.value = TimeSpan.Zero;
                    }
                }
                else
                {
                    if (value is TimeSpan)
                    {
                        this.value = (TimeSpan)value;
                    }
                }

                // Maximum is checked first and Minimum last, so Minimum wins if the two ever
                // cross. For example, with the default 100-day Maximum, an assignment of 150 days
                // is stored as 100 days.
                if (this.value > this.Maximum)
                {
                    this.value = this.Maximum;
                }

                if (this.value < this.Minimum)
                {
                    this.value = this.Minimum;
                }

                try
                {
                    // The parts are refilled before rendering because ToStringInternal pads each
                    // part to its Lenght, and a larger day count can widen the day part and shift
                    // every later offset.
                    this.MaskFromFormat = MaskTimeSpanProvider.GetSpecificFormat(this.Mask);
                    this.FillMaskPartCollectionValuesInternal(this.MaskParts, this.value);

                    this.TextBoxItem.Text = this.ToStringInternal(this.value, this.MaskFromFormat);
                    this.SelectCurrentItemWithSelectedItem();
                }
                catch (ArgumentOutOfRangeException)
                {
                }

                // Any successful assignment clears the owner's null state, including a fallback to
                // zero.
                this.Owner.isNullValue = false;

                this.CallOwnerValueChanged();
            }
        }

        public RadTextBoxItem TextBoxItem { get; private set; }

        /// <summary>
        /// Gets or sets the list of all extracted by the <see cref="Mask"/> groups.
        /// </summary>
        public List<TimeSpanMaskPart> MaskParts { get; set; }

        public string Mask { get; private set; }

        /// <summary>
        /// Represents the obsolete DesignTime property "IncludePrompt"
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public bool IncludePrompt { get; set; }

        /// <summary>
        /// Represents the obsolete DesignTime property "PromptChar"
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public char PromptChar { get; set; }

        /// <summary>
        /// Gets or sets the mask translated in timeSpan format.
        /// </summary>
        public string MaskFromFormat { get; set; }

        public RadMaskedEditBoxElement Owner { get; private set; }

        /// <summary>
        /// Gets or sets the minimal value.
        /// </summary>
        public TimeSpan Minimum { get; set; }

        /// <summary>
        /// Gets or sets the maximal value.
        /// </summary>
        public TimeSpan Maximum { get; set; }

        /// <summary>
        /// Gets the culture info used in TimeSpan control.
        /// </summary>
        public CultureInfo Culture { get; private set; }

        public virtual void KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled)
            {
                return;
            }

            // Spin limits can come with the key event itself. Otherwise the provider's own Minimum
            // and Maximum are used.
            KeyEventArgsWithMinMaxTimeSpan keyArgs = e as KeyEventArgsWithMinMaxTimeSpan;
            TimeSpan minTimeSpan, maxTimeSpan;
            if (keyArgs != null)
            {
                minTimeSpan = keyArgs.MinTimeSpan;
                maxTimeSpan = keyArgs.MaxTimeSpan;
            }
            else
            {
                minTimeSpan = this.Minimum;
                maxTimeSpan = this.Maximum;
            }

            // Navigation keys are marked handled even when EnableKeyNavigation is off, so the text
            // box never moves the caret on its own for them.
            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Space)
            {
                if (this.EnableKeyNavigation)
                {
                    this.SelectNextEditableItem();
                }

                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Left)
            {
                if (this.EnableKeyNavigation)
                {
                    this.SelectPrevEditableItem();
                }

                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Up)
            {
                this.HandleSpinUp(minTimeSpan, maxTimeSpan);
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Down)
            {
                this.HandleSpinDown(minTimeSpan, maxTimeSpan);
                e.Handled = true;
                return;
            }

            // Delete with a partial selection resets only the selected part to its minimum. When
            // the whole text is selected, the entire value goes back to Minimum.
            if (e.KeyValue == (char)Keys.Delete)
            {
                if (this.TextBoxItem.SelectionLength != this.TextBoxItem.Text.Length)
                {
                    this.ResetCurrentPartValue(sender, e);
                }
                else
                {
                    this.ResetToMinTimeSpan();
                }

                e.Handled = true;
                return;
            }

            // Home and End held with Shift fall through unhandled, so the text box's own selection
            // extension still works.
            if (e.KeyCode == Keys.Home && (e.KeyData & Keys.Shift) == 0 )
            {
                if (this.EnableKeyNavigation)
                {
                    this.SelectFirstEditableItem();
                }
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.End && (e.KeyData & Keys.Shift) == 0)
            {
                if (this.EnableKeyNavigation)
                {
                    this.SelectLastEditableItem();
                }
                e.Handled = true;
                return;
            }
        }

        public virtual void ResetToMinTimeSpan()
        {
            // Going through the Value setter means Minimum is clamped and the owner receives
            // ValueChanging and ValueChanged as for any edit.
            this.Value = this.Minimum;
        }

        public virtual void KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.Handled || this.MaskParts.Count == 0)
            {
                return;
            }

            // SelectedItemIndex must point into MaskParts here. The constructor and every Select
            // method keep it within range whenever parts exist.
            TimeSpanMaskPart part = this.MaskParts[this.SelectedItemIndex];

            // A typed separator jumps to the editable part that follows the next such character in
            // the text, searching from the caret and then wrapping to the start. For example, in
            // "1.02:03:04.000" with the caret at 0, typing ':' finds index 4. That index lies at
            // the end of the hours part, and the next editable part is minutes.
            if (@"\/-:,.".IndexOf(e.KeyChar) > -1)
            {
                int keyCharIndex = this.TextBoxItem.Text.IndexOf(e.KeyChar, this.TextBoxItem.SelectionStart);
                if (keyCharIndex == -1)
                {
                    keyCharIndex = this.TextBoxItem.Text.IndexOf(e.KeyChar, 0);
                }

                // A separator that does not occur in the text is swallowed without moving
                // anything.
                if (keyCharIndex == -1)
                {
                    e.Handled = true;
                    return;
                }

                if (this.EnableKeyNavigation)
                {
                    this.TextBoxItem.SelectionStart = keyCharIndex;
                    this.SelectNextEditableItemFromCurrentCaret();
                }

                e.Handled = true;
                return;
            }

            // Keys typed into a read-only part are consumed, so literal text can never be
            // overwritten.
            if (part.ReadOnly)
            {
                e.Handled = true;
                return;
            }

            if (this.SelectedItemIndex != this.oldSelectedIndex)
            {
                this.keyCounter = 0;
                this.oldSelectedIndex = this.SelectedItemIndex;
            }

            // A Backspace character resets the part to its minimum and moves selection to the
            // previous editable part. The switch below then writes that minimum into the value.
            // The '.' character has the same code as Keys.Delete, but it never gets here because
            // the separator branch returns first.
            this.ResetOnDelPartValue(part, e.KeyChar);

            switch (part.Type)
            {
                case TimeSpanPartType.ReadOnly:
                case TimeSpanPartType.Character:
                    break;
                case TimeSpanPartType.Day:
                    // The part handlers only adjust part.Value. The new TimeSpan is rebuilt from
                    // that value and the other current components, and then goes through the
                    // setter for clamping and events.
                    this.HandleKeyPressDay(part, e);
                    part.Validate();
                    this.Value = new TimeSpan(part.Value, this.value.Hours, this.value.Minutes, this.value.Seconds, this.value.Milliseconds);
                    if (char.IsLetterOrDigit(e.KeyChar))
                    {
                        this.keyCounter++;
                    }
                    break;
                case TimeSpanPartType.Hour:
                    this.HandleKeyPressHour(part, e);
                    part.Validate();
                    this.Value = new TimeSpan(this.value.Days, part.Value, this.value.Minutes, this.value.Seconds, this.value.Milliseconds);
                    if (char.IsLetterOrDigit(e.KeyChar))
                    {
                        this.keyCounter++;
                    }
                    break;
                case TimeSpanPartType.Minute:
                    this.HandleKeyPress(part, e);
                    part.Validate();
                    this.Value = new TimeSpan(this.value.Days, this.value.Hours, part.Value, this.value.Seconds, this.value.Milliseconds);
                    // Only digits count toward auto-advance for minutes and milliseconds, while
                    // the other numeric parts also count letters.
                    if (char.IsDigit(e.KeyChar))
                    {
                        this.keyCounter++;
                    }
                    break;
                case TimeSpanPartType.Second:
                    this.HandleKeyPress(part, e);
                    part.Validate();
                    this.Value = new TimeSpan(this.value.Days, this.value.Hours, this.value.Minutes, part.Value, this.value.Milliseconds);
                    if (char.IsLetterOrDigit(e.KeyChar))
                    {
                        this.keyCounter++;
                    }
                    break;
                case TimeSpanPartType.Millisecond:
                    this.HandleKeyPress(part, e);
                    part.Validate();
                    // part.Value holds only the digits shown, so it is scaled back to
                    // milliseconds. For example, with "ff" (Lenght 2), a typed 25 becomes 25 × 10
                    // = 250 ms. If the scaled number exceeds the part's Maximum, the unscaled
                    // digits are used.
                    int newValue = (int)(part.Value * Math.Pow(10, 3 - (part.Lenght)));
                    this.Value = new TimeSpan(this.value.Days,
                        this.value.Hours,
                        this.value.Minutes,
                        this.value.Seconds,
                        newValue <= part.Maximum ? newValue : part.Value);
                    if (char.IsDigit(e.KeyChar))
                    {
                        this.keyCounter++;
                    }
                    break;
                default:
                    break;
            }

            e.Handled = true;
            // The parts are refilled from the stored value, which may differ from what was typed
            // after Maximum/Minimum clamping.
            this.FillMaskPartCollectionValuesInternal(this.MaskParts, this.value);
            if (this.AutoSelectNextPart == false)
            {
                this.RestoreSelectedItem();
                return;
            }

            int oldSelectedItemIndex;
            // Auto-advance happens once the typed key count reaches the part length. Day and hour
            // parts also need at least two keys, so with a one-character "d" part the first digit
            // stays put and the second moves on.
            if (this.keyCounter >= part.Lenght)
            {
                oldSelectedItemIndex = -1;
                if (part.Type == TimeSpanPartType.Day || part.Type == TimeSpanPartType.Hour)
                {
                    if (this.keyCounter >= 2)
                    {
                        oldSelectedItemIndex = this.SelectedItemIndex;
                        this.SelectNextEditableItem();
                        // If no editable part follows, the selection wraps to the first editable
                        // part.
                        if (oldSelectedItemIndex == this.SelectedItemIndex)
                        {
                            this.SelectFirstEditableItem();
                        }
                        this.keyCounter = 0;
                    }
                }
                else
                {
                    oldSelectedItemIndex = this.SelectedItemIndex;
                    this.SelectNextEditableItem();
                    if (oldSelectedItemIndex == this.SelectedItemIndex)
                    {
                        this.SelectFirstEditableItem();
                    }
                    this.keyCounter = 0;
                }
            }
        }

        public virtual void ResetCurrentPartValue(object sender, KeyEventArgs e)
        {
            if (this.MaskParts.Count == 0)
            {
                return;
            }

            // This is the Delete path without a whole-text selection. The selected part is reset
            // in place and selection does not move.
            TimeSpanMaskPart part = this.MaskParts[this.SelectedItemIndex];
            if (part.ReadOnly)
            {
                e.Handled = true;
                return;
            }

            // KeyValue for the Delete key matches Keys.Delete, so the part is set to its Minimum
            // before the switch copies that into the value.
            this.ResetOnDelPartValue(part, e.KeyValue);

            TimeSpanPartType partType = part.Type;
            switch (partType)
            {
                case TimeSpanPartType.ReadOnly:
                case TimeSpanPartType.Character:
                    break;
                case TimeSpanPartType.Day:
                    part.Validate();
                    this.Value = new TimeSpan(part.Value, this.value.Hours, this.value.Minutes, this.value.Seconds, this.value.Milliseconds);
                    break;
                case TimeSpanPartType.Hour:
                    part.Validate();
                    this.Value = new TimeSpan(this.value.Days, part.Value, this.value.Minutes, this.value.Seconds, this.value.Milliseconds);
                    break;
                case TimeSpanPartType.Minute:
                    part.Validate();
                    this.Value = new TimeSpan(this.value.Days, this.value.Hours, part.Value, this.value.Seconds, this.value.Milliseconds);
                    break;
                case TimeSpanPartType.Second:
                    part.Validate();
                    this.Value = new TimeSpan(this.value.Days, this.value.Hours, this.value.Minutes, part.Value, this.value.Milliseconds);
                    break;
                case TimeSpanPartType.Millisecond:
                    part.Validate();
                    // The millisecond part is written unscaled here. After a reset it holds the
                    // part minimum that AdjustMaskPartsMinMaxValues sets.
                    this.Value = new TimeSpan(this.value.Days, this.value.Hours, this.value.Minutes, this.value.Seconds, part.Value);
                    break;
                default:
                    break;
            }
            
            e.Handled = true;
            this.FillMaskPartCollectionValuesInternal(this.MaskParts, this.value);
            this.RestoreSelectedItem();
        }

        /// <summary>
        /// Cycles part.Value through a 1-based list of names starting with the typed letter. The
        /// search begins after the current entry and wraps to the start. For example, with names
        /// {"ab","ac","b"} and Value 1, typing 'a' gives 2, and typing 'a' again wraps back to 1.
        /// If nothing matches, the value is unchanged.
        /// </summary>
        protected virtual void HandleKeyPressWithCharacters(TimeSpanMaskPart part, KeyPressEventArgs e, string[] names)
        {
            char c = e.KeyChar;
            string keyPressed = c.ToString().ToLower();
   
            for (int i = part.Value; i < names.Length; i++)
            {
                if (names[i].ToLower().StartsWith(keyPressed))
                {
                    part.Value = i + 1;
                    return;
                }
            }
            for (int i = 0; i < part.Value; i++)
            {
                if (names[i].ToLower().StartsWith(keyPressed))
                {
                    part.Value = i + 1;
                    return;
                }
            }
        }

        protected virtual void HandleKeyPressDay(TimeSpanMaskPart part, KeyPressEventArgs e)
        {
            int decValue = 0;
            char c = e.KeyChar;
            // Non-digit keys leave the day part untouched.
            if (!int.TryParse(c.ToString(), out decValue))
            {
                return;
            }

            int value = part.Value;
            var stringValue = value.ToString();

            int tmpValue = 0;
            if (part.HasZero)
            {
                // tmpValue is still 0 here, so this branch is taken only when 0 itself is outside
                // the part's range. Otherwise both HasZero paths build the value the same way.
                if (tmpValue < part.Minimum || tmpValue > part.Maximum)
                {
                    tmpValue = decValue;
                }
                else
                {
                    // Only the first character is dropped, so the latest digits shift left. For
                    // example, 12 followed by a typed 5 gives "2" + "5" = 25, and 7 followed by 3
                    // gives 73.
                    if (stringValue.Length > 1)
                    {
                        stringValue = stringValue.Substring(1);
                    }

                    tmpValue = int.Parse(stringValue + e.KeyChar.ToString());
                }
            }
            else
            {
                if (stringValue.Length > 1)
                {
                    stringValue = stringValue.Substring(1);
                }

                tmpValue = int.Parse(stringValue + e.KeyChar.ToString());
            }

            // A result outside the day range restarts the part at the typed digit alone. For
            // example, with Maximum 50 days, 7 followed by 3 gives 73, which is out of range, so
            // the part becomes 3.
            if (tmpValue < part.Minimum || tmpValue > part.Maximum)
            {
                part.Value = decValue;
            }
            else
            {
                part.Value = tmpValue;
            }

            // Records whether the last digit typed was zero, for the next key press to read.
            part.HasZero = decValue == 0;
        }

        protected virtual bool HandleKeyPress(TimeSpanMaskPart part, KeyPressEventArgs e)
        {
            int decValue = 0;
            char keyChar = e.KeyChar;
            if (!int.TryParse(keyChar.ToString(), out decValue))
            {
                // Non-digit keys are ignored, and the result is always true.
                return true;
            }

            string strValue = string.Empty;
            if (part.Type == TimeSpanPartType.Millisecond)
            {
                // Milliseconds are first cut down to the shown digits, then the typed digit is
                // appended and only the last Lenght digits are kept. For example, with "ff" and
                // 120 ms: 120 / 10 = 12, then 12 × 10 + 5 = 125, and 125 % 100 = 25.
                int newValue = (int)(part.Value / Math.Pow(10, 3 - (part.Lenght))) * 10 + decValue;
                part.Value = newValue % (int)Math.Pow(10, part.Lenght);
            }
            else
            {
                strValue = part.Value.ToString();
                // A full-width value drops its leading digit before the typed digit is appended.
                // For example, with "mm", 34 then 5 gives 45, while 3 then 5 gives 35.
                if (strValue.Length == part.Lenght && strValue.Length >= part.MaskPart.Length)
                {
                    strValue = strValue.Substring(1);
                }

                part.Value = int.Parse(strValue + e.KeyChar.ToString());
            }

            // Overflow restarts at the typed digit. For example, 7 then 8 gives 78, which is above
            // 59, so the minute part becomes 8.
            if (part.Value > part.Maximum || part.Value < part.Minimum)
            {
                part.Value = decValue;
            }
            return true;
        }

        protected virtual void HandleKeyPressHour(TimeSpanMaskPart part, KeyPressEventArgs e)
        {
            int decValue = 0;
            char c = e.KeyChar;
            if (!int.TryParse(c.ToString(), out decValue))
            {
                return;
            }

            int value = part.Value;
            var stringValue = value.ToString();

            // Only a two-digit hour drops its first digit. For example, 23 then 4 gives 34, which
            // is above the hour maximum, so the part becomes 4.
            if (stringValue.Length == 2)
            {
                stringValue = stringValue.Substring(1);
            }

            part.Value = int.Parse(stringValue + e.KeyChar.ToString());

            if (part.Value > part.Maximum || part.Value < part.Minimum)
            {
                part.Value = decValue;
            }
        }

        /// <summary>
        /// Returns whether the key was Backspace or Delete. Callers ignore the result and let their
        /// switch copy the reset part value into the TimeSpan.
        /// </summary>
        protected virtual bool ResetOnDelPartValue(TimeSpanMaskPart part, int keyChar)
        {
            if (keyChar == (int)Keys.Back)
            {
                part.Value = part.Minimum;
                this.SelectPrevItem();
                return true;
            }

            if (keyChar == (int)Keys.Delete)
            {
                part.Value = part.Minimum;
                return true;
            }
            return false;
        }

        public virtual void HandleSpinUp(TimeSpan minTimeSpan, TimeSpan maxTimeSpan)
        {
            // With focus, the part under the caret is selected first, because the user may have
            // clicked elsewhere. Without focus, the last selected part is spun.
            if (this.TextBoxItem.ContainsFocus)
            {
                this.SelectCurrentItemFromCurrentCaret();
            }

            if (this.MaskParts.Count > 0)
            {
                TimeSpanMaskPart part = this.MaskParts[this.SelectedItemIndex];
                this.Up(part, minTimeSpan, maxTimeSpan);
            }
        }

        public virtual void HandleSpinDown(TimeSpan minTimeSpan, TimeSpan maxTimeSpan)
        {
            if (this.TextBoxItem.ContainsFocus)
            {
                this.SelectCurrentItemFromCurrentCaret();
            }

            if (this.MaskParts.Count > 0)
            {
                TimeSpanMaskPart part = this.MaskParts[this.SelectedItemIndex];
                this.Down(part, minTimeSpan, maxTimeSpan);
            }
        }

        protected virtual void RestoreSelectedItem()
        {
            try
            {
                // Rendering replaces the text, and the text box selection goes with it. The saved
                // index is then reapplied so the same part is highlighted again.
                this.MaskFromFormat = MaskTimeSpanProvider.GetSpecificFormat(this.Mask);
                this.TextBoxItem.Text =  this.ToStringInternal(this.value, this.MaskFromFormat);
            }
            catch (ArgumentOutOfRangeException)
            {
            }

            int oldSelectedIndex = this.SelectedItemIndex;
            this.FillMaskPartCollectionValuesInternal(this.MaskParts, this.value);
            // The setter does nothing if the index is unchanged, so no SelectedItemChanged event
            // fires here.
            this.SelectedItemIndex = oldSelectedIndex;
            this.SelectCurrentItemWithSelectedItem();
        }

        public virtual void Up(TimeSpanMaskPart part, TimeSpan minTimeSpan, TimeSpan maxTimeSpan)
        {
            if (part.ReadOnly)
            {
                return;
            }

            try
            {
                // The stored value is raised to the spin minimum directly, without events, so that
                // stepping starts from a value inside the range.
                if (value < minTimeSpan)
                {
                    value = minTimeSpan;
                }

                TimeSpan oldValue = this.Value == null ? TimeSpan.MaxValue : (TimeSpan)this.Value;
                TimeSpan newValue = oldValue;
                switch (part.Type)
                {
                    case TimeSpanPartType.Day:
                        // The step is added to the whole TimeSpan, so it carries into higher
                        // parts. For example, the hour part of 1.23:00:00 spun up once gives
                        // 2.00:00:00.
                        newValue = this.value.Add(TimeSpan.FromDays(this.DaysStep));
                        break;
                    case TimeSpanPartType.Hour:
                        newValue = this.value.Add(TimeSpan.FromHours(this.HoursStep));
                        break;
                    case TimeSpanPartType.Minute:
                        newValue = this.value.Add(TimeSpan.FromMinutes(this.MinutesStep));
                        break;
                    case TimeSpanPartType.Second:
                        newValue = this.value.Add(TimeSpan.FromSeconds(this.SecondsStep));
                        break;
                    case TimeSpanPartType.Millisecond:
                        newValue = this.value.Add(TimeSpan.FromMilliseconds(this.MillisecondsStep));
                        break;
                    default:
                        break;
                }

                // A step past the limit is dropped rather than clamped. With a 100-day maximum,
                // spinning days up from 100 leaves the value at 100.
                if (newValue <= maxTimeSpan)
                {
                    this.Value = newValue;
                }
            }
            catch (OverflowException)
            {
            }

            // The parts are refilled and the selection restored even when nothing changed, so the
            // text and highlight always match the stored value.
            this.FillMaskPartCollectionValuesInternal(this.MaskParts, this.value);
            this.RestoreSelectedItem();
        }

        public virtual void Down(TimeSpanMaskPart part, TimeSpan minTimeSpan, TimeSpan maxTimeSpan)
        {
            if (part.ReadOnly)
            {
                return;
            }

            try
            {
                TimeSpan oldValue = this.Value == null ? TimeSpan.MinValue : (TimeSpan)this.Value;
                TimeSpan newValue = oldValue;

                // The stored value is lowered to the spin maximum directly, without events, before
                // stepping down.
                if (value > maxTimeSpan)
                {
                    value = maxTimeSpan;
                }

                switch (part.Type)
                {
                    case TimeSpanPartType.Day:
                        newValue = this.value.Subtract(TimeSpan.FromDays(this.DaysStep));
                        break;
                    case TimeSpanPartType.Hour:
                        newValue = this.value.Subtract(TimeSpan.FromHours(this.HoursStep));
                        break;
                    case TimeSpanPartType.Minute:
                        newValue = this.value.Subtract(TimeSpan.FromMinutes(this.MinutesStep));
                        break;
                    case TimeSpanPartType.Second:
                        newValue = this.value.Subtract(TimeSpan.FromSeconds(this.SecondsStep));
                        break;
                    case TimeSpanPartType.Millisecond:
                        newValue = this.value.Subtract(TimeSpan.FromMilliseconds(this.MillisecondsStep));
                        break;
                    default:
                        break;
                }

                // A step below the limit is dropped. For example, with a zero minimum, spinning
                // minutes down from 00:00:30 would give a negative time, so the value stays at
                // 00:00:30.
                if (newValue >= minTimeSpan)
                {
                    this.Value = newValue;
                }
            }
            catch (OverflowException)
            {
            }

            this.FillMaskPartCollectionValuesInternal(this.MaskParts, this.value);
            this.RestoreSelectedItem();
        }

        public virtual void SelectCurrentItemWithSelectedItem()
        {
            // Scans forward from the current index, so a literal or read-only part at the index
            // hands the selection to the next editable part. If none follows, the text selection
            // is left as it was.
            for (int i = this.SelectedItemIndex; i < this.MaskParts.Count; i++)
            {
                TimeSpanMaskPart part = this.MaskParts[i];
                if (this.SelectMilliseconds(i, part))
                {
                    break;
                }

                if (part.Type != TimeSpanPartType.Character && part.ReadOnly == false)
                {
                    this.TextBoxItem.SelectionStart = part.Offset;
                    this.TextBoxItem.SelectionLength = part.Lenght;
                    this.SelectedItemIndex = i;
                    break;
                }
            }
        }

        public virtual bool SelectCurrentItemFromCurrentCaret()
        {
            int caret = this.TextBoxItem.SelectionStart;
            int lenght = 0;
            bool result = false;
            for (int i = 0; i < this.MaskParts.Count; i++)
            {
                TimeSpanMaskPart part = this.MaskParts[i];

                // A millisecond part that qualifies for trimming is selected as soon as the loop
                // reaches it, without checking the caret.
                if (this.SelectMilliseconds(i, part))
                {
                    result = true;
                    break;
                }

                // The range is half-open here, unlike SelectNextEditableItemFromCurrentCaret, so a
                // caret just after a part does not match it.
                if (caret >= part.Offset && caret < part.Offset + part.Lenght)
                {
                    if (part.ReadOnly == false && part.Type != TimeSpanPartType.Character)
                    {
                        this.TextBoxItem.SelectionStart = this.MaskParts[i].Offset;
                        this.TextBoxItem.SelectionLength = this.MaskParts[i].Lenght;
                        this.SelectedItemIndex = i;
                        result = true;
                        break;
                    }
                }

                lenght += part.Lenght;
            }

            return result;
        }

        /// <summary>
        /// Applies only to an 'F' millisecond part whose value ends in zero. It counts the trailing
        /// zeros to shorten the highlight. For example, with Lenght 3 and 120 ms, 120 % 10 is 0 and
        /// 120 % 100 is 20, so 2 characters are selected. With 0 ms the selection length becomes 0.
        /// </summary>
        private bool SelectMilliseconds(int i, TimeSpanMaskPart part)
        {
            if (part.Type == TimeSpanPartType.Millisecond &&
                this.value.Milliseconds % 10 == 0 &&
                part.TrimZeros)
            {
                int newLength = part.Lenght;
                for (int j = 1; j <= part.Lenght; j++)
                {
                    if (this.value.Milliseconds % Math.Pow(10, j) != 0)
                    {
                        break;
                    }

                    newLength--;
                }

                this.TextBoxItem.SelectionStart = this.MaskParts[i].Offset;
                this.TextBoxItem.SelectionLength = newLength;
                this.SelectedItemIndex = i;
                return true;
            }

            return false;
        }

        public virtual bool SelectNextEditableItemFromCurrentCaret()
        {
            int caret = this.TextBoxItem.SelectionStart;
            int lenght = 0;
            bool result = false;
            for (int i = 0; i < this.MaskParts.Count; i++)
            {
                TimeSpanMaskPart part = this.MaskParts[i];
                // The end bound is inclusive, so a caret on the separator right after a part
                // matches that part. Moving to the next editable item from there reaches the part
                // after the separator.
                if (caret >= part.Offset && caret <= part.Offset + part.Lenght)
                {
                    this.SelectedItemIndex = i;
                    result = true;
                    this.SelectNextEditableItem();
                    break;
                }

                lenght += part.Lenght;
            }
            
            // The key count is cleared even when no part matched.
            this.keyCounter = 0;
            return result;
        }

        public virtual void SelectPrevItemFromCurrentCaret()
        {
            // Uses the end of the selection and starts at the second part, so the first part never
            // matches. The previous part is selected whatever its type, including a literal.
            int caret = this.TextBoxItem.SelectionStart + this.TextBoxItem.SelectionLength;
            int lenght = 0;
            for (int i = 1; i < this.MaskParts.Count; i++)
            {
                TimeSpanMaskPart part = this.MaskParts[i];
                lenght += part.Lenght;
                if (caret >= part.Offset && caret <= part.Offset + part.Lenght)
                {
                    this.TextBoxItem.SelectionStart = this.MaskParts[i - 1].Offset;
                    this.TextBoxItem.SelectionLength = this.MaskParts[i - 1].Lenght;
                    this.SelectedItemIndex = i - 1;
                    break;
                }
            }

            this.keyCounter = 0;
        }

        public virtual void SelectNextItemFromCurrentCaret()
        {
            // Mirrors SelectPrevItemFromCurrentCaret. The loop stops before the last part so that
            // i + 1 stays in range.
            int caret = this.TextBoxItem.SelectionStart + this.TextBoxItem.SelectionLength;
            int lenght = 0;
            for (int i = 0; i < this.MaskParts.Count - 1; i++)
            {
                TimeSpanMaskPart part = MaskParts[i];
                lenght += part.Lenght;
                if (caret >= part.Offset && caret <= part.Offset + part.Lenght)
                {
                    this.TextBoxItem.SelectionStart = this.MaskParts[i + 1].Offset;
                    this.TextBoxItem.SelectionLength = this.MaskParts[i + 1].Lenght;
                    this.SelectedItemIndex = i + 1;
                    break;
                }
            }

            this.keyCounter = 0;
        }

        public virtual void SelectPrevItem()
        {
            // Walks back to the nearest part that is neither Character nor ReadOnly. If none
            // exists, only keyCounter changes.
            for (int i = this.SelectedItemIndex - 1; i >= 0; i--)
            {
                TimeSpanMaskPart part = this.MaskParts[i];
                if (part.Type != TimeSpanPartType.Character && part.ReadOnly == false)
                {
                    this.TextBoxItem.SelectionStart = part.Offset;
                    this.TextBoxItem.SelectionLength = part.Lenght;
                    this.SelectedItemIndex = i;
                    break;
                }
            }

            this.keyCounter = 0;
        }

        public virtual void SelectNextItem()
        {
            for (int i = this.SelectedItemIndex + 1; i < this.MaskParts.Count; i++)
            {
                TimeSpanMaskPart part = this.MaskParts[i];
                if (part.Type != TimeSpanPartType.Character && part.ReadOnly == false)
                {
                    this.TextBoxItem.SelectionStart = part.Offset;
                    this.TextBoxItem.SelectionLength = part.Lenght;
                    this.SelectedItemIndex = i;
                    break;
                }
            }
            this.keyCounter = 0;
        }

        public virtual void SelectLastItem()
        {
            // On an empty list the index becomes -1. The text is selected only when the last part
            // is editable, but the index moves either way.
            this.SelectedItemIndex = this.MaskParts.Count - 1;
            // The setter above forces oldSelectedIndex to 0. Writing -1 guarantees that the next
            // KeyPress restarts keyCounter, even for index 0.
            this.oldSelectedIndex = -1;
            if (this.MaskParts.Count > 0 &&
                this.MaskParts[this.SelectedItemIndex].Type != TimeSpanPartType.Character &&
                !this.MaskParts[this.SelectedItemIndex].ReadOnly)
            {
                this.TextBoxItem.SelectionStart = this.MaskParts[this.SelectedItemIndex].Offset;
                this.TextBoxItem.SelectionLength = this.MaskParts[this.SelectedItemIndex].Lenght;
                this.oldSelectedIndex = -1;
            }

            this.keyCounter = 0;
        }

        public virtual void SelectFirstItem()
        {
            this.SelectedItemIndex = 0;
            this.oldSelectedIndex = -1;
            if (this.MaskParts.Count > 0 &&
                this.MaskParts[this.SelectedItemIndex].Type != TimeSpanPartType.Character &&
                !this.MaskParts[this.SelectedItemIndex].ReadOnly)
            {
                this.TextBoxItem.SelectionStart = this.MaskParts[this.SelectedItemIndex].Offset;
                this.TextBoxItem.SelectionLength = this.MaskParts[this.SelectedItemIndex].Lenght;
                this.oldSelectedIndex = -1;
            }

            this.keyCounter = 0;
        }

        public virtual void SelectFirstEditableItem()
        {
            int tempSelectedItemIndex = -1;
            // SelectFirstItem moves to index 0 even if that part is read-only, and the loop then
            // steps forward. SelectNextItem skips Character parts, so the loop only has to test
            // ReadOnly.
            this.SelectFirstItem();
            if (this.MaskParts.Count > 0)
            {
                // tempSelectedItemIndex holds the index before each step, so this loop stops on an
                // editable part or when the step leaves the index unchanged. The same holds for
                // the loops below.
                while (this.MaskParts[this.SelectedItemIndex].ReadOnly)
                {
                    if (this.SelectedItemIndex == tempSelectedItemIndex)
                    {
                        break;
                    }
                    tempSelectedItemIndex = this.SelectedItemIndex;
                    this.SelectNextItem();
                }
            }

            this.keyCounter = 0;
        }

        public virtual void SelectLastEditableItem()
        {
            int tempSelectedItemIndex = -1;
            // Lands on the last part, then steps back through SelectPrevEditableItem while that
            // part is read-only.
            this.SelectLastItem();
            if (this.MaskParts.Count > 0)
            {
                while (this.MaskParts[this.SelectedItemIndex].ReadOnly)
                {
                    if (this.SelectedItemIndex == tempSelectedItemIndex)
                    {
                        break;
                    }
                    tempSelectedItemIndex = this.SelectedItemIndex;
                    this.SelectPrevEditableItem();
                }
            }

            this.keyCounter = 0;
        }

        public virtual void SelectPrevEditableItem()
        {
            int tempSelectedItemIndex = -1;
            this.SelectPrevItem();
            if (this.MaskParts.Count > 0)
            {
                // SelectPrevItem lands only on a part that is not ReadOnly. So the loop runs only
                // when no such part exists before the current one and the current part is
                // read-only.
                while (this.MaskParts[this.SelectedItemIndex].ReadOnly)
                {
                    if (this.SelectedItemIndex == tempSelectedItemIndex)
                    {
                        break;
                    }

                    // Stuck on a read-only first part, the selection turns forward to the next
                    // editable part instead.
                    if (this.MaskParts[this.SelectedItemIndex].ReadOnly && this.SelectedItemIndex == 0)
                    {
                        this.SelectNextEditableItem();
                        break;
                    }
                    tempSelectedItemIndex = this.SelectedItemIndex;
                    this.SelectPrevItem();
                }
            }

            this.keyCounter = 0;
        }

        public virtual void SelectNextEditableItem()
        {
            int tempSelectedItemIndex = -1;
            this.SelectNextItem();
            if (this.MaskParts.Count > 0)
            {
                while (this.MaskParts[this.SelectedItemIndex].ReadOnly)
                {
                    if (this.SelectedItemIndex == tempSelectedItemIndex)
                    {
                        break;
                    }


                    // Stuck on a read-only last part, the selection turns back to the previous
                    // editable part.
                    if (this.MaskParts[this.SelectedItemIndex].ReadOnly &&
                        this.SelectedItemIndex + 1 == this.MaskParts.Count)
                    {
                        this.SelectPrevEditableItem();
                        break;
                    }
                    tempSelectedItemIndex = this.SelectedItemIndex;
                    this.SelectNextItem();
                }
            }

            this.keyCounter = 0;
        }

        /// <summary>
        /// Processes the Mouse Click operation
        /// </summary>
        public virtual bool Click()
        {
            // First tries the part under the caret. If the click landed on a literal, it moves to
            // the editable part after the one whose range, end included, contains the caret.
            bool result = this.SelectCurrentItemFromCurrentCaret();
            if (!result)
            {
                result = this.SelectNextEditableItemFromCurrentCaret();
            }

            return result;
        }

        /// <summary>
        /// Validates the string value represent the control's Text against the mask
        /// </summary>
        /// <param name="stringValue">The string to be validated</param>
        /// <returns>Whether the value is valid</returns>
        public virtual bool Validate(string stringValue)
        {
            CancelEventArgs e = new CancelEventArgs();
            // The owner may veto with a plain CancelEventArgs before the text is parsed.
            this.Owner.CallValueChanging(e);

            if (e.Cancel)
            {
                return false;
            }

            this.MaskFromFormat = MaskTimeSpanProvider.GetSpecificFormat(this.Mask);
            // Parses straight into the field, bypassing Minimum/Maximum clamping.
            // TimeSpan.TryParse uses the current culture and sets the field to TimeSpan.Zero when
            // it fails.
            if (TimeSpan.TryParse(stringValue, out this.value))
            {
                this.TextBoxItem.Text = this.ToStringInternal(this.value, this.MaskFromFormat);
                this.FillMaskPartCollectionValuesInternal(this.MaskParts, this.value);
                this.Owner.isNullValue = false;
                this.Owner.CallValueChanged(EventArgs.Empty);
                return true;
            }

            // On failure the text shows zero, matching the field, but the parts are not refilled
            // and no ValueChanged is raised.
            this.TextBoxItem.Text = this.ToStringInternal(TimeSpan.Zero, this.MaskFromFormat);
            return false;
        }

        public IMaskProvider Clone()
        {
            // The copy shares the owner and picks up the owner's current value. Steps, Minimum,
            // Maximum and navigation flags return to the defaults from InitializeDefaultValues.
            return new MaskTimeSpanProvider(this.Mask, this.Culture, this.Owner);
        }
        protected virtual string GetSpecificFormatInternal(string mask)
        {
            return MaskTimeSpanProvider.GetSpecificFormat(mask);
        }

        public static string GetSpecificFormat(string mask)
        {
            // A null or empty mask is treated as "G".
            if (mask == null || mask.Length == 0)
            {
                mask = "G";
            }

            // The one-letter standard specifiers map to fixed custom patterns. For example, "c"
            // becomes "d.hh:mm:ss.fff" and "g" becomes "d:hh:mm:ss". Any other single character is
            // returned as it is.
            if (mask.Length == 1)
            {
                switch (mask[0])
                {
                    case 'c':
                    case 't':
                    case 'T':
                        return "d.hh:mm:ss.fff";
                    case 'g':
                        return "d:hh:mm:ss";
                    case 'G':
                        return string.Format("d:hh:mm:ss.fff");
                }
            }
            else if (mask.Length == 2 && mask[0] == '%')
            {
                mask = mask.Substring(1);
            }
            return mask;
        }

        /// <summary>
        /// Gets the length of the group from the same type
        /// </summary>
        protected static int GetGroupLengthByMask(string mask)
        {
            // Counts the run of the first character. For example, "hh:mm" gives 2 and "fff" gives
            // 3.
            for (int i = 1; i < mask.Length; i++)
            {
                if (mask[i] != mask[0])
                {
                    return i;
                }
            }

            return mask.Length;
        }

        protected virtual void FillMaskPartCollectionValuesInternal(IList<TimeSpanMaskPart> collection, TimeSpan timeSpan)
        {
            // Both the list and the value come from the provider's own MaskParts and value fields.
            // The ranges are then narrowed to the provider's Maximum, which the static fill does
            // not know about.
            MaskTimeSpanProvider.FillMaskPartsCollectionValues(this.MaskParts, this.value);
            this.AdjustMaskPartsMinMaxValues();
        }

        /// <summary>
        /// Copies each TimeSpan component into its part and widens the part's Lenght to fit the
        /// number. For example, a "d" part holding 123 days gets Lenght 3. Offsets are recomputed
        /// at the end, so every later part shifts with it.
        /// </summary>
        public static void FillMaskPartsCollectionValues(IList<TimeSpanMaskPart> collection, TimeSpan timeSpan)
        {
            for (int i = 0; i < collection.Count; i++)
            {
                TimeSpanMaskPart part = collection[i];
                switch (part.Type)
                {
                    case TimeSpanPartType.ReadOnly:
                        part.Lenght = part.MaskPart.Length;
                        if (part.Lenght < part.Value.ToString().Length)
                        {
                            part.Lenght = part.Value.ToString().Length;
                        }

                        break;
                    case TimeSpanPartType.Character:
                        // Character parts keep the length of their literal text, and continue
                        // moves on to the next part.
                        continue;
                    case TimeSpanPartType.Day:
                        part.Value = timeSpan.Days;
                        part.Lenght = part.MaskPart.Length;
                        // Components of a negative TimeSpan are negative, so the width is measured
                        // on the absolute value. The sign is rendered separately.
                        if (part.Lenght < MaskTimeSpanProvider.GetAbsoluteValue(part.Value).ToString().Length)
                        {
                            part.Lenght = MaskTimeSpanProvider.GetAbsoluteValue(part.Value).ToString().Length;
                        }

                        break;
                    case TimeSpanPartType.Hour:
                        part.Value = timeSpan.Hours;
                        part.Lenght = part.MaskPart.Length;
                        if (part.Lenght < MaskTimeSpanProvider.GetAbsoluteValue(part.Value).ToString().Length)
                        {
                            part.Lenght = MaskTimeSpanProvider.GetAbsoluteValue(part.Value).ToString().Length;
                        }
                        // Fixed ranges are set here for standalone use.
                        // AdjustMaskPartsMinMaxValues may narrow them again on an instance.
                        part.Maximum = 23;

                        break;
                    case TimeSpanPartType.Minute:
                        part.Value = timeSpan.Minutes;
                        part.Lenght = part.MaskPart.Length;
                        if (part.Lenght < MaskTimeSpanProvider.GetAbsoluteValue(part.Value).ToString().Length)
                        {
                            part.Lenght = MaskTimeSpanProvider.GetAbsoluteValue(part.Value).ToString().Length;
                        }

                        part.Maximum = 59;

                        break;
                    case TimeSpanPartType.Second:
                        part.Value = timeSpan.Seconds;
                        part.Lenght = part.MaskPart.Length;
                        if (part.Lenght < MaskTimeSpanProvider.GetAbsoluteValue(part.Value).ToString().Length)
                        {
                            part.Lenght = MaskTimeSpanProvider.GetAbsoluteValue(part.Value).ToString().Length;
                        }
                        part.Maximum = 59;

                        break;
                    case TimeSpanPartType.Millisecond:
                        // The part holds the full 0–999 value. Its Lenght stays as FillCollection
                        // set it, so for example "ff" keeps Lenght 2 even for 250 ms.
                        part.Value = timeSpan.Milliseconds;
                        part.Maximum = ((int)Math.Pow(10, 3)) - 1;
                        break;
                    default:
                        continue;
                }
            }

            MaskTimeSpanProvider.AdjustItemsOffset(collection, timeSpan);
        }

        /// <summary>
        /// Sets each numeric part's range from Maximum. A lower unit is capped by Maximum only when
        /// all higher units of Maximum are zero. For example, a Maximum of 05:30:00 gives hours 0–5
        /// and minutes 0–59, while 00:45:00 gives minutes 0–45. The day range is always
        /// 0–Maximum.Days.
        /// </summary>
        protected virtual void AdjustMaskPartsMinMaxValues()
        {
            foreach (TimeSpanMaskPart part in this.MaskParts)
            {
                switch (part.Type)
                {
                    case TimeSpanPartType.ReadOnly:
                    case TimeSpanPartType.Character:
                        break;
                    case TimeSpanPartType.Day:
                        part.Minimum = 0;
                        part.Maximum = Maximum.Days;
                        break;
                    case TimeSpanPartType.Hour:
                        part.Minimum = 0;
                        if (this.Maximum.Days == 0)
                        {
                            part.Maximum = Maximum.Hours;
                        }
                        else
                        {
                            part.Maximum = 23;
                        }

                        break;
                    case TimeSpanPartType.Minute:
                        part.Minimum = 0;
                        if (this.Maximum.Days == 0 && this.Maximum.Hours == 0)
                        {
                            part.Maximum = Maximum.Minutes;

                        }
                        else
                        {
                            part.Maximum = 59;
                        }

                        break;
                    case TimeSpanPartType.Second:
                        part.Minimum = 0;
                        if (this.Maximum.Days == 0 && this.Maximum.Hours == 0 && this.Maximum.Minutes == 0)
                        {
                            part.Maximum = Maximum.Seconds;
                        }
                        else
                        {
                            part.Maximum = 59;
                        }

                        break;
                    case TimeSpanPartType.Millisecond:
                        part.Minimum = 0;
                        if (this.Maximum.Days == 0 && this.Maximum.Hours == 0 && this.Maximum.Minutes == 0 && this.Maximum.Seconds == 0)
                        {
                            part.Maximum = Maximum.Milliseconds;
                        }
                        else
                        {
                            part.Maximum = ((int)Math.Pow(10, 3)) - 1;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Offsets are cumulative lengths, plus one position when the value is negative, for the
        /// sign that ToString prepends. For example, with parts of lengths 1, 1 and 2, the offsets
        /// are 0, 1 and 2, or 1, 2 and 3 for a negative value.
        /// </summary>
        protected static void AdjustItemsOffset(IList<TimeSpanMaskPart> collection, TimeSpan value)
        {
            int symbolOffset = 0;
            if (value < TimeSpan.Zero)
                symbolOffset++;
            for (int i = 0; i < collection.Count; i++)
            {
                collection[i].Offset = symbolOffset;
                symbolOffset += collection[i].Lenght;
            }
        }

        protected virtual List<TimeSpanMaskPart> FillCollectionInternal(string mask)
        {
            return FillCollection(mask);
        }
        /// <summary>
        /// Tokenizes a custom pattern into parts. Runs of the same letter form one part, quoted
        /// text and backslash-escaped characters become literal Character parts, and anything
        /// unrecognized is a one-character literal. Offsets are accumulated from the literal mask
        /// lengths before any values are filled in.
        /// </summary>
        public static List<TimeSpanMaskPart> FillCollection(string mask)
        {
            var collection = new List<TimeSpanMaskPart>();
            string temp = mask;
            int offset = 0;
            while (temp.Length > 0)
            {
                int groupLength = MaskTimeSpanProvider.GetGroupLengthByMask(temp);
                TimeSpanMaskPart part = new TimeSpanMaskPart();

                char c = temp[0];
                switch (c)
                {
                    case 'D':
                    case 'd':
                        part.Type = TimeSpanPartType.Day;
                        part.MaskPart = temp.Substring(0, groupLength);
                        // A day run allows as many digits as it has characters. For example, "dd"
                        // allows 0–99 until AdjustMaskPartsMinMaxValues narrows it.
                        part.Maximum = ((int)Math.Pow(10, groupLength)) - 1;
                        part.Minimum = 0;
                        break;
                    case 'S':
                    case 's':
                        part.Type = TimeSpanPartType.Second;
                        part.MaskPart = temp.Substring(0, groupLength);
                        break;
                    // Only lowercase 'm' is a minute part, so 'M' falls to the default branch and
                    // becomes a one-character literal.
                    case 'm':
                        part.Type = TimeSpanPartType.Minute;
                        part.MaskPart = temp.Substring(0, groupLength);
                        break;
                    case 'F':
                    case 'f':
                        if (temp[0] == 'F')
                        {
                            // An uppercase 'F' run marks the part so that SelectMilliseconds
                            // highlights only the significant digits.
                            part.TrimZeros = true;
                        }

                        part.Type = TimeSpanPartType.Millisecond;
                        part.MaskPart = temp.Substring(0, groupLength);
                        part.Maximum = ((int)Math.Pow(10, 3)) - 1;
                        part.Lenght = groupLength;
                        break;
                    case 'H':
                    case 'h':
                        part.Type = TimeSpanPartType.Hour;
                        part.MaskPart = temp.Substring(0, groupLength);
                        break;
                    case 'g':
                        part.ReadOnly = true;
                        part.MaskPart = temp.Substring(0, groupLength);
                        break;
                    // Each ':' or '/' is its own one-character read-only part, even when several
                    // appear in a row.
                    case ':':
                    case '/':
                        groupLength = 1;
                        part.ReadOnly = true;
                        part.MaskPart = temp.Substring(0, 1);
                        break;
                    case '"':
                    case '\'':
                        // Everything up to the matching quote becomes one literal. For example,
                        // "'days'" gives MaskPart "days" and consumes 6 characters. Without a
                        // closing quote, one character after the quote is taken.
                        int nextQuoteIndex = temp.IndexOf(temp[0], 1);
                        part.Type = TimeSpanPartType.Character;
                        part.MaskPart = temp.Substring(1, Math.Max(1, nextQuoteIndex - 1));
                        groupLength = Math.Max(1, nextQuoteIndex + 1);
                        break;
                    // A backslash makes the following character a literal and consumes both
                    // characters.
                    case '\\':
                        if (temp.Length < 2)
                        {
                            break;
                        }
                        part.Type = TimeSpanPartType.Character;
                        part.MaskPart = temp.Substring(1, 1);
                        groupLength = 2;
                        break;
                    default:
                        {
                            groupLength = 1;
                            part.Type = TimeSpanPartType.Character;
                            part.MaskPart = temp.Substring(0, 1);
                            break;
                        }
                }

                part.Offset = offset;
                offset += part.MaskPart.Length;

                collection.Add(part);
                // groupLength can differ from the MaskPart length, as with quotes and escapes, so
                // the input is advanced by groupLength while offsets advance by the text actually
                // shown.
                temp = temp.Substring(groupLength);

                part.Lenght = part.MaskPart.Length;
            }

            return collection;
        }

        public bool Delete()
        {
            // Reuses the Delete-key path on the selected part. The result is true even if there
            // are no parts.
            this.ResetCurrentPartValue(this, new KeyEventArgs(Keys.Delete));

            return true;
        }
        internal virtual void ValidateRange()
        {
            // The caret position is saved because rewriting the text resets it. The part under
            // that position is selected again afterwards.
            int selectionStart = this.TextBoxItem.SelectionStart;
            // Clamps the field directly, so the owner gets no value events from this correction.
            if (this.value < Minimum)
            {
                this.value = Minimum;
                this.TextBoxItem.Text = this.ToStringInternal(this.value, this.MaskFromFormat);
            }

            if (this.value > Maximum)
            {
                this.value = Maximum;
                this.TextBoxItem.Text = this.ToStringInternal(this.value, this.MaskFromFormat);
            }
            this.TextBoxItem.SelectionStart = selectionStart;
            this.SelectCurrentItemFromCurrentCaret();
        }

        public static string ToString(TimeSpan value, IList<TimeSpanMaskPart> maskParts, CultureInfo culture)
        {
            // A null culture falls back to the current culture, which supplies only the negative
            // sign.
            if (culture == null)
            {
                culture = CultureInfo.CurrentCulture;
            }

            StringBuilder sb = new StringBuilder();

            // The sign is written once, in front, and every component below is rendered as its
            // absolute value. For example, with "d.hh:mm:ss", minus one day and two hours renders
            // as "-1.02:00:00".
            if (value < TimeSpan.Zero)
            {
                sb.Append(culture.NumberFormat.NegativeSign);
            }

            foreach (TimeSpanMaskPart part in maskParts)
            {
                switch (part.Type)
                {
                    case TimeSpanPartType.ReadOnly:
                        break;
                    case TimeSpanPartType.Character:
                        break;
                    case TimeSpanPartType.Day:
                        var d = value.Days;
                        d = MaskTimeSpanProvider.GetAbsoluteValue(d);
                        // Numbers are zero-padded to the part's Lenght, which the fill has widened
                        // to fit the value, so they are never cut off.
                        sb.Append(d.ToString().PadLeft(part.Lenght, '0'));
                        continue;
                    case TimeSpanPartType.Hour:
                        var h = value.Hours;
                        h = MaskTimeSpanProvider.GetAbsoluteValue(h);
                        sb.Append(h.ToString().PadLeft(part.Lenght, '0'));
                        continue;
                    case TimeSpanPartType.Minute:
                        var m = value.Minutes;
                        m = MaskTimeSpanProvider.GetAbsoluteValue(m);
                        sb.Append(m.ToString().PadLeft(part.Lenght, '0'));
                        continue;
                    case TimeSpanPartType.Second:
                        var s = value.Seconds;
                        s = MaskTimeSpanProvider.GetAbsoluteValue(s);
                        sb.Append(s.ToString().PadLeft(part.Lenght, '0'));
                        continue;
                    case TimeSpanPartType.Millisecond:
                        // The millisecond value is kept to the first Lenght digits. For example,
                        // 123 ms under "ff" shows "12".
                        var ms = value.Milliseconds / (int)Math.Pow(10, Math.Max(0, 3 - part.Lenght));
                        ms = MaskTimeSpanProvider.GetAbsoluteValue(ms);
                        sb.Append(ms.ToString().PadLeft(part.Lenght, '0'));
                        continue;
                    default:
                        break;
                }

                // Parts whose type is not one of the numeric kinds emit their MaskPart text.
                sb.Append(part.MaskPart);
            }

            return sb.ToString();
        }

        public static string ToString(TimeSpan value, string format, CultureInfo culture)
        {
            // The format is tokenized directly, without the GetSpecificFormat translation, and
            // filled from the given value so that lengths and offsets fit it.
            IList<TimeSpanMaskPart> maskParts = MaskTimeSpanProvider.FillCollection(format);
            MaskTimeSpanProvider.FillMaskPartsCollectionValues(maskParts, value);

            return MaskTimeSpanProvider.ToString(value, maskParts, culture);
        }

        protected virtual string ToStringInternal(TimeSpan value, string format)
        {
            // Renders through the provider's current MaskParts and Culture, and the format
            // argument is not read. Callers refill MaskParts first so that lengths match the
            // value.
            return MaskTimeSpanProvider.ToString(value, this.MaskParts, this.Culture);
        }

        public override string ToString()
        {
            return MaskTimeSpanProvider.ToString(this.value, this.MaskParts, this.Culture);
        }

        public string ToString(bool includePrompt, bool includeLiterals)
        {
            // Neither flag is read, so this returns the same text as ToString().
            return this.ToStringInternal(this.value, this.Mask);
        }

        private static int GetAbsoluteValue(int value)
        {
            if (value < 0)
            {
                value = Math.Abs(value);
            }
            return value;
        }

        protected virtual void CallOwnerValueChanging(ValueChangingEventArgs args)
        {
            // The owner receives the event only outside the constructor's initial assignment.
            if (!this.settingValueInternal)
                Owner.CallValueChanging(args);
        }

        protected virtual void CallOwnerValueChanged()
        {
            // Likewise suppressed while settingValueInternal is set, so construction raises no
            // ValueChanged.
            if (!this.settingValueInternal)
                Owner.CallValueChanged(EventArgs.Empty);
        }

        #endregion
    } 
}
