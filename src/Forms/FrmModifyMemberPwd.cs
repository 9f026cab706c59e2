/*
 * Runs a dialog that changes a member card's password. A swiped card code plus Enter looks up the
 * member, fills the card number and records the card state. Typing in the card-number box repeats
 * the lookup. Confirm validates the input against t_Card for the current symbol, then writes a
 * history row to t_Modify_Pwd_History and updates the password. One shared instance comes from
 * getInstance and is dropped on closing, so the next call builds a fresh form.
 */
namespace BelbeTix.Forms
{
    using DevComponents.DotNetBar;
    using BelbeTix.Controls;
    using BelbeTix.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FrmModifyMemberPwd : FrmBase
    {
        private ButtonX buttonX15;
        private ButtonX buttonX16;
        private IContainer components = null;
        private GroupBox groupBox1;
        /// <summary>
        /// Holds the "state" column of the last successful lookup. "0" blocks the change; the empty
        /// starting value blocks nothing until a card is found.
        /// </summary>
        private string m_CardState = "";
        /// <summary>
        /// The instance handed out by getInstance. It is reset to null in FormClosing so a closed
        /// form is not reused.
        /// </summary>
        private static FrmModifyMemberPwd _this = null;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtOldPwd;
        private TextBox txtNewPwd;
        private TextBox txtPwdConfirm;
        private TextBox txtSite;
        private TextBox txtCardCode;
        private Label label4;
        private Label label5;
        private TextBox txtCardNo;
        private Label label6;

        public FrmModifyMemberPwd()
        {
            this.InitializeComponent();
        }

        private void buttonX15_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void buttonX16_Click(object sender, EventArgs e)
        {
            // Collects failures. Every check below runs even after one fails, so a single click
            // can show several warnings in turn.
            bool flag = true;
            if (this.txtCardNo.Text == "")
            {
                new FrmDialog("警告", "请输入会员卡号", "1").ShowDialog();
                this.txtCardCode.Focus();
                flag = false;
            }
            if (this.m_CardState == "0")
            {
                new FrmDialog("警告", "该会员已经挂失，不能修改密码", "1").ShowDialog();
                this.txtCardCode.Focus();
                flag = false;
            }
            // A row comes back only when the card number, old password and symbol all match, which
            // is how the old password is verified. EscapeSql doubles quotes, e.g. ab'c becomes
            // ab''c.
            string sqlStr = "SELECT Card_no,[Password] FROM t_Card WHERE Card_no='" + EscapeSql(this.txtCardNo.Text) + "' AND Password='" + EscapeSql(this.txtOldPwd.Text) + "' and symbol='" + GlobalControl.symbol + "'";
            DataTable returnDataTable = DBO.getInstance().GetReturnDataTable(sqlStr);
            if (returnDataTable.Rows.Count < 1)
            {
                new FrmDialog("警告", "您输入的卡号或原始密码不正确", "1").ShowDialog();
                this.txtCardCode.Focus();
                flag = false;
            }
            if (this.txtNewPwd.Text != this.txtPwdConfirm.Text)
            {
                new FrmDialog("警告", "两次输入密码不一致，请重新输入", "1").ShowDialog();
                this.txtNewPwd.Focus();
                flag = false;
            }
            // On any failure every input is cleared, including the card number, so the operator
            // starts again from the swipe box.
            if (!flag)
            {
                this.Clear_Text();
            }
            else
            {
                sqlStr = "insert into t_Modify_Pwd_History(card_no,org_pwd,new_pwd,op_emp,op_time,op_site) ";
                // Access takes date literals between # marks; the other branch sends DateTime.Now
                // as a quoted string in the current culture's format. The card number is taken
                // from the verification row.
                if (GlobalControl.IsAccess)
                {
                    sqlStr = sqlStr + "values('" + returnDataTable.Rows[0]["Card_no"] + "','" + EscapeSql(this.txtOldPwd.Text) + "','" + EscapeSql(this.txtNewPwd.Text) + "','" + GlobalControl.Emp_id + "',#" + DateTime.Now + "#,'" + GlobalControl.symbol + "')";
                }
                else
                {
                    sqlStr = sqlStr + "values('" + returnDataTable.Rows[0]["Card_no"] + "','" + EscapeSql(this.txtOldPwd.Text) + "','" + EscapeSql(this.txtNewPwd.Text) + "','" + GlobalControl.Emp_id + "','" + DateTime.Now + "','" + GlobalControl.symbol + "')";
                }
                // The history row is inserted before the password update, as two separate
                // statements.
                DBO.getInstance().GetExcuteSqlStr(sqlStr);
                sqlStr = "UPDATE t_Card SET [Password]='" + EscapeSql(this.txtNewPwd.Text) + "' WHERE Card_no='" + EscapeSql(this.txtCardNo.Text) + "' and symbol='" + GlobalControl.symbol + "'";
                DBO.getInstance().GetExcuteSqlStr(sqlStr);
                new FrmDialog("提示", "密码修改成功", "1").ShowDialog();
                base.Close();
            }
        }

        private void Clear_Text()
        {
            this.txtCardCode.Text = string.Empty;
            this.txtCardNo.Text = string.Empty;
            this.txtOldPwd.Text = string.Empty;
            this.txtNewPwd.Text = string.Empty;
            this.txtPwdConfirm.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmModifyMemberPwd_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }

        private void FrmModifyMemberPwd_Load(object sender, EventArgs e)
        {
            // Reads showCard/canWrite from Main.ini in the startup folder. "0" locks the
            // card-number box so the number can only come from a swipe lookup; any other value
            // unlocks it.
            string path = Application.StartupPath + @"\Main.ini";
            string str2 = ClsOperateIni.IniReadValue("showCard", "canWrite", path);
            if (str2 == "0")
            {
                this.txtCardNo.ReadOnly = true;
                this.txtCardNo.TabStop = false;
                this.txtCardNo.Enabled = false;
                this.txtSite.BackColor = SystemColors.Control;
            }
            else
            {
                this.txtCardNo.ReadOnly = false;
                this.txtCardNo.TabStop = true;
                this.txtCardNo.Enabled = true;
                this.txtSite.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Creates the form on first use or after a close, otherwise returns the open one.
        /// </summary>
        public static FrmModifyMemberPwd getInstance()
        {
            if (_this == null)
            {
                _this = new FrmModifyMemberPwd();
            }
            return _this;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(BelbeTix.Forms.FrmModifyMemberPwd));
            this.buttonX15 = new ButtonX();
            this.groupBox1 = new GroupBox();
            this.txtCardNo = new TextBox();
            this.label6 = new Label();
            this.txtSite = new TextBox();
            this.label5 = new Label();
            this.txtCardCode = new TextBox();
            this.label4 = new Label();
            this.txtPwdConfirm = new TextBox();
            this.txtNewPwd = new TextBox();
            this.txtOldPwd = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.buttonX16 = new ButtonX();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.buttonX15.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX15.ColorTable = eButtonColor.BlueOrb;
            this.buttonX15.DialogResult = DialogResult.Cancel;
            this.buttonX15.Image = (Image) manager.GetObject("buttonX15.Image");
            this.buttonX15.Location = new Point(0x114, 0xae);
            this.buttonX15.Name = "buttonX15";
            this.buttonX15.Size = new Size(0x4c, 0x17);
            this.buttonX15.TabIndex = 0x11;
            this.buttonX15.Text = "取  消";
            this.buttonX15.Click += new EventHandler(this.buttonX15_Click);
            this.groupBox1.BackColor = Color.FromArgb(0xc2, 0xd9, 0xf7);
            this.groupBox1.Controls.Add(this.txtCardNo);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtSite);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtCardCode);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtPwdConfirm);
            this.groupBox1.Controls.Add(this.txtNewPwd);
            this.groupBox1.Controls.Add(this.txtOldPwd);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new Point(1, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x16f, 0xa3);
            this.groupBox1.TabIndex = 0x12;
            this.groupBox1.TabStop = false;
            this.txtCardNo.Location = new Point(0xa9, 0x2a);
            this.txtCardNo.MaxLength = 40;
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.ShortcutsEnabled = false;
            this.txtCardNo.Size = new Size(0xb8, 0x15);
            this.txtCardNo.TabIndex = 0xb;
            this.txtCardNo.TextChanged += new EventHandler(this.txtCardNo_TextChanged);
            this.txtCardNo.KeyPress += new KeyPressEventHandler(this.txtCardNo_KeyPress);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x5d, 0x2d);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x41, 12);
            this.label6.TabIndex = 0x12;
            this.label6.Text = "会员卡号：";
            this.txtSite.Enabled = false;
            this.txtSite.Location = new Point(0x4a, 0x4b);
            this.txtSite.MaxLength = 40;
            this.txtSite.Name = "txtSite";
            this.txtSite.ReadOnly = true;
            this.txtSite.ShortcutsEnabled = false;
            this.txtSite.Size = new Size(10, 0x15);
            this.txtSite.TabIndex = 12;
            this.txtSite.Visible = false;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(-2, 0x4f);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x41, 12);
            this.label5.TabIndex = 0x11;
            this.label5.Text = "办卡网点：";
            this.label5.Visible = false;
            this.txtCardCode.BackColor = Color.Yellow;
            this.txtCardCode.Location = new Point(0xa9, 14);
            this.txtCardCode.MaxLength = 40;
            this.txtCardCode.Name = "txtCardCode";
            this.txtCardCode.PasswordChar = '*';
            this.txtCardCode.ShortcutsEnabled = false;
            this.txtCardCode.Size = new Size(0xb8, 0x15);
            this.txtCardCode.TabIndex = 10;
            this.txtCardCode.KeyDown += new KeyEventHandler(this.txtCardNo_KeyDown);
            this.txtCardCode.KeyPress += new KeyPressEventHandler(this.txtCardCode_KeyPress);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x5d, 0x11);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x41, 12);
            this.label4.TabIndex = 0x10;
            this.label4.Text = "刷卡\u3000\u3000：";
            this.txtPwdConfirm.Location = new Point(0xa9, 0x80);
            this.txtPwdConfirm.MaxLength = 40;
            this.txtPwdConfirm.Name = "txtPwdConfirm";
            this.txtPwdConfirm.PasswordChar = '*';
            this.txtPwdConfirm.ShortcutsEnabled = false;
            this.txtPwdConfirm.Size = new Size(0xb8, 0x15);
            this.txtPwdConfirm.TabIndex = 15;
            this.txtNewPwd.Location = new Point(0xa9, 100);
            this.txtNewPwd.MaxLength = 40;
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.ShortcutsEnabled = false;
            this.txtNewPwd.Size = new Size(0xb8, 0x15);
            this.txtNewPwd.TabIndex = 14;
            this.txtOldPwd.Location = new Point(0xa9, 0x47);
            this.txtOldPwd.MaxLength = 40;
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.PasswordChar = '*';
            this.txtOldPwd.ShortcutsEnabled = false;
            this.txtOldPwd.Size = new Size(0xb8, 0x15);
            this.txtOldPwd.TabIndex = 13;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x5d, 0x85);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x41, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "密码确认：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x5d, 0x68);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x41, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "新密码  ：";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x5d, 0x4a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x41, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "旧密码  ：";
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = Resources.锁;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox1.Location = new Point(13, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x23, 0x24);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.buttonX16.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX16.ColorTable = eButtonColor.BlueOrb;
            this.buttonX16.Image = (Image) manager.GetObject("buttonX16.Image");
            this.buttonX16.Location = new Point(0xc3, 0xae);
            this.buttonX16.Name = "buttonX16";
            this.buttonX16.Size = new Size(0x4c, 0x17);
            this.buttonX16.TabIndex = 0x10;
            this.buttonX16.Text = "确  认";
            this.buttonX16.Click += new EventHandler(this.buttonX16_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xc2, 0xd9, 0xf7);
            base.CancelButton = this.buttonX15;
            base.ClientSize = new Size(0x172, 0xcd);
            base.Controls.Add(this.buttonX15);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.buttonX16);
            base.Name = "FrmModifyMemberPwd";
            this.Text = "修改会员密码";
            base.Load += new EventHandler(this.FrmModifyMemberPwd_Load);
            base.Shown += new EventHandler(this.FrmModifyMemberPwd_Shown);
            base.FormClosing += new FormClosingEventHandler(this.FrmModifyMemberPwd_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each typed character is passed through ClsRegular.SBCToDBC before it reaches the box.
        /// </summary>
        private void txtCardCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        /// <summary>
        /// Wired to the swipe box's KeyDown. On Enter it looks up the code in mode "1". Setting
        /// txtCardNo here also fires txtCardNo_TextChanged, which looks the number up again in mode
        /// "2".
        /// </summary>
        private void txtCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                DataTable table = GlobalControl.getInstance().getMemberInfoByCardNo(this.txtCardCode.Text, "1").Tables["myTable"];
                if (table.Rows.Count > 0)
                {
                    this.m_CardState = table.Rows[0]["state"].ToString();
                    this.txtCardNo.Text = table.Rows[0]["card_no"].ToString();
                    this.txtSite.Text = table.Rows[0]["site_name"].ToString();
                    // The swiped code is cleared after a hit, and focus moves on to the old
                    // password.
                    this.txtCardCode.Text = "";
                    this.txtOldPwd.Focus();
                }
                else
                {
                    new FrmDialog("警告", "不存在该会员卡", "1").ShowDialog();
                    this.txtCardCode.Text = "";
                    this.txtCardNo.Text = "";
                    this.txtSite.Text = "";
                    this.txtCardCode.Focus();
                }
            }
        }

        private void txtCardNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        private void txtCardNo_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke with mode "2". On a miss, m_CardState keeps the state of the
            // previous card.
            DataTable table = GlobalControl.getInstance().getMemberInfoByCardNo(this.txtCardNo.Text, "2").Tables["myTable"];
            if (table.Rows.Count > 0)
            {
                this.m_CardState = table.Rows[0]["state"].ToString();
                this.txtSite.Text = table.Rows[0]["site_name"].ToString();
            }
            else if (this.txtCardNo.Text == "")
            {
                this.txtSite.Text = "";
            }
            else
            {
                // A non-empty number with no match shows this text in txtSite instead of a site
                // name.
                this.txtSite.Text = "无效卡！";
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 and 260 are the Win32 WM_KEYDOWN and WM_SYSKEYDOWN messages.
            int num = 0x100;
            int num2 = 260;
            if ((msg.Msg == num) || (msg.Msg == num2))
            {
                switch (keyData)
                {
                    // Returning true swallows Space, so it never reaches any control.
                    case Keys.Space:
                        return true;

                    case Keys.Return:
                        // Enter in the swipe box is left to txtCardNo_KeyDown, and Enter on Cancel
                        // still cancels. Anywhere else Enter moves focus to the confirm button,
                        // and returning false lets the key carry on.
                        if (!(this.txtCardCode.Focused || this.buttonX15.Focused))
                        {
                            this.buttonX16.Focus();
                        }
                        break;
                }
            }
            return false;
        }

        private void FrmModifyMemberPwd_Shown(object sender, EventArgs e)
        {
            // Starts the operator in the swipe box.
            this.txtCardCode.Focus();
        }

        /// <summary>
        /// Turns null into an empty string and doubles single quotes so text stays inside its SQL
        /// literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return value.Replace("'", "''");
        }
    }
}
