/*
 * Implements the RangeValue pattern for the spin editor by converting the owner's decimal Value,
 * Minimum and Maximum to double on read, and a double back to decimal on write. Each instance is
 * created by the spinner provider's pattern lookup and holds only a reference to that provider.
 */
using System;
using System.Windows.Automation.Provider;

namespace Telerik.WinControls.UIAutomation.Spinner
{
    internal class SpinEditorRangeValueProvider : IRangeValueProvider
    {
        private RadSpinEditorUIAutomationProvider ownerProvider;
        public SpinEditorRangeValueProvider(RadSpinEditorUIAutomationProvider ownerProvider)
        {
            this.ownerProvider = ownerProvider;
        }

        public double Value
        {
            get
            {
                return Convert.ToDouble(ownerProvider.Owner.Value);
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return this.ownerProvider.Owner.ReadOnly;
            }
        }

        public double Maximum
        {
            get
            {
                return Convert.ToDouble(ownerProvider.Owner.Maximum);
            }
        }

        public double Minimum
        {
            get
            {
                return Convert.ToDouble(ownerProvider.Owner.Minimum);
            }
        }

        public double LargeChange
        {
            get
            {
                // LargeChange and SmallChange both return the constant -1 rather than a step read
                // from the owner.
                return -1;
            }
        }

        public double SmallChange
        {
            get
            {
                return -1;
            }
        }

        public void SetValue(double value)
        {
            // The bounds are checked inclusively, so setting exactly Minimum or Maximum is
            // allowed. A read-only spinner rejects the change.
            if (this.IsReadOnly)
            {
                throw new InvalidOperationException("The control is read-only.");
            }

            // With Minimum 0 and Maximum 100, 100.0 passes and 100.5 throws ArgumentException.
            if (value < this.Minimum || value > this.Maximum)
            {
                throw new ArgumentException("Value should be between Minimum and Maximum.");
            }

            // The double is converted back to decimal before it is stored, so 2.5 is stored as
            // 2.5m.
            this.ownerProvider.Owner.Value = Convert.ToDecimal(value);
        }
    }
}
