namespace BelbeTix.Forms
{
    partial class FrmChangeDesk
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
            this.lblDesk = new System.Windows.Forms.Label();
            this.lvFree = new System.Windows.Forms.ListView();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Text = "当前桌台";
            this.lblDesk.AutoSize = true;
            this.lblDesk.Location = new System.Drawing.Point(80, 15);
            this.lblDesk.Name = "lblDesk";
            this.lvFree.Columns.Add("空闲桌台", 110);
            this.lvFree.Columns.Add("桌台类型", 130);
            this.lvFree.FullRowSelect = true;
            this.lvFree.HideSelection = false;
            this.lvFree.Location = new System.Drawing.Point(15, 40);
            this.lvFree.MultiSelect = false;
            this.lvFree.Name = "lvFree";
            this.lvFree.Size = new System.Drawing.Size(260, 200);
            this.lvFree.TabIndex = 0;
            this.lvFree.View = System.Windows.Forms.View.Details;
            this.lvFree.DoubleClick += new System.EventHandler(this.btnOK_Click);
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(115, 252);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "转台";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 290);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDesk);
            this.Controls.Add(this.lvFree);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChangeDesk";
            this.Text = "转台";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChangeDesk_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDesk;
        private System.Windows.Forms.ListView lvFree;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
