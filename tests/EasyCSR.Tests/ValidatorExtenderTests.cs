/*
 * Drives ValidatorExtender against controls on a shown form. xUnit builds a fresh instance per
 * test, so each test gets its own form and extender, and Dispose releases them afterwards. The
 * constructor's ValidateError handler appends each reported control to failed, so a test can see
 * which controls Validate reported and in what order. Add registers a control with a tab index and
 * a required message. Balloon reads back the tooltip text the extender showed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ValdaLor.Controls;
using Xunit;

namespace EasyCSR.Tests
{
    public sealed class ValidatorExtenderTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly ValidatorExtender validator = new ValidatorExtender();
        private readonly List<Control> failed = new List<Control>();

        public ValidatorExtenderTests()
        {
            // The sender is the failing control; in these tests Validate stops at the first
            // failure, so each failing call adds one entry.
            validator.ValidateError += (sender, e) => failed.Add((Control)sender);
            form.Show();
        }

        public void Dispose()
        {
            validator.Dispose();
            form.Dispose();
        }

        private T Add<T>(T control, int tabIndex, string message = "required") where T : Control
        {
            control.TabIndex = tabIndex;
            form.Controls.Add(control);
            // A non-empty message also marks the control as required, so nothing else is needed to
            // have it checked.
            validator.SetRequiredErrorMessage(control, message);
            return control;
        }

        /// <summary>
        /// The balloon's text, which Mono keeps in its tooltip's window.
        /// </summary>
        private string Balloon()
        {
            const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
            // Both fields are private and looked up by name. If either is renamed, GetField
            // returns null and the call throws.
            ToolTip tip = (ToolTip)typeof(ValidatorExtender).GetField("tipMessage", Private).GetValue(validator);
            return ((Control)typeof(ToolTip).GetField("tooltip_window", Private).GetValue(tip)).Text;
        }

        /// <summary>
        /// Implements IValidatorPro, which makes CanExtend refuse it even though it is a TextBox.
        /// </summary>
        private class SelfValidatingBox : TextBox, IValidatorPro
        {
            public bool Validate()
            {
                return true;
            }
        }

        [Fact]
        public void Validate_ChecksInTabOrderAndReportsTheFirstFailingControl()
        {
            // The boxes are added out of tab order, so the check must sort by TabIndex: tab 0
            // fails first, then tab 3 once tab 0 is filled.
            TextBox last = Add(new TextBox(), 7);
            TextBox first = Add(new TextBox(), 0, "first is empty");
            TextBox middle = Add(new TextBox(), 3);

            Assert.False(validator.Validate());
            Assert.Equal(new Control[] { first }, failed);
            Assert.Equal("first is empty", Balloon());

            first.Text = "x";
            Assert.False(validator.Validate());
            Assert.Same(middle, failed[1]);

            middle.Text = last.Text = "x";
            Assert.True(validator.Validate());
        }

        [Fact]
        public void Validate_SkipsDisabledControlsAndThoseThatDoNotCauseValidation()
        {
            Add(new TextBox { Enabled = false }, 0);
            Add(new TextBox { CausesValidation = false }, 1);
            int asked = 0;
            // Skipped controls never raise ValidatePro, so the counter stays at zero.
            validator.ValidatePro += (sender, e) => asked++;

            Assert.True(validator.Validate());
            Assert.Equal(0, asked);
        }

        [Fact]
        public void DefaultCheck_FailsEmptyTextNoSelectionAndZeroButPassesReadOnlyTextAndTrees()
        {
            Add(new TextBox { ReadOnly = true }, 0);
            Add(new TreeView(), 1);
            ComboBox combo = Add(new ComboBox(), 2);
            ListBox list = Add(new ListBox(), 3);
            NumericUpDown number = Add(new NumericUpDown(), 4);
            TextBox text = Add(new TextBox(), 5);
            combo.Items.Add("a");
            list.Items.Add("a");

            // Each fix moves the first failure on in tab order, so failed gathers the combo, list,
            // number and text in turn. A NumericUpDown at zero counts as empty, while the
            // read-only box and the tree pass with nothing in them.
            Assert.False(validator.Validate());
            combo.SelectedIndex = 0;
            Assert.False(validator.Validate());
            list.SelectedIndex = 0;
            Assert.False(validator.Validate());
            number.Value = 1;
            Assert.False(validator.Validate());
            text.Text = "x";
            Assert.True(validator.Validate());
            Assert.Equal(new Control[] { combo, list, number, text }, failed);
        }

        [Fact]
        public void Handler_CanSkipTheDefaultCheckAndItsErrorStringComesBeforeTheConfiguredMessage()
        {
            TextBox box = Add(new TextBox(), 0, "configured");
            string error = null;
            validator.ValidatePro += (sender, e) =>
            {
                // Turning off the default check lets the empty box pass whenever the handler
                // reports success.
                e.PerformDefault = false;
                e.ValidateOK = error == null;
                e.ErrorString = error;
            };
            Assert.True(validator.Validate());

            error = "from the handler";
            Assert.False(validator.Validate());
            Assert.Equal("from the handler", Balloon());

            // An empty ErrorString counts as none, so the configured message is shown instead.
            error = "";
            Assert.False(validator.Validate());
            Assert.Equal("configured", Balloon());
            Assert.Equal(new Control[] { box, box }, failed);
        }

        [Fact]
        public void RequiredAndErrorMessage_ShareOneEntryThatADisposedControlLeaves()
        {
            TextBox box = new TextBox();
            validator.SetRequiredErrorMessage(box, "message");
            Assert.True(validator.GetRequired(box));
            validator.SetRequired(box, true);
            Assert.Equal("message", validator.GetRequiredErrorMessage(box));

            // Clearing the message also clears Required, since both live in one entry.
            validator.SetRequiredErrorMessage(box, "");
            Assert.False(validator.GetRequired(box));

            validator.SetRequired(box, true);
            Assert.Equal("", validator.GetRequiredErrorMessage(box));
            // Disposing the control drops its entry, so it no longer reads as required.
            box.Dispose();
            Assert.False(validator.GetRequired(box));
        }

        [Fact]
        public void CanExtend_TakesInputControlsButNotLabelsOrSelfValidatingOnes()
        {
            IExtenderProvider provider = validator;
            Assert.True(provider.CanExtend(new TextBox()));
            Assert.True(provider.CanExtend(new NumericUpDown()));
            Assert.False(provider.CanExtend(new Label()));
            Assert.False(provider.CanExtend(new SelfValidatingBox()));
        }
    }
}
