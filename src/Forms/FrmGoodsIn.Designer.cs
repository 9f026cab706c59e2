namespace BelbeTix.Forms
{
    partial class FrmGoodsIn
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
            this.lblGoodName = new System.Windows.Forms.Label();
            this.txtGoodName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAcount = new System.Windows.Forms.Label();
            this.txtAcount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblReason = new System.Windows.Forms.Label();
            this.txtReason = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblGoodName
            // 
            this.lblGoodName.Text = "商品名称";
            this.lblGoodName.AutoSize = true;
            this.lblGoodName.Location = new System.Drawing.Point(16, 20);
            this.lblGoodName.Name = "lblGoodName";
            this.lblGoodName.TabIndex = 0;
            // 
            // txtGoodName
            // 
            this.txtGoodName.Border.Class = "TextBoxBorder";
            this.txtGoodName.ReadOnly = true;
            this.txtGoodName.Location = new System.Drawing.Point(90, 16);
            this.txtGoodName.Name = "txtGoodName";
            this.txtGoodName.Size = new System.Drawing.Size(180, 21);
            this.txtGoodName.TabIndex = 1;
            // 
            // lblAcount
            // 
            this.lblAcount.Text = "入库数量";
            this.lblAcount.AutoSize = true;
            this.lblAcount.Location = new System.Drawing.Point(16, 52);
            this.lblAcount.Name = "lblAcount";
            this.lblAcount.TabIndex = 2;
            // 
            // txtAcount
            // 
            this.txtAcount.Border.Class = "TextBoxBorder";
            this.txtAcount.Location = new System.Drawing.Point(90, 48);
            this.txtAcount.Name = "txtAcount";
            this.txtAcount.Size = new System.Drawing.Size(180, 21);
            this.txtAcount.TabIndex = 3;
            // 
            // lblReason
            // 
            this.lblReason.Text = "入库原因";
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(16, 84);
            this.lblReason.Name = "lblReason";
            this.lblReason.TabIndex = 4;
            // 
            // txtReason
            // 
            this.txtReason.Border.Class = "TextBoxBorder";
            this.txtReason.Location = new System.Drawing.Point(90, 80);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(180, 21);
            this.txtReason.TabIndex = 5;
            // 
            // btnOk
            // 
            this.btnOk.Text = "确定";
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(110, 116);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "取消";
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 7;
            // 
            // FrmGoodsIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(290, 152);
            this.Controls.Add(this.lblGoodName);
            this.Controls.Add(this.txtGoodName);
            this.Controls.Add(this.lblAcount);
            this.Controls.Add(this.txtAcount);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.txtReason);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGoodsIn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.Text = "商品入库";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.txtAcount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAcount_KeyPress);
            this.Shown += new System.EventHandler(this.FrmGoodsIn_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGoodsIn_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblGoodName;
        public DevComponents.DotNetBar.Controls.TextBoxX txtGoodName;
        private System.Windows.Forms.Label lblAcount;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAcount;
        private System.Windows.Forms.Label lblReason;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReason;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
