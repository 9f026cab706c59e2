namespace BelbeTix.Forms
{
    partial class FrmRoundStatistic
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
            this.lvRound = new System.Windows.Forms.ListView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnAddAll = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lvRound.Columns.Add("桌台/球手", 140);
            this.lvRound.Columns.Add("局数", 100);
            this.lvRound.FullRowSelect = true;
            this.lvRound.HideSelection = false;
            this.lvRound.Location = new System.Drawing.Point(15, 15);
            this.lvRound.Name = "lvRound";
            this.lvRound.Size = new System.Drawing.Size(260, 200);
            this.lvRound.TabIndex = 0;
            this.lvRound.View = System.Windows.Forms.View.Details;
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(15, 225);
            this.lblTotal.Name = "lblTotal";
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(15, 250);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "加局";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAddAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddAll.Location = new System.Drawing.Point(105, 250);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(80, 23);
            this.btnAddAll.TabIndex = 2;
            this.btnAddAll.Text = "全部加局";
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(195, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(290, 290);
            this.Controls.Add(this.lvRound);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnAddAll);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRoundStatistic";
            this.Text = "轮台统计";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRoundStatistic_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lvRound;
        private System.Windows.Forms.Label lblTotal;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnAddAll;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
