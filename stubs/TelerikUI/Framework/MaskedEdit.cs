// Stands in for the masked-edit parts of Telerik UI for WinForms: mask provider contract, mask parts,
// the masked edit box element and its hosted text box item.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public interface IMaskProvider
    {
        object Value { get; set; }
        RadTextBoxItem TextBoxItem { get; }
        CultureInfo Culture { get; }
        string Mask { get; }
        bool IncludePrompt { get; set; }
        char PromptChar { get; set; }
        IMaskProvider Clone();
        void KeyDown(object sender, KeyEventArgs e);
        void KeyPress(object sender, KeyPressEventArgs e);
        string ToString(bool includePrompt, bool includeLiterals);
        bool Validate(string value);
        bool Click();
        bool Delete();
    }

    public enum TimeSpanPartType { ReadOnly, Character, Day, Hour, Minute, Second, Millisecond }

    /// <summary>One run of a time span mask with its value and limits.</summary>
    public partial class TimeSpanMaskPart
    {
        public TimeSpanPartType Type { get; set; }
        public string MaskPart { get; set; }
        public int Offset { get; set; }
        public int Lenght { get; set; }
        public int Value { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public bool ReadOnly { get; set; }
        public bool TrimZeros { get; set; }
        public bool HasZero { get; set; }

        /// <summary>Keeps Value within Minimum..Maximum.</summary>
        public void Validate()
        {
            if (this.Value > this.Maximum) { this.Value = this.Maximum; }
            if (this.Value < this.Minimum) { this.Value = this.Minimum; }
        }
    }

    public static partial class MaskDateTimeProvider
    {
        /// <summary>Expands a one-letter standard format to the culture's pattern; a custom format is returned as is.</summary>
        public static string GetSpecificFormat(string mask, DateTimeFormatInfo info)
        {
            if (mask == null || mask.Length != 1) { return mask; }
            switch (mask[0])
            {
                case 'd': return info.ShortDatePattern;
                case 'D': return info.LongDatePattern;
                case 't': return info.ShortTimePattern;
                case 'T': return info.LongTimePattern;
                case 'f': return info.LongDatePattern + " " + info.ShortTimePattern;
                case 'F': return info.FullDateTimePattern;
                case 'g': return info.ShortDatePattern + " " + info.ShortTimePattern;
                case 'G': return info.ShortDatePattern + " " + info.LongTimePattern;
                case 'm': case 'M': return info.MonthDayPattern;
                case 'y': case 'Y': return info.YearMonthPattern;
                case 'r': case 'R': return info.RFC1123Pattern;
                case 's': return info.SortableDateTimePattern;
                case 'u': return info.UniversalSortableDateTimePattern;
            }
            return mask;
        }
    }

    /// <summary>An item that hosts a TextBox and forwards its text, selection and line members.</summary>
    public partial class RadTextBoxItem : RadItem
    {
        private readonly TextBox textBox = new TextBox();

        public RadTextBoxItem()
        {
            this.textBox.TextChanged += (s, e) => { if (this.TextChanged != null) { this.TextChanged(this, e); } };
        }

        public event EventHandler TextChanged;

        public TextBox HostedControl { get { return this.textBox; } }

        public override string Text
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        public int SelectionStart
        {
            get { return this.textBox.SelectionStart; }
            set { this.textBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return this.textBox.SelectionLength; }
            set { this.textBox.SelectionLength = value; }
        }

        public bool ContainsFocus { get { return this.textBox.ContainsFocus; } }
        public bool ReadOnly { get { return this.textBox.ReadOnly; } set { this.textBox.ReadOnly = value; } }
        public bool Multiline { get { return this.textBox.Multiline; } set { this.textBox.Multiline = value; } }
        public char PasswordChar { get { return this.textBox.PasswordChar; } set { this.textBox.PasswordChar = value; } }
        public HorizontalAlignment TextAlign { get { return this.textBox.TextAlign; } set { this.textBox.TextAlign = value; } }
        public string[] Lines { get { return this.textBox.Lines; } }
        public int GetLineFromCharIndex(int index) { return this.textBox.GetLineFromCharIndex(index); }
        public int GetFirstCharIndexFromLine(int lineNumber) { return this.textBox.GetFirstCharIndexFromLine(lineNumber); }
        public void ScrollToCaret() { this.textBox.ScrollToCaret(); }
    }

    /// <summary>The element of a masked edit box: a text box item and the value its mask provider edits.</summary>
    public partial class RadMaskedEditBoxElement : RadElement
    {
        private readonly RadTextBoxItem textBoxItem = new RadTextBoxItem();
        public bool isNullValue = true;

        public event CancelEventHandler ValueChanging;
        public event EventHandler ValueChanged;

        public RadTextBoxItem TextBoxItem { get { return this.textBoxItem; } }
        public IMaskProvider Provider { get; set; }

        public object Value
        {
            get { return this.Provider != null ? this.Provider.Value : null; }
            set { if (this.Provider != null) { this.Provider.Value = value; } }
        }

        public void CallValueChanging(CancelEventArgs e) { if (this.ValueChanging != null) { this.ValueChanging(this, e); } }
        public void CallValueChanged(EventArgs e) { if (this.ValueChanged != null) { this.ValueChanged(this, e); } }
    }
}
