using System;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace WinControls.Tests
{
    public class MaskTimeSpanProviderTests
    {
        [Fact]
        public void FormatsParsesTypedDigitsAndSpinsParts()
        {
            RadMaskedEditBoxElement owner = new RadMaskedEditBoxElement();
            MaskTimeSpanProvider provider = new MaskTimeSpanProvider("d\\.hh\\:mm", CultureInfo.InvariantCulture, owner);
            owner.Provider = provider;

            provider.Value = new TimeSpan(2, 3, 4, 0);
            Assert.Equal("2.03:04", owner.TextBoxItem.Text);

            // The minutes part: spinning up adds one minute.
            provider.SelectLastEditableItem();
            provider.HandleSpinUp(TimeSpan.Zero, TimeSpan.FromDays(100));
            Assert.Equal(new TimeSpan(2, 3, 5, 0), provider.Value);
            Assert.Equal("2.03:05", owner.TextBoxItem.Text);

            // Typing digits into the hours part.
            provider.SelectFirstEditableItem();
            provider.SelectNextEditableItem();
            provider.KeyPress(this, new KeyPressEventArgs('1'));
            provider.KeyPress(this, new KeyPressEventArgs('7'));
            Assert.Equal(17, ((TimeSpan)provider.Value).Hours);

            Assert.Equal("1.02:03:04.005", MaskTimeSpanProvider.ToString(new TimeSpan(1, 2, 3, 4, 5), MaskTimeSpanProvider.GetSpecificFormat("c"), CultureInfo.InvariantCulture));

            // Typing 1 and 2 into a two-digit fraction stores 120 ms and shows "12".
            MaskTimeSpanProvider fraction = new MaskTimeSpanProvider("ss\\.ff", CultureInfo.InvariantCulture, owner);
            owner.Provider = fraction;
            fraction.Value = new TimeSpan(0, 0, 0, 5);
            fraction.SelectLastEditableItem();
            fraction.KeyPress(this, new KeyPressEventArgs('1'));
            fraction.KeyPress(this, new KeyPressEventArgs('2'));
            Assert.Equal(new TimeSpan(0, 0, 0, 5, 120), fraction.Value);
            Assert.Equal("05.12", owner.TextBoxItem.Text);
        }
    }
}
