/*
 * Opens real MessageBoxFa windows and inspects each one as a Dialogs timer closes it. The tests
 * check where the icon, message and buttons sit, the tab order of the default button, and the
 * result when no button is pressed. Buttons are taken from left to right, and widths are measured
 * against a button's own width.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Controls;
using Xunit;

namespace EasyCSR.Tests
{
    /// <summary>
    /// The message box's layout and result. The window scales with its font when it loads, so
    /// lengths are compared with the button's own scaled 80 pixels.
    /// </summary>
    public class MessageBoxFaTests
    {
        private static Form Show(string text, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // Show blocks in the modal loop until the timer closes the box; the closed window
                // is returned, and its controls can still be read.
                MessageBoxFa.Show(text, "title", buttons, icon);
                return dialogs.Seen.Single();
            }
        }

        private static List<Button> Row(Form box)
        {
            // Sorting by Left gives the on-screen order, whatever order the controls were added
            // in.
            return box.Controls.OfType<Button>().OrderBy(button => button.Left).ToList();
        }

        [Fact]
        public void Show_LaysOutIconTextAndButtonsAndReportsNoneWhenItsWindowCloses()
        {
            Form box = null;
            MBFDialogResult result;
            using (new Dialogs(shown => box = shown))
            {
                result = MessageBoxFa.Show("message", "title", MessageBoxFaButtons.YesNoCancel, MessageBoxFaIcon.Question, MessageBoxFaDefaultButton.Button2);
            }

            // Closing the window without a button leaves the result at its default, None.
            Assert.Equal(MBFDialogResult.None, result);
            Assert.Equal("title", box.Text);
            PictureBox icon = box.Controls.OfType<PictureBox>().Single();
            Label label = box.Controls.OfType<Label>().Single();
            Assert.Equal("message", label.Text);
            Assert.True(label.Left > icon.Right);
            List<Button> row = Row(box);
            Assert.Equal(3, row.Count);
            Assert.True(row.All(button => button.Top > label.Bottom));
            // The default button takes the lowest tab index among the buttons.
            Assert.Same(row[1], row.OrderBy(button => button.TabIndex).First());
        }

        [Theory]
        [InlineData(MessageBoxFaButtons.OK, 1)]
        [InlineData(MessageBoxFaButtons.RetryCancel, 2)]
        [InlineData(MessageBoxFaButtons.AbortRetryIgnore, 3)]
        public void Width_KeepsMarginsOfThirtyTwoAroundTheButtonsAndCentresThemUnderALongMessage(MessageBoxFaButtons buttons, int count)
        {
            Form narrow = Show("m", buttons, MessageBoxFaIcon.Information);
            List<Button> row = Row(narrow);
            Assert.Equal(count, row.Count);
            int margin = row[0].Left;
            // The margin is 32 of the button's 80 pixels at its scale, give or take one for
            // rounding; a button scaled to 100 pixels gives 40.
            Assert.InRange(margin, 32 * row[0].Width / 80 - 1, 32 * row[0].Width / 80 + 1);
            Assert.InRange(narrow.ClientSize.Width - row.Last().Right, margin - 1, margin + 1);

            // A 120-character message is wider than the button row, so the row is centred under
            // it.
            Form wide = Show(new string('x', 120), buttons, MessageBoxFaIcon.None);
            row = Row(wide);
            Label label = wide.Controls.OfType<Label>().Single();
            Assert.True(row[0].Left > margin + row[0].Width);
            Assert.InRange(wide.ClientSize.Width - row.Last().Right, row[0].Left - 2, row[0].Left + 2);
            // The window keeps at least 20 pixels to the right of the label.
            Assert.True(wide.ClientSize.Width >= label.Right + 20);
        }
    }
}
