namespace BelbeTix.Forms
{
    partial class FrmEmp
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
            this.dgEmp = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContact = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblContact = new System.Windows.Forms.Label();
            this.txtContact = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnModify = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgEmp)).BeginInit();
            this.SuspendLayout();
            // 
            // dgEmp
            // 
            this.dgEmp.AllowUserToAddRows = false;
            this.dgEmp.AllowUserToDeleteRows = false;
            this.dgEmp.ReadOnly = true;
            this.dgEmp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEmp.MultiSelect = false;
            this.dgEmp.RowHeadersVisible = false;
            this.dgEmp.BackgroundColor = System.Drawing.Color.White;
            this.dgEmp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEmp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colId, this.colEmpName, this.colContact });
            this.dgEmp.Location = new System.Drawing.Point(8, 8);
            this.dgEmp.Name = "dgEmp";
            this.dgEmp.Size = new System.Drawing.Size(400, 300);
            this.dgEmp.TabIndex = 0;
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "编号";
            this.colId.Name = "colId";
            this.colId.Width = 60;
            // 
            // colEmpName
            // 
            this.colEmpName.DataPropertyName = "emp_name";
            this.colEmpName.HeaderText = "收银员";
            this.colEmpName.Name = "colEmpName";
            this.colEmpName.Width = 140;
            // 
            // colContact
            // 
            this.colContact.DataPropertyName = "Cantact";
            this.colContact.HeaderText = "联系方式";
            this.colContact.Name = "colContact";
            this.colContact.Width = 180;
            // 
            // lblName
            // 
            this.lblName.Text = "收银员名称";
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
            // lblPwd
            // 
            this.lblPwd.Text = "登录密码";
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new System.Drawing.Point(420, 52);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.TabIndex = 3;
            // 
            // txtPwd
            // 
            this.txtPwd.Border.Class = "TextBoxBorder";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Location = new System.Drawing.Point(520, 48);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(130, 21);
            this.txtPwd.TabIndex = 4;
            // 
            // lblContact
            // 
            this.lblContact.Text = "联系方式";
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new System.Drawing.Point(420, 84);
            this.lblContact.Name = "lblContact";
            this.lblContact.TabIndex = 5;
            // 
            // txtContact
            // 
            this.txtContact.Border.Class = "TextBoxBorder";
            this.txtContact.Location = new System.Drawing.Point(520, 80);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(130, 21);
            this.txtContact.TabIndex = 6;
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
            // FrmEmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(660, 316);
            this.Controls.Add(this.dgEmp);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.txtContact);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEmp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收银员";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.dgEmp.SelectionChanged += new System.EventHandler(this.dgEmp_SelectionChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEmp_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgEmp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgEmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmpName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContact;
        private System.Windows.Forms.Label lblName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.Label lblPwd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPwd;
        private System.Windows.Forms.Label lblContact;
        private DevComponents.DotNetBar.Controls.TextBoxX txtContact;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnModify;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
