namespace BelbeTix.Forms
{
    partial class FrmGroup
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
            this.lvOut = new System.Windows.Forms.ListView();
            this.lvIn = new System.Windows.Forms.ListView();
            this.lvGroup = new System.Windows.Forms.ListView();
            this.btnIn = new DevComponents.DotNetBar.ButtonX();
            this.btnOut = new DevComponents.DotNetBar.ButtonX();
            this.btnGroup = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.lvOut.Columns.Add("桌台", 83);
            this.lvOut.Columns.Add("开台时间", 83);
            this.lvOut.FullRowSelect = true;
            this.lvOut.HideSelection = false;
            this.lvOut.Location = new System.Drawing.Point(15, 15);
            this.lvOut.Name = "lvOut";
            this.lvOut.Size = new System.Drawing.Size(170, 235);
            this.lvOut.TabIndex = 0;
            this.lvOut.View = System.Windows.Forms.View.Details;
            this.lvIn.Columns.Add("桌台", 83);
            this.lvIn.Columns.Add("开台时间", 83);
            this.lvIn.FullRowSelect = true;
            this.lvIn.HideSelection = false;
            this.lvIn.Location = new System.Drawing.Point(265, 15);
            this.lvIn.Name = "lvIn";
            this.lvIn.Size = new System.Drawing.Size(170, 235);
            this.lvIn.TabIndex = 1;
            this.lvIn.View = System.Windows.Forms.View.Details;
            this.lvGroup.Columns.Add("组号", 118);
            this.lvGroup.Columns.Add("桌台", 118);
            this.lvGroup.FullRowSelect = true;
            this.lvGroup.HideSelection = false;
            this.lvGroup.Location = new System.Drawing.Point(450, 15);
            this.lvGroup.Name = "lvGroup";
            this.lvGroup.Size = new System.Drawing.Size(240, 235);
            this.lvGroup.TabIndex = 2;
            this.lvGroup.View = System.Windows.Forms.View.Details;
            this.btnIn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnIn.Location = new System.Drawing.Point(195, 60);
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new System.Drawing.Size(65, 23);
            this.btnIn.TabIndex = 3;
            this.btnIn.Text = "加入 >>";
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            this.btnOut.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOut.Location = new System.Drawing.Point(195, 95);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(65, 23);
            this.btnOut.TabIndex = 4;
            this.btnOut.Text = "<< 移出";
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            this.btnGroup.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGroup.Location = new System.Drawing.Point(195, 160);
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.Size = new System.Drawing.Size(65, 23);
            this.btnGroup.TabIndex = 5;
            this.btnGroup.Text = "组合";
            this.btnGroup.Click += new System.EventHandler(this.btnGroup_Click);
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(520, 260);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "解散";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(610, 260);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "关闭";
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(705, 295);
            this.Controls.Add(this.lvOut);
            this.Controls.Add(this.lvIn);
            this.Controls.Add(this.lvGroup);
            this.Controls.Add(this.btnIn);
            this.Controls.Add(this.btnOut);
            this.Controls.Add(this.btnGroup);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGroup";
            this.Text = "组合开台";
            this.Load += new System.EventHandler(this.FrmGroup_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGroup_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvOut;
        private System.Windows.Forms.ListView lvIn;
        private System.Windows.Forms.ListView lvGroup;
        private DevComponents.DotNetBar.ButtonX btnIn;
        private DevComponents.DotNetBar.ButtonX btnOut;
        private DevComponents.DotNetBar.ButtonX btnGroup;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
