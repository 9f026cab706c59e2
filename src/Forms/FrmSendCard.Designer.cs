namespace BelbeTix.Forms
{
	partial class FrmSendCard
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupPanel8 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.txtCardNo = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.label25 = new System.Windows.Forms.Label();
			this.groupPanel8.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupPanel8
			// 
			this.groupPanel8.BackColor = System.Drawing.Color.Transparent;
			this.groupPanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel8.Controls.Add(this.txtCardNo);
			this.groupPanel8.Controls.Add(this.label2);
			this.groupPanel8.Controls.Add(this.label3);
			this.groupPanel8.Controls.Add(this.textBoxX1);
			this.groupPanel8.Controls.Add(this.label25);
			this.groupPanel8.Location = new System.Drawing.Point(0, 1);
			this.groupPanel8.Name = "groupPanel8";
			this.groupPanel8.Size = new System.Drawing.Size(266, 168);
			this.groupPanel8.Style.BackColor = System.Drawing.Color.Transparent;
			this.groupPanel8.Style.BackColor2 = System.Drawing.Color.FromArgb(213, 227, 243);
			this.groupPanel8.Style.BackColorGradientAngle = 90;
			this.groupPanel8.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel8.Style.BorderBottomWidth = 1;
			this.groupPanel8.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel8.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel8.Style.BorderLeftWidth = 1;
			this.groupPanel8.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel8.Style.BorderRightWidth = 1;
			this.groupPanel8.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel8.Style.BorderTopWidth = 1;
			this.groupPanel8.Style.CornerDiameter = 4;
			this.groupPanel8.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel8.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel8.TabIndex = 75;
			this.groupPanel8.Text = "刷卡或输入卡号后,按Enter键";
			// 
			// txtCardNo
			// 
			this.txtCardNo.BackColor = System.Drawing.Color.White;
			this.txtCardNo.Border.Class = "TextBoxBorder";
			this.txtCardNo.Location = new System.Drawing.Point(91, 76);
			this.txtCardNo.MaxLength = 40;
			this.txtCardNo.Name = "txtCardNo";
			this.txtCardNo.ShortcutsEnabled = false;
			this.txtCardNo.Size = new System.Drawing.Size(128, 21);
			this.txtCardNo.TabIndex = 76;
			this.txtCardNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCardNo_KeyDown);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(15, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 12);
			this.label2.TabIndex = 75;
			this.label2.Text = "请刷卡";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(15, 82);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 74;
			this.label3.Text = "会员卡号";
			// 
			// textBoxX1
			// 
			this.textBoxX1.BackColor = System.Drawing.Color.FromArgb(255, 255, 136);
			this.textBoxX1.Border.Class = "TextBoxBorder";
			this.textBoxX1.Location = new System.Drawing.Point(91, 31);
			this.textBoxX1.MaxLength = 40;
			this.textBoxX1.Name = "textBoxX1";
			this.textBoxX1.PasswordChar = '*';
			this.textBoxX1.ShortcutsEnabled = false;
			this.textBoxX1.Size = new System.Drawing.Size(128, 21);
			this.textBoxX1.TabIndex = 72;
			this.textBoxX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxX1_KeyDown);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.Location = new System.Drawing.Point(15, 20);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(0, 12);
			this.label25.TabIndex = 71;
			// 
			// FrmSendCard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(269, 171);
			this.Controls.Add(this.groupPanel8);
			this.Name = "FrmSendCard";
			this.Text = "会员卡发放";
			this.Load += new System.EventHandler(this.FrmSendCard_Load);
			this.Shown += new System.EventHandler(this.FrmSendCard_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSendCard_FormClosing);
			this.groupPanel8.ResumeLayout(false);
			this.groupPanel8.PerformLayout();
			this.ResumeLayout(false);
		}

		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
		private DevComponents.DotNetBar.Controls.TextBoxX txtCardNo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		public DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
		private System.Windows.Forms.Label label25;
	}
}
