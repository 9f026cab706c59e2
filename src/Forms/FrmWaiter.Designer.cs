namespace BelbeTix.Forms
{
    partial class FrmWaiter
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
            this.dgWaiter = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBrokerage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFare = new System.Windows.Forms.Label();
            this.txtFare = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblBrokerage = new System.Windows.Forms.Label();
            this.txtBrokerage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnModify = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgWaiter)).BeginInit();
            this.SuspendLayout();
            // 
            // dgWaiter
            // 
            this.dgWaiter.AllowUserToAddRows = false;
            this.dgWaiter.AllowUserToDeleteRows = false;
            this.dgWaiter.ReadOnly = true;
            this.dgWaiter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgWaiter.MultiSelect = false;
            this.dgWaiter.RowHeadersVisible = false;
            this.dgWaiter.BackgroundColor = System.Drawing.Color.White;
            this.dgWaiter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgWaiter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colFare, this.colBrokerage });
            this.dgWaiter.Location = new System.Drawing.Point(8, 8);
            this.dgWaiter.Name = "dgWaiter";
            this.dgWaiter.Size = new System.Drawing.Size(400, 300);
            this.dgWaiter.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "教练";
            this.colName.Name = "colName";
            this.colName.Width = 140;
            // 
            // colFare
            // 
            this.colFare.DataPropertyName = "Fare";
            this.colFare.HeaderText = "收费(元/时)";
            this.colFare.Name = "colFare";
            this.colFare.Width = 110;
            // 
            // colBrokerage
            // 
            this.colBrokerage.DataPropertyName = "Brokerage";
            this.colBrokerage.HeaderText = "提成(元/时)";
            this.colBrokerage.Name = "colBrokerage";
            this.colBrokerage.Width = 110;
            // 
            // lblName
            // 
            this.lblName.Text = "教练名称";
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(420, 20);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Location = new System.Drawing.Point(520, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(130, 21);
            this.txtName.TabIndex = 2;
            // 
            // lblFare
            // 
            this.lblFare.Text = "收费(元/时)";
            this.lblFare.AutoSize = true;
            this.lblFare.Location = new System.Drawing.Point(420, 52);
            this.lblFare.Name = "lblFare";
            this.lblFare.TabIndex = 3;
            // 
            // txtFare
            // 
            this.txtFare.Border.Class = "TextBoxBorder";
            this.txtFare.Location = new System.Drawing.Point(520, 48);
            this.txtFare.Name = "txtFare";
            this.txtFare.Size = new System.Drawing.Size(130, 21);
            this.txtFare.TabIndex = 4;
            // 
            // lblBrokerage
            // 
            this.lblBrokerage.Text = "提成(元/时)";
            this.lblBrokerage.AutoSize = true;
            this.lblBrokerage.Location = new System.Drawing.Point(420, 84);
            this.lblBrokerage.Name = "lblBrokerage";
            this.lblBrokerage.TabIndex = 5;
            // 
            // txtBrokerage
            // 
            this.txtBrokerage.Border.Class = "TextBoxBorder";
            this.txtBrokerage.Location = new System.Drawing.Point(520, 80);
            this.txtBrokerage.Name = "txtBrokerage";
            this.txtBrokerage.Size = new System.Drawing.Size(130, 21);
            this.txtBrokerage.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.Text = "增加";
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(420, 122);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 25);
            this.btnAdd.TabIndex = 7;
            // 
            // btnModify
            // 
            this.btnModify.Text = "修改";
            this.btnModify.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnModify.Location = new System.Drawing.Point(500, 122);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(72, 25);
            this.btnModify.TabIndex = 8;
            // 
            // btnDelete
            // 
            this.btnDelete.Text = "删除";
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(580, 122);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 25);
            this.btnDelete.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.Text = "关闭";
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(580, 283);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 25);
            this.btnClose.TabIndex = 10;
            // 
            // FrmWaiter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(660, 316);
            this.Controls.Add(this.dgWaiter);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFare);
            this.Controls.Add(this.txtFare);
            this.Controls.Add(this.lblBrokerage);
            this.Controls.Add(this.txtBrokerage);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWaiter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "教练陪打";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.dgWaiter.SelectionChanged += new System.EventHandler(this.dgWaiter_SelectionChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWaiter_FormClosing);
            this.txtFare.Validated += new System.EventHandler(this.txtMoney_Validated);
            this.txtBrokerage.Validated += new System.EventHandler(this.txtMoney_Validated);
            ((System.ComponentModel.ISupportInitialize)(this.dgWaiter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgWaiter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFare;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBrokerage;
        private System.Windows.Forms.Label lblName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.Label lblFare;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFare;
        private System.Windows.Forms.Label lblBrokerage;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBrokerage;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnModify;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
