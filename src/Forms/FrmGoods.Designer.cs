namespace BelbeTix.Forms
{
    partial class FrmGoods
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
            this.dgGoods = new System.Windows.Forms.DataGridView();
            this.colGoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBuyPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInnerPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOuterPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsRebate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStorage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblGoodName = new System.Windows.Forms.Label();
            this.txtGoodName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblGoodNo = new System.Windows.Forms.Label();
            this.txtGoodNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblGoodCode = new System.Windows.Forms.Label();
            this.txtGoodCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblGoodType = new System.Windows.Forms.Label();
            this.cbGoodType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblGoodUnit = new System.Windows.Forms.Label();
            this.cbGoodUnit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblBuyPrice = new System.Windows.Forms.Label();
            this.txtBuyPrice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblInnerPrice = new System.Windows.Forms.Label();
            this.txtInnerPrice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblOuterPrice = new System.Windows.Forms.Label();
            this.txtOuterPrice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkRebate = new System.Windows.Forms.CheckBox();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnModify = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // dgGoods
            // 
            this.dgGoods.AllowUserToAddRows = false;
            this.dgGoods.AllowUserToDeleteRows = false;
            this.dgGoods.ReadOnly = true;
            this.dgGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGoods.MultiSelect = false;
            this.dgGoods.RowHeadersVisible = false;
            this.dgGoods.BackgroundColor = System.Drawing.Color.White;
            this.dgGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colGoodName, this.colGoodNo, this.colGoodCode, this.colGoodType, this.colGoodUnit, this.colBuyPrice, this.colInnerPrice, this.colOuterPrice, this.colIsRebate, this.colStorage });
            this.dgGoods.Location = new System.Drawing.Point(8, 8);
            this.dgGoods.Name = "dgGoods";
            this.dgGoods.Size = new System.Drawing.Size(560, 380);
            this.dgGoods.TabIndex = 0;
            // 
            // colGoodName
            // 
            this.colGoodName.DataPropertyName = "Good_name";
            this.colGoodName.HeaderText = "商品名称";
            this.colGoodName.Name = "colGoodName";
            this.colGoodName.Width = 100;
            // 
            // colGoodNo
            // 
            this.colGoodNo.DataPropertyName = "Good_no";
            this.colGoodNo.HeaderText = "编号";
            this.colGoodNo.Name = "colGoodNo";
            this.colGoodNo.Width = 70;
            // 
            // colGoodCode
            // 
            this.colGoodCode.DataPropertyName = "Good_code";
            this.colGoodCode.HeaderText = "助记码";
            this.colGoodCode.Name = "colGoodCode";
            this.colGoodCode.Width = 60;
            // 
            // colGoodType
            // 
            this.colGoodType.DataPropertyName = "Good_type";
            this.colGoodType.HeaderText = "类别";
            this.colGoodType.Name = "colGoodType";
            this.colGoodType.Width = 60;
            // 
            // colGoodUnit
            // 
            this.colGoodUnit.DataPropertyName = "Good_unit";
            this.colGoodUnit.HeaderText = "单位";
            this.colGoodUnit.Name = "colGoodUnit";
            this.colGoodUnit.Width = 45;
            // 
            // colBuyPrice
            // 
            this.colBuyPrice.DataPropertyName = "Buy_price";
            this.colBuyPrice.HeaderText = "进价";
            this.colBuyPrice.Name = "colBuyPrice";
            this.colBuyPrice.Width = 55;
            // 
            // colInnerPrice
            // 
            this.colInnerPrice.DataPropertyName = "Inner_price";
            this.colInnerPrice.HeaderText = "内销价";
            this.colInnerPrice.Name = "colInnerPrice";
            this.colInnerPrice.Width = 55;
            // 
            // colOuterPrice
            // 
            this.colOuterPrice.DataPropertyName = "Outer_price";
            this.colOuterPrice.HeaderText = "外卖价";
            this.colOuterPrice.Name = "colOuterPrice";
            this.colOuterPrice.Width = 55;
            // 
            // colIsRebate
            // 
            this.colIsRebate.DataPropertyName = "IsRebate";
            this.colIsRebate.HeaderText = "打折";
            this.colIsRebate.Name = "colIsRebate";
            this.colIsRebate.Width = 40;
            // 
            // colStorage
            // 
            this.colStorage.DataPropertyName = "StorageAcount";
            this.colStorage.HeaderText = "库存";
            this.colStorage.Name = "colStorage";
            this.colStorage.Width = 50;
            // 
            // lblGoodName
            // 
            this.lblGoodName.Text = "商品名称";
            this.lblGoodName.AutoSize = true;
            this.lblGoodName.Location = new System.Drawing.Point(578, 16);
            this.lblGoodName.Name = "lblGoodName";
            this.lblGoodName.TabIndex = 1;
            // 
            // txtGoodName
            // 
            this.txtGoodName.Border.Class = "TextBoxBorder";
            this.txtGoodName.Location = new System.Drawing.Point(640, 12);
            this.txtGoodName.Name = "txtGoodName";
            this.txtGoodName.Size = new System.Drawing.Size(130, 21);
            this.txtGoodName.TabIndex = 2;
            // 
            // lblGoodNo
            // 
            this.lblGoodNo.Text = "编号";
            this.lblGoodNo.AutoSize = true;
            this.lblGoodNo.Location = new System.Drawing.Point(578, 46);
            this.lblGoodNo.Name = "lblGoodNo";
            this.lblGoodNo.TabIndex = 3;
            // 
            // txtGoodNo
            // 
            this.txtGoodNo.Border.Class = "TextBoxBorder";
            this.txtGoodNo.Location = new System.Drawing.Point(640, 42);
            this.txtGoodNo.Name = "txtGoodNo";
            this.txtGoodNo.Size = new System.Drawing.Size(130, 21);
            this.txtGoodNo.TabIndex = 4;
            // 
            // lblGoodCode
            // 
            this.lblGoodCode.Text = "助记码";
            this.lblGoodCode.AutoSize = true;
            this.lblGoodCode.Location = new System.Drawing.Point(578, 76);
            this.lblGoodCode.Name = "lblGoodCode";
            this.lblGoodCode.TabIndex = 5;
            // 
            // txtGoodCode
            // 
            this.txtGoodCode.Border.Class = "TextBoxBorder";
            this.txtGoodCode.Location = new System.Drawing.Point(640, 72);
            this.txtGoodCode.Name = "txtGoodCode";
            this.txtGoodCode.Size = new System.Drawing.Size(130, 21);
            this.txtGoodCode.TabIndex = 6;
            // 
            // lblGoodType
            // 
            this.lblGoodType.Text = "类别";
            this.lblGoodType.AutoSize = true;
            this.lblGoodType.Location = new System.Drawing.Point(578, 106);
            this.lblGoodType.Name = "lblGoodType";
            this.lblGoodType.TabIndex = 7;
            // 
            // cbGoodType
            // 
            this.cbGoodType.Location = new System.Drawing.Point(640, 102);
            this.cbGoodType.Name = "cbGoodType";
            this.cbGoodType.Size = new System.Drawing.Size(130, 21);
            this.cbGoodType.TabIndex = 8;
            // 
            // lblGoodUnit
            // 
            this.lblGoodUnit.Text = "单位";
            this.lblGoodUnit.AutoSize = true;
            this.lblGoodUnit.Location = new System.Drawing.Point(578, 136);
            this.lblGoodUnit.Name = "lblGoodUnit";
            this.lblGoodUnit.TabIndex = 9;
            // 
            // cbGoodUnit
            // 
            this.cbGoodUnit.Location = new System.Drawing.Point(640, 132);
            this.cbGoodUnit.Name = "cbGoodUnit";
            this.cbGoodUnit.Size = new System.Drawing.Size(130, 21);
            this.cbGoodUnit.TabIndex = 10;
            // 
            // lblBuyPrice
            // 
            this.lblBuyPrice.Text = "进价";
            this.lblBuyPrice.AutoSize = true;
            this.lblBuyPrice.Location = new System.Drawing.Point(578, 166);
            this.lblBuyPrice.Name = "lblBuyPrice";
            this.lblBuyPrice.TabIndex = 11;
            // 
            // txtBuyPrice
            // 
            this.txtBuyPrice.Border.Class = "TextBoxBorder";
            this.txtBuyPrice.Location = new System.Drawing.Point(640, 162);
            this.txtBuyPrice.Name = "txtBuyPrice";
            this.txtBuyPrice.Size = new System.Drawing.Size(130, 21);
            this.txtBuyPrice.TabIndex = 12;
            // 
            // lblInnerPrice
            // 
            this.lblInnerPrice.Text = "内销价";
            this.lblInnerPrice.AutoSize = true;
            this.lblInnerPrice.Location = new System.Drawing.Point(578, 196);
            this.lblInnerPrice.Name = "lblInnerPrice";
            this.lblInnerPrice.TabIndex = 13;
            // 
            // txtInnerPrice
            // 
            this.txtInnerPrice.Border.Class = "TextBoxBorder";
            this.txtInnerPrice.Location = new System.Drawing.Point(640, 192);
            this.txtInnerPrice.Name = "txtInnerPrice";
            this.txtInnerPrice.Size = new System.Drawing.Size(130, 21);
            this.txtInnerPrice.TabIndex = 14;
            // 
            // lblOuterPrice
            // 
            this.lblOuterPrice.Text = "外卖价";
            this.lblOuterPrice.AutoSize = true;
            this.lblOuterPrice.Location = new System.Drawing.Point(578, 226);
            this.lblOuterPrice.Name = "lblOuterPrice";
            this.lblOuterPrice.TabIndex = 15;
            // 
            // txtOuterPrice
            // 
            this.txtOuterPrice.Border.Class = "TextBoxBorder";
            this.txtOuterPrice.Location = new System.Drawing.Point(640, 222);
            this.txtOuterPrice.Name = "txtOuterPrice";
            this.txtOuterPrice.Size = new System.Drawing.Size(130, 21);
            this.txtOuterPrice.TabIndex = 16;
            // 
            // chkRebate
            // 
            this.chkRebate.Text = "可打折";
            this.chkRebate.Location = new System.Drawing.Point(640, 252);
            this.chkRebate.Name = "chkRebate";
            this.chkRebate.Size = new System.Drawing.Size(130, 21);
            this.chkRebate.TabIndex = 17;
            // 
            // btnAdd
            // 
            this.btnAdd.Text = "增加";
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(578, 286);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 25);
            this.btnAdd.TabIndex = 18;
            // 
            // btnModify
            // 
            this.btnModify.Text = "修改";
            this.btnModify.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnModify.Location = new System.Drawing.Point(644, 286);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(60, 25);
            this.btnModify.TabIndex = 19;
            // 
            // btnDelete
            // 
            this.btnDelete.Text = "删除";
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(710, 286);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 25);
            this.btnDelete.TabIndex = 20;
            // 
            // btnClose
            // 
            this.btnClose.Text = "关闭";
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(710, 363);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 25);
            this.btnClose.TabIndex = 21;
            // 
            // FrmGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(780, 396);
            this.Controls.Add(this.dgGoods);
            this.Controls.Add(this.lblGoodName);
            this.Controls.Add(this.txtGoodName);
            this.Controls.Add(this.lblGoodNo);
            this.Controls.Add(this.txtGoodNo);
            this.Controls.Add(this.lblGoodCode);
            this.Controls.Add(this.txtGoodCode);
            this.Controls.Add(this.lblGoodType);
            this.Controls.Add(this.cbGoodType);
            this.Controls.Add(this.lblGoodUnit);
            this.Controls.Add(this.cbGoodUnit);
            this.Controls.Add(this.lblBuyPrice);
            this.Controls.Add(this.txtBuyPrice);
            this.Controls.Add(this.lblInnerPrice);
            this.Controls.Add(this.txtInnerPrice);
            this.Controls.Add(this.lblOuterPrice);
            this.Controls.Add(this.txtOuterPrice);
            this.Controls.Add(this.chkRebate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGoods";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品信息";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.dgGoods.SelectionChanged += new System.EventHandler(this.dgGoods_SelectionChanged);
            this.txtBuyPrice.Validated += new System.EventHandler(this.txtPrice_Validated);
            this.txtInnerPrice.Validated += new System.EventHandler(this.txtPrice_Validated);
            this.txtOuterPrice.Validated += new System.EventHandler(this.txtPrice_Validated);
            this.Load += new System.EventHandler(this.FrmGoods_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGoods_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgGoods)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBuyPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInnerPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOuterPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsRebate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStorage;
        private System.Windows.Forms.Label lblGoodName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGoodName;
        private System.Windows.Forms.Label lblGoodNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGoodNo;
        private System.Windows.Forms.Label lblGoodCode;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGoodCode;
        private System.Windows.Forms.Label lblGoodType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbGoodType;
        private System.Windows.Forms.Label lblGoodUnit;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbGoodUnit;
        private System.Windows.Forms.Label lblBuyPrice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBuyPrice;
        private System.Windows.Forms.Label lblInnerPrice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInnerPrice;
        private System.Windows.Forms.Label lblOuterPrice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtOuterPrice;
        private System.Windows.Forms.CheckBox chkRebate;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private DevComponents.DotNetBar.ButtonX btnModify;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
