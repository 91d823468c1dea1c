/*
 * Checks how NumericTextBox rewrites any text assigned to it. Stray characters are dropped,
 * Persian digits become Latin, and the integer part is regrouped by the default "#,##0" format. A
 * minus or decimal point is kept only when AcceptNegative or HasDecimal allows it. Most tests go
 * through Typed, which builds a box with the given flags, assigns the text and reads the rewritten
 * result back. The last test drives the key-press handler by reflection instead.
 */
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ValdaLor.Controls;
using Xunit;

namespace EasyCSR.Tests
{
    /// <summary>
    /// The rules by which the numeric text box rewrites its text, with its default Format "#,##0".
    /// </summary>
    public class NumericTextBoxTests
    {
        private static string Typed(string text, bool negative = false, bool decimals = false)
        {
            using (NumericTextBox box = new NumericTextBox { AcceptNegative = negative, HasDecimal = decimals })
            {
                box.Text = text;
                return box.Text;
            }
        }

        [Fact]
        public void Grouping_DropsOtherCharactersAndGroupsThousands()
        {
            using (NumericTextBox box = new NumericTextBox())
            {
                // Both the stray letter and the misplaced comma are discarded, leaving 1234567,
                // which is then regrouped from the right.
                box.Text = "12,34a567";
                Assert.Equal("1,234,567", box.Text);
                Assert.Equal(1234567d, box.GetValue());
            }
        }

        [Fact]
        public void Negative_KeepsALeadingMinusOnlyWhenAccepted()
        {
            Assert.Equal("-1,234", Typed("-1234", negative: true));
            Assert.Equal("1,234", Typed("-1234"));
            // A minus anywhere but first is dropped, even when negatives are accepted.
            Assert.Equal("1,234", Typed("12-34", negative: true));
        }

        [Fact]
        public void Decimal_KeepsTheFractionAsTypedOnlyWhenAccepted()
        {
            // The trailing zero of .50 survives, so the fraction is kept as typed rather than
            // reformatted.
            Assert.Equal("1,234.50", Typed("1234.50", decimals: true));
            Assert.Equal("-0.5", Typed("-0.5", negative: true, decimals: true));
            // Without HasDecimal the fraction is cut off, not rounded; rounding .56 would have
            // given 1,235.
            Assert.Equal("1,234", Typed("1234.56"));
        }

        [Fact]
        public void Decimal_ReadsThePeriodWhateverTheCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German uses a comma for decimals and a period for groups, so this shows the box
            // ignores the thread culture. The finally block restores the culture so later tests on
            // this thread see the old one.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (NumericTextBox box = new NumericTextBox { HasDecimal = true })
                {
                    box.Text = "1234.5";
                    Assert.Equal("1,234.5", box.Text);
                    Assert.Equal(1234.5d, box.GetValue());
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PersianDigits_BecomeLatin()
        {
            Assert.Equal("1,234", Typed("۱۲۳۴"));
        }

        [Fact]
        public void LoneMinus_StaysWhenAcceptedAndGoesWhenNot()
        {
            Assert.Equal("-", Typed("-", negative: true));
            Assert.Equal("", Typed("-"));
        }

        [Fact]
        public void KeyPress_BlocksAMinusOrDotThatIsOffOrAlreadyThere()
        {
            using (NumericTextBox box = new NumericTextBox { AcceptNegative = true, HasDecimal = false })
            {
                // OnKeyPress is protected, so it is reached by reflection, and invoking the base
                // method still runs the box's override. Handled set to true means the key is
                // refused.
                MethodInfo press = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
                KeyPressEventArgs minus = new KeyPressEventArgs('-');
                KeyPressEventArgs dot = new KeyPressEventArgs('.');
                press.Invoke(box, new object[] { minus });
                press.Invoke(box, new object[] { dot });
                Assert.False(minus.Handled);
                Assert.True(dot.Handled);

                // With a minus already present, a second one is refused.
                box.Text = "-";
                minus = new KeyPressEventArgs('-');
                press.Invoke(box, new object[] { minus });
                Assert.True(minus.Handled);
            }
        }
    }
}
