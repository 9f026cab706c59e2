namespace BelbeTix.Forms
{
    partial class FrmFinanceReport
    {
        /// <summary>
        /// The report period. Both stay DateTime.MinValue until FrmTimeSpan hands a period to
        /// initSearchTime, which IsTimeNotSet reads as "no period chosen".
        /// </summary>
        private System.DateTime StartTime;
        private System.DateTime EndTime;
        private BelbeTix.Controls.DataGridViewPrinter MyDataGridViewPrinter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A report grid: read-only, whole-row selection, no new-row placeholder (the totals loop
        /// over Rows), hidden until a report shows it.
        /// </summary>
        private static System.Windows.Forms.DataGridView newGrid(string name, params System.Windows.Forms.DataGridViewColumn[] columns)
        {
            System.Windows.Forms.DataGridView dg = new System.Windows.Forms.DataGridView();
            dg.AllowUserToAddRows = false;
            dg.AllowUserToDeleteRows = false;
            dg.BackgroundColor = System.Drawing.Color.White;
            dg.Columns.AddRange(columns);
            dg.MultiSelect = false;
            dg.Name = name;
            dg.ReadOnly = true;
            dg.RowHeadersVisible = false;
            dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dg.Visible = false;
            return dg;
        }

        /// <summary>
        /// A grid column bound to a column of the report SQL. Width 0 fills the grid.
        /// </summary>
        private static System.Windows.Forms.DataGridViewTextBoxColumn newColumn(string name, string property, string header, int width)
        {
            System.Windows.Forms.DataGridViewTextBoxColumn c = new System.Windows.Forms.DataGridViewTextBoxColumn();
            c.DataPropertyName = property;
            c.HeaderText = header;
            c.Name = name;
            if (width > 0) c.Width = width;
            else c.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            return c;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlLeft = new DevComponents.DotNetBar.PanelEx();
            this.pnlRight = new DevComponents.DotNetBar.PanelEx();
            this.pnlTop = new DevComponents.DotNetBar.PanelEx();
            this.pnlButtom = new DevComponents.DotNetBar.PanelEx();
            this.pnlShowPage = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel3 = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.expandablePanel5 = new DevComponents.DotNetBar.ExpandablePanel();
            this.tvCash = new System.Windows.Forms.TreeView();
            this.tvGoods = new System.Windows.Forms.TreeView();
            this.tvWaiters = new System.Windows.Forms.TreeView();
            this.tvHandOver = new System.Windows.Forms.TreeView();
            this.tvOthers = new System.Windows.Forms.TreeView();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.lblTotal = new DevComponents.DotNetBar.LabelX();
            this.txtSumaryData = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.current = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnPrint = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.btnCopy = new DevComponents.DotNetBar.ButtonX();
            this.first = new DevComponents.DotNetBar.ButtonX();
            this.prev = new DevComponents.DotNetBar.ButtonX();
            this.next = new DevComponents.DotNetBar.ButtonX();
            this.last = new DevComponents.DotNetBar.ButtonX();
            this.all = new DevComponents.DotNetBar.ButtonX();
            this.dgTextReport = newGrid("dgTextReport",
                this.ColumnText = newColumn("ColumnText", "PrintText", "", 0));
            this.dgCashReport = newGrid("dgCashReport",
                this.Column1 = newColumn("Column1", "Small_ticket_no", "小票号", 90),
                this.Column2 = newColumn("Column2", "Desk_no", "桌台号", 60),
                this.Column3 = newColumn("Column3", "Start_time", "开始时间", 125),
                this.Column4 = newColumn("Column4", "End_time", "结束时间", 125),
                this.Column5 = newColumn("Column5", "Card_no", "会员卡号", 80),
                this.Column6 = newColumn("Column6", "card_type", "卡类型", 70),
                this.Column80 = newColumn("Column80", "cash_method", "结算方式", 70),
                this.Column7 = newColumn("Column7", "Deduct_from_card", "卡内扣除", 70),
                this.Column8 = newColumn("Column8", "Orignal_cash", "应收现金", 70),
                this.Column9 = newColumn("Column9", "Real_cash", "实收现金", 70),
                this.Column10 = newColumn("Column10", "Emp_name", "收银员", 70),
                this.Column11 = newColumn("Column11", "desk_fare", "桌台费", 60),
                this.Column12 = newColumn("Column12", "good_fare", "商品费", 60),
                this.Column13 = newColumn("Column13", "hire_fare", "出租费", 60),
                this.Column14 = newColumn("Column14", "waiter_fare", "陪打费", 60),
                this.Column15 = newColumn("Column15", "Deposit", "预收押金", 70));
            this.dgStoreDetailReport = newGrid("dgStoreDetailReport",
                this.Column75 = newColumn("Column75", "card_type", "卡类型", 70),
                this.Column16 = newColumn("Column16", "Card_no", "会员卡号", 80),
                this.Column17 = newColumn("Column17", "Store_time", "储值时间", 125),
                this.Column76 = newColumn("Column76", "site_name", "门店", 70),
                this.Column18 = newColumn("Column18", "Orignal_cash", "收取现金", 70),
                this.Column19 = newColumn("Column19", "Real_cash", "存入金额", 70),
                this.Column74 = newColumn("Column74", "Add_score", "赠送积分", 60),
                this.Column77 = newColumn("Column77", "add_timelong", "充值时长", 70),
                this.Column78 = newColumn("Column78", "add_times", "充值次数", 70),
                this.Column79 = newColumn("Column79", "extand_timelong", "续期天数", 70),
                this.Column20 = newColumn("Column20", "Emp_name", "收银员", 70));
            this.dgTempSaleReport = newGrid("dgTempSaleReport",
                this.Column21 = newColumn("Column21", "checkouttime", "结账时间", 125),
                this.Column22 = newColumn("Column22", "Good_name", "商品名称", 100),
                this.Column23 = newColumn("Column23", "Inner_price", "单价", 60),
                this.Column24 = newColumn("Column24", "Acount", "数量", 50),
                this.Column25 = newColumn("Column25", "Fare", "金额", 70),
                this.Column26 = newColumn("Column26", "Emp_name", "收银员", 70));
            this.dgGoodsInOutReport = newGrid("dgGoodsInOutReport",
                this.Column27 = newColumn("Column27", "good_name", "商品名称", 100),
                this.Column28 = newColumn("Column28", "StorageAcount", "库存数量", 70),
                this.Column29 = newColumn("Column29", "good_unit", "单位", 50),
                this.Column30 = newColumn("Column30", "Buy_price", "进价", 60),
                this.Column31 = newColumn("Column31", "Cost", "成本金额", 70),
                this.Column32 = newColumn("Column32", "Inner_price", "售价", 60),
                this.Column33 = newColumn("Column33", "ExpectedAmount", "预计销售金额", 90),
                this.Column34 = newColumn("Column34", "ExpectedProfit", "预计利润", 70));
            this.dgGoodsInReport = newGrid("dgGoodsInReport",
                this.dataGridViewTextBoxColumn7 = newColumn("dataGridViewTextBoxColumn7", "Good_name", "商品名称", 100),
                this.dataGridViewTextBoxColumn8 = newColumn("dataGridViewTextBoxColumn8", "reson", "入库原因", 100),
                this.dataGridViewTextBoxColumn9 = newColumn("dataGridViewTextBoxColumn9", "IncomeAcount", "入库数量", 70),
                this.dataGridViewTextBoxColumn10 = newColumn("dataGridViewTextBoxColumn10", "IncomeTime", "入库时间", 125),
                this.dataGridViewTextBoxColumn11 = newColumn("dataGridViewTextBoxColumn11", "Emp_Name", "操作员", 70));
            this.dgGoodsInSummaryReport = newGrid("dgGoodsInSummaryReport",
                this.dataGridViewTextBoxColumn13 = newColumn("dataGridViewTextBoxColumn13", "Good_name", "商品名称", 100),
                this.dataGridViewTextBoxColumn14 = newColumn("dataGridViewTextBoxColumn14", "IncomeAcount", "入库数量", 70));
            this.dgGoodsOutReport = newGrid("dgGoodsOutReport",
                this.dataGridViewTextBoxColumn1 = newColumn("dataGridViewTextBoxColumn1", "small_ticket_no", "小票号", 90),
                this.Column36 = newColumn("Column36", "Good_name", "商品名称", 100),
                this.Column37 = newColumn("Column37", "Sale_time", "销售时间", 125),
                this.Column39 = newColumn("Column39", "checkouttime", "结账时间", 125),
                this.Column40 = newColumn("Column40", "Inner_price", "售价", 60),
                this.Column41 = newColumn("Column41", "Buy_price", "进价", 60),
                this.Column42 = newColumn("Column42", "Acount", "数量", 50),
                this.Column43 = newColumn("Column43", "Fare", "金额", 70),
                this.Column44 = newColumn("Column44", "Emp_name", "收银员", 70),
                this.Column45 = newColumn("Column45", "Profit", "利润", 60));
            this.dgGoodsOutSummaryReport = newGrid("dgGoodsOutSummaryReport",
                this.dataGridViewTextBoxColumn12 = newColumn("dataGridViewTextBoxColumn12", "Good_name", "商品名称", 100),
                this.dataGridViewTextBoxColumn15 = newColumn("dataGridViewTextBoxColumn15", "Inner_price", "售价", 60),
                this.dataGridViewTextBoxColumn19 = newColumn("dataGridViewTextBoxColumn19", "Buy_price", "进价", 60),
                this.dataGridViewTextBoxColumn22 = newColumn("dataGridViewTextBoxColumn22", "Acount", "数量", 50),
                this.dataGridViewTextBoxColumn16 = newColumn("dataGridViewTextBoxColumn16", "Fare", "金额", 70),
                this.dataGridViewTextBoxColumn18 = newColumn("dataGridViewTextBoxColumn18", "profit", "利润", 60));
            this.dgGoodsOutSummaryByTypeReport = newGrid("dgGoodsOutSummaryByTypeReport",
                this.Column46 = newColumn("Column46", "good_type", "商品类别", 100),
                this.Column47 = newColumn("Column47", "acount", "数量", 50),
                this.Column48 = newColumn("Column48", "fare", "金额", 70),
                this.Column49 = newColumn("Column49", "cost", "成本", 70),
                this.Column50 = newColumn("Column50", "profit", "利润", 60));
            this.dgEquipmentHireReport = newGrid("dgEquipmentHireReport",
                this.Column64 = newColumn("Column64", "small_ticket_no", "小票号", 90),
                this.Column51 = newColumn("Column51", "Name", "器械名称", 100),
                this.Column52 = newColumn("Column52", "Start_time", "开始时间", 125),
                this.Column53 = newColumn("Column53", "End_time", "结束时间", 125),
                this.Column54 = newColumn("Column54", "Acount", "数量", 50),
                this.Column55 = newColumn("Column55", "SumFare", "租金", 70));
            this.dgEquipmentHireSummaryReport = newGrid("dgEquipmentHireSummaryReport",
                this.dataGridViewTextBoxColumn20 = newColumn("dataGridViewTextBoxColumn20", "Name", "器械名称", 100),
                this.dataGridViewTextBoxColumn21 = newColumn("dataGridViewTextBoxColumn21", "SumFare", "租金", 70));
            this.dgWaiterPlayReport = newGrid("dgWaiterPlayReport",
                this.Column65 = newColumn("Column65", "small_ticket_no", "小票号", 90),
                this.Column56 = newColumn("Column56", "name", "教练", 70),
                this.Column57 = newColumn("Column57", "start_time", "开始时间", 125),
                this.Column58 = newColumn("Column58", "end_time", "结束时间", 125),
                this.Column59 = newColumn("Column59", "time_long", "时长(小时)", 70),
                this.Column66 = newColumn("Column66", "fare", "单价", 60),
                this.Column67 = newColumn("Column67", "brokerage", "提成比例", 60),
                this.Column60 = newColumn("Column60", "myfare", "陪打金额", 70),
                this.Column61 = newColumn("Column61", "mybrokerage", "陪打提成", 70));
            this.dgDepositReport = newGrid("dgDepositReport",
                this.Column62 = newColumn("Column62", "Desk_no", "桌台号", 80),
                this.Column63 = newColumn("Column63", "Deposit", "押金", 70));
            this.dgWaiterPlaySummaryReport = newGrid("dgWaiterPlaySummaryReport",
                this.dataGridViewTextBoxColumn2 = newColumn("dataGridViewTextBoxColumn2", "name", "教练", 70),
                this.dataGridViewTextBoxColumn3 = newColumn("dataGridViewTextBoxColumn3", "time_long", "时长(小时)", 70),
                this.dataGridViewTextBoxColumn4 = newColumn("dataGridViewTextBoxColumn4", "fare", "单价", 60),
                this.dataGridViewTextBoxColumn5 = newColumn("dataGridViewTextBoxColumn5", "brokerage", "提成比例", 60),
                this.dataGridViewTextBoxColumn6 = newColumn("dataGridViewTextBoxColumn6", "myfare", "陪打金额", 70),
                this.dataGridViewTextBoxColumn17 = newColumn("dataGridViewTextBoxColumn17", "mybrokerage", "陪打提成", 70));
            this.MyPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlButtom.SuspendLayout();
            this.pnlShowPage.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            this.expandablePanel3.SuspendLayout();
            this.expandablePanel4.SuspendLayout();
            this.expandablePanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.expandablePanel5);
            this.pnlLeft.Controls.Add(this.expandablePanel4);
            this.pnlLeft.Controls.Add(this.expandablePanel3);
            this.pnlLeft.Controls.Add(this.expandablePanel2);
            this.pnlLeft.Controls.Add(this.expandablePanel1);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(220, 640);
            this.pnlLeft.TabIndex = 0;
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.Controls.Add(this.tvCash);
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(220, 536);
            this.expandablePanel1.TabIndex = 0;
            this.expandablePanel1.TitleText = "现金流水明细统计";
            this.expandablePanel1.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel1_ExpandedChanging);
            this.expandablePanel1.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel1_ExpandedChanged);
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.Controls.Add(this.tvGoods);
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(220, 536);
            this.expandablePanel2.TabIndex = 1;
            this.expandablePanel2.TitleText = "商品报表";
            this.expandablePanel2.Expanded = false;
            this.expandablePanel2.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel2_ExpandedChanging);
            this.expandablePanel2.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel2_ExpandedChanged);
            // 
            // expandablePanel3
            // 
            this.expandablePanel3.Controls.Add(this.tvWaiters);
            this.expandablePanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel3.Name = "expandablePanel3";
            this.expandablePanel3.Size = new System.Drawing.Size(220, 536);
            this.expandablePanel3.TabIndex = 2;
            this.expandablePanel3.TitleText = "器械出租/陪打报表";
            this.expandablePanel3.Expanded = false;
            this.expandablePanel3.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel3_ExpandedChanging);
            this.expandablePanel3.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel3_ExpandedChanged);
            // 
            // expandablePanel4
            // 
            this.expandablePanel4.Controls.Add(this.tvHandOver);
            this.expandablePanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel4.Name = "expandablePanel4";
            this.expandablePanel4.Size = new System.Drawing.Size(220, 536);
            this.expandablePanel4.TabIndex = 3;
            this.expandablePanel4.TitleText = "交接班记录";
            this.expandablePanel4.Expanded = false;
            this.expandablePanel4.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel4_ExpandedChanging);
            this.expandablePanel4.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel4_ExpandedChanged);
            // 
            // expandablePanel5
            // 
            this.expandablePanel5.Controls.Add(this.tvOthers);
            this.expandablePanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel5.Name = "expandablePanel5";
            this.expandablePanel5.Size = new System.Drawing.Size(220, 536);
            this.expandablePanel5.TabIndex = 4;
            this.expandablePanel5.TitleText = "其它";
            this.expandablePanel5.Expanded = false;
            this.expandablePanel5.ExpandedChanging += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel5_ExpandedChanging);
            this.expandablePanel5.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.expandablePanel5_ExpandedChanged);
            // 
            // tvCash
            // 
            this.tvCash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCash.HideSelection = false;
            this.tvCash.Name = "tvCash";
            this.tvCash.TabIndex = 0;
            this.tvCash.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvCash_NodeMouseClick);
            // 
            // tvGoods
            // 
            this.tvGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvGoods.HideSelection = false;
            this.tvGoods.Name = "tvGoods";
            this.tvGoods.TabIndex = 0;
            this.tvGoods.Nodes.Add(new System.Windows.Forms.TreeNode("单击选择时间", new System.Windows.Forms.TreeNode[] { new System.Windows.Forms.TreeNode("商品库存"), new System.Windows.Forms.TreeNode("商品入库明细"), new System.Windows.Forms.TreeNode("商品入库汇总"), new System.Windows.Forms.TreeNode("商品销售明细"), new System.Windows.Forms.TreeNode("商品销售汇总"), new System.Windows.Forms.TreeNode("商品销售按类别汇总") }));
            this.tvGoods.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvGoods_NodeMouseClick);
            // 
            // tvWaiters
            // 
            this.tvWaiters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvWaiters.HideSelection = false;
            this.tvWaiters.Name = "tvWaiters";
            this.tvWaiters.TabIndex = 0;
            this.tvWaiters.Nodes.Add(new System.Windows.Forms.TreeNode("单击选择时间", new System.Windows.Forms.TreeNode[] { new System.Windows.Forms.TreeNode("器械出租明细"), new System.Windows.Forms.TreeNode("器械出租汇总"), new System.Windows.Forms.TreeNode("陪打提成明细"), new System.Windows.Forms.TreeNode("陪打提成汇总") }));
            this.tvWaiters.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvWaiters_NodeMouseClick);
            // 
            // tvHandOver
            // 
            this.tvHandOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvHandOver.HideSelection = false;
            this.tvHandOver.Name = "tvHandOver";
            this.tvHandOver.TabIndex = 0;
            this.tvHandOver.Nodes.Add(new System.Windows.Forms.TreeNode("交接班记录(单击选择时间)"));
            this.tvHandOver.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvHandOver_NodeMouseClick);
            // 
            // tvOthers
            // 
            this.tvOthers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvOthers.HideSelection = false;
            this.tvOthers.Name = "tvOthers";
            this.tvOthers.TabIndex = 0;
            this.tvOthers.Nodes.Add(new System.Windows.Forms.TreeNode("台内预收押金"));
            this.tvOthers.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvOthers_NodeMouseClick);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.dgTextReport);
            this.pnlRight.Controls.Add(this.dgCashReport);
            this.pnlRight.Controls.Add(this.dgStoreDetailReport);
            this.pnlRight.Controls.Add(this.dgTempSaleReport);
            this.pnlRight.Controls.Add(this.dgGoodsInOutReport);
            this.pnlRight.Controls.Add(this.dgGoodsInReport);
            this.pnlRight.Controls.Add(this.dgGoodsInSummaryReport);
            this.pnlRight.Controls.Add(this.dgGoodsOutReport);
            this.pnlRight.Controls.Add(this.dgGoodsOutSummaryReport);
            this.pnlRight.Controls.Add(this.dgGoodsOutSummaryByTypeReport);
            this.pnlRight.Controls.Add(this.dgEquipmentHireReport);
            this.pnlRight.Controls.Add(this.dgEquipmentHireSummaryReport);
            this.pnlRight.Controls.Add(this.dgWaiterPlayReport);
            this.pnlRight.Controls.Add(this.dgDepositReport);
            this.pnlRight.Controls.Add(this.dgWaiterPlaySummaryReport);
            this.pnlRight.Controls.Add(this.pnlButtom);
            this.pnlRight.Controls.Add(this.pnlShowPage);
            this.pnlRight.Controls.Add(this.pnlTop);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.TabIndex = 1;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTime);
            this.pnlTop.Controls.Add(this.btnPrint);
            this.pnlTop.Controls.Add(this.btnExport);
            this.pnlTop.Controls.Add(this.buttonX1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(780, 34);
            this.pnlTop.TabIndex = 0;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(6, 6);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(500, 22);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "请指定查询的起止时间";
            // 
            // pnlShowPage
            // 
            this.pnlShowPage.Controls.Add(this.first);
            this.pnlShowPage.Controls.Add(this.prev);
            this.pnlShowPage.Controls.Add(this.next);
            this.pnlShowPage.Controls.Add(this.last);
            this.pnlShowPage.Controls.Add(this.all);
            this.pnlShowPage.Controls.Add(this.current);
            this.pnlShowPage.Controls.Add(this.lblTotal);
            this.pnlShowPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlShowPage.Name = "pnlShowPage";
            this.pnlShowPage.Size = new System.Drawing.Size(780, 32);
            this.pnlShowPage.TabIndex = 2;
            this.pnlShowPage.Visible = false;
            // 
            // current
            // 
            this.current.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.current.Location = new System.Drawing.Point(136, 6);
            this.current.Name = "current";
            this.current.Size = new System.Drawing.Size(60, 20);
            this.current.TabIndex = 2;
            this.current.SelectedIndexChanged += new System.EventHandler(this.current_SelectedIndexChanged);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(400, 6);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(100, 20);
            this.lblTotal.TabIndex = 6;
            this.lblTotal.Text = "共 0 页";
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.txtSumaryData);
            this.pnlButtom.Controls.Add(this.btnCopy);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(780, 30);
            this.pnlButtom.TabIndex = 3;
            this.pnlButtom.Visible = false;
            // 
            // txtSumaryData
            // 
            this.txtSumaryData.Border.Class = "TextBoxBorder";
            this.txtSumaryData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSumaryData.Name = "txtSumaryData";
            this.txtSumaryData.ReadOnly = true;
            this.txtSumaryData.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(534, 5);
            this.btnPrint.Size = new System.Drawing.Size(74, 24);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(610, 5);
            this.btnExport.Size = new System.Drawing.Size(74, 24);
            this.btnExport.Name = "btnExport";
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出Excel";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX1.Location = new System.Drawing.Point(696, 5);
            this.buttonX1.Size = new System.Drawing.Size(78, 24);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.TabIndex = 1;
            this.buttonX1.Text = "结账信息";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCopy.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCopy.Size = new System.Drawing.Size(60, 30);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.TabIndex = 1;
            this.btnCopy.Text = "复制";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // first
            // 
            this.first.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.first.Location = new System.Drawing.Point(6, 4);
            this.first.Size = new System.Drawing.Size(58, 24);
            this.first.Name = "first";
            this.first.TabIndex = 1;
            this.first.Text = "首页";
            this.first.Click += new System.EventHandler(this.first_Click);
            // 
            // prev
            // 
            this.prev.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.prev.Location = new System.Drawing.Point(68, 4);
            this.prev.Size = new System.Drawing.Size(58, 24);
            this.prev.Name = "prev";
            this.prev.TabIndex = 1;
            this.prev.Text = "上一页";
            this.prev.Click += new System.EventHandler(this.prev_Click);
            // 
            // next
            // 
            this.next.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.next.Location = new System.Drawing.Point(202, 4);
            this.next.Size = new System.Drawing.Size(58, 24);
            this.next.Name = "next";
            this.next.TabIndex = 1;
            this.next.Text = "下一页";
            this.next.Click += new System.EventHandler(this.next_Click);
            // 
            // last
            // 
            this.last.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.last.Location = new System.Drawing.Point(264, 4);
            this.last.Size = new System.Drawing.Size(58, 24);
            this.last.Name = "last";
            this.last.TabIndex = 1;
            this.last.Text = "尾页";
            this.last.Click += new System.EventHandler(this.last_Click);
            // 
            // all
            // 
            this.all.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.all.Location = new System.Drawing.Point(326, 4);
            this.all.Size = new System.Drawing.Size(58, 24);
            this.all.Name = "all";
            this.all.TabIndex = 1;
            this.all.Text = "全部";
            this.all.Click += new System.EventHandler(this.all_Click);
            // 
            // grids: one visible at a time, in pnlRight (SetCurrentDataGird docks it Fill)
            // 
            this.dgTextReport.ColumnHeadersVisible = false;
            this.dgCashReport.DoubleClick += new System.EventHandler(this.dgCashReport_DoubleClick);
            this.dgStoreDetailReport.DoubleClick += new System.EventHandler(this.dgStoreDetailReport_DoubleClick);
            this.dgTempSaleReport.DoubleClick += new System.EventHandler(this.dgTempSaleReport_DoubleClick);
            this.dgGoodsOutReport.DoubleClick += new System.EventHandler(this.dgGoodsOutReport_DoubleClick);
            this.dgEquipmentHireReport.DoubleClick += new System.EventHandler(this.dgEquipmentHireReport_DoubleClick);
            this.dgWaiterPlayReport.DoubleClick += new System.EventHandler(this.dgWaiterPlayReport_DoubleClick);
            // 
            // MyPrintDocument
            // 
            this.MyPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.MyPrintDocument_PrintPage);
            this.components.Add(this.MyPrintDocument);
            // 
            // FrmFinanceReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Name = "FrmFinanceReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "财务报表";
            this.Load += new System.EventHandler(this.FrmFinanceReport_Load);
            this.Resize += new System.EventHandler(this.FrmFinanceReport_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFinanceReport_FormClosing);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlButtom.ResumeLayout(false);
            this.pnlShowPage.ResumeLayout(false);
            this.expandablePanel1.ResumeLayout(false);
            this.expandablePanel2.ResumeLayout(false);
            this.expandablePanel3.ResumeLayout(false);
            this.expandablePanel4.ResumeLayout(false);
            this.expandablePanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx pnlLeft;
        private DevComponents.DotNetBar.PanelEx pnlRight;
        private DevComponents.DotNetBar.PanelEx pnlTop;
        private DevComponents.DotNetBar.PanelEx pnlButtom;
        private DevComponents.DotNetBar.PanelEx pnlShowPage;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel3;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel5;
        private System.Windows.Forms.TreeView tvCash;
        private System.Windows.Forms.TreeView tvGoods;
        private System.Windows.Forms.TreeView tvWaiters;
        private System.Windows.Forms.TreeView tvHandOver;
        private System.Windows.Forms.TreeView tvOthers;
        private DevComponents.DotNetBar.LabelX lblTime;
        private DevComponents.DotNetBar.LabelX lblTotal;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSumaryData;
        private DevComponents.DotNetBar.Controls.ComboBoxEx current;
        private DevComponents.DotNetBar.ButtonX btnPrint;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btnCopy;
        private DevComponents.DotNetBar.ButtonX first;
        private DevComponents.DotNetBar.ButtonX prev;
        private DevComponents.DotNetBar.ButtonX next;
        private DevComponents.DotNetBar.ButtonX last;
        private DevComponents.DotNetBar.ButtonX all;
        private System.Windows.Forms.DataGridView dgTextReport;
        private System.Windows.Forms.DataGridView dgCashReport;
        private System.Windows.Forms.DataGridView dgStoreDetailReport;
        private System.Windows.Forms.DataGridView dgTempSaleReport;
        private System.Windows.Forms.DataGridView dgGoodsInOutReport;
        private System.Windows.Forms.DataGridView dgGoodsInReport;
        private System.Windows.Forms.DataGridView dgGoodsInSummaryReport;
        private System.Windows.Forms.DataGridView dgGoodsOutReport;
        private System.Windows.Forms.DataGridView dgGoodsOutSummaryReport;
        private System.Windows.Forms.DataGridView dgGoodsOutSummaryByTypeReport;
        private System.Windows.Forms.DataGridView dgEquipmentHireReport;
        private System.Windows.Forms.DataGridView dgEquipmentHireSummaryReport;
        private System.Windows.Forms.DataGridView dgWaiterPlayReport;
        private System.Windows.Forms.DataGridView dgDepositReport;
        private System.Windows.Forms.DataGridView dgWaiterPlaySummaryReport;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnText;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column80;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column75;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column76;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column74;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column77;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column78;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column79;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column30;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column31;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column32;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column33;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column36;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column37;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column39;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column40;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column41;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column42;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column43;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column44;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column45;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column46;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column47;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column48;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column49;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column50;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column64;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column51;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column52;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column53;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column54;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column55;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column65;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column56;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column57;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column58;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column59;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column66;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column67;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column60;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column61;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column62;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column63;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Drawing.Printing.PrintDocument MyPrintDocument;
    }
}
