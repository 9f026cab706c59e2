namespace BelbeTix.Forms
{
    partial class FrmViewRecentCheckOut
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
            this.lvRecord = new System.Windows.Forms.ListView();
            this.txtRecord = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lvRecord.Columns.Add("小票号", 60);
            this.lvRecord.Columns.Add("桌台", 60);
            this.lvRecord.Columns.Add("开台时间", 130);
            this.lvRecord.Columns.Add("结账时间", 130);
            this.lvRecord.Columns.Add("实收", 60);
            this.lvRecord.Columns.Add("收银员", 70);
            this.lvRecord.FullRowSelect = true;
            this.lvRecord.HideSelection = false;
            this.lvRecord.Location = new System.Drawing.Point(15, 15);
            this.lvRecord.MultiSelect = false;
            this.lvRecord.Name = "lvRecord";
            this.lvRecord.Size = new System.Drawing.Size(520, 330);
            this.lvRecord.TabIndex = 0;
            this.lvRecord.View = System.Windows.Forms.View.Details;
            this.lvRecord.SelectedIndexChanged += new System.EventHandler(this.lvRecord_SelectedIndexChanged);
            this.txtRecord.Location = new System.Drawing.Point(545, 15);
            this.txtRecord.Multiline = true;
            this.txtRecord.Name = "txtRecord";
            this.txtRecord.ReadOnly = true;
            this.txtRecord.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRecord.Size = new System.Drawing.Size(230, 330);
            this.txtRecord.TabIndex = 1;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(695, 355);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(790, 390);
            this.Controls.Add(this.lvRecord);
            this.Controls.Add(this.txtRecord);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmViewRecentCheckOut";
            this.Text = "最近结账记录";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvRecord;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRecord;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
