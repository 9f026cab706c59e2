namespace BelbeTix.Forms {
    partial class FrmAddMemberLevel {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            cboxUpgrade = new DevComponents.DotNetBar.Controls.CheckBoxX();
            txtCardType = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            txtUpgradTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            label6 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            txtUpgradeMoney = new DevComponents.DotNetBar.Controls.TextBoxX();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            cbWaiterFare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbHireFare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbGoodFare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            cbDeskFare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            label11 = new System.Windows.Forms.Label();
            txtWaiterRebate = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtGoodRebate = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtHireRebate = new DevComponents.DotNetBar.Controls.TextBoxX();
            txtDeskRebate = new DevComponents.DotNetBar.Controls.TextBoxX();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            panelEx1 = new DevComponents.DotNetBar.PanelEx();
            label13 = new System.Windows.Forms.Label();
            btnCancle = new DevComponents.DotNetBar.ButtonX();
            btnOk = new DevComponents.DotNetBar.ButtonX();
            groupPanel1.SuspendLayout();
            groupPanel4.SuspendLayout();
            groupPanel3.SuspendLayout();
            groupPanel2.SuspendLayout();
            panelEx1.SuspendLayout();
            SuspendLayout();
            // 
            // groupPanel1
            // 
            groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanel1.Controls.Add(cboxUpgrade);
            groupPanel1.Controls.Add(txtCardType);
            groupPanel1.Controls.Add(label3);
            groupPanel1.Controls.Add(groupPanel4);
            groupPanel1.Controls.Add(groupPanel3);
            groupPanel1.Controls.Add(groupPanel2);
            groupPanel1.Controls.Add(label1);
            groupPanel1.Location = new System.Drawing.Point(-1, 0);
            groupPanel1.Name = "groupPanel1";
            groupPanel1.Size = new System.Drawing.Size(426, 308);
            groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            groupPanel1.Style.BackColorGradientAngle = 90;
            groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderBottomWidth = 1;
            groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderLeftWidth = 1;
            groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderRightWidth = 1;
            groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderTopWidth = 1;
            groupPanel1.Style.CornerDiameter = 4;
            groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            groupPanel1.TabIndex = 0;
            groupPanel1.Text = "会员级别";
            // 
            // cboxUpgrade
            // 
            cboxUpgrade.BackColor = System.Drawing.Color.Transparent;
            cboxUpgrade.Location = new System.Drawing.Point(175, 187);
            cboxUpgrade.Name = "cboxUpgrade";
            cboxUpgrade.Size = new System.Drawing.Size(79, 17);
            cboxUpgrade.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            cboxUpgrade.TabIndex = 9;
            cboxUpgrade.Text = "会员升级";
            cboxUpgrade.CheckedChanged += cboxUpgrade_CheckedChanged;
            // 
            // txtCardType
            // 
            txtCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            txtCardType.FormattingEnabled = true;
            txtCardType.Location = new System.Drawing.Point(66, 5);
            txtCardType.MaxLength = 40;
            txtCardType.Name = "txtCardType";
            txtCardType.Size = new System.Drawing.Size(154, 20);
            txtCardType.TabIndex = 0;
            txtCardType.KeyPress += txtCardType_KeyPress;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.ForeColor = System.Drawing.Color.Red;
            label3.Location = new System.Drawing.Point(226, 8);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(167, 12);
            label3.TabIndex = 7;
            label3.Text = "注:可以通过键盘输入会员级别";
            // 
            // groupPanel4
            // 
            groupPanel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanel4.Controls.Add(txtUpgradTime);
            groupPanel4.Controls.Add(label6);
            groupPanel4.Controls.Add(label12);
            groupPanel4.Controls.Add(label2);
            groupPanel4.Controls.Add(txtUpgradeMoney);
            groupPanel4.Controls.Add(label4);
            groupPanel4.Controls.Add(label5);
            groupPanel4.DrawTitleBox = false;
            groupPanel4.Location = new System.Drawing.Point(9, 187);
            groupPanel4.Name = "groupPanel4";
            groupPanel4.Size = new System.Drawing.Size(396, 93);
            groupPanel4.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            groupPanel4.Style.BackColorGradientAngle = 90;
            groupPanel4.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel4.Style.BorderBottomWidth = 1;
            groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel4.Style.BorderLeftWidth = 1;
            groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel4.Style.BorderRightWidth = 1;
            groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel4.Style.BorderTopWidth = 1;
            groupPanel4.Style.CornerDiameter = 4;
            groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            groupPanel4.TabIndex = 4;
            groupPanel4.Text = "aaaaaaa";
            groupPanel4.TitleImagePosition = DevComponents.DotNetBar.eTitleImagePosition.Center;
            // 
            // txtUpgradTime
            // 
            txtUpgradTime.Border.Class = "TextBoxBorder";
            txtUpgradTime.Location = new System.Drawing.Point(98, 29);
            txtUpgradTime.MaxLength = 8;
            txtUpgradTime.Name = "txtUpgradTime";
            txtUpgradTime.ReadOnly = true;
            txtUpgradTime.ShortcutsEnabled = false;
            txtUpgradTime.Size = new System.Drawing.Size(92, 21);
            txtUpgradTime.TabIndex = 10;
            txtUpgradTime.Text = "0.00";
            txtUpgradTime.Validated += txtUpgradTime_Validated;
            txtUpgradTime.KeyPress += textBox_KeyPress;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Location = new System.Drawing.Point(192, 34);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(119, 12);
            label6.TabIndex = 16;
            label6.Text = "小时后,升级到此级别";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = System.Drawing.Color.Transparent;
            label12.Location = new System.Drawing.Point(5, 34);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(89, 12);
            label12.TabIndex = 15;
            label12.Text = "当消费时间达到";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.ForeColor = System.Drawing.Color.Red;
            label2.Location = new System.Drawing.Point(5, 53);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(317, 12);
            label2.TabIndex = 14;
            label2.Text = "注：0表示不启用升级功能,两种升级方法请只使用其中一种";
            // 
            // txtUpgradeMoney
            // 
            txtUpgradeMoney.Border.Class = "TextBoxBorder";
            txtUpgradeMoney.Location = new System.Drawing.Point(98, 2);
            txtUpgradeMoney.MaxLength = 8;
            txtUpgradeMoney.Name = "txtUpgradeMoney";
            txtUpgradeMoney.ReadOnly = true;
            txtUpgradeMoney.ShortcutsEnabled = false;
            txtUpgradeMoney.Size = new System.Drawing.Size(92, 21);
            txtUpgradeMoney.TabIndex = 9;
            txtUpgradeMoney.Text = "0.00";
            txtUpgradeMoney.TextChanged += txtUpgradeMoney_TextChanged;
            txtUpgradeMoney.Validated += txtUpgradeMoney_Validated;
            txtUpgradeMoney.KeyPress += textBox_KeyPress;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Location = new System.Drawing.Point(192, 7);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(113, 12);
            label4.TabIndex = 5;
            label4.Text = "元后，升级到此级别";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Location = new System.Drawing.Point(5, 7);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(89, 12);
            label5.TabIndex = 4;
            label5.Text = "当消费金额达到";
            // 
            // groupPanel3
            // 
            groupPanel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanel3.Controls.Add(cbWaiterFare);
            groupPanel3.Controls.Add(cbHireFare);
            groupPanel3.Controls.Add(cbGoodFare);
            groupPanel3.Controls.Add(cbDeskFare);
            groupPanel3.DrawTitleBox = false;
            groupPanel3.Location = new System.Drawing.Point(9, 125);
            groupPanel3.Name = "groupPanel3";
            groupPanel3.Size = new System.Drawing.Size(396, 58);
            groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            groupPanel3.Style.BackColorGradientAngle = 90;
            groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel3.Style.BorderBottomWidth = 1;
            groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel3.Style.BorderLeftWidth = 1;
            groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel3.Style.BorderRightWidth = 1;
            groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel3.Style.BorderTopWidth = 1;
            groupPanel3.Style.CornerDiameter = 4;
            groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            groupPanel3.TabIndex = 3;
            groupPanel3.Text = "卡内扣除";
            groupPanel3.TitleImagePosition = DevComponents.DotNetBar.eTitleImagePosition.Center;
            // 
            // cbWaiterFare
            // 
            cbWaiterFare.BackColor = System.Drawing.Color.Transparent;
            cbWaiterFare.Location = new System.Drawing.Point(294, 3);
            cbWaiterFare.Name = "cbWaiterFare";
            cbWaiterFare.Size = new System.Drawing.Size(75, 23);
            cbWaiterFare.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            cbWaiterFare.TabIndex = 8;
            cbWaiterFare.Text = "陪打费";
            cbWaiterFare.CheckedChanged += cbWaiterFare_CheckedChanged;
            // 
            // cbHireFare
            // 
            cbHireFare.BackColor = System.Drawing.Color.Transparent;
            cbHireFare.Location = new System.Drawing.Point(194, 3);
            cbHireFare.Name = "cbHireFare";
            cbHireFare.Size = new System.Drawing.Size(75, 23);
            cbHireFare.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            cbHireFare.TabIndex = 7;
            cbHireFare.Text = "出租费";
            cbHireFare.CheckedChanged += cbHireFare_CheckedChanged;
            // 
            // cbGoodFare
            // 
            cbGoodFare.BackColor = System.Drawing.Color.Transparent;
            cbGoodFare.Location = new System.Drawing.Point(98, 3);
            cbGoodFare.Name = "cbGoodFare";
            cbGoodFare.Size = new System.Drawing.Size(75, 23);
            cbGoodFare.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            cbGoodFare.TabIndex = 6;
            cbGoodFare.Text = "商品费";
            cbGoodFare.CheckedChanged += cbGoodFare_CheckedChanged;
            // 
            // cbDeskFare
            // 
            cbDeskFare.BackColor = System.Drawing.Color.Transparent;
            cbDeskFare.Checked = true;
            cbDeskFare.CheckState = System.Windows.Forms.CheckState.Checked;
            cbDeskFare.CheckValue = "Y";
            cbDeskFare.Location = new System.Drawing.Point(7, 3);
            cbDeskFare.Name = "cbDeskFare";
            cbDeskFare.Size = new System.Drawing.Size(75, 23);
            cbDeskFare.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            cbDeskFare.TabIndex = 5;
            cbDeskFare.Text = "桌台费";
            cbDeskFare.CheckedChanged += cbDeskFare_CheckedChanged;
            // 
            // groupPanel2
            // 
            groupPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanel2.Controls.Add(label11);
            groupPanel2.Controls.Add(txtWaiterRebate);
            groupPanel2.Controls.Add(txtGoodRebate);
            groupPanel2.Controls.Add(txtHireRebate);
            groupPanel2.Controls.Add(txtDeskRebate);
            groupPanel2.Controls.Add(label10);
            groupPanel2.Controls.Add(label9);
            groupPanel2.Controls.Add(label8);
            groupPanel2.Controls.Add(label7);
            groupPanel2.DrawTitleBox = false;
            groupPanel2.Location = new System.Drawing.Point(9, 27);
            groupPanel2.Name = "groupPanel2";
            groupPanel2.Size = new System.Drawing.Size(396, 92);
            groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            groupPanel2.Style.BackColorGradientAngle = 90;
            groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel2.Style.BorderBottomWidth = 1;
            groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel2.Style.BorderLeftWidth = 1;
            groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel2.Style.BorderRightWidth = 1;
            groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel2.Style.BorderTopWidth = 1;
            groupPanel2.Style.CornerDiameter = 4;
            groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            groupPanel2.TabIndex = 2;
            groupPanel2.Text = "折扣率";
            groupPanel2.TitleImagePosition = DevComponents.DotNetBar.eTitleImagePosition.Center;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = System.Drawing.Color.Transparent;
            label11.ForeColor = System.Drawing.Color.Red;
            label11.Location = new System.Drawing.Point(5, 52);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(281, 12);
            label11.TabIndex = 13;
            label11.Text = "注：1.00表示不打折;0.90表示打九折;0.00表示免费";
            // 
            // txtWaiterRebate
            // 
            txtWaiterRebate.Border.Class = "TextBoxBorder";
            txtWaiterRebate.Location = new System.Drawing.Point(292, 28);
            txtWaiterRebate.MaxLength = 8;
            txtWaiterRebate.Name = "txtWaiterRebate";
            txtWaiterRebate.ShortcutsEnabled = false;
            txtWaiterRebate.Size = new System.Drawing.Size(92, 21);
            txtWaiterRebate.TabIndex = 4;
            txtWaiterRebate.Text = "1.00";
            txtWaiterRebate.Validated += txtWaiterRebate_Validated;
            txtWaiterRebate.KeyPress += textBox_KeyPress;
            // 
            // txtGoodRebate
            // 
            txtGoodRebate.Border.Class = "TextBoxBorder";
            txtGoodRebate.Location = new System.Drawing.Point(292, 1);
            txtGoodRebate.MaxLength = 8;
            txtGoodRebate.Name = "txtGoodRebate";
            txtGoodRebate.ShortcutsEnabled = false;
            txtGoodRebate.Size = new System.Drawing.Size(92, 21);
            txtGoodRebate.TabIndex = 2;
            txtGoodRebate.Text = "1.00";
            txtGoodRebate.Validated += txtGoodRebate_Validated;
            txtGoodRebate.KeyPress += textBox_KeyPress;
            // 
            // txtHireRebate
            // 
            txtHireRebate.Border.Class = "TextBoxBorder";
            txtHireRebate.Location = new System.Drawing.Point(95, 28);
            txtHireRebate.MaxLength = 8;
            txtHireRebate.Name = "txtHireRebate";
            txtHireRebate.ShortcutsEnabled = false;
            txtHireRebate.Size = new System.Drawing.Size(92, 21);
            txtHireRebate.TabIndex = 3;
            txtHireRebate.Text = "1.00";
            txtHireRebate.Validated += txtHireRebate_Validated;
            txtHireRebate.KeyPress += textBox_KeyPress;
            // 
            // txtDeskRebate
            // 
            txtDeskRebate.Border.Class = "TextBoxBorder";
            txtDeskRebate.Location = new System.Drawing.Point(95, 1);
            txtDeskRebate.MaxLength = 8;
            txtDeskRebate.Name = "txtDeskRebate";
            txtDeskRebate.ShortcutsEnabled = false;
            txtDeskRebate.Size = new System.Drawing.Size(92, 21);
            txtDeskRebate.TabIndex = 1;
            txtDeskRebate.Text = "1.00";
            txtDeskRebate.Validated += txtDeskRebate_Validated;
            txtDeskRebate.KeyPress += textBox_KeyPress;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = System.Drawing.Color.Transparent;
            label10.Location = new System.Drawing.Point(209, 32);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(77, 12);
            label10.TabIndex = 8;
            label10.Text = "陪打费折扣率";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.Location = new System.Drawing.Point(5, 32);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(77, 12);
            label9.TabIndex = 7;
            label9.Text = "出租费折扣率";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.Location = new System.Drawing.Point(209, 3);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(77, 12);
            label8.TabIndex = 6;
            label8.Text = "商品费折扣率";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.Location = new System.Drawing.Point(5, 3);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(77, 12);
            label7.TabIndex = 5;
            label7.Text = "桌台费折扣率";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(7, 8);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 12);
            label1.TabIndex = 0;
            label1.Text = "会员级别";
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            panelEx1.Controls.Add(label13);
            panelEx1.Controls.Add(btnCancle);
            panelEx1.Controls.Add(btnOk);
            panelEx1.Location = new System.Drawing.Point(-1, 313);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new System.Drawing.Size(426, 35);
            panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 2;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.ForeColor = System.Drawing.Color.Red;
            label13.Location = new System.Drawing.Point(20, 11);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(173, 12);
            label13.TabIndex = 15;
            label13.Text = "该设置只针对储值型会员卡有效";
            // 
            // btnCancle
            // 
            btnCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnCancle.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancle.Location = new System.Drawing.Point(334, 6);
            btnCancle.Name = "btnCancle";
            btnCancle.Size = new System.Drawing.Size(74, 23);
            btnCancle.TabIndex = 12;
            btnCancle.Text = "取  消";
            btnCancle.Click += btnCancle_Click;
            // 
            // btnOk
            // 
            btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnOk.Location = new System.Drawing.Point(243, 6);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(74, 23);
            btnOk.TabIndex = 11;
            btnOk.Text = "确  定";
            btnOk.Click += btnOk_Click;
            // 
            // FrmAddMemberLevel
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancle;
            ClientSize = new System.Drawing.Size(425, 349);
            Controls.Add(panelEx1);
            Controls.Add(groupPanel1);
            Name = "FrmAddMemberLevel";
            Load += FrmAddMemberLevel_Load;
            Shown += FrmAddMemberLevel_Shown;
            FormClosing += FrmAddMemberLevel_FormClosing;
            groupPanel1.ResumeLayout(false);
            groupPanel1.PerformLayout();
            groupPanel4.ResumeLayout(false);
            groupPanel4.PerformLayout();
            groupPanel3.ResumeLayout(false);
            groupPanel2.ResumeLayout(false);
            groupPanel2.PerformLayout();
            panelEx1.ResumeLayout(false);
            panelEx1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbWaiterFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbHireFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbGoodFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDeskFare;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private System.Windows.Forms.Label label11;
        private DevComponents.DotNetBar.Controls.TextBoxX txtWaiterRebate;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGoodRebate;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHireRebate;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDeskRebate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnCancle;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUpgradeMoney;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox txtCardType;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUpgradTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxUpgrade;
    }
}
