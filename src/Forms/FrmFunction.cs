/*
 * Lets the user switch four assistant features on or off, using "1"/"0" flags stored under the
 * [function] section of AppConfig.ini. On load the form reads the flags into its check boxes.
 * Confirm writes every box back, asks the main window to apply the settings, and closes. Only one
 * form exists at a time through getInstance, and closing the form clears that instance.
 */
using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 功能设置: shows or hides the main window's assistant tabs, kept in AppConfig.ini [function].
    /// </summary>
    public partial class FrmFunction : FrmBase
    {
        static FrmFunction _this = null;
        /// <summary>
        /// Load and confirm both use this path, which is resolved from the executable's folder.
        /// </summary>
        string configPath = Application.StartupPath + "//AppConfig.ini";

        public FrmFunction()
        {
            InitializeComponent();
        }

        public static FrmFunction getInstance()
        {
            if (_this == null)
                _this = new FrmFunction();
            return _this;
        }

        private void FrmFunction_Load(object sender, EventArgs e)
        {
            // Any value other than "1", including a missing key, leaves the box unchecked.
            chkSPNX.Checked = ClsOperateIni.IniReadValue("function", "SPNX", configPath) == "1";
            chkSPWM.Checked = ClsOperateIni.IniReadValue("function", "SPWM", configPath) == "1";
            chkQCCZ.Checked = ClsOperateIni.IniReadValue("function", "QCCZ", configPath) == "1";
            chkJLPD.Checked = ClsOperateIni.IniReadValue("function", "JLPD", configPath) == "1";
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            ClsOperateIni.IniWriteValue("function", "SPNX", chkSPNX.Checked ? "1" : "0", configPath);
            ClsOperateIni.IniWriteValue("function", "SPWM", chkSPWM.Checked ? "1" : "0", configPath);
            ClsOperateIni.IniWriteValue("function", "QCCZ", chkQCCZ.Checked ? "1" : "0", configPath);
            ClsOperateIni.IniWriteValue("function", "JLPD", chkJLPD.Checked ? "1" : "0", configPath);
            // This runs only after all four keys have been written.
            FrmMain.getInstance().functionShowSetting();
            this.Close();
        }

        private void FrmFunction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the instance makes the next getInstance build a new form, because a closed
            // form cannot be shown again.
            _this = null;
        }
    }
}
