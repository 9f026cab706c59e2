namespace BelbeTix.Forms
{
    partial class FrmShift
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShift));
            this.txtContent = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX15 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX16 = new DevComponents.DotNetBar.ButtonX();
            this.cboxShowGoodsSaleAcount = new System.Windows.Forms.CheckBox();
            this.cboxShowGoodsStorage = new System.Windows.Forms.CheckBox();
            this.cboxShowNewCards = new System.Windows.Forms.CheckBox();
            this.cboxShowCheckoutDetails = new System.Windows.Forms.CheckBox();
            this.cboxShowGoodsOut = new System.Windows.Forms.CheckBox();
            this.cboxShowStoreMoney = new System.Windows.Forms.CheckBox();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtContent
            // 
            this.txtContent.BackColor = System.Drawing.Color.White;
            this.txtContent.Border.BorderBottomWidth = 1;
            this.txtContent.Border.BorderLeftWidth = 1;
            this.txtContent.Border.BorderRightWidth = 1;
            this.txtContent.Border.BorderTopWidth = 1;
            this.txtContent.Border.Class = "TextBoxBorder";
            this.txtContent.Location = new System.Drawing.Point(-1, 0);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtContent.Size = new System.Drawing.Size(289, 397);
            this.txtContent.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.buttonX1);
            this.panelEx1.Controls.Add(this.buttonX15);
            this.panelEx1.Controls.Add(this.buttonX16);
            this.panelEx1.Location = new System.Drawing.Point(-1, 465);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(287, 35);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 21;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.Image = ((System.Drawing.Image)(resources.GetObject("buttonX1.Image")));
            this.buttonX1.Location = new System.Drawing.Point(122, 7);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(64, 23);
            this.buttonX1.TabIndex = 20;
            this.buttonX1.Text = "交 接";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // buttonX15
            // 
            this.buttonX15.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX15.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX15.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX15.Image = ((System.Drawing.Image)(resources.GetObject("buttonX15.Image")));
            this.buttonX15.Location = new System.Drawing.Point(214, 7);
            this.buttonX15.Name = "buttonX15";
            this.buttonX15.Size = new System.Drawing.Size(64, 23);
            this.buttonX15.TabIndex = 19;
            this.buttonX15.Text = "取 消";
            this.buttonX15.Click += new System.EventHandler(this.buttonX15_Click);
            // 
            // buttonX16
            // 
            this.buttonX16.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX16.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX16.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX16.Image = ((System.Drawing.Image)(resources.GetObject("buttonX16.Image")));
            this.buttonX16.Location = new System.Drawing.Point(6, 7);
            this.buttonX16.Name = "buttonX16";
            this.buttonX16.Size = new System.Drawing.Size(85, 23);
            this.buttonX16.TabIndex = 18;
            this.buttonX16.Text = "打  印(&P)";
            this.buttonX16.Click += new System.EventHandler(this.buttonX16_Click);
            // 
            // cboxShowGoodsSaleAcount
            // 
            this.cboxShowGoodsSaleAcount.AutoSize = true;
            this.cboxShowGoodsSaleAcount.Location = new System.Drawing.Point(3, 402);
            this.cboxShowGoodsSaleAcount.Name = "cboxShowGoodsSaleAcount";
            this.cboxShowGoodsSaleAcount.Size = new System.Drawing.Size(108, 16);
            this.cboxShowGoodsSaleAcount.TabIndex = 23;
            this.cboxShowGoodsSaleAcount.Text = "显示商品销售量";
            this.cboxShowGoodsSaleAcount.UseVisualStyleBackColor = true;
            this.cboxShowGoodsSaleAcount.CheckedChanged += new System.EventHandler(this.cbox_CheckedChanged);
            // 
            // cboxShowGoodsStorage
            // 
            this.cboxShowGoodsStorage.AutoSize = true;
            this.cboxShowGoodsStorage.Location = new System.Drawing.Point(150, 401);
            this.cboxShowGoodsStorage.Name = "cboxShowGoodsStorage";
            this.cboxShowGoodsStorage.Size = new System.Drawing.Size(108, 16);
            this.cboxShowGoodsStorage.TabIndex = 24;
            this.cboxShowGoodsStorage.Text = "显示商品库存量";
            this.cboxShowGoodsStorage.UseVisualStyleBackColor = true;
            this.cboxShowGoodsStorage.CheckedChanged += new System.EventHandler(this.cbox_CheckedChanged);
            // 
            // cboxShowNewCards
            // 
            this.cboxShowNewCards.AutoSize = true;
            this.cboxShowNewCards.Location = new System.Drawing.Point(3, 424);
            this.cboxShowNewCards.Name = "cboxShowNewCards";
            this.cboxShowNewCards.Size = new System.Drawing.Size(108, 16);
            this.cboxShowNewCards.TabIndex = 25;
            this.cboxShowNewCards.Text = "显示新发会员卡";
            this.cboxShowNewCards.UseVisualStyleBackColor = true;
            this.cboxShowNewCards.CheckedChanged += new System.EventHandler(this.cbox_CheckedChanged);
            // 
            // cboxShowCheckoutDetails
            // 
            this.cboxShowCheckoutDetails.AutoSize = true;
            this.cboxShowCheckoutDetails.Location = new System.Drawing.Point(150, 424);
            this.cboxShowCheckoutDetails.Name = "cboxShowCheckoutDetails";
            this.cboxShowCheckoutDetails.Size = new System.Drawing.Size(108, 16);
            this.cboxShowCheckoutDetails.TabIndex = 26;
            this.cboxShowCheckoutDetails.Text = "显示流水明细单";
            this.cboxShowCheckoutDetails.UseVisualStyleBackColor = true;
            this.cboxShowCheckoutDetails.CheckedChanged += new System.EventHandler(this.cbox_CheckedChanged);
            // 
            // cboxShowGoodsOut
            // 
            this.cboxShowGoodsOut.AutoSize = true;
            this.cboxShowGoodsOut.Location = new System.Drawing.Point(3, 446);
            this.cboxShowGoodsOut.Name = "cboxShowGoodsOut";
            this.cboxShowGoodsOut.Size = new System.Drawing.Size(132, 16);
            this.cboxShowGoodsOut.TabIndex = 27;
            this.cboxShowGoodsOut.Text = "显示临时外卖明细单";
            this.cboxShowGoodsOut.UseVisualStyleBackColor = true;
            this.cboxShowGoodsOut.CheckedChanged += new System.EventHandler(this.cbox_CheckedChanged);
            // 
            // cboxShowStoreMoney
            // 
            this.cboxShowStoreMoney.AutoSize = true;
            this.cboxShowStoreMoney.Location = new System.Drawing.Point(150, 446);
            this.cboxShowStoreMoney.Name = "cboxShowStoreMoney";
            this.cboxShowStoreMoney.Size = new System.Drawing.Size(132, 16);
            this.cboxShowStoreMoney.TabIndex = 28;
            this.cboxShowStoreMoney.Text = "显示会员储值明细单";
            this.cboxShowStoreMoney.UseVisualStyleBackColor = true;
            this.cboxShowStoreMoney.CheckedChanged += new System.EventHandler(this.cbox_CheckedChanged);
            // 
            // FrmShift
            // 
            this.AcceptButton = this.buttonX16;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonX15;
            this.ClientSize = new System.Drawing.Size(287, 503);
            this.Controls.Add(this.cboxShowStoreMoney);
            this.Controls.Add(this.cboxShowGoodsOut);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.cboxShowCheckoutDetails);
            this.Controls.Add(this.cboxShowNewCards);
            this.Controls.Add(this.cboxShowGoodsStorage);
            this.Controls.Add(this.cboxShowGoodsSaleAcount);
            this.Controls.Add(this.panelEx1);
            this.Name = "FrmShift";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交接班";
            this.Load += new System.EventHandler(this.FrmShift_Load);
            this.Activated += new System.EventHandler(this.FrmShift_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmShift_FormClosing);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX txtContent;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX buttonX15;
        private DevComponents.DotNetBar.ButtonX buttonX16;
        private System.Windows.Forms.CheckBox cboxShowGoodsSaleAcount;
        private System.Windows.Forms.CheckBox cboxShowGoodsStorage;
        private System.Windows.Forms.CheckBox cboxShowNewCards;
        private System.Windows.Forms.CheckBox cboxShowCheckoutDetails;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private System.Windows.Forms.CheckBox cboxShowGoodsOut;
        private System.Windows.Forms.CheckBox cboxShowStoreMoney;
    }
}
