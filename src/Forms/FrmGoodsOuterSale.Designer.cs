namespace BelbeTix.Forms
{
    partial class FrmGoodsOuterSale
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
            this.lblTicket = new System.Windows.Forms.Label();
            this.txtTicket = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSaleTime = new System.Windows.Forms.Label();
            this.txtSaleTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblGoodName = new System.Windows.Forms.Label();
            this.txtGoodName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAcount = new System.Windows.Forms.Label();
            this.txtAcount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblTicket
            // 
            this.lblTicket.Text = "外卖单号";
            this.lblTicket.AutoSize = true;
            this.lblTicket.Location = new System.Drawing.Point(16, 20);
            this.lblTicket.Name = "lblTicket";
            this.lblTicket.TabIndex = 0;
            // 
            // txtTicket
            // 
            this.txtTicket.Border.Class = "TextBoxBorder";
            this.txtTicket.ReadOnly = true;
            this.txtTicket.Location = new System.Drawing.Point(90, 16);
            this.txtTicket.Name = "txtTicket";
            this.txtTicket.Size = new System.Drawing.Size(180, 21);
            this.txtTicket.TabIndex = 1;
            // 
            // lblSaleTime
            // 
            this.lblSaleTime.Text = "销售时间";
            this.lblSaleTime.AutoSize = true;
            this.lblSaleTime.Location = new System.Drawing.Point(16, 52);
            this.lblSaleTime.Name = "lblSaleTime";
            this.lblSaleTime.TabIndex = 2;
            // 
            // txtSaleTime
            // 
            this.txtSaleTime.Border.Class = "TextBoxBorder";
            this.txtSaleTime.ReadOnly = true;
            this.txtSaleTime.Location = new System.Drawing.Point(90, 48);
            this.txtSaleTime.Name = "txtSaleTime";
            this.txtSaleTime.Size = new System.Drawing.Size(180, 21);
            this.txtSaleTime.TabIndex = 3;
            // 
            // lblGoodName
            // 
            this.lblGoodName.Text = "商品名称";
            this.lblGoodName.AutoSize = true;
            this.lblGoodName.Location = new System.Drawing.Point(16, 84);
            this.lblGoodName.Name = "lblGoodName";
            this.lblGoodName.TabIndex = 4;
            // 
            // txtGoodName
            // 
            this.txtGoodName.Border.Class = "TextBoxBorder";
            this.txtGoodName.ReadOnly = true;
            this.txtGoodName.Location = new System.Drawing.Point(90, 80);
            this.txtGoodName.Name = "txtGoodName";
            this.txtGoodName.Size = new System.Drawing.Size(180, 21);
            this.txtGoodName.TabIndex = 5;
            // 
            // lblAcount
            // 
            this.lblAcount.Text = "退货数量";
            this.lblAcount.AutoSize = true;
            this.lblAcount.Location = new System.Drawing.Point(16, 116);
            this.lblAcount.Name = "lblAcount";
            this.lblAcount.TabIndex = 6;
            // 
            // txtAcount
            // 
            this.txtAcount.Border.Class = "TextBoxBorder";
            this.txtAcount.Location = new System.Drawing.Point(90, 112);
            this.txtAcount.Name = "txtAcount";
            this.txtAcount.Size = new System.Drawing.Size(180, 21);
            this.txtAcount.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.Text = "退货";
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(110, 148);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "取消";
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 148);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 9;
            // 
            // FrmGoodsOuterSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(290, 184);
            this.Controls.Add(this.lblTicket);
            this.Controls.Add(this.txtTicket);
            this.Controls.Add(this.lblSaleTime);
            this.Controls.Add(this.txtSaleTime);
            this.Controls.Add(this.lblGoodName);
            this.Controls.Add(this.txtGoodName);
            this.Controls.Add(this.lblAcount);
            this.Controls.Add(this.txtAcount);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGoodsOuterSale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.Text = "商品外卖退货";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGoodsOuterSale_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTicket;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTicket;
        private System.Windows.Forms.Label lblSaleTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSaleTime;
        private System.Windows.Forms.Label lblGoodName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGoodName;
        private System.Windows.Forms.Label lblAcount;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAcount;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
