namespace BelbeTix.Forms
{
    partial class FrmMoneyAndScore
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
            this.txtCardNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.dgMoney = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.dgScore = new System.Windows.Forms.DataGridView();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgMoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgScore)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Text = "会员卡号:";
            // 
            // txtCardNo
            // 
            this.txtCardNo.Border.Class = "TextBoxBorder";
            this.txtCardNo.Location = new System.Drawing.Point(75, 10);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(160, 21);
            this.txtCardNo.TabIndex = 0;
            this.txtCardNo.MaxLength = 40;
            this.txtCardNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCardNo_KeyDown);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnQuery.Location = new System.Drawing.Point(245, 9);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查  询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 44);
            this.label2.Name = "label2";
            this.label2.Text = "充值记录";
            // 
            // dgMoney
            // 
            this.dgMoney.AllowUserToAddRows = false;
            this.dgMoney.AllowUserToDeleteRows = false;
            this.dgMoney.BackgroundColor = System.Drawing.Color.White;
            this.dgMoney.ReadOnly = true;
            this.dgMoney.RowHeadersVisible = false;
            this.dgMoney.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMoney.Location = new System.Drawing.Point(8, 60);
            this.dgMoney.Name = "dgMoney";
            this.dgMoney.Size = new System.Drawing.Size(700, 220);
            this.dgMoney.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 288);
            this.label3.Name = "label3";
            this.label3.Text = "积分兑换记录";
            // 
            // dgScore
            // 
            this.dgScore.AllowUserToAddRows = false;
            this.dgScore.AllowUserToDeleteRows = false;
            this.dgScore.BackgroundColor = System.Drawing.Color.White;
            this.dgScore.ReadOnly = true;
            this.dgScore.RowHeadersVisible = false;
            this.dgScore.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgScore.Location = new System.Drawing.Point(8, 304);
            this.dgScore.Name = "dgScore";
            this.dgScore.Size = new System.Drawing.Size(700, 130);
            this.dgScore.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(628, 442);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关  闭";
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmMoneyAndScore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(716, 474);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCardNo);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgMoney);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgScore);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.Load += new System.EventHandler(this.FrmMoneyAndScore_Load);
            this.Name = "FrmMoneyAndScore";
            this.Text = "会员历史记录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMoneyAndScore_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgScore)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCardNo;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgMoney;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgScore;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
