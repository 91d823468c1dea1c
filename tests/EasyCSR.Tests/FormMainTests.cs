using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyCSR.Tests
{
    /// <summary>
    /// The jobs of the main window, each through a real FormMain: its controls found by name, its
    /// events raised by setting them.
    /// </summary>
    public class FormMainTests
    {
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Start_ChoosesTypeOneWithItsLayoutAndShowsVersionInPersianDigits()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();

                Assert.Equal(1, Find<ComboBox>(form, "cmbCertType").SelectedIndex);
                Assert.False(Find<RadioButton>(form, "rbVenusSign").Enabled);
                foreach (string off in new[] { "txt_Phone", "txt_Province", "txt_City", "txt_Region", "txt_Locality" })
                {
                    Assert.False(Find<Control>(form, off).Enabled, off);
                }
                foreach (string on in new[] { "txt_SN", "txt_Post", "txt_Email", "txt_Department", "txt_Organization" })
                {
                    Assert.True(Find<Control>(form, on).Enabled, on);
                }
                Assert.Matches("^V[۰-۹]+(\\.[۰-۹]+)*$", Find<Label>(form, "lbl_CopyRight").Text);
                Assert.Equal("#7586", Find<Label>(form, "lbl_CertType").Text);
            }
        }
    }
}
