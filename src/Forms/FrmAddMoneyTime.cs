/*
 * Adds hours to a time-based member card. A card number typed into the hidden txtCardNo is looked
 * up, and the card's number, balance, name and site are shown. The confirm button adds the entered
 * hours to max_times, records the payment in t_store_money, refreshes the main form, shows a
 * success message and closes. Negative amounts require the passwords that Main.ini asks for, and a
 * manager login cannot change data.
 */
namespace BelbeTix.Forms
{
    using DevComponents.DotNetBar;
    using BelbeTix.Controls;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class FrmAddMoneyTime : FrmBase
    {
        private ButtonX buttonX1;
        private ButtonX buttonX2;
        private IContainer components = null;
        private Label label1;
        private Label label10;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private PanelEx panelEx1;
        private PanelEx panelEx2;
        /// <summary>
        /// textBox1 holds the card number that the confirm action writes to; this box and the other
        /// public boxes can be filled by code outside the form.
        /// </summary>
        public TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        public TextBox txtBalance;
        public TextBox txtCardNo;
        public TextBox txtName;
        public TextBox txtSite;

        public FrmAddMoneyTime()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads two flags from Main.ini in the startup folder. Each flag equal to "1" requires its
        /// own password dialog to end in OK, and both can apply one after the other. With neither
        /// flag set, the result is true.
        /// </summary>
        private bool hasPermssions()
        {
            string strPath = Application.StartupPath + @"\Main.ini";
            string str2 = ClsOperateIni.IniReadValue("Permissions", "negativeAdd", strPath);
            string str3 = ClsOperateIni.IniReadValue("Permissions", "sub_negativeAdd", strPath);
            if ((str2 == "1") && (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK))
            {
                return false;
            }
            if ((str3 == "1") && (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK))
            {
                return false;
            }
            return true;
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
            }
            else
            {
                // This is an exact text match against the "0.00" default, so it catches zero only
                // when it is written that way.
                if (this.textBox2.Text == "0.00")
                {
                    new FrmDialog("提示", "【再次充值】为零,请您调整充值小时数", "1").ShowDialog();
                    this.textBox2.Focus();
                }
                else
                {
                    // A negative cash or hours value goes through only if hasPermssions succeeds;
                    // otherwise nothing is written.
                    if (((double.Parse(this.textBox3.Text) < 0.0) || (double.Parse(this.textBox2.Text) < 0.0)) && !this.hasPermssions())
                    {
                        return;
                    }
                    string cardNo = this.textBox1.Text.Replace("'", "''");
                    // Invariant formatting keeps '.' as the decimal mark in the SQL, whatever the
                    // culture of the machine.
                    string hours = double.Parse(this.textBox2.Text).ToString(CultureInfo.InvariantCulture);
                    string cash = this.textBox3.Text.Replace("'", "''");
                    string str = string.Empty;
                    // Access needs CDbl and #date# literals; the other engine uses Cast as float
                    // and a quoted date.
                    if (GlobalControl.IsAccess)
                    {
                        str = "update t_card set max_times=CDbl(max_times)+" + hours + " where card_no='" + cardNo + "'";
                    }
                    else
                    {
                        str = "update t_card set max_times=Cast(max_times as float)+" + hours + " where card_no='" + cardNo + "'";
                    }
                    DBO.getInstance().GetExcuteSqlStr(str);
                    str = "insert into t_store_money(card_no,store_time,orignal_cash,real_cash,add_score,emp_id,symbol,add_timelong) values( ";
                    str = str + "'" + cardNo + "',";
                    if (GlobalControl.IsAccess)
                    {
                        str = str + "#" + DateTime.Now + "#,";
                    }
                    else
                    {
                        str = str + "'" + DateTime.Now + "',";
                    }
                    // orignal_cash takes the entered cash, real_cash and add_score are written as
                    // fixed zeros, and add_timelong gets the hours text with the hour suffix.
                    str = str + "'" + cash + "',";
                    str = str + "'0.00',";
                    str = str + "'0',";
                    str = str + "'" + GlobalControl.Emp_id + "',";
                    str = str + "'" + GlobalControl.symbol + "',";
                    string str2 = this.textBox2.Text + "小时";
                    str = str + "'" + str2.Replace("'", "''") + "')";
                    DBO.getInstance().GetExcuteSqlStr(str);
                    FrmMain.getInstance().btnRefresh_Click(null, null);
                    // The balance shown is worked out from the displayed text, not read again from
                    // the database: a balance of 2.50 plus 3.00 hours shows 5.50.
                    double num = double.Parse(this.txtBalance.Text) + double.Parse(this.textBox2.Text);
                    FrmAddMoneySuccess success = FrmAddMoneySuccess.getInstance();
                    string txt = this.textBox1.Text;
                    string str4 = this.textBox3.Text;
                    string[] textArr2 = new string[] { "充入时长:", str2, "\r\n卡内余额:", num.ToString("#0.00"), "小时" };
                    success.showSuccessMsg(txt, str4, string.Concat(textArr2));
                    base.Close();
                    // These lines still run after Close; each checkout item in
                    // GlobalControl.frmArr has its balance form reinitialised.
                    foreach (ClsCheckoutItem item in GlobalControl.frmArr)
                    {
                        item.frmBalance.initData();
                    }
                }
            }
        }

        private void FrmAddMoneyTime_Load(object sender, EventArgs e)
        {
        }

        private void FrmAddMoneyTime_Shown(object sender, EventArgs e)
        {
            this.textBox3.Focus();
        }

        /// <summary>
        /// Turns a minute count into hour and minute text, dropping fractions: "135" gives "2时15分",
        /// "30" gives "30分", "0" gives "0分", and an empty string stays empty.
        /// </summary>
        private string getTime(string totalMinutes)
        {
            if (totalMinutes == "")
            {
                return "";
            }
            int num = (int)(double.Parse(totalMinutes) / 60.0);
            int num2 = (int)(double.Parse(totalMinutes) % 60.0);
            string str = "";
            string str2 = "";
            if (num > 0)
            {
                str = num.ToString() + "时";
            }
            if (num2 > 0)
            {
                str2 = num2.ToString() + "分";
            }
            string str3 = str + str2;
            if (str3 == "")
            {
                str3 = "0分";
            }
            return str3;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // These are the key-down and system-key-down window messages; any other message falls
            // through to false.
            int num = 0x100;
            int num2 = 0x104;
            if ((msg.Msg == num) | (msg.Msg == num2))
            {
                switch (keyData)
                {
                    // Returning true swallows these keys, so space, comma, semicolon and quote
                    // never reach the text boxes.
                    case Keys.Space:
                    case Keys.Oemcomma:
                    case Keys.OemSemicolon:
                    case Keys.OemQuotes:
                        return true;

                    case Keys.Return:
                        // Moving focus to the confirm button makes the edited box run its
                        // Validated formatting first, and returning false leaves Enter to the
                        // normal processing.
                        if (!this.buttonX2.Focused)
                        {
                            this.buttonX1.Focus();
                            return false;
                        }
                        break;

                    case Keys.Escape:
                        base.Close();
                        break;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the card details as read-only boxes, with textBox3 for cash and textBox2 for
        /// hours, both starting at "0.00", filtered on key press and reformatted when validated.
        /// txtCardNo, txtSite and their labels are hidden. buttonX1 is the accept button and
        /// buttonX2 the cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmAddMoneyTime));
            this.panelEx2 = new PanelEx();
            this.label10 = new Label();
            this.buttonX1 = new ButtonX();
            this.txtSite = new TextBox();
            this.buttonX2 = new ButtonX();
            this.panelEx1 = new PanelEx();
            this.label4 = new Label();
            this.label1 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.textBox3 = new TextBox();
            this.label5 = new Label();
            this.label7 = new Label();
            this.textBox2 = new TextBox();
            this.label6 = new Label();
            this.textBox1 = new TextBox();
            this.txtCardNo = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtName = new TextBox();
            this.txtBalance = new TextBox();
            this.panelEx2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            base.SuspendLayout();
            this.panelEx2.CanvasColor = SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.panelEx2.Controls.Add(this.label10);
            this.panelEx2.Controls.Add(this.buttonX1);
            this.panelEx2.Controls.Add(this.txtSite);
            this.panelEx2.Controls.Add(this.buttonX2);
            this.panelEx2.Location = new Point(3, 0x97);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(0x156, 0x2d);
            this.panelEx2.Style.Alignment = StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 0x2b;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(15, 15);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x3b, 12);
            this.label10.TabIndex = 0x3d;
            this.label10.Text = "办卡网点:";
            this.label10.Visible = false;
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX1.Image = (Image) manager.GetObject("buttonX1.Image");
            this.buttonX1.Location = new Point(180, 11);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(0x4b, 0x17);
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "确  认";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            this.txtSite.Enabled = false;
            this.txtSite.Location = new Point(80, 10);
            this.txtSite.MaxLength = 10;
            this.txtSite.Name = "txtSite";
            this.txtSite.ReadOnly = true;
            this.txtSite.ShortcutsEnabled = false;
            this.txtSite.Size = new Size(0x7d, 0x15);
            this.txtSite.TabIndex = 0x3e;
            this.txtSite.TabStop = false;
            this.txtSite.Visible = false;
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonX2.DialogResult = DialogResult.Cancel;
            this.buttonX2.Image = (Image) manager.GetObject("buttonX2.Image");
            this.buttonX2.Location = new Point(0x105, 11);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(0x4b, 0x17);
            this.buttonX2.TabIndex = 5;
            this.buttonX2.Text = "取  消";
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.Controls.Add(this.label9);
            this.panelEx1.Controls.Add(this.textBox3);
            this.panelEx1.Controls.Add(this.label5);
            this.panelEx1.Controls.Add(this.label7);
            this.panelEx1.Controls.Add(this.textBox2);
            this.panelEx1.Controls.Add(this.label6);
            this.panelEx1.Controls.Add(this.textBox1);
            this.panelEx1.Controls.Add(this.txtCardNo);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.txtName);
            this.panelEx1.Controls.Add(this.txtBalance);
            this.panelEx1.Location = new Point(2, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(0x157, 0x91);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0x2a;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x103, 0x3d);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x1d, 12);
            this.label4.TabIndex = 0x41;
            this.label4.Text = "小时";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x4f, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2f, 12);
            this.label1.TabIndex = 0x40;
            this.label1.Text = "请刷卡:";
            this.label1.Visible = false;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x103, 0x56);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x11, 12);
            this.label8.TabIndex = 0x3f;
            this.label8.Text = "元";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x43, 0x55);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x3b, 12);
            this.label9.TabIndex = 0x3d;
            this.label9.Text = "收取金额:";
            this.textBox3.Location = new Point(0x84, 0x51);
            this.textBox3.MaxLength = 8;
            this.textBox3.Name = "textBox3";
            this.textBox3.ShortcutsEnabled = false;
            this.textBox3.Size = new Size(0x7d, 0x15);
            this.textBox3.TabIndex = 2;
            this.textBox3.Text = "0.00";
            this.textBox3.Validated += new EventHandler(this.textBox3_Validated);
            this.textBox3.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x103, 0x71);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x1d, 12);
            this.label5.TabIndex = 60;
            this.label5.Text = "小时";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x43, 0x70);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x3b, 12);
            this.label7.TabIndex = 0x3a;
            this.label7.Text = "再次充值:";
            this.textBox2.Location = new Point(0x84, 0x6c);
            this.textBox2.MaxLength = 8;
            this.textBox2.Name = "textBox2";
            this.textBox2.ShortcutsEnabled = false;
            this.textBox2.Size = new Size(0x7d, 0x15);
            this.textBox2.TabIndex = 3;
            this.textBox2.Text = "0.00";
            this.textBox2.Validated += new EventHandler(this.textBox2_Validated);
            this.textBox2.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x43, 10);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x3b, 12);
            this.label6.TabIndex = 0x31;
            this.label6.Text = "会员卡号:";
            this.textBox1.Enabled = false;
            this.textBox1.Location = new Point(0x84, 6);
            this.textBox1.MaxLength = 40;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ShortcutsEnabled = false;
            this.textBox1.Size = new Size(0x7d, 0x15);
            this.textBox1.TabIndex = 50;
            this.textBox1.TabStop = false;
            this.txtCardNo.BackColor = Color.FromArgb(0xff, 0xff, 0x88);
            this.txtCardNo.Location = new Point(0x84, 7);
            this.txtCardNo.MaxLength = 40;
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.ShortcutsEnabled = false;
            this.txtCardNo.Size = new Size(0x7d, 0x15);
            this.txtCardNo.TabIndex = 0x2b;
            this.txtCardNo.Visible = false;
            this.txtCardNo.KeyDown += new KeyEventHandler(this.txtCardNo_KeyDown);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x43, 0x22);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3b, 12);
            this.label2.TabIndex = 0x2c;
            this.label2.Text = "会员姓名:";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x43, 0x3b);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3b, 12);
            this.label3.TabIndex = 0x2d;
            this.label3.Text = "卡内余额:";
            this.txtName.Enabled = false;
            this.txtName.Location = new Point(0x84, 0x1f);
            this.txtName.MaxLength = 40;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.ShortcutsEnabled = false;
            this.txtName.Size = new Size(0x7d, 0x15);
            this.txtName.TabIndex = 0x2e;
            this.txtName.TabStop = false;
            this.txtBalance.Enabled = false;
            this.txtBalance.Location = new Point(0x84, 0x38);
            this.txtBalance.MaxLength = 10;
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.ShortcutsEnabled = false;
            this.txtBalance.Size = new Size(0x7d, 0x15);
            this.txtBalance.TabIndex = 0x2f;
            this.txtBalance.TabStop = false;
            base.AcceptButton = this.buttonX1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonX2;
            base.ClientSize = new Size(0x15d, 200);
            base.Controls.Add(this.panelEx2);
            base.Controls.Add(this.panelEx1);
            base.Name = "FrmAddMoneyTime";
            this.Text = "计时会员卡续时";
            base.Load += new EventHandler(this.FrmAddMoneyTime_Load);
            base.Shown += new EventHandler(this.FrmAddMoneyTime_Shown);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void textBox2_Validated(object sender, EventArgs e)
        {
            // Reformats the hours text through ClsRegular.getFormateDouble once focus leaves, so
            // later checks and parsing see that form.
            this.textBox2.Text = ClsRegular.getFormateDouble(this.textBox2.Text);
        }

        private void textBox3_Validated(object sender, EventArgs e)
        {
            this.textBox3.Text = ClsRegular.getFormateDouble(this.textBox3.Text);
        }

        public void txtCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string cardNo = this.txtCardNo.Text.Replace("'", "''");
                // Matches either card_no or card_code within the current symbol, and pulls the
                // name of the issuing site from t_site along with the card columns.
                string strSql = "select (select site_name from t_site where id=t_card.create_site) as site_name,t_card.* from t_card where (card_no='" + cardNo + "' or card_code='" + cardNo + "') and symbol='" + GlobalControl.symbol + "'";
                DataSet set = DBO.getInstance().GetReturnDataSet(strSql);
                if (set.Tables["myTable"].Rows.Count > 0)
                {
                    string str2 = set.Tables["myTable"].Rows[0]["card_type"].ToString();
                    // Only card_type "3" is accepted; any other type is refused and the entry is
                    // cleared. The first matching row is the one used.
                    if (str2 != "3")
                    {
                        new FrmDialog("警告", "本窗口只能对计时卡充值", "1").ShowDialog();
                        this.txtCardNo.Text = "";
                    }
                    else
                    {
                        this.textBox1.Text = set.Tables["myTable"].Rows[0]["card_no"].ToString();
                        // The balance is shown with two decimals, so 7.5 appears as 7.50.
                        this.txtBalance.Text = double.Parse(set.Tables["myTable"].Rows[0]["max_times"].ToString()).ToString("#0.00");
                        this.txtName.Text = set.Tables["myTable"].Rows[0]["Member_name"].ToString();
                        this.txtSite.Text = set.Tables["myTable"].Rows[0]["site_name"].ToString();
                    }
                }
                else
                {
                    new FrmDialog("警告", "无效会员卡", "1").ShowDialog();
                    this.txtCardNo.Text = "";
                }
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character first goes through ClsRegular.SBCToDBC. After that, only
            // numeric characters, backspace, '-' and '.' are kept, and every other character is
            // discarded.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if ((!char.IsNumber(e.KeyChar) && (e.KeyChar != '\b')) && ((e.KeyChar != '-') && (e.KeyChar != '.')))
            {
                e.Handled = true;
            }
        }
    }
}
