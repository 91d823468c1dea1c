namespace EasyCSR
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.pic_About = new System.Windows.Forms.PictureBox();
            this.grp_Main = new System.Windows.Forms.GroupBox();
            this.txt_Post = new System.Windows.Forms.TextBox();
            this.lbl_Phone = new System.Windows.Forms.Label();
            this.txt_Phone = new ValdaLor.Controls.NumericTextBox();
            this.rbPersonal = new System.Windows.Forms.RadioButton();
            this.rbOrganization = new System.Windows.Forms.RadioButton();
            this.rbVenusSign = new System.Windows.Forms.RadioButton();
            this.txt_Locality = new System.Windows.Forms.TextBox();
            this.lbl_Locality = new System.Windows.Forms.Label();
            this.txt_Region = new System.Windows.Forms.TextBox();
            this.lbl_Region = new System.Windows.Forms.Label();
            this.txt_City = new System.Windows.Forms.TextBox();
            this.lbl_City = new System.Windows.Forms.Label();
            this.txt_Province = new System.Windows.Forms.TextBox();
            this.lbl_Province = new System.Windows.Forms.Label();
            this.lbl_CertTypeName = new System.Windows.Forms.Label();
            this.txt_SN = new System.Windows.Forms.TextBox();
            this.lbl_SN = new System.Windows.Forms.Label();
            this.txt_Organization = new System.Windows.Forms.TextBox();
            this.lbl_Organization = new System.Windows.Forms.Label();
            this.cmbCertType = new System.Windows.Forms.ComboBox();
            this.lbl_CertType = new System.Windows.Forms.Label();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_SubmitApply = new System.Windows.Forms.Button();
            this.lbl_ApplyType = new System.Windows.Forms.Label();
            this.txt_Department = new System.Windows.Forms.TextBox();
            this.lbl_Department = new System.Windows.Forms.Label();
            this.txt_Email = new System.Windows.Forms.TextBox();
            this.lbl_Email = new System.Windows.Forms.Label();
            this.lbl_CopyRight = new System.Windows.Forms.Label();
            this.validator = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pic_About)).BeginInit();
            this.grp_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_About
            // 
            this.pic_About.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_About.Image = global::EasyCSR.Properties.Resources.Information;
            this.pic_About.Location = new System.Drawing.Point(12, 416);
            this.pic_About.Name = "pic_About";
            this.pic_About.Size = new System.Drawing.Size(23, 23);
            this.pic_About.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_About.TabIndex = 22;
            this.pic_About.TabStop = false;
            this.pic_About.Click += new System.EventHandler(this.lbl_CopyRight_Click);
            // 
            // grp_Main
            // 
            this.grp_Main.AccessibleName = LookupStrings.TextResources.GetString(6800);
            this.grp_Main.Controls.Add(this.txt_Post);
            this.grp_Main.Controls.Add(this.lbl_Phone);
            this.grp_Main.Controls.Add(this.txt_Phone);
            this.grp_Main.Controls.Add(this.rbPersonal);
            this.grp_Main.Controls.Add(this.rbOrganization);
            this.grp_Main.Controls.Add(this.rbVenusSign);
            this.grp_Main.Controls.Add(this.txt_Locality);
            this.grp_Main.Controls.Add(this.lbl_Locality);
            this.grp_Main.Controls.Add(this.txt_Region);
            this.grp_Main.Controls.Add(this.lbl_Region);
            this.grp_Main.Controls.Add(this.txt_City);
            this.grp_Main.Controls.Add(this.lbl_City);
            this.grp_Main.Controls.Add(this.txt_Province);
            this.grp_Main.Controls.Add(this.lbl_Province);
            this.grp_Main.Controls.Add(this.lbl_CertTypeName);
            this.grp_Main.Controls.Add(this.txt_SN);
            this.grp_Main.Controls.Add(this.lbl_SN);
            this.grp_Main.Controls.Add(this.txt_Organization);
            this.grp_Main.Controls.Add(this.lbl_Organization);
            this.grp_Main.Controls.Add(this.cmbCertType);
            this.grp_Main.Controls.Add(this.lbl_CertType);
            this.grp_Main.Controls.Add(this.btn_Reset);
            this.grp_Main.Controls.Add(this.btn_SubmitApply);
            this.grp_Main.Controls.Add(this.lbl_ApplyType);
            this.grp_Main.Controls.Add(this.txt_Department);
            this.grp_Main.Controls.Add(this.lbl_Department);
            this.grp_Main.Controls.Add(this.txt_Email);
            this.grp_Main.Controls.Add(this.lbl_Email);
            this.grp_Main.Location = new System.Drawing.Point(12, 12);
            this.grp_Main.Name = "grp_Main";
            this.grp_Main.Size = new System.Drawing.Size(360, 398);
            this.grp_Main.TabIndex = 0;
            this.grp_Main.TabStop = false;
            this.grp_Main.Text = LookupStrings.TextResources.GetString(6800);
            // 
            // txt_Post
            // 
            this.txt_Post.Location = new System.Drawing.Point(20, 108);
            this.txt_Post.Name = "txt_Post";
            this.validator.SetRequired(this.txt_Post, true);
            this.txt_Post.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_Post.Size = new System.Drawing.Size(200, 21);
            this.txt_Post.TabIndex = 9;
            // 
            // lbl_Phone
            // 
            this.lbl_Phone.AutoSize = true;
            this.lbl_Phone.Location = new System.Drawing.Point(226, 138);
            this.lbl_Phone.Name = "lbl_Phone";
            this.lbl_Phone.Size = new System.Drawing.Size(83, 13);
            this.lbl_Phone.TabIndex = 10;
            this.lbl_Phone.Text = LookupStrings.TextResources.GetString(6886);
            // 
            // txt_Phone
            // 
            this.txt_Phone.AcceptNegative = false;
            this.txt_Phone.AccessibleName = LookupStrings.TextResources.GetString(6916);
            this.txt_Phone.Format = LookupStrings.TextResources.GetString(6938);
            this.txt_Phone.HasDecimal = false;
            this.txt_Phone.Location = new System.Drawing.Point(20, 135);
            this.txt_Phone.MaxLength = 17;
            this.txt_Phone.Name = "txt_Phone";
            this.validator.SetRequired(this.txt_Phone, true);
            this.txt_Phone.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_Phone.Size = new System.Drawing.Size(200, 21);
            this.txt_Phone.TabIndex = 11;
            // 
            // rbPersonal
            // 
            this.rbPersonal.AccessibleName = LookupStrings.TextResources.GetString(6912);
            this.rbPersonal.AutoSize = true;
            this.rbPersonal.Checked = true;
            this.rbPersonal.Location = new System.Drawing.Point(23, 55);
            this.rbPersonal.Name = "rbPersonal";
            this.rbPersonal.Size = new System.Drawing.Size(67, 17);
            this.rbPersonal.TabIndex = 5;
            this.rbPersonal.TabStop = true;
            this.rbPersonal.Text = LookupStrings.TextResources.GetString(6912);
            this.rbPersonal.UseVisualStyleBackColor = true;
            this.rbPersonal.CheckedChanged += new System.EventHandler(this.rbApply_CheckedChanged);
            // 
            // rbOrganization
            // 
            this.rbOrganization.AccessibleName = LookupStrings.TextResources.GetString(6984);
            this.rbOrganization.AutoSize = true;
            this.rbOrganization.Location = new System.Drawing.Point(96, 55);
            this.rbOrganization.Name = "rbOrganization";
            this.rbOrganization.Size = new System.Drawing.Size(48, 17);
            this.rbOrganization.TabIndex = 4;
            this.rbOrganization.Text = LookupStrings.TextResources.GetString(6984);
            this.rbOrganization.UseVisualStyleBackColor = true;
            this.rbOrganization.CheckedChanged += new System.EventHandler(this.rbApply_CheckedChanged);
            // 
            // rbVenusSign
            // 
            this.rbVenusSign.AccessibleName = LookupStrings.TextResources.GetString(7016);
            this.rbVenusSign.AutoSize = true;
            this.rbVenusSign.Location = new System.Drawing.Point(154, 55);
            this.rbVenusSign.Name = "rbVenusSign";
            this.rbVenusSign.Size = new System.Drawing.Size(61, 17);
            this.rbVenusSign.TabIndex = 3;
            this.rbVenusSign.Text = LookupStrings.TextResources.GetString(7016);
            this.rbVenusSign.UseVisualStyleBackColor = true;
            this.rbVenusSign.CheckedChanged += new System.EventHandler(this.rbApply_CheckedChanged);
            // 
            // txt_Locality
            // 
            this.txt_Locality.AccessibleName = LookupStrings.TextResources.GetString(7050);
            this.txt_Locality.Location = new System.Drawing.Point(20, 324);
            this.txt_Locality.Name = "txt_Locality";
            this.validator.SetRequired(this.txt_Locality, true);
            this.txt_Locality.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_Locality.Size = new System.Drawing.Size(200, 21);
            this.txt_Locality.TabIndex = 25;
            // 
            // lbl_Locality
            // 
            this.lbl_Locality.AutoSize = true;
            this.lbl_Locality.Location = new System.Drawing.Point(226, 327);
            this.lbl_Locality.Name = "lbl_Locality";
            this.lbl_Locality.Size = new System.Drawing.Size(33, 13);
            this.lbl_Locality.TabIndex = 24;
            this.lbl_Locality.Text = LookupStrings.TextResources.GetString(7078);
            // 
            // txt_Region
            // 
            this.txt_Region.AccessibleName = LookupStrings.TextResources.GetString(7090);
            this.txt_Region.Location = new System.Drawing.Point(20, 297);
            this.txt_Region.Name = "txt_Region";
            this.validator.SetRequired(this.txt_Region, true);
            this.txt_Region.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_Region.Size = new System.Drawing.Size(200, 21);
            this.txt_Region.TabIndex = 23;
            // 
            // lbl_Region
            // 
            this.lbl_Region.AutoSize = true;
            this.lbl_Region.Location = new System.Drawing.Point(226, 300);
            this.lbl_Region.Name = "lbl_Region";
            this.lbl_Region.Size = new System.Drawing.Size(39, 13);
            this.lbl_Region.TabIndex = 22;
            this.lbl_Region.Text = LookupStrings.TextResources.GetString(7124);
            // 
            // txt_City
            // 
            this.txt_City.AccessibleName = LookupStrings.TextResources.GetString(7140);
            this.txt_City.Location = new System.Drawing.Point(20, 270);
            this.txt_City.Name = "txt_City";
            this.validator.SetRequired(this.txt_City, true);
            this.txt_City.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_City.Size = new System.Drawing.Size(200, 21);
            this.txt_City.TabIndex = 21;
            // 
            // lbl_City
            // 
            this.lbl_City.AutoSize = true;
            this.lbl_City.Location = new System.Drawing.Point(226, 273);
            this.lbl_City.Name = "lbl_City";
            this.lbl_City.Size = new System.Drawing.Size(69, 13);
            this.lbl_City.TabIndex = 20;
            this.lbl_City.Text = LookupStrings.TextResources.GetString(7190);
            // 
            // txt_Province
            // 
            this.txt_Province.AccessibleName = LookupStrings.TextResources.GetString(7220);
            this.txt_Province.Location = new System.Drawing.Point(20, 243);
            this.txt_Province.Name = "txt_Province";
            this.validator.SetRequired(this.txt_Province, true);
            this.txt_Province.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_Province.Size = new System.Drawing.Size(200, 21);
            this.txt_Province.TabIndex = 19;
            // 
            // lbl_Province
            // 
            this.lbl_Province.AutoSize = true;
            this.lbl_Province.Location = new System.Drawing.Point(226, 246);
            this.lbl_Province.Name = "lbl_Province";
            this.lbl_Province.Size = new System.Drawing.Size(24, 13);
            this.lbl_Province.TabIndex = 18;
            this.lbl_Province.Text = LookupStrings.TextResources.GetString(7248);
            // 
            // lbl_CertTypeName
            // 
            this.lbl_CertTypeName.AutoSize = true;
            this.lbl_CertTypeName.Location = new System.Drawing.Point(226, 111);
            this.lbl_CertTypeName.Name = "lbl_CertTypeName";
            this.lbl_CertTypeName.Size = new System.Drawing.Size(70, 13);
            this.lbl_CertTypeName.TabIndex = 8;
            this.lbl_CertTypeName.Text = "证书类型";
            // 
            // txt_SN
            // 
            this.txt_SN.AccessibleName = LookupStrings.TextResources.GetString(7274);
            this.txt_SN.Location = new System.Drawing.Point(20, 81);
            this.txt_SN.Name = "txt_SN";
            this.validator.SetRequired(this.txt_SN, true);
            this.txt_SN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_SN.Size = new System.Drawing.Size(200, 21);
            this.txt_SN.TabIndex = 7;
            // 
            // lbl_SN
            // 
            this.lbl_SN.AutoSize = true;
            this.lbl_SN.Location = new System.Drawing.Point(226, 84);
            this.lbl_SN.Name = "lbl_SN";
            this.lbl_SN.Size = new System.Drawing.Size(117, 13);
            this.lbl_SN.TabIndex = 6;
            this.lbl_SN.Text = LookupStrings.TextResources.GetString(7326);
            // 
            // txt_Organization
            // 
            this.txt_Organization.AccessibleName = LookupStrings.TextResources.GetString(7370);
            this.txt_Organization.Location = new System.Drawing.Point(20, 216);
            this.txt_Organization.Name = "txt_Organization";
            this.validator.SetRequired(this.txt_Organization, true);
            this.txt_Organization.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_Organization.Size = new System.Drawing.Size(200, 21);
            this.txt_Organization.TabIndex = 17;
            // 
            // lbl_Organization
            // 
            this.lbl_Organization.AutoSize = true;
            this.lbl_Organization.Location = new System.Drawing.Point(226, 219);
            this.lbl_Organization.Name = "lbl_Organization";
            this.lbl_Organization.Size = new System.Drawing.Size(115, 13);
            this.lbl_Organization.TabIndex = 16;
            this.lbl_Organization.Text = LookupStrings.TextResources.GetString(7414);
            // 
            // cmbCertType
            // 
            this.cmbCertType.AccessibleName = LookupStrings.TextResources.GetString(7458);
            this.cmbCertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCertType.FormattingEnabled = true;
            this.cmbCertType.Items.AddRange(new object[] {
            LookupStrings.TextResources.GetString(7476),
            LookupStrings.TextResources.GetString(7490),
            LookupStrings.TextResources.GetString(7504)});
            this.cmbCertType.Location = new System.Drawing.Point(20, 27);
            this.cmbCertType.Name = "cmbCertType";
            this.cmbCertType.Size = new System.Drawing.Size(200, 21);
            this.cmbCertType.TabIndex = 1;
            this.cmbCertType.SelectedIndexChanged += new System.EventHandler(this.cboConfigType_SelectedIndexChanged);
            // 
            // lbl_CertType
            // 
            this.lbl_CertType.AutoSize = true;
            this.lbl_CertType.Location = new System.Drawing.Point(226, 30);
            this.lbl_CertType.Name = "lbl_CertType";
            this.lbl_CertType.Size = new System.Drawing.Size(60, 13);
            this.lbl_CertType.TabIndex = 0;
            this.lbl_CertType.Text = LookupStrings.TextResources.GetString(7586);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Reset.Location = new System.Drawing.Point(20, 355);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(150, 30);
            this.btn_Reset.TabIndex = 27;
            this.btn_Reset.Text = LookupStrings.TextResources.GetString(7622);
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_SubmitApply
            // 
            this.btn_SubmitApply.Location = new System.Drawing.Point(190, 355);
            this.btn_SubmitApply.Name = "btn_SubmitApply";
            this.btn_SubmitApply.Size = new System.Drawing.Size(150, 30);
            this.btn_SubmitApply.TabIndex = 26;
            this.btn_SubmitApply.Text = LookupStrings.TextResources.GetString(7662);
            this.btn_SubmitApply.UseVisualStyleBackColor = true;
            this.btn_SubmitApply.Click += new System.EventHandler(this.btn_SubmitApply_Click);
            // 
            // lbl_ApplyType
            // 
            this.lbl_ApplyType.AutoSize = true;
            this.lbl_ApplyType.Location = new System.Drawing.Point(226, 57);
            this.lbl_ApplyType.Name = "lbl_ApplyType";
            this.lbl_ApplyType.Size = new System.Drawing.Size(73, 13);
            this.lbl_ApplyType.TabIndex = 2;
            this.lbl_ApplyType.Text = LookupStrings.TextResources.GetString(7716);
            // 
            // txt_Department
            // 
            this.txt_Department.AccessibleName = LookupStrings.TextResources.GetString(7744);
            this.txt_Department.Location = new System.Drawing.Point(20, 189);
            this.txt_Department.Name = "txt_Department";
            this.validator.SetRequired(this.txt_Department, true);
            this.txt_Department.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_Department.Size = new System.Drawing.Size(200, 21);
            this.txt_Department.TabIndex = 15;
            // 
            // lbl_Department
            // 
            this.lbl_Department.AutoSize = true;
            this.lbl_Department.Location = new System.Drawing.Point(226, 192);
            this.lbl_Department.Name = "lbl_Department";
            this.lbl_Department.Size = new System.Drawing.Size(58, 13);
            this.lbl_Department.TabIndex = 14;
            this.lbl_Department.Text = LookupStrings.TextResources.GetString(7804);
            // 
            // txt_Email
            // 
            this.txt_Email.AccessibleName = LookupStrings.TextResources.GetString(7826);
            this.txt_Email.Location = new System.Drawing.Point(20, 162);
            this.txt_Email.Name = "txt_Email";
            this.validator.SetRequired(this.txt_Email, true);
            this.txt_Email.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_Email.Size = new System.Drawing.Size(200, 21);
            this.txt_Email.TabIndex = 13;
            // 
            // lbl_Email
            // 
            this.lbl_Email.AutoSize = true;
            this.lbl_Email.Location = new System.Drawing.Point(226, 165);
            this.lbl_Email.Name = "lbl_Email";
            this.lbl_Email.Size = new System.Drawing.Size(36, 13);
            this.lbl_Email.TabIndex = 12;
            this.lbl_Email.Text = LookupStrings.TextResources.GetString(7860);
            // 
            // lbl_CopyRight
            // 
            this.lbl_CopyRight.AutoSize = true;
            this.lbl_CopyRight.Location = new System.Drawing.Point(297, 426);
            this.lbl_CopyRight.Name = "lbl_CopyRight";
            this.lbl_CopyRight.Size = new System.Drawing.Size(64, 13);
            this.lbl_CopyRight.TabIndex = 1;
            this.lbl_CopyRight.Text = LookupStrings.TextResources.GetString(7900);
            // 
            // validator
            // 
            this.validator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.validator_ValidatePro);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = LookupStrings.TextResources.GetString(7924);
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject(LookupStrings.TextResources.GetString(7944))));
            this.notifyIcon.Text = LookupStrings.TextResources.GetString(7980);
            this.notifyIcon.Visible = true;
            // 
            // FormMain
            // 
            this.AccessibleName = LookupStrings.TextResources.GetString(8036);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 451);
            this.Controls.Add(this.lbl_CopyRight);
            this.Controls.Add(this.pic_About);
            this.Controls.Add(this.grp_Main);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 490);
            this.Name = "FormMain";
            this.ShowInTaskbar = true;
            this.Text = LookupStrings.TextResources.GetString(8036);
            this.Load += new System.EventHandler(this.FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_About)).EndInit();
            this.grp_Main.ResumeLayout(false);
            this.grp_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_About;
        private System.Windows.Forms.GroupBox grp_Main;
        private System.Windows.Forms.TextBox txt_Organization;
        private System.Windows.Forms.Label lbl_Organization;
        private System.Windows.Forms.ComboBox cmbCertType;
        private System.Windows.Forms.Label lbl_CertType;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Button btn_SubmitApply;
        private System.Windows.Forms.Label lbl_ApplyType;
        private System.Windows.Forms.TextBox txt_Department;
        private System.Windows.Forms.Label lbl_Department;
        private System.Windows.Forms.TextBox txt_Email;
        private System.Windows.Forms.Label lbl_Email;
        private System.Windows.Forms.Label lbl_CertTypeName;
        private System.Windows.Forms.TextBox txt_SN;
        private System.Windows.Forms.Label lbl_SN;
        private System.Windows.Forms.Label lbl_CopyRight;
        private System.Windows.Forms.TextBox txt_Locality;
        private System.Windows.Forms.Label lbl_Locality;
        private System.Windows.Forms.TextBox txt_Region;
        private System.Windows.Forms.Label lbl_Region;
        private System.Windows.Forms.TextBox txt_City;
        private System.Windows.Forms.Label lbl_City;
        private System.Windows.Forms.TextBox txt_Province;
        private System.Windows.Forms.Label lbl_Province;
        private System.Windows.Forms.RadioButton rbPersonal;
        private System.Windows.Forms.RadioButton rbOrganization;
        private System.Windows.Forms.RadioButton rbVenusSign;
        private ValdaLor.Controls.ValidatorExtender validator;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label lbl_Phone;
        private ValdaLor.Controls.NumericTextBox txt_Phone;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.TextBox txt_Post;
    }
}
