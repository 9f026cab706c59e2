/*
 * Runs checkout for one play ticket. It prices desk time, goods, rentals, companion service and
 * merged bills as of a checkout time, applies any member-card discount or deduction, and shows the
 * result as a semicolon-separated receipt in txtReturn. initData rebuilds everything:
 * fillOriFareData, with canRebate and rebate, builds oriPrintText, and cashMethod then appends the
 * part for the selected settlement tab. Tab, combo and text-box events call refreshCashMethod,
 * which recomputes only that tail. buttonX5_Click commits the result through a chain of SQL
 * statements, and the ticket's t_play rows stay locked while the form is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// Most fields below are shared working state. initData, fillOriFareData, rebate and cashMethod
    /// overwrite them in that order, and buttonX5_Click then writes them to the database. A
    /// maintainer should treat every fare field as valid only after a full initData pass.
    /// </summary>
    public class FrmBalance : FrmBase
    {
        /// <summary>
        /// One PrintDocument serves every POS_print call, whether from the commit or from btnPrint.
        /// Its PrinterSettings are replaced from the saved settings file whenever that file exists.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument = new PrintDocument();

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtReturn;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private DevComponents.DotNetBar.TabItem tabItem5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboxCombine;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboxTempRebate;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX2;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboxOtherRebate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX3;
        private System.Windows.Forms.Label label11;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Gate for committing. When it is false, buttonX5_Click only shows the trial alert and
        /// returns. When it is true, FrmBalance_Shown calls buttonX5_Click right after initData, so
        /// the ticket is settled without any operator action.
        /// </summary>
        public bool bCanCheckout = false;
        /// <summary>
        /// INI file read throughout for receipt layout, sound, password prompts, permission checks
        /// and the rounding switches of the discount paths.
        /// </summary>
        private string sIniFilePath = Application.StartupPath + "\\Main.ini";
        /// <summary>
        /// Display form of the desk, built by getDeskNoByTicketNo as desk_no or as desk_no-AA_no.
        /// removeFromGroup, showSameGroupDeskNo and the window title use this form.
        /// </summary>
        private string desk_no = "";
        /// <summary>
        /// Bare desk_no without the AA suffix. initScenceSource needs it to read desk_type from
        /// t_room.
        /// </summary>
        private string ori_desk_no = "";
        /// <summary>
        /// Filled by initScenceSource. setDefaultCheckoutMethod then uses it to read t_price, and
        /// the scene tab uses it to filter t_Scene, so it must be loaded before either of them
        /// runs.
        /// </summary>
        private string desk_type = "";
        private string ticketNo = "";

        /// <summary>
        /// Play-type code passed in by the caller. fillOriFareData prices "0", "1" and "3"
        /// differently. Only "0" enables the pause button, and only "0" adds play minutes to the
        /// card. "3" closes the parent ticket when its last child is settled.
        /// </summary>
        private string playType = "";

        /// <summary>
        /// Member card number from play info. Every card check treats "" and "-1" as meaning that
        /// no card is attached.
        /// </summary>
        private string card_no = "";
        private double deskFare = 0.00;
        private double goodFare = 0.00;
        /// <summary>
        /// The discountable part of goodFare. Member-card type "0" multiplies it by good_rebate,
        /// while notGoodFare is always charged in full.
        /// </summary>
        private double yesGoodFare = 0.00;
        private double notGoodFare = 0.00;
        private double waiterFare = 0.00;
        private double equipFare = 0.00;
        private double combineFare = 0.00;
        /// <summary>
        /// Text form of the card deduction: "无" when there is none, a money amount such as "30.00",
        /// "1次", or an hours-and-minutes string from getTime. cashMethod adds ￥ only when the text
        /// parses as a number, and playOrignal_cash picks how to speak it from the unit characters.
        /// </summary>
        private string sDeductFromCard = "无";
        /// <summary>
        /// Cash actually taken from the card balance by rebate for card type "0". cashMethod adds
        /// it back when it computes the rounding difference shown in lblRound.
        /// </summary>
        private double dDeductCash = 0.00;
        private int iDeductTimeLong = 0;
        private double dDeductTimes = 0.00;
        /// <summary>
        /// Set by rebate whenever the card pays something. If pwdRequired is not "1", this flag
        /// alone decides whether buttonX5_Click asks for the card password.
        /// </summary>
        private bool bDeductFromCard = false;
        /// <summary>
        /// Total after desk, rental and companion fares are rounded by getOddmentSumfare. For card
        /// type "0", rebate replaces it with the discounted total.
        /// </summary>
        private double sumFare = 0.00;
        /// <summary>
        /// Amount the customer owes before a settlement method is applied: the total, less the
        /// deposit and any card deduction. It can be negative when the deposit exceeds the total.
        /// </summary>
        private double Orignal_cash = 0.00;
        /// <summary>
        /// Amount collected under the chosen settlement method. cashMethod starts it at
        /// Orignal_cash. Do_Combine_Func zeroes it when the bill is merged into another ticket, and
        /// verifyCashMethod may overwrite it with the typed custom amount.
        /// </summary>
        private double Real_cash = 0.00;
        private double deposit = 0.00;
        /// <summary>
        /// Text of the selected tab, or "并单结算" once Do_Combine_Func merges the bill. It is stored
        /// in t_Play.Cash_method and decides the branch taken at commit.
        /// </summary>
        private string Cash_method = "";
        private string Favourable_name = "";
        /// <summary>
        /// Discount rate kept as the raw text from t_rebate_temp.rate. It is parsed as a
        /// multiplier, so 0.9 charges 90 percent.
        /// </summary>
        private string Favourable_rebate_rate = "";
        private string name = "";
        private string phone = "";
        private string address = "";
        private int total_play_time = 0;
        /// <summary>
        /// The card's state column. "0" and "2" make canRebate refuse the card, and they also stop
        /// the t_Card update at commit.
        /// </summary>
        private string isLost = "";
        private string cardType = "";
        private string password = "";
        /// <summary>
        /// Result of canRebate. When it is false, rebate only subtracts the deposit, and the commit
        /// leaves t_Card untouched.
        /// </summary>
        private bool bCanRebate = true;
        /// <summary>
        /// Custom amount typed on the other-settlement tab. An empty string means cashMethod shows
        /// Real_cash instead. verifyCashMethod turns a non-empty value into Real_cash before the
        /// commit.
        /// </summary>
        private string sTempCash = "";
        private DataTable dt_card = null;
        /// <summary>
        /// Card score after the points from getAddScroe are added. The commit writes it only when
        /// it is non-zero.
        /// </summary>
        private int sum_score = 0;
        /// <summary>
        /// Remaining count for count-based cards after rebate deducts one use. The commit writes it
        /// to t_Card.maxTimes.
        /// </summary>
        private int iMaxtimes = 0;
        /// <summary>
        /// Minutes left on a time card, equal to max_times*60 minus total_play_time. The commit
        /// stores it back in hours with two decimals.
        /// </summary>
        private double remain_times = 0;
        /// <summary>
        /// Amount captured by Do_Combine_Func before Real_cash is zeroed. It is inserted as
        /// t_Combine.Cash, so the receiving ticket collects it.
        /// </summary>
        private double CombineRealCash = 0.00;
        /// <summary>
        /// Receipt text up to the end of fare and card details. It is rebuilt only by initData, so
        /// refreshCashMethod can append a new settlement tail without recomputing fares.
        /// </summary>
        private string oriPrintText = "";
        /// <summary>
        /// Full receipt text. It is split on ';' into txtReturn.Lines, which are printed, and it is
        /// saved to t_checkout_record at commit.
        /// </summary>
        private string finalPrintText = "";
        /// <summary>
        /// Seconds left before timerCountDown closes the form. It starts at 90 and nothing in this
        /// class resets it.
        /// </summary>
        private int iCountDown = 90;
        /// <summary>
        /// Card balance read by canRebate. rebate reduces it by the deduction, and the commit
        /// writes the result as t_Card.Balance.
        /// </summary>
        private double balance = 0.00;
        /// <summary>
        /// UPDATE built by fillOriFareData. It records the undiscounted goods, hire and companion
        /// fares and is executed last in buttonX5_Click.
        /// </summary>
        private string oriFareSqlstr = string.Empty;

        /// <summary>
        /// Copies of the five category fares taken after rebate has applied any card discount.
        /// cashMethod restores them on every call, so the settlement-tab arithmetic always starts
        /// from the same numbers.
        /// </summary>
        private double oriDeskFare = 0.00;
        private double oriGoodFare = 0.00;
        private double oriEquipFare = 0.00;
        private double oriWaiterFare = 0.00;
        private double oriCombineFare = 0.00;

        private Label lblRealFare;
        private Label lblDeductFromCard;
        private Label lblDeposite;
        private Label lblSumFare;
        private Label lblCombineFare;
        private Label lblWaiterFare;
        private Label lblHireFare;
        private Label lblGoodFare;
        private Label lblDeskFare;
        private Label label20;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Panel panel2;
        private DevComponents.DotNetBar.ButtonX btnPrint;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboxScene;
        private Label label21;
        private TextBox txtRealCash;
        private Label label6;
        /// <summary>
        /// Cleared by canRebate when a type "0" card lacks balance and the showCard/rebate INI
        /// value is "1". rebate then forces every rate to 1.00.
        /// </summary>
        private bool IsEnoughMoney = true;
        private Label lblCountDown;
        private System.Windows.Forms.Timer timerCountDown;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel14;
        private DevComponents.DotNetBar.PanelEx panelEx1;

        //POS打印初始化
        clsPrinterSettings printSet = new clsPrinterSettings();
        /// <summary>
        /// Settings applied to printDocument after they are deserialized from
        /// sSmallTicketPrinterSet.
        /// </summary>
        PrinterSettings PrtSettings = new PrinterSettings();
        /// <summary>
        /// Binary file holding a serialized clsPrinterSettings. POS_print reads it only when the
        /// file exists; otherwise the default printer settings stay in place.
        /// </summary>
        string sSmallTicketPrinterSet = Application.StartupPath + "\\ticketPrintSet.bin";
        BinaryFormatter serializer = new BinaryFormatter();
        private System.IO.Stream Stream;
        //POS打印初始化

        DateTime dtCheckOut = new DateTime();
        private Label label22;
        private Label lblRound;
        private CheckBox checkBox1;
        /// <summary>
        /// Font built from the INI by setPrintFont and applied to txtReturn only. Printing uses
        /// printFont instead.
        /// </summary>
        Font f = null;
        private Font printFont = null;

        /// <summary>
        /// Only captures the ticket, its card and the checkout time, and registers the form in
        /// GlobalControl.frmArr. Fare computation waits for FrmBalance_Shown, after Load has locked
        /// the ticket.
        /// </summary>
        public FrmBalance(string small_ticket_no, string play_type)
        {
            InitializeComponent();
            ticketNo = small_ticket_no;
            playType = play_type;
            // Index 0 of getPlayInfo is the card number. fillOriFareData reads index 1 as the
            // deposit.
            card_no = GlobalControl.getInstance().getPlayInfo(ticketNo)[0];
            addCheckoutItem();
            dtCheckOut = DateTime.Now;
        }

        /// <summary>
        /// Lets the caller disable buttonX4, the button that attaches a member card.
        /// </summary>
        public FrmBalance(string small_ticket_no, string play_type, bool showCardEnable)
            : this(small_ticket_no, play_type)
        {
            buttonX4.Enabled = showCardEnable;
        }

        /// <summary>
        /// Runs after the chained constructor has set dtCheckOut to the current time, and replaces
        /// it with the given moment so fares are priced at that time.
        /// </summary>
        public FrmBalance(string small_ticket_no, string play_type, DateTime _dtCheckout)
            : this(small_ticket_no, play_type)
        {
            dtCheckOut = _dtCheckout;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout and event wiring. The handlers on cboxCombine, cboxTempRebate,
        /// cboxScene and textBoxX2.TextChanged, the second cboxOtherRebate handler and
        /// checkBox1.CheckedChanged are attached later in code. Filling their data sources
        /// therefore does not fire them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBalance));
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.txtReturn = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.txtRealCash = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxX2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label5 = new System.Windows.Forms.Label();
            this.cboxOtherRebate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label4 = new System.Windows.Forms.Label();
            this.cboxTempRebate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.cboxScene = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label21 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxX3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label11 = new System.Windows.Forms.Label();
            this.tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
            this.cboxCombine = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX6 = new DevComponents.DotNetBar.ButtonX();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblRound = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblRealFare = new System.Windows.Forms.Label();
            this.lblDeductFromCard = new System.Windows.Forms.Label();
            this.lblDeposite = new System.Windows.Forms.Label();
            this.lblSumFare = new System.Windows.Forms.Label();
            this.lblCombineFare = new System.Windows.Forms.Label();
            this.lblWaiterFare = new System.Windows.Forms.Label();
            this.lblHireFare = new System.Windows.Forms.Label();
            this.lblGoodFare = new System.Windows.Forms.Label();
            this.lblDeskFare = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnPrint = new DevComponents.DotNetBar.ButtonX();
            this.lblCountDown = new System.Windows.Forms.Label();
            this.timerCountDown = new System.Windows.Forms.Timer(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupPanel14 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel4.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupPanel14.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.buttonX3);
            this.panel1.Controls.Add(this.buttonX2);
            this.panel1.Controls.Add(this.buttonX4);
            this.panel1.Controls.Add(this.txtReturn);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(351, 268);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX3.Location = new System.Drawing.Point(247, 142);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(75, 23);
            this.buttonX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttonX3.TabIndex = 5;
            this.buttonX3.Text = "暂停计时";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX2.Location = new System.Drawing.Point(247, 37);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(75, 23);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttonX2.TabIndex = 4;
            this.buttonX2.Text = "刷新";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // buttonX4
            // 
            this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX4.Location = new System.Drawing.Point(247, 8);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(75, 23);
            this.buttonX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttonX4.TabIndex = 2;
            this.buttonX4.Text = "出示会员卡";
            this.buttonX4.Click += new System.EventHandler(this.buttonX4_Click);
            // 
            // txtReturn
            // 
            this.txtReturn.BackColor = System.Drawing.Color.White;
            this.txtReturn.Border.Class = "TextBoxBorder";
            this.txtReturn.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReturn.Location = new System.Drawing.Point(-3, -3);
            this.txtReturn.Multiline = true;
            this.txtReturn.Name = "txtReturn";
            this.txtReturn.ReadOnly = true;
            this.txtReturn.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReturn.Size = new System.Drawing.Size(227, 268);
            this.txtReturn.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Controls.Add(this.tabControlPanel5);
            this.tabControl1.Location = new System.Drawing.Point(2, 384);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(351, 75);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.tabControl1.TabIndex = 2;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.MultilineWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem3);
            this.tabControl1.Tabs.Add(this.tabItem4);
            this.tabControl1.Tabs.Add(this.tabItem5);
            this.tabControl1.Text = "tabControl1";
            this.tabControl1.SelectedTabChanging += new DevComponents.DotNetBar.TabStrip.SelectedTabChangingEventHandler(this.tabControl1_SelectedTabChanging);
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.txtRealCash);
            this.tabControlPanel1.Controls.Add(this.label7);
            this.tabControlPanel1.Controls.Add(this.label1);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(351, 50);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // txtRealCash
            // 
            this.txtRealCash.BackColor = System.Drawing.SystemColors.Control;
            this.txtRealCash.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRealCash.ForeColor = System.Drawing.Color.Red;
            this.txtRealCash.Location = new System.Drawing.Point(59, 9);
            this.txtRealCash.Name = "txtRealCash";
            this.txtRealCash.ReadOnly = true;
            this.txtRealCash.Size = new System.Drawing.Size(119, 21);
            this.txtRealCash.TabIndex = 3;
            this.txtRealCash.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(179, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "元";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(4, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "实收现金";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "现金结算";
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.label9);
            this.tabControlPanel4.Controls.Add(this.textBoxX2);
            this.tabControlPanel4.Controls.Add(this.label5);
            this.tabControlPanel4.Controls.Add(this.cboxOtherRebate);
            this.tabControlPanel4.Controls.Add(this.label6);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(351, 50);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.tabItem4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(327, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "元";
            // 
            // textBoxX2
            // 
            this.textBoxX2.BackColor = System.Drawing.Color.SeaShell;
            this.textBoxX2.Border.Class = "TextBoxBorder";
            this.textBoxX2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxX2.ForeColor = System.Drawing.Color.Red;
            this.textBoxX2.Location = new System.Drawing.Point(269, 9);
            this.textBoxX2.MaxLength = 9;
            this.textBoxX2.Name = "textBoxX2";
            this.textBoxX2.ReadOnly = true;
            this.textBoxX2.ShortcutsEnabled = false;
            this.textBoxX2.Size = new System.Drawing.Size(55, 21);
            this.textBoxX2.TabIndex = 9;
            this.textBoxX2.Text = "0.00";
            this.textBoxX2.Validated += new System.EventHandler(this.textBoxX2_Validated);
            this.textBoxX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX2_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(178, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "自定义实收现金";
            // 
            // cboxOtherRebate
            // 
            this.cboxOtherRebate.DisplayMember = "Text";
            this.cboxOtherRebate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboxOtherRebate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxOtherRebate.ItemHeight = 15;
            this.cboxOtherRebate.Location = new System.Drawing.Point(57, 9);
            this.cboxOtherRebate.Name = "cboxOtherRebate";
            this.cboxOtherRebate.Size = new System.Drawing.Size(121, 21);
            this.cboxOtherRebate.TabIndex = 7;
            this.cboxOtherRebate.SelectedIndexChanged += new System.EventHandler(this.cboxOtherRebate_SelectedIndexChanged_1);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(4, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "优惠名称";
            // 
            // tabItem4
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel4;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "其它结算";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.label8);
            this.tabControlPanel3.Controls.Add(this.textBoxX1);
            this.tabControlPanel3.Controls.Add(this.label4);
            this.tabControlPanel3.Controls.Add(this.cboxTempRebate);
            this.tabControlPanel3.Controls.Add(this.label3);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(351, 50);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(320, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "元";
            // 
            // textBoxX1
            // 
            this.textBoxX1.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxX1.ForeColor = System.Drawing.Color.Red;
            this.textBoxX1.Location = new System.Drawing.Point(235, 9);
            this.textBoxX1.MaxLength = 10;
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.ReadOnly = true;
            this.textBoxX1.ShortcutsEnabled = false;
            this.textBoxX1.Size = new System.Drawing.Size(87, 21);
            this.textBoxX1.TabIndex = 5;
            this.textBoxX1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(180, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "实收现金";
            // 
            // cboxTempRebate
            // 
            this.cboxTempRebate.DisplayMember = "Text";
            this.cboxTempRebate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboxTempRebate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxTempRebate.ItemHeight = 15;
            this.cboxTempRebate.Location = new System.Drawing.Point(57, 9);
            this.cboxTempRebate.Name = "cboxTempRebate";
            this.cboxTempRebate.Size = new System.Drawing.Size(121, 21);
            this.cboxTempRebate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(4, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "优惠名称";
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "临时打折";
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Controls.Add(this.cboxScene);
            this.tabControlPanel5.Controls.Add(this.label21);
            this.tabControlPanel5.Controls.Add(this.label10);
            this.tabControlPanel5.Controls.Add(this.textBoxX3);
            this.tabControlPanel5.Controls.Add(this.label11);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(351, 50);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanel5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.tabItem5;
            // 
            // cboxScene
            // 
            this.cboxScene.DisplayMember = "Text";
            this.cboxScene.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboxScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxScene.ItemHeight = 15;
            this.cboxScene.Location = new System.Drawing.Point(57, 9);
            this.cboxScene.Name = "cboxScene";
            this.cboxScene.Size = new System.Drawing.Size(121, 21);
            this.cboxScene.TabIndex = 15;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(4, 13);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 14;
            this.label21.Text = "场次名称";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(321, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "元";
            // 
            // textBoxX3
            // 
            this.textBoxX3.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxX3.Border.Class = "TextBoxBorder";
            this.textBoxX3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxX3.ForeColor = System.Drawing.Color.Red;
            this.textBoxX3.Location = new System.Drawing.Point(235, 9);
            this.textBoxX3.MaxLength = 10;
            this.textBoxX3.Name = "textBoxX3";
            this.textBoxX3.ReadOnly = true;
            this.textBoxX3.ShortcutsEnabled = false;
            this.textBoxX3.Size = new System.Drawing.Size(87, 21);
            this.textBoxX3.TabIndex = 12;
            this.textBoxX3.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(182, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 11;
            this.label11.Text = "实收现金";
            // 
            // tabItem5
            // 
            this.tabItem5.AttachedControl = this.tabControlPanel5;
            this.tabItem5.Name = "tabItem5";
            this.tabItem5.Text = "包场结算";
            // 
            // cboxCombine
            // 
            this.cboxCombine.DisplayMember = "Text";
            this.cboxCombine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboxCombine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxCombine.Enabled = false;
            this.cboxCombine.ItemHeight = 15;
            this.cboxCombine.Location = new System.Drawing.Point(56, 2);
            this.cboxCombine.Name = "cboxCombine";
            this.cboxCombine.Size = new System.Drawing.Size(121, 21);
            this.cboxCombine.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(0, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "并入桌号";
            // 
            // buttonX5
            // 
            this.buttonX5.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.buttonX5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX5.Location = new System.Drawing.Point(216, 510);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.ShowSubItems = false;
            this.buttonX5.Size = new System.Drawing.Size(62, 23);
            this.buttonX5.TabIndex = 6;
            this.buttonX5.Text = "确  认";
            this.buttonX5.Click += new System.EventHandler(this.buttonX5_Click);
            // 
            // buttonX6
            // 
            this.buttonX6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX6.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX6.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX6.Location = new System.Drawing.Point(287, 510);
            this.buttonX6.Name = "buttonX6";
            this.buttonX6.Size = new System.Drawing.Size(66, 23);
            this.buttonX6.TabIndex = 7;
            this.buttonX6.Text = "取  消";
            this.buttonX6.Click += new System.EventHandler(this.buttonX6_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblRound);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.lblRealFare);
            this.panel2.Controls.Add(this.lblDeductFromCard);
            this.panel2.Controls.Add(this.lblDeposite);
            this.panel2.Controls.Add(this.lblSumFare);
            this.panel2.Controls.Add(this.lblCombineFare);
            this.panel2.Controls.Add(this.lblWaiterFare);
            this.panel2.Controls.Add(this.lblHireFare);
            this.panel2.Controls.Add(this.lblGoodFare);
            this.panel2.Controls.Add(this.lblDeskFare);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Location = new System.Drawing.Point(2, 273);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(350, 110);
            this.panel2.TabIndex = 8;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // lblRound
            // 
            this.lblRound.AutoSize = true;
            this.lblRound.Location = new System.Drawing.Point(196, 25);
            this.lblRound.Name = "lblRound";
            this.lblRound.Size = new System.Drawing.Size(0, 12);
            this.lblRound.TabIndex = 19;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(135, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 12);
            this.label22.TabIndex = 18;
            this.label22.Text = "取舍费用:";
            // 
            // lblRealFare
            // 
            this.lblRealFare.AutoSize = true;
            this.lblRealFare.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRealFare.Location = new System.Drawing.Point(196, 88);
            this.lblRealFare.Name = "lblRealFare";
            this.lblRealFare.Size = new System.Drawing.Size(0, 12);
            this.lblRealFare.TabIndex = 17;
            // 
            // lblDeductFromCard
            // 
            this.lblDeductFromCard.AutoSize = true;
            this.lblDeductFromCard.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDeductFromCard.Location = new System.Drawing.Point(196, 67);
            this.lblDeductFromCard.Name = "lblDeductFromCard";
            this.lblDeductFromCard.Size = new System.Drawing.Size(0, 12);
            this.lblDeductFromCard.TabIndex = 16;
            // 
            // lblDeposite
            // 
            this.lblDeposite.AutoSize = true;
            this.lblDeposite.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDeposite.Location = new System.Drawing.Point(196, 46);
            this.lblDeposite.Name = "lblDeposite";
            this.lblDeposite.Size = new System.Drawing.Size(0, 12);
            this.lblDeposite.TabIndex = 15;
            // 
            // lblSumFare
            // 
            this.lblSumFare.AutoSize = true;
            this.lblSumFare.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSumFare.Location = new System.Drawing.Point(196, 3);
            this.lblSumFare.Name = "lblSumFare";
            this.lblSumFare.Size = new System.Drawing.Size(0, 12);
            this.lblSumFare.TabIndex = 14;
            // 
            // lblCombineFare
            // 
            this.lblCombineFare.AutoSize = true;
            this.lblCombineFare.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCombineFare.Location = new System.Drawing.Point(55, 88);
            this.lblCombineFare.Name = "lblCombineFare";
            this.lblCombineFare.Size = new System.Drawing.Size(0, 12);
            this.lblCombineFare.TabIndex = 13;
            // 
            // lblWaiterFare
            // 
            this.lblWaiterFare.AutoSize = true;
            this.lblWaiterFare.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWaiterFare.Location = new System.Drawing.Point(55, 67);
            this.lblWaiterFare.Name = "lblWaiterFare";
            this.lblWaiterFare.Size = new System.Drawing.Size(0, 12);
            this.lblWaiterFare.TabIndex = 12;
            // 
            // lblHireFare
            // 
            this.lblHireFare.AutoSize = true;
            this.lblHireFare.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHireFare.Location = new System.Drawing.Point(55, 46);
            this.lblHireFare.Name = "lblHireFare";
            this.lblHireFare.Size = new System.Drawing.Size(0, 12);
            this.lblHireFare.TabIndex = 11;
            // 
            // lblGoodFare
            // 
            this.lblGoodFare.AutoSize = true;
            this.lblGoodFare.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGoodFare.Location = new System.Drawing.Point(55, 25);
            this.lblGoodFare.Name = "lblGoodFare";
            this.lblGoodFare.Size = new System.Drawing.Size(0, 12);
            this.lblGoodFare.TabIndex = 10;
            // 
            // lblDeskFare
            // 
            this.lblDeskFare.AutoSize = true;
            this.lblDeskFare.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDeskFare.Location = new System.Drawing.Point(55, 3);
            this.lblDeskFare.Name = "lblDeskFare";
            this.lblDeskFare.Size = new System.Drawing.Size(0, 12);
            this.lblDeskFare.TabIndex = 9;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(135, 88);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 12);
            this.label20.TabIndex = 8;
            this.label20.Text = "应收现金:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(133, 67);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 12);
            this.label19.TabIndex = 7;
            this.label19.Text = "卡内扣除:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(134, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 6;
            this.label18.Text = "预交押金:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(8, 88);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 12);
            this.label17.TabIndex = 5;
            this.label17.Text = "并单费:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(134, 3);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "总计费用:";
            this.label16.Click += new System.EventHandler(this.label16_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(8, 67);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 12);
            this.label15.TabIndex = 3;
            this.label15.Text = "陪打费:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(8, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 2;
            this.label14.Text = "出租费:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(8, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 1;
            this.label13.Text = "商品费:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(8, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "桌台费:";
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrint.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(127, 510);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 23);
            this.btnPrint.TabIndex = 19;
            this.btnPrint.Text = "打 印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblCountDown
            // 
            this.lblCountDown.AutoSize = true;
            this.lblCountDown.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lblCountDown.ForeColor = System.Drawing.Color.Red;
            this.lblCountDown.Location = new System.Drawing.Point(6, 515);
            this.lblCountDown.Name = "lblCountDown";
            this.lblCountDown.Size = new System.Drawing.Size(0, 14);
            this.lblCountDown.TabIndex = 20;
            // 
            // timerCountDown
            // 
            this.timerCountDown.Interval = 1000;
            this.timerCountDown.Tick += new System.EventHandler(this.timerCountDown_Tick);
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.Location = new System.Drawing.Point(8, 462);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(76, 15);
            this.checkBox1.TabIndex = 26;
            this.checkBox1.Text = "并单结算";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // groupPanel14
            // 
            this.groupPanel14.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel14.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel14.Controls.Add(this.label2);
            this.groupPanel14.Controls.Add(this.cboxCombine);
            this.groupPanel14.Location = new System.Drawing.Point(1, 459);
            this.groupPanel14.Name = "groupPanel14";
            this.groupPanel14.Size = new System.Drawing.Size(352, 49);
            this.groupPanel14.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel14.Style.BackColorGradientAngle = 90;
            this.groupPanel14.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel14.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderBottomWidth = 1;
            this.groupPanel14.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel14.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderLeftWidth = 1;
            this.groupPanel14.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderRightWidth = 1;
            this.groupPanel14.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel14.Style.BorderTopWidth = 1;
            this.groupPanel14.Style.CornerDiameter = 4;
            this.groupPanel14.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel14.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel14.TabIndex = 25;
            this.groupPanel14.Text = "aaaaaaaaaaa";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.checkBox1);
            this.panelEx1.Controls.Add(this.tabControl1);
            this.panelEx1.Controls.Add(this.groupPanel14);
            this.panelEx1.Controls.Add(this.buttonX5);
            this.panelEx1.Controls.Add(this.lblCountDown);
            this.panelEx1.Controls.Add(this.buttonX6);
            this.panelEx1.Controls.Add(this.btnPrint);
            this.panelEx1.Controls.Add(this.panel2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(355, 537);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 65;
            // 
            // FrmBalance
            // 
            this.AcceptButton = this.buttonX5;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.buttonX6;
            this.ClientSize = new System.Drawing.Size(355, 537);
            this.Controls.Add(this.panelEx1);
            this.MaximumSize = new System.Drawing.Size(365, 569);
            this.MinimizeBox = true;
            this.Name = "FrmBalance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmBalance_Load);
            this.SizeChanged += new System.EventHandler(this.FrmBalance_SizeChanged);
            this.Shown += new System.EventHandler(this.FrmBalance_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBalance_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel4.PerformLayout();
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel3.PerformLayout();
            this.tabControlPanel5.ResumeLayout(false);
            this.tabControlPanel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupPanel14.ResumeLayout(false);
            this.groupPanel14.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Marks the ticket's t_play rows as locked. FrmBalance_FormClosing writes "0" back when
        /// the form closes.
        /// </summary>
        private void FrmBalance_Load(object sender, EventArgs e)
        {
            LockPlayRecord(ticketNo, "1");
            setPrintFont();
            // Starts the 90-second auto-close. Each tick is one second because the timer interval
            // is 1000 ms.
            timerCountDown.Start();
        }

        /// <summary>
        /// Recomputes everything as of a new checkout time. buttonX2 and buttonX3 pass the current
        /// time so fares include time played since the form opened.
        /// </summary>
        public void initData(DateTime _dtCheckout)
        {
            dtCheckOut = _dtCheckout;
            initData();
        }

        /// <summary>
        /// Full recompute. Each step depends on the previous ones, so the order of these calls must
        /// be kept.
        /// </summary>
        public void initData()
        {
            // Reread because a card may have been attached since the constructor ran, for example
            // through buttonX4.
            card_no = GlobalControl.getInstance().getPlayInfo(ticketNo)[0];
            // Must run before initRebateDataSource, because initScenceSource needs ori_desk_no to
            // load desk_type.
            getDeskNoByTicketNo(ticketNo);
            oriPrintText = string.Empty;
            finalPrintText = string.Empty;
            sDeductFromCard = "无";
            // Appends the top-margin blank lines, so it has to come after oriPrintText is cleared
            // and before the fare text.
            setTicketMarginTop();
            initRebateDataSource();
            pauseState();
            // t_play.total_play_time is already net of pauses (ClsRefreshFare): subtracting them again undercounts.
            total_play_time = getTotalPlayTime();
            oriPrintText += fillOriFareData();
            // Runs before cashMethod so that method reads the default tab. It needs desk_type,
            // which initRebateDataSource has just loaded.
            setDefaultCheckoutMethod();
            finalPrintText = oriPrintText + cashMethod();
            // Each ';' becomes a line break. A ";;" therefore makes a blank line, and a literal
            // ';' in shop names or notices also splits the line.
            txtReturn.Lines = finalPrintText.Split(';');
            // Speaks the amount due on a background thread, using the sDeductFromCard and
            // Orignal_cash values computed just above.
            playSound(0);
            this.Text = desk_no + "结账  ";
            showSameGroupDeskNo();
        }


        private void setDefaultCheckoutMethod()
        {
            // Detaches the changing handler while forcing tab 0, so resetting the tab never
            // triggers permission prompts or card checks. The later assignment from t_price runs
            // with the handler attached and can be cancelled by it.
            tabControl1.SelectedTabChanging -= new TabStrip.SelectedTabChangingEventHandler(tabControl1_SelectedTabChanging);
            tabControl1.SelectedTabIndex = 0;
            tabControl1.SelectedTabChanging += new TabStrip.SelectedTabChangingEventHandler(tabControl1_SelectedTabChanging);

            // Default_Checkout_method holds "tabIndex:combineFlag". For example, "1:1" selects the
            // second tab and ticks merged checkout.
            string sqlstr = "select Default_Checkout_method from t_price where desk_type='" + desk_type + "' and symbol='" + GlobalControl.symbol + "'";
            string strCheckoutInfo = DBO.getInstance().GetExcuteScalar(sqlstr);
            string[] tmp = strCheckoutInfo.Split(':');
            // An empty or colon-free value splits into one part, which falls back to cash
            // settlement with merging off.
            if (tmp.Length < 2)
            {
                tabControl1.SelectedTabIndex = 0;
                checkBox1.Checked = false;
            }
            else
            {
                // If SelectedTabChanging cancels this switch, for example when a password prompt
                // is dismissed, the previous tab stays selected.
                tabControl1.SelectedTabIndex = int.Parse(tmp[0]);
                checkBox1.Checked = tmp[1] == "1" ? true : false;
                cboxCombine.Enabled = tmp[1] == "1" ? true : false;
            }
            if (checkBox1.Checked)
            {
                // Merging is undone when the attached card pays from its balance. The same rule is
                // enforced in checkBox1_CheckedChanged and for the temp-discount and scene tabs.
                if (card_no != "" && card_no != "-1")
                {
                    if (IsDeductCard())
                    {
                        new FrmDialog("警告", "使用了会员卡，并且该会员卡支持卡内扣除时，不能进行并单结算", "1").ShowDialog(this);
                        checkBox1.Checked = false;
                        cboxCombine.Enabled = false;
                    }
                }
            }
            // Attached only after the checkbox is set from t_price, so the programmatic change
            // above does not run checkBox1_CheckedChanged.
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
        }

        private int getTotalPlayTime()
        {
            string sqlstr = string.Empty;
            // A ticket can span several t_play rows, and the code elsewhere treats it that way, so
            // the minutes of all of them are summed.
            sqlstr = "select sum(total_play_time) as total_play_time from t_play where small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
            string sResult = DBO.getInstance().GetExcuteScalar(sqlstr);
            // An empty scalar is taken as zero minutes. Any other text must parse as an int, or
            // this method throws.
            if (sResult != "") return int.Parse(sResult);
            else return 0;
        }

        private int getPauseTime()
        {
            string sqlstr = "select * from t_pause where small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
            DataTable dt_time = DBO.getInstance().GetReturnDataTable(sqlstr);
            int iCount = dt_time.Rows.Count;
            string sPauseTime = string.Empty;
            string sRestoreTime = string.Empty;
            TimeSpan spanPause = new TimeSpan();
            double dPauseMinuts = 0.00;
            DateTime dPTime;
            DateTime dRTime;
            for (int i = 0; i < iCount; i++)
            {
                sPauseTime = dt_time.Rows[i]["Pause_time"].ToString();
                sRestoreTime = dt_time.Rows[i]["Restore_time"].ToString();
                dPTime = DateTime.Parse(sPauseTime);
                dRTime = sRestoreTime == string.Empty ? dtCheckOut : DateTime.Parse(sRestoreTime);
                spanPause = dRTime - dPTime;
                dPauseMinuts += spanPause.TotalMinutes;
            }
            return (int)dPauseMinuts;
        }

        /// <summary>
        /// Loads the four combo sources and then attaches their change handlers. Filling the
        /// sources therefore does not trigger refreshCashMethod before oriPrintText is built.
        /// </summary>
        private void initRebateDataSource()
        {
            this.initOtherRebateSource();
            this.initTempRebateSource();
            this.initScenceSource();
            this.initCombineSource();
            cboxCombine.SelectedIndexChanged += new System.EventHandler(this.cboxCombine_SelectedIndexChanged);
            cboxTempRebate.SelectedIndexChanged += new System.EventHandler(this.cboxTempRebate_SelectedIndexChanged);
            cboxOtherRebate.SelectedIndexChanged += new System.EventHandler(this.cboxOtherRebate_SelectedIndexChanged);
            cboxScene.SelectedIndexChanged += new System.EventHandler(this.cboxScene_SelectedIndexChanged);
        }

        private void initOtherRebateSource()
        {
            // The source is a DataSet, so DisplayMember names the table and the column, as in
            // "myTable.Descrip".
            cboxOtherRebate.DataSource = GlobalControl.getInstance().viewBalanceOther();
            cboxOtherRebate.DisplayMember = "myTable.Descrip";
        }

        private void initTempRebateSource()
        {
            cboxTempRebate.DataSource = GlobalControl.getInstance().viewRebateTemp();
            cboxTempRebate.DisplayMember = "myTable.Descrip";
        }

        private void initScenceSource()
        {
            // Also sets desk_type for the rest of the form, which makes this a required step of
            // initData and not only a combo fill.
            string sqlstr = "select desk_type from t_room where desk_no='" + ori_desk_no + "' and symbol='" + GlobalControl.symbol + "'";
            desk_type = DBO.getInstance().GetExcuteScalar(sqlstr);

            sqlstr = "SELECT Scene_name FROM t_Scene WHERE desk_type='" + desk_type + "' and symbol='" + GlobalControl.symbol + "'";
            cboxScene.DataSource = DBO.getInstance().GetReturnDataSet(sqlstr);
            cboxScene.DisplayMember = "myTable.Scene_name";
        }

        /// <summary>
        /// Lists the desks of other open tickets as targets for merging. Other forms call it after
        /// a checkout so a settled desk disappears from their lists.
        /// </summary>
        public void initCombineSource()
        {
            cboxCombine.Items.Clear();
            DataSet dt_AllInTicket = GlobalControl.getInstance().getAllDesk("1");
            string Desk_no;
            for (int i = 0; i < dt_AllInTicket.Tables["myTable"].Rows.Count; i++)
            {
                // The current ticket is skipped so a bill cannot be merged into itself.
                if (ticketNo != dt_AllInTicket.Tables["myTable"].Rows[i]["small_ticket_no"].ToString())
                {
                    string play_type = dt_AllInTicket.Tables["myTable"].Rows[i]["play_type"].ToString();
                    Desk_no = dt_AllInTicket.Tables["myTable"].Rows[i]["Desk_no"].ToString();
                    switch (play_type)
                    {
                        case "0":
                            cboxCombine.Items.Add(Desk_no);
                            break;
                        case "1":
                            cboxCombine.Items.Add(Desk_no);
                            break;
                        case "3":
                            // AA-type desks are shown as desk-AA_no. verifyCashMethod and
                            // buttonX5_Click split the entry at the first '-' to find the open
                            // ticket. Play types other than "0", "1" and "3" are never listed.
                            Desk_no = dt_AllInTicket.Tables["myTable"].Rows[i]["Desk_no"].ToString() + "-" + dt_AllInTicket.Tables["myTable"].Rows[i]["AA_no"].ToString();
                            cboxCombine.Items.Add(Desk_no);
                            break;
                    }
                }
            }
            if (cboxCombine.Items.Count > 0)
            {
                // Selecting the first entry fires cboxCombine_SelectedIndexChanged once that
                // handler is attached. In a later initData pass this recomputes the settlement
                // tail.
                cboxCombine.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Builds the header and the undiscounted fare breakdown. For card holders it also checks
        /// the card and appends the discounted breakdown. It leaves the category fares,
        /// Orignal_cash and the ori* copies set for cashMethod.
        /// </summary>
        private string fillOriFareData()
        {
            string oriPrintData = "";
            //计算优惠前各项费用
            switch (playType)
            {
                case "0":
                    // Each fare helper returns its amount in element 0 and its receipt lines in
                    // element 1. For play types other than these three cases, deskFare keeps its
                    // value from an earlier call.
                    string[] fares = GlobalControl.getInstance().timeDeskCheckOut(ticketNo, dtCheckOut);
                    deskFare = double.Parse(fares[0]);
                    oriPrintData = fares[1];
                    break;
                case "1":
                    string[] fares2 = GlobalControl.getInstance().roundDeskCheckOut(ticketNo, dtCheckOut);
                    deskFare = double.Parse(fares2[0]);
                    oriPrintData = fares2[1];
                    break;
                case "3":
                    string[] fares1 = GlobalControl.getInstance().AADeskCheckOut(ticketNo, dtCheckOut);
                    deskFare = double.Parse(fares1[0]);
                    oriPrintData = fares1[1];
                    break;
            }

            string[] fares4 = GlobalControl.getInstance().getGoodsFare(ticketNo);
            string[] fares5 = GlobalControl.getInstance().getEquipmentFare(ticketNo, dtCheckOut);
            string[] fares6 = GlobalControl.getInstance().getWaiterFare(ticketNo, dtCheckOut);
            string[] fares7 = GlobalControl.getInstance().getCombineFare(ticketNo);

            // The goods helper also returns the discountable subtotal in element 2 and the
            // non-discountable subtotal in element 3. The card discount is applied to them
            // separately.
            goodFare = double.Parse(fares4[0]);
            yesGoodFare = double.Parse(fares4[2]);
            notGoodFare = double.Parse(fares4[3]);

            equipFare = double.Parse(fares5[0]);

            waiterFare = double.Parse(fares6[0]);

            combineFare = double.Parse(fares7[0]);

            string goodData = fares4[1];
            string equipData = fares5[1];
            string waiterData = fares6[1];
            string combineData = fares7[1];

            oriPrintData += goodData + equipData + waiterData + combineData;

            DataSet dt_minOddment = GlobalControl.getInstance().viewMinOddment();
            name = dt_minOddment.Tables["myTable"].Rows[0]["app_name"].ToString();
            address = dt_minOddment.Tables["myTable"].Rows[0]["app_address"].ToString();
            phone = dt_minOddment.Tables["myTable"].Rows[0]["app_phone"].ToString();

            // The leading ';' gives a blank first line. The shop name is followed by an indented
            // welcome line and two blank lines.
            string title = ";" + name + ";\u3000\u3000\u3000\u3000欢迎您;;";

            string strNotice = ClsOperateIni.IniReadValue("ticketPrinter", "startNotice", this.sIniFilePath);
            int iLen = strNotice.Length;
            // Wraps the start notice into lines of 14 characters, each prefixed with a space. A
            // 30-character notice gives pieces 0–13, 14–27 and 28–29, the last one through
            // Substring(i). An empty notice adds nothing.
            for (int i = 0; i < iLen; i += 14)
            {
                int iTmp = i + 14;
                if (iTmp >= iLen)
                {
                    title = title + " " + strNotice.Substring(i) + ";";
                }
                else
                {
                    title = title + " " + strNotice.Substring(i, 14) + ";";
                }
            }
            oriPrintData = title + ";" + oriPrintData;
            //计算优惠前各项费用  
            #region 修改原始费用SQL语句
            sumFare = deskFare + goodFare + equipFare + waiterFare + combineFare;
            //有可能因为桌台费的抹零，原来的次数已经不等于计算得出的次数了，所以记录原始费用到t_play表：
            oriFareSqlstr = @"UPDATE t_Play SET ";
            // Undiscounted goods, hire and companion fares are saved in separate columns. The
            // commit's Rebate_* columns hold the discounted values, so both versions survive the
            // checkout.
            oriFareSqlstr += "good_fare='" + goodFare.ToString("#0.00") + "',";
            oriFareSqlstr += "hire_fare='" + equipFare.ToString("#0.00") + "',";
            oriFareSqlstr += "waiter_fare='" + waiterFare.ToString("#0.00") + "'";
            oriFareSqlstr += "WHERE small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
            #endregion
            // Only desk, rental and companion fares are rounded; goods and merged fares are added
            // exactly. With min_oddment 1 and ignore_ogment 0.5, 23.40 in timed fares rounds to
            // 23.00, and 5.50 of goods makes 28.50.
            sumFare = getOddmentSumfare(deskFare + equipFare + waiterFare) + goodFare + combineFare;
            oriPrintData += "总计费用:￥" + sumFare.ToString("#0.00") + ";";
            // Index 1 of getPlayInfo is the deposit already paid. It is subtracted from every
            // amount due below.
            deposit = double.Parse(GlobalControl.getInstance().getPlayInfo(ticketNo)[1]);

            if (card_no != "" && card_no != "-1")
            {
                // canRebate has to run first. It loads dt_card, cardType and balance, and it may
                // clear IsEnoughMoney, all of which rebate relies on.
                bCanRebate = canRebate();
                oriPrintData += rebate();
            }
            else
            {
                oriPrintData += "预交押金:￥" + deposit.ToString("0.00") + ";";
                // Without a card the amount due is simply total minus deposit. A total of 28.50
                // with a deposit of 50 gives -21.50.
                Orignal_cash = sumFare - deposit;
                oriPrintData += "应付现金:￥" + Orignal_cash.ToString("#0.00") + ";";
            }

            // These copies are taken after rebate, so they hold card-discounted fares. cashMethod
            // resets to these values, not to the undiscounted ones.
            oriDeskFare = deskFare;
            oriGoodFare = goodFare;
            oriEquipFare = equipFare;
            oriWaiterFare = waiterFare;
            oriCombineFare = combineFare;
            return oriPrintData;
        }

        /// <summary>
        /// Decides whether the attached card may discount or pay this bill. Each refusal shows a
        /// dialog and returns false. Card types other than 0–3 pass without any check, and every
        /// path reads dt_card.Rows[0], so a card row must exist.
        /// </summary>
        private bool canRebate()
        {
            dt_card = GlobalControl.getInstance().getMemberInfoByCardNo(card_no, "2").Tables["myTable"];
            isLost = dt_card.Rows[0]["state"].ToString();
            cardType = dt_card.Rows[0]["Card_type"].ToString();
            password = dt_card.Rows[0]["Password"].ToString();

            // State "0" and state "2" both refuse the card. Any other state value goes on to the
            // type checks.
            if (isLost == "0")
            {
                new FrmDialog("会员卡消费", "会员卡:[" + card_no + "]" + ",已经被挂失,请关注", "1").ShowDialog(this);
                return false;
            }
            else if (isLost == "2")
            {
                new FrmDialog("会员卡消费", "会员卡:[" + card_no + "]" + ",已经过期,请关注", "1").ShowDialog(this);
                return false;
            }
            else if (playType != "0" && cardType == "3")
            {
                new FrmDialog("会员卡消费", "会员卡:[" + card_no + "]属于计时卡,不能用在按局/台收费的桌台", "1").ShowDialog(this);
                return false;
            }
            else
            {
                balance = double.Parse(dt_card.Rows[0]["Balance"].ToString());
                switch (cardType)
                {
                    case "0":
                        DataTable dt_rebate = getRebate(card_no);
                        string desk_rebate = dt_rebate.Rows[0]["desk_rebate"].ToString();
                        string good_rebate = dt_rebate.Rows[0]["good_rebate"].ToString();
                        string waiter_rebate = dt_rebate.Rows[0]["waiter_rebate"].ToString();
                        string equip_rebate = dt_rebate.Rows[0]["hire_rebate"].ToString();
                        // Estimates the card payment from the undiscounted fares times each rate.
                        // Only categories whose rebate_*_fare flag is "1" count. Non-discountable
                        // goods are added at full price.
                        double desk_rebatefare = deskFare * double.Parse(desk_rebate);
                        double good_rebatefare = yesGoodFare * double.Parse(good_rebate) + notGoodFare;
                        double waiter_rebatefare = waiterFare * double.Parse(waiter_rebate);
                        double equip_rebatefare = equipFare * double.Parse(equip_rebate);

                        string rebate_desk_fare = dt_rebate.Rows[0]["rebate_desk_fare"].ToString();
                        string rebate_good_fare = dt_rebate.Rows[0]["rebate_good_fare"].ToString();
                        string rebate_waiter_fare = dt_rebate.Rows[0]["rebate_waiter_fare"].ToString();
                        string rebate_equip_fare = dt_rebate.Rows[0]["rebate_hire_fare"].ToString();

                        //卡内扣除的打折后费用
                        double sumFare_rebate = 0.00;
                        sumFare_rebate += rebate_desk_fare == "1" ? desk_rebatefare : 0.00;
                        sumFare_rebate += rebate_good_fare == "1" ? good_rebatefare : 0.00;
                        sumFare_rebate += rebate_waiter_fare == "1" ? waiter_rebatefare : 0.00;
                        sumFare_rebate += rebate_equip_fare == "1" ? equip_rebatefare : 0.00;
                        // A short balance does not refuse the card. With showCard/rebate set to
                        // "1", rebate charges the card at full price instead.
                        if (balance < sumFare_rebate)
                        {
                            new FrmDialog("会员卡消费", "会员卡:[" + card_no + "]" + "余额不足,请提醒充值", "1").ShowDialog(this);
                            string allowContinue = ClsOperateIni.IniReadValue("showCard", "rebate", sIniFilePath);
                            IsEnoughMoney = allowContinue == "1" ? false : true;
                        }
                        break;
                    case "1":
                        DateTime dead_time = DateTime.Parse(dt_card.Rows[0]["Dead_time"].ToString());
                        // Compares against the checkout date at midnight. A card whose Dead_time
                        // falls on the checkout day still passes, and one that ended the day
                        // before fails.
                        if (dead_time < DateTime.Parse(dtCheckOut.ToString("yyyy-MM-dd")))
                        {
                            new FrmDialog("会员卡消费", "会员卡:[" + card_no + "]已经过期,请尽快续时", "1").ShowDialog(this);
                            return false;
                        }
                        break;
                    case "3":
                        double max_times = double.Parse(dt_card.Rows[0]["max_times"].ToString());
                        // max_times is in hours and total_play_time in minutes. A card with 2
                        // hours allows 120 minutes, so 130 played minutes refuse it.
                        if (max_times * 60 < total_play_time)
                        {
                            new FrmDialog("会员卡消费", "会员卡:[" + card_no + "]剩余时间不足,请提醒续时", "1").ShowDialog(this);
                            return false;
                        }
                        break;
                    case "2":
                        int maxtimes = int.Parse(dt_card.Rows[0]["maxtimes"].ToString());
                        if (maxtimes < 1)
                        {
                            new FrmDialog("会员卡消费", "会员卡:[" + card_no + "]剩余使用次数不足,请提醒续次", "1").ShowDialog(this);
                            return false;
                        }
                        break;
                }
                return true;
            }
        }

        /// <summary>
        /// Appends the card section to the receipt and sets the fares, Orignal_cash, the deduction
        /// fields and the remaining balance or count. The commit writes those values to t_Card and
        /// t_Play.
        /// </summary>
        private string rebate()
        {
            string rebateData = "";
            if (bCanRebate)
            {
                rebateData += ";打折后费用明细:;;";
                DataTable dt_rebate = getRebate(card_no);
                string ignoreOddment = ClsOperateIni.IniReadValue("showCard", "round", sIniFilePath);
                string noneRound = ClsOperateIni.IniReadValue("showCard", "noneRound", sIniFilePath);
                switch (cardType)
                {
                    case "0":
                        //打折后费用 = 打折后桌台费+打折后商品费+打折后并单费+打折后陪打费+打折后出租费
                        //应收现金 = 打折后费用 - 交押金金额
                        //还剩余额 = 当前余额 – 实扣费用
                        string desk_rebate = dt_rebate.Rows[0]["desk_rebate"].ToString();
                        string good_rebate = dt_rebate.Rows[0]["good_rebate"].ToString();
                        string waiter_rebate = dt_rebate.Rows[0]["waiter_rebate"].ToString();
                        string equip_rebate = dt_rebate.Rows[0]["hire_rebate"].ToString();
                        // Set by canRebate when the balance is short and the INI asks for it.
                        // Every rate becomes 1.00, so the card pays full price.
                        if (!IsEnoughMoney)
                        {
                            desk_rebate = "1.00";
                            good_rebate = "1.00";
                            waiter_rebate = "1.00";
                            equip_rebate = "1.00";
                        }
                        string rebate_desk_fare = dt_rebate.Rows[0]["rebate_desk_fare"].ToString();
                        string rebate_good_fare = dt_rebate.Rows[0]["rebate_good_fare"].ToString();
                        string rebate_waiter_fare = dt_rebate.Rows[0]["rebate_waiter_fare"].ToString();
                        string rebate_equip_fare = dt_rebate.Rows[0]["rebate_hire_fare"].ToString();

                        string desk_rebateDenominator = deskFare.ToString("#0.00");
                        string waiter_rebateDenominator = waiterFare.ToString("#0.00");
                        string equip_rebateDenominator = equipFare.ToString("#0.00");
                        string yesGood_rebateDenominator = yesGoodFare.ToString("#0.00");
                        // Each category is multiplied by its rate and rounded to cents. A 50.00
                        // desk fare at 0.8 becomes 40.00, and 20.00 of discountable goods at 0.9
                        // becomes 18.00, with non-discountable goods added back through goodFare.
                        deskFare = Math.Round(deskFare * double.Parse(desk_rebate), 2);
                        yesGoodFare = Math.Round(yesGoodFare * double.Parse(good_rebate), 2);
                        waiterFare = Math.Round(waiterFare * double.Parse(waiter_rebate), 2);
                        equipFare = Math.Round(equipFare * double.Parse(equip_rebate), 2);
                        goodFare = yesGoodFare + notGoodFare;
                        rebateData += "桌台费:;\u3000" + desk_rebateDenominator + "*" + desk_rebate + " = ￥" + deskFare.ToString("#0.00") + ";";
                        rebateData += "打折商品费:;\u3000" + yesGood_rebateDenominator + "*" + good_rebate + " = ￥" + yesGoodFare.ToString("#0.00") + ";";
                        rebateData += "非打折商品费:;\u3000￥" + notGoodFare.ToString("#0.00") + ";";
                        rebateData += "出租费:;\u3000" + equip_rebateDenominator + "*" + equip_rebate + " = ￥" + equipFare.ToString("#0.00") + ";";
                        rebateData += "陪打费:;\u3000" + waiter_rebateDenominator + "*" + waiter_rebate + " =  ￥" + waiterFare.ToString("#0.00") + ";";
                        rebateData += "并单费:;\u3000￥" + combineFare.ToString("#0.00") + ";";
                        sumFare = deskFare + goodFare + waiterFare + equipFare + combineFare;
                        Orignal_cash = sumFare - deposit;
                        rebateData += "打折后总费用:￥" + sumFare.ToString("#0.00") + ";";
                        rebateData += "预交押金:￥" + deposit.ToString("0.00") + ";";
                        //卡内扣除的费用
                        double sumFare_rebate = 0.00;
                        sumFare_rebate += rebate_desk_fare == "1" ? deskFare : 0.00;
                        sumFare_rebate += rebate_good_fare == "1" ? goodFare : 0.00;
                        sumFare_rebate += rebate_waiter_fare == "1" ? waiterFare : 0.00;
                        sumFare_rebate += rebate_equip_fare == "1" ? equipFare : 0.00;
                        double norebateAmount = Orignal_cash - sumFare_rebate; //不打折的现金部分
                        if (sumFare_rebate > 0)
                        {
                            if (ignoreOddment == "0")
                            {
                                // The card portion is rounded only when showCard/round is "0".
                                // That happens before the balance check, so the rounded amount is
                                // what gets deducted.
                                sumFare_rebate = getOddmentSumfare(sumFare_rebate);
                            }
                            double tmprebate = sumFare_rebate;
                            // Example: desk 40 flagged, goods 23 not flagged, deposit 10, balance
                            // 30. The card portion is 40 and the cash part is 23 - 10 = 13. The
                            // balance covers only 30, so 10 stays unpaid and the balance drops to
                            // 0.
                            if (balance >= sumFare_rebate)
                            {
                                rebateData += "卡内扣除:￥" + sumFare_rebate.ToString("#0.00") + ";";
                                balance -= sumFare_rebate;
                                dDeductCash = sumFare_rebate;
                                sumFare_rebate = 0.00;
                            }
                            else
                            {
                                rebateData += "卡内扣除:￥" + balance.ToString("#0.00") + ";";
                                sumFare_rebate = tmprebate - balance;
                                dDeductCash = balance;
                                balance = 0.00;
                            }
                            if (dDeductCash > 0)
                            {
                                bDeductFromCard = true;
                            }
                        }
                        else
                        {
                            rebateData += "卡内扣除:￥0.00;";
                            dDeductCash = 0.00;
                        }
                        // The unpaid card portion is added back to the cash part. The example
                        // above gives 10 + 13 = 23.00 due.
                        Orignal_cash = sumFare_rebate + norebateAmount;
                        // The final cash is rounded when showCard/noneRound is "0", unless it is
                        // exactly zero.
                        if (noneRound == "0" && Orignal_cash != 0.00)
                        {
                            Orignal_cash = getOddmentSumfare(Orignal_cash);
                        }
                        sDeductFromCard = dDeductCash.ToString("0.00");
                        rebateData += "还剩余额:￥" + balance.ToString("#0.00") + ";";

                        //积分
                        string[] score = getAddScroe();
                        rebateData += "应付现金:￥" + Orignal_cash.ToString("#0.00") + ";";
                        break;
                    case "1":
                        //次卡的规则：除了扣除1次记时额度外，所有的费用都以正常收费价收取
                        deskFare = 0;
                        rebateData += "桌台费：￥" + "0.00" + ";";
                        rebateData += "商品费：￥" + goodFare.ToString("#0.00") + ";";
                        rebateData += "陪打费：￥" + waiterFare.ToString("#0.00") + ";";
                        rebateData += "出租费：￥" + equipFare.ToString("#0.00") + ";";
                        rebateData += "并单费：￥" + combineFare.ToString("#0.00") + ";";
                        Orignal_cash = goodFare + waiterFare + combineFare + equipFare - deposit;
                        rebateData += "打折后总费用:￥" + Orignal_cash.ToString("#0.00") + ";";
                        rebateData += "预交押金:￥" + deposit.ToString("0.00") + ";";
                        bDeductFromCard = true;
                        rebateData += "应付现金:￥" + Orignal_cash.ToString("#0.00") + ";";
                        break;
                    case "3":
                        //计时卡的规则：除了扣除所得计时额度外，其余所有的费用都以正常收费价收取
                        deskFare = 0;
                        rebateData += "桌台费：￥" + "0.00" + ";";
                        rebateData += "商品费：￥" + goodFare.ToString("#0.00") + ";";
                        rebateData += "陪打费：￥" + waiterFare.ToString("#0.00") + ";";
                        rebateData += "出租费：￥" + equipFare.ToString("#0.00") + ";";
                        rebateData += "并单费：￥" + combineFare.ToString("#0.00") + ";";
                        Orignal_cash = goodFare + waiterFare + combineFare + equipFare - deposit;
                        rebateData += "打折后总费用:￥" + Orignal_cash.ToString("#0.00") + ";";
                        rebateData += "预交押金:￥" + deposit.ToString("0.00") + ";";
                        double max_times = double.Parse(dt_card.Rows[0]["max_times"].ToString());
                        double dTotalPlayTime = total_play_time;
                        // Minutes left after this session. With 5 hours on the card and 130
                        // minutes played, 170 remain, and the receipt shows 2时10分 deducted and
                        // 2时50分 left.
                        remain_times = max_times * 60 - dTotalPlayTime;
                        sDeductFromCard = getTime(total_play_time.ToString());
                        rebateData += "卡内扣除:" + sDeductFromCard + ";";
                        bDeductFromCard = true;
                        rebateData += "还剩余额:" + getTime(remain_times.ToString()) + ";";
                        rebateData += "应付现金:￥" + Orignal_cash.ToString("#0.00") + ";";
                        break;
                    case "2":
                        //次卡的规则：除了扣除1次外，所有的费用都以正常收费价收取
                        deskFare = 0;
                        rebateData += "桌台费：￥" + "0.00" + ";";
                        rebateData += "商品费：￥" + goodFare.ToString("#0.00") + ";";
                        rebateData += "陪打费：￥" + waiterFare.ToString("#0.00") + ";";
                        rebateData += "出租费：￥" + equipFare.ToString("#0.00") + ";";
                        rebateData += "并单费：￥" + combineFare.ToString("#0.00") + ";";
                        Orignal_cash = goodFare + waiterFare + combineFare + equipFare - deposit;
                        rebateData += "打折后总费用:￥" + Orignal_cash.ToString("#0.00") + ";";
                        rebateData += "预交押金:￥" + deposit.ToString("0.00") + ";";
                        rebateData += "卡内扣除:1次;";
                        dDeductTimes = 1;
                        sDeductFromCard = "1次";
                        // One use is deducted. The count is committed to t_Card.maxTimes by
                        // buttonX5_Click.
                        this.iMaxtimes = int.Parse(dt_card.Rows[0]["maxtimes"].ToString()) - 1;
                        rebateData += "还剩余额:" + iMaxtimes.ToString() + "次;";
                        rebateData += "应付现金:￥" + Orignal_cash.ToString("#0.00") + ";";
                        bDeductFromCard = true;
                        break;
                }
            }
            else
            {
                // A card that failed canRebate is treated like no card: total minus deposit, and
                // nothing is deducted from it.
                Orignal_cash = sumFare - deposit;
                rebateData += "预交押金:￥" + deposit.ToString("0.00") + ";";
                rebateData += "应付现金:￥" + Orignal_cash.ToString("#0.00") + ";";
                bDeductFromCard = false;
            }
            return rebateData;
        }

        /// <summary>
        /// 会员卡是否支持卡内扣除
        /// </summary>
        /// <returns></returns>
        private bool IsDeductCard()
        {
            // Reports whether the card pays from its balance. Level "0" counts as paying without
            // further checks. Other levels pay if any of the four rebate_*_fare flags is "1". It
            // blocks merging, temporary discounts and scene settlement.
            string sqlstr = string.Empty;
            sqlstr = "SELECT Card_level FROM t_Card WHERE Card_no='" + SqlText(card_no) + "' and symbol='" + GlobalControl.symbol + "'";
            string Card_level = DBO.getInstance().GetExcuteScalar(sqlstr);

            if (Card_level == "0") return true;
            if (GlobalControl.IsAccess)
            {
                // For Access the level column is converted with Cstr so it compares against the
                // quoted text.
                sqlstr = @"select rebate_desk_fare,rebate_good_Fare,rebate_waiter_fare,rebate_hire_fare from t_card_level where Cstr(card_level)='" + Card_level + @"' and symbol='" + GlobalControl.symbol + "'";
            }
            else
            {
                sqlstr = @"select rebate_desk_fare,rebate_good_Fare,rebate_waiter_fare,rebate_hire_fare from t_card_level where card_level='" + Card_level + @"' and symbol='" + GlobalControl.symbol + "'";
            }
            // Reads Rows[0] directly, so the card's level must exist in t_card_level.
            DataTable dt = DBO.getInstance().GetReturnDataTable(sqlstr);
            string rebate_desk_fare = dt.Rows[0][0].ToString();
            string rebate_good_Fare = dt.Rows[0][1].ToString();
            string rebate_waiter_fare = dt.Rows[0][2].ToString();
            string rebate_hire_fare = dt.Rows[0][3].ToString();
            if (rebate_desk_fare == "1" || rebate_good_Fare == "1" || rebate_waiter_fare == "1" || rebate_hire_fare == "1")
            {
                return true;
            }
            return false;
        }

        private string[] getAddScroe()
        {
            string[] outStr = new string[2];
            DataSet ds_score = GlobalControl.getInstance().getScoreSetting();
            // Points are whole multiples of Fare_money, with each category weighted by an integer
            // from settings. With Fare_money 10, score 1, and weights of 1 for desk and goods, 40
            // + 23 = 63 earns 6 points.
            int fare = int.Parse(ds_score.Tables["myTable"].Rows[0]["Fare_money"].ToString());
            int score = int.Parse(ds_score.Tables["myTable"].Rows[0]["Fare_money_score"].ToString());

            int addDeskFare = int.Parse(ds_score.Tables["myTable"].Rows[0]["DeskFare"].ToString());
            int addGoodFare = int.Parse(ds_score.Tables["myTable"].Rows[0]["GoodFare"].ToString());
            int addHireFare = int.Parse(ds_score.Tables["myTable"].Rows[0]["HireFare"].ToString());
            int addWaiterFare = int.Parse(ds_score.Tables["myTable"].Rows[0]["WaiterFare"].ToString());
            int addCombilenFare = int.Parse(ds_score.Tables["myTable"].Rows[0]["CombineFare"].ToString());

            // Skipped when either setting is zero. That avoids dividing by zero and leaves
            // sum_score unchanged.
            if (fare != 0 && score != 0)
            {
                // This local sumFare hides the field of the same name. It uses the discounted
                // fares rebate has just set.
                double sumFare = deskFare * addDeskFare + goodFare * addGoodFare + equipFare * addHireFare + waiterFare * addWaiterFare;
                int addScore = ((int)(sumFare / fare) * score);
                outStr[0] = "赠送积分:" + addScore.ToString() + ";";
                sum_score = int.Parse(dt_card.Rows[0]["Score"].ToString()) + addScore;
                outStr[1] = "累计积分:" + sum_score.ToString() + ";";
            }
            return outStr;
        }

        private DataTable getRebate(string card_no)
        {
            string sqlstr = string.Empty;
            sqlstr = "SELECT Card_level FROM t_Card WHERE Card_no='" + SqlText(card_no) + "' and symbol='" + GlobalControl.symbol + "'";
            string Card_level = DBO.getInstance().GetExcuteScalar(sqlstr);

            // The level is inserted without quotes, so this query needs a numeric Card_level.
            sqlstr = "SELECT * FROM t_Card_level WHERE Card_level=" + Card_level + " and symbol='" + GlobalControl.symbol + "'";
            return DBO.getInstance().GetReturnDataSet(sqlstr).Tables["myTable"];
        }


        /// <summary>
        /// Builds the settlement part of the receipt for the selected tab and refreshes the summary
        /// labels. Every call starts again from the ori* fares, so switching tabs never stacks
        /// discounts.
        /// </summary>
        private string cashMethod()
        {
            //将还原优惠前费用
            deskFare = oriDeskFare;
            goodFare = oriGoodFare;
            equipFare = oriEquipFare;
            waiterFare = oriWaiterFare;
            combineFare = oriCombineFare;

            string printData = string.Empty;
            string sqlstr = string.Empty;
            Cash_method = tabControl1.SelectedTab.Text;
            Favourable_name = string.Empty;
            Favourable_rebate_rate = string.Empty;
            // Every tab starts from the amount due. The cash tab shows it unchanged, and a scene
            // with no name leaves it as well.
            Real_cash = Orignal_cash;
            switch (Cash_method)
            {
                case "现金结算":
                    printData += "实收现金:￥" + Real_cash.ToString("#0.00") + ";";
                    txtRealCash.Text = Real_cash.ToString("#0.00");
                    break;
                case "临时打折":
                    sqlstr = "SELECT * FROM t_rebate_temp WHERE Descrip='" + SqlText(cboxTempRebate.Text) + "' and symbol='" + GlobalControl.symbol + "'";
                    DataTable dt = DBO.getInstance().GetReturnDataTable(sqlstr);
                    string rate = dt.Rows[0]["rate"].ToString();
                    string rebate_desk_fare = dt.Rows[0]["rebate_desk_fare"].ToString();
                    string rebate_good_fare = dt.Rows[0]["rebate_good_fare"].ToString();
                    string rebate_hire_fare = dt.Rows[0]["rebate_hire_fare"].ToString();
                    string rebate_waiter_fare = dt.Rows[0]["rebate_waiter_fare"].ToString();
                    string isCombineBill = ClsOperateIni.IniReadValue("tempRebate", "tempRebateCombineFare", this.sIniFilePath);
                    Favourable_name = cboxTempRebate.Text;
                    Favourable_rebate_rate = rate;

                    // Only flagged categories are multiplied by the rate. The merged fare is
                    // included only when tempRebateCombineFare is "1". Desk 40 and goods 23, both
                    // flagged, at 0.9 with a 10 deposit give 36 + 20.70 - 10 = 46.70.
                    double RealDeskFare = rebate_desk_fare == "1" ? deskFare * double.Parse(Favourable_rebate_rate) : deskFare;
                    double RealGoodFare = rebate_good_fare == "1" ? goodFare * double.Parse(Favourable_rebate_rate) : goodFare;
                    double RealEquipFare = rebate_hire_fare == "1" ? equipFare * double.Parse(Favourable_rebate_rate) : equipFare;
                    double RealWaiterFare = rebate_waiter_fare == "1" ? waiterFare * double.Parse(Favourable_rebate_rate) : waiterFare;
                    double RealCombineFare = isCombineBill == "1" ? combineFare * double.Parse(Favourable_rebate_rate) : combineFare;
                    Real_cash = RealDeskFare + RealGoodFare + RealEquipFare + RealWaiterFare + RealCombineFare - deposit;

                    string ignoreOddment = ClsOperateIni.IniReadValue("tempRebate", "tempRebateOddment", sIniFilePath);
                    // The temporary-discount result is rounded only when tempRebateOddment is "1".
                    if (ignoreOddment == "1")
                    {
                        Real_cash = getOddmentSumfare(Real_cash);
                    }
                    printData += "临时打折:" + cboxTempRebate.Text + "(" + double.Parse(Favourable_rebate_rate).ToString("#0.00") + "折);";
                    printData += "实收现金:￥" + Real_cash.ToString("#0.00") + ";";
                    textBoxX1.Text = Real_cash.ToString("#0.00");
                    break;
                case "其它结算":
                    Favourable_name = cboxOtherRebate.Text;
                    sqlstr = "SELECT Allow_modify_cash FROM t_balance_other WHERE Descrip='" + SqlText(Favourable_name) + "' and symbol='" + GlobalControl.symbol + "'";
                    string Allow_modify_cash = DBO.getInstance().GetExcuteScalar(sqlstr);
                    printData += "其它结算:" + Favourable_name + ";";
                    // Allow_modify_cash "1" makes textBoxX2 editable, so the operator can type the
                    // amount collected.
                    if (Allow_modify_cash == "1")
                    {
                        textBoxX2.ReadOnly = false;
                    }
                    else
                    {
                        textBoxX2.ReadOnly = true;
                    }
                    // A typed amount replaces Real_cash on the receipt. verifyCashMethod copies it
                    // into Real_cash at commit.
                    if (sTempCash != "")
                    {
                        textBoxX2.Text = sTempCash;
                        printData += "实收现金:￥" + sTempCash + ";";
                    }
                    else
                    {
                        textBoxX2.Text = Real_cash.ToString("#0.00");
                        printData += "实收现金:￥" + Real_cash.ToString("#0.00") + ";";
                    }
                    break;
                case "包场结算":
                    if (cboxScene.Text == "") break;
                    Favourable_name = cboxScene.Text;
                    printData += "包场结算:" + Favourable_name + ";";
                    sqlstr = "select price,time_long from t_scene where scene_name='" + SqlText(cboxScene.Text) + "' and desk_type='" + SqlText(desk_type) + "' and symbol='" + GlobalControl.symbol + "'";
                    DataTable dt_scene = DBO.getInstance().GetReturnDataTable(sqlstr);
                    double dPrice = double.Parse(dt_scene.Rows[0]["price"].ToString());
                    double dTimeLong = double.Parse(dt_scene.Rows[0]["time_long"].ToString());
                    // The scene price times its duration replaces the desk fare entirely. The
                    // other categories are kept and the deposit is subtracted.
                    Real_cash = dPrice * dTimeLong + goodFare + combineFare + equipFare + waiterFare - deposit;
                    textBoxX3.Text = Real_cash.ToString("#0.00");
                    printData += "实收现金:￥" + Real_cash.ToString("#0.00") + ";";
                    break;
                default:

                    break;
            }

            // Runs after every tab. When merging is on, it replaces the collected amount with
            // zero, whichever tab computed it.
            printData += Do_Combine_Func();

            //填入小票结尾宣言
            string strNotice = ClsOperateIni.IniReadValue("ticketPrinter", "endNotice", this.sIniFilePath);
            int iLen = strNotice.Length;
            printData += ";";
            // Same 14-character wrapping as the start notice, except that the last piece ends with
            // ";;" to leave a blank line before the cashier name.
            for (int i = 0; i < iLen; i += 14)
            {
                int iTmp = i + 14;
                if (iTmp >= iLen)
                {
                    printData = printData + " " + strNotice.Substring(i) + ";;";
                }
                else
                {
                    printData = printData + " " + strNotice.Substring(i, 14) + ";";
                }
            }
            printData = printData + "收银员:" + GlobalControl.UserName;
            printData += ";;";
            printData += "      *谢谢您的光临*;";
            printData = printData + "地址:" + address + ";";
            printData = printData + "电话:" + phone + ";";
            printData += dtCheckOut.ToString();
            // Bottom margin lines go last so they follow the date line on the printed ticket.
            printData += setTicketMarginButtom();
            //每次组织数据后都刷新一下，所以可以在公共语句里刷新控件数据
            lblDeskFare.Text = "￥" + deskFare.ToString("#0.00");
            lblGoodFare.Text = "￥" + goodFare.ToString("#0.00");
            lblWaiterFare.Text = "￥" + waiterFare.ToString("#0.00");
            lblHireFare.Text = "￥" + equipFare.ToString("#0.00");
            lblCombineFare.Text = "￥" + combineFare.ToString("#0.00");
            double dSum = deskFare + goodFare + waiterFare + equipFare + combineFare;
            lblSumFare.Text = "￥" + dSum.ToString("#0.00");
            // Shows the rounding gain or loss. Fares totalling 23.40 with no deposit or card
            // deduction and 23.00 due show -0.40.
            double dround = Orignal_cash + deposit + dDeductCash - dSum;
            lblRound.Text = "￥" + dround.ToString("#0.00");
            lblDeductFromCard.Text = sDeductFromCard;
            // The deduction label gets a ￥ only when it parses as a number. "无", "1次" and hours
            // strings throw and are shown as they are.
            try
            {
                double.Parse(sDeductFromCard);
                lblDeductFromCard.Text = "￥" + lblDeductFromCard.Text;
            }
            catch { }
            lblDeposite.Text = "￥" + deposit.ToString("#0.00");
            lblRealFare.Text = "￥" + Orignal_cash.ToString("#0.00");

            return printData;
        }

        /// <summary>
        /// Changing the other-settlement item resets the custom amount to the amount due.
        /// TextChanged is detached while the box is written, so textBoxX2_TextChanged does not run
        /// a second recompute.
        /// </summary>
        private void cboxOtherRebate_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            this.textBoxX2.TextChanged -= new System.EventHandler(this.textBoxX2_TextChanged);
            sTempCash = textBoxX2.Text = Orignal_cash.ToString("#0.00");
            this.refreshCashMethod();
            this.textBoxX2.TextChanged += new System.EventHandler(this.textBoxX2_TextChanged);
        }

        /// <summary>
        /// When merging is ticked and a target desk is selected, the amount computed by the tab
        /// moves to CombineRealCash, Cash_method becomes the merged method and Real_cash becomes
        /// zero.
        /// </summary>
        private string Do_Combine_Func()
        {
            string combineData = string.Empty;
            if (cboxCombine.SelectedIndex > -1 && checkBox1.Checked)
            {
                // The other-settlement tab takes the amount from the text box, because the
                // operator may have edited it there.
                if (Cash_method == "其它结算")
                {
                    CombineRealCash = double.Parse(textBoxX2.Text);
                }
                else
                {
                    CombineRealCash = Real_cash;
                }
                Cash_method = "并单结算";
                combineData += "并单结算:并入【" + cboxCombine.Text + "】号桌台;";
                Real_cash = 0.00;
                combineData += "实收现金:￥" + Real_cash.ToString("#0.00") + ";";
            }
            return combineData;
        }

        /// <summary>
        /// Rebuilds only the settlement tail on top of the cached oriPrintText. Fares and card
        /// deductions stay as initData left them.
        /// </summary>
        private void refreshCashMethod()
        {
            finalPrintText = oriPrintText + cashMethod();
            txtReturn.Lines = finalPrintText.Split(';');
        }

        //从分钟到时分的转换
        private string getTime(string totalMinutes)
        {
            // Turns minutes into hours and minutes, truncating each part. 130 gives 2时10分, 60
            // gives 1时 and 59.9 gives 59分. Zero or negative input gives 0分, because neither part
            // is positive.
            if (totalMinutes == "") return string.Empty;

            int sTime = (int)(double.Parse(totalMinutes) / 60);
            int iMinute = (int)(double.Parse(totalMinutes) % 60);

            string sTimeStr = "";
            string iMinuteStr = "";
            if (sTime > 0)
            {
                sTimeStr = sTime.ToString() + "时";
            }
            if (iMinute > 0)
            {
                iMinuteStr = iMinute.ToString() + "分";
            }
            string result = sTimeStr + iMinuteStr;
            if (result == "") result = "0分";
            return result;
        }

        /// <summary>
        /// Returns true when the card has no password. Otherwise FrmMemberPwd must return something
        /// other than No, Cancel or None; No means a wrong password and shows a warning.
        /// </summary>
        private bool showCardPwdResult()
        {
            string sqlstr = string.Empty;
            sqlstr = "SELECT Password FROM t_Card WHERE Card_no='" + SqlText(card_no) + "' and symbol = '" + GlobalControl.symbol + "'";
            string sPwd = DBO.getInstance().GetExcuteScalar(sqlstr);
            if (sPwd != "")
            {
                DialogResult result = new FrmMemberPwd(sPwd).ShowDialog();
                if (result == DialogResult.No)
                {
                    new FrmDialog("警告", "消费密码不正确", "1").ShowDialog(this);
                    return false;
                }
                else if (result == DialogResult.Cancel || result == DialogResult.None)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Commits the checkout. It runs checks first, then prints, then closes companion, rental,
        /// card, desk and ticket records, and it updates merge records before closing the form.
        /// Later steps rely on earlier ones, so the order of the SQL statements matters.
        /// </summary>
        public void buttonX5_Click(object sender, EventArgs e)
        {
            if (!bCanCheckout)
            {
                FrmTrailAlert.getInstance().ShowDialog();
                return;
            }
            //结账前先验证切换方式是否存在
            if (!verifyCashMethod(Cash_method))
            {
                ClsMsg.msgBox("提示", "您选择的结算方式不存在或者已经被删除", this);
                return;
            }

            string pwdRequired = ClsOperateIni.IniReadValue("showCard", "pwdRequired", sIniFilePath);
            // With pwdRequired "1", the card password is asked whenever the card has one.
            // Otherwise it is asked only when the card pays something.
            if (pwdRequired == "1")
            {
                if (!showCardPwdResult()) return;
            }
            else
            {
                if (bDeductFromCard)
                {
                    if (!showCardPwdResult()) return;
                }
            }

            playSound(1);
            string isPrint = ClsOperateIni.IniReadValue("ticketPrinter", "isPrint", sIniFilePath);
            if (isPrint == "1")
            {
                // Prints txtReturn's lines before any record changes, so the ticket shows what the
                // operator last saw.
                POS_print();
            }
            // Drops the desk from its group using the display form of desk_no, including any AA
            // suffix.
            removeFromGroup();
            motifyGoodsInnerOutEmp();
            // Closes any open checkout forms of tickets that were merged into this one, since this
            // checkout settles them too.
            CloseCombineInTicket();
            //更新技师
            string sqlStr = string.Empty;
            // Ends every companion session still open on this ticket at dtCheckOut.
            sqlStr = "select Name,Start_time from t_waiter_play where small_ticket_no='" + ticketNo + "' and end_emp_id is null and symbol='" + GlobalControl.symbol + "'";
            DataTable dtWaiterPlay = DBO.getInstance().GetReturnDataTable(sqlStr);
            for (int i = 0; i < dtWaiterPlay.Rows.Count; i++)
            {
                string waiterName = dtWaiterPlay.Rows[i]["Name"].ToString();
                DateTime waiterStartTime = DateTime.Parse(dtWaiterPlay.Rows[i]["Start_time"].ToString());
                GlobalControl.getInstance().waiterEndPlay(ticketNo, waiterName, GlobalControl.Emp_id, waiterStartTime, dtCheckOut);
            }
            //更新出租设备
            sqlStr = "select Rent_no from t_Equipment_Rent where small_ticket_no='" + ticketNo + "' and end_time is null and symbol='" + GlobalControl.symbol + "'";
            DataTable dtEq = DBO.getInstance().GetReturnDataTable(sqlStr);
            for (int i = 0; i < dtEq.Rows.Count; i++)
            {
                string Rent_no = dtEq.Rows[i][0].ToString();
                GlobalControl.getInstance().equipmentRefund(Rent_no, dtCheckOut);
            }

            // 修改会员卡消费记录
            bool isCombine = IsCombineBill();
            if (card_no != "" && card_no != "-1" && !isCombine)
            {
                if (isLost != "0" && isLost != "2")
                {
                    if (bCanRebate)
                    {
                        // Adds the discounted fares to the card totals. It also writes the balance
                        // left by rebate, the new score when non-zero, and the remaining count and
                        // hours, with play minutes added for timed play. 170 remaining minutes are
                        // stored as 2.83 hours.
                        sqlStr = "UPDATE t_Card SET ";
                        sqlStr += "Sum_desk_fare=Sum_desk_fare+" + deskFare + ",";
                        sqlStr += "Sum_good_fare=Sum_good_fare+" + goodFare + ",";
                        sqlStr += "Sum_hire_fare=Sum_hire_fare+" + equipFare + ",";
                        sqlStr += "Sum_waiter_fare=Sum_waiter_fare+" + waiterFare + ",";
                        if (sum_score != 0)
                        {
                            sqlStr += "Score='" + sum_score.ToString() + "',";
                        }
                        if (playType == "0")
                        {
                            sqlStr += "sum_play_time=sum_play_time+" + total_play_time + ",";
                        }
                        sqlStr += "Balance='" + balance + "',";
                        sqlStr += "maxTimes='" + iMaxtimes.ToString() + "',";
                        double remain_hours = remain_times / 60;
                        string actual_remain_times = remain_hours.ToString("#0.00");
                        sqlStr += "max_times='" + actual_remain_times + "'";
                        sqlStr += " where card_no='" + SqlText(card_no) + "'";
                        DBO.getInstance().GetExcuteSqlStr(sqlStr);
                    }
                }
            }

            // 修改桌台状态
            if (playType != "3")
            {
                // Needs an open row, so it must run before End_time is set below. The desk is
                // marked with state '2' and its light is switched off.
                sqlStr = "select desk_no from t_play where small_ticket_no='" + ticketNo + "' and End_time is null and symbol='" + GlobalControl.symbol + "'";
                DataTable dt_play = DBO.getInstance().GetReturnDataTable(sqlStr);
                if (dt_play.Rows.Count > 0)
                {
                    string desk_no = dt_play.Rows[0][0].ToString();
                    sqlStr = "UPDATE t_Room SET state='2' WHERE desk_no='" + desk_no + "' and symbol='" + GlobalControl.symbol + "'";
                    DBO.getInstance().GetExcuteSqlStr(sqlStr);
                    comm.lightOff(comm.getByteFromInt(GlobalControl.getInstance().getLightNo(desk_no)));
                }
            }

            //修改消费记录
            sqlStr = "UPDATE t_Play SET ";
            sqlStr += "Rebate_desk_fare='" + deskFare.ToString("#0.00") + "',";
            sqlStr += "Rebate_good_fare='" + goodFare.ToString("#0.00") + "',";
            sqlStr += "Rebate_hire_fare='" + equipFare.ToString("#0.00") + "',";
            sqlStr += "Rebate_waiter_fare='" + waiterFare.ToString("#0.00") + "',";
            sqlStr += "Combine_bill_fare='" + combineFare.ToString("#0.00") + "',";
            sqlStr += "Deduct_from_card='" + sDeductFromCard + "',";
            sqlStr += "Orignal_cash='" + Orignal_cash.ToString("#0.00") + "',";
            sqlStr += "Real_cash='" + Real_cash.ToString("#0.00") + "',";
            sqlStr += "Cash_method='" + Cash_method + "',";
            sqlStr += "Favourable_name='" + SqlText(Favourable_name) + "',";
            sqlStr += "Favourable_rebate_rate='" + Favourable_rebate_rate + "',";
            sqlStr += "End_emp_id='" + GlobalControl.Emp_id + "' ";
            sqlStr += "WHERE small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(sqlStr);
            sqlStr = "update t_play set ";
            if (GlobalControl.IsAccess)
            {
                // Only rows still open get the checkout time. Access needs # delimiters around
                // dates, and other databases use quotes.
                sqlStr += "End_time=#" + dtCheckOut + "#,";
                sqlStr += "Cash_time=#" + dtCheckOut + "# ";
            }
            else
            {
                sqlStr += "End_time='" + dtCheckOut + "',";
                sqlStr += "Cash_time='" + dtCheckOut + "' ";
            }
            sqlStr += "WHERE small_ticket_no='" + ticketNo + "' AND end_time is null and symbol='" + GlobalControl.symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(sqlStr);
            //如果是码房模式下，如果该码房下所有台结账完毕，就关闭该码房
            if (this.playType == "3")
            {
                // Runs after End_time is set, so the current row no longer counts. When no sibling
                // under the same parent is still open, the parent ticket is closed and its desk
                // released.
                sqlStr = "select count(*) from t_Play where parent_small_ticket_no =(select parent_small_ticket_no from t_play where small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "') and End_time is null and symbol='" + GlobalControl.symbol + "'";
                if (int.Parse(DBO.getInstance().GetExcuteScalar(sqlStr)) < 1)
                {
                    sqlStr = "select desk_no from t_play where small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
                    string _deskNo = DBO.getInstance().GetExcuteScalar(sqlStr);
                    if (!GlobalControl.IsAccess)
                    {
                        sqlStr =
                            "update t_play set End_time='" + dtCheckOut + "' where small_ticket_no=(select parent_small_ticket_no from t_play where small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "') and symbol='" + GlobalControl.symbol + "'";
                    }
                    else
                    {
                        sqlStr =
                            "update t_play set End_time=#" + dtCheckOut + "# where small_ticket_no=(select parent_small_ticket_no from t_play where small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "') and symbol='" + GlobalControl.symbol + "'";
                    }
                    DBO.getInstance().GetExcuteSqlStr(sqlStr);
                    sqlStr = "update t_room set state='2' where desk_no='" + _deskNo + "' and symbol='" + GlobalControl.symbol + "'";
                    DBO.getInstance().GetExcuteSqlStr(sqlStr);
                    comm.lightOff(comm.getByteFromInt(GlobalControl.getInstance().getLightNo(_deskNo)));
                }
            }
            //如果套件的Combine_ticket_no=ticketNo先删除。
            sqlStr = "delete from t_combine where combine_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(sqlStr);

            if (Cash_method == "并单结算")
            {
                #region 修改组套表
                // The target entry has the desk-AA form from initCombineSource. Splitting at the
                // first '-' yields the desk and AA number used to find the open target ticket.
                string deskNo = cboxCombine.Text;
                string desk_no = "";
                string AA_no = "";
                string inTicket = "";
                if (deskNo.IndexOf('-') > -1)
                {
                    desk_no = deskNo.Substring(0, deskNo.IndexOf('-'));
                    AA_no = deskNo.Substring(deskNo.IndexOf('-') + 1);
                    sqlStr = "SELECT small_ticket_no FROM t_Play WHERE desk_no='" + SqlText(desk_no) + "' AND AA_no='" + SqlText(AA_no) + "' AND End_time is null and symbol='" + GlobalControl.symbol + "'";
                    inTicket = DBO.getInstance().GetExcuteScalar(sqlStr);
                }
                else
                {
                    desk_no = deskNo;
                    sqlStr = "SELECT small_ticket_no FROM t_Play WHERE desk_no='" + SqlText(desk_no) + "' AND End_time is null and symbol='" + GlobalControl.symbol + "'";
                    inTicket = DBO.getInstance().GetExcuteScalar(sqlStr);
                }
                //获取start_time 和end_time
                sqlStr = "select min(start_time) as start_time,max(end_time) as end_time from t_Play where small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
                DataTable dt_combine = DBO.getInstance().GetReturnDataTable(sqlStr);
                DateTime start_time = DateTime.Parse(dt_combine.Rows[0][0].ToString());
                DateTime end_time = DateTime.Parse(dt_combine.Rows[0][1].ToString());

                // The receiving ticket records the desk this ticket last closed on, with its AA
                // suffix when present.
                sqlStr = "select top 1 desk_no,aa_no from t_play where small_ticket_no='" + ticketNo + "' and End_time is not null and symbol='" + GlobalControl.symbol + "' order by end_time desc";
                DataTable dtLastTicket = DBO.getInstance().GetReturnDataTable(sqlStr);
                string lastDesk_no = dtLastTicket.Rows[0]["desk_no"].ToString();
                string lastAA_no = dtLastTicket.Rows[0]["aa_no"].ToString();
                desk_no = "";
                if (lastAA_no != "")
                {
                    desk_no = lastDesk_no + "-" + lastAA_no;
                }
                else
                {
                    desk_no = lastDesk_no;
                }

                sqlStr = "INSERT INTO t_Combine (Small_ticket_no,Combine_ticket_no,Start_time,End_time,Desk_no,Cash,symbol) ";
                if (GlobalControl.IsAccess)
                {
                    sqlStr += "VALUES ('" + inTicket + "','" + ticketNo + "',#" + start_time + "#,#" + end_time + "#,'"
                        + desk_no + "','" + CombineRealCash.ToString("#0.00") + "','" + GlobalControl.symbol + "')";
                }
                else
                {
                    sqlStr += "VALUES ('" + inTicket + "','" + ticketNo + "','" + start_time + "','" + end_time + "','"
                        + desk_no + "','" + CombineRealCash.ToString("#0.00") + "','" + GlobalControl.symbol + "')";
                }
                DBO.getInstance().GetExcuteSqlStr(sqlStr);
                // Recomputes the receiving form, if it is open, so its total includes
                // CombineRealCash.
                refreshCheckintoutDesk(inTicket);
                #endregion
            }
            else
            {
                // When the bill is not merged, records of tickets that were merged into this one
                // are removed together with their own nested merges.
                deleteCombineRecord(ticketNo);
            }

            saveCheckOutRecord();
            //有可能因为桌台费的四舍五入，原来的次数已经不等于计算得出的次数了，所以记录原始费用到t_play表：
            DBO.getInstance().GetExcuteSqlStr(oriFareSqlstr);
            // Other open forms using the same card recompute, because this checkout has changed
            // the card's balance, count or hours.
            refreshTicketWithSameTicketNo();
            // Close triggers FrmBalance_FormClosing, which drops this form from frmArr and unlocks
            // the ticket before the main windows refresh below.
            this.DialogResult = DialogResult.OK;
            this.Close();
            FrmGroup.getInstane().initLvGroup();
            //刷新暂离时间
            FrmGroup.getInstane().initLvOut();
            FrmGroup.getInstane().ClearLvInItem();
            FrmMain.getInstance().tabControl1.SelectedTab = FrmMain.getInstance().tabControl1.Tabs[0];
            FrmMain.getInstance().btnRefresh_Click(null, null);
            if (FrmShift.getInstance().Visible)
            {
                FrmShift.getInstance().getAllHandoverData();
            }
            if (FrmDeposit.getInstance().Visible)
            {
                FrmDeposit.getInstance().Close();
            }
            if (FrmChangeDesk.getIstance().Visible)
            {
                FrmChangeDesk.getIstance().Close();
            }
            // This desk is no longer open, so every other checkout form rebuilds its list of merge
            // targets.
            this.RefreshOtherCheckoutDeskCombineSource();
        }

        private void RefreshOtherCheckoutDeskCombineSource()
        {
            foreach (ClsCheckoutItem tmpArr in GlobalControl.frmArr)
            {
                if (tmpArr.ticketNo != this.ticketNo)
                {
                    tmpArr.frmBalance.initCombineSource();
                }
            }
        }

        private bool IsCombineBill()
        {
            // True when t_combine has a row naming this ticket as the one merged in.
            string sqlstr = "select * from t_combine where combine_ticket_no='" + this.ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
            if (DBO.getInstance().GetExcuteRead(sqlstr))
            {
                return true;
            }
            return false;
        }

        private void RefreshCombineOutTicket()
        {
            foreach (ClsCheckoutItem tmpArr in GlobalControl.frmArr)
            {
                if (tmpArr.ticketNo == this.ticketNo)
                {
                    tmpArr.frmBalance.initData();
                }
            }
        }

        private void deleteCombineRecord(string _ticketNo)
        {
            string sqlstr = string.Empty;
            // Rows are keyed by the receiving ticket. deleteCombineRecord(T) first recurses into
            // every ticket merged into T, then deletes T's own rows. If A was merged into B and B
            // into C, clearing C also clears B's record of A.
            sqlstr = "select combine_ticket_no from t_combine where small_ticket_no='" + _ticketNo + "' and symbol = '" + GlobalControl.symbol + "'";
            DataTable dt_combin = DBO.getInstance().GetReturnDataTable(sqlstr);
            int iCount = dt_combin.Rows.Count;
            for (int i = 0; i < iCount; i++)
            {
                deleteCombineRecord(dt_combin.Rows[i][0].ToString());
            }
            sqlstr = "delete from t_combine where small_ticket_no='" + _ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(sqlstr);
        }

        private void CloseCombineInTicket()
        {
            // Finds the tickets merged into this one and closes their open checkout forms.
            string sqlstr = "select combine_ticket_no from t_combine where small_ticket_no='" + this.ticketNo + "' and symbol = '" + GlobalControl.symbol + "'";
            DataTable dt_combin = DBO.getInstance().GetReturnDataTable(sqlstr);
            for (int i = 0; i < dt_combin.Rows.Count; i++)
            {
                string _ticket = dt_combin.Rows[i][0].ToString();
                // Closing a form removes its entry from frmArr through FrmBalance_FormClosing. The
                // loop therefore walks a copy and does not enumerate a collection that changes
                // under it.
                ArrayList _sameArr = new ArrayList();
                foreach (ClsCheckoutItem tmpItem in GlobalControl.frmArr)
                {
                    _sameArr.Add(tmpItem);
                }
                foreach (ClsCheckoutItem tmpItem in _sameArr)
                {
                    if (tmpItem.ticketNo == _ticket)
                    {
                        tmpItem.frmBalance.Close();
                    }
                }
            }
        }
        private void motifyGoodsInnerOutEmp()
        {
            string sqlStr = string.Empty;
            if (GlobalControl.IsAccess)
            {
                // Stamps this ticket's goods-out rows with the cashier and the checkout time.
                // Access needs # delimiters around the date.
                sqlStr = "update t_goods_out set emp_id='" + GlobalControl.Emp_id + "',checkouttime=#" + dtCheckOut + "# where small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
            }
            else
            {
                sqlStr = "update t_goods_out set emp_id='" + GlobalControl.Emp_id + "',checkouttime='" + dtCheckOut + "' where small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
            }
            new DBO().GetExcuteSqlStr(sqlStr);
        }
        private void refreshTicketWithSameTicketNo()
        {
            if (this.card_no != "-1" && this.card_no != string.Empty)
            {
                string sqlstr = string.Empty;
                // Finds other tickets that used the same card. Only those still open in frmArr are
                // refreshed, because initData rereads the card balance the commit just changed.
                sqlstr = "select small_ticket_no from t_play where card_no='" + SqlText(card_no) + "' and small_ticket_no<>'" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
                DataTable dt_card = DBO.getInstance().GetReturnDataTable(sqlstr);
                int iCount = dt_card.Rows.Count;
                string _ticket = string.Empty;
                for (int i = 0; i < iCount; i++)
                {
                    _ticket = dt_card.Rows[i][0].ToString();
                    foreach (ClsCheckoutItem tmp in GlobalControl.frmArr)
                    {
                        if (tmp.ticketNo == _ticket)
                        {
                            tmp.frmBalance.initData();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 刷新合并当前帐的桌台结账窗口的实收款
        /// </summary>
        /// <param name="aTicket"></param>
        private void refreshCheckintoutDesk(string aTicket)
        {
            // Refreshes the first open form of the receiving ticket so its receipt includes the
            // merged amount.
            foreach (object tmp in GlobalControl.frmArr)
            {
                if ((tmp as ClsCheckoutItem).ticketNo == aTicket)
                {
                    (tmp as ClsCheckoutItem).frmBalance.initData();
                    break;
                }
            }
        }

        private bool verifyCashMethod(string aString)
        {
            string sql = "";
            // Checks that the selected option still exists in its table before the commit. Other
            // methods, such as cash settlement, always pass.
            if (aString == "其它结算")
            {
                sql = "select * from t_balance_other where descrip='" + SqlText(cboxOtherRebate.Text) + "'";
                if (!DBO.getInstance().GetExcuteRead(sql))
                {
                    return false;
                }

                if (sTempCash != "")
                {
                    // The typed custom amount becomes Real_cash here, so the t_Play update records
                    // what the operator entered.
                    Real_cash = double.Parse(sTempCash);
                }
            }
            else if (aString == "并单结算")
            {
                string desk_no = string.Empty;
                string AA_no = string.Empty;
                // A target with '-' is an AA desk and must match both desk and AA number. Either
                // way the target needs an open t_Play row.
                if (cboxCombine.Text.IndexOf('-') > -1)
                {
                    desk_no = cboxCombine.Text.Substring(0, cboxCombine.Text.IndexOf('-'));
                    AA_no = cboxCombine.Text.Substring(cboxCombine.Text.IndexOf('-') + 1);
                    sql = "SELECT * FROM t_Play WHERE desk_no='" + SqlText(desk_no) + "' AND AA_no='" + SqlText(AA_no) + "' AND End_time is null and symbol='" + GlobalControl.symbol + "'";
                }
                else
                {
                    desk_no = cboxCombine.Text;
                    sql = "SELECT * FROM t_Play WHERE desk_no='" + SqlText(desk_no) + "' AND End_time is null and symbol='" + GlobalControl.symbol + "'";
                }
                if (!DBO.getInstance().GetExcuteRead(sql))
                {
                    return false;
                }
            }
            else if (aString == "临时打折")
            {
                sql = "select * from t_rebate_temp where descrip='" + SqlText(cboxTempRebate.Text) + "'";
                if (!DBO.getInstance().GetExcuteRead(sql))
                {
                    return false;
                }
            }
            else if (aString == "包场结算")
            {
                sql = "select * from t_scene where scene_name='" + SqlText(cboxScene.Text) + "'";
                if (!DBO.getInstance().GetExcuteRead(sql))
                {
                    return false;
                }
            }
            return true;
        }

        private void saveCheckOutRecord()
        {
            // Delete and then insert keep a single saved receipt per ticket, even when the ticket
            // is settled again.
            string sqlstr = "delete from t_checkout_record where small_ticket_no='" + ticketNo + "'";
            DBO.getInstance().GetExcuteSqlStr(sqlstr);
            sqlstr = "insert into t_checkout_record(small_ticket_no,checkout_record,symbol) values ('" + ticketNo + "','" + SqlText(finalPrintText) + "','" + GlobalControl.symbol + "')";
            DBO.getInstance().GetExcuteSqlStr(sqlstr);
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so text can sit inside a quoted SQL literal: O'Neil becomes
            // O''Neil. A null value is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }

        private void removeFromGroup()
        {
            // Uses the display desk number, so an AA desk matches only group rows stored with the
            // same suffix.
            string sqlstr = "delete from t_group where desk_no='" + desk_no + "' and symbol='" + GlobalControl.symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(sqlstr);
        }

        private void buttonX6_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonX4_Click(object sender, EventArgs e)
        {
            // Lets the operator attach a card. The full recompute runs only when the dialog
            // returns OK.
            FrmShowCard.getInstance().initData(ticketNo);
            if (FrmShowCard.getInstance().ShowDialog() == DialogResult.OK)
            {
                this.initData();
            }
            buttonX5.Focus();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Reprices with the current time, so time played since the form opened is added.
            this.initData(DateTime.Now);
        }

        /// <summary>
        /// Toggles pause on the open ticket after the optional permission prompts. image_index
        /// moves up 12 on pause and back down 12 on resume, the button text tracks the state, and
        /// the fares are repriced at the current time.
        /// </summary>
        private void buttonX3_Click(object sender, EventArgs e)
        {
            string sqlstr = "select image_index,ispause,desk_no from t_play where small_ticket_no='" + ticketNo + "' and end_time is null and symbol='" + GlobalControl.symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(sqlstr);
            // Reads Rows[0], so the ticket needs an open t_play row for the toggle to work.
            int image_index = int.Parse(dt.Rows[0]["image_index"].ToString());
            string desk_no = dt.Rows[0]["desk_no"].ToString();
            int iImageIndex = 0;

            string sPauseFuncEnable = ClsOperateIni.IniReadValue("Permissions", "pause", sIniFilePath);
            string sPauseSubFuncEnable = ClsOperateIni.IniReadValue("Permissions", "sub_pause", sIniFilePath);
            if (sPauseFuncEnable == "1")
            {
                if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK) return;
            }
            if (sPauseSubFuncEnable == "1")
            {
                if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK) return;
            }
            if (buttonX3.Text == "暂停计时")
            {
                iImageIndex = image_index + 12;
                GlobalControl.getInstance().deskPause(desk_no, iImageIndex.ToString());
                buttonX3.Text = "恢复计时";
            }
            else
            {
                iImageIndex = image_index - 12;
                GlobalControl.getInstance().deskRestore(desk_no, iImageIndex.ToString());
                buttonX3.Text = "暂停计时";
            }
            FrmMain.getInstance().btnRefresh_Click(null, null);
            this.initData(DateTime.Now);
        }

        /// <summary>
        /// Sets the pause button from the open row's ispause. Non-timed play, and tickets without
        /// an open row, disable it.
        /// </summary>
        private void pauseState()
        {
            if (playType != "0")
            {
                buttonX3.Text = "暂停计时";
                buttonX3.Enabled = false;
                return;
            }

            string sqlstr = "select image_index,ispause,desk_no from t_play where small_ticket_no='" + ticketNo + "' and end_time is null and symbol='" + GlobalControl.symbol + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(sqlstr);
            if (dt.Rows.Count < 1)
            {
                buttonX3.Text = "暂停计时";
                buttonX3.Enabled = false;
                return;
            }
            string ispause = dt.Rows[0]["ispause"].ToString();
            int iImageIndex = int.Parse(dt.Rows[0]["image_index"].ToString());
            buttonX3.Enabled = true;
            if (ispause == "1")
            {
                buttonX3.Text = "恢复计时";
            }
            else
            {
                buttonX3.Text = "暂停计时";
            }
        }

        private void cboxCombine_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshCashMethod();
        }

        private void cboxTempRebate_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshCashMethod();
        }

        private void cboxOtherRebate_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshCashMethod();
        }

        /// <summary>
        /// Takes the typed amount as the custom collected cash. A lone "-" is left for further
        /// typing, while other unparsable text clears sTempCash and returns without refreshing the
        /// receipt.
        /// </summary>
        private void textBoxX2_TextChanged(object sender, EventArgs e)
        {
            sTempCash = textBoxX2.Text;
            if (sTempCash == "-") return;
            try
            {
                double.Parse(sTempCash);
            }
            catch
            {
                sTempCash = "";
                return;
            }
            refreshCashMethod();
        }

        /// <summary>
        /// Collects this ticket's entries first and removes them afterwards, because a collection
        /// cannot be changed while foreach runs over it. Then the ticket is unlocked.
        /// </summary>
        private void FrmBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            ArrayList _sames = new ArrayList();
            foreach (ClsCheckoutItem tmp in GlobalControl.frmArr)
            {
                if (tmp.ticketNo == ticketNo)
                {
                    _sames.Add(tmp);
                }
            }
            foreach (ClsCheckoutItem same in _sames)
            {
                GlobalControl.frmArr.Remove(same);
            }
            LockPlayRecord(ticketNo, "0");
        }

        /// <summary>
        /// Vetoes a tab switch by setting e.Cancel. Card-paid bills cannot use the temporary
        /// discount or scene tabs. Each tab needs configured rows, and it may require one or two
        /// password dialogs, depending on the INI permission flags.
        /// </summary>
        private void tabControl1_SelectedTabChanging(object sender, TabStripTabChangingEventArgs e)
        {
            string iniFilePath = Application.StartupPath + "\\Main.ini";
            string sTempPwdFunc = ClsOperateIni.IniReadValue("Permissions", "tempRebate", iniFilePath);
            string sTempSubPwdFunc = ClsOperateIni.IniReadValue("Permissions", "sub_tempRebate", iniFilePath);
            string sOtherPwdFunc = ClsOperateIni.IniReadValue("Permissions", "otherRebate", iniFilePath);
            string sOtherSubPwdFunc = ClsOperateIni.IniReadValue("Permissions", "sub_otherRebate", iniFilePath);
            string sScenePwdFunc = ClsOperateIni.IniReadValue("Permissions", "sceneRebate", iniFilePath);
            string sSceneSubPwdFunc = ClsOperateIni.IniReadValue("Permissions", "sub_sceneRebate", iniFilePath);

            string sqlstr = string.Empty;
            switch (e.NewTab.Text)
            {
                case "临时打折":
                    if (card_no != "" && card_no != "-1")
                    {
                        if (IsDeductCard())
                        {
                            ClsMsg.msgBox("警告", "使用了会员卡，并且该会员卡支持卡内扣除时，不能进行临时打折", this);
                            e.Cancel = true;
                            return;
                        }
                    }

                    sqlstr = "select * from t_rebate_temp where symbol='" + GlobalControl.symbol + "'";
                    if (!DBO.getInstance().GetExcuteRead(sqlstr))
                    {
                        new FrmDialog("警告", "没有开通临时打折优惠", "1").ShowDialog(this);
                        e.Cancel = true;
                        return;
                    }

                    if (sTempPwdFunc == "1")
                    {
                        if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    if (sTempSubPwdFunc == "1")
                    {
                        if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    break;
                case "其它结算":
                    sqlstr = "select * from t_balance_other where symbol='" + GlobalControl.symbol + "'";
                    if (!DBO.getInstance().GetExcuteRead(sqlstr))
                    {
                        new FrmDialog("警告", "没有开通其它结算优惠", "1").ShowDialog(this);
                        e.Cancel = true;
                        return;
                    }

                    if (sOtherPwdFunc == "1")
                    {
                        if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    if (sOtherSubPwdFunc == "1")
                    {
                        if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    break;
                case "包场结算":
                    if (card_no != "" && card_no != "-1")
                    {
                        if (IsDeductCard())
                        {
                            new FrmDialog("警告", "使用了会员卡，并且该会员卡支持卡内扣除时，不能进行包场结算", "1").ShowDialog(this);
                            e.Cancel = true;
                            return;
                        }
                    }

                    // Scenes are filtered by desk_type, so a desk type without scenes cannot open
                    // this tab even when scenes exist for others.
                    sqlstr = "SELECT Scene_name FROM t_Scene WHERE desk_type='" + desk_type + "' and symbol='" + GlobalControl.symbol + "'";
                    if (!DBO.getInstance().GetExcuteRead(sqlstr))
                    {
                        new FrmDialog("警告", "没有开通包场结算优惠", "1").ShowDialog(this);
                        e.Cancel = true;
                        return;
                    }

                    if (sScenePwdFunc == "1")
                    {
                        if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    if (sSceneSubPwdFunc == "1")
                    {
                        if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }

                    }
                    break;
            }
        }

        /// <summary>
        /// After a switch, the custom amount is reset to the amount due and the receipt tail is
        /// rebuilt. TextChanged is detached while the box is written so no second recompute runs.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            this.textBoxX2.TextChanged -= new System.EventHandler(this.textBoxX2_TextChanged);
            sTempCash = textBoxX2.Text = Orignal_cash.ToString("#0.00");
            this.refreshCashMethod();
            this.textBoxX2.TextChanged += new System.EventHandler(this.textBoxX2_TextChanged);
        }

        private void textBoxX2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key first passes through ClsRegular.SBCToDBC. Then everything except digits,
            // backspace (code 8), '.' and '-' is rejected.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void textBoxX2_Validated(object sender, EventArgs e)
        {
            // Reformats the text through ClsRegular.getFormateDouble once the box loses focus.
            textBoxX2.Text = ClsRegular.getFormateDouble(textBoxX2.Text);
        }

        /// <summary>
        /// Speech runs on its own thread so the form does not wait for it. 0 announces the amount
        /// due, and any other value announces the amount collected.
        /// </summary>
        private void playSound(int iSymbol)
        {
            Thread thrd = null;
            if (iSymbol == 0)
            {
                thrd = new Thread(new ThreadStart(playOrignal_cash));
                thrd.Start();
            }
            else
            {
                thrd = new Thread(new ThreadStart(playReal_cash));
                thrd.Start();
            }
        }

        /// <summary>
        /// Builds the spoken phrase. The card deduction comes first when deduct_from_card is "1"
        /// and a deduction exists, then the amount due when orignal_cash_sound is "1".
        /// </summary>
        private void playOrignal_cash()
        {
            string speakStr = "";
            string orignal_cash_sound = ClsOperateIni.IniReadValue("checkout", "orignal_cash_sound", sIniFilePath);
            string deduct_from_card = ClsOperateIni.IniReadValue("checkout", "deduct_from_card", sIniFilePath);
            if (deduct_from_card == "1")
            {
                if (sDeductFromCard != "无")
                {
                    speakStr = "卡  ";
                    // "1次" speaks the count before 次. "2时10分" speaks 2 with 时, then the text
                    // between 时 and 分 with 分. A plain amount is read as money.
                    if (sDeductFromCard.IndexOf("次") > -1)
                    {
                        speakStr += ClsRMBReader.Long2Str(sDeductFromCard.Substring(0, sDeductFromCard.IndexOf("次"))) + "次";
                    }
                    else if (sDeductFromCard.IndexOf("时") > -1 || sDeductFromCard.IndexOf("分") > -1)
                    {
                        int iStart = 0;
                        if (sDeductFromCard.IndexOf("时") > -1)
                        {
                            speakStr += ClsRMBReader.Long2Str(sDeductFromCard.Substring(0, sDeductFromCard.IndexOf("时"))) + "时";
                            iStart = (sDeductFromCard.IndexOf("时") + 1);
                        }
                        if (sDeductFromCard.IndexOf("分") > -1)
                        {
                            speakStr += ClsRMBReader.Long2Str(sDeductFromCard.Substring(iStart, sDeductFromCard.IndexOf("分") - iStart)) + "分";
                        }
                    }
                    else
                    {
                        speakStr += ClsRMBReader.RMB2Str(sDeductFromCard);
                    }
                    speakStr += "  ";
                }
            }
            if (orignal_cash_sound == "1")
            {
                speakStr += "应 " + ClsRMBReader.RMB2Str(Orignal_cash);
            }
            ClsRMBReader.readRMBWord(speakStr);
        }

        private void playReal_cash()
        {
            string real_cash_sound = ClsOperateIni.IniReadValue("checkout", "real_cash_sound", sIniFilePath);
            if (real_cash_sound == "1")
            {
                string speakStr = "实  " + ClsRMBReader.RMB2Str(Real_cash);
                ClsRMBReader.readRMBWord(speakStr);
            }
        }

        private void setTicketMarginTop()
        {
            int iTop = 0;
            // N top margin lines become N leading ';', so N blank lines. A missing or non-numeric
            // value gives 0.
            int.TryParse(ClsOperateIni.IniReadValue("ticketPrinter", "topMargin", sIniFilePath), out iTop);
            for (int i = 0; i < iTop; i++)
            {
                oriPrintText += ";";
            }
        }

        private string setTicketMarginButtom()
        {
            int iButtomMargin = 0;
            // Same as the top margin. The returned ';' characters go at the very end of the
            // receipt text.
            int.TryParse(ClsOperateIni.IniReadValue("ticketPrinter", "buttomMargin", sIniFilePath), out iButtomMargin);
            string sButtomMargin = "";
            for (int i = 0; i < iButtomMargin; i++)
            {
                sButtomMargin += ";";
            }
            return sButtomMargin;
        }

        private void setPrintFont()
        {
            // Expects "name,size" or "name,size,styles", with styles joined by '|'. For example
            // "宋体,9,Bold|Italic" becomes Bold, Italic for Enum.Parse. Fewer than two parts keep
            // the current font.
            string sFont = ClsOperateIni.IniReadValue("ticketPrinter", "font", sIniFilePath);

            string[] tmpFont = sFont.Split(',');
            if (tmpFont.Length < 2) return;
            if (tmpFont.Length == 2)
            {
                f = new Font(tmpFont[0], float.Parse(tmpFont[1]));
            }
            else
            {

                FontStyle fs = (FontStyle)Enum.Parse(typeof(FontStyle), tmpFont[2].Replace('|', ','));
                f = new Font(tmpFont[0], float.Parse(tmpFont[1]), fs);
            }
            txtReturn.Font = f;
        }

        #region POS打印

        /// <summary>
        /// Prints txtReturn with a fixed 8.5-point font, using the saved printer settings when the
        /// file exists. Any exception is reported in a message box and not thrown.
        /// </summary>
        private void POS_print()
        {
            try
            {
                printFont = new Font("宋体", float.Parse("8.5"));

                if (System.IO.File.Exists(sSmallTicketPrinterSet))
                {
                    Stream = System.IO.File.Open(sSmallTicketPrinterSet, System.IO.FileMode.Open);
                    printSet = (clsPrinterSettings)serializer.Deserialize(Stream);
                    Stream.Close();
                    PrtSettings = printSet.getPrinterSettings();
                    printDocument.PrinterSettings = PrtSettings;
                }
                // A zero left margin and a 30 top margin; PrintPage starts from these margin
                // bounds.
                printDocument.DefaultPageSettings.Margins.Left = 0;
                printDocument.DefaultPageSettings.Margins.Top = 30;
                printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
                printDocument.PrintController = new StandardPrintController();

                if (!printDocument.DefaultPageSettings.PrinterSettings.IsValid)
                {
                    MessageBox.Show("请您正确设置小票打印机！", "打印小票", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.Cancel;
                }
                printDocument.Print();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("打印失败！请检查打印机是否可用" + ex.Message, "系统提示");
            }
        }

        /// <summary>
        /// Draws each line of txtReturn as one text row in printFont, moving down by the font
        /// height each time. Everything goes on a single page, so the output is one continuous
        /// strip.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            float yPos = 0;
            float leftMargin = 0;
            Font output;

            double left = e.MarginBounds.Left;
            double top = e.MarginBounds.Top;

            StringFormat _strAli = new StringFormat();
            _strAli.Alignment = StringAlignment.Near;
            _strAli.FormatFlags = StringFormatFlags.NoClip; // Mono's print surface drops clipped text after the first

            leftMargin = (float)left;
            yPos = (float)top;
            for (int i = 0; i < txtReturn.Lines.Length; i++)
            {
                output = printFont;
                // The row is as wide as the paper and one font-height tall. Text longer than the
                // paper width can be cut off.
                RectangleF rf = new RectangleF(leftMargin, yPos, (float)printDocument.DefaultPageSettings.PaperSize.Width, output.GetHeight(e.Graphics));
                yPos += output.GetHeight(e.Graphics);
                g.DrawString(txtReturn.Lines[i], output, Brushes.Black, rf, _strAli);
            }
            e.HasMorePages = false;
        }


        #endregion

        private void getDeskNoByTicketNo(string ticketNo)
        {
            // Prefers the ticket's open row. The AA number, when present, is appended to the
            // display desk number.
            string sqlstr = "select desk_no,aa_no from t_play where small_ticket_no='" + ticketNo + "' and end_time is null and symbol='" + GlobalControl.symbol + "'";
            DataTable dt_deskNo = DBO.getInstance().GetReturnDataTable(sqlstr);
            if (dt_deskNo.Rows.Count > 0)
            {
                string _deskNo = dt_deskNo.Rows[0]["desk_no"].ToString();
                string AA_no = dt_deskNo.Rows[0]["aa_no"].ToString();
                ori_desk_no = _deskNo;
                if (AA_no == "")
                {
                    desk_no = _deskNo;
                }
                else
                {
                    desk_no = _deskNo + "-" + AA_no;
                }
            }
            else
            {
                // When no row is open, the row with the latest end_time supplies the desk. Rows[0]
                // is read without a check, so the ticket must have at least one row.
                sqlstr = "select desk_no,aa_no from t_play where end_time=(select max(end_time) from t_play where  small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "') and small_ticket_no='" + ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
                dt_deskNo = DBO.getInstance().GetReturnDataTable(sqlstr);
                string _deskNo = dt_deskNo.Rows[0]["desk_no"].ToString();
                string AA_no = dt_deskNo.Rows[0]["aa_no"].ToString();
                ori_desk_no = _deskNo;
                if (AA_no == "")
                {
                    desk_no = _deskNo;
                }
                else
                {
                    desk_no = _deskNo + "-" + AA_no;
                }
            }
        }

        private void showSameGroupDeskNo()
        {
            string sqlstr = string.Empty;
            // Appends the other desks of the same group to the title, for example "同组成员:[3][5]".
            sqlstr = "select desk_no from t_group where group_id =(select group_id from t_group where desk_no='" + desk_no + "') and desk_no<>'" + desk_no + "' and symbol='" + GlobalControl.symbol + "'";
            DataTable dt_sameGroup = DBO.getInstance().GetReturnDataTable(sqlstr);
            if (dt_sameGroup.Rows.Count > 0)
            {
                string _Info = "同组成员:";
                for (int i = 0; i < dt_sameGroup.Rows.Count; i++)
                {
                    _Info += "[" + dt_sameGroup.Rows[i]["desk_no"].ToString() + "]";
                }
                this.Text += _Info;
            }
        }

        private void FrmBalance_Shown(object sender, EventArgs e)
        {
            // Fares are first computed here, after Load has locked the ticket and the form is
            // visible, so canRebate's dialogs have a shown owner.
            this.initData();
            //如果直接可以结账
            if (bCanCheckout)
            {
                // When checkout is allowed, the commit runs at once with no operator input.
                buttonX5_Click(null, null);
            }
        }

        private void addCheckoutItem()
        {
            // Registers this form only when no entry for the ticket exists. A second form for the
            // same ticket is therefore not tracked.
            bool finded = false;
            foreach (ClsCheckoutItem item in GlobalControl.frmArr)
            {
                if (item.ticketNo == ticketNo)
                {
                    finded = true;
                    break;
                }
                else
                {
                    finded = false;
                }
            }

            if (!finded)
            {
                ClsCheckoutItem tmp = new ClsCheckoutItem();
                tmp.ticketNo = ticketNo;
                tmp.cardNo = card_no;
                tmp.frmBalance = this;
                GlobalControl.frmArr.Add(tmp);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x100;

            const int WM_SYSKEYDOWN = 0x104;

            // Enter moves focus to the confirm button unless another action button has focus.
            // False lets the key continue through normal processing. Escape closes the form.
            // Space, ';', ',' and quote are consumed and never reach any control.
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Enter:
                        if (!buttonX2.Focused && !buttonX3.Focused && !buttonX4.Focused && !buttonX6.Focused)
                        {
                            buttonX5.Focus();
                            return false;
                        }
                        break;
                    case Keys.Escape:
                        this.Close();
                        break;
                    case Keys.Space:
                        return true;
                    case Keys.OemSemicolon:
                        return true;
                    case Keys.Oemcomma:
                        return true;
                    case Keys.OemQuotes:
                        return true;
                    default:
                        break;
                }
            }
            return false;

        }

        private void textBoxX4_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void FrmBalance_Activated(object sender, EventArgs e)
        {
            this.initRebateDataSource();
        }

        private void cboxScene_SelectedIndexChanged(object sender, EventArgs e)
        {
            refreshCashMethod();
        }

        private void FrmBalance_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the form from being maximized. A maximized state is put back to Normal, and
            // the maximize box is shown only while the form is minimized.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.MaximizeBox = true;
                this.MinimizeBox = false;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                this.MaximizeBox = false;
                this.MinimizeBox = true;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                this.MaximizeBox = false;
                this.MinimizeBox = true;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the current receipt again without committing anything.
            POS_print();
        }

        private void timerCountDown_Tick(object sender, EventArgs e)
        {
            // The countdown label appears only once fewer than 10 seconds remain. The form closes
            // when the count reaches zero.
            this.iCountDown--;
            if (this.iCountDown < 10)
            {
                this.lblCountDown.Text = iCountDown.ToString() + " 秒后自动关闭";
            }
            if (this.iCountDown < 1)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 最小找零方法
        /// </summary>
        private double getOddmentSumfare(double dFare)
        {
            // Rounds a fare to multiples of min_oddment, using ignore_ogment as the threshold.
            // Rounding is done on the absolute value and the sign is restored at the end, so
            // negative amounts always move toward zero. A min_oddment of 0 returns the fare
            // unchanged.
            string sqlstr = "SELECT param_value FROM t_param_setting where param_name='min_oddment' and symbol='" + GlobalControl.symbol + "'";
            double param_value = double.Parse(DBO.getInstance().GetExcuteScalar(sqlstr));
            sqlstr = "SELECT param_value FROM t_param_setting where param_name='ignore_ogment' and symbol='" + GlobalControl.symbol + "'";
            double ignore_ogment = double.Parse(DBO.getInstance().GetExcuteScalar(sqlstr));
            if (param_value == 0.00)
            {
                return dFare;
            }
            bool dFangxiang = (dFare < 0.00) ? true : false;
            dFare = Math.Abs(dFare);
            // The remainder is taken on values scaled by 1000 to reduce floating-point error in
            // the modulo. With min_oddment 1, 23.40 leaves 0.40.
            double suyushu = dFare * 1000 % (param_value * 1000) / 1000;
            bool shemi = false;
            // A remainder below the threshold is dropped. With ignore_ogment 0.5, 23.40 becomes
            // 23.00.
            if (suyushu < ignore_ogment)
            {
                shemi = true;
            }
            else if (suyushu == ignore_ogment)
            {
                // At exactly the threshold, positive amounts round up and negative ones are cut.
                // 23.50 becomes 24.00 and -23.50 becomes -23.00.
                shemi = dFangxiang;
            }
            if (shemi)
            {
                dFare -= suyushu;
            }
            else
            {
                if (dFangxiang)
                {
                    dFare -= suyushu;
                }
                else
                {
                    // Above the threshold, positive amounts go up to the next multiple, so 23.60
                    // becomes 24.00. Negative amounts are still cut, so -23.60 becomes -23.00.
                    dFare = dFare - suyushu + param_value;
                }
            }
            if (dFangxiang)
            {
                dFare *= -1;
            }
            return dFare;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Card-paid bills cannot be merged. Unticking the box here raises this handler again,
            // which only disables the combo and refreshes.
            if (checkBox1.Checked)
            {
                if (card_no != "" && card_no != "-1" && IsDeductCard())
                {

                    new FrmDialog("警告", "使用了会员卡，并且该会员卡支持卡内扣除时，不能进行并单结算", "1").ShowDialog(this);
                    checkBox1.Checked = false;
                }
            }
            cboxCombine.Enabled = checkBox1.Checked;
            refreshCashMethod();
        }

        private void LockPlayRecord(string _ticket, string LockType)
        {
            // Writes the lock flag on every row of the ticket. Load sets "1" and FormClosing sets
            // "0".
            string sqlStr = "update t_play set lock='" + LockType + "' where small_ticket_no='" + _ticket + "' and symbol='" + GlobalControl.symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(sqlStr);
        }

        #region 设计器事件
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label16_Click(object sender, EventArgs e)
        {

        }

        private void tabControl1_Click(object sender, EventArgs e)
        {

        }
        #endregion


    }
}
