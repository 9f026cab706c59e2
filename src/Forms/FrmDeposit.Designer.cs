namespace BelbeTix.Forms
{
    partial class FrmDeposit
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDeposit = new System.Windows.Forms.Label();
            this.txtDeposit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtAlert = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Text = "已收押金";
            this.lblDeposit.AutoSize = true;
            this.lblDeposit.Location = new System.Drawing.Point(120, 20);
            this.lblDeposit.Name = "lblDeposit";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Text = "追加押金(元)";
            this.txtDeposit.Location = new System.Drawing.Point(120, 47);
            this.txtDeposit.MaxLength = 10;
            this.txtDeposit.Name = "txtDeposit";
            this.txtDeposit.Size = new System.Drawing.Size(130, 21);
            this.txtDeposit.TabIndex = 0;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 80);
            this.label3.Text = "提醒时长(分钟)";
            this.txtAlert.Location = new System.Drawing.Point(120, 77);
            this.txtAlert.MaxLength = 9;
            this.txtAlert.Name = "txtAlert";
            this.txtAlert.Size = new System.Drawing.Size(130, 21);
            this.txtAlert.TabIndex = 1;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(90, 115);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 155);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDeposit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDeposit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAlert);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeposit";
            this.Text = "押金与提醒";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDeposit_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDeposit;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDeposit;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAlert;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
