/*
 * Implements the Value pattern for the spin editor by exposing the owner's decimal Value as a
 * string and parsing strings back into it. A write is refused when the control is read-only, when
 * the text does not parse as a decimal, and when the value falls outside Minimum to Maximum.
 */
using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;

namespace Telerik.WinControls.UIAutomation.Spinner
{
    internal class SpinEditorValuePatternProvider : IValueProvider
    {
        private RadSpinEditorUIAutomationProvider ownerProvider;

        public SpinEditorValuePatternProvider(RadSpinEditorUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        public bool IsReadOnly
        {
            get
            {
                return ownerProvider.Owner.ReadOnly;
            }
        }

        public string Value
        {
            get
            {
                // Uses the decimal's own ToString under the current culture; a decimal keeps its
                // scale, so 12.50m is returned with its trailing zero.
                return ownerProvider.Owner.Value.ToString();
            }
        }

        public void SetValue(string value)
        {
            if (this.IsReadOnly)
            {
                throw new InvalidOperationException("The control is read-only.");
            }

            decimal val;

            // decimal.TryParse uses the current culture; text such as "abc" fails and reaches the
            // ArgumentException below.
            if (decimal.TryParse(value, out val))
            {
                SpinEditorRangeValueProvider rangeValueProvider = this.ownerProvider.GetPatternProvider(RangeValuePatternIdentifiers.Pattern.Id) as SpinEditorRangeValueProvider;

                if (rangeValueProvider != null)
                {
                    // Bounds are inclusive: with Minimum 0 and Maximum 10, "10" is stored and
                    // "10.1" throws ArgumentOutOfRangeException.
                    if (val < ownerProvider.Owner.Minimum || val > ownerProvider.Owner.Maximum)
                    {
                        throw new ArgumentOutOfRangeException("Value", "The value is not between Minimum and Maximum.");
                    }
                }

                ownerProvider.Owner.Value = val;
            }
            else
            {
                throw new ArgumentException("The value is not valid.");
            }
        }
    }
}
