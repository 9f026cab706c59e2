/*
 * Lets the user add or edit a member card level: four fee discount rates, which fees are deducted
 * from the card, and an upgrade threshold by spend amount or by hours. A shared instance comes
 * from getInstance, and addMember or modifyMember sets the mode and shows it modally. modifyMember
 * first loads the stored row into the controls and sets card_level, which btnOk_Click later uses
 * to choose insert or update. Load fills the level combo for the current symbol, and closing
 * clears card_level and the shared instance. The checkbox handlers keep the upgrade option off
 * unless at least one in-card deduction is ticked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms {
    public partial class FrmAddMemberLevel :FrmBase {
        public FrmAddMemberLevel() {
            InitializeComponent();
        }
        #region 变量与属性

        /// <summary>
        /// Cached form instance; FormClosing and the cancel button set it back to null, so the next
        /// getInstance call builds a fresh form.
        /// </summary>
        private static FrmAddMemberLevel _this = null;
        public static FrmAddMemberLevel getInstance() {
            if (_this == null)
                _this = new FrmAddMemberLevel();
            return _this;
        }

        /// <summary>
        /// An empty card_level means add mode; modifyMember fills it, btnOk_Click tests it to pick
        /// addCardLevle or updateCardLevel, and FormClosing resets it. card_type holds the loaded
        /// name until Load copies it into the combo.
        /// </summary>
        private string card_level = "";
        private string card_type = "";
        #endregion

        #region 方法

        public void addMember() {
            Text = "会员级别【增加】";
            // An editable DropDown lets a new level name be typed; card_level is left untouched,
            // so a fresh instance saves through the insert path.
            txtCardType.DropDownStyle = ComboBoxStyle.DropDown;
            txtCardType.Enabled = true;
            ShowDialog();
        }

        /// <summary>
        /// 修改会员级别
        /// </summary>
        /// <param name="_cardLevel">级别</param>
        public void modifyMember(string _cardLevel) {
            txtCardType.DropDownStyle = ComboBoxStyle.DropDown;
            card_level = _cardLevel;
            Text = "会员级别【修改】";
            // Reads row 0 of table "myTable", so the level must have at least one stored row.
            // Flags stored as "1" map to checked.
            DataSet ds = GlobalControl.getInstance().getSingleCardTypeRecord(card_level);
            card_type = ds.Tables["myTable"].Rows[0]["Name"].ToString();
            cbDeskFare.Checked = ds.Tables["myTable"].Rows[0]["Rebate_desk_fare"].ToString() == "1" ? true : false;
            cbGoodFare.Checked = ds.Tables["myTable"].Rows[0]["Rebate_good_fare"].ToString() == "1" ? true : false;
            cbWaiterFare.Checked = ds.Tables["myTable"].Rows[0]["Rebate_waiter_fare"].ToString() == "1" ? true : false;
            cbHireFare.Checked = ds.Tables["myTable"].Rows[0]["Rebate_hire_fare"].ToString() == "1" ? true : false;
            // The four fee boxes are set before cboxUpgrade so its handler's IsDecuctCard check
            // sees the loaded values. The upgrade texts are set afterwards, so the handler's reset
            // to "0.00" does not overwrite them.
            cboxUpgrade.Checked = ds.Tables["myTable"].Rows[0]["canUpgrade"].ToString() == "1" ? true : false;
            txtCardType.Enabled = false;
            txtDeskRebate.Text = ds.Tables["myTable"].Rows[0]["Desk_rebate"].ToString();
            txtGoodRebate.Text = ds.Tables["myTable"].Rows[0]["Good_rebate"].ToString();
            txtWaiterRebate.Text = ds.Tables["myTable"].Rows[0]["Waiter_rebate"].ToString();
            txtHireRebate.Text = ds.Tables["myTable"].Rows[0]["Hire_rebate"].ToString();
            txtUpgradTime.Text = ds.Tables["myTable"].Rows[0]["Upgrade_time"].ToString();
            txtUpgradeMoney.Text = ds.Tables["myTable"].Rows[0]["Upgrade_money"].ToString();
            ShowDialog();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string sqlText(string value) {
            // Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        #endregion

        #region 事件
        private void FrmAddMemberLevel_FormClosing(object sender, FormClosingEventArgs e) {
            card_level = "";
            _this = null;
        }

        /// <summary>
        /// Converts the key with SBCToDBC first, then lets through only digits, backspace (8) and
        /// '.'; any other key is marked handled and dropped.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e) {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if(!Char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.') {
                e.Handled = true;
            }
        }
        //取消
        private void btnCancle_Click(object sender, EventArgs e) {
            Close();
            _this = null;

        }

        /// <summary>
        /// Checks run in order and stop at the first failure: manager login, non-empty name, each
        /// rate in 0..1, numeric upgrade values, only one method in use, and no other level using
        /// the other method. A prompt follows if another level has identical upgrade values, then
        /// the level is saved and dependent forms refresh.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            if(GlobalControl.getInstance().isManagerLog()) {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            if(txtCardType.Text == "") {
                new FrmDialog("警告", "请自定义一个会员级别", "1").ShowDialog();
                txtCardType.Focus();
                return;
            }
            if(isNotRegularRebateRate(txtDeskRebate.Text)) {
                new FrmDialog("警告", "打折率只能是介于0~1之间的小数", "1").ShowDialog();
                txtDeskRebate.Focus();
                return;
            }
            if(isNotRegularRebateRate(txtGoodRebate.Text)) {
                new FrmDialog("警告", "打折率只能是介于0~1之间的小数", "1").ShowDialog();
                txtGoodRebate.Focus();
                return;
            }
            if(isNotRegularRebateRate(txtHireRebate.Text)) {
                new FrmDialog("警告", "打折率只能是介于0~1之间的小数", "1").ShowDialog();
                txtHireRebate.Focus();
                return;
            }
            if(isNotRegularRebateRate(txtWaiterRebate.Text)) {
                new FrmDialog("警告", "打折率只能是介于0~1之间的小数", "1").ShowDialog();
                txtWaiterRebate.Focus();
                return;
            }
            //检查升级方式是否只使用一种升级方式
            double upgradeMoney = 0, upgradeTime = 0;
            // Empty text skips parsing and leaves the value at 0. Example: money "100.00" and time
            // "0.00" give 100 and 0 and pass; "5" in both fields gives two positive values and is
            // rejected below.
            if((txtUpgradeMoney.Text != "" && !double.TryParse(txtUpgradeMoney.Text, out upgradeMoney))
                || (txtUpgradTime.Text != "" && !double.TryParse(txtUpgradTime.Text, out upgradeTime))) {
                ClsMsg.msgBox("警告", "升级金额或升级时间只能是数字", this);
                return;
            }
            if(upgradeMoney > 0 && upgradeTime > 0) {
                ClsMsg.msgBox("警告", "只能使用一种升级方式", this);
                return;
            }
            //检查其他等级中有没有相同升级方式 开始
            string sql = "";
            // This is a text comparison with "0.00". When this level uses hours, any other
            // non-blank level with a non-"0.00" upgrade_money blocks the save; the next block
            // mirrors this for money.
            if(txtUpgradTime.Text != "0.00") {
                sql = "select * from t_card_level where upgrade_money<>'0.00' and name <>'" + sqlText(txtCardType.Text) + "' and name<>''";
                if(DBO.getInstance().GetExcuteRead(sql)) {
                    ClsMsg.msgBox("警告", "您已经在其它会员级别中设置了另一种升级方式", this);
                    return;
                }
            }
            if(txtUpgradeMoney.Text != "0.00") {
                sql = "select * from t_card_level where upgrade_time<>'0.00' and name <>'' and name <>'" + sqlText(txtCardType.Text) + "'";
                if(DBO.getInstance().GetExcuteRead(sql)) {
                    ClsMsg.msgBox("警告", "您已经在其它会员级别中设置了另一种升级方式", this);
                    return;
                }
            }
            //结束

            sql = "select * from t_card_level where name <> '" + sqlText(txtCardType.Text) + "' and Upgrade_money='" + sqlText(txtUpgradeMoney.Text) + "' and Upgrade_time='" + sqlText(txtUpgradTime.Text) + "'";
            if(DBO.getInstance().GetExcuteRead(sql)) {
                if(ClsMsg.confirm("提示", "已经有其它会员级别设置了相同的升级方式，是否继续", this) != DialogResult.OK) return;
            }


            #region 开始保存会员信息

            string desk_fare, good_fare, waiter_fare, hire_fare, upgrade;
            desk_fare = (cbDeskFare.Checked) ? "1" : "0";
            good_fare = (cbGoodFare.Checked) ? "1" : "0";
            waiter_fare = (cbWaiterFare.Checked) ? "1" : "0";
            hire_fare = (cbHireFare.Checked) ? "1" : "0";
            upgrade = (cboxUpgrade.Checked) ? "1" : "0";

            // The order is positional and goes unchanged to addCardLevle or updateCardLevel: name,
            // desk/good/waiter/hire rates, upgrade money, desk/good/waiter/hire flags, upgrade
            // time, upgrade flag. Empty upgrade fields become "0".
            string[] strArr = new string[] {
                txtCardType.Text,
                txtDeskRebate.Text,
                txtGoodRebate.Text,
                txtWaiterRebate.Text,
                txtHireRebate.Text,
                txtUpgradeMoney.Text== ""? "0":txtUpgradeMoney.Text,
                desk_fare,
                good_fare,
                waiter_fare,
                hire_fare,
                txtUpgradTime.Text== ""? "0":txtUpgradTime.Text,
                upgrade
            };
            if(card_level == "") {
                // A false result from the insert is reported to the user as an existing level
                // name.
                if(!GlobalControl.getInstance().addCardLevle(strArr)) {
                    new FrmDialog("警告", "该会员级别已经存在", "1").ShowDialog();
                    txtCardType.Focus();
                    return;
                }
            } else {
                GlobalControl.getInstance().updateCardLevel(strArr);
            }

            #endregion
            // Rebinds the level list form, then calls initData on the balance form of each entry
            // in GlobalControl.frmArr, which is cast to ClsCheckoutItem.
            FrmMemberLevel.getInstance().bindData();

            foreach(object item in GlobalControl.frmArr) {
                ((ClsCheckoutItem)item).frmBalance.initData();
            }
            Close();
        }
        /// <summary>
        /// 判断打折率是否符合规范
        /// </summary>
        /// <returns></returns>
        private bool isNotRegularRebateRate(string rate) {
            // Returns true for text that cannot be parsed or lies outside 0..1: "1" and "0" pass,
            // "1.01" and "abc" fail. float.Parse uses the current culture.
            try {
                float f = float.Parse(rate);
                if(f > 1 || f < 0) return true;
                else return false;
            } catch {
                return true;
            }
        }
        private void FrmAddMemberLevel_Load(object sender, EventArgs e) {
            // DisplayMember is written "myTable.Name" because the DataSource is the whole DataSet,
            // not the table. card_type is applied after binding so the bound list's default
            // selection does not replace it.
            string sql = "SELECT Name FROM t_Card_Level WHERE name<>'' and symbol='" + sqlText(GlobalControl.symbol) + "'";
            DataSet ds = DBO.getInstance().GetReturnDataSet(sql);
            txtCardType.DisplayMember = "myTable.Name";
            txtCardType.DataSource = ds;
            txtCardType.Text = card_type;
        }

        /// <summary>
        /// Each Validated handler rewrites its box with getFormateDouble once focus leaves it.
        /// </summary>
        private void txtDeskRebate_Validated(object sender, EventArgs e) {
            txtDeskRebate.Text = ClsRegular.getFormateDouble(txtDeskRebate.Text);
        }

        private void txtGoodRebate_Validated(object sender, EventArgs e) {
            txtGoodRebate.Text = ClsRegular.getFormateDouble(txtGoodRebate.Text);
        }

        private void txtHireRebate_Validated(object sender, EventArgs e) {
            txtHireRebate.Text = ClsRegular.getFormateDouble(txtHireRebate.Text);
        }

        private void txtWaiterRebate_Validated(object sender, EventArgs e) {
            txtWaiterRebate.Text = ClsRegular.getFormateDouble(txtWaiterRebate.Text);
        }

        private void txtUpgradeMoney_Validated(object sender, EventArgs e) {
            txtUpgradeMoney.Text = ClsRegular.getFormateDouble(txtUpgradeMoney.Text);
        }
        private void txtUpgradTime_Validated(object sender, EventArgs e) {
            txtUpgradTime.Text = ClsRegular.getFormateDouble(txtUpgradTime.Text);
        }

        private void FrmAddMemberLevel_Shown(object sender, EventArgs e) {
            // Puts the caret in the level name on first display.
            txtCardType.Focus();
        }

        private void txtUpgradeMoney_TextChanged(object sender, EventArgs e) {
        }

        private void txtCardType_KeyPress(object sender, KeyPressEventArgs e) {
            // Converts the key with SBCToDBC but applies no character filter, so any name can be
            // typed.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // 256 and 260 are the Win32 WM_KEYDOWN and WM_SYSKEYDOWN message codes; the
            // non-short-circuit | works as a plain logical or here.
            const int WM_KEYDOWN = 256;
            const int WM_SYSKEYDOWN = 260;
            if(msg.Msg == WM_KEYDOWN | msg.Msg == WM_SYSKEYDOWN) {
                switch(keyData) {
                    // Returning true swallows space, comma, semicolon and quote keys in every
                    // control on the form, the name combo included.
                    case Keys.Space:
                    case Keys.Oemcomma:
                    case Keys.OemSemicolon:
                    case Keys.OemQuotes:
                        return true;

                    case Keys.Enter:

                        // Enter moves focus to OK unless Cancel has focus; returning false lets
                        // the key continue through normal processing.
                        if(!btnCancle.Focused) {
                            btnOk.Focus();
                            return false;
                        }
                        break;

                    case Keys.Escape:
                        Close();
                        break;

                }
            }
            return false;
        }

        private void cboxUpgrade_CheckedChanged(object sender, EventArgs e) {
            // If no fee is deducted from the card, upgrade is forced off, which fires this handler
            // again. In the unchecked state both thresholds reset to "0.00" and become read-only.
            if(!IsDecuctCard()) {
                cboxUpgrade.Checked = false;
            }
            if(!cboxUpgrade.Checked) {
                txtUpgradeMoney.Text = "0.00";
                txtUpgradTime.Text = "0.00";
            }
            txtUpgradeMoney.ReadOnly = !cboxUpgrade.Checked;
            txtUpgradTime.ReadOnly = !cboxUpgrade.Checked;

        }

        /// <summary>
        /// 是不是有卡内扣除方式
        /// </summary>
        /// <returns></returns>
        private bool IsDecuctCard() {
            // True when at least one of the four in-card deduction boxes is ticked.
            if(cbDeskFare.Checked || cbGoodFare.Checked || cbHireFare.Checked || cbWaiterFare.Checked) {
                return true;
            } else
                return false;
        }

        /// <summary>
        /// The four fee handlers turn upgrade off only once the last ticked deduction box is
        /// cleared.
        /// </summary>
        private void cbDeskFare_CheckedChanged(object sender, EventArgs e) {
            if(!IsDecuctCard()) {
                UnenableUpgrade();
            }
        }

        private void cbGoodFare_CheckedChanged(object sender, EventArgs e) {
            if(!IsDecuctCard()) {
                UnenableUpgrade();
            }
        }

        private void cbHireFare_CheckedChanged(object sender, EventArgs e) {
            if(!IsDecuctCard()) {
                UnenableUpgrade();
            }
        }

        private void cbWaiterFare_CheckedChanged(object sender, EventArgs e) {
            if(!IsDecuctCard()) {
                UnenableUpgrade();
            }
        }
        /// <summary>
        /// 不可以设置升级
        /// </summary>
        private void UnenableUpgrade() {
            // Unchecking fires cboxUpgrade_CheckedChanged only if the box was checked; the
            // explicit resets cover the case where it already was unchecked.
            cboxUpgrade.Checked = false;
            txtUpgradeMoney.Text = "0.00";
            txtUpgradTime.Text = "0.00";
        }

        #endregion
    }
}
