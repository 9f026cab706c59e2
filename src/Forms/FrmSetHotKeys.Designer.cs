namespace BelbeTix.Forms
{
    partial class FrmSetHotKeys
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
            this.dgHotKeys = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnConfirm = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgHotKeys)).BeginInit();
            this.SuspendLayout();
            // 
            // dgHotKeys
            // 
            this.dgHotKeys.AllowUserToAddRows = false;
            this.dgHotKeys.AllowUserToDeleteRows = false;
            this.dgHotKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colId, this.colFunction, this.colKeys });
            this.dgHotKeys.Location = new System.Drawing.Point(12, 12);
            this.dgHotKeys.MultiSelect = false;
            this.dgHotKeys.Name = "dgHotKeys";
            this.dgHotKeys.ReadOnly = true;
            this.dgHotKeys.RowHeadersVisible = false;
            this.dgHotKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHotKeys.Size = new System.Drawing.Size(360, 400);
            this.dgHotKeys.TabIndex = 0;
            this.dgHotKeys.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgHotKeys_KeyDown);
            // 
            // colId
            // 
            this.colId.HeaderText = "编号";
            this.colId.Name = "colId";
            this.colId.Width = 50;
            // 
            // colFunction
            // 
            this.colFunction.HeaderText = "功能";
            this.colFunction.Name = "colFunction";
            this.colFunction.Width = 140;
            // 
            // colKeys
            // 
            this.colKeys.HeaderText = "快捷键";
            this.colKeys.Name = "colKeys";
            this.colKeys.Width = 150;
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 418);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(360, 20);
            this.labelX1.Text = "选中一行后按下快捷键，Delete 清除";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(200, 444);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 25);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "保存";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(290, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // FrmSetHotKeys
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 480);
            this.Controls.Add(this.dgHotKeys);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetHotKeys";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快捷键设置";
            this.Load += new System.EventHandler(this.FrmSetHotKeys_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSetHotKeys_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgHotKeys)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgHotKeys;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKeys;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnConfirm;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
