/*
 * Runs the window for AA-style play on one desk: several players, each with their own sub-ticket,
 * share one parent ticket. getInstance keeps a single form alive until it closes, and initData
 * must be called before use so the desk number and parent ticket are set. bindData lists the
 * players who are still open, and closes the form once the desk has no open play. Players are
 * added with a deposit, an alert time and an optional member card, which is looked up either by
 * swiped card code or by typed card number. Each player can be settled in a checkout window, and
 * the desk can be closed once every player is settled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BelbeTix.Controls;
using BelbeTix.Forms;


namespace BelbeTix.Forms
{
    /// <summary>
    /// Window class that shares one instance through the static _this, which FormClosing resets.
    /// </summary>
    public class FrmAAPlay : FrmBase
    {
        public FrmAAPlay()
        {
            InitializeComponent();
        }
        private static FrmAAPlay _this = null;
        /// <summary>
        /// Returns the cached form, or makes a new one when none exists or the last one has closed,
        /// so callers reuse an open window.
        /// </summary>
        public static FrmAAPlay getInstance()
        {
            if (_this == null)
                _this = new FrmAAPlay();
            return _this;
        }

        /// <summary>
        /// The desk being served, set by initData and used in every desk-scoped query here.
        /// </summary>
        private string desk_no = "";
        /// <summary>
        /// Ticket of the desk's open parent play; the sub-plays of players point to it through
        /// parent_small_ticket_no.
        /// </summary>
        private string parent_small_ticket_no ="";
        /// <summary>
        /// Card number of the looked-up member, with "-1" meaning no card; the card queries exclude
        /// that value, and buttonX2_Click skips the card checks when it is set.
        /// </summary>
        private string card_no = "-1";

        /// <summary>
        /// Doubles each single quote before a value is concatenated into SQL text, so O'Neil
        /// becomes O''Neil; a null input returns null.
        /// </summary>
        private static string sqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Clearing the singleton here makes the next getInstance call build a fresh form instead
        /// of returning a closed one.
        /// </summary>
        private void FrmAAPlay_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }

        public void initData(string desk_no)
        {
            this.desk_no = desk_no;
            // The parent ticket must be read before bindData, which loads players by that ticket.
            parent_small_ticket_no = GlobalControl.getInstance().getSmallTicketNoFromOpenningDesk(desk_no);
            bindData();
            // Runs after bindData even when bindData has just closed the form.
            initDefaultSetting(desk_no);
        }
        /// <summary>
        /// Fills deposit and alert-minute defaults in two steps: the desk's type from t_room, then
        /// that type's defaults from t_price.
        /// </summary>
        private void initDefaultSetting(string desk_no)
        {
            string desk_type = string.Empty;
            string query = "select desk_type from t_room where desk_no='" + sqlValue(desk_no) + "' and symbol='" + sqlValue(GlobalControl.symbol) + "'";
            desk_type = DBO.getInstance().GetExcuteScalar(query);
            query = "select default_start_method,default_alert_money,default_alert_time from t_price where desk_type='" + sqlValue(desk_type) + "' and symbol='" + sqlValue(GlobalControl.symbol) + "'";
            System.Data.DataTable dt = DBO.getInstance().GetReturnDataTable(query);
            // Of the three selected columns, only columns 1 and 2 are used, feeding the deposit
            // and the alert time.
            txtYaJin.Text = dt.Rows[0][1].ToString() ;
            txtAlertLong.Text = dt.Rows[0][2].ToString();
        }
        /// <summary>
        /// Closes the form if the desk has no open play (end_time null); otherwise shows the
        /// players of the parent ticket.
        /// </summary>
        private void bindData()
        {
            string sql = "select * from t_play where desk_no='" + sqlValue(this.desk_no) + "' and end_time is null and symbol='" + sqlValue(GlobalControl.symbol) + "'";
            if (!DBO.getInstance().GetExcuteRead(sql))
            {
                this.Close();
                return;
            }
            // Turning off auto columns keeps the single designer column, which binds AA_no.
            dgAAPlayer.AutoGenerateColumns = false;
            dgAAPlayer.DataSource = GlobalControl.getInstance().getAANoRecord(parent_small_ticket_no).Tables["myTable"];
        }

        /// <summary>
        /// Closes the desk only when no sub-play under the parent ticket is still open.
        /// </summary>
        private void buttonX18_Click(object sender, EventArgs e)//关闭桌台
        {
            string query = "select count(*) from t_play where parent_small_ticket_no='" + sqlValue(parent_small_ticket_no) + "' and symbol='" + sqlValue(GlobalControl.symbol) + "' and end_time is null";
            // The scalar count is parsed as an int; zero open sub-plays lets the close proceed.
            if (int.Parse(DBO.getInstance().GetExcuteScalar(query)) < 1)//子球手结账完毕
            {
                // Removes the parent play row and marks the room state '2'; the desk light is
                // switched off only on this path, because the else branch returns.
                query = "delete from t_play where small_ticket_no='" + sqlValue(parent_small_ticket_no) + "' and symbol='" + sqlValue(GlobalControl.symbol) + "'";
                DBO.getInstance().GetExcuteSqlStr(query);
                query = "update t_room set state='2' where desk_no='" + sqlValue(desk_no) + "' and symbol='" + sqlValue(GlobalControl.symbol) + "'";//已打扫
                DBO.getInstance().GetExcuteSqlStr(query);
            }
            else
            {
                new FrmDialog("警告", "必须将球手全部结账之后,才能关闭桌台", "1").ShowDialog();
                return;
            }
            //灯光
            comm.lightOff(comm.getByteFromInt(GlobalControl.getInstance().getLightNo(desk_no)));

            // Closes first, then refreshes the main desk view so it shows the new room state.
            this.Close();
            FrmMain.getInstance().ShowAllDesk();
        }

        /// <summary>
        /// Scans column 0 (AA_no) of each grid row for an exact match, which buttonX2_Click uses to
        /// reject a player number already in the list.
        /// </summary>
        private bool playerIsExist(string player)
        {
            for (int i = 0; i < dgAAPlayer.Rows.Count; i++)
            {
                if (dgAAPlayer.Rows[i].Cells[0].Value.ToString() == player)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Enter in the swipe box looks the member up by card_code; ProcessCmdKey lets Enter
        /// through to this handler only while that box has focus.
        /// </summary>
        private void txtCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                #region 会员卡信息
                string sql = "select (select site_name from t_site where id=tc.create_site) as site_name,tc.card_no,tc.member_name,tc.balance,tc.maxtimes,tc.max_times, tcl.name as card_level,tct.descripte as card_type ";
                // The Access branch compares card levels through CStr, which turns both sides into
                // text.
                if (GlobalControl.IsAccess)
                {
                    sql += "from t_Card tc,t_Card_Level tcl,t_card_type tct where CStr(tc.card_level)=CStr(tcl.card_level) and tct.card_type=tc.card_type ";
                }
                else
                {
                    sql += "from t_Card tc,t_Card_Level tcl,t_card_type tct where tc.card_level=tcl.card_level and tct.card_type=tc.card_type ";
                }

                // All three joined tables must share the current symbol.
                sql += "and card_code='" + sqlValue(txtCardCode.Text) + "' and tc.card_no<>'-1' and tc.symbol=tcl.symbol and tcl.symbol=tct.symbol and tc.symbol='" + sqlValue(GlobalControl.symbol) + "'";
                DataTable dt = DBO.getInstance().GetReturnDataTable(sql);
                // No match clears every card field and resets card_no to "-1".
                if (dt.Rows.Count < 1)
                {//不存在
                    txtCardCode.Text = "";
                    txtCardNumber.Text = "";
                    txtCardLevel.Text = "";
                    txtBalance.Text = "";
                    txtName.Text = "";
                    card_no = "-1";
                }
                else
                {//存在
                    card_no = dt.Rows[0]["card_no"].ToString();
                    // Setting the number box raises txtCardNumber_TextChanged when the text
                    // changes, and that handler runs a second lookup by card_no.
                    txtCardNumber.Text = dt.Rows[0]["card_no"].ToString();
                    // The first two card types show level and money balance; the other two show
                    // the type name with a count (maxtimes) or hours (max_times). An unlisted type
                    // leaves level and balance as they were.
                    switch (dt.Rows[0]["card_type"].ToString())
                    {
                        case "储值卡":
                            txtCardLevel.Text = dt.Rows[0]["card_level"].ToString();
                            txtBalance.Text = dt.Rows[0]["Balance"].ToString() + "元";
                            break;
                        case "限期卡":
                            txtCardLevel.Text = dt.Rows[0]["card_level"].ToString();
                            txtBalance.Text = dt.Rows[0]["Balance"].ToString() + "元";
                            break;
                        case "计次卡":
                            txtCardLevel.Text = dt.Rows[0]["card_type"].ToString();
                            txtBalance.Text = dt.Rows[0]["maxtimes"].ToString() + "次";
                            break;
                        case "计时卡":
                            txtCardLevel.Text = dt.Rows[0]["card_type"].ToString();
                            txtBalance.Text = dt.Rows[0]["max_times"].ToString() + "小时";
                            break;
                        default:
                            break;
                    }
                    txtName.Text = dt.Rows[0]["Member_name"].ToString();
                    txtCardCode.Text = "";
                    // After a match, focus moves to buttonX2.
                    buttonX2.Focus();
                }
                #endregion
            }
        }
        /// <summary>
        /// Opens a sub-play for a new player; it is wired to buttonX1's click. The checks run in
        /// order: manager login, empty player number, duplicate number, empty deposit or alert,
        /// card lost, card overdue.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)//开局
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            if (textBoxX1.Text == "")
            {
                new FrmDialog("警告", "球手号不能为空", "1").ShowDialog();
                textBoxX1.Focus();
                return;
            }
            if (playerIsExist(textBoxX1.Text))
            {
                new FrmDialog("警告", "球手号不能重复", "1").ShowDialog();
                textBoxX1.Focus();
                return;
            }
            if (txtYaJin.Text == "" || txtAlertLong.Text == "")
            {
                new FrmDialog("警告", "押金和提醒时长不能为空值", "1").ShowDialog();
                return;
            }
            #region 会员卡是否存在
            // Card checks run only when a card was found.
            if (card_no != "-1")
            {
                if (GlobalControl.CheckCardLossCancel(card_no))
                {
                    
                        ClsMsg.msgBox("警告", "该会员卡已经挂失,请关注", this);
                        return; 
                   
                }
                if (GlobalControl.CheckCardOverdue(card_no))
                {
                    
                        ClsMsg.msgBox("警告", "该会员卡已经过期,请关注", this);
                        return; 
                   
                }
            } 
               
            #endregion
            // The deposit is formatted with two decimals, so "12.5" is sent as "12.50".
            double money = double.Parse(txtYaJin.Text);
            string AA_no = textBoxX1.Text;
            string startType = "18";//开局方式
            string empId = GlobalControl.Emp_id;
            GlobalControl.getInstance().openSubAAPlayDesk(parent_small_ticket_no, desk_no, startType, empId, AA_no, money.ToString("#0.00"), txtAlertLong.Text, card_no);
            // Rebinds the list and refreshes desks so the new player shows at once.
            bindData();
            FrmMain.getInstance().ShowAllDesk();
            textBoxX1.Text = "";
            txtAlertLong.Text = "0";
            txtCardCode.Text = "";
            txtYaJin.Text = "0.00";
            txtCardCode.Text = "";
            txtCardNumber.Text = "";
            txtName.Text = "";
            txtCardLevel.Text = "";
            txtBalance.Text = "";
            textBoxX1.Focus();
            // Reloads the price defaults, overwriting the "0" and "0.00" just set in the deposit
            // and alert boxes.
            initDefaultSetting(desk_no);
            //刷新所有打开的结账窗体
            GlobalControl.getInstance().refreshAllOpenCheckoutWindow();
            
        }

        /// <summary>
        /// Reads canWrite under showCard in Main.ini; "0" locks the card number box, and any other
        /// value allows typing card numbers.
        /// </summary>
        private void FrmAAPlay_Load(object sender, EventArgs e)
        {
            string inifile = Application.StartupPath + @"\Main.ini";
            string value = ClsOperateIni.IniReadValue("showCard", "canWrite", inifile);
            if (value == "0")
            {
                txtCardNumber.ReadOnly = true;
                txtCardNumber.Enabled = false;
            }
            else
            {
                txtCardNumber.ReadOnly = false;
                txtCardNumber.Enabled = true;
            }
        }
        /// <summary>
        /// Looks up the member by the typed card number on every text change, using the same query
        /// as the swipe path but matched on card_no.
        /// </summary>
        private void txtCardNumber_TextChanged(object sender, EventArgs e)
        {
            #region 会员卡信息
            string sql = "select (select site_name from t_site where id=tc.create_site) as site_name,tc.card_no,tc.member_name,tc.balance,tc.maxtimes,tc.max_times, tcl.name as card_level,tct.descripte as card_type ";
            if (GlobalControl.IsAccess)
            {
                sql += "from t_Card tc,t_Card_Level tcl,t_card_type tct where CStr(tc.card_level)=CStr(tcl.card_level) and tct.card_type=tc.card_type ";
            }
            else
            {
                sql += "from t_Card tc,t_Card_Level tcl,t_card_type tct where tc.card_level=tcl.card_level and tct.card_type=tc.card_type ";
            }
            sql += "and card_no='" + sqlValue(txtCardNumber.Text) + "' and tc.card_no<>'-1' and tc.symbol=tcl.symbol and tcl.symbol=tct.symbol and tc.symbol='" + sqlValue(GlobalControl.symbol) + "'";

            DataTable dt = DBO.getInstance().GetReturnDataTable(sql);
            if (dt.Rows.Count < 1)
            {
                // Empty text clears the fields quietly; non-empty text with no match fills them
                // with an invalid-card marker.
                if (txtCardNumber.Text == "")
                {
                    
                    txtCardLevel.Text = "";
                    txtBalance.Text = "";                    
                    txtName.Text = "";
                }
                else
                {
                    
                    txtCardLevel.Text = "无效卡！";
                    txtBalance.Text = "无效卡！";
                    txtName.Text = "无效卡！";
                }
                card_no = "-1";
            }
            else
            {
                //全局会员卡记录
                card_no = dt.Rows[0]["card_no"].ToString();
                txtCardNumber.Text = dt.Rows[0]["card_no"].ToString();

                switch (dt.Rows[0]["card_type"].ToString())
                {
                    case "储值卡":
                        txtCardLevel.Text = dt.Rows[0]["card_level"].ToString();
                        txtBalance.Text = dt.Rows[0]["Balance"].ToString() + "元";
                        break;
                    case "限期卡":
                        txtCardLevel.Text = dt.Rows[0]["card_level"].ToString();
                        txtBalance.Text = dt.Rows[0]["Balance"].ToString() + "元";
                        break;
                    case "计次卡":
                        txtCardLevel.Text = dt.Rows[0]["card_type"].ToString();
                        txtBalance.Text = dt.Rows[0]["maxtimes"].ToString() + "次";
                        break;
                    case "计时卡":
                        txtCardLevel.Text = dt.Rows[0]["card_type"].ToString();
                        txtBalance.Text = dt.Rows[0]["max_times"].ToString() + "小时";
                        break;
                    default:
                        break;
                }
                txtName.Text = dt.Rows[0]["Member_name"].ToString();
                // A match clears the swipe box, so a swipe code and a typed number are not left
                // showing together.
                txtCardCode.Text = "";
            }
            #endregion
        }

        /// <summary>
        /// Rebinds on each activation so settlements done in other windows show, and the form
        /// closes once the desk's play has ended.
        /// </summary>
        private void FrmAAPlay_Activated(object sender, EventArgs e)
        {
            bindData();
        }
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Converting to half-width first lets full-width digits pass the check; digits,
            // backspace (8) and '.' are kept for the deposit.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if ((!Char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Same filter as textBox_KeyPress but without '.', so the alert time stays a whole number
        /// of minutes.
        /// </summary>
        private void textBox_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //全角字符转换为半角字符
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);

            if ((!Char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8) )
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Normalises the deposit text once focus leaves the box.
        /// </summary>
        private void txtYaJin_Validated(object sender, EventArgs e)
        {
            txtYaJin.Text = ClsRegular.getFormateDouble(txtYaJin.Text);
        }
        private void txtAlertLong_Validated(object sender, EventArgs e)
        {
            txtAlertLong.Text = ClsRegular.getFormateInt(txtAlertLong.Text);
        }

        private void buttonX3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmAAPlay_Shown(object sender, EventArgs e)
        {
            textBoxX1.Focus();
        }

        private void textBoxX1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //全角字符转换为半角字符
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        private void txtCardNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            //全角字符转换为半角字符
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        private void txtCardCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            //全角字符转换为半角字符
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }
        /// <summary>
        /// Handles shortcuts for the whole form on key-down and Alt key-down messages.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x100;//按键消息          
            const int WM_SYSKEYDOWN = 0x104;//Alt组合键消息
            #region 快捷键
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    // Enter in the swipe box returns false so it reaches txtCardNo_KeyDown;
                    // elsewhere Enter moves focus to buttonX2.
                    case Keys.Enter:
                        if (txtCardCode.Focused)
                        {
                            return false;
                        }
                        else
                        {
                            buttonX2.Focus();
                        }
                        break;
                    case Keys.Escape:
                        {
                            this.Close();
                        }
                        break;
                    // Quote, semicolon, comma and space are swallowed in every control, because
                    // returning true stops further handling.
                    case Keys.OemQuotes:
                    case Keys.OemSemicolon:
                    case Keys.Oemcomma:
                    case Keys.Space:
                        return true;
                    default:
                        break;
                }
            }
            #endregion
            return false;
        }

        /// <summary>
        /// Finds the open sub-ticket for the selected player's AA_no under the parent ticket, then
        /// brings its checkout window forward if GlobalControl.frmArr already holds one.
        /// </summary>
        private void dgAAPlayer_DoubleClick(object sender, EventArgs e)
        {
            if (dgAAPlayer.SelectedRows.Count > 0)
            {
                string query = "SELECT small_ticket_no FROM t_Play WHERE Parent_small_ticket_no='" + sqlValue(parent_small_ticket_no) + "' AND AA_no='" + sqlValue(dgAAPlayer.SelectedRows[0].Cells[0].Value.ToString()) + "' AND End_time is null";
                string temp_ticket_no = DBO.getInstance().GetExcuteScalar(query);
                foreach (ClsCheckoutItem i in GlobalControl.frmArr)//检查该窗体是否已经打开
                {
                    //如果窗体已经存在于GlobalArr中
                    if (i.ticketNo == temp_ticket_no)
                    {
                        FrmBalance j = i.frmBalance;
                        // A minimised window is restored before Activate so it becomes visible.
                        if (j.WindowState == FormWindowState.Minimized)
                        {
                            j.WindowState = FormWindowState.Normal;
                        }
                        j.Activate();//激活窗体
                        return;
                    }
                }
                // If no window is open, a new checkout window is opened for the sub-ticket with
                // mode "3" and the main form as its owner.
                FrmBalance _FrmBalance = new FrmBalance(temp_ticket_no, "3");
                _FrmBalance.Show(FrmMain.getInstance());
            }
        }

        /// <summary>
        /// buttonX2's click handler reuses the double-click path; the null arguments are not read.
        /// </summary>
        private void buttonX2_Click_1(object sender, EventArgs e)
        {
            dgAAPlayer_DoubleClick(null, null);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Builds the layout and wires events. buttonX1 calls buttonX2_Click, buttonX2 calls
        /// buttonX2_Click_1, and the grid's only column binds AA_no, which Cells[0] reads
        /// elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgAAPlayer = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonX18 = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCardNumber = new System.Windows.Forms.TextBox();
            this.txtCardLevel = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtCardCode = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAlertLong = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtYaJin = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgAAPlayer)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgAAPlayer
            // 
            this.dgAAPlayer.AllowUserToAddRows = false;
            this.dgAAPlayer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgAAPlayer.BackgroundColor = System.Drawing.Color.White;
            this.dgAAPlayer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgAAPlayer.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAAPlayer.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgAAPlayer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn23});
            this.dgAAPlayer.EnableHeadersVisualStyles = false;
            this.dgAAPlayer.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgAAPlayer.Location = new System.Drawing.Point(260, 16);
            this.dgAAPlayer.MultiSelect = false;
            this.dgAAPlayer.Name = "dgAAPlayer";
            this.dgAAPlayer.ReadOnly = true;
            this.dgAAPlayer.RowHeadersVisible = false;
            this.dgAAPlayer.RowTemplate.Height = 23;
            this.dgAAPlayer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAAPlayer.Size = new System.Drawing.Size(258, 276);
            this.dgAAPlayer.TabIndex = 6;
            this.dgAAPlayer.TabStop = false;
            this.dgAAPlayer.DoubleClick += new System.EventHandler(this.dgAAPlayer_DoubleClick);
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "AA_no";
            this.dataGridViewTextBoxColumn23.FillWeight = 30F;
            this.dataGridViewTextBoxColumn23.HeaderText = "球手编号            ";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.Width = 166;
            // 
            // textBoxX1
            // 
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Location = new System.Drawing.Point(103, 12);
            this.textBoxX1.MaxLength = 10;
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.ShortcutsEnabled = false;
            this.textBoxX1.Size = new System.Drawing.Size(77, 21);
            this.textBoxX1.TabIndex = 0;
            this.textBoxX1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX1_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "新球手编号";
            // 
            // buttonX18
            // 
            this.buttonX18.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX18.ColorTable = ((DevComponents.DotNetBar.eButtonColor)(7));
            this.buttonX18.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX18.Location = new System.Drawing.Point(441, 301);
            this.buttonX18.Name = "buttonX18";
            this.buttonX18.Size = new System.Drawing.Size(78, 23);
            this.buttonX18.TabIndex = 8;
            this.buttonX18.Text = "关闭桌台";
            this.buttonX18.Click += new System.EventHandler(this.buttonX18_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonX1);
            this.groupBox1.Controls.Add(this.txtBalance);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtCardNumber);
            this.groupBox1.Controls.Add(this.txtCardLevel);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.txtCardCode);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtAlertLong);
            this.groupBox1.Controls.Add(this.txtYaJin);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxX1);
            this.groupBox1.Location = new System.Drawing.Point(0, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(254, 284);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "新增球手";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = ((DevComponents.DotNetBar.eButtonColor)(7));
            this.buttonX1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX1.Location = new System.Drawing.Point(150, 254);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(94, 23);
            this.buttonX1.TabIndex = 68;
            this.buttonX1.Text = "增加新球手";
            this.buttonX1.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // txtBalance
            // 
            this.txtBalance.Enabled = false;
            this.txtBalance.Location = new System.Drawing.Point(103, 227);
            this.txtBalance.MaxLength = 10;
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.ShortcutsEnabled = false;
            this.txtBalance.Size = new System.Drawing.Size(125, 21);
            this.txtBalance.TabIndex = 67;
            this.txtBalance.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(103, 196);
            this.txtName.MaxLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.ShortcutsEnabled = false;
            this.txtName.Size = new System.Drawing.Size(125, 21);
            this.txtName.TabIndex = 66;
            this.txtName.TabStop = false;
            // 
            // txtCardNumber
            // 
            this.txtCardNumber.Location = new System.Drawing.Point(103, 136);
            this.txtCardNumber.MaxLength = 40;
            this.txtCardNumber.Name = "txtCardNumber";
            this.txtCardNumber.ShortcutsEnabled = false;
            this.txtCardNumber.Size = new System.Drawing.Size(125, 21);
            this.txtCardNumber.TabIndex = 4;
            this.txtCardNumber.TextChanged += new System.EventHandler(this.txtCardNumber_TextChanged);
            this.txtCardNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardNumber_KeyPress);
            // 
            // txtCardLevel
            // 
            this.txtCardLevel.Enabled = false;
            this.txtCardLevel.Location = new System.Drawing.Point(103, 166);
            this.txtCardLevel.MaxLength = 40;
            this.txtCardLevel.Name = "txtCardLevel";
            this.txtCardLevel.ReadOnly = true;
            this.txtCardLevel.ShortcutsEnabled = false;
            this.txtCardLevel.Size = new System.Drawing.Size(125, 21);
            this.txtCardLevel.TabIndex = 65;
            this.txtCardLevel.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(43, 230);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 63;
            this.label12.Text = "卡内余额";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(43, 201);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 62;
            this.label9.Text = "会员姓名";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(43, 170);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 61;
            this.label8.Text = "会员级别";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(43, 139);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 60;
            this.label10.Text = "会员卡号";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(55, 110);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 12);
            this.label25.TabIndex = 59;
            this.label25.Text = "请刷卡";
            // 
            // txtCardCode
            // 
            this.txtCardCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(136)))));
            this.txtCardCode.Location = new System.Drawing.Point(103, 107);
            this.txtCardCode.MaxLength = 20;
            this.txtCardCode.Name = "txtCardCode";
            this.txtCardCode.ShortcutsEnabled = false;
            this.txtCardCode.Size = new System.Drawing.Size(125, 21);
            this.txtCardCode.TabIndex = 3;
            this.txtCardCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCardNo_KeyDown);
            this.txtCardCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCardCode_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(153, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "分钟后提醒他";
            // 
            // txtAlertLong
            // 
            this.txtAlertLong.Border.Class = "TextBoxBorder";
            this.txtAlertLong.Location = new System.Drawing.Point(103, 75);
            this.txtAlertLong.MaxLength = 9;
            this.txtAlertLong.Name = "txtAlertLong";
            this.txtAlertLong.ShortcutsEnabled = false;
            this.txtAlertLong.Size = new System.Drawing.Size(49, 21);
            this.txtAlertLong.TabIndex = 2;
            this.txtAlertLong.Text = "0";
            this.txtAlertLong.Validated += new System.EventHandler(this.txtAlertLong_Validated);
            this.txtAlertLong.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_1_KeyPress);
            // 
            // txtYaJin
            // 
            this.txtYaJin.Border.Class = "TextBoxBorder";
            this.txtYaJin.Location = new System.Drawing.Point(103, 43);
            this.txtYaJin.MaxLength = 9;
            this.txtYaJin.Name = "txtYaJin";
            this.txtYaJin.ShortcutsEnabled = false;
            this.txtYaJin.Size = new System.Drawing.Size(49, 21);
            this.txtYaJin.TabIndex = 1;
            this.txtYaJin.Text = "0.00";
            this.txtYaJin.Validated += new System.EventHandler(this.txtYaJin_Validated);
            this.txtYaJin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(153, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 22;
            this.label6.Text = "元";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(44, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "客人玩了";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(44, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "预收押金";
            // 
            // buttonX3
            // 
            this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX3.ColorTable = ((DevComponents.DotNetBar.eButtonColor)(7));
            this.buttonX3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX3.Location = new System.Drawing.Point(351, 301);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new System.Drawing.Size(78, 23);
            this.buttonX3.TabIndex = 9;
            this.buttonX3.Text = "关  闭";
            this.buttonX3.Click += new System.EventHandler(this.buttonX3_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = ((DevComponents.DotNetBar.eButtonColor)(7));
            this.buttonX2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonX2.Location = new System.Drawing.Point(260, 301);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(78, 23);
            this.buttonX2.TabIndex = 23;
            this.buttonX2.Text = "球手结账";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click_1);
            // 
            // FrmAAPlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonX3;
            this.ClientSize = new System.Drawing.Size(521, 326);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.buttonX3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgAAPlayer);
            this.Controls.Add(this.buttonX18);
            this.Name = "FrmAAPlay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AA制计局";
            this.Load += new System.EventHandler(this.FrmAAPlay_Load);
            this.Shown += new System.EventHandler(this.FrmAAPlay_Shown);
            this.Activated += new System.EventHandler(this.FrmAAPlay_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAAPlay_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgAAPlayer)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Public, so code outside the form can reach the player grid.
        /// </summary>
        public System.Windows.Forms.DataGridView dgAAPlayer;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.ButtonX buttonX18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAlertLong;
        private DevComponents.DotNetBar.Controls.TextBoxX txtYaJin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCardCode;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCardNumber;
        private System.Windows.Forms.TextBox txtCardLevel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        /// <summary>
        /// The add-player button, handled by buttonX2_Click.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonX1;
        /// <summary>
        /// The settle button; Enter and a card swipe move focus here.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonX2;
    }

}
