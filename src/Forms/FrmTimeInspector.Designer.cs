namespace BelbeTix.Forms
{
    partial class FrmTimeInspector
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
            this.dgEventLog = new System.Windows.Forms.DataGridView();
            this.btnClear = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgEventLog)).BeginInit();
            this.SuspendLayout();
            // 
            // dgEventLog
            // 
            this.dgEventLog.AllowUserToAddRows = false;
            this.dgEventLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgEventLog.Location = new System.Drawing.Point(12, 12);
            this.dgEventLog.Name = "dgEventLog";
            this.dgEventLog.ReadOnly = true;
            this.dgEventLog.RowHeadersVisible = false;
            this.dgEventLog.Size = new System.Drawing.Size(560, 360);
            this.dgEventLog.TabIndex = 0;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(406, 382);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 25);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "清空日志";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(497, 382);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            // 
            // FrmTimeInspector
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 418);
            this.Controls.Add(this.dgEventLog);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTimeInspector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "事件查看";
            this.Load += new System.EventHandler(this.FrmTimeInspector_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTimeInspector_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgEventLog)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgEventLog;
        private DevComponents.DotNetBar.ButtonX btnClear;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
