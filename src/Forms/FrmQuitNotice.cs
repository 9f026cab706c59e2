using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 退出系统: the only way out of the main window. Exiting runs the exit backup, logs the
    /// logout and ends the process as FrmLock does; Cancel goes back to the main window.
    /// </summary>
    public partial class FrmQuitNotice : FrmBase
    {
        private static FrmQuitNotice _this = null;

        public FrmQuitNotice()
        {
            InitializeComponent();
        }

        public static FrmQuitNotice getInstance()
        {
            if (_this == null)
                _this = new FrmQuitNotice();
            return _this;
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            FrmMain.getInstance().QuitBackUpData();
            if (GlobalControl.UserName != "经理")
            {
                DBO.getInstance().GetExcuteSqlStr("update t_emp set check_time=null where symbol=? and emp_name=?",
                    GlobalControl.symbol, GlobalControl.UserName);
                GlobalControl.getInstance().writeEventLog("收银员【" + GlobalControl.UserName + "】退出系统");
            }
            else
            {
                GlobalControl.getInstance().writeEventLog("经理退出系统");
            }
            Environment.Exit(0);
        }

        private void FrmQuitNotice_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
