/*
 * Shows the goods list on the left and, for the selected good, its stock-in records and its sales
 * records on two tabs, each with its own pager. When the form is shown it binds the goods grid and
 * then loads records for the selected row through tabControl1_SelectedTabChanged. The good_name
 * field carries the selected name into every count query and record SQL. The page combo boxes
 * drive loading: bindDataToDgGoodsIn/Out fill a combo with page numbers and select one, and that
 * combo's SelectedIndexChanged handler fetches the page through ClsPageSelect and binds it. A
 * single instance is handed out through getInstance and cleared on closing; search, export and
 * stock-in entry work on the goods grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelbeTix.Controls;
using System.Diagnostics;

namespace BelbeTix.Forms
{
    /// <summary>
    /// Window for viewing stock-in and sales history per good. The record grids depend on good_name
    /// being set from the selected goods row before any of the page methods run.
    /// </summary>
    public class FrmAddAndSale : FrmBase
    {
        /// <summary>
        /// Instance returned by getInstance. It is reset to null in FormClosing, so the next call
        /// builds a new form instead of returning the closing one.
        /// </summary>
        private static FrmAddAndSale _this = null;

        private IContainer components = null;

        /// <summary>
        /// Updated on every goods selection change to the zero-based row index of the selected row.
        /// It is public so code outside the form can read it.
        /// </summary>
        public int dgGoodsSelectedIndex = 0;
        /// <summary>
        /// Name of the goods row currently selected, or empty when nothing is selected. The page
        /// counts and both record SQL builders filter on it, and tabControl1_SelectedTabChanged is
        /// the only place that sets it.
        /// </summary>
        private string good_name = string.Empty;

        #region 控件

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX btnGoodsIn;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DataGridView dgGoodOut;
        private DataGridView dgGoodsIn;
        private Label label1;
        private TextBox textBox1;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.ButtonX btnPageLase;
        private DevComponents.DotNetBar.ButtonX btnPageFist;
        private DevComponents.DotNetBar.ButtonX btnPageDown;
        private DevComponents.DotNetBar.ButtonX btnPageUp;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboxPageCurrent;
        private DevComponents.DotNetBar.LabelX lblTotal;
        private DevComponents.DotNetBar.ButtonX btnAll;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.ButtonX btnAllGoodOut;
        private DevComponents.DotNetBar.LabelX lblTotalGoodOut;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboxCurrentPageGoodOut;
        private DevComponents.DotNetBar.ButtonX btnPageDownGoodOut;
        private DevComponents.DotNetBar.ButtonX btnPageUpGoodOut;
        private DevComponents.DotNetBar.ButtonX btnLastPageGoodOut;
        private DevComponents.DotNetBar.ButtonX btnFirstPageGoodOut;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        public DevComponents.DotNetBar.TabControl tabControl1;
        public DataGridView dgGoods;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn Column4;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmAddAndSale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 单实例模式
        /// </summary>
        /// <returns></returns>
        public static FrmAddAndSale getInstance()
        {
            // Lazily creates the form. Until FormClosing clears _this, every call returns the same
            // object.
            if (_this == null)
                _this = new FrmAddAndSale();
            return _this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 界面布局

        /// <summary>
        /// Builds the layout: a top bar with the search box, search, show-all, export-type combo,
        /// export and stock-in buttons; the goods grid docked left; a splitter; and a tab control
        /// with a record grid and a pager panel on each tab. AutoGenerateColumns is turned off
        /// wherever data is bound, so each column's DataPropertyName must match a column name
        /// returned by the queries. For example, the sales time column binds "sale_time", which
        /// GetGoodOutSql produces as an alias.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle goodsHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle goodsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle goodsInHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle goodsInCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle goodOutHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle goodOutCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle saleTimeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle incomeTimeStyle = new DataGridViewCellStyle();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.btnGoodsIn = new DevComponents.DotNetBar.ButtonX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.dgGoods = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.btnAll = new DevComponents.DotNetBar.ButtonX();
            this.lblTotal = new DevComponents.DotNetBar.LabelX();
            this.cboxPageCurrent = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnPageDown = new DevComponents.DotNetBar.ButtonX();
            this.btnPageUp = new DevComponents.DotNetBar.ButtonX();
            this.btnPageLase = new DevComponents.DotNetBar.ButtonX();
            this.btnPageFist = new DevComponents.DotNetBar.ButtonX();
            this.dgGoodsIn = new DataGridView();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.btnAllGoodOut = new DevComponents.DotNetBar.ButtonX();
            this.lblTotalGoodOut = new DevComponents.DotNetBar.LabelX();
            this.cboxCurrentPageGoodOut = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnPageDownGoodOut = new DevComponents.DotNetBar.ButtonX();
            this.btnPageUpGoodOut = new DevComponents.DotNetBar.ButtonX();
            this.btnLastPageGoodOut = new DevComponents.DotNetBar.ButtonX();
            this.btnFirstPageGoodOut = new DevComponents.DotNetBar.ButtonX();
            this.dgGoodOut = new DataGridView();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((ISupportInitialize)(this.dgGoods)).BeginInit();
            this.panelEx3.SuspendLayout();
            ((ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            ((ISupportInitialize)(this.dgGoodsIn)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            this.panelEx5.SuspendLayout();
            ((ISupportInitialize)(this.dgGoodOut)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.buttonX3);
            this.panelEx1.Controls.Add(this.comboBoxEx1);
            this.panelEx1.Controls.Add(this.buttonX2);
            this.panelEx1.Controls.Add(this.btnSearch);
            this.panelEx1.Controls.Add(this.textBox1);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.btnGoodsIn);
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(713, 38);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX3.Location = new Point(529, 9);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new Size(75, 23);
            this.buttonX3.TabIndex = 10;
            this.buttonX3.Text = "导出Excel";
            this.buttonX3.Click += new EventHandler(this.buttonX3_Click);
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEx1.ItemHeight = 15;
            this.comboBoxEx1.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem3});
            this.comboBoxEx1.Location = new Point(421, 10);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new Size(101, 21);
            this.comboBoxEx1.TabIndex = 9;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "商品信息";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "入库信息";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "销售信息";
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new Point(315, 9);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(75, 23);
            this.buttonX2.TabIndex = 8;
            this.buttonX2.Text = "显示全部";
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = AccessibleRole.PushButton;
            this.btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSearch.Location = new Point(234, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "模糊查找";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(96, 10);
            this.textBox1.MaxLength = 40;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(123, 21);
            this.textBox1.TabIndex = 6;
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(15, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "输入商品信息";
            // 
            // btnGoodsIn
            // 
            this.btnGoodsIn.AccessibleRole = AccessibleRole.PushButton;
            this.btnGoodsIn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGoodsIn.Location = new Point(632, 9);
            this.btnGoodsIn.Name = "btnGoodsIn";
            this.btnGoodsIn.Size = new Size(75, 23);
            this.btnGoodsIn.TabIndex = 11;
            this.btnGoodsIn.Text = "商品入库";
            this.btnGoodsIn.Click += new EventHandler(this.btnGoodsIn_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.dgGoods);
            this.panelEx2.Dock = DockStyle.Left;
            this.panelEx2.Location = new Point(0, 38);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(309, 471);
            this.panelEx2.Style.Alignment = StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 1;
            // 
            // dgGoods
            // 
            this.dgGoods.AllowUserToAddRows = false;
            this.dgGoods.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgGoods.BackgroundColor = Color.White;
            this.dgGoods.BorderStyle = BorderStyle.Fixed3D;
            this.dgGoods.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            goodsHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            goodsHeaderStyle.BackColor = Color.LemonChiffon;
            goodsHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            goodsHeaderStyle.ForeColor = SystemColors.WindowText;
            goodsHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            goodsHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            goodsHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgGoods.ColumnHeadersDefaultCellStyle = goodsHeaderStyle;
            this.dgGoods.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgGoods.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column2,
            this.Column3});
            goodsCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            goodsCellStyle.BackColor = SystemColors.Window;
            goodsCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            goodsCellStyle.ForeColor = SystemColors.ControlText;
            goodsCellStyle.SelectionBackColor = SystemColors.Highlight;
            goodsCellStyle.SelectionForeColor = SystemColors.HighlightText;
            goodsCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgGoods.DefaultCellStyle = goodsCellStyle;
            this.dgGoods.Dock = DockStyle.Fill;
            this.dgGoods.EnableHeadersVisualStyles = false;
            this.dgGoods.GridColor = Color.FromArgb(255, 255, 192);
            this.dgGoods.Location = new Point(0, 0);
            this.dgGoods.MultiSelect = false;
            this.dgGoods.Name = "dgGoods";
            this.dgGoods.ReadOnly = true;
            this.dgGoods.RowHeadersVisible = false;
            this.dgGoods.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgGoods.RowTemplate.Height = 23;
            this.dgGoods.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgGoods.Size = new Size(309, 471);
            this.dgGoods.TabIndex = 12;
            this.dgGoods.DoubleClick += new EventHandler(this.dgGoods_DoubleClick);
            this.dgGoods.SelectionChanged += new EventHandler(this.dgGoods_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column1.DataPropertyName = "Good_name";
            this.Column1.FillWeight = 9F;
            this.Column1.HeaderText = "商品名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 82;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column8.DataPropertyName = "IncomeAcount";
            this.Column8.FillWeight = 9F;
            this.Column8.HeaderText = "入库量";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 69;
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column9.DataPropertyName = "SaleAcount";
            this.Column9.FillWeight = 9F;
            this.Column9.HeaderText = "销售量";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 69;
            // 
            // Column10
            // 
            this.Column10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column10.DataPropertyName = "StorageAcount";
            this.Column10.FillWeight = 9F;
            this.Column10.HeaderText = "库存量";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 69;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column2.DataPropertyName = "good_no";
            this.Column2.HeaderText = "编码";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column3.DataPropertyName = "good_code";
            this.Column3.HeaderText = "助记码";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = Color.FromArgb(0, 45, 150);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandFillColor = Color.FromArgb(0, 45, 150);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = SystemColors.ControlText;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = SystemColors.ControlText;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = Color.FromArgb(223, 237, 254);
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = Color.FromArgb(254, 142, 75);
            this.expandableSplitter1.HotBackColor2 = Color.FromArgb(255, 207, 139);
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = Color.FromArgb(0, 45, 150);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = SystemColors.ControlText;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = Color.FromArgb(0, 45, 150);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = Color.FromArgb(223, 237, 254);
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new Point(309, 38);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new Size(3, 471);
            this.expandableSplitter1.TabIndex = 2;
            this.expandableSplitter1.TabStop = false;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx3.Controls.Add(this.tabControl1);
            this.panelEx3.Dock = DockStyle.Fill;
            this.panelEx3.Location = new Point(312, 38);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(401, 471);
            this.panelEx3.Style.Alignment = StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new Font("宋体", 9F, FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 1;
            this.tabControl1.Size = new Size(401, 471);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Text = "tabControl1";
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.panelEx4);
            this.tabControlPanel1.Controls.Add(this.dgGoodsIn);
            this.tabControlPanel1.Dock = DockStyle.Fill;
            this.tabControlPanel1.Location = new Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new Padding(1);
            this.tabControlPanel1.Size = new Size(401, 446);
            this.tabControlPanel1.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            this.tabControlPanel1.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx4.Controls.Add(this.btnAll);
            this.panelEx4.Controls.Add(this.lblTotal);
            this.panelEx4.Controls.Add(this.cboxPageCurrent);
            this.panelEx4.Controls.Add(this.btnPageDown);
            this.panelEx4.Controls.Add(this.btnPageUp);
            this.panelEx4.Controls.Add(this.btnPageLase);
            this.panelEx4.Controls.Add(this.btnPageFist);
            this.panelEx4.Location = new Point(1, 414);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(399, 30);
            this.panelEx4.Style.Alignment = StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 15;
            // 
            // btnAll
            // 
            this.btnAll.AccessibleRole = AccessibleRole.PushButton;
            this.btnAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAll.Location = new Point(337, 4);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new Size(38, 23);
            this.btnAll.TabIndex = 6;
            this.btnAll.Text = "全部";
            this.btnAll.Click += new EventHandler(this.btnAll_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new Point(10, 4);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(78, 23);
            this.lblTotal.TabIndex = 5;
            this.lblTotal.Text = "共 0 页";
            // 
            // cboxPageCurrent
            // 
            this.cboxPageCurrent.DisplayMember = "Text";
            this.cboxPageCurrent.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboxPageCurrent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboxPageCurrent.ItemHeight = 15;
            this.cboxPageCurrent.Location = new Point(190, 4);
            this.cboxPageCurrent.Name = "cboxPageCurrent";
            this.cboxPageCurrent.Size = new Size(58, 21);
            this.cboxPageCurrent.TabIndex = 4;
            this.cboxPageCurrent.SelectedIndexChanged += new EventHandler(this.cobPageCurrent_SelectedIndexChanged);
            // 
            // btnPageDown
            // 
            this.btnPageDown.AccessibleRole = AccessibleRole.PushButton;
            this.btnPageDown.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPageDown.Location = new Point(251, 4);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new Size(45, 23);
            this.btnPageDown.TabIndex = 3;
            this.btnPageDown.Text = "下一页";
            this.btnPageDown.Click += new EventHandler(this.btnPageDown_Click);
            // 
            // btnPageUp
            // 
            this.btnPageUp.AccessibleRole = AccessibleRole.PushButton;
            this.btnPageUp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPageUp.Location = new Point(144, 4);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new Size(43, 23);
            this.btnPageUp.TabIndex = 2;
            this.btnPageUp.Text = "上一页";
            this.btnPageUp.Click += new EventHandler(this.btnPageUp_Click);
            // 
            // btnPageLase
            // 
            this.btnPageLase.AccessibleRole = AccessibleRole.PushButton;
            this.btnPageLase.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPageLase.Location = new Point(299, 4);
            this.btnPageLase.Name = "btnPageLase";
            this.btnPageLase.Size = new Size(35, 23);
            this.btnPageLase.TabIndex = 1;
            this.btnPageLase.Text = "尾页";
            this.btnPageLase.Click += new EventHandler(this.btnPageLase_Click);
            // 
            // btnPageFist
            // 
            this.btnPageFist.AccessibleRole = AccessibleRole.PushButton;
            this.btnPageFist.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPageFist.Location = new Point(103, 4);
            this.btnPageFist.Name = "btnPageFist";
            this.btnPageFist.Size = new Size(36, 23);
            this.btnPageFist.TabIndex = 0;
            this.btnPageFist.Text = "首页";
            this.btnPageFist.Click += new EventHandler(this.btnPageFist_Click);
            // 
            // dgGoodsIn
            // 
            this.dgGoodsIn.AllowUserToAddRows = false;
            this.dgGoodsIn.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgGoodsIn.BackgroundColor = Color.White;
            this.dgGoodsIn.BorderStyle = BorderStyle.Fixed3D;
            this.dgGoodsIn.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            goodsInHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            goodsInHeaderStyle.BackColor = Color.LemonChiffon;
            goodsInHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            goodsInHeaderStyle.ForeColor = SystemColors.WindowText;
            goodsInHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            goodsInHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            goodsInHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgGoodsIn.ColumnHeadersDefaultCellStyle = goodsInHeaderStyle;
            this.dgGoodsIn.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.Column4});
            goodsInCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            goodsInCellStyle.BackColor = SystemColors.Window;
            goodsInCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            goodsInCellStyle.ForeColor = SystemColors.ControlText;
            goodsInCellStyle.SelectionBackColor = SystemColors.Highlight;
            goodsInCellStyle.SelectionForeColor = SystemColors.HighlightText;
            goodsInCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgGoodsIn.DefaultCellStyle = goodsInCellStyle;
            this.dgGoodsIn.EnableHeadersVisualStyles = false;
            this.dgGoodsIn.GridColor = Color.FromArgb(255, 255, 192);
            this.dgGoodsIn.Location = new Point(1, 1);
            this.dgGoodsIn.MultiSelect = false;
            this.dgGoodsIn.Name = "dgGoodsIn";
            this.dgGoodsIn.ReadOnly = true;
            this.dgGoodsIn.RowHeadersVisible = false;
            this.dgGoodsIn.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgGoodsIn.RowTemplate.Height = 23;
            this.dgGoodsIn.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgGoodsIn.Size = new Size(399, 410);
            this.dgGoodsIn.TabIndex = 14;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "入库信息";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.panelEx5);
            this.tabControlPanel2.Controls.Add(this.dgGoodOut);
            this.tabControlPanel2.Dock = DockStyle.Fill;
            this.tabControlPanel2.Location = new Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new Padding(1);
            this.tabControlPanel2.Size = new Size(401, 446);
            this.tabControlPanel2.Style.BackColor1.Color = Color.FromArgb(253, 253, 254);
            this.tabControlPanel2.Style.BackColor2.Color = Color.FromArgb(157, 188, 227);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = Color.FromArgb(146, 165, 199);
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // panelEx5
            // 
            this.panelEx5.CanvasColor = SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx5.Controls.Add(this.btnAllGoodOut);
            this.panelEx5.Controls.Add(this.lblTotalGoodOut);
            this.panelEx5.Controls.Add(this.cboxCurrentPageGoodOut);
            this.panelEx5.Controls.Add(this.btnPageDownGoodOut);
            this.panelEx5.Controls.Add(this.btnPageUpGoodOut);
            this.panelEx5.Controls.Add(this.btnLastPageGoodOut);
            this.panelEx5.Controls.Add(this.btnFirstPageGoodOut);
            this.panelEx5.Location = new Point(1, 414);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new Size(399, 30);
            this.panelEx5.Style.Alignment = StringAlignment.Center;
            this.panelEx5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.TabIndex = 16;
            // 
            // btnAllGoodOut
            // 
            this.btnAllGoodOut.AccessibleRole = AccessibleRole.PushButton;
            this.btnAllGoodOut.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAllGoodOut.Location = new Point(337, 4);
            this.btnAllGoodOut.Name = "btnAllGoodOut";
            this.btnAllGoodOut.Size = new Size(38, 23);
            this.btnAllGoodOut.TabIndex = 6;
            this.btnAllGoodOut.Text = "全部";
            this.btnAllGoodOut.Click += new EventHandler(this.btnAllGoodOut_Click);
            // 
            // lblTotalGoodOut
            // 
            this.lblTotalGoodOut.Location = new Point(10, 4);
            this.lblTotalGoodOut.Name = "lblTotalGoodOut";
            this.lblTotalGoodOut.Size = new Size(78, 23);
            this.lblTotalGoodOut.TabIndex = 5;
            this.lblTotalGoodOut.Text = "共 0 页";
            // 
            // cboxCurrentPageGoodOut
            // 
            this.cboxCurrentPageGoodOut.DisplayMember = "Text";
            this.cboxCurrentPageGoodOut.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboxCurrentPageGoodOut.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboxCurrentPageGoodOut.ItemHeight = 15;
            this.cboxCurrentPageGoodOut.Location = new Point(190, 4);
            this.cboxCurrentPageGoodOut.Name = "cboxCurrentPageGoodOut";
            this.cboxCurrentPageGoodOut.Size = new Size(58, 21);
            this.cboxCurrentPageGoodOut.TabIndex = 4;
            this.cboxCurrentPageGoodOut.SelectedIndexChanged += new EventHandler(this.cboxCurrentPageGoodOut_SelectedIndexChanged);
            // 
            // btnPageDownGoodOut
            // 
            this.btnPageDownGoodOut.AccessibleRole = AccessibleRole.PushButton;
            this.btnPageDownGoodOut.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPageDownGoodOut.Location = new Point(251, 4);
            this.btnPageDownGoodOut.Name = "btnPageDownGoodOut";
            this.btnPageDownGoodOut.Size = new Size(45, 23);
            this.btnPageDownGoodOut.TabIndex = 3;
            this.btnPageDownGoodOut.Text = "下一页";
            this.btnPageDownGoodOut.Click += new EventHandler(this.btnPageDownGoodOut_Click);
            // 
            // btnPageUpGoodOut
            // 
            this.btnPageUpGoodOut.AccessibleRole = AccessibleRole.PushButton;
            this.btnPageUpGoodOut.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPageUpGoodOut.Location = new Point(144, 4);
            this.btnPageUpGoodOut.Name = "btnPageUpGoodOut";
            this.btnPageUpGoodOut.Size = new Size(43, 23);
            this.btnPageUpGoodOut.TabIndex = 2;
            this.btnPageUpGoodOut.Text = "上一页";
            this.btnPageUpGoodOut.Click += new EventHandler(this.btnPageUpGoodOut_Click);
            // 
            // btnLastPageGoodOut
            // 
            this.btnLastPageGoodOut.AccessibleRole = AccessibleRole.PushButton;
            this.btnLastPageGoodOut.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnLastPageGoodOut.Location = new Point(299, 4);
            this.btnLastPageGoodOut.Name = "btnLastPageGoodOut";
            this.btnLastPageGoodOut.Size = new Size(35, 23);
            this.btnLastPageGoodOut.TabIndex = 1;
            this.btnLastPageGoodOut.Text = "尾页";
            this.btnLastPageGoodOut.Click += new EventHandler(this.btnLastPageGoodOut_Click);
            // 
            // btnFirstPageGoodOut
            // 
            this.btnFirstPageGoodOut.AccessibleRole = AccessibleRole.PushButton;
            this.btnFirstPageGoodOut.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFirstPageGoodOut.Location = new Point(103, 4);
            this.btnFirstPageGoodOut.Name = "btnFirstPageGoodOut";
            this.btnFirstPageGoodOut.Size = new Size(36, 23);
            this.btnFirstPageGoodOut.TabIndex = 0;
            this.btnFirstPageGoodOut.Text = "首页";
            this.btnFirstPageGoodOut.Click += new EventHandler(this.btnFirstPageGoodOut_Click);
            // 
            // dgGoodOut
            // 
            this.dgGoodOut.AllowUserToAddRows = false;
            this.dgGoodOut.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgGoodOut.BackgroundColor = Color.White;
            this.dgGoodOut.BorderStyle = BorderStyle.Fixed3D;
            this.dgGoodOut.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            goodOutHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            goodOutHeaderStyle.BackColor = Color.LemonChiffon;
            goodOutHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            goodOutHeaderStyle.ForeColor = SystemColors.WindowText;
            goodOutHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            goodOutHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            goodOutHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgGoodOut.ColumnHeadersDefaultCellStyle = goodOutHeaderStyle;
            this.dgGoodOut.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgGoodOut.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8});
            goodOutCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            goodOutCellStyle.BackColor = SystemColors.Window;
            goodOutCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            goodOutCellStyle.ForeColor = SystemColors.ControlText;
            goodOutCellStyle.SelectionBackColor = SystemColors.Highlight;
            goodOutCellStyle.SelectionForeColor = SystemColors.HighlightText;
            goodOutCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgGoodOut.DefaultCellStyle = goodOutCellStyle;
            this.dgGoodOut.EnableHeadersVisualStyles = false;
            this.dgGoodOut.GridColor = Color.FromArgb(255, 255, 192);
            this.dgGoodOut.Location = new Point(1, 1);
            this.dgGoodOut.MultiSelect = false;
            this.dgGoodOut.Name = "dgGoodOut";
            this.dgGoodOut.ReadOnly = true;
            this.dgGoodOut.RowHeadersVisible = false;
            this.dgGoodOut.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgGoodOut.RowTemplate.Height = 23;
            this.dgGoodOut.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgGoodOut.Size = new Size(399, 410);
            this.dgGoodOut.TabIndex = 13;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "good_name";
            this.dataGridViewTextBoxColumn5.FillWeight = 9F;
            this.dataGridViewTextBoxColumn5.HeaderText = "商品名称";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 82;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn6.DataPropertyName = "sale_time";
            saleTimeStyle.Format = "yyyy-MM-dd HH:mm:ss";
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = saleTimeStyle;
            this.dataGridViewTextBoxColumn6.FillWeight = 12F;
            this.dataGridViewTextBoxColumn6.HeaderText = "销售时间";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 120;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn7.DataPropertyName = "acount";
            this.dataGridViewTextBoxColumn7.FillWeight = 9F;
            this.dataGridViewTextBoxColumn7.HeaderText = "销售数量";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 82;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn8.DataPropertyName = "emp_name";
            this.dataGridViewTextBoxColumn8.FillWeight = 9F;
            this.dataGridViewTextBoxColumn8.HeaderText = "收银员";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 69;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "销售信息";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Good_name";
            this.dataGridViewTextBoxColumn1.FillWeight = 9F;
            this.dataGridViewTextBoxColumn1.HeaderText = "商品名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 82;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "IncomeAcount";
            this.dataGridViewTextBoxColumn2.FillWeight = 9F;
            this.dataGridViewTextBoxColumn2.HeaderText = "入库量";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 69;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "IncomeTime";
            incomeTimeStyle.Format = "yyyy-MM-dd HH:mm:ss";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = incomeTimeStyle;
            this.dataGridViewTextBoxColumn3.FillWeight = 9F;
            this.dataGridViewTextBoxColumn3.HeaderText = "入库时间        ";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "emp_name";
            this.dataGridViewTextBoxColumn4.FillWeight = 9F;
            this.dataGridViewTextBoxColumn4.HeaderText = "收银员";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 69;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column4.DataPropertyName = "reson";
            this.Column4.HeaderText = "退货原因";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 200;
            // 
            // FrmAddAndSale
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(713, 509);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Name = "FrmAddAndSale";
            this.Text = "商品入库与销售";
            this.Load += new EventHandler(this.FrmAddAndSale_Load);
            this.Shown += new EventHandler(this.FrmAddAndSale_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FrmAddAndSale_FormClosing);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgGoods)).EndInit();
            this.panelEx3.ResumeLayout(false);
            ((ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            ((ISupportInitialize)(this.dgGoodsIn)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            ((ISupportInitialize)(this.dgGoodOut)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddAndSale_Load(object sender, EventArgs e)
        {
            // The designer leaves the sales tab selected (SelectedTabIndex = 1). This switches to
            // the stock-in tab before the form appears. The goods grid is bound only in Shown, so
            // the record grids are filled there.
            tabControl1.SelectedTab = tabControl1.Tabs["tabItem1"];
        }

        /// <summary>
        /// 商品入库按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGoodsIn_Click(object sender, EventArgs e)
        {
            // 经理登录
            if (GlobalControl.getInstance().isManagerLog())
            {
                // Under a manager login the stock-in action is refused with a warning and nothing
                // else runs.
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }

            // With no goods rows there is no name to pass on. The grid uses full-row selection
            // with MultiSelect off, so SelectedRows[0] below is the single chosen row.
            if (dgGoods.Rows.Count < 1)
                return;

            // Column1 is bound to Good_name. Its text prefills the name field of the stock-in
            // dialog, which is opened modally next.
            string goodsName = dgGoods.SelectedRows[0].Cells["Column1"].Value.ToString();

            // 打开修改商品数量界面
            FrmGoodsIn formGoodsIn = FrmGoodsIn.getInstance();

            // 设置默认选择商品
            formGoodsIn.txtGoodName.Text = goodsName;

            // 商品入库操作界面不能多开
            formGoodsIn.ShowDialog();

            // 入库成功后刷新入库信息列表
            cobPageCurrent_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 双击数据项弹出商品入库正式界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgGoods_DoubleClick(object sender, EventArgs e)
        {
            // 经理登录
            if (GlobalControl.getInstance().isManagerLog())
            {
                // Repeats the manager check before delegating; btnGoodsIn_Click then checks again
                // on its own.
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }

            // Passes nulls because btnGoodsIn_Click ignores its sender and event arguments.
            btnGoodsIn_Click(null, null);
        }

        /// <summary>
        /// 关闭事件,清楚实例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddAndSale_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Forgets the instance so getInstance creates a fresh form next time. The main
            // window's goods list is then refilled, since stock may have changed while this form
            // was open.
            _this = null;

            // 刷新商品列表
            FrmMain.getInstance().fillGoodsData();
        }

        /// <summary>
        /// 模糊查找事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // An empty search box leaves the grid untouched.
            if (this.textBox1.Text == "")
            {
                return;
            }

            //1.显示->进行模糊查询
            //从后向前
            for (int i = dgGoods.Rows.Count - 1; i > -1; i--)
            {
                // 在商品列表里搜索输入的内容
                bool flag = false;
                // Checks every column, including the hidden code and mnemonic-code columns
                // (Column2, Column3). A row therefore survives when the text appears only in one
                // of those hidden values. The outer loop runs from the last row upward, so
                // removing row i does not shift the rows still to be visited.
                for (int j = 0; j < dgGoods.Columns.Count; j++)
                {

                    // string.Contains here is ordinal and case-sensitive. Searching "ab" keeps a
                    // row showing "Cab" but not one showing "CAB".
                    if (dgGoods.Rows[i].Cells[j].FormattedValue.ToString().Contains(textBox1.Text))
                    {
                        flag = true;
                        // One matching cell is enough to keep the row.
                        break;
                    }
                }

                // 如果整行都没查到数据 则删除行
                if (!flag)
                {
                    // Removes the row from the grid's bound data. Clicking "显示全部" (buttonX2)
                    // rebinds the full goods list and brings removed rows back.
                    dgGoods.Rows.RemoveAt(i);
                }
            }

            // 修改搜索输入状态
            textBox1.Text = "";
            // The box is cleared but the filtered rows stay, so searches narrow step by step.
            // Searching "a" and then "b" leaves only rows that matched both.
            textBox1.Focus();
        }

        /// <summary>
        /// 切换标签时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            //根据当前切换的选项进行不同操作
            if (dgGoods.SelectedRows.Count > 0)
            {
                // Takes the selected good's name before loading, because GoodsInGetPageNum,
                // GetGoodInSql and their sales counterparts all read good_name.
                this.good_name = dgGoods.SelectedRows[0].Cells["Column1"].Value.ToString();
                // Only the grid of the tab now visible is reloaded. The other tab reloads when it
                // is selected, because that selection raises this handler again.
                this.selectItemChanged(tabControl1.SelectedTab.Text);
            }
            else
            {
                // With no selection both record grids are emptied, and good_name is cleared so
                // later queries match no name.
                this.good_name = string.Empty;

                dgGoodOut.DataSource = null;
                dgGoodsIn.DataSource = null;

            }
        }

        /// <summary>
        /// 列表重新选择事件,刷新右边的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgGoods_SelectionChanged(object sender, EventArgs e)
        {
            if (dgGoods.SelectedRows.Count > 0)
            {
                // Remembers the zero-based index of the newly selected goods row.
                dgGoodsSelectedIndex = dgGoods.SelectedRows[0].Index;
            }
            // Every change of goods selection reloads the visible tab's records. Nulls are passed
            // because the handler never reads its arguments.
            tabControl1_SelectedTabChanged(null, null);
        }
        
        /// <summary>
        /// 根据选项的变化进行不同操作
        /// </summary>
        /// <param name="tabName"></param>
        private void selectItemChanged(string tabName)
        {
            // The cases compare against the tab captions set on tabItem1 and tabItem2. Changing a
            // caption without changing the matching case stops that tab from loading.
            switch (tabName)
            {
                // 选择商品入库信息
                case "入库信息":
                    // Emptying the page list makes bindDataToDgGoodsIn recount pages for the new
                    // good_name instead of reusing the previous good's page count.
                    cboxPageCurrent.Items.Clear();

                    // Cleared first because a good with zero records gets no page selected, so
                    // nothing would overwrite the previous good's rows.
                    dgGoodsIn.DataSource = null;
                    // Always starts the newly selected good at page 1.
                    bindDataToDgGoodsIn(1);
                    break;

                // 选择商品销售信息
                case "销售信息":
                    // Same reset for the sales pager, so its pages are recounted for the current
                    // good.
                    cboxCurrentPageGoodOut.Items.Clear();
                    dgGoodOut.DataSource = null;
                    // Starts the sales records at page 1.
                    bindDataToDgGoodsOut(1);
                    break;

                // Any other tab caption loads nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// 显示全部商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Reloads all goods from GlobalControl, undoing the row removals made by the search.
            bindDataToDgGoods();
        }

        /// <summary>
        /// 回车搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch_Click(null, null);
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX3_Click(object sender, EventArgs e)
        {
            // The export type combo is set to 0 in Shown; a negative index means nothing is
            // chosen, so nothing is exported.
            if (this.comboBoxEx1.SelectedIndex < 0)
                return;

            // 商品信息
            if (this.comboBoxEx1.SelectedIndex == 0)
            {
                // The file name is the AppTitle value from the OFFICIAL section of AppConfig.ini
                // in the startup folder, followed by a fixed suffix. Index 0 exports the goods
                // grid, 1 the stock-in grid, and any other index the sales grid.
                string fileName = ClsOperateIni.IniReadValue("OFFICIAL", "AppTitle", Application.StartupPath + "//AppConfig.ini") + "导出商品信息列表.xls";

                // 导出Excel
                exportExcel(dgGoods, fileName);
            }
            // 入库信息
            else if (this.comboBoxEx1.SelectedIndex == 1)
            {
                string fileName = ClsOperateIni.IniReadValue("OFFICIAL", "AppTitle", Application.StartupPath + "//AppConfig.ini") + "导出商品入库信息列表.xls";

                // 导出Excel
                exportExcel(dgGoodsIn, fileName);
            }
            // 销售信息
            else
            {
                string fileName = ClsOperateIni.IniReadValue("OFFICIAL", "AppTitle", Application.StartupPath + "//AppConfig.ini") + "导出商品销售信息列表.xls";

                // 导出Excel
                exportExcel(dgGoodOut, fileName);
            }
        }

        /// <summary>
        /// 导出商品
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="fileName"></param>
        private void exportExcel(DataGridView dgv,string fileName) 
        {
            // The same string is passed as both of the first two arguments. A returned "-1" means
            // no file was written, and the success prompt is skipped.
            string path = ClsExportExcel.export(fileName, fileName, string.Empty, dgv, this);
            if (!path.Equals("-1"))
            {
                // 是否查看文件
                FrmDialog frmDialog = new FrmDialog("文件保存成功", "查看?", "2");

                // 查看
                if (frmDialog.confirm().DialogResult == DialogResult.OK)
                {
                    // 打开文件
                    Process.Start(path);
                }

                // Sets this form's DialogResult back to None. For a form shown modally, any other
                // value would close it.
                this.DialogResult = DialogResult.None;
            }    
        }

        /// <summary>
        /// 显示入库商品
        /// </summary>
        public void bindDataToDgGoods()
        {
            // 设置鼠标样式等待
            this.Cursor = Cursors.WaitCursor;

            // 获取本地商品库
            DataSet myDataSet = GlobalControl.getInstance().getGoodsList("");

            // Only the designer columns appear; they are matched to the "myTable" table by
            // DataPropertyName.
            this.dgGoods.AutoGenerateColumns = false;
            this.dgGoods.DataSource = myDataSet.Tables["myTable"];

            // 恢复鼠标样式
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 加载完毕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddAndSale_Shown(object sender, EventArgs e)
        {
            // Order matters: the goods grid is bound first so a selected row exists when the
            // record tab is loaded on the next line.
            bindDataToDgGoods();

            tabControl1_SelectedTabChanged(null, null);

            // Defaults the export type to the goods list.
            this.comboBoxEx1.SelectedIndex = 0;

            textBox1.Focus();
        }

        /// <summary>
        /// 按Esc关闭窗口，屏蔽空格及部分标点键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Win32 message code for a key pressed together with Alt or F10.
            const int WM_SYSKEYDOWN = 0x104;
            // Win32 message code for an ordinary key press.
            const int WM_KEYDOWN = 0x100;

            //按下Space、分号、逗号、引号时不再处理
            if (msg.Msg== WM_KEYDOWN | msg.Msg == WM_SYSKEYDOWN)
            {
               
                // keyData includes modifier keys. Shift+Space is not equal to Keys.Space and so is
                // not blocked.
                switch (keyData)
                {
                    case Keys.Escape:
                        // Esc closes the form. The method then returns false, so the key still
                        // goes on to normal processing.
                        this.Close();
                        break;
                    case Keys.Space:
                        // Returning true consumes the key here, before any child control sees it.
                        // Space, semicolon, comma and quote therefore cannot be typed anywhere on
                        // this form, including the search box.
                        return true; //不再处理此消息，即原按键失效
                    case Keys.OemSemicolon:
                        return true;
                    case Keys.Oemcomma: 
                        return true;
                    case Keys.OemQuotes:
                        return true;

                    default: break;
                }
                
                  
            }
            // All other keys go through normal processing.
            return false;
        }

        /// <summary>
        /// 全角转半角
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is replaced with the result of ClsRegular.SBCToDBC before the
            // box shows it. Pasted text does not raise KeyPress and is not converted.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal; for example,
            // it's becomes it''s. A null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #region 入库信息页面设置

        /// <summary>
        /// 填充入库数据
        /// </summary>
        public void bindDataToDgGoodsIn(int PageIndex)
        {
            // 页码列表为空时重新计算页数；有页码时选中传入页码
            if (cboxPageCurrent.Items.Count < 1)
            {
                // Runs only on a fresh page list. page[0] is the record count and page[1] is the
                // page count.
                int[] page = GoodsInGetPageNum();

                for (int i = 0; i < page[1]; i++)
                {
                    int s = i + 1;
                    // Adds page numbers 1 through page[1]. With 45 records and a PageCapacity of
                    // 20, the combo gets 1, 2 and 3.
                    cboxPageCurrent.Items.Add(s);
                }
                // Shows the total page count, for example "共 3 页".
                lblTotal.Text = "共 " + page[1].ToString() + " 页";
            }

            // With zero records there are no pages, no item is selected, and the grid stays as it
            // was cleared.
            if (cboxPageCurrent.Items.Count > 0)
            {
                // Selecting the item raises cobPageCurrent_SelectedIndexChanged, which runs the
                // query and fills the grid. If PageIndex is already the selected page, no event
                // fires and nothing reloads. PageIndex must be between 1 and the item count.
                cboxPageCurrent.SelectedIndex = PageIndex - 1;
            }
        }

        /// <summary>
        /// 获得页数
        /// </summary>
        private int[] GoodsInGetPageNum()
        {
            // 当前商品入库信息总记录
            string ssql = "select count(*) from t_goods_in where symbol='" + GlobalControl.symbol + "' and good_name='" + EscapeSql(this.good_name) + "' ";
            // If the scalar result cannot be parsed as an int, TryParse leaves the count at 0,
            // which yields zero pages.
            int iRecords = 0;
            int.TryParse(DBO.getInstance().GetExcuteScalar(ssql), out iRecords);

            //总记录/每页包含记录数为总页数
            double iTmp = iRecords * 1.0 / ClsPageSelect.PageCapacity;
            // Rounds up so a partial last page counts as a page. For example, 41 records at 20 per
            // page gives ceil(2.05) = 3 pages.
            int iPage = (int)System.Math.Ceiling(iTmp);

            int[] page = new int[2];
            page[0] = iRecords;
            page[1] = iPage;
            return page;
        }

        /// <summary>
        /// 获得入库信息SQL
        /// </summary>
        private string GetGoodInSql()
        {
            string sql = string.Empty;

            // A select-list fragment with no leading select keyword, handed to ClsPageSelect as it
            // is. Current and deleted employees are combined so that records made by a removed
            // employee still join to a name.
            sql += " tgi.*,te.emp_name from t_Goods_In tgi,(select * from t_emp union select * from t_emp_del) te ";

            // On Access, Emp_id is converted with CInt before it is compared with te.id. The other
            // branch compares the two columns directly.
            if (GlobalControl.IsAccess)
            {
                sql += "where CInt(tgi.Emp_id)=te.id and tgi.symbol=te.symbol and te.symbol='" + GlobalControl.symbol + "' and tgi.good_name='" + EscapeSql(this.good_name) + "' ";
            }
            else
            {
                sql += "where tgi.Emp_id=te.id and tgi.symbol=te.symbol and te.symbol='" + GlobalControl.symbol + "' and tgi.good_name='" + EscapeSql(this.good_name) + "' ";
            }

            return sql;
        }

        /// <summary>
        /// 首页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageFist_Click(object sender, EventArgs e)
        {
            // With no pages there is nothing to move to.
            if (cboxPageCurrent.Items.Count < 1)
                return;

            else
            {
                bindDataToDgGoodsIn(1);
            }
        }
        /// <summary>
        /// 上一页按钮事件
        /// </summary>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            //当前页无记录
            if (cboxPageCurrent.Items.Count < 1)
                return;
            else
            {
                //当前是首页
                int i = cboxPageCurrent.SelectedIndex;
                // SelectedIndex is zero-based while page numbers start at 1, so the previous page
                // number equals the current index. On page 3 (index 2), page 2 is requested; on
                // page 1 (index 0), nothing happens.
                if (i == 0)
                {
                    return;
                }
                else
                {
                    bindDataToDgGoodsIn(i);
                }
            }
        }

        /// <summary>
        /// 下一页按钮事件
        /// </summary>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            //当前页无记录
            if (cboxPageCurrent.Items.Count < 1)
                return;
            else
            {
                //当前是末页
                int i = cboxPageCurrent.SelectedIndex + 2;
                // The next page number is the index plus 2. On page 3 of 3 (index 2) this gives 4,
                // which exceeds the 3 items, so nothing happens.
                if (i > cboxPageCurrent.Items.Count)
                {
                    return;
                }
                else
                {
                    bindDataToDgGoodsIn(i);
                }
            }
        }

        /// <summary>
        /// 尾页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageLase_Click(object sender, EventArgs e)
        {
            //当前页无记录
            if (cboxPageCurrent.Items.Count < 1)
                return;
            else
            {
                // The last page number equals the number of page items.
                int i = cboxPageCurrent.Items.Count;
                bindDataToDgGoodsIn(i);
            }
        }

        /// <summary>
        /// 当前页码变化事件
        /// </summary>
        private void cobPageCurrent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the zero-based combo index to a page number. The total record count is
            // re-queried on every page change and passed to ClsPageSelect, and the page list
            // itself is not rebuilt here. btnGoodsIn_Click also calls this handler after the
            // dialog closes, which refreshes the current page.
            int i = cboxPageCurrent.SelectedIndex + 1;

            // 获得当前页的记录
            DataTable dt = ClsPageSelect.GetRecordByPageIndex(GoodsInGetPageNum()[0], i, GetGoodInSql(), "incometime");

            // 开始填充数据
            FillGoodInData(dt);
        }

        /// <summary>
        /// 全部按钮事件
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            // Loads every stock-in record of the selected good in one table, ignoring the pager.
            // The page combo keeps its previous selection.
            DataTable dt = ClsPageSelect.GetAllRecord(GetGoodInSql());

            // 填充数据
            FillGoodInData(dt);
        }

        /// <summary>
        /// 填充商品数据
        /// </summary>
        /// <param name="dt"></param>
        private void FillGoodInData(DataTable dt)
        {
            this.Cursor = Cursors.WaitCursor;

            this.dgGoodsIn.AutoGenerateColumns = false;
            // Replaces the grid's rows with the given table; the designer columns pick fields by
            // DataPropertyName.
            this.dgGoodsIn.DataSource = dt;

            this.Cursor = Cursors.Default;
        }
        #endregion

        #region 销售信息页面设置

        /// <summary>
        /// 填充出售数据
        /// </summary>
        public void bindDataToDgGoodsOut(int PageIndex)
        {
            // 页码列表为空时重新计算页数；有页码时选中传入页码
            if (cboxCurrentPageGoodOut.Items.Count < 1)
            {
                // Same recount as the stock-in pager, using the sales record count for good_name.
                int[] page = GoodsOutGetPageNum();

                for (int i = 0; i < page[1]; i++)
                {
                    int s = i + 1;
                    cboxCurrentPageGoodOut.Items.Add(s);
                }
                // Shows the sales page total.
                lblTotalGoodOut.Text = "共 " + page[1].ToString() + " 页";
            }

            if (cboxCurrentPageGoodOut.Items.Count > 0)
            {
                // Raises cboxCurrentPageGoodOut_SelectedIndexChanged, which loads the page.
                // Selecting the page already shown raises nothing.
                cboxCurrentPageGoodOut.SelectedIndex = PageIndex - 1;
            }
        }

        /// <summary>
        /// 获得页数
        /// </summary>
        private int[] GoodsOutGetPageNum()
        {
            // 当前商品销售信息总记录
            string ssql = "select count(*) from t_goods_out where symbol='" + GlobalControl.symbol + "' and good_name='" + EscapeSql(this.good_name) + "'";
            // A result that cannot be parsed leaves 0 records, which yields zero pages.
            int iRecords = 0;
            int.TryParse(DBO.getInstance().GetExcuteScalar(ssql), out iRecords);

            //总记录/每页包含记录数为总页数
            double iTmp = iRecords * 1.0 / ClsPageSelect.PageCapacity;
            // Rounds up to whole pages, as on the stock-in side.
            int iPage = (int)System.Math.Ceiling(iTmp);

            int[] page = new int[2];
            page[0] = iRecords;
            page[1] = iPage;
            return page;
        }

        /// <summary>
        /// 获得销售信息SQL
        /// </summary>
        private string GetGoodOutSql()
        {
            string sql = string.Empty;

            // Renames checkouttime to sale_time, the name bound by the grid column and passed as
            // the ordering column when a page is fetched. Rows whose emp_id is null are excluded.
            sql = " tgo.good_name,tgo.checkouttime as sale_time,tgo.acount,te.emp_name from t_goods_out tgo,(select * from t_emp union select * from t_emp_del) te where tgo.emp_id is not null and CInt(tgo.Emp_id)=te.id and tgo.symbol=te.symbol and te.symbol='" + GlobalControl.symbol + "' and tgo.good_name='" + EscapeSql(this.good_name) + "' ";

            // Outside Access the SQL is replaced by a variant that compares Emp_id without CInt.
            if (!GlobalControl.IsAccess)
            {
                sql = " tgo.good_name,tgo.checkouttime as sale_time,tgo.acount,te.emp_name from t_goods_out tgo,(select * from t_emp union select * from t_emp_del) te where tgo.emp_id is not null and tgo.Emp_id=te.id and tgo.symbol=te.symbol and te.symbol='" + GlobalControl.symbol + "' and tgo.good_name='" + EscapeSql(this.good_name) + "' ";
            }

            return sql;
        }

        /// <summary>
        /// 首页按钮
        /// </summary>
        private void btnFirstPageGoodOut_Click(object sender, EventArgs e)
        {
            // With no sales pages there is nothing to show.
            if (cboxCurrentPageGoodOut.Items.Count < 1)
                return;

            else
            {
                bindDataToDgGoodsOut(1);
            }
        }

        /// <summary>
        /// 上页按钮事件
        /// </summary>
        private void btnPageUpGoodOut_Click(object sender, EventArgs e)
        {
            //当前页无记录
            if (cboxCurrentPageGoodOut.Items.Count < 1)
                return;
            else
            {
                //当前是首页
                int i = cboxCurrentPageGoodOut.SelectedIndex;
                // As on the stock-in pager, the previous page number equals the current zero-based
                // index, and index 0 stops here.
                if (i == 0)
                {
                    return;
                }
                else
                {
                    bindDataToDgGoodsOut(i);
                }
            }
        }

        /// <summary>
        /// 下一页按钮事件
        /// </summary>
        private void btnPageDownGoodOut_Click(object sender, EventArgs e)
        {
            //当前页无记录
            if (cboxCurrentPageGoodOut.Items.Count < 1)
                return;
            else
            {
                //当前是末页
                int i = cboxCurrentPageGoodOut.SelectedIndex + 2;
                // The next page number is the index plus 2; anything past the item count means the
                // last page is already shown.
                if (i > cboxCurrentPageGoodOut.Items.Count)
                {
                    return;
                }
                else
                {
                    bindDataToDgGoodsOut(i);
                }
            }
        }

        /// <summary>
        /// 尾页按钮
        /// </summary>
        private void btnLastPageGoodOut_Click(object sender, EventArgs e)
        {
            //当前页无记录
            if (cboxCurrentPageGoodOut.Items.Count < 1)
                return;
            else
            {
                // The last page number is the item count.
                int i = cboxCurrentPageGoodOut.Items.Count;
                bindDataToDgGoodsOut(i);
            }
        }

        /// <summary>
        /// 全部按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllGoodOut_Click(object sender, EventArgs e)
        {
            // Loads all sales rows of the selected good without paging.
            DataTable dt = ClsPageSelect.GetAllRecord(GetGoodOutSql());

            // 填充数据
            FillGoodOutData(dt);
        }

        /// <summary>
        /// 当前页码变化事件
        /// </summary>
        private void cboxCurrentPageGoodOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the zero-based combo index to a page number; the record count is re-queried
            // on each change.
            int i = cboxCurrentPageGoodOut.SelectedIndex + 1;

            // 获得当前页的记录
            DataTable dt = ClsPageSelect.GetRecordByPageIndex(GoodsOutGetPageNum()[0], i, GetGoodOutSql(), "sale_time");

            // 开始填充数据
            FillGoodOutData(dt);
        }

        /// <summary>
        /// 填充商品数据
        /// </summary>
        /// <param name="dt"></param>
        private void FillGoodOutData(DataTable dt)
        {
            this.Cursor = Cursors.WaitCursor;
            this.dgGoodOut.AutoGenerateColumns = false;
            // Binds the table; the designer columns match good_name, sale_time, acount and
            // emp_name by DataPropertyName.
            this.dgGoodOut.DataSource = dt;

            this.Cursor = Cursors.Default;
        }
        #endregion
    }
}
