/*
 * Signs a cashier or the manager in to one site and sets the session values the rest of the
 * program reads. Load fills cmbSite with one "symbol name" item per site, in the same order as the
 * symbols array. Choosing a site sets GlobalControl.symbol and reloads cmbName from getEmpList.
 * btnLogin_Click passes the chosen symbol, name and password to the static logIn, which returns ""
 * on success or the message to show.
 */
using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// The login shown at the start: the site, then a cashier of t_Emp or the manager ("经理").
    /// </summary>
    public partial class FrmLogin : FrmBase
    {
        static FrmLogin _this = null;
        /// <summary>The symbols of the sites, in the order of cmbSite's items.</summary>
        string[] symbols;

        public FrmLogin()
        {
            InitializeComponent();
        }

        public static FrmLogin getInstance()
        {
            if (_this == null)
                _this = new FrmLogin();
            return _this;
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // Each symbol adds exactly one item, so an index into cmbSite is also an index into
            // symbols.
            symbols = GlobalControl.getInstance().GetSymbols();
            foreach (string sym in symbols)
                cmbSite.Items.Add(sym + " " + DBO.getInstance().GetExcuteScalar("select site_name from t_site where id=?", sym));
            // Setting the index raises SelectedIndexChanged, which fills cmbName. With no sites,
            // nothing is selected and btnLogin_Click returns early.
            if (cmbSite.Items.Count > 0)
                cmbSite.SelectedIndex = 0;
        }

        private void cmbSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalControl.symbol = symbols[cmbSite.SelectedIndex];
            cmbName.Items.Clear();
            foreach (System.Data.DataRow row in GlobalControl.getInstance().getEmpList().Tables[0].Rows)
                cmbName.Items.Add(row["emp_name"].ToString());
        }

        /// <summary>
        /// Checks the name and password for the site and, when they pass, sets the session values
        /// the program reads. Returns "" on success, else the message to show.
        /// </summary>
        public static string logIn(string sym, string name, string pwd)
        {
            // A blank or space-only name is rejected before GlobalControl.symbol is touched.
            if (name.Trim() == "")
                return "请输入用户名";
            // The symbol stays set even when the checks below fail.
            GlobalControl.symbol = sym;
            if (name == "经理")
            {
                // The manager's password is compared as text with that site's manager_pwd setting.
                if (pwd != DBO.getInstance().GetExcuteScalar("select param_value from t_param_setting where param_name='manager_pwd' and symbol=?", sym))
                    return "您输入的密码不正确,请重新输入";
            }
            else if (!GlobalControl.getInstance().login(name, pwd))
                return "用户名或密码不正确,请重新输入";

            // These values are written only after a check has passed.
            GlobalControl.UserName = name;
            GlobalControl.Password = pwd;
            GlobalControl.logTime = DateTime.Now;
            GlobalControl.site = DBO.getInstance().GetExcuteScalar("select site_name from t_site where id=?", sym);
            // The manager returns here and skips Emp_id, check_time and the handover row.
            if (name == "经理")
            {
                GlobalControl.getInstance().writeEventLog("经理登录系统");
                return "";
            }
            GlobalControl.Emp_id = GlobalControl.getInstance().getEmpIDByName(name);
            DBO.getInstance().GetExcuteSqlStr("update t_emp set check_time=? where emp_name=? and symbol=?", GlobalControl.logTime, name, sym);
            // The shift stays open until the handover (FrmShift) ends it.
            if (DBO.getInstance().GetExcuteScalar("select count(*) from t_Handover where Emp_id=? and end_time is null and symbol=?", GlobalControl.Emp_id, sym) == "0")
                DBO.getInstance().GetExcuteSqlStr("insert into t_Handover (Emp_id, Start_time, symbol) values (?,?,?)", GlobalControl.Emp_id, GlobalControl.logTime, sym);
            GlobalControl.getInstance().writeEventLog("收银员【" + name + "】登录系统");
            return "";
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (cmbSite.SelectedIndex < 0)
                return;
            string msg = logIn(symbols[cmbSite.SelectedIndex], cmbName.Text, txtPwd.Text);
            if (msg != "")
            {
                new FrmDialog("提示", msg, "1").ShowDialog();
                // After a failure the password is cleared and focused, while the site and name are
                // kept.
                txtPwd.Text = "";
                txtPwd.Focus();
                return;
            }
            // When the form is shown with ShowDialog, setting OK closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
