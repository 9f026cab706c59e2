/*
 * Runs the main window of a desk-billing program and the maintenance actions started from its
 * function tree. On load it reads the current shift, fills the image lists, reads the system-time
 * flag from Main.ini, starts the auto-backup, refresh and key-check timers, and clears every
 * play-row lock. The refresh timer recalculates fares, redraws the desks and refreshes the alerts
 * on each tick. A click on a tree node picks an action by the node's text, may require one or two
 * password prompts set in Main.ini, and then opens a dialog or runs SQL. Each SQL statement shown
 * here is restricted to rows whose symbol equals GlobalControl.symbol.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using BelbeTix.Controls;
using System.Threading;
using System.Data.SqlClient;
using BelbeTix.Controls.FileOperate;
using DevComponents.DotNetBar.Controls;
using System.Management;
using System.Diagnostics;

namespace BelbeTix.Forms
{
    public partial class FrmMain : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the raw value of the systimeReadonly key once StartLockingSysTime has run; until
        /// then it is "0".
        /// </summary>
        public string sCanWriteSystime = "0";

        /// <summary>
        /// Main.ini beside the executable holds the Permissions section that the function tree
        /// reads for each action; StartLockingSysTime builds the same path on its own.
        /// </summary>
        private string mainIniPath = Application.StartupPath + @"\Main.ini";

        private int unUsingDeskAcount = 0;
        private int usingDeskAcount = 0;
        private string AppConfigPath = Application.StartupPath + @"\AppConfig.ini";
        /// <summary>
        /// XML file that SetAutoBackup reads for the AutoBackupRate node, which gives the backup
        /// period in minutes.
        /// </summary>
        private string xmlFilePath = Application.StartupPath + @"\config\backupConfig.dat";
        private Random r = new Random();
        private int randomTime = 0;
        private int checkTime = 0;

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the form on the first call and returns that same object afterwards, so state
        /// kept in its fields, such as the shift start time, survives between uses while _frmMain
        /// holds it.
        /// </summary>
        public static FrmMain getInstance()
        {
            if (_frmMain == null)
                _frmMain = new FrmMain();
            return _frmMain;
        }


        //交接班开始时间
        private string HandOverStartTime = string.Empty;

        /// <summary>
        /// The steps run in a fixed order on the UI thread. The shift start time and the image
        /// lists are loaded before any timer starts, and the refresh timer is started before
        /// btnRefresh_Click is called directly. Unlocking play rows comes last. An exception in any
        /// step, such as a missing image file, stops the steps after it.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            GlobalControl.ValidateRecordTimeSpan(); //添加本地副本记录信息
            InitAlertRecord();
            ColumnSetting();
            functionShowSetting();

            Init_Handover_Time();//初始化一下交接班开始时间

            initImgListImage();
            Init_Side_Bar_Info();

            StartLockingSysTime();//启动锁定系统时间

            SetAutoBackup();//数据自动备份

            // The window title comes from the FrmMain key of the OFFICIAL section in
            // AppConfig.ini, not from the designer.
            this.Text =ClsOperateIni.IniReadValue("OFFICIAL","FrmMain",Application.StartupPath + "//AppConfig.ini") ;

            tvFuncList.ExpandAll();

            this.timer1.Start();

            initAssistantData();

            this.timerRefresh.Start();
            // Calling the refresh handler directly fills the screen at once instead of waiting for
            // the first timerRefresh tick.
            btnRefresh_Click(null, null);

            this.timerCheckKey.Start();

            // Runs once per load so that play rows left locked by an earlier session of this
            // symbol can be used again.
            UnLockAllPlayRecord();
        }

        /// <summary>
        /// Sets lock to '0' on every t_play row of the current symbol, whatever its state, with no
        /// filter on end time or desk.
        /// </summary>
        private void UnLockAllPlayRecord()
        {
            string sql = "update t_play set lock='0' where symbol='" + GlobalControl.symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(sql);
        }

        /// <summary>
        /// Only reads the systimeReadonly flag from the systime section of Main.ini; it does not
        /// change the clock itself.
        /// </summary>
        public void StartLockingSysTime()
        {
            sCanWriteSystime = ClsOperateIni.IniReadValue("systime", "systimeReadonly", Application.StartupPath + "\\Main.ini");
        }

        //记录修改时间信息
        void Record_Systime_Change()
        {
            // Compares the saved time m_DateTime with the current clock and writes an event-log
            // line only when they differ at the level of whole seconds.
            string logMsg = "系统时间";

            DateTime sysTime = DateTime.Now;
            // The span is positive when the saved time is later than now. The int cast drops
            // fractions toward zero, so a 90-second gap is reported as 1 minute and a 40-second
            // gap as 0 minutes.
            TimeSpan tsl = m_DateTime - sysTime;
            // Example: m_DateTime 10:30:00 and now 10:00:00 give tsl = +30 minutes, so
            // timeSpanInMin is 30 and the first branch below reports that the clock went back 30
            // minutes. The reverse gives -30, printed as 30 through Math.Abs.
            int timeSpanInMin = (int)(tsl.TotalMinutes);
            //显然不能等于
            if (m_DateTime.Date == sysTime.Date && m_DateTime.Hour == sysTime.Hour && m_DateTime.Minute == sysTime.Minute && m_DateTime.Second == sysTime.Second)
            {
            }
            else
            {
                // A saved time later than now means the clock was set back, so the message says
                // "后退" (back); otherwise it says "前进" (forward). Both messages print the old and
                // new times to the second.
                if (m_DateTime > DateTime.Now)
                {
                    logMsg += "后退了" + Math.Abs(timeSpanInMin).ToString() + "分钟，由" + m_DateTime.ToString("yyyy-MM-dd HH:mm:ss") + " 后退到 " + sysTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    logMsg += "前进了" + Math.Abs(timeSpanInMin).ToString() + "分钟，由" + m_DateTime.ToString("yyyy-MM-dd HH:mm:ss") + " 前进到 " + sysTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                // Only the changed case reaches the log, because the equal-to-the-second case
                // above falls through empty.
                GlobalControl.getInstance().writeEventLog(logMsg);

            }

        }


        //初始化侧边栏信息
        private void Init_Side_Bar_Info()
        {
            bar1.Text = "高级功能";
            dockContainerItem1.Text = "高级功能";
        }

        //初始化交接班开始时间
        private void Init_Handover_Time()
        {
            // Takes the latest Start_time among this employee's shifts of this symbol that have no
            // end_time yet, so an open shift gives its start time. The result is stored as a
            // string for use elsewhere in the form.
            string sql = "SELECT max(Start_time) AS Start_time FROM t_Handover WHERE Emp_id='" + GlobalControl.Emp_id + "' and end_time is null and symbol='" + GlobalControl.symbol + "'";
            HandOverStartTime = DBO.getInstance().GetExcuteScalar(sql);
        }


       //数据自动备份
        public void SetAutoBackup()
        {
            // The rate is read as text. A missing or non-numeric node falls back to 15 minutes
            // through the TryParse check below.
            string sAutoRate = SaveConfig.GetValueByNode(xmlFilePath, "//root//server//AutoBackupRate");
            int Rate = 15;
            // TryParse writes to Rate even when parsing fails, so the 15 is set again when the
            // node does not parse.
            if (!int.TryParse(sAutoRate, out Rate))
                Rate = 15;

            // Minutes to milliseconds: the default 15 gives 15 × 60 × 1000 = 900000 ms between
            // backups.
            timerAutoBackup.Interval = Rate * 60 * 1000;

            // Each Tick then runs AutoBackUpData once per period until the timer is stopped.
            timerAutoBackup.Tick += new EventHandler(timerAutoBackup_Tick);
            timerAutoBackup.Start();
        }

        private void timerAutoBackup_Tick(object sender, EventArgs e)
        {
            AutoBackUpData();
        }


        /// <summary>
        /// Loads 19 images into each list from the Images folder beside the executable. A list
        /// index stands for a picture, so the order of the Add calls must not change.
        /// </summary>
        private void initImgListImage()
        {
            string imgDir = Application.StartupPath + "/Images/";

            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            // Indexes 0–5 are the six plain icons, 6–11 the "_b" set, and 12–17 the "_p" set, each
            // in the same sport order. Index 18 is AA.png. The offset between two sets of the same
            // icon is always 6.
            imageList1.Images.Add(Image.FromFile(imgDir + @"snooker.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"majiang.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"pingpang.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"baoling.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"chazuo.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"wangqiu.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"snooker_b.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"majiang_b.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"pingpang_b.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"baoling_b.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"chazuo_b.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"wangqiu_b.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"snooker_p.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"majiang_p.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"pingpang_p.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"baoling_p.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"chazuo_p.png"));
            imageList1.Images.Add(Image.FromFile(imgDir + @"wangqiu_p.png"));

            //AA
            imageList1.Images.Add(Image.FromFile(imgDir + @"AA.png"));

            // The second list repeats the same files in the same order, so one index selects the
            // matching picture in either list.
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageList2.Images.Add(Image.FromFile(imgDir + @"snooker.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"majiang.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"pingpang.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"baoling.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"chazuo.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"wangqiu.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"snooker_b.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"majiang_b.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"pingpang_b.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"baoling_b.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"chazuo_b.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"wangqiu_b.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"snooker_p.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"majiang_p.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"pingpang_p.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"baoling_p.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"chazuo_p.png"));
            imageList2.Images.Add(Image.FromFile(imgDir + @"wangqiu_p.png"));
            //AA
            imageList2.Images.Add(Image.FromFile(imgDir + @"AA.png"));
        }

        int intTimeChangeCount = 0;

        /// <summary>
        /// Hot keys are registered each time the window gains focus and unregistered in
        /// FrmMain_Deactivate, so they are active only while this window is active.
        /// </summary>
        public void FrmMain_Activated(object sender, EventArgs e)
        {
            registHotKey();
            txtSearchByDeskNo.Focus();

             // With no desk selected, both info boxes are emptied. Otherwise the first selected
             // item is shown again, so the text is current after returning from a dialog.
             if (listView1.SelectedItems.Count < 1)
            {
                textBox1.Text = "";
                txtPlayInfo.Text = "";
            }
            else
            {
                this.fillDeskPlayInfo(listView1.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Counterpart of the registration in FrmMain_Activated.
        /// </summary>
        private void FrmMain_Deactivate(object sender, EventArgs e)
        {
            unRegistHotKey();
        }


        private ToolStripTextBox tstxt1 = new ToolStripTextBox();
        private ToolStripTextBox tstxt2 = new ToolStripTextBox();
        private string alertRecord=string.Empty;

        /// <summary>
        /// On any size change, including restore from minimized, each checkout entry in
        /// GlobalControl.frmArr has its balance form made visible again.
        /// </summary>
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            foreach (ClsCheckoutItem item in GlobalControl.frmArr)
            {
                item.frmBalance.Visible = true;
            }

        }




        /// <summary>
        /// Handles only key-down and system-key-down messages (256 and 260 as named here). Escape
        /// closes the window and Space is swallowed. Every other key, and every other message,
        /// returns false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int WM_KEYDOWN = 256;
            int WM_SYSKEYDOWN = 260;
            // Uses the non-short-circuit | on two bool comparisons; the result is the same as ||,
            // because both sides only read msg.
            if (msg.Msg == WM_KEYDOWN | msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        // Escape closes this window; the method then falls through to return
                        // false.
                        this.Close();
                        break;
                    case Keys.Space:
                        // Returning true marks Space as handled, so it never reaches the focused
                        // control, such as a button or list.
                        return true;
                    default:
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// The fare is recalculated before the desks are redrawn, so each tick shows the new
        /// amounts. The alerts are refreshed after that.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            RefreshFare();
            ShowAllDesk();
            refreshAlert();
        }

        private void refreshFunc()
        {
            RefreshFare();
        }


        private void RefreshFare()
        {
            //刷新计费
            ClsRefreshFare.getInstance().refreshSumFare();
        }


        /// <summary>
        /// Acts on a node by its exact text, so renaming a tree node without changing the matching
        /// case here makes the click do nothing.
        /// </summary>
        private void tvFuncList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A node with two or more child nodes does nothing when clicked. Leaf nodes, and nodes
            // with exactly one child, go on to the switch.
            if (e.Node.Nodes.Count > 1)
            {
            }
            else
            {
                switch (e.Node.Text)
                {
                    case "桌台信息":
                        // Each guarded action reads two flags from the Permissions section of
                        // Main.ini: the plain key and its "sub_" twin. Only the exact value "1"
                        // turns a prompt on, so a missing key or any other value skips it.
                        string is_permit_deskInfo = ClsOperateIni.IniReadValue("Permissions", "deskInfo", mainIniPath);
                        string is_deskInfo_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_deskInfo", mainIniPath);
                       
                        if (is_permit_deskInfo == "1")
                        {
                            // Any result other than OK from the first password dialog ends the
                            // click without opening anything.
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        // The second password dialog runs after the first one; when both flags are
                        // "1" the user must pass both in turn.
                        if (is_deskInfo_dianzhang == "1")
                        {
                            if(FrmShowDianzhangPwd.getInstance().ShowDialog()!=DialogResult.OK)
                                 return;
                        }

                        // Reached only when every required prompt returned OK or was not required.
                        FrmDeskInfo.getInstance().ShowDialog();
                        break;
                    case "总设置":
                        string is_permit_set = ClsOperateIni.IniReadValue("Permissions", "setting", mainIniPath);
                        string is_set_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_setting", mainIniPath);

                        if (is_permit_set == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_set_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                 return;
                        }

                        FrmMainSetting.getInstance().ShowDialog();
                        break;
                    case "会员级别":
                        string is_permit_cardLevel = ClsOperateIni.IniReadValue("Permissions", "cardLevel", mainIniPath);
                        string is_cardLevel_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_cardLevel", mainIniPath);

                        if (is_permit_cardLevel == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_cardLevel_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        FrmMemberLevel.getInstance().ShowDialog();
                        break;
                    case "会员信息":
                        string is_permit_member = ClsOperateIni.IniReadValue("Permissions", "card", mainIniPath);
                        string is_member_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_card", mainIniPath);

                        if (is_permit_member == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_member_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        FrmMember.getInstance().ShowDialog();
                        break;
                    case "会员历史记录":
                        string is_permit_moneyAndScore = ClsOperateIni.IniReadValue("Permissions", "moneyScore", mainIniPath);
                        string is_moneyAndScore_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_moneyScore", mainIniPath);

                        if (is_permit_moneyAndScore == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_moneyAndScore_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        FrmMoneyAndScore.getInstance().ShowDialog();
                        break;
                    case "价格设定":
                        string is_permit_price = ClsOperateIni.IniReadValue("Permissions", "price", mainIniPath);
                        string is_price_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_price", mainIniPath);

                        if (is_permit_price == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_price_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        // The price data is bound before the shared dialog is shown, so the dialog
                        // reflects the current database on each opening; the employee, waiter and
                        // equipment cases follow the same order.
                        FrmPrice.getInstance().bindData();
                        FrmPrice.getInstance().ShowDialog();
                        break;
                    case "收银员":
                        string is_permit_emp = ClsOperateIni.IniReadValue("Permissions", "emp", mainIniPath);
                        string is_emp_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_emp", mainIniPath);

                        if (is_permit_emp == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_emp_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        FrmEmp.getInstance().bindData();
                        FrmEmp.getInstance().ShowDialog();
                        break;
                    case "商品信息":
                        string is_permit_goods = ClsOperateIni.IniReadValue("Permissions", "good", mainIniPath);
                        string is_goods_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_good", mainIniPath);

                        if (is_permit_goods == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_goods_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        FrmGoods.getInstance().ShowDialog();
                        break;
                    case "商品进销&查询":
                        string is_permit_income = ClsOperateIni.IniReadValue("Permissions", "incomeSale", mainIniPath);
                        string is_income_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_incomeSale", mainIniPath);

                        if (is_permit_income == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_income_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        FrmAddAndSale.getInstance().ShowDialog();
                        break;
                    case "教练陪打":
                        string is_permit_waiter = ClsOperateIni.IniReadValue("Permissions", "waiter", mainIniPath);
                        string is_waiter_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_waiter", mainIniPath);

                        if (is_permit_waiter == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_waiter_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        FrmWaiter.getInstance().bindData();
                        FrmWaiter.getInstance().ShowDialog();
                        break;
                    case "器械出租":
                        string is_permit_equipment = ClsOperateIni.IniReadValue("Permissions", "equipment", mainIniPath);
                        string is_equipment_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_equipment", mainIniPath);

                        if (is_permit_equipment == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_equipment_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        FrmEquipment.getInstance().bindData();
                        FrmEquipment.getInstance().ShowDialog();
                        break;
                    case "关于本软件":
                        // The about box, calculator and notepad open with no permission check.
                        FrmAbout frmAbouut = new FrmAbout();
                        frmAbouut.ShowDialog();
                        break;
                    case "事件查看":
                        string is_permit_timeInspector = ClsOperateIni.IniReadValue("Permissions", "timeInspector", mainIniPath);
                        string is_timeInspector_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_timeInspector", mainIniPath);

                        if (is_permit_timeInspector == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_timeInspector_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        FrmTimeInspector.getInstance().ShowDialog();
                        break;
                    case "修改收银员密码":
                        // Blocked for a manager login before any password prompt is shown.
                        if (GlobalControl.getInstance().isManagerLog())
                        {
                            ClsMsg.msgBox("警告", "经理登录不能修改收银员密码", this);
                            return;
                        }
                        FrmModifyEmpPassword.getInstance().ShowDialog();
                        break;
                    case "财务报表":
                        string is_permit_finaceReport = ClsOperateIni.IniReadValue("Permissions", "finaceReport", mainIniPath);
                        string is_finaceReport_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_finaceReport", mainIniPath);

                        if (is_permit_finaceReport == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_finaceReport_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        FrmFinanceReport.getInstance().ShowDialog();
                        break;
                    case "交接班":
                        if (GlobalControl.getInstance().isManagerLog())
                        {
                            ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                            return;
                        }

                         // Handover is refused while getUncheckoutGoods returns any row. This
                         // check runs before the permission prompts, so no password is asked for
                         // in that case.
                         DataTable dtGood = getUncheckoutGoods();
                            if (dtGood.Rows.Count > 0)
                            {
                                ClsMsg.msgBox("提示", "临时外卖全部结账之后才能进行交接班", this);
                                return;
                            }



                        string is_permit_handOver = ClsOperateIni.IniReadValue("Permissions", "handOver", mainIniPath);
                        string is_handOver_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_handOver", mainIniPath);

                        if (is_permit_handOver == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_handOver_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }


                        // FrmShift opens only after the manager check, the unsettled-goods check
                        // and both optional prompts have passed.
                        FrmShift.getInstance().ShowDialog();
                        break;
                    case "营业数据清除":
                        if (GlobalControl.getInstance().isManagerLog())
                        {
                            ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                            return;
                        }

                        string is_permit_clearData = ClsOperateIni.IniReadValue("Permissions", "clearData", mainIniPath);
                        string is_clearData_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_clearData", mainIniPath);

                        if (is_permit_clearData == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_clearData_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        // The clear-data dialog is requested from a separate thread and shown on
                        // the UI thread, so this click handler returns at once.
                        Thread t = new Thread(clearPlayData);
                        // The click handler returns as soon as the thread starts; clearPlayData
                        // then shows the dialog through Invoke.
                        t.Start();
                        break;
                    case "商品库存清零":
                        if (GlobalControl.getInstance().isManagerLog())
                        {
                            ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                            return;
                        }

                        // Checks whether any t_goods_out row of this symbol has no emp_id.
                        string sql = "select * from t_goods_out where emp_id is null and symbol='" + GlobalControl.symbol + "'";
                        // Any goods-out row of this symbol without an employee counts as unsettled
                        // and blocks the reset.
                        if (DBO.getInstance().GetExcuteRead(sql)==true)
                        {
                            // This message is shown without an owner window, unlike the other
                            // warnings in this handler.
                            ClsMsg.msgBox("警告", "存在没有结账的商品，不能执行此操作");
                            return;
                        }


                        string is_permit_clearGood = ClsOperateIni.IniReadValue("Permissions", "clearGood", mainIniPath);
                        string is_clearGood_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_clearGood", mainIniPath);

                        if (is_permit_clearGood == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_clearGood_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        // clearGoodsData asks once more for confirmation before changing any data.
                        clearGoodsData();
                        break;
                    case "会员升级&过期":
                        if (GlobalControl.getInstance().isManagerLog())
                        {
                            ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                            return;
                        }

                        string is_permit_updateExpired = ClsOperateIni.IniReadValue("Permissions", "updateExpired", mainIniPath);
                        string is_updateExpired_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_updateExpired", mainIniPath);

                        if (is_permit_updateExpired == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_updateExpired_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        // Unlike most actions, the upgrade and light-test dialogs are created new
                        // on each click rather than taken from a shared instance.
                        FrmUpgrade frmUp = new FrmUpgrade();
                        frmUp.ShowDialog();
                        break;
                    case "计算器":
                        Process p = new Process();
                        //注意：不是任何程序都能这么调用，具体参考Process.Start()方法
                        p.StartInfo = new ProcessStartInfo("calc");
                        p.Start();
                        break;
                    case "记事本":
                        FrmNotePad.getInstance().ShowDialog(); 
                        break;
                    case "灯控测试":
                        string is_permit_lightTest = ClsOperateIni.IniReadValue("Permissions", "lightTest", mainIniPath);
                        string is_lightTest_dianzhang = ClsOperateIni.IniReadValue("Permissions", "sub_lightTest", mainIniPath);

                        if (is_permit_lightTest == "1")
                        {
                            if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        if (is_lightTest_dianzhang == "1")
                        {
                            if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                                return;
                        }

                        new FrmLightTest().ShowDialog();
                        break;
                    case "手动数据备份":
                        // Backup, restore and compression run with no manager or permission check.
                        BackUpData();
                        break;
                    case "手动数据恢复":
                        RestoreData();
                        break;
                    case "数据压缩":
                        CompressData();
                        // The success message is shown once CompressData returns without an
                        // exception; it does not check how many rows were moved.
                        ClsMsg.msgBox("提示", "数据压缩成功", this);
                        break;
                    default:
                        break;
                }
            }
        }

        private void ShowFinanceReport()
        {
            FrmFinanceReport.getInstance().ShowDialog();
        }

        /// <summary>
        /// Moves finished play rows older than ten days from t_play into t_play_cache. The insert
        /// and the delete run between StartTransion and EndTransion of GlobalControl. Rows with no
        /// End_time are never moved.
        /// </summary>
        private void CompressData()
        {
            GlobalControl.StartTransion();
            string sql=string.Empty;
            // The cutoff time is pasted into the SQL text as DateTime.ToString output. The Access
            // branch wraps it in # delimiters and the other branch wraps it in quotes.
            if(GlobalControl.IsAccess)
            {
                // Example: a game that ended eleven days ago falls before the cutoff and is
                // copied; one that ended nine days ago stays in t_play.
                sql="insert into t_play_cache select * from t_play where End_time is not null and End_time<#"+DateTime.Now.AddDays(-10)+"# and symbol='"+GlobalControl.symbol+"'";
            }
            else
            {
                sql="insert into t_play_cache select * from t_play where End_time is not null and End_time<'"+DateTime.Now.AddDays(-10)+"' and symbol='"+GlobalControl.symbol+"'";
            }
            DBO.getInstance().GetExcuteSqlStr(sql);

            // The delete uses the same conditions as the insert and runs after it, so each row is
            // copied into t_play_cache before it is removed from t_play.
            if(GlobalControl.IsAccess)
            {
                sql="delete from t_play where End_time is not null and End_time<#"+DateTime.Now.AddDays(-10)+"# and symbol='"+GlobalControl.symbol+"'";
            }
            else
            {
                sql="delete from t_play where End_time is not null and End_time<'"+DateTime.Now.AddDays(-10)+"' and symbol='"+GlobalControl.symbol+"'";
            }
            DBO.getInstance().GetExcuteSqlStr(sql);
            GlobalControl.EndTransion();
        }



        private void getNotepad()
        {
            string npPath = Application.StartupPath + @"\NotePad\快捷记事本.txt";
        }

        /// <summary>
        /// After a second confirmation, zeroes the stock, sale and income counts of every goods row
        /// of this symbol and deletes its in and out records. It then reloads the goods list and
        /// switches to the first tab.
        /// </summary>
        private void clearGoodsData()
        {


            string sql = "";
            FrmDialog dlg = new FrmDialog("商品库存清零", "确定执行此操作?", "2");
            // Any answer other than OK leaves the data unchanged; the DialogResult line below
            // still runs.
            if (dlg.confirm().DialogResult == DialogResult.OK)
            {
                // The three counts are reset together so that stock, sales and income all start
                // from zero.
                sql = "update t_goods set StorageAcount='0',SaleAcount='0',IncomeAcount='0' where symbol='" + GlobalControl.symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(sql);

                // The in and out rows of this symbol go with its stock.
                sql = "delete from t_goods_in where symbol='" + GlobalControl.symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(sql);

                sql = "delete from t_goods_out where symbol='" + GlobalControl.symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(sql);

                new FrmDialog("商品库存清零", "清除成功", "1").ShowDialog();

                // Reloads the goods grid so it shows the zeroed counts, then selects tab index 0.
                fillGoodsData();
                tabControl1.SelectedTabIndex = 0;

            }
            // Leaves this form's DialogResult at None on both paths, whether or not the clear was
            // confirmed.
            this.DialogResult = DialogResult.None;
        }


        /// <summary>
        /// Runs on the worker thread started by the tree click. It does no data work itself; it
        /// only opens the clear-data dialog.
        /// </summary>
        private void clearPlayData()
        {
            // Invoke runs the delegate on the UI thread that owns this form and blocks the worker
            // thread until ShowDialog returns. The thread ends when the dialog closes.
            this.Invoke(new MethodInvoker(delegate { FrmClearData.getInstance().ShowDialog(); }));
        }
        private void sfd_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }       
    }
}
