namespace BelbeTix.Forms
{
    partial class FrmFunction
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
            this.chkSPNX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSPWM = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkQCCZ = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkJLPD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnConfirm = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // chkSPNX
            // 
            this.chkSPNX.Location = new System.Drawing.Point(30, 15);
            this.chkSPNX.Name = "chkSPNX";
            this.chkSPNX.Size = new System.Drawing.Size(150, 23);
            this.chkSPNX.TabIndex = 0;
            this.chkSPNX.Text = "商品内销";
            // 
            // chkSPWM
            // 
            this.chkSPWM.Location = new System.Drawing.Point(30, 44);
            this.chkSPWM.Name = "chkSPWM";
            this.chkSPWM.Size = new System.Drawing.Size(150, 23);
            this.chkSPWM.TabIndex = 1;
            this.chkSPWM.Text = "商品外卖";
            // 
            // chkQCCZ
            // 
            this.chkQCCZ.Location = new System.Drawing.Point(30, 73);
            this.chkQCCZ.Name = "chkQCCZ";
            this.chkQCCZ.Size = new System.Drawing.Size(150, 23);
            this.chkQCCZ.TabIndex = 2;
            this.chkQCCZ.Text = "器材出租";
            // 
            // chkJLPD
            // 
            this.chkJLPD.Location = new System.Drawing.Point(30, 102);
            this.chkJLPD.Name = "chkJLPD";
            this.chkJLPD.Size = new System.Drawing.Size(150, 23);
            this.chkJLPD.TabIndex = 3;
            this.chkJLPD.Text = "教练陪打";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(20, 140);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 25);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(110, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            // 
            // FrmFunction
            // 
            this.AcceptButton = this.btnConfirm;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(206, 180);
            this.Controls.Add(this.chkSPNX);
            this.Controls.Add(this.chkSPWM);
            this.Controls.Add(this.chkQCCZ);
            this.Controls.Add(this.chkJLPD);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFunction";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "功能设置";
            this.Load += new System.EventHandler(this.FrmFunction_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFunction_FormClosing);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.CheckBoxX chkSPNX;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSPWM;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkQCCZ;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkJLPD;
        private DevComponents.DotNetBar.ButtonX btnConfirm;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
