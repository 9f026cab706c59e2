/*
 * Adds or edits one temporary rebate template in a modal window. addFunc and modifyFunc set
 * orgName and fill the fields before ShowDialog, and orgName then decides whether saving adds a
 * row or updates the row with that name. Saving checks that the name is not blank and the rate
 * parses as a number, stores each of the four fare flags as "1" or "0", refreshes the settings
 * grid and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 临时打折模版: add or modify one t_rebate_temp row. Opened from the settings window, which
    /// rebinds its grid after a save.
    /// </summary>
    public partial class FrmTempRebate : FrmBase
    {
        /// <summary>
        /// The instance handed out by getInstance; FormClosing clears it so the next call builds a
        /// new form.
        /// </summary>
        private static FrmTempRebate _this = null;
        /// <summary>
        /// Name of the row being modified; empty while adding.
        /// </summary>
        private string orgName = "";

        public FrmTempRebate()
        {
            InitializeComponent();
        }

        public static FrmTempRebate getInstance()
        {
            if (_this == null)
                _this = new FrmTempRebate();
            return _this;
        }

        public void addFunc()
        {
            // An empty orgName is what makes the save button take the add path.
            orgName = "";
            this.Text = "临时打折【增加】";
            ShowDialog();
        }

        public void modifyFunc(string name)
        {
            orgName = name;
            this.Text = "临时打折【修改】";
            // Rows[0] expects the lookup to return at least one row; an empty table throws here.
            DataTable dt = GlobalControl.getInstance().viewRebateTempByRebateName(name);
            txtName.Text = dt.Rows[0]["Descrip"].ToString();
            txtRate.Text = dt.Rows[0]["Rate"].ToString();
            // A flag counts as set only when its text is exactly "1"; any other value leaves the
            // box unchecked.
            cboxDeskFare.Checked = dt.Rows[0]["rebate_desk_fare"].ToString() == "1";
            cboxGoodFare.Checked = dt.Rows[0]["rebate_good_fare"].ToString() == "1";
            cboxHireFare.Checked = dt.Rows[0]["rebate_hire_fare"].ToString() == "1";
            cboxWaiterFare.Checked = dt.Rows[0]["rebate_waiter_fare"].ToString() == "1";
            ShowDialog();
        }

        /// <summary>
        /// The rate is the factor the checkout multiplies the chosen fares by (0.8 = 8折), so it
        /// must parse as a number.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            double rate;
            if (txtName.Text.Trim() == "")
            {
                new FrmDialog("警告", "名称不能为空", "1").ShowDialog();
                return;
            }
            // The parsed value only validates; the raw txtRate.Text is what gets stored.
            if (!double.TryParse(txtRate.Text, out rate))
            {
                new FrmDialog("警告", "请输入正确的折扣率", "1").ShowDialog();
                return;
            }
            string desk = cboxDeskFare.Checked ? "1" : "0";
            string good = cboxGoodFare.Checked ? "1" : "0";
            string hire = cboxHireFare.Checked ? "1" : "0";
            string waiter = cboxWaiterFare.Checked ? "1" : "0";
            // The update receives the old name to locate the row, so the name itself can be
            // changed.
            bool ok = orgName == ""
                ? GlobalControl.getInstance().addRebateTemp(txtName.Text.Trim(), txtRate.Text, desk, good, hire, waiter)
                : GlobalControl.getInstance().updateRebateTemp(orgName, txtName.Text.Trim(), txtRate.Text, desk, good, hire, waiter);
            // Any false result from add or update is reported as a duplicate name.
            if (!ok)
            {
                new FrmDialog("警告", "该名称已经存在", "1").ShowDialog();
                return;
            }
            FrmMainSetting.getInstance().bindToTempRebateRecord();
            this.Close();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key first goes through ClsRegular.SBCToDBC, and the filter checks its result;
            // digits, backspace (char 8) and '.' pass.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void FrmTempRebate_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
