namespace BelbeTix.Forms
{
    partial class FrmAddMoneySelect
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
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label3 = new System.Windows.Forms.Label();
            this.txtType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBalance = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCash = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMoney = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnMoney = new DevComponents.DotNetBar.ButtonX();
            this.btnTime = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 20);
            this.label1.Name = "label1";
            this.label1.Text = "会员卡号:";
            // 
            // txtCardNo
            // 
            this.txtCardNo.Border.Class = "TextBoxBorder";
            this.txtCardNo.Location = new System.Drawing.Point(100, 16);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(160, 21);
            this.txtCardNo.TabIndex = 0;
            this.txtCardNo.BackColor = System.Drawing.Color.Yellow;
            this.txtCardNo.MaxLength = 40;
            this.txtCardNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCardNo_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 48);
            this.label2.Name = "label2";
            this.label2.Text = "会员姓名:";
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Location = new System.Drawing.Point(100, 44);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(160, 21);
            this.txtName.TabIndex = 1;
            this.txtName.ReadOnly = true;
            this.txtName.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 76);
            this.label3.Name = "label3";
            this.label3.Text = "卡 类 型:";
            // 
            // txtType
            // 
            this.txtType.Border.Class = "TextBoxBorder";
            this.txtType.Location = new System.Drawing.Point(100, 72);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(160, 21);
            this.txtType.TabIndex = 2;
            this.txtType.ReadOnly = true;
            this.txtType.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 104);
            this.label4.Name = "label4";
            this.label4.Text = "卡内余额:";
            // 
            // txtBalance
            // 
            this.txtBalance.Border.Class = "TextBoxBorder";
            this.txtBalance.Location = new System.Drawing.Point(100, 100);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(160, 21);
            this.txtBalance.TabIndex = 3;
            this.txtBalance.ReadOnly = true;
            this.txtBalance.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 132);
            this.label5.Name = "label5";
            this.label5.Text = "收取金额:";
            // 
            // txtCash
            // 
            this.txtCash.Border.Class = "TextBoxBorder";
            this.txtCash.Location = new System.Drawing.Point(100, 128);
            this.txtCash.Name = "txtCash";
            this.txtCash.Size = new System.Drawing.Size(160, 21);
            this.txtCash.TabIndex = 4;
            this.txtCash.Text = "0.00";
            this.txtCash.MaxLength = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 160);
            this.label6.Name = "label6";
            this.label6.Text = "充入金额:";
            // 
            // txtMoney
            // 
            this.txtMoney.Border.Class = "TextBoxBorder";
            this.txtMoney.Location = new System.Drawing.Point(100, 156);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(160, 21);
            this.txtMoney.TabIndex = 5;
            this.txtMoney.Text = "";
            this.txtMoney.MaxLength = 8;
            // 
            // btnMoney
            // 
            this.btnMoney.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoney.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMoney.Location = new System.Drawing.Point(20, 200);
            this.btnMoney.Name = "btnMoney";
            this.btnMoney.Size = new System.Drawing.Size(80, 23);
            this.btnMoney.TabIndex = 6;
            this.btnMoney.Text = "金额充值";
            this.btnMoney.Click += new System.EventHandler(this.btnMoney_Click);
            // 
            // btnTime
            // 
            this.btnTime.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnTime.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnTime.Location = new System.Drawing.Point(110, 200);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new System.Drawing.Size(80, 23);
            this.btnTime.TabIndex = 7;
            this.btnTime.Text = "计时续时";
            this.btnTime.Click += new System.EventHandler(this.btnTime_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(200, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取  消";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmAddMoneySelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(300, 240);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCardNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCash);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMoney);
            this.Controls.Add(this.btnMoney);
            this.Controls.Add(this.btnTime);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.Name = "FrmAddMoneySelect";
            this.Text = "会员充值";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddMoneySelect_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCardNo;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtType;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBalance;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCash;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMoney;
        private DevComponents.DotNetBar.ButtonX btnMoney;
        private DevComponents.DotNetBar.ButtonX btnTime;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
