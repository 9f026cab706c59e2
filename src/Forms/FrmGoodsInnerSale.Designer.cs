namespace BelbeTix.Forms
{
    partial class FrmGoodsInnerSale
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
            this.colGoodUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInnerPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStorage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGoodType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgSale = new System.Windows.Forms.DataGridView();
            this.colSaleGoodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaleTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaleInnerPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaleAcount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaleFare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblGoodName = new System.Windows.Forms.Label();
            this.txtGoodName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAcount = new System.Windows.Forms.Label();
            this.txtAcount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSale = new DevComponents.DotNetBar.ButtonX();
            this.btnRefund = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSale)).BeginInit();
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
            this.dgGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colGoodName, this.colGoodUnit, this.colInnerPrice, this.colStorage, this.colGoodType });
            this.dgGoods.Location = new System.Drawing.Point(8, 8);
            this.dgGoods.Name = "dgGoods";
            this.dgGoods.Size = new System.Drawing.Size(400, 330);
            this.dgGoods.TabIndex = 0;
            // 
            // colGoodName
            // 
            this.colGoodName.DataPropertyName = "Good_name";
            this.colGoodName.HeaderText = "商品名称";
            this.colGoodName.Name = "colGoodName";
            this.colGoodName.Width = 110;
            // 
            // colGoodUnit
            // 
            this.colGoodUnit.DataPropertyName = "Good_unit";
            this.colGoodUnit.HeaderText = "单位";
            this.colGoodUnit.Name = "colGoodUnit";
            this.colGoodUnit.Width = 50;
            // 
            // colInnerPrice
            // 
            this.colInnerPrice.DataPropertyName = "Inner_price";
            this.colInnerPrice.HeaderText = "内销价";
            this.colInnerPrice.Name = "colInnerPrice";
            this.colInnerPrice.Width = 70;
            // 
            // colStorage
            // 
            this.colStorage.DataPropertyName = "StorageAcount";
            this.colStorage.HeaderText = "库存";
            this.colStorage.Name = "colStorage";
            this.colStorage.Width = 60;
            // 
            // colGoodType
            // 
            this.colGoodType.DataPropertyName = "Good_type";
            this.colGoodType.HeaderText = "类别";
            this.colGoodType.Name = "colGoodType";
            this.colGoodType.Width = 80;
            // 
            // dgSale
            // 
            this.dgSale.AllowUserToAddRows = false;
            this.dgSale.AllowUserToDeleteRows = false;
            this.dgSale.ReadOnly = true;
            this.dgSale.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSale.MultiSelect = false;
            this.dgSale.RowHeadersVisible = false;
            this.dgSale.BackgroundColor = System.Drawing.Color.White;
            this.dgSale.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSale.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colSaleGoodName, this.colSaleTime, this.colSaleInnerPrice, this.colSaleAcount, this.colSaleFare });
            this.dgSale.Location = new System.Drawing.Point(416, 8);
            this.dgSale.Name = "dgSale";
            this.dgSale.Size = new System.Drawing.Size(380, 290);
            this.dgSale.TabIndex = 1;
            // 
            // colSaleGoodName
            // 
            this.colSaleGoodName.DataPropertyName = "Good_name";
            this.colSaleGoodName.HeaderText = "商品名称";
            this.colSaleGoodName.Name = "colSaleGoodName";
            this.colSaleGoodName.Width = 100;
            // 
            // colSaleTime
            // 
            this.colSaleTime.DataPropertyName = "Sale_time";
            this.colSaleTime.HeaderText = "销售时间";
            this.colSaleTime.Name = "colSaleTime";
            this.colSaleTime.Width = 130;
            // 
            // colSaleInnerPrice
            // 
            this.colSaleInnerPrice.DataPropertyName = "Inner_price";
            this.colSaleInnerPrice.HeaderText = "单价";
            this.colSaleInnerPrice.Name = "colSaleInnerPrice";
            this.colSaleInnerPrice.Width = 55;
            // 
            // colSaleAcount
            // 
            this.colSaleAcount.DataPropertyName = "Acount";
            this.colSaleAcount.HeaderText = "数量";
            this.colSaleAcount.Name = "colSaleAcount";
            this.colSaleAcount.Width = 45;
            // 
            // colSaleFare
            // 
            this.colSaleFare.DataPropertyName = "Fare";
            this.colSaleFare.HeaderText = "金额";
            this.colSaleFare.Name = "colSaleFare";
            this.colSaleFare.Width = 55;
            // 
            // lblGoodName
            // 
            this.lblGoodName.Text = "商品名称";
            this.lblGoodName.AutoSize = true;
            this.lblGoodName.Location = new System.Drawing.Point(8, 350);
            this.lblGoodName.Name = "lblGoodName";
            this.lblGoodName.TabIndex = 2;
            // 
            // txtGoodName
            // 
            this.txtGoodName.Border.Class = "TextBoxBorder";
            this.txtGoodName.Location = new System.Drawing.Point(70, 346);
            this.txtGoodName.Name = "txtGoodName";
            this.txtGoodName.Size = new System.Drawing.Size(150, 21);
            this.txtGoodName.TabIndex = 3;
            // 
            // lblAcount
            // 
            this.lblAcount.Text = "数量";
            this.lblAcount.AutoSize = true;
            this.lblAcount.Location = new System.Drawing.Point(232, 350);
            this.lblAcount.Name = "lblAcount";
            this.lblAcount.TabIndex = 4;
            // 
            // txtAcount
            // 
            this.txtAcount.Text = "1";
            this.txtAcount.Border.Class = "TextBoxBorder";
            this.txtAcount.Location = new System.Drawing.Point(268, 346);
            this.txtAcount.Name = "txtAcount";
            this.txtAcount.Size = new System.Drawing.Size(60, 21);
            this.txtAcount.TabIndex = 5;
            // 
            // btnSale
            // 
            this.btnSale.Text = "销售";
            this.btnSale.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSale.Location = new System.Drawing.Point(336, 345);
            this.btnSale.Name = "btnSale";
            this.btnSale.Size = new System.Drawing.Size(72, 25);
            this.btnSale.TabIndex = 6;
            // 
            // btnRefund
            // 
            this.btnRefund.Text = "退货";
            this.btnRefund.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRefund.Location = new System.Drawing.Point(416, 310);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(72, 25);
            this.btnRefund.TabIndex = 7;
            // 
            // btnClose
            // 
            this.btnClose.Text = "关闭";
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(724, 345);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 25);
            this.btnClose.TabIndex = 8;
            // 
            // FrmGoodsInnerSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(804, 380);
            this.Controls.Add(this.dgGoods);
            this.Controls.Add(this.dgSale);
            this.Controls.Add(this.lblGoodName);
            this.Controls.Add(this.txtGoodName);
            this.Controls.Add(this.lblAcount);
            this.Controls.Add(this.txtAcount);
            this.Controls.Add(this.btnSale);
            this.Controls.Add(this.btnRefund);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGoodsInnerSale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品内销";
            this.btnSale.Click += new System.EventHandler(this.btnSale_Click);
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.dgGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGoods_CellClick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGoodsInnerSale_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInnerPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStorage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGoodType;
        private System.Windows.Forms.DataGridView dgSale;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaleGoodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaleTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaleInnerPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaleAcount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaleFare;
        private System.Windows.Forms.Label lblGoodName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGoodName;
        private System.Windows.Forms.Label lblAcount;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAcount;
        private DevComponents.DotNetBar.ButtonX btnSale;
        private DevComponents.DotNetBar.ButtonX btnRefund;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
