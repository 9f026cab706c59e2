using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmMainSetting : FrmBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the twelve setting tabs. Each tab's Text is what tabControl1_SelectedTabChanged
        /// switches on, and each TabItem's Name is what getInstance(tag) looks for.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new Font("宋体", 9F, FontStyle.Bold);
            this.tabControl1.Style = eTabStripStyle.Office2007Document;
            this.tabControl1.TabLayoutType = eTabLayoutType.MultilineWithNavigationBox;
            this.tabControl1.BackColor = Color.FromArgb(194, 217, 247);
            this.tabControlPanel1 = Tab(this.tabControl1, this.tabItem1 = new TabItem(this.components), "tabItem1", "常规设置");
            this.tabControlPanel2 = Tab(this.tabControl1, this.tabItem2 = new TabItem(this.components), "tabItem2", "操作权限");
            this.tabControlPanel3 = Tab(this.tabControl1, this.tabItem3 = new TabItem(this.components), "tabItem3", "灯光控制器");
            this.tabControlPanel4 = Tab(this.tabControl1, this.tabItem4 = new TabItem(this.components), "tabItem4", "积分管理");
            this.tabControlPanel5 = Tab(this.tabControl1, this.tabItem5 = new TabItem(this.components), "tabItem5", "包场结算");
            this.tabControlPanel6 = Tab(this.tabControl1, this.tabItem6 = new TabItem(this.components), "tabItem6", "结账收费");
            this.tabControlPanel7 = Tab(this.tabControl1, this.tabItem7 = new TabItem(this.components), "tabItem7", "临时打折");
            this.tabControlPanel8 = Tab(this.tabControl1, this.tabItem8 = new TabItem(this.components), "tabItem8", "其它结算");
            this.tabControlPanel9 = Tab(this.tabControl1, this.tabItem9 = new TabItem(this.components), "tabItem9", "打印参数");
            this.tabControlPanel10 = Tab(this.tabControl1, this.tabItem10 = new TabItem(this.components), "tabItem10", "出示会员卡");
            this.tabControlPanel12 = Tab(this.tabControl1, this.tabItem12 = new TabItem(this.components), "tabItem12", "提醒设置");
            this.tabControlPanel14 = Tab(this.tabControl1, this.tabItem14 = new TabItem(this.components), "tabItem14", "数据备份");

            // 常规设置
            Control p = this.tabControlPanel1;
            Put(p, this.groupBox3 = new GroupBox(), "groupBox3", "基本信息", 20, 15, 580, 230);
            Put(this.groupBox3, this.label7 = new Label(), "label7", "店  名", 30, 33, 80, 18);
            Put(this.groupBox3, this.textBoxX5 = new TextBoxX(), "textBoxX5", "", 120, 30, 300, 21);
            Put(this.groupBox3, this.label8 = new Label(), "label8", "地  址", 30, 68, 80, 18);
            Put(this.groupBox3, this.textBoxX6 = new TextBoxX(), "textBoxX6", "", 120, 65, 300, 21);
            Put(this.groupBox3, this.label9 = new Label(), "label9", "电  话", 30, 103, 80, 18);
            Put(this.groupBox3, this.textBoxX7 = new TextBoxX(), "textBoxX7", "", 120, 100, 300, 21);
            Put(this.groupBox3, this.label10 = new Label(), "label10", "营业开始时间", 30, 138, 85, 18);
            Put(this.groupBox3, this.comboBox1 = new ComboBox(), "comboBox1", "", 120, 135, 60, 21);
            Put(this.groupBox3, this.label11 = new Label(), "label11", "点", 185, 138, 30, 18);
            Put(this.groupBox3, this.label21 = new Label(), "label21", "网点名称", 30, 173, 80, 18);
            Put(this.groupBox3, this.textBoxX8 = new TextBoxX(), "textBoxX8", "", 120, 170, 300, 21);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int h = 0; h < 24; h++)
                this.comboBox1.Items.Add(h.ToString());
            this.textBoxX5.KeyPress += new KeyPressEventHandler(this.textBoxX5_KeyPress);
            this.textBoxX8.KeyPress += new KeyPressEventHandler(this.textBoxX8_KeyPress);
            Bar(p, this.panelEx8 = new PanelEx(), "panelEx8", this.buttonX16 = new ButtonX(), "buttonX16", "确定", this.buttonX15 = new ButtonX(), "buttonX15", "关闭");
            this.buttonX16.Click += new EventHandler(this.buttonX16_Click);
            this.buttonX15.Click += new EventHandler(this.buttonX15_Click);

            // 操作权限: tvPermissions asks for the manager password, tvDianzhang for the 店长 one.
            p = this.tabControlPanel2;
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControl2.Dock = DockStyle.Fill;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Style = eTabStripStyle.Office2007Document;
            this.tabControlPanel11 = Tab(this.tabControl2, this.tabItem11 = new TabItem(this.components), "tabItem11", "管理密码权限");
            this.tabControlPanel13 = Tab(this.tabControl2, this.tabItem13 = new TabItem(this.components), "tabItem13", "店长密码权限");
            p.Controls.Add(this.tabControl2);
            Bar(p, this.panelEx7 = new PanelEx(), "panelEx7", this.buttonX14 = new ButtonX(), "buttonX14", "确定", this.buttonX13 = new ButtonX(), "buttonX13", "关闭");
            this.buttonX14.Click += new EventHandler(this.buttonX14_Click);
            this.buttonX13.Click += new EventHandler(this.buttonX13_Click);
            p = this.tabControlPanel11;
            Put(p, this.tvPermissions = PermissionTree(), "tvPermissions", "", 10, 10, 330, 300);
            Put(p, this.label12 = new Label(), "label12", "勾选的操作须输入管理密码", 360, 10, 220, 18);
            Put(p, this.buttonX8 = new ButtonX(), "buttonX8", "默认", 360, 40, 90, 25);
            Put(p, this.buttonX9 = new ButtonX(), "buttonX9", "全选", 360, 75, 90, 25);
            Put(p, this.buttonX21 = new ButtonX(), "buttonX21", "全不选", 360, 110, 90, 25);
            Put(p, this.labelX8 = new LabelX(), "labelX8", "管理密码", 360, 160, 90, 20);
            Put(p, this.txtManagePwd = new TextBoxX(), "txtManagePwd", "", 360, 185, 150, 21);
            Put(p, this.btnModifyManagerPwd = new ButtonX(), "btnModifyManagerPwd", "修改管理密码", 360, 220, 120, 25);
            Put(p, this.label13 = new Label(), "label13", "双击节点展开", 360, 260, 200, 18);
            this.txtManagePwd.ReadOnly = true;
            this.txtManagePwd.PasswordChar = '*';
            this.buttonX8.Click += new EventHandler(this.buttonX8_Click);
            this.buttonX9.Click += new EventHandler(this.buttonX9_Click);
            this.buttonX21.Click += new EventHandler(this.buttonX21_Click);
            this.btnModifyManagerPwd.Click += new EventHandler(this.btnModifyManagerPwd_Click);
            this.tvPermissions.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvPermissions_NodeMouseDoubleClick);
            p = this.tabControlPanel13;
            Put(p, this.tvDianzhang = PermissionTree(), "tvDianzhang", "", 10, 10, 330, 300);
            Put(p, this.label14 = new Label(), "label14", "勾选的操作须输入店长密码", 360, 10, 220, 18);
            Put(p, this.buttonX26 = new ButtonX(), "buttonX26", "默认", 360, 40, 90, 25);
            Put(p, this.buttonX31 = new ButtonX(), "buttonX31", "全选", 360, 75, 90, 25);
            Put(p, this.buttonX32 = new ButtonX(), "buttonX32", "全不选", 360, 110, 90, 25);
            Put(p, this.label15 = new Label(), "label15", "店长密码", 360, 160, 90, 20);
            Put(p, this.txtDianzhangPwd = new TextBoxX(), "txtDianzhangPwd", "", 360, 185, 150, 21);
            Put(p, this.txtModifyDianzhangPwd = new ButtonX(), "txtModifyDianzhangPwd", "修改店长密码", 360, 220, 120, 25);
            this.txtDianzhangPwd.ReadOnly = true;
            this.txtDianzhangPwd.PasswordChar = '*';
            this.buttonX26.Click += new EventHandler(this.buttonX26_Click_1);
            this.buttonX31.Click += new EventHandler(this.buttonX31_Click);
            this.buttonX32.Click += new EventHandler(this.buttonX32_Click);
            this.txtModifyDianzhangPwd.Click += new EventHandler(this.txtModifyDianzhangPwd_Click);
            this.tvDianzhang.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvDianzhang_NodeMouseDoubleClick);

            // 灯光控制器
            p = this.tabControlPanel3;
            Put(p, this.labelX20 = new LabelX(), "labelX20", "灯控器串口", 40, 40, 90, 20);
            Put(p, this.comboBoxEx5 = new ComboBoxEx(), "comboBoxEx5", "", 140, 38, 160, 21);
            Bar(p, this.panelEx1 = new PanelEx(), "panelEx1", this.buttonX12 = new ButtonX(), "buttonX12", "确定", this.buttonX2 = new ButtonX(), "buttonX2", "关闭");
            this.buttonX12.Click += new EventHandler(this.buttonX12_Click);
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);

            // 积分管理
            p = this.tabControlPanel4;
            Put(p, this.labelX7 = new LabelX(), "labelX7", "会员积分规则", 20, 10, 200, 20);
            Put(p, this.groupPanel1 = new GroupPanel(), "groupPanel1", "储值积分", 20, 40, 280, 100);
            Put(this.groupPanel1, this.labelX1 = new LabelX(), "labelX1", "每储值", 10, 25, 50, 20);
            Put(this.groupPanel1, this.textBoxX1 = new TextBoxX(), "textBoxX1", "", 60, 23, 60, 21);
            Put(this.groupPanel1, this.labelX2 = new LabelX(), "labelX2", "元，积", 125, 25, 45, 20);
            Put(this.groupPanel1, this.textBoxX2 = new TextBoxX(), "textBoxX2", "", 170, 23, 60, 21);
            Put(this.groupPanel1, this.labelX3 = new LabelX(), "labelX3", "分", 235, 25, 30, 20);
            Put(p, this.groupPanel2 = new GroupPanel(), "groupPanel2", "消费积分", 320, 40, 280, 100);
            Put(this.groupPanel2, this.labelX4 = new LabelX(), "labelX4", "每消费", 10, 25, 50, 20);
            Put(this.groupPanel2, this.textBoxX3 = new TextBoxX(), "textBoxX3", "", 60, 23, 60, 21);
            Put(this.groupPanel2, this.labelX5 = new LabelX(), "labelX5", "元，积", 125, 25, 45, 20);
            Put(this.groupPanel2, this.textBoxX4 = new TextBoxX(), "textBoxX4", "", 170, 23, 60, 21);
            Put(this.groupPanel2, this.labelX6 = new LabelX(), "labelX6", "分", 235, 25, 30, 20);
            Put(p, this.labelX22 = new LabelX(), "labelX22", "计入消费积分的费用:", 20, 160, 200, 20);
            Put(p, this.cboxDeskFare = new CheckBoxX(), "cboxDeskFare", "桌台费", 20, 185, 90, 20);
            Put(p, this.cboxGoodFare = new CheckBoxX(), "cboxGoodFare", "商品费", 120, 185, 90, 20);
            Put(p, this.cboxHireFare = new CheckBoxX(), "cboxHireFare", "出租费", 220, 185, 90, 20);
            Put(p, this.cboxWaiterFare = new CheckBoxX(), "cboxWaiterFare", "陪打费", 320, 185, 90, 20);
            Put(p, this.cboxCombineFare = new CheckBoxX(), "cboxCombineFare", "并单费", 420, 185, 90, 20);
            foreach (TextBoxX t in new TextBoxX[] { this.textBoxX1, this.textBoxX2, this.textBoxX3, this.textBoxX4 })
                t.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.textBoxX1.Validated += new EventHandler(this.textBoxX1_Validated);
            this.textBoxX2.Validated += new EventHandler(this.textBoxX2_Validated);
            this.textBoxX3.Validated += new EventHandler(this.textBoxX3_Validated);
            this.textBoxX4.Validated += new EventHandler(this.textBoxX4_Validated);
            Bar(p, this.panelEx6 = new PanelEx(), "panelEx6", this.buttonX5 = new ButtonX(), "buttonX5", "确定", this.buttonX4 = new ButtonX(), "buttonX4", "关闭");
            this.buttonX5.Click += new EventHandler(this.buttonX5_Click_1);
            this.buttonX4.Click += new EventHandler(this.buttonX4_Click);

            // 包场结算: Column4/Column5 are read by Name.
            p = this.tabControlPanel5;
            Put(p, this.dgScene = Grid(
                Col(this.Column4 = new DataGridViewTextBoxColumn(), "Column4", "Scene_name", "场次名称"),
                Col(this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn(), "dataGridViewTextBoxColumn3", "Time_long", "时长(小时)"),
                Col(this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn(), "dataGridViewTextBoxColumn5", "Price", "价格"),
                Col(this.Column5 = new DataGridViewTextBoxColumn(), "Column5", "descripte", "桌台类型")), "dgScene", "", 10, 10, 480, 300);
            Put(p, this.buttonX24 = new ButtonX(), "buttonX24", "添加", 510, 10, 80, 25);
            Put(p, this.buttonX23 = new ButtonX(), "buttonX23", "修改", 510, 45, 80, 25);
            Put(p, this.buttonX22 = new ButtonX(), "buttonX22", "删除", 510, 80, 80, 25);
            Put(p, this.label19 = new Label(), "label19", "包场按场次的时长和价格结账", 10, 318, 400, 18);
            this.dgScene.DoubleClick += new EventHandler(this.dgScene_DoubleClick);
            this.buttonX24.Click += new EventHandler(this.buttonX24_Click);
            this.buttonX23.Click += new EventHandler(this.buttonX23_Click);
            this.buttonX22.Click += new EventHandler(this.buttonX22_Click);
            Bar(p, this.panelEx5 = new PanelEx(), "panelEx5", null, null, null, this.buttonX25 = new ButtonX(), "buttonX25", "关闭");
            this.buttonX25.Click += new EventHandler(this.buttonX25_Click);

            // 结账收费: comboBoxEx1's item index picks comboBoxEx2's list.
            p = this.tabControlPanel6;
            Put(p, this.label1 = new Label(), "label1", "抹零单位", 40, 33, 80, 18);
            Put(p, this.comboBoxEx1 = new ComboBoxEx(), "comboBoxEx1", "", 130, 30, 90, 21);
            Put(p, this.label2 = new Label(), "label2", "元", 225, 33, 30, 18);
            Put(p, this.label3 = new Label(), "label3", "忽略金额", 40, 68, 80, 18);
            Put(p, this.comboBoxEx2 = new ComboBoxEx(), "comboBoxEx2", "", 130, 65, 90, 21);
            Put(p, this.label4 = new Label(), "label4", "元及以下不收", 225, 68, 120, 18);
            Put(p, this.label5 = new Label(), "label5", "例: 单位1元、忽略0.5元时 12.5元收12元, 12.6元收13元", 40, 100, 500, 18);
            Put(p, this.label6 = new Label(), "label6", "结账选项", 40, 135, 80, 18);
            Put(p, this.checkBoxX1 = new CheckBoxX(), "checkBoxX1", "语音报应收金额", 130, 132, 200, 20);
            Put(p, this.checkBoxX4 = new CheckBoxX(), "checkBoxX4", "语音报实收金额", 130, 160, 200, 20);
            Put(p, this.checkBoxX3 = new CheckBoxX(), "checkBoxX3", "会员卡内扣除", 130, 188, 200, 20);
            Put(p, this.checkBoxX2 = new CheckBoxX(), "checkBoxX2", "小票合并打折", 130, 216, 200, 20);
            Put(p, this.labelX17 = new LabelX(), "labelX17", "抹零单位为0时不抹零", 350, 33, 220, 20);
            Put(p, this.labelX18 = new LabelX(), "labelX18", "设置后新结账窗口生效", 350, 68, 220, 20);
            this.comboBoxEx1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEx1.Items.AddRange(new object[] { this.comboItem1 = Item("10"), this.comboItem2 = Item("5"), this.comboItem3 = Item("1"), this.comboItem4 = Item("0.5"), this.comboItem5 = Item("0") });
            this.comboBoxEx2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEx2.Items.AddRange(new object[] { this.comboItem6 = Item("9"), this.comboItem7 = Item("8"), this.comboItem8 = Item("7"), this.comboItem9 = Item("6"), this.comboItem10 = Item("5"),
                this.comboItem11 = Item("4"), this.comboItem12 = Item("3"), this.comboItem13 = Item("2"), this.comboItem14 = Item("1"), this.comboItem15 = Item("0") });
            this.comboBoxEx1.SelectedIndexChanged += new EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            Bar(p, this.panelEx4 = new PanelEx(), "panelEx4", this.buttonX7 = new ButtonX(), "buttonX7", "确定", this.buttonX6 = new ButtonX(), "buttonX6", "关闭");
            this.buttonX7.Click += new EventHandler(this.buttonX7_Click);
            this.buttonX6.Click += new EventHandler(this.buttonX6_Click);

            // 临时打折: Cells[0] is the name.
            p = this.tabControlPanel7;
            Put(p, this.dgTempRebate = Grid(
                Col(this.Column1 = new DataGridViewTextBoxColumn(), "Column1", "Descrip", "名称"),
                Col(this.Column3 = new DataGridViewTextBoxColumn(), "Column3", "Rate", "折扣率"),
                Col(this.Column6 = new DataGridViewTextBoxColumn(), "Column6", "rebate_desk_fare", "桌台费"),
                Col(this.Column7 = new DataGridViewTextBoxColumn(), "Column7", "rebate_good_fare", "商品费"),
                Col(this.Column8 = new DataGridViewTextBoxColumn(), "Column8", "rebate_hire_fare", "出租费"),
                Col(this.Column9 = new DataGridViewTextBoxColumn(), "Column9", "rebate_waiter_fare", "陪打费")), "dgTempRebate", "", 10, 10, 480, 290);
            Put(p, this.buttonX10 = new ButtonX(), "buttonX10", "添加", 510, 10, 80, 25);
            Put(p, this.buttonX11 = new ButtonX(), "buttonX11", "修改", 510, 45, 80, 25);
            Put(p, this.buttonX17 = new ButtonX(), "buttonX17", "删除", 510, 80, 80, 25);
            Put(p, this.chkTempRebateCombineFare = new CheckBoxX(), "chkTempRebateCombineFare", "并单费也打折", 10, 310, 150, 20);
            Put(p, this.cboxTempRebateOddment = new CheckBoxX(), "cboxTempRebateOddment", "打折后抹零", 180, 310, 150, 20);
            this.dgTempRebate.DoubleClick += new EventHandler(this.dgTempRebate_DoubleClick);
            this.buttonX10.Click += new EventHandler(this.buttonX10_Click);
            this.buttonX11.Click += new EventHandler(this.buttonX11_Click);
            this.buttonX17.Click += new EventHandler(this.buttonX17_Click);
            this.chkTempRebateCombineFare.CheckedChanged += new EventHandler(this.chkTempRebateCombineFare_CheckedChanged);
            this.cboxTempRebateOddment.CheckedChanged += new EventHandler(this.cboxTempRebateOddment_CheckedChanged);
            Bar(p, this.panelEx3 = new PanelEx(), "panelEx3", null, null, null, this.btnCancle = new ButtonX(), "btnCancle", "关闭");
            this.btnCancle.Click += new EventHandler(this.btnCancle_Click);

            // 其它结算: Cells[0] is the name.
            p = this.tabControlPanel8;
            Put(p, this.dgOtherRebate = Grid(
                Col(this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn(), "dataGridViewTextBoxColumn1", "Descrip", "名称"),
                Col(this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn(), "dataGridViewTextBoxColumn2", "Allow_modify_cash", "允许修改实收")), "dgOtherRebate", "", 10, 10, 480, 290);
            Put(p, this.buttonX20 = new ButtonX(), "buttonX20", "添加", 510, 10, 80, 25);
            Put(p, this.buttonX19 = new ButtonX(), "buttonX19", "修改", 510, 45, 80, 25);
            Put(p, this.buttonX18 = new ButtonX(), "buttonX18", "删除", 510, 80, 80, 25);
            Put(p, this.label17 = new Label(), "label17", "其它结算方式(如团购券、签单)在结账时选用", 10, 310, 400, 18);
            this.dgOtherRebate.DoubleClick += new EventHandler(this.dgOtherRebate_DoubleClick);
            this.buttonX20.Click += new EventHandler(this.buttonX20_Click);
            this.buttonX19.Click += new EventHandler(this.buttonX19_Click);
            this.buttonX18.Click += new EventHandler(this.buttonX18_Click);
            Bar(p, this.panelEx2 = new PanelEx(), "panelEx2", null, null, null, this.buttonX1 = new ButtonX(), "buttonX1", "关闭");
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);

            // 打印参数
            p = this.tabControlPanel9;
            Put(p, this.groupPanel3 = new GroupPanel(), "groupPanel3", "报表打印机", 15, 8, 590, 60);
            Put(this.groupPanel3, this.labelX12 = new LabelX(), "labelX12", "打印机", 10, 22, 60, 20);
            Put(this.groupPanel3, this.txtReportPrinterSet = new TextBox(), "txtReportPrinterSet", "", 80, 20, 300, 21);
            Put(this.groupPanel3, this.btnSelReportPrinter = new ButtonX(), "btnSelReportPrinter", "选择...", 390, 19, 80, 23);
            Put(p, this.groupPanel4 = new GroupPanel(), "groupPanel4", "小票打印机", 15, 75, 590, 135);
            Put(this.groupPanel4, this.labelX10 = new LabelX(), "labelX10", "打印机", 10, 22, 60, 20);
            Put(this.groupPanel4, this.txtTicketPrinterSet = new TextBox(), "txtTicketPrinterSet", "", 80, 20, 300, 21);
            Put(this.groupPanel4, this.btnSelTicketPrinterSet = new ButtonX(), "btnSelTicketPrinterSet", "选择...", 390, 19, 80, 23);
            Put(this.groupPanel4, this.labelX11 = new LabelX(), "labelX11", "字体", 10, 52, 60, 20);
            Put(this.groupPanel4, this.txtFont = new TextBox(), "txtFont", "", 80, 50, 300, 21);
            Put(this.groupPanel4, this.btnFont = new ButtonX(), "btnFont", "字体...", 390, 49, 80, 23);
            Put(this.groupPanel4, this.labelX13 = new LabelX(), "labelX13", "上边距", 10, 82, 60, 20);
            Put(this.groupPanel4, this.txtTopMargin = new TextBox(), "txtTopMargin", "", 80, 80, 60, 21);
            Put(this.groupPanel4, this.labelX14 = new LabelX(), "labelX14", "下边距", 160, 82, 60, 20);
            Put(this.groupPanel4, this.txtButtomMargin = new TextBox(), "txtButtomMargin", "", 220, 80, 60, 21);
            Put(this.groupPanel4, this.labelX15 = new LabelX(), "labelX15", "(像素)", 290, 82, 60, 20);
            Put(this.groupPanel4, this.cboxIsPrint = new CheckBoxX(), "cboxIsPrint", "结账时打印小票", 390, 80, 150, 20);
            Put(this.groupPanel4, this.labelX16 = new LabelX(), "labelX16", "字体格式: 名称,大小[,样式]", 10, 108, 300, 20);
            Put(p, this.groupPanel11 = new GroupPanel(), "groupPanel11", "小票附言", 15, 218, 590, 105);
            Put(this.groupPanel11, this.labelX19 = new LabelX(), "labelX19", "开头", 10, 22, 60, 20);
            Put(this.groupPanel11, this.txtStartNotice = new TextBox(), "txtStartNotice", "", 80, 20, 480, 21);
            Put(this.groupPanel11, this.labelX21 = new LabelX(), "labelX21", "结尾", 10, 57, 60, 20);
            Put(this.groupPanel11, this.txtEndNotice = new TextBox(), "txtEndNotice", "", 80, 55, 480, 21);
            this.txtReportPrinterSet.ReadOnly = true;
            this.txtTicketPrinterSet.ReadOnly = true;
            this.btnSelReportPrinter.Click += new EventHandler(this.btnSelReportPrinter_Click);
            this.btnSelTicketPrinterSet.Click += new EventHandler(this.btnSelTicketPrinterSet_Click);
            this.btnFont.Click += new EventHandler(this.btnFont_Click);
            this.txtTopMargin.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.txtButtomMargin.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.txtTopMargin.Validated += new EventHandler(this.txtTopMargin_Validated);
            this.txtButtomMargin.Validated += new EventHandler(this.txtButtomMargin_Validated);
            this.txtStartNotice.KeyPress += new KeyPressEventHandler(this.txtStartNotice_KeyPress);
            this.txtEndNotice.KeyPress += new KeyPressEventHandler(this.txtEndNotice_KeyPress);
            Bar(p, this.panelEx9 = new PanelEx(), "panelEx9", this.buttonX28 = new ButtonX(), "buttonX28", "确定", this.buttonX27 = new ButtonX(), "buttonX27", "关闭");
            this.buttonX28.Click += new EventHandler(this.buttonX28_Click);
            this.buttonX27.Click += new EventHandler(this.buttonX27_Click);

            // 出示会员卡: each radio pair sits in its own container.
            p = this.tabControlPanel10;
            Put(p, this.labelX9 = new LabelX(), "labelX9", "出示会员卡时", 15, 8, 200, 20);
            Put(p, this.groupPanel5 = new GroupPanel(), "groupPanel5", "卡号输入", 15, 35, 280, 70);
            Put(this.groupPanel5, this.radioButton1 = new RadioButton(), "radioButton1", "只能刷卡", 15, 25, 110, 20);
            Put(this.groupPanel5, this.radioButton2 = new RadioButton(), "radioButton2", "可手工输入", 140, 25, 110, 20);
            Put(p, this.groupPanel6 = new GroupPanel(), "groupPanel6", "会员消费密码", 315, 35, 280, 70);
            Put(this.groupPanel6, this.radioButton3 = new RadioButton(), "radioButton3", "不需要密码", 15, 25, 110, 20);
            Put(this.groupPanel6, this.radioButton4 = new RadioButton(), "radioButton4", "需要密码", 140, 25, 110, 20);
            Put(p, this.groupPanel7 = new GroupPanel(), "groupPanel7", "会员结账抹零", 15, 115, 280, 70);
            Put(this.groupPanel7, this.radioButton5 = new RadioButton(), "radioButton5", "不抹零", 15, 25, 110, 20);
            Put(this.groupPanel7, this.radioButton6 = new RadioButton(), "radioButton6", "抹零", 140, 25, 110, 20);
            Put(p, this.panel1 = new Panel(), "panel1", "", 315, 115, 280, 70);
            Put(this.panel1, this.label30 = new Label(), "label30", "会员余额不足时按原价结账的抹零", 5, 5, 260, 18);
            Put(this.panel1, this.radioButton8 = new RadioButton(), "radioButton8", "不抹零", 15, 35, 110, 20);
            Put(this.panel1, this.radioButton7 = new RadioButton(), "radioButton7", "抹零", 140, 35, 110, 20);
            Put(p, this.panel2 = new Panel(), "panel2", "", 15, 195, 580, 60);
            Put(this.panel2, this.label16 = new Label(), "label16", "储值卡余额不足时", 5, 5, 200, 18);
            Put(this.panel2, this.cboxRebate = new CheckBoxX(), "cboxRebate", "不享受会员折扣", 15, 30, 200, 20);
            Bar(p, this.panelEx10 = new PanelEx(), "panelEx10", this.buttonX30 = new ButtonX(), "buttonX30", "确定", this.buttonX29 = new ButtonX(), "buttonX29", "关闭");
            this.buttonX30.Click += new EventHandler(this.buttonX30_Click);
            this.buttonX29.Click += new EventHandler(this.buttonX29_Click);

            // 提醒设置
            p = this.tabControlPanel12;
            Put(p, this.groupPanel10 = new GroupPanel(), "groupPanel10", "提醒", 15, 8, 590, 90);
            Put(this.groupPanel10, this.label26 = new Label(), "label26", "预约时间前", 10, 25, 90, 18);
            Put(this.groupPanel10, this.cboxTimeAlert = new ComboBoxEx(), "cboxTimeAlert", "", 105, 22, 80, 21);
            Put(this.groupPanel10, this.label27 = new Label(), "label27", "分钟提醒", 190, 25, 90, 18);
            Put(this.groupPanel10, this.label28 = new Label(), "label28", "押金余额低于", 10, 55, 90, 18);
            Put(this.groupPanel10, this.cboxMoneyAlert = new ComboBoxEx(), "cboxMoneyAlert", "", 105, 52, 80, 21);
            Put(this.groupPanel10, this.label29 = new Label(), "label29", "元时提醒", 190, 55, 90, 18);
            this.cboxTimeAlert.Items.AddRange(new object[] { this.comboItem16 = Item("5"), this.comboItem17 = Item("10"), this.comboItem18 = Item("15"), this.comboItem19 = Item("20"), this.comboItem20 = Item("30"), this.comboItem21 = Item("60") });
            this.cboxMoneyAlert.Items.AddRange(new object[] { this.comboItem22 = Item("10"), this.comboItem23 = Item("20"), this.comboItem24 = Item("50"), this.comboItem25 = Item("100"), this.comboItem26 = Item("200"), this.comboItem27 = Item("500") });
            this.cboxTimeAlert.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.cboxMoneyAlert.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            this.cboxTimeAlert.Validated += new EventHandler(this.cboxTimeAlert_Validated);
            this.cboxMoneyAlert.Validated += new EventHandler(this.cboxMoneyAlert_Validated);
            Put(p, this.groupPanel8 = new GroupPanel(), "groupPanel8", "预约提示音", 15, 105, 590, 90);
            Put(this.groupPanel8, this.cboxPlaySoundAlert = new CheckBox(), "cboxPlaySoundAlert", "播放提示音", 10, 22, 150, 20);
            Put(this.groupPanel8, this.label18 = new Label(), "label18", "声音文件", 10, 55, 70, 18);
            Put(this.groupPanel8, this.txtAlertSoundPath = new TextBoxX(), "txtAlertSoundPath", "", 85, 52, 300, 21);
            Put(this.groupPanel8, this.btnSelectAlertSound = new ButtonX(), "btnSelectAlertSound", "选择...", 395, 51, 70, 23);
            Put(this.groupPanel8, this.btnPlayAlertSound = new ButtonX(), "btnPlayAlertSound", "试听", 475, 51, 70, 23);
            Put(p, this.groupPanel9 = new GroupPanel(), "groupPanel9", "会员生日提示音", 15, 202, 590, 90);
            Put(this.groupPanel9, this.cboxPlaySoundBirth = new CheckBox(), "cboxPlaySoundBirth", "播放提示音", 10, 22, 150, 20);
            Put(this.groupPanel9, this.label20 = new Label(), "label20", "声音文件", 10, 55, 70, 18);
            Put(this.groupPanel9, this.txtBirthSoundPath = new TextBoxX(), "txtBirthSoundPath", "", 85, 52, 300, 21);
            Put(this.groupPanel9, this.btnSelectBirthSound = new ButtonX(), "btnSelectBirthSound", "选择...", 395, 51, 70, 23);
            Put(this.groupPanel9, this.btnPlayBirthSound = new ButtonX(), "btnPlayBirthSound", "试听", 475, 51, 70, 23);
            this.txtAlertSoundPath.ReadOnly = true;
            this.txtBirthSoundPath.ReadOnly = true;
            this.cboxPlaySoundAlert.CheckedChanged += new EventHandler(this.cboxPlaySoundAlert_CheckedChanged);
            this.cboxPlaySoundBirth.CheckedChanged += new EventHandler(this.cboxPlaySoundBirth_CheckedChanged);
            this.btnSelectAlertSound.Click += new EventHandler(this.btnSelectAlertSound_Click);
            this.btnPlayAlertSound.Click += new EventHandler(this.btnPlayAlertSound_Click);
            this.btnSelectBirthSound.Click += new EventHandler(this.btnSelectBirthSound_Click);
            this.btnPlayBirthSound.Click += new EventHandler(this.btnPlayBirthSound_Click);
            Bar(p, this.panelEx12 = new PanelEx(), "panelEx12", this.buttonX34 = new ButtonX(), "buttonX34", "确定", this.buttonX33 = new ButtonX(), "buttonX33", "关闭");
            this.buttonX34.Click += new EventHandler(this.buttonX34_Click);
            this.buttonX33.Click += new EventHandler(this.buttonX33_Click);

            // 数据备份: the disk boxes stay editable text, since the stored disk may not be listed.
            p = this.tabControlPanel14;
            Put(p, this.groupPanel12 = new GroupPanel(), "groupPanel12", "退出时备份", 15, 8, 590, 90);
            Put(this.groupPanel12, this.checkQuitBackup = new CheckBox(), "checkQuitBackup", "退出系统时备份数据", 10, 22, 200, 20);
            Put(this.groupPanel12, this.label25 = new Label(), "label25", "备份到磁盘", 10, 55, 80, 18);
            Put(this.groupPanel12, this.comboQuitBackupDisk = new ComboBoxEx(), "comboQuitBackupDisk", "", 95, 52, 120, 21);
            Put(p, this.groupPanel13 = new GroupPanel(), "groupPanel13", "定时备份", 15, 105, 590, 120);
            Put(this.groupPanel13, this.checkAutoBackup = new CheckBox(), "checkAutoBackup", "定时备份数据", 10, 22, 200, 20);
            Put(this.groupPanel13, this.label24 = new Label(), "label24", "备份到磁盘", 10, 55, 80, 18);
            Put(this.groupPanel13, this.comboAutoBackupDisk = new ComboBoxEx(), "comboAutoBackupDisk", "", 95, 52, 120, 21);
            Put(this.groupPanel13, this.label22 = new Label(), "label22", "每隔", 10, 87, 80, 18);
            Put(this.groupPanel13, this.txtAutoBackupRate = new TextBoxX(), "txtAutoBackupRate", "", 95, 84, 60, 21);
            Put(this.groupPanel13, this.label23 = new Label(), "label23", "分钟备份一次", 160, 87, 120, 18);
            this.comboQuitBackupDisk.Enabled = false;
            this.comboAutoBackupDisk.Enabled = false;
            this.txtAutoBackupRate.Enabled = false;
            this.txtAutoBackupRate.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.checkQuitBackup.CheckedChanged += new EventHandler(this.checkQuitBackup_CheckedChanged);
            this.checkAutoBackup.CheckedChanged += new EventHandler(this.checkAutoBackup_CheckedChanged);
            Bar(p, this.panelEx11 = new PanelEx(), "panelEx11", this.buttonX37 = new ButtonX(), "buttonX37", "确定", this.buttonX36 = new ButtonX(), "buttonX36", "关闭");
            this.buttonX37.Click += new EventHandler(this.buttonX37_Click);
            this.buttonX36.Click += new EventHandler(this.buttonX36_Click);

            this.tabControl1.SelectedTabChanged += new TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            this.ClientSize = new Size(640, 440);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.Name = "FrmMainSetting";
            this.Text = "总设置";
            this.Load += new EventHandler(this.FrmMainSetting_Load);
            this.Shown += new EventHandler(this.FrmMainSetting_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FrmMainSetting_FormClosing);
            this.ResumeLayout(false);
        }

        private static TabControlPanel Tab(DevComponents.DotNetBar.TabControl tc, TabItem item, string name, string text)
        {
            TabControlPanel panel = new TabControlPanel();
            panel.Dock = DockStyle.Fill;
            panel.Name = "tabControlPanel" + name.Substring(7);
            panel.TabItem = item;
            item.AttachedControl = panel;
            item.Name = name;
            item.Text = text;
            tc.Controls.Add(panel);
            tc.Tabs.Add(item);
            return panel;
        }

        private static void Put(Control parent, Control c, string name, string text, int x, int y, int w, int h)
        {
            c.Name = name;
            c.Text = text;
            c.Location = new Point(x, y);
            c.Size = new Size(w, h);
            parent.Controls.Add(c);
        }

        /// <summary>
        /// The bottom button bar of a tab: an optional confirm button and a close button.
        /// </summary>
        private static void Bar(Control parent, PanelEx bar, string name, ButtonX ok, string okName, string okText, ButtonX close, string closeName, string closeText)
        {
            bar.Name = name;
            bar.Dock = DockStyle.Bottom;
            bar.Height = 40;
            if (ok != null)
                Put(bar, ok, okName, okText, 420, 8, 80, 25);
            Put(bar, close, closeName, closeText, 520, 8, 80, 25);
            parent.Controls.Add(bar);
        }

        private static DataGridView Grid(params DataGridViewColumn[] cols)
        {
            DataGridView g = new DataGridView();
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.ReadOnly = true;
            g.MultiSelect = false;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.BackgroundColor = Color.White;
            g.Columns.AddRange(cols);
            return g;
        }

        private static DataGridViewColumn Col(DataGridViewTextBoxColumn col, string name, string property, string header)
        {
            col.Name = name;
            col.DataPropertyName = property;
            col.HeaderText = header;
            return col;
        }

        private static DevComponents.Editors.ComboItem Item(string text)
        {
            DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
            item.Text = text;
            return item;
        }

        /// <summary>
        /// The 28 top-level permissions, read and written by position in initPermissionsSet and
        /// buttonX14_Click: nodes 0 and 2-7 have three children (add, modify, delete), node 1 has two.
        /// </summary>
        private static TreeView PermissionTree()
        {
            string[] roots = { "桌台信息", "价格设定", "会员级别", "会员信息", "商品信息", "器械出租", "教练陪打", "收银员",
                "总设置", "会员历史记录", "商品进销&查询", "会员升级&过期", "交接班", "财务报表", "营业数据清除", "商品库存清零",
                "事件查看", "负数充值", "负数入库", "负数押金", "临时打折", "其它结算", "包场结算", "暂停计时",
                "轮台统计", "灯控测试", "临时亮灯", "导出会员信息" };
            TreeView tv = new TreeView();
            tv.CheckBoxes = true;
            for (int i = 0; i < roots.Length; i++)
            {
                TreeNode node = tv.Nodes.Add(roots[i]);
                if (i == 1)
                    node.Nodes.AddRange(new TreeNode[] { new TreeNode("修改"), new TreeNode("节日设定") });
                else if (i < 8)
                    node.Nodes.AddRange(new TreeNode[] { new TreeNode("添加"), new TreeNode("修改"), new TreeNode("删除") });
            }
            return tv;
        }

        #region 通用参数设置
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private DevComponents.DotNetBar.TabItem tabItem6;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel8;
        private DevComponents.DotNetBar.TabItem tabItem8;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel7;
        private DevComponents.DotNetBar.TabItem tabItem7;
        public DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ButtonX btnCancle;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.ButtonX buttonX7;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX12;
        private DevComponents.DotNetBar.PanelEx panelEx7;
        private DevComponents.DotNetBar.ButtonX buttonX13;
        private DevComponents.DotNetBar.ButtonX buttonX14;
        private DevComponents.DotNetBar.PanelEx panelEx8;
        private DevComponents.DotNetBar.ButtonX buttonX15;
        private DevComponents.DotNetBar.ButtonX buttonX16;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX7;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX2;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX3;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX4;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx2;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem15;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DataGridView dgTempRebate;
        private DevComponents.DotNetBar.ButtonX buttonX17;
        private DevComponents.DotNetBar.ButtonX buttonX11;
        private DevComponents.DotNetBar.ButtonX buttonX10;
        public System.Windows.Forms.DataGridView dgOtherRebate;
        private DevComponents.DotNetBar.ButtonX buttonX18;
        private DevComponents.DotNetBar.ButtonX buttonX19;
        private DevComponents.DotNetBar.ButtonX buttonX20;
        private System.Windows.Forms.Label label17;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private System.Windows.Forms.TreeView tvPermissions;
        private DevComponents.DotNetBar.ButtonX buttonX21;
        private DevComponents.DotNetBar.ButtonX buttonX9;
        private DevComponents.DotNetBar.ButtonX buttonX8;
        private System.Windows.Forms.Label label12;
        private DevComponents.DotNetBar.ButtonX btnModifyManagerPwd;
        private System.Windows.Forms.Label label13;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabItem5;
        private System.Windows.Forms.Label label19;
        private DevComponents.DotNetBar.ButtonX buttonX22;
        private DevComponents.DotNetBar.ButtonX buttonX23;
        private DevComponents.DotNetBar.ButtonX buttonX24;
        public System.Windows.Forms.DataGridView dgScene;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.ButtonX buttonX25;
        public DevComponents.DotNetBar.Controls.TextBoxX txtManagePwd;
        private DevComponents.DotNetBar.LabelX labelX8;
        #endregion

        #region 打印机
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel9;
        private DevComponents.DotNetBar.TabItem tabItem9;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.LabelX labelX12;
        private System.Windows.Forms.TextBox txtReportPrinterSet;
        private DevComponents.DotNetBar.ButtonX btnSelReportPrinter;
        private DevComponents.DotNetBar.PanelEx panelEx9;
        private DevComponents.DotNetBar.ButtonX buttonX27;
        private DevComponents.DotNetBar.ButtonX buttonX28;
        private DevComponents.DotNetBar.ButtonX btnSelTicketPrinterSet;
        private System.Windows.Forms.TextBox txtTicketPrinterSet;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.ButtonX btnFont;
        private System.Windows.Forms.TextBox txtFont;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX11;
        private System.Windows.Forms.TextBox txtButtomMargin;
        private System.Windows.Forms.TextBox txtTopMargin;
        #endregion

        #region 显示样式设置
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel10;
        private DevComponents.DotNetBar.TabItem tabItem10;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private DevComponents.DotNetBar.PanelEx panelEx10;
        private DevComponents.DotNetBar.ButtonX buttonX29;
        private DevComponents.DotNetBar.ButtonX buttonX30;
        private System.Windows.Forms.ComboBox comboBox1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxRebate;
        #endregion

        #region 时间提醒
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel12;
        private DevComponents.DotNetBar.TabItem tabItem12;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel10;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboxTimeAlert;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboxMoneyAlert;
        private DevComponents.DotNetBar.PanelEx panelEx12;
        private DevComponents.DotNetBar.ButtonX buttonX33;
        private DevComponents.DotNetBar.ButtonX buttonX34;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private System.Windows.Forms.TextBox txtEndNotice;
        private System.Windows.Forms.TextBox txtStartNotice;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxIsPrint;
        #endregion

        #region 酒水抽成、返利
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem18;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.Editors.ComboItem comboItem23;
        private DevComponents.Editors.ComboItem comboItem24;
        private DevComponents.Editors.ComboItem comboItem25;
        private DevComponents.Editors.ComboItem comboItem26;
        private DevComponents.Editors.ComboItem comboItem27;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx5;
        private DevComponents.DotNetBar.LabelX labelX20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel11;
        private DevComponents.DotNetBar.TabItem tabItem11;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel13;
        private DevComponents.DotNetBar.TabItem tabItem13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TreeView tvDianzhang;
        private DevComponents.DotNetBar.ButtonX txtModifyDianzhangPwd;
        private DevComponents.DotNetBar.ButtonX buttonX26;
        public DevComponents.DotNetBar.Controls.TextBoxX txtDianzhangPwd;
        private DevComponents.DotNetBar.ButtonX buttonX31;
        private DevComponents.DotNetBar.ButtonX buttonX32;
        #endregion

        #region 提示音
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private System.Windows.Forms.Label label18;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAlertSoundPath;
        private DevComponents.DotNetBar.ButtonX btnSelectAlertSound;
        private System.Windows.Forms.CheckBox cboxPlaySoundBirth;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
        private DevComponents.DotNetBar.ButtonX btnPlayBirthSound;
        private DevComponents.DotNetBar.ButtonX btnSelectBirthSound;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBirthSoundPath;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox cboxPlaySoundAlert;
        private DevComponents.DotNetBar.ButtonX btnPlayAlertSound;
        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX8;
        private System.Windows.Forms.Label label21;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxCombineFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxWaiterFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxHireFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxGoodFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxDeskFare;

        #region 备份设置
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel14;
        private DevComponents.DotNetBar.TabItem tabItem14;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel12;
        private System.Windows.Forms.Label label25;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboQuitBackupDisk;
        private System.Windows.Forms.CheckBox checkQuitBackup;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel13;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAutoBackupRate;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox checkAutoBackup;
        private DevComponents.DotNetBar.PanelEx panelEx11;
        private DevComponents.DotNetBar.ButtonX buttonX36;
        private DevComponents.DotNetBar.ButtonX buttonX37;
        private System.Windows.Forms.Label label24;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboAutoBackupDisk;
        private System.Windows.Forms.Label label23;
        #endregion

        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label16;
        private DevComponents.DotNetBar.LabelX labelX9;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTempRebateCombineFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxTempRebateOddment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.IO.Stream Stream;
    }
}
