namespace BelbeTix.Forms
{
    partial class FrmMain
    {
        //上次计时器记录的时间（系统时间修改检测用）
        private System.DateTime m_DateTime = System.DateTime.Now;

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
            this.components = new System.ComponentModel.Container();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton15 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton20 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton21 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton22 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.tvFuncList = new System.Windows.Forms.TreeView();
            this.pnlCenter = new System.Windows.Forms.Panel();
            this.pnlTools = new DevComponents.DotNetBar.PanelEx();
            this.txtSearchByDeskNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSearchByDeskNo = new DevComponents.DotNetBar.ButtonX();
            this.txtSearchByCardNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSearchByCardNo = new DevComponents.DotNetBar.ButtonX();
            this.btnRefresh = new DevComponents.DotNetBar.ButtonX();
            this.btnShowAll = new DevComponents.DotNetBar.ButtonX();
            this.btnShowOpened = new DevComponents.DotNetBar.ButtonX();
            this.btnShowUnopen = new DevComponents.DotNetBar.ButtonX();
            this.btnChangeShowSytle = new DevComponents.DotNetBar.ButtonX();
            this.btnShowColumnSetting = new DevComponents.DotNetBar.ButtonX();
            this.btnFunctionTapSetting = new DevComponents.DotNetBar.ButtonX();
            this.btnModifyAlertSet = new DevComponents.DotNetBar.ButtonX();
            this.btnPrintSetting = new DevComponents.DotNetBar.ButtonX();
            this.btnLockApp = new DevComponents.DotNetBar.ButtonX();
            this.buttonX23 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX22 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX21 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiBegin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeDesk = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPause = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLightUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShutDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLightAgain = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddPlayCount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSetHotKey = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabItem6 = new DevComponents.DotNetBar.TabItem(this.components);
            this.txtPlayInfo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.dgInnerGoods = new System.Windows.Forms.DataGridView();
            this.dgInnerGoodSale = new System.Windows.Forms.DataGridView();
            this.dgOuterGoods = new System.Windows.Forms.DataGridView();
            this.dgOuterGoodSale = new System.Windows.Forms.DataGridView();
            this.dgEquipment = new System.Windows.Forms.DataGridView();
            this.dgEquipmentHire = new System.Windows.Forms.DataGridView();
            this.dgWaiter = new System.Windows.Forms.DataGridView();
            this.dgWaiterPlay = new System.Windows.Forms.DataGridView();
            this.dgCombine = new System.Windows.Forms.DataGridView();
            this.buttonX8 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX9 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX16 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX15 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX14 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX13 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX18 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX17 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX19 = new DevComponents.DotNetBar.ButtonX();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.lvAlert = new System.Windows.Forms.ListView();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.timerCheckKey = new System.Windows.Forms.Timer(this.components);
            this.timerRandomQuit = new System.Windows.Forms.Timer(this.components);
            this.timerAutoBackup = new System.Windows.Forms.Timer(this.components);
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // toolStripMain: 常用操作
            // 
            this.toolStripMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                toolButton(this.toolStripButton9, "开台", BelbeTix.Properties.Resources.开台, this.toolStripButton9_Click),
                toolButton(this.toolStripButton10, "押金提醒", BelbeTix.Properties.Resources.续交押金, this.toolStripButton10_Click),
                toolButton(this.toolStripButton12, "加局", BelbeTix.Properties.Resources.局数加一, this.toolStripButton11_Click),
                toolButton(this.toolStripButton14, "转台", BelbeTix.Properties.Resources.转台, this.toolStripButton14_Click),
                toolButton(this.toolStripButton13, "桌台分组", BelbeTix.Properties.Resources.组合开台, this.toolStripButton13_Click),
                toolButton(this.toolStripButton15, "轮台统计", BelbeTix.Properties.Resources.局台统计, this.toolStripButton15_Click),
                toolButton(this.toolStripButton16, "卡查询", BelbeTix.Properties.Resources.会员信息, this.toolStripButton16_Click),
                toolButton(this.toolStripButton17, "会员充值", BelbeTix.Properties.Resources.会员充值, this.toolStripButton17_Click),
                toolButton(this.toolStripButton21, "会员办卡", BelbeTix.Properties.Resources.会员卡, this.toolStripButton21_Click),
                toolButton(this.toolStripButton11, "会员卡发放", BelbeTix.Properties.Resources.补办, this.toolStripButton11_Click_1),
                toolButton(this.toolStripButton18, "会员改密", BelbeTix.Properties.Resources.修改密码, this.toolStripButton18_Click),
                toolButton(this.toolStripButton22, "卡挂失", BelbeTix.Properties.Resources.挂失, this.toolStripButton22_Click),
                toolButton(this.toolStripButton20, "积分兑换", BelbeTix.Properties.Resources.积分处理, this.toolStripButton20_Click)});
            this.toolStripMain.Name = "toolStripMain";
            // 
            // statusStrip1
            // 
            this.lblTime.Name = "lblTime";
            this.lblStatus.Name = "lblStatus";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblTime, this.lblStatus });
            this.statusStrip1.Name = "statusStrip1";
            // 
            // bar1: 高级功能 (tvFuncList)
            // 
            this.tvFuncList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFuncList.Name = "tvFuncList";
            this.tvFuncList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
                treeGroup("基础资料", "桌台信息", "价格设定", "收银员", "修改收银员密码", "总设置"),
                treeGroup("会员管理", "会员级别", "会员信息", "会员历史记录", "会员升级&过期"),
                treeGroup("商品与服务", "商品信息", "商品进销&查询", "商品库存清零", "教练陪打", "器械出租"),
                treeGroup("营业管理", "财务报表", "交接班", "营业数据清除", "事件查看"),
                treeGroup("数据维护", "手动数据备份", "手动数据恢复", "数据压缩"),
                treeGroup("工具", "灯控测试", "计算器", "记事本", "关于本软件")});
            this.tvFuncList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFuncList_NodeMouseClick);
            this.bar1.Controls.Add(this.tvFuncList);
            this.bar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(170, 600);
            this.bar1.Resize += new System.EventHandler(this.bar1_Resize);
            // 
            // pnlTools: 查询与显示设置
            // 
            this.txtSearchByDeskNo.Location = new System.Drawing.Point(50, 6);
            this.txtSearchByDeskNo.Name = "txtSearchByDeskNo";
            this.txtSearchByDeskNo.Size = new System.Drawing.Size(80, 21);
            this.txtSearchByDeskNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchByDeskNo_KeyDown);
            this.txtSearchByDeskNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchByDeskNo_KeyPress);
            this.txtSearchByCardNo.Location = new System.Drawing.Point(240, 6);
            this.txtSearchByCardNo.Name = "txtSearchByCardNo";
            this.txtSearchByCardNo.Size = new System.Drawing.Size(100, 21);
            this.txtSearchByCardNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchByCardNo_KeyDown);
            this.txtSearchByCardNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchByCardNo_KeyPress);
            this.pnlTools.Controls.AddRange(new System.Windows.Forms.Control[] {
                formLabel("桌台号", 4),
                this.txtSearchByDeskNo,
                button(this.btnSearchByDeskNo, "开台", 134, 45, this.btnSearchByDeskNo_Click),
                formLabel("会员卡", 194),
                this.txtSearchByCardNo,
                button(this.btnSearchByCardNo, "刷卡", 344, 45, this.btnSearchByCardNo_Click),
                button(this.btnRefresh, "刷新", 400, 45, this.btnRefresh_Click),
                button(this.btnShowAll, "全部台位", 450, 65, this.btnShowAll_Click),
                button(this.btnShowOpened, "已开台位", 520, 65, this.btnShowOpened_Click),
                button(this.btnShowUnopen, "未开台位", 590, 65, this.btnShowUnopen_Click),
                button(this.btnChangeShowSytle, "切换显示", 660, 65, this.btnChangeShowSytle_Click),
                button(this.btnShowColumnSetting, "显示列设置", 730, 75, this.btnShowColumnSetting_Click),
                button(this.btnFunctionTapSetting, "功能页设置", 810, 75, this.btnFunctionTapSetting_Click),
                button(this.btnModifyAlertSet, "提醒设置", 890, 65, this.btnModifyAlertSet_Click),
                button(this.btnPrintSetting, "打印设置", 960, 65, this.btnPrintSetting_Click),
                button(this.btnLockApp, "锁定", 1030, 45, this.btnLockApp_Click),
                button(this.buttonX23, "结账记录1", 1080, 70, this.buttonX23_Click),
                button(this.buttonX22, "结账记录2", 1155, 70, this.buttonX22_Click),
                button(this.buttonX21, "结账记录3", 1230, 70, this.buttonX21_Click),
                button(this.buttonX1, "结账记录4", 1305, 70, this.buttonX1_Click),
                button(this.buttonX3, "一次性结账", 1380, 80, this.buttonX3_Click)});
            this.buttonX3.MouseEnter += new System.EventHandler(this.buttonX3_MouseEnter);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Name = "pnlTools";
            // The buttons reach x=1460, wider than the window: scroll them (a scroll bar fits under them).
            this.pnlTools.AutoScroll = true;
            this.pnlTools.Size = new System.Drawing.Size(800, 50);
            // 
            // contextMenuStrip: 桌台右键菜单
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuItem(this.toolStripMenuItem1, "大图标", this.toolStripMenuItem1_Click),
                menuItem(this.toolStripMenuItem2, "详细信息", this.toolStripMenuItem2_Click)});
            this.tsmiView.Text = "显示方式";
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                menuItem(this.tsmiBegin, "开台/结账", this.tsmiBegin_Click),
                menuItem(this.tsmiAlert, "押金/提醒", this.tsmiAlert_Click),
                menuItem(this.tsmiChangeDesk, "转台", this.tsmiChangeDesk_Click),
                menuItem(this.tsmiShowCard, "出示会员卡", this.tsmiShowCard_Click),
                menuItem(this.tsmiPause, "暂停计时", this.tsmiPause_Click),
                menuItem(this.tsmiRestore, "恢复计时", this.tsmiRestore_Click),
                menuItem(this.tsmiAddPlayCount, "加局", this.tsmiAddPlayCount_Click),
                new System.Windows.Forms.ToolStripSeparator(),
                menuItem(this.tsmiLightUp, "开灯", this.tsmiLightUp_Click),
                menuItem(this.tsmiShutDown, "关灯", this.tsmiShutDown_Click),
                menuItem(this.tsmiLightAgain, "临时亮灯", this.tsmiLightAgain_Click),
                new System.Windows.Forms.ToolStripSeparator(),
                menuItem(this.tsmiRefresh, "刷新", this.tsmiRefresh_Click),
                menuItem(this.tsmiSetHotKey, "热键设置", this.tsmiSetHotKey_Click),
                this.tsmiView});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // listView1: 桌台列表，列顺序与 addItemsToListView1 的子项顺序一致
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(48, 48);
            this.imageList2.ImageSize = new System.Drawing.Size(24, 24);
            foreach (string header in new string[] { "桌台号", "桌台类型", "状态", "开台时间", "已玩时长/局数", "提醒/押金",
                "桌台费", "商品费", "出租费", "陪打费", "并单费", "总费用", "会员卡号", "会员姓名", "会员级别", "会员类型", "卡内余额" })
                this.listView1.Columns.Add(header, 80);
            this.listView1.ContextMenuStrip = this.contextMenuStrip;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.SmallImageList = this.imageList2;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView1_DrawColumnHeader);
            this.listView1.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView1_DrawItem);
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // tabControl1: 开台信息 / 商品内销 / 商品外卖 / 器械出租 / 教练陪打 / 并单记录
            // 
            this.txtPlayInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtPlayInfo.Multiline = true;
            this.txtPlayInfo.Name = "txtPlayInfo";
            this.txtPlayInfo.ReadOnly = true;
            this.txtPlayInfo.Size = new System.Drawing.Size(360, 200);
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            //商品类别快捷栏：按钮图标在文字上方，标签两行
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(400, 44);
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(400, 44);
            // Mono sizes an empty ToolStripTextBox to its text, which leaves it no width.
            this.tstxt1.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this.tstxt2.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            grid(this.dgInnerGoods, "dgInnerGoods", this.dgInnerGoods_DoubleClick,
                column("Column1", "商品名称", "Good_name"), column("Column2", "助记码", "Good_code"), column("Column3", "内销价", "Inner_price"),
                column("colInnerUnit", "单位", "Good_unit"), column("Column4", "入库数", "IncomeAcount"), column("Column5", "销售数", "SaleAcount"),
                column("Column6", "库存", "StorageAcount"));
            grid(this.dgInnerGoodSale, "dgInnerGoodSale", this.dgInnerGoodSale_DoubleClick,
                column("colInnerSaleTime", "销售时间", "Sale_time"), column("colInnerSaleName", "商品名称", "Good_name"),
                column("colInnerSalePrice", "单价", "Inner_price"), column("colInnerSaleAcount", "数量", "Acount"), column("colInnerSaleFare", "金额", "Fare"));
            grid(this.dgOuterGoods, "dgOuterGoods", this.dgOuterGoods_DoubleClick,
                column("dataGridViewTextBoxColumn7", "商品名称", "Good_name"), column("dataGridViewTextBoxColumn8", "助记码", "Good_code"),
                column("dataGridViewTextBoxColumn9", "外卖价", "Outer_price"), column("colOuterUnit", "单位", "Good_unit"),
                column("dataGridViewTextBoxColumn10", "入库数", "IncomeAcount"), column("dataGridViewTextBoxColumn11", "销售数", "SaleAcount"),
                column("dataGridViewTextBoxColumn12", "库存", "StorageAcount"));
            grid(this.dgOuterGoodSale, "dgOuterGoodSale", this.dgOuterGoodSale_DoubleClick,
                column("dataGridViewTextBoxColumn13", "外卖单号", "Ticket_out_sale"), column("dataGridViewTextBoxColumn14", "销售时间", "Sale_time"),
                column("dataGridViewTextBoxColumn15", "商品名称", "Good_name"), column("dataGridViewTextBoxColumn16", "单价", "Inner_price"),
                column("dataGridViewTextBoxColumn17", "数量", "Acount"), column("dataGridViewTextBoxColumn18", "金额", "Fare"));
            grid(this.dgEquipment, "dgEquipment", this.dgEquipment_DoubleClick,
                column("dataGridViewTextBoxColumn19", "器械名称", "Name"), column("dataGridViewTextBoxColumn20", "计费单位", "Fare_Unit"),
                column("dataGridViewTextBoxColumn21", "单价", "Fare"), column("dataGridViewTextBoxColumn22", "免费时长", "Free_Time"));
            grid(this.dgEquipmentHire, "dgEquipmentHire", this.dgEquipmentHire_DoubleClick,
                column("Column21", "出租编号", "Rent_no"), column("Column20", "小票号", "Small_ticket_no"), column("colHireName", "器械名称", "Name"),
                column("colHireStart", "出租时间", "Start_time"), column("Column7", "归还时间", "End_time"),
                column("colHireFare", "单价", "Fare"), column("colHireSum", "金额", "SumFare"));
            this.dgEquipmentHire.Columns["Column20"].Visible = false;
            grid(this.dgWaiter, "dgWaiter", this.dgWaiter_DoubleClick,
                column("dataGridViewTextBoxColumn23", "教练", "Name"), column("dataGridViewTextBoxColumn24", "陪打费", "Fare"),
                column("dataGridViewTextBoxColumn25", "提成", "Brokerage"));
            grid(this.dgWaiterPlay, "dgWaiterPlay", this.dgWaiterPlay_DoubleClick,
                column("dataGridViewTextBoxColumn26", "教练", "Name"), column("dataGridViewTextBoxColumn27", "开始时间", "Start_time"),
                column("Column8", "结束时间", "End_time"), column("colWaiterStartEmp", "开始收银员", "Start_emp_name"),
                column("colWaiterEndEmp", "结束收银员", "End_emp_name"));
            grid(this.dgCombine, "dgCombine", this.dgCombine_DoubleClick,
                column("colCombineTicket", "小票号", "small_ticket_no"), column("colCombineFrom", "并入小票号", "combine_ticket_no"),
                column("colCombineStart", "开始时间", "Start_time"), column("colCombineEnd", "结束时间", "End_time"),
                column("colCombineDesk", "桌台号", "Desk_no"), column("colCombineCash", "金额", "Cash"));
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            tabPage(this.tabItem1, "tabItem1", "开台信息", this.textBox1, this.txtPlayInfo);
            tabPage(this.tabItem2, "tabItem2", "商品内销", this.dgInnerGoods, side(this.dgInnerGoodSale,
                button(this.buttonX8, "销售", 4, 60, this.buttonX8_Click), button(this.buttonX9, "退货", 70, 60, this.buttonX9_Click)), this.toolStrip1);
            tabPage(this.tabItem3, "tabItem3", "商品外卖", this.dgOuterGoods, side(this.dgOuterGoodSale,
                button(this.buttonX16, "外卖", 4, 60, this.buttonX16_Click), button(this.buttonX15, "退货", 70, 60, this.buttonX15_Click),
                button(this.buttonX2, "外卖结账", 136, 70, this.buttonX2_Click)), this.toolStrip2);
            tabPage(this.tabItem4, "tabItem4", "器械出租", this.dgEquipment, side(this.dgEquipmentHire,
                button(this.buttonX14, "出租", 4, 60, this.buttonX14_Click), button(this.buttonX13, "归还", 70, 60, this.buttonX13_Click)));
            tabPage(this.tabItem5, "tabItem5", "教练陪打", this.dgWaiter, side(this.dgWaiterPlay,
                button(this.buttonX18, "开始陪打", 4, 70, this.buttonX18_Click), button(this.buttonX17, "结束陪打", 80, 70, this.buttonX17_Click)));
            tabPage(this.tabItem6, "tabItem6", "并单记录", this.dgCombine, side(null,
                button(this.buttonX19, "撤销并单", 4, 70, this.buttonX19_Click)));
            this.tabControl1.SelectedTabIndex = 0;
            // 
            // expandablePanel1: 桌台提醒 (lvAlert)
            // 
            this.imageList3.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 25; i++)
                this.imageList3.Images.Add(BelbeTix.Properties.Resources.vista_alarm_icons_005);
            this.lvAlert.Columns.Add("提醒", 190);
            this.lvAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAlert.FullRowSelect = true;
            this.lvAlert.MultiSelect = false;
            this.lvAlert.Name = "lvAlert";
            this.lvAlert.SmallImageList = this.imageList3;
            this.lvAlert.View = System.Windows.Forms.View.Details;
            this.lvAlert.DoubleClick += new System.EventHandler(this.lvAlert_DoubleClick);
            this.expandablePanel1.Controls.Add(this.lvAlert);
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(200, 260);
            this.expandablePanel1.TitleText = "桌台提醒(0)个";
            // 
            // pnlBottom / pnlCenter
            // 
            this.pnlBottom.Controls.Add(this.tabControl1);
            this.pnlBottom.Controls.Add(this.expandablePanel1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(800, 260);
            this.pnlCenter.Controls.Add(this.listView1);
            this.pnlCenter.Controls.Add(this.pnlBottom);
            this.pnlCenter.Controls.Add(this.pnlTools);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Name = "pnlCenter";
            // 
            // timers (timerAutoBackup 与 timerRandomQuit 的 Tick 在代码中挂接)
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timerRefresh.Interval = 60000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            this.timerCheckKey.Interval = 60000;
            this.timerCheckKey.Tick += new System.EventHandler(this.timerCheckKey_Tick);
            this.timerRandomQuit.Interval = 60000;
            this.sfd.FileOk += new System.ComponentModel.CancelEventHandler(this.sfd_FileOk);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 600);
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FrmMain";
            this.Text = "FrmMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.Deactivate += new System.EventHandler(this.FrmMain_Deactivate);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static System.Windows.Forms.ToolStripButton toolButton(System.Windows.Forms.ToolStripButton b, string text, System.Drawing.Image image, System.EventHandler click)
        {
            b.Text = text;
            b.Image = image;
            b.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            b.Click += click;
            return b;
        }

        private static System.Windows.Forms.ToolStripMenuItem menuItem(System.Windows.Forms.ToolStripMenuItem m, string text, System.EventHandler click)
        {
            m.Text = text;
            m.Click += click;
            return m;
        }

        private static System.Windows.Forms.TreeNode treeGroup(string text, params string[] leaves)
        {
            System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(text);
            foreach (string leaf in leaves)
                node.Nodes.Add(leaf);
            return node;
        }

        private static System.Windows.Forms.Label formLabel(string text, int x)
        {
            System.Windows.Forms.Label l = new System.Windows.Forms.Label();
            l.AutoSize = true;
            l.Location = new System.Drawing.Point(x, 10);
            l.Text = text;
            return l;
        }

        private static DevComponents.DotNetBar.ButtonX button(DevComponents.DotNetBar.ButtonX b, string text, int x, int width, System.EventHandler click)
        {
            b.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            b.Location = new System.Drawing.Point(x, 5);
            b.Size = new System.Drawing.Size(width, 23);
            b.Text = text;
            b.Click += click;
            return b;
        }

        private static System.Windows.Forms.DataGridViewTextBoxColumn column(string name, string header, string property)
        {
            System.Windows.Forms.DataGridViewTextBoxColumn c = new System.Windows.Forms.DataGridViewTextBoxColumn();
            c.Name = name;
            c.HeaderText = header;
            c.DataPropertyName = property;
            return c;
        }

        private static void grid(System.Windows.Forms.DataGridView g, string name, System.EventHandler doubleClick, params System.Windows.Forms.DataGridViewColumn[] columns)
        {
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AutoGenerateColumns = false;
            g.BackgroundColor = System.Drawing.SystemColors.Window;
            g.Columns.AddRange(columns);
            g.Dock = System.Windows.Forms.DockStyle.Fill;
            g.MultiSelect = false;
            g.Name = name;
            g.ReadOnly = true;
            g.RowHeadersVisible = false;
            g.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            g.DoubleClick += doubleClick;
        }

        //右侧：记录表格（可为空）加底部按钮条
        private static System.Windows.Forms.Panel side(System.Windows.Forms.Control records, params System.Windows.Forms.Control[] buttons)
        {
            System.Windows.Forms.Panel p = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel bottom = new System.Windows.Forms.Panel();
            bottom.Controls.AddRange(buttons);
            bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            bottom.Height = 33;
            if (records != null)
                p.Controls.Add(records);
            p.Controls.Add(bottom);
            p.Dock = records == null ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Right;
            p.Size = new System.Drawing.Size(320, 33);
            return p;
        }

        private void tabPage(DevComponents.DotNetBar.TabItem item, string name, string text, params System.Windows.Forms.Control[] controls)
        {
            DevComponents.DotNetBar.TabControlPanel panel = new DevComponents.DotNetBar.TabControlPanel();
            panel.Controls.AddRange(controls);
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Name = "tabControlPanel" + name.Substring(7);
            panel.TabItem = item;
            item.AttachedControl = panel;
            item.Name = name;
            item.Text = text;
            this.tabControl1.Controls.Add(panel);
            this.tabControl1.Tabs.Add(item);
        }

        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStripButton toolStripButton16;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.ToolStripButton toolStripButton20;
        private System.Windows.Forms.ToolStripButton toolStripButton21;
        private System.Windows.Forms.ToolStripButton toolStripButton22;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblTime;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private System.Windows.Forms.TreeView tvFuncList;
        private System.Windows.Forms.Panel pnlCenter;
        private DevComponents.DotNetBar.PanelEx pnlTools;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSearchByDeskNo;
        private DevComponents.DotNetBar.ButtonX btnSearchByDeskNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSearchByCardNo;
        private DevComponents.DotNetBar.ButtonX btnSearchByCardNo;
        private DevComponents.DotNetBar.ButtonX btnRefresh;
        private DevComponents.DotNetBar.ButtonX btnShowAll;
        private DevComponents.DotNetBar.ButtonX btnShowOpened;
        private DevComponents.DotNetBar.ButtonX btnShowUnopen;
        private DevComponents.DotNetBar.ButtonX btnChangeShowSytle;
        private DevComponents.DotNetBar.ButtonX btnShowColumnSetting;
        private DevComponents.DotNetBar.ButtonX btnFunctionTapSetting;
        private DevComponents.DotNetBar.ButtonX btnModifyAlertSet;
        private DevComponents.DotNetBar.ButtonX btnPrintSetting;
        private DevComponents.DotNetBar.ButtonX btnLockApp;
        private DevComponents.DotNetBar.ButtonX buttonX23;
        private DevComponents.DotNetBar.ButtonX buttonX22;
        private DevComponents.DotNetBar.ButtonX buttonX21;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmiBegin;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlert;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeDesk;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowCard;
        private System.Windows.Forms.ToolStripMenuItem tsmiPause;
        private System.Windows.Forms.ToolStripMenuItem tsmiRestore;
        private System.Windows.Forms.ToolStripMenuItem tsmiLightUp;
        private System.Windows.Forms.ToolStripMenuItem tsmiShutDown;
        private System.Windows.Forms.ToolStripMenuItem tsmiLightAgain;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddPlayCount;
        private System.Windows.Forms.ToolStripMenuItem tsmiRefresh;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetHotKey;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.Panel pnlBottom;
        public DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private DevComponents.DotNetBar.TabItem tabItem5;
        private DevComponents.DotNetBar.TabItem tabItem6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPlayInfo;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.DataGridView dgInnerGoods;
        private System.Windows.Forms.DataGridView dgInnerGoodSale;
        private System.Windows.Forms.DataGridView dgOuterGoods;
        private System.Windows.Forms.DataGridView dgOuterGoodSale;
        private System.Windows.Forms.DataGridView dgEquipment;
        private System.Windows.Forms.DataGridView dgEquipmentHire;
        private System.Windows.Forms.DataGridView dgWaiter;
        private System.Windows.Forms.DataGridView dgWaiterPlay;
        private System.Windows.Forms.DataGridView dgCombine;
        private DevComponents.DotNetBar.ButtonX buttonX8;
        private DevComponents.DotNetBar.ButtonX buttonX9;
        private DevComponents.DotNetBar.ButtonX buttonX16;
        private DevComponents.DotNetBar.ButtonX buttonX15;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX14;
        private DevComponents.DotNetBar.ButtonX buttonX13;
        private DevComponents.DotNetBar.ButtonX buttonX18;
        private DevComponents.DotNetBar.ButtonX buttonX17;
        private DevComponents.DotNetBar.ButtonX buttonX19;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private System.Windows.Forms.ListView lvAlert;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Timer timerCheckKey;
        private System.Windows.Forms.Timer timerRandomQuit;
        private System.Windows.Forms.Timer timerAutoBackup;
        private System.Windows.Forms.SaveFileDialog sfd;
    }
}
