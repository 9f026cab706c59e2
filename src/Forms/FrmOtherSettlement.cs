/*
 * Callers choose the mode: addFunc clears orgName and opens the dialog, while modifyFunc first
 * loads the named row into the controls. OK checks the name, then adds or updates through
 * GlobalControl depending on whether orgName is empty, and after a successful save it refreshes
 * the settings grid and closes. getInstance hands out one instance, dropped on closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 其它结算方式: add or modify one t_balance_other row. Opened from the settings window, which
    /// rebinds its grid after a save.
    /// </summary>
    public partial class FrmOtherSettlement : FrmBase
    {
        private static FrmOtherSettlement _this = null;
        /// <summary>
        /// Name of the row being modified; empty while adding.
        /// </summary>
        private string orgName = "";

        public FrmOtherSettlement()
        {
            InitializeComponent();
        }

        public static FrmOtherSettlement getInstance()
        {
            if (_this == null)
                _this = new FrmOtherSettlement();
            return _this;
        }

        public void addFunc()
        {
            orgName = "";
            this.Text = "其它结算【增加】";
            ShowDialog();
        }

        public void modifyFunc(string name)
        {
            orgName = name;
            this.Text = "其它结算【修改】";
            DataTable dt = GlobalControl.getInstance().viewBalanceOtherByRebateName(name).Tables["myTable"];
            // Reads the first row of the lookup; the flag is stored as the text "1" for checked,
            // and any other value leaves the box unchecked.
            txtName.Text = dt.Rows[0]["Descrip"].ToString();
            cboxModifyCash.Checked = dt.Rows[0]["Allow_modify_cash"].ToString() == "1";
            ShowDialog();
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                new FrmDialog("警告", "名称不能为空", "1").ShowDialog();
                return;
            }
            string allow = cboxModifyCash.Checked ? "1" : "0";
            // A false result from either call is reported as a duplicate name and leaves the
            // dialog open for another try.
            bool ok = orgName == ""
                ? GlobalControl.getInstance().addBalanceOther(txtName.Text.Trim(), allow)
                : GlobalControl.getInstance().updateBalanceOther(orgName, txtName.Text.Trim(), allow);
            if (!ok)
            {
                new FrmDialog("警告", "该名称已经存在", "1").ShowDialog();
                return;
            }
            // Runs only after a successful add or update.
            FrmMainSetting.getInstance().bindToOtherSettlement();
            this.Close();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmOtherSettlement_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
