/*
 * Collects the subject details for a certificate signing request, validates them, and writes a new
 * RSA key pair and CSR to disk. The certificate-type combo box and the three applicant radio
 * buttons drive CleanForm, which turns inputs on or off. That enabled state is shared: the
 * validator handler skips checks for disabled fields, and Save writes only enabled fields into the
 * CSR subject. Submitting runs trimming, then validation, then an optional email warning, then a
 * file dialog, then Save.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Chilkat;

using ValdaLor.Controls;
using ValdaLor.Forms;

using PersianCalendarUtilities;

namespace EasyCSR
{
    public partial class FormMain : LocalForm
    {

        #region "手动添加"

        public FormMain()
        {


            // Must run before any control is touched, because it creates lbl_CopyRight and every
            // other control used below.
            InitializeComponent();


            //程序版本,版权信息
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            lbl_CopyRight.Text = "V" + PersianDateHelper.ToPersianDigits(version.FileVersion);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // The designer sets no selection, so the index starts at -1 and this assignment fires
            // SelectedIndexChanged, which runs CleanForm for the initial layout.
            cmbCertType.SelectedIndex = 1;
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// Rebuilds the enabled state whenever the certificate type changes; index 0 always clears
        /// through CleanForm.
        /// </summary>
        private void cboConfigType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbCertType.SelectedIndex)
            {
                case 0:
                    CleanForm();
                    break;
                case 1:
                case 2:
                    // Types 1 and 2 disable rbVenusSign in CleanForm, so a checked rbVenusSign
                    // would leave the applicant type disabled and still selected.
                    if (rbVenusSign.Checked)
                    {
                        // Checking rbPersonal fires CheckedChanged, which runs CleanForm, so no
                        // direct call is needed on this path.
                        rbPersonal.Checked = true;
                    }
                    else
                    {
                        // The radio selection is already valid for this type, so only the field
                        // states need rebuilding.
                        CleanForm();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shared by all three radio buttons; it also fires for the button being unchecked, so one
        /// switch can run CleanForm twice.
        /// </summary>
        private void rbApply_CheckedChanged(object sender, EventArgs e)
        {
            CleanForm();
        }

        //关于
        private void lbl_CopyRight_Click(object sender, EventArgs e)
        {
            EasyCSR.About.ValdaLorForm aboutform = new EasyCSR.About.ValdaLorForm();
            aboutform.ShowDialog();
        }

        /// <summary>
        /// Any property change below that differs from the current value fires its event and reruns
        /// CleanForm, so the field layout returns to type 1, personal.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            cmbCertType.SelectedIndex = 1;
            rbPersonal.Checked = true;
            txt_SN.Text = "";
            txt_Post.Text = "";
            txt_Phone.Text = "";
            txt_Email.Text = "";
            txt_Department.Text = "";
            txt_Organization.Text = "";
            txt_Province.Text = "";
            txt_City.Text = "";
            txt_Region.Text = "";
            txt_Locality.Text = "";
        }

        private void btn_SubmitApply_Click(object sender, EventArgs e)
        {
            //格式化文本框
            txt_SN.Text = txt_SN.Text.Trim();
            // Trimming writes back into the boxes before validation, so leading or trailing spaces
            // cannot satisfy a required check. txt_Post and txt_Phone are not trimmed here.
            txt_Email.Text = txt_Email.Text.Trim();
            txt_Department.Text = txt_Department.Text.Trim();
            txt_Organization.Text = txt_Organization.Text.Trim();
            txt_Province.Text = txt_Province.Text.Trim();
            txt_City.Text = txt_City.Text.Trim();
            txt_Region.Text = txt_Region.Text.Trim();
            txt_Locality.Text = txt_Locality.Text.Trim();

            //进行表单验证
            if (!validator.Validate())
            {
                // The validator has already shown its messages, so returning leaves the form as it
                // is for correction.
                return;
            }

            // Emails starting with "bj@" in any letter case only raise a Yes/No warning; answering
            // Yes continues with generation.
            if (txt_Email.Enabled && txt_Email.Text.ToLower().StartsWith("bj@"))
            {
                if (MessageBoxFa.Show("邮箱前段不允许以“bj@”开头，请确认！", "警告", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Warning) != MBFDialogResult.Yes)
                    return;
            }

            //保存路径选择
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The chosen extension is dropped and the directory and base name are passed
                    // on. For example, "C:\out\site.txt" becomes "C:\out" and "site".
                    if (Save(Path.GetDirectoryName(saveFileDialog.FileName), Path.GetFileNameWithoutExtension(saveFileDialog.FileName)))
                    {
                        MessageBoxFa.Show("生成成功！", "恭喜", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    // Save shows its own message and returns false for reported failures, so this
                    // catch only handles exceptions thrown out of it.
                    MessageBoxFa.Show("生成失败！\r\n" + ex.Message, "呃呃…", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                }
            }
        }

        //保存时，处理失败
        void csr_OnError(string sender, string error)
        {

        }

        #endregion

        #region 方法

        //生成文件
        bool Save(string dir, string filename)
        {
            //生成RSA密钥对
            Chilkat.Rsa rsa = new Chilkat.Rsa();
            // Creates a fresh 2048-bit key on every call, so each CSR comes with a new private
            // key.
            if (!rsa.GenerateKey(2048))
            {
                MessageBoxFa.Show("生成RSA密钥对失败！\r\n", "呃呃…", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            // The common-name suffix follows the certificate type: one string for index 0, another
            // for index 1, and a third for any other index.
            string suffix = cmbCertType.SelectedIndex == 0 ? LookupStrings.TextResources.GetString(5020)
                : cmbCertType.SelectedIndex == 1 ? LookupStrings.TextResources.GetString(5000)
                : LookupStrings.TextResources.GetString(4964);

            // Company starts as a fixed string chosen by the radio button. It is replaced below
            // when txt_Organization is enabled.
            Csr csr = new Csr
            {
                HashAlgorithm = LookupStrings.TextResources.GetString(5038),
                MgfHashAlg = LookupStrings.TextResources.GetString(5068),
                Country = LookupStrings.TextResources.GetString(5084),
                Company = rbPersonal.Checked ? LookupStrings.TextResources.GetString(5148) : rbOrganization.Checked ? LookupStrings.TextResources.GetString(5120) : LookupStrings.TextResources.GetString(5092),
                CommonName = txt_SN.Text + suffix,
            };

            // Each subject field is added only when its box is enabled, matching the validator,
            // which skips disabled boxes.
            if (txt_Department.Enabled)
                csr.CompanyDivision = txt_Department.Text;

            if (txt_Organization.Enabled)
                csr.Company = txt_Organization.Text;

            if (txt_Email.Enabled)
                csr.EmailAddress = txt_Email.Text;

            // txt_Post is never disabled by CleanForm, so this field is written for every
            // certificate type.
            csr.SetSubjectField(LookupStrings.TextResources.GetString(5184), txt_Post.Text, LookupStrings.TextResources.GetString(5202));

            if (txt_Province.Enabled)
                csr.SetSubjectField(LookupStrings.TextResources.GetString(5226), txt_Province.Text, LookupStrings.TextResources.GetString(5202));

            if (txt_City.Enabled)
                csr.SetSubjectField(LookupStrings.TextResources.GetString(5246), txt_City.Text, LookupStrings.TextResources.GetString(5202));

            if (txt_Region.Enabled)
                csr.State = txt_Region.Text;

            if (txt_Locality.Enabled)
                csr.Locality = txt_Locality.Text;

            if (txt_Phone.Enabled)
                csr.SetSubjectField(LookupStrings.TextResources.GetString(5264), txt_Phone.Text, LookupStrings.TextResources.GetString(5202));

            //导出私钥
            PrivateKey prik = rsa.ExportPrivateKeyObj();
            //导出公钥
            PublicKey pubk = rsa.ExportPublicKeyObj();
            //生成CSR文件
            string csrStr = csr.GenCsrPem(prik);
            // Chilkat methods report failure through LastMethodSuccess rather than an exception,
            // so every step checks it and shows LastErrorText.
            if (!csr.LastMethodSuccess)
            {
                MessageBoxFa.Show("生成CSR失败！\r\n" + csr.LastErrorText, "呃呃…", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            //生成CSR文件
            Chilkat.FileAccess fa = new Chilkat.FileAccess();
            // Files are written in order: CSR, private key, public key. A failure at a later step
            // leaves the files already written on disk.
            fa.WriteEntireTextFile(Path.Combine(dir, filename + LookupStrings.TextResources.GetString(5392)), csrStr, LookupStrings.TextResources.GetString(5412), false);
            if (!fa.LastMethodSuccess)
            {
                MessageBoxFa.Show("生成CSR文件失败！\r\n" + fa.LastErrorText, "呃呃…", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            //生成私钥文件
            prik.SavePemFile(Path.Combine(dir, filename + LookupStrings.TextResources.GetString(5544)));
            // The private key is saved in PEM form next to the CSR, under the same base name with
            // its own suffix.
            if (!prik.LastMethodSuccess)
            {
                MessageBoxFa.Show("保存私钥文件失败！\r\n" + prik.LastErrorText, "呃呃…", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            //生成公钥文件
            pubk.SavePemFile(false, Path.Combine(dir, filename + LookupStrings.TextResources.GetString(5706)));
            if (!pubk.LastMethodSuccess)
            {
                MessageBoxFa.Show("保存公钥文件失败！\r\n" + pubk.LastErrorText, "呃呃…", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            // Reached only when all three files were written; the caller then shows the success
            // message.
            return true;
        }

        //验证邮箱
        bool ValidateEmail(string email)
        {

            // The caller passes the address already lowercased, so the pattern is applied to
            // lowercase text.
            if (Regex.IsMatch(email, LookupStrings.TextResources.GetString(5738)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Handles custom rules for the named text boxes. Each case sets PerformDefault to false,
        /// so this code replaces the validator's own required check. A disabled box gets no error.
        /// </summary>
        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            string controlName = e.Control.Name;

            switch (controlName)
            {
                case "txt_SN"://主题通用名
                    // The domain must be non-empty, must not contain the resource string tested
                    // next, and must match the resource pattern.
                    e.PerformDefault = false;
                    if (string.IsNullOrEmpty(txt_SN.Text))
                    {
                        e.ErrorString = "请指定域名！";
                        e.ValidateOK = false;
                    }
                    else if (txt_SN.Text.Contains(LookupStrings.TextResources.GetString(3754)))
                    {
                        e.ErrorString = "域名不允许以“http://”开头！";
                        e.ValidateOK = false;
                    }
                    else if (!Regex.IsMatch(txt_SN.Text, LookupStrings.TextResources.GetString(6206)))
                    {
                        e.ErrorString = "请指定带www的域名！";
                        e.ValidateOK = false;
                    }
                    break;
                // The required length depends on the type: 10 characters for index 0 and 18 for
                // indexes 1 and 2. For example, with index 2 a 17-character value fails with the
                // 18-digit message.
                case "txt_Post":
                    e.PerformDefault = false;
                    // Emptiness is tested on trimmed text, but the pattern and length tests use
                    // the raw text, because txt_Post is not trimmed on submit.
                    if (string.IsNullOrEmpty(txt_Post.Text.Trim()))
                    {
                        e.ErrorString = "请指定身份证/统一社会信用代码";
                        e.ValidateOK = false;
                    }
                    else if (!Regex.IsMatch(txt_Post.Text, LookupStrings.TextResources.GetString(6366)))
                    {
                        e.ErrorString = "身份证不允许有字母！";
                        e.ValidateOK = false;
                    }
                    else if (cmbCertType.SelectedIndex == 0 && txt_Post.Text.Length != 10)
                    {
                        e.ErrorString = "请指定统一社会信用代码";
                        e.ValidateOK = false;
                    }
                    else if (cmbCertType.SelectedIndex > 0 && txt_Post.Text.Length != 18)
                    {
                        e.ErrorString = "身份证长度应是18位！";
                        e.ValidateOK = false;
                    }
                    break;
                // An enabled phone box needs exactly 11 characters; the designer's MaxLength of 17
                // alone would allow more.
                case "txt_Phone"://手机
                    e.PerformDefault = false;
                    if (txt_Phone.Enabled && string.IsNullOrEmpty(txt_Phone.Text))
                    {
                        e.ErrorString = "请指定手机号码！";
                        e.ValidateOK = false;
                    }
                    else if (txt_Phone.Enabled && txt_Phone.Text.Length != 11)
                    {
                        e.ErrorString = "手机号码长度应是11位！";
                        e.ValidateOK = false;
                    }
                    break;
                case "txt_Email"://联系人邮箱
                    // The email is lowercased only for the format check; the text kept in the box
                    // keeps its original case.
                    e.PerformDefault = false;
                    if (txt_Email.Enabled && string.IsNullOrEmpty(txt_Email.Text))
                    {
                        e.ErrorString = "请指定邮箱！";
                        e.ValidateOK = false;
                    }
                    else if (txt_Email.Enabled && !ValidateEmail(txt_Email.Text.ToLower()))
                    {
                        e.ErrorString = "邮箱格式不正确！";
                        e.ValidateOK = false;
                    }
                    break;
                case "txt_Department"://部门
                    e.PerformDefault = false;
                    if (txt_Department.Enabled && string.IsNullOrEmpty(txt_Department.Text))
                    {
                        e.ErrorString = "请指定部门！";
                        e.ValidateOK = false;
                    }
                    break;
                case "txt_Organization"://组织名称
                    e.PerformDefault = false;
                    if (txt_Organization.Enabled && string.IsNullOrEmpty(txt_Organization.Text))
                    {
                        e.ErrorString = "请指定单位名称！";
                        e.ValidateOK = false;
                    }
                    break;
                case "txt_Province"://省
                    e.PerformDefault = false;
                    if (txt_Province.Enabled && string.IsNullOrEmpty(txt_Province.Text))
                    {
                        e.ErrorString = "请指定省！";
                        e.ValidateOK = false;
                    }
                    break;
                case "txt_City"://市
                    e.PerformDefault = false;
                    if (txt_City.Enabled && string.IsNullOrEmpty(txt_City.Text))
                    {
                        e.ErrorString = "请指定市！";
                        e.ValidateOK = false;
                    }
                    break;
                case "txt_Region"://行政区域
                    e.PerformDefault = false;
                    if (txt_Region.Enabled && string.IsNullOrEmpty(txt_Region.Text))
                    {
                        e.ErrorString = "请指定行政区域！";
                        e.ValidateOK = false;
                    }
                    break;
                case "txt_Locality"://地区
                    e.PerformDefault = false;
                    if (txt_Locality.Enabled && string.IsNullOrEmpty(txt_Locality.Text))
                    {
                        e.ErrorString = "请指定地区！";
                        e.ValidateOK = false;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Enables every optional field and rbVenusSign first, then disables by type and applicant.
        /// Each call therefore gives the same result for a given selection, whatever the earlier
        /// state.
        /// </summary>
        private void CleanForm()
        {
            // The label text is reset here because only type 0 replaces it below.
            lbl_CertTypeName.Text = "证书类型";
            rbVenusSign.Enabled = true;
            lbl_Phone.Enabled = txt_Phone.Enabled = true;
            lbl_Email.Enabled = txt_Email.Enabled = true;
            lbl_Department.Enabled = txt_Department.Enabled = true;
            lbl_Organization.Enabled = txt_Organization.Enabled = true;
            lbl_Province.Enabled = txt_Province.Enabled = true;
            lbl_City.Enabled = txt_City.Enabled = true;
            lbl_Region.Enabled = txt_Region.Enabled = true;
            lbl_Locality.Enabled = txt_Locality.Enabled = true;

            // An index of -1, before the first selection, hits default and leaves every field
            // enabled.
            switch (cmbCertType.SelectedIndex)
            {
                // With rbVenusSign or rbOrganization checked, Department and Organization are
                // disabled. With rbVenusSign, Phone is disabled too; rbPersonal keeps all fields.
                case 0:
                    lbl_CertTypeName.Text = LookupStrings.TextResources.GetString(4450);
                    if (rbVenusSign.Checked || rbOrganization.Checked)
                    {
                        lbl_Department.Enabled = txt_Department.Enabled = false;
                        lbl_Organization.Enabled = txt_Organization.Enabled = false;
                    }
                    if (rbVenusSign.Checked)
                    {
                        lbl_Phone.Enabled = txt_Phone.Enabled = false;
                    }
                    break;

                // Type 1 keeps SN, Post, Email, Department and Organization, and drops Phone and
                // all four address fields.
                case 1:
                    rbVenusSign.Enabled = false;
                    lbl_Phone.Enabled = txt_Phone.Enabled = false;
                    lbl_Province.Enabled = txt_Province.Enabled = false;
                    lbl_City.Enabled = txt_City.Enabled = false;
                    lbl_Region.Enabled = txt_Region.Enabled = false;
                    lbl_Locality.Enabled = txt_Locality.Enabled = false;
                    break;

                // Type 2 keeps Post and the address fields, and drops Phone, Email, Department and
                // Organization.
                case 2:
                    lbl_Phone.Enabled = txt_Phone.Enabled = false;
                    lbl_Email.Enabled = txt_Email.Enabled = false;
                    rbVenusSign.Enabled = false;
                    lbl_Department.Enabled = txt_Department.Enabled = false;
                    lbl_Organization.Enabled = txt_Organization.Enabled = false;
                    break;
                default:
                    break;
            }
        }


        #endregion

    }
}
