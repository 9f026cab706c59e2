namespace BelbeTix.Forms
{
    partial class FrmAddMember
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtCardNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCardCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPhone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label5 = new System.Windows.Forms.Label();
            this.txtIdCard = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBirthday = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBalance = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTimes = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label10 = new System.Windows.Forms.Label();
            this.cboLevel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label11 = new System.Windows.Forms.Label();
            this.cboType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label12 = new System.Windows.Forms.Label();
            this.dtSend = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.dtDead = new System.Windows.Forms.DateTimePicker();
            this.btnModifyPwd = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 16);
            this.label1.Name = "label1";
            this.label1.Text = "会员卡号:";
            // 
            // txtCardNo
            // 
            this.txtCardNo.Border.Class = "TextBoxBorder";
            this.txtCardNo.Location = new System.Drawing.Point(90, 12);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(150, 21);
            this.txtCardNo.TabIndex = 0;
            this.txtCardNo.MaxLength = 40;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 44);
            this.label2.Name = "label2";
            this.label2.Text = "卡  编 码:";
            // 
            // txtCardCode
            // 
            this.txtCardCode.Border.Class = "TextBoxBorder";
            this.txtCardCode.Location = new System.Drawing.Point(90, 40);
            this.txtCardCode.Name = "txtCardCode";
            this.txtCardCode.Size = new System.Drawing.Size(150, 21);
            this.txtCardCode.TabIndex = 1;
            this.txtCardCode.MaxLength = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 72);
            this.label3.Name = "label3";
            this.label3.Text = "会员姓名:";
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Location = new System.Drawing.Point(90, 68);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(150, 21);
            this.txtName.TabIndex = 2;
            this.txtName.MaxLength = 40;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 100);
            this.label4.Name = "label4";
            this.label4.Text = "联系电话:";
            // 
            // txtPhone
            // 
            this.txtPhone.Border.Class = "TextBoxBorder";
            this.txtPhone.Location = new System.Drawing.Point(90, 96);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(150, 21);
            this.txtPhone.TabIndex = 3;
            this.txtPhone.MaxLength = 40;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 128);
            this.label5.Name = "label5";
            this.label5.Text = "身份证号:";
            // 
            // txtIdCard
            // 
            this.txtIdCard.Border.Class = "TextBoxBorder";
            this.txtIdCard.Location = new System.Drawing.Point(90, 124);
            this.txtIdCard.Name = "txtIdCard";
            this.txtIdCard.Size = new System.Drawing.Size(150, 21);
            this.txtIdCard.TabIndex = 4;
            this.txtIdCard.MaxLength = 40;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 156);
            this.label6.Name = "label6";
            this.label6.Text = "生      日:";
            // 
            // txtBirthday
            // 
            this.txtBirthday.Border.Class = "TextBoxBorder";
            this.txtBirthday.Location = new System.Drawing.Point(90, 152);
            this.txtBirthday.Name = "txtBirthday";
            this.txtBirthday.Size = new System.Drawing.Size(150, 21);
            this.txtBirthday.TabIndex = 5;
            this.txtBirthday.MaxLength = 40;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 184);
            this.label7.Name = "label7";
            this.label7.Text = "会员密码:";
            // 
            // txtPwd
            // 
            this.txtPwd.Border.Class = "TextBoxBorder";
            this.txtPwd.Location = new System.Drawing.Point(90, 180);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(150, 21);
            this.txtPwd.TabIndex = 6;
            this.txtPwd.MaxLength = 40;
            this.txtPwd.PasswordChar = '*';
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 212);
            this.label8.Name = "label8";
            this.label8.Text = "初始金额:";
            // 
            // txtBalance
            // 
            this.txtBalance.Border.Class = "TextBoxBorder";
            this.txtBalance.Location = new System.Drawing.Point(90, 208);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(150, 21);
            this.txtBalance.TabIndex = 7;
            this.txtBalance.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 240);
            this.label9.Name = "label9";
            this.label9.Text = "次数/小时:";
            // 
            // txtTimes
            // 
            this.txtTimes.Border.Class = "TextBoxBorder";
            this.txtTimes.Location = new System.Drawing.Point(90, 236);
            this.txtTimes.Name = "txtTimes";
            this.txtTimes.Size = new System.Drawing.Size(150, 21);
            this.txtTimes.TabIndex = 8;
            this.txtTimes.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(260, 16);
            this.label10.Name = "label10";
            this.label10.Text = "会员级别:";
            // 
            // cboLevel
            // 
            this.cboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLevel.Location = new System.Drawing.Point(330, 12);
            this.cboLevel.Name = "cboLevel";
            this.cboLevel.Size = new System.Drawing.Size(150, 20);
            this.cboLevel.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(260, 44);
            this.label11.Name = "label11";
            this.label11.Text = "卡  类 型:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Location = new System.Drawing.Point(330, 40);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(150, 20);
            this.cboType.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(260, 72);
            this.label12.Name = "label12";
            this.label12.Text = "办卡日期:";
            // 
            // dtSend
            // 
            this.dtSend.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtSend.Location = new System.Drawing.Point(330, 68);
            this.dtSend.Name = "dtSend";
            this.dtSend.Size = new System.Drawing.Size(150, 21);
            this.dtSend.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(260, 100);
            this.label13.Name = "label13";
            this.label13.Text = "有效期至:";
            // 
            // dtDead
            // 
            this.dtDead.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDead.Location = new System.Drawing.Point(330, 96);
            this.dtDead.Name = "dtDead";
            this.dtDead.Size = new System.Drawing.Size(150, 21);
            this.dtDead.TabIndex = 12;
            // 
            // btnModifyPwd
            // 
            this.btnModifyPwd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnModifyPwd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnModifyPwd.Location = new System.Drawing.Point(330, 180);
            this.btnModifyPwd.Name = "btnModifyPwd";
            this.btnModifyPwd.Size = new System.Drawing.Size(90, 23);
            this.btnModifyPwd.TabIndex = 13;
            this.btnModifyPwd.Text = "修改密码";
            this.btnModifyPwd.Click += new System.EventHandler(this.btnModifyPwd_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(300, 270);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 23);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "确  认";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(400, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取  消";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmAddMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(500, 310);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCardNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCardCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtIdCard);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtBirthday);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtTimes);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cboLevel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.dtSend);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dtDead);
            this.Controls.Add(this.btnModifyPwd);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.Name = "FrmAddMember";
            this.Text = "会员办卡";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddMember_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCardNo;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCardCode;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPhone;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtIdCard;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBirthday;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPwd;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBalance;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTimes;
        private System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboLevel;
        private System.Windows.Forms.Label label11;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker dtSend;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker dtDead;
        public DevComponents.DotNetBar.ButtonX btnModifyPwd;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
