/*
 * Drives a shown FormMain through its jobs, with a fresh form for each test because xUnit makes a
 * new class instance per test. Controls are found by name, and the private validator field, Save
 * and validator_ValidatePro are reached through reflection. Any dialog the form opens is caught by
 * a Dialogs object made before the action, because a modal call blocks until its window closes.
 * Hidden texts read back as "#" plus an id, so inputs and expected values carry those marks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValdaLor.Controls;
using Xunit;

namespace EasyCSR.Tests
{
    /// <summary>
    /// The jobs of the main window, each through a real FormMain as Program starts it: its controls
    /// found by name, its buttons pressed, its events raised by setting the controls.
    /// </summary>
    public sealed class FormMainTests : IDisposable
    {
        /// <summary>
        /// Reflection needs both flags to see private instance members; without Instance, GetField
        /// and GetMethod return null.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly FormMain form = new FormMain();

        public FormMainTests()
        {
            // Showing creates the handle and raises Load, so the controls start in the state a
            // user first sees.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // The search goes into nested containers and takes the first match. A missing name
            // throws IndexOutOfRangeException, and a wrong T throws InvalidCastException.
            return (T)form.Controls.Find(name, true)[0];
        }

        private ComboBox CertType => Find<ComboBox>("cmbCertType");

        /// <summary>
        /// A renamed field makes GetField return null, and this line then throws
        /// NullReferenceException.
        /// </summary>
        private ValidatorExtender Validator => (ValidatorExtender)typeof(FormMain).GetField("validator", Private).GetValue(form);

        private void AssertEnabled(bool enabled, params string[] names)
        {
            foreach (string name in names)
            {
                // The message names the control and the state it should be in, so a failure says
                // which field was wrong.
                Assert.True(Find<Control>(name).Enabled == enabled, name + (enabled ? " should be on" : " should be off"));
            }
        }

        /// <summary>
        /// Fills the fields that type 1 with the personal applicant turns on so that every rule
        /// passes while the texts are hidden: the patterns are markers, so each text holds its
        /// pattern's marker.
        /// </summary>
        private void FillTypeOne(string email)
        {
            // The surrounding spaces let a later assertion show that submit trims the domain.
            Find<TextBox>("txt_SN").Text = " www.#6206.cn ";
            // Twelve digits, the five characters "#6366" and "x" make the 18 characters that the
            // type-one ID rule needs.
            Find<TextBox>("txt_Post").Text = "123456789012#6366x";
            Find<TextBox>("txt_Email").Text = email;
            Find<TextBox>("txt_Department").Text = "IT";
            Find<TextBox>("txt_Organization").Text = "Org";
        }

        /// <summary>
        /// Presses submit and returns the control that stopped the validator, or null.
        /// </summary>
        private Control Submit()
        {
            Control stopped = null;
            // The handler keeps the sender of the last ValidateError raised during the click; if
            // several are raised, the last one wins.
            EventHandler<ValidateEventArgs> onError = (sender, e) => stopped = (Control)sender;
            Validator.ValidateError += onError;
            // PerformClick runs the click handler synchronously, so validation and any modal
            // dialog it opens finish before the handler is detached.
            Find<Button>("btn_SubmitApply").PerformClick();
            // Detaching keeps later Submit calls from reporting through an older handler.
            Validator.ValidateError -= onError;
            return stopped;
        }

        /// <summary>
        /// Sets a field and runs validator_ValidatePro on it as the validator does; returns its
        /// error, or null when it passes. Every field's rule replaces the default check.
        /// </summary>
        private string RuleError(string name, string text)
        {
            // The text is set first because the rule reads the field as it stands, after the phone
            // box has already rewritten what was set.
            Find<TextBox>(name).Text = text;
            ValidateProEventArgs e = new ValidateProEventArgs(Find<Control>(name));
            // The private handler is called directly with the validator as sender, so only this
            // one field's rule runs.
            typeof(FormMain).GetMethod("validator_ValidatePro", Private).Invoke(form, new object[] { Validator, e });
            // PerformDefault false means the handler decided the result itself; this assertion
            // fails for a field the handler leaves to the default check.
            Assert.False(e.PerformDefault);
            // A passing rule becomes null so that tests can use Assert.Null; otherwise the
            // handler's message is returned.
            return e.ValidateOK ? null : e.ErrorString;
        }

        [Fact]
        public void Start_ChoosesTypeOneWithItsLayoutAndShowsVersionInPersianDigits()
        {
            Assert.Equal(1, CertType.SelectedIndex);
            Assert.True(Find<RadioButton>("rbPersonal").Checked);
            AssertEnabled(false, "rbVenusSign", "txt_Phone", "txt_Province", "txt_City", "txt_Region", "txt_Locality");
            AssertEnabled(true, "txt_SN", "txt_Post", "txt_Email", "txt_Department", "txt_Organization");
            // The version must be V followed by groups of Extended Arabic-Indic digits (U+06F0 to
            // U+06F9) joined by dots, for example V۱.۲.۰.۰.
            Assert.Matches("^V[۰-۹]+(\\.[۰-۹]+)*$", Find<Label>("lbl_CopyRight").Text);
            Assert.Equal("#7586", Find<Label>("lbl_CertType").Text);
        }

        [Fact]
        public void CertType_LaysOutEachTypeAndMovesTheThirdApplicantBackToPersonal()
        {
            // Type 0 turns on every field, the phone and address boxes included.
            CertType.SelectedIndex = 0;
            AssertEnabled(true, "rbVenusSign", "txt_Phone", "txt_Email", "txt_Department", "txt_Organization", "txt_Province", "txt_City", "txt_Region", "txt_Locality");
            Assert.Equal("#4450", Find<Label>("lbl_CertTypeName").Text);

            // The third applicant is chosen before the switch to type 2, which disables that radio
            // button, so the switch must move the choice back to personal.
            Find<RadioButton>("rbVenusSign").Checked = true;
            CertType.SelectedIndex = 2;
            Assert.True(Find<RadioButton>("rbPersonal").Checked);
            AssertEnabled(false, "rbVenusSign", "txt_Phone", "txt_Email", "txt_Department", "txt_Organization");
            AssertEnabled(true, "txt_SN", "txt_Post", "txt_Province", "txt_City", "txt_Region", "txt_Locality");
            // For type 2 the caption is literal Chinese text, not a "#" id.
            Assert.Equal("证书类型", Find<Label>("lbl_CertTypeName").Text);
        }

        [Fact]
        public void ApplicantType_TurnsFieldsOffForTypeZero()
        {
            CertType.SelectedIndex = 0;
            // Under type 0, an organization applicant turns department and organization off and
            // keeps phone on; the third applicant also turns phone off.
            Find<RadioButton>("rbOrganization").Checked = true;
            AssertEnabled(false, "txt_Department", "txt_Organization");
            AssertEnabled(true, "txt_Phone");

            Find<RadioButton>("rbVenusSign").Checked = true;
            AssertEnabled(false, "txt_Department", "txt_Organization", "txt_Phone");
        }

        [Fact]
        public void Reset_ReturnsToTypeOnePersonalWithEveryTextBoxEmpty()
        {
            CertType.SelectedIndex = 0;
            Find<RadioButton>("rbOrganization").Checked = true;
            string[] boxes = { "txt_SN", "txt_Post", "txt_Phone", "txt_Email", "txt_Department", "txt_Organization", "txt_Province", "txt_City", "txt_Region", "txt_Locality" };
            foreach (string box in boxes)
            {
                // Each box gets one character, including department and organization, which the
                // organization applicant has turned off, so reset must clear disabled boxes too.
                Find<TextBox>(box).Text = "1";
            }

            // Reset returns to type 1, which turns phone off again as in the starting layout.
            Find<Button>("btn_Reset").PerformClick();

            Assert.Equal(1, CertType.SelectedIndex);
            Assert.True(Find<RadioButton>("rbPersonal").Checked);
            Assert.All(boxes, box => Assert.Equal("", Find<TextBox>(box).Text));
            AssertEnabled(false, "txt_Phone");
        }

        [Fact]
        public void Submit_StopsAtTheDomainOnAnEmptyFormAndNeverAtADisabledField()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // On an empty type-one form the domain box is the first to fail, so it is the
                // control reported.
                Assert.Same(Find<TextBox>("txt_SN"), Submit());

                FillTypeOne("a@#5738.cn");
                // With the type-one fields filled, validation passes; the empty disabled fields do
                // not stop it.
                Assert.Null(Submit());

                // Phone, province, city, region and locality are off and empty: the save dialog,
                // under Mono a CommonDialog window, opens.
                Assert.Equal("DialogForm", dialogs.Seen.Single().GetType().Name);
                Assert.Equal("www.#6206.cn", Find<TextBox>("txt_SN").Text);
            }
        }

        [Fact]
        public void Submit_AsksAboutABjAddressAndSavesNothingWithoutYes()
        {
            // Validation passes for an address starting with upper-case "BJ@", yet the warning
            // speaks of "bj@", so the prefix check ignores case.
            FillTypeOne("BJ@#5738.cn");
            using (Dialogs dialogs = new Dialogs())
            {
                // Validation itself passes and the warning comes after it, so no control is
                // reported.
                Assert.Null(Submit());

                // The warning is closed by its window, which is not Yes: no save dialog follows.
                Assert.Single(dialogs.Seen);
                Assert.Contains("邮箱前段不允许以“bj@”开头，请确认！", Dialogs.LabelText(dialogs.Seen[0]));
            }
        }

        [Fact]
        public void Save_EndsInTheProgramsFailureMessageAndWritesNoRequest()
        {
            // A new directory for each run makes the empty check see only what Save wrote.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                FillTypeOne("a@#5738.cn");
                using (Dialogs dialogs = new Dialogs())
                {
                    // Save is private and takes a folder and a file name, and it returns whether
                    // the request was written.
                    object saved = typeof(FormMain).GetMethod("Save", Private).Invoke(form, new object[] { dir, "req" });

                    Assert.False((bool)saved);
                    // The failure reaches the user as one message box whose text begins with
                    // "生成CSR失败！".
                    Assert.StartsWith("生成CSR失败！", Dialogs.LabelText(dialogs.Seen.Single()));
                }
                Assert.Empty(Directory.GetFiles(dir));
            }
            finally
            {
                // A recursive delete removes the folder even when files were left in it.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void About_OpensFromTheInformationPictureAndCloses()
        {
            // The callback presses the about box's only button before Dialogs would close the
            // window, so the button's DialogResult is what ends it.
            using (Dialogs dialogs = new Dialogs(about => about.Controls.OfType<Button>().Single().PerformClick()))
            {
                // OnClick is protected, so reflection raises the picture's Click as a user's click
                // would. The about box opens modally, and this call returns once it has closed.
                typeof(Control).GetMethod("OnClick", Private).Invoke(Find<PictureBox>("pic_About"), new object[] { EventArgs.Empty });

                Form shown = dialogs.Seen.Single();
                Assert.IsType<About.ValdaLorForm>(shown);
                Assert.Contains("EasyCSR", Dialogs.LabelText(shown));
                // OK together with a hidden window shows that the button, not the close box, ended
                // the dialog.
                Assert.Equal(DialogResult.OK, shown.DialogResult);
                Assert.False(shown.Visible);
            }
        }

        [Fact]
        public void PhoneField_RewritesTypedTextByItsRules()
        {
            CertType.SelectedIndex = 0;
            NumericTextBox phone = Find<NumericTextBox>("txt_Phone");

            // One text holds a minus sign, a Persian digit ۲ and a decimal part, so each rewriting
            // rule acts at once.
            phone.Text = "-1۲3.9";

            // No minus, no decimals; the format is a hidden text, a marker that the number format
            // copies as literal digits.
            Assert.Equal("1236938", phone.Text);
        }

        [Fact]
        public void DomainRule_NeedsAFieldWithoutHttpThatMatchesThePattern()
        {
            // Each case fails a different check: empty, starting with the hidden prefix, and not
            // matching the hidden pattern.
            Assert.Equal("请指定域名！", RuleError("txt_SN", ""));
            Assert.Equal("域名不允许以“http://”开头！", RuleError("txt_SN", "#3754www.#6206.cn"));
            Assert.Equal("请指定带www的域名！", RuleError("txt_SN", "www.example.cn"));
            Assert.Null(RuleError("txt_SN", "www.#6206.cn"));
        }

        [Fact]
        public void IdNumberRule_NeedsTenCharactersForTypeZeroAndEighteenForTypesOneAndTwo()
        {
            // A single space counts as empty, so the rule trims before it checks.
            Assert.Equal("请指定身份证/统一社会信用代码", RuleError("txt_Post", " "));
            Assert.Equal("身份证不允许有字母！", RuleError("txt_Post", "12345678901234567X"));
            // Seventeen characters fail the type-one length of 18.
            Assert.Equal("身份证长度应是18位！", RuleError("txt_Post", "12345678901#6366x"));
            Assert.Null(RuleError("txt_Post", "123456789012#6366x"));
            CertType.SelectedIndex = 2;
            // Type 2 takes the same 18-character ID as type 1.
            Assert.Null(RuleError("txt_Post", "123456789012#6366x"));

            CertType.SelectedIndex = 0;
            // Type 0 asks for a unified social credit code instead: the 18-character text is
            // refused, and the 10 characters of "12345#6366" pass.
            Assert.Equal("请指定统一社会信用代码", RuleError("txt_Post", "123456789012#6366x"));
            Assert.Null(RuleError("txt_Post", "12345#6366"));
        }

        [Fact]
        public void PhoneRule_NeedsElevenCharactersOnlyWhileEnabled()
        {
            // Type 1 turns phone off, so an empty phone passes.
            Assert.Null(RuleError("txt_Phone", ""));

            CertType.SelectedIndex = 0;
            Assert.Equal("请指定手机号码！", RuleError("txt_Phone", ""));
            // Setting the text adds four digits, so 11 typed digits become 15 and fail the length
            // check.
            Assert.Equal("手机号码长度应是11位！", RuleError("txt_Phone", "13800138000"));
            // The marker format adds four digits: seven typed give eleven.
            Assert.Null(RuleError("txt_Phone", "1380013"));
        }

        [Fact]
        public void EmailRule_NeedsAnAddressMatchingThePatternOnlyWhileEnabled()
        {
            Assert.Equal("请指定邮箱！", RuleError("txt_Email", ""));
            Assert.Equal("邮箱格式不正确！", RuleError("txt_Email", "a@example.cn"));
            // The address passes in upper case, so the pattern match ignores case.
            Assert.Null(RuleError("txt_Email", "A@#5738.CN"));

            CertType.SelectedIndex = 2;
            // Type 2 turns email off, so an empty address passes.
            Assert.Null(RuleError("txt_Email", ""));
        }

        [Fact]
        public void RequiredTextRules_AskForEachEnabledFieldAndPassDisabledOnes()
        {
            CertType.SelectedIndex = 0;
            // Under type 0 all six fields are on, and each empty one gets its own message.
            Assert.Equal("请指定部门！", RuleError("txt_Department", ""));
            Assert.Equal("请指定单位名称！", RuleError("txt_Organization", ""));
            Assert.Equal("请指定省！", RuleError("txt_Province", ""));
            Assert.Equal("请指定市！", RuleError("txt_City", ""));
            Assert.Equal("请指定行政区域！", RuleError("txt_Region", ""));
            Assert.Equal("请指定地区！", RuleError("txt_Locality", ""));
            // Any text that is not empty passes these required-text rules.
            Assert.Null(RuleError("txt_Locality", "L"));

            CertType.SelectedIndex = 2;
            // Type 2 turns department and organization off, and type 1 turns the four address
            // fields off, so empty text passes for each.
            Assert.Null(RuleError("txt_Department", ""));
            Assert.Null(RuleError("txt_Organization", ""));
            CertType.SelectedIndex = 1;
            Assert.Null(RuleError("txt_Province", ""));
            Assert.Null(RuleError("txt_City", ""));
            Assert.Null(RuleError("txt_Region", ""));
            Assert.Null(RuleError("txt_Locality", ""));
        }
    }
}
