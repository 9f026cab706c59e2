namespace BelbeTix.Forms
{
    partial class FrmEquipment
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
            this.dgEquipment = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFareUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFreeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFareUnit = new System.Windows.Forms.Label();
            this.txtFareUnit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFare = new System.Windows.Forms.Label();
            this.txtFare = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFreeTime = new System.Windows.Forms.Label();
            this.txtFreeTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnModify = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgEquipment)).BeginInit();
            this.SuspendLayout();
            // 
            // dgEquipment
            // 
            this.dgEquipment.AllowUserToAddRows = false;
            this.dgEquipment.AllowUserToDeleteRows = false;
            this.dgEquipment.ReadOnly = true;
            this.dgEquipment.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEquipment.MultiSelect = false;
            this.dgEquipment.RowHeadersVisible = false;
            this.dgEquipment.BackgroundColor = System.Drawing.Color.White;
            this.dgEquipment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEquipment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colFareUnit, this.colFare, this.colFreeTime });
            this.dgEquipment.Location = new System.Drawing.Point(8, 8);
            this.dgEquipment.Name = "dgEquipment";
            this.dgEquipment.Size = new System.Drawing.Size(400, 300);
            this.dgEquipment.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "器材";
            this.colName.Name = "colName";
            this.colName.Width = 110;
            // 
            // colFareUnit
            // 
            this.colFareUnit.DataPropertyName = "Fare_Unit";
            this.colFareUnit.HeaderText = "计费方式";
            this.colFareUnit.Name = "colFareUnit";
            this.colFareUnit.Width = 100;
            // 
            // colFare
            // 
            this.colFare.DataPropertyName = "Fare";
            this.colFare.HeaderText = "单价";
            this.colFare.Name = "colFare";
            this.colFare.Width = 80;
            // 
            // colFreeTime
            // 
            this.colFreeTime.DataPropertyName = "Free_Time";
            this.colFreeTime.HeaderText = "免费分钟";
            this.colFreeTime.Name = "colFreeTime";
            this.colFreeTime.Width = 80;
            // 
            // lblName
            // 
            this.lblName.Text = "器材名称";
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
            // lblFareUnit
            // 
            this.lblFareUnit.Text = "计费分钟(0按次)";
            this.lblFareUnit.AutoSize = true;
            this.lblFareUnit.Location = new System.Drawing.Point(420, 52);
            this.lblFareUnit.Name = "lblFareUnit";
            this.lblFareUnit.TabIndex = 3;
            // 
            // txtFareUnit
            // 
            this.txtFareUnit.Border.Class = "TextBoxBorder";
            this.txtFareUnit.Location = new System.Drawing.Point(520, 48);
            this.txtFareUnit.Name = "txtFareUnit";
            this.txtFareUnit.Size = new System.Drawing.Size(130, 21);
            this.txtFareUnit.TabIndex = 4;
            // 
            // lblFare
            // 
            this.lblFare.Text = "单价";
            this.lblFare.AutoSize = true;
            this.lblFare.Location = new System.Drawing.Point(420, 84);
            this.lblFare.Name = "lblFare";
            this.lblFare.TabIndex = 5;
            // 
            // txtFare
            // 
            this.txtFare.Border.Class = "TextBoxBorder";
            this.txtFare.Location = new System.Drawing.Point(520, 80);
            this.txtFare.Name = "txtFare";
            this.txtFare.Size = new System.Drawing.Size(130, 21);
            this.txtFare.TabIndex = 6;
            // 
            // lblFreeTime
            // 
            this.lblFreeTime.Text = "免费分钟";
            this.lblFreeTime.AutoSize = true;
            this.lblFreeTime.Location = new System.Drawing.Point(420, 116);
            this.lblFreeTime.Name = "lblFreeTime";
            this.lblFreeTime.TabIndex = 7;
            // 
            // txtFreeTime
            // 
            this.txtFreeTime.Border.Class = "TextBoxBorder";
            this.txtFreeTime.Location = new System.Drawing.Point(520, 112);
            this.txtFreeTime.Name = "txtFreeTime";
            this.txtFreeTime.Size = new System.Drawing.Size(130, 21);
            this.txtFreeTime.TabIndex = 8;
            // 
            // btnAdd
            // 
            this.btnAdd.Text = "增加";
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(420, 154);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 25);
            this.btnAdd.TabIndex = 9;
            // 
            // btnModify
            // 
            this.btnModify.Text = "修改";
            this.btnModify.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnModify.Location = new System.Drawing.Point(500, 154);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(72, 25);
            this.btnModify.TabIndex = 10;
            // 
            // btnDelete
            // 
            this.btnDelete.Text = "删除";
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(580, 154);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 25);
            this.btnDelete.TabIndex = 11;
            // 
            // btnClose
            // 
            this.btnClose.Text = "关闭";
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(580, 283);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 25);
            this.btnClose.TabIndex = 12;
            // 
            // FrmEquipment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(660, 316);
            this.Controls.Add(this.dgEquipment);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFareUnit);
            this.Controls.Add(this.txtFareUnit);
            this.Controls.Add(this.lblFare);
            this.Controls.Add(this.txtFare);
            this.Controls.Add(this.lblFreeTime);
            this.Controls.Add(this.txtFreeTime);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEquipment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "器械出租";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.dgEquipment.SelectionChanged += new System.EventHandler(this.dgEquipment_SelectionChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEquipment_FormClosing);
            this.txtFareUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            this.txtFreeTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            this.txtFare.Validated += new System.EventHandler(this.txtFare_Validated);
            ((System.ComponentModel.ISupportInitialize)(this.dgEquipment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgEquipment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFareUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFare;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreeTime;
        private System.Windows.Forms.Label lblName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.Label lblFareUnit;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFareUnit;
        private System.Windows.Forms.Label lblFare;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFare;
        private System.Windows.Forms.Label lblFreeTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFreeTime;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnModify;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
