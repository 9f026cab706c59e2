namespace BelbeTix.Forms
{
    partial class FrmMember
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
            this.txtBegin = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEnd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLength = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label4 = new System.Windows.Forms.Label();
            this.cboLevel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.cboType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnAddRange = new DevComponents.DotNetBar.ButtonX();
            this.btnDeleteRange = new DevComponents.DotNetBar.ButtonX();
            this.dgCard = new System.Windows.Forms.DataGridView();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnModify = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgCard)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "起始卡号:";
            // 
            // txtBegin
            // 
            this.txtBegin.Border.Class = "TextBoxBorder";
            this.txtBegin.Location = new System.Drawing.Point(70, 10);
            this.txtBegin.Name = "txtBegin";
            this.txtBegin.Size = new System.Drawing.Size(90, 21);
            this.txtBegin.TabIndex = 0;
            this.txtBegin.MaxLength = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(170, 14);
            this.label2.Name = "label2";
            this.label2.Text = "结束卡号:";
            // 
            // txtEnd
            // 
            this.txtEnd.Border.Class = "TextBoxBorder";
            this.txtEnd.Location = new System.Drawing.Point(230, 10);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(90, 21);
            this.txtEnd.TabIndex = 1;
            this.txtEnd.MaxLength = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(330, 14);
            this.label3.Name = "label3";
            this.label3.Text = "卡号长度:";
            // 
            // txtLength
            // 
            this.txtLength.Border.Class = "TextBoxBorder";
            this.txtLength.Location = new System.Drawing.Point(390, 10);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(40, 21);
            this.txtLength.TabIndex = 2;
            this.txtLength.Text = "6";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(440, 14);
            this.label4.Name = "label4";
            this.label4.Text = "级别:";
            // 
            // cboLevel
            // 
            this.cboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLevel.Location = new System.Drawing.Point(475, 10);
            this.cboLevel.Name = "cboLevel";
            this.cboLevel.Size = new System.Drawing.Size(100, 20);
            this.cboLevel.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(585, 14);
            this.label5.Name = "label5";
            this.label5.Text = "类型:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Location = new System.Drawing.Point(620, 10);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(80, 20);
            this.cboType.TabIndex = 4;
            // 
            // btnAddRange
            // 
            this.btnAddRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddRange.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAddRange.Location = new System.Drawing.Point(710, 9);
            this.btnAddRange.Name = "btnAddRange";
            this.btnAddRange.Size = new System.Drawing.Size(75, 23);
            this.btnAddRange.TabIndex = 5;
            this.btnAddRange.Text = "批量办卡";
            this.btnAddRange.Click += new System.EventHandler(this.btnAddRange_Click);
            // 
            // btnDeleteRange
            // 
            this.btnDeleteRange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeleteRange.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeleteRange.Location = new System.Drawing.Point(790, 9);
            this.btnDeleteRange.Name = "btnDeleteRange";
            this.btnDeleteRange.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteRange.TabIndex = 6;
            this.btnDeleteRange.Text = "批量删卡";
            this.btnDeleteRange.Click += new System.EventHandler(this.btnDeleteRange_Click);
            // 
            // dgCard
            // 
            this.dgCard.AllowUserToAddRows = false;
            this.dgCard.AllowUserToDeleteRows = false;
            this.dgCard.BackgroundColor = System.Drawing.Color.White;
            this.dgCard.ReadOnly = true;
            this.dgCard.RowHeadersVisible = false;
            this.dgCard.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCard.Location = new System.Drawing.Point(8, 40);
            this.dgCard.Name = "dgCard";
            this.dgCard.Size = new System.Drawing.Size(860, 380);
            this.dgCard.TabIndex = 7;
            this.dgCard.MultiSelect = false;
            this.dgCard.DoubleClick += new System.EventHandler(this.btnModify_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(410, 430);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "新  增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnModify.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnModify.Location = new System.Drawing.Point(500, 430);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(80, 23);
            this.btnModify.TabIndex = 9;
            this.btnModify.Text = "修  改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(590, 430);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "删  除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExport.Location = new System.Drawing.Point(680, 430);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 23);
            this.btnExport.TabIndex = 11;
            this.btnExport.Text = "导  出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(770, 430);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "关  闭";
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(876, 464);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBegin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEnd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtLength);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboLevel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.btnAddRange);
            this.Controls.Add(this.btnDeleteRange);
            this.Controls.Add(this.dgCard);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.Load += new System.EventHandler(this.FrmMember_Load);
            this.Name = "FrmMember";
            this.Text = "会员信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMember_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgCard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBegin;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEnd;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLength;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboLevel;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboType;
        private DevComponents.DotNetBar.ButtonX btnAddRange;
        private DevComponents.DotNetBar.ButtonX btnDeleteRange;
        private System.Windows.Forms.DataGridView dgCard;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnModify;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
