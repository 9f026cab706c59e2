namespace BelbeTix.Forms
{
    partial class FrmCardLoseAndRecovery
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
            this.txtState = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnLose = new DevComponents.DotNetBar.ButtonX();
            this.btnRecover = new DevComponents.DotNetBar.ButtonX();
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
            this.label3.Text = "卡 状 态:";
            // 
            // txtState
            // 
            this.txtState.Border.Class = "TextBoxBorder";
            this.txtState.Location = new System.Drawing.Point(100, 72);
            this.txtState.Name = "txtState";
            this.txtState.Size = new System.Drawing.Size(160, 21);
            this.txtState.TabIndex = 2;
            this.txtState.ReadOnly = true;
            this.txtState.TabStop = false;
            // 
            // btnLose
            // 
            this.btnLose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLose.Location = new System.Drawing.Point(20, 115);
            this.btnLose.Name = "btnLose";
            this.btnLose.Size = new System.Drawing.Size(80, 23);
            this.btnLose.TabIndex = 3;
            this.btnLose.Text = "挂  失";
            this.btnLose.Click += new System.EventHandler(this.btnLose_Click);
            // 
            // btnRecover
            // 
            this.btnRecover.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRecover.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRecover.Location = new System.Drawing.Point(110, 115);
            this.btnRecover.Name = "btnRecover";
            this.btnRecover.Size = new System.Drawing.Size(80, 23);
            this.btnRecover.TabIndex = 4;
            this.btnRecover.Text = "解  挂";
            this.btnRecover.Click += new System.EventHandler(this.btnRecover_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(200, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "关  闭";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmCardLoseAndRecovery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(300, 155);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCardNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.btnLose);
            this.Controls.Add(this.btnRecover);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.Name = "FrmCardLoseAndRecovery";
            this.Text = "卡挂失";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCardLoseAndRecovery_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCardNo;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtState;
        private DevComponents.DotNetBar.ButtonX btnLose;
        private DevComponents.DotNetBar.ButtonX btnRecover;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
