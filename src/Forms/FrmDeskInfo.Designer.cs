namespace BelbeTix.Forms
{
    partial class FrmDeskInfo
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
            this.dgDesk = new System.Windows.Forms.DataGridView();
            this.colDeskNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeskType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgDeskType = new System.Windows.Forms.DataGridView();
            this.colTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnModify = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgDesk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDeskType)).BeginInit();
            this.SuspendLayout();
            // 
            // dgDesk
            // 
            this.dgDesk.AllowUserToAddRows = false;
            this.dgDesk.AllowUserToDeleteRows = false;
            this.dgDesk.ReadOnly = true;
            this.dgDesk.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDesk.MultiSelect = false;
            this.dgDesk.RowHeadersVisible = false;
            this.dgDesk.BackgroundColor = System.Drawing.Color.White;
            this.dgDesk.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDesk.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colDeskNo, this.colDeskType, this.colImage, this.colLight, this.colState });
            this.dgDesk.Location = new System.Drawing.Point(8, 8);
            this.dgDesk.Name = "dgDesk";
            this.dgDesk.Size = new System.Drawing.Size(470, 350);
            this.dgDesk.TabIndex = 0;
            // 
            // colDeskNo
            // 
            this.colDeskNo.DataPropertyName = "desk_no";
            this.colDeskNo.HeaderText = "桌台号";
            this.colDeskNo.Name = "colDeskNo";
            this.colDeskNo.Width = 80;
            // 
            // colDeskType
            // 
            this.colDeskType.DataPropertyName = "desk_type";
            this.colDeskType.HeaderText = "桌台类型";
            this.colDeskType.Name = "colDeskType";
            this.colDeskType.Width = 100;
            // 
            // colImage
            // 
            this.colImage.DataPropertyName = "image_type";
            this.colImage.HeaderText = "图标";
            this.colImage.Name = "colImage";
            this.colImage.Width = 80;
            // 
            // colLight
            // 
            this.colLight.DataPropertyName = "light_no";
            this.colLight.HeaderText = "灯控编号";
            this.colLight.Name = "colLight";
            this.colLight.Width = 80;
            // 
            // colState
            // 
            this.colState.DataPropertyName = "Descripte";
            this.colState.HeaderText = "状态";
            this.colState.Name = "colState";
            this.colState.Width = 100;
            // 
            // dgDeskType
            // 
            this.dgDeskType.AllowUserToAddRows = false;
            this.dgDeskType.AllowUserToDeleteRows = false;
            this.dgDeskType.ReadOnly = true;
            this.dgDeskType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDeskType.MultiSelect = false;
            this.dgDeskType.RowHeadersVisible = false;
            this.dgDeskType.BackgroundColor = System.Drawing.Color.White;
            this.dgDeskType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDeskType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colTypeName });
            this.dgDeskType.Location = new System.Drawing.Point(488, 8);
            this.dgDeskType.Name = "dgDeskType";
            this.dgDeskType.Size = new System.Drawing.Size(144, 350);
            this.dgDeskType.TabIndex = 1;
            // 
            // colTypeName
            // 
            this.colTypeName.DataPropertyName = "Descripte";
            this.colTypeName.HeaderText = "桌台类型";
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.Width = 120;
            // 
            // btnAdd
            // 
            this.btnAdd.Text = "增加";
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(246, 366);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.TabIndex = 2;
            // 
            // btnModify
            // 
            this.btnModify.Text = "修改";
            this.btnModify.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnModify.Location = new System.Drawing.Point(327, 366);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 25);
            this.btnModify.TabIndex = 3;
            // 
            // btnDelete
            // 
            this.btnDelete.Text = "删除";
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(408, 366);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Text = "关闭";
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(557, 366);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 5;
            // 
            // FrmDeskInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.dgDesk);
            this.Controls.Add(this.dgDeskType);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeskInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "桌台信息";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.dgDesk.DoubleClick += new System.EventHandler(this.dgDesk_DoubleClick);
            this.Load += new System.EventHandler(this.FrmDeskInfo_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDeskInfo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgDesk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDeskType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgDesk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeskNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeskType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colState;
        private System.Windows.Forms.DataGridView dgDeskType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTypeName;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnModify;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
