using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 列设置: ticks which of the desk list's 17 columns are shown, kept in AppConfig.ini [column].
    /// </summary>
    public partial class FrmColumnSetting : FrmBase
    {
        // The same keys, in the same order, as FrmMain.ColumnSetting reads them.
        string[] columnKeys = { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight",
                                "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen" };
        string[] columnNames = { "桌台号", "桌台类型", "状态", "开台时间", "已玩时长/局数", "提醒/押金", "桌台费", "商品费", "出租费",
                                 "陪打费", "并单费", "总费用", "会员卡号", "会员姓名", "会员级别", "会员类型", "卡内余额" };
        string configPath = Application.StartupPath + "//AppConfig.ini";

        public FrmColumnSetting()
        {
            InitializeComponent();
            for (int i = 0; i < columnKeys.Length; i++)
                clbColumns.Items.Add(columnNames[i], ClsOperateIni.IniReadValue("column", columnKeys[i], configPath) == "1");
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < columnKeys.Length; i++)
                ClsOperateIni.IniWriteValue("column", columnKeys[i], clbColumns.GetItemChecked(i) ? "1" : "0", configPath);
            FrmMain.getInstance().ColumnSetting();
            this.Close();
        }
    }
}
