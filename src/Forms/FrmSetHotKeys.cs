using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 快捷键设置: edits hotkey.ini, sections "101" to "123", key "keys", in the form
    /// FrmMain.registHotKey reads ("None", "Key", "Mod+Key" or "Mod1,Mod2+Key").
    /// FrmMain registers the keys again when it is activated.
    /// </summary>
    public partial class FrmSetHotKeys : FrmBase
    {
        static FrmSetHotKeys _this = null;
        string configPath = Application.StartupPath + "\\hotkey.ini";
        // The jobs of ids 101 to 123, as FrmMain.WndProc handles them.
        string[] functions = { "锁定系统", "开台/结账", "押金提醒", "会员发卡", "退出系统", "转台", "出示会员卡",
                               "会员充值", "会员密码", "积分兑换", "新增会员", "会员卡挂失", "轮台统计", "组合开台",
                               "最近结账1", "最近结账2", "最近结账3", "最近结账4", "显示方式", "提醒设置", "打印设置",
                               "列设置", "会员发卡" };

        public FrmSetHotKeys()
        {
            InitializeComponent();
        }

        public static FrmSetHotKeys getInstance()
        {
            if (_this == null)
                _this = new FrmSetHotKeys();
            return _this;
        }

        private void FrmSetHotKeys_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < functions.Length; i++)
            {
                string keys = ClsOperateIni.IniReadValue((101 + i).ToString(), "keys", configPath);
                dgHotKeys.Rows.Add((101 + i).ToString(), functions[i], keys == "" ? "None" : keys);
            }
        }

        /// <summary>
        /// The key pressed on a row becomes its hotkey; Delete or Back clears it.
        /// Only two modifiers are kept, as registHotKey reads no more.
        /// </summary>
        private void dgHotKeys_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgHotKeys.CurrentRow == null || e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Menu)
                return;
            string mods = "";
            if (e.Control) mods = "Control";
            if (e.Shift) mods += (mods == "" ? "" : ",") + "Shift";
            if (e.Alt && mods.IndexOf(',') < 0) mods += (mods == "" ? "" : ",") + "Alt";
            string text = (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && mods == "" ? "None"
                        : (mods == "" ? "" : mods + "+") + e.KeyCode.ToString();
            dgHotKeys.CurrentRow.Cells["colKeys"].Value = text;
            e.Handled = true;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgHotKeys.Rows)
                ClsOperateIni.IniWriteValue(row.Cells["colId"].Value.ToString(), "keys", row.Cells["colKeys"].Value.ToString(), configPath);
            this.Close();
        }

        private void FrmSetHotKeys_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
