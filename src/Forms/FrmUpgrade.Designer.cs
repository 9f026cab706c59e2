namespace BelbeTix.Forms
{
    partial class FrmUpgrade
    {
        private System.Windows.Forms.TextBox txtContent;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX buttonX16;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpgrade));
            this.txtContent = new System.Windows.Forms.TextBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.buttonX16 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // txtContent
            // 
            this.txtContent.BackColor = System.Drawing.Color.White;
            this.txtContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtContent.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtContent.Location = new System.Drawing.Point(2, 2);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.ShortcutsEnabled = false;
            this.txtContent.Size = new System.Drawing.Size(304, 225);
            this.txtContent.TabIndex = 2;
            // 
            // labelX1
            // 
            this.labelX1.ForeColor = System.Drawing.Color.Red;
            this.labelX1.Location = new System.Drawing.Point(0, 233);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(304, 23);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "只有储值型会员可以做升级处理";
            // 
            // buttonX16
            // 
            this.buttonX16.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX16.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX16.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX16.Image = ((System.Drawing.Image)(resources.GetObject("buttonX16.Image")));
            this.buttonX16.Location = new System.Drawing.Point(222, 248);
            this.buttonX16.Name = "buttonX16";
            this.buttonX16.Size = new System.Drawing.Size(75, 23);
            this.buttonX16.TabIndex = 4;
            this.buttonX16.Text = "关  闭";
            this.buttonX16.Click += new System.EventHandler(this.buttonX16_Click);
            // 
            // FrmUpgrade
            // 
            this.AcceptButton = this.buttonX16;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonX16;
            this.ClientSize = new System.Drawing.Size(309, 283);
            this.Controls.Add(this.buttonX16);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.txtContent);
            this.Name = "FrmUpgrade";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员升级与过期会员卡检查";
            this.Load += new System.EventHandler(this.FrmUpgrade_Load);
            this.Shown += new System.EventHandler(this.FrmUpgrade_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmUpgrade_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
