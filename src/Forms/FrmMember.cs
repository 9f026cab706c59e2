/*
 * Shows the member-card list in a single shared window and runs the card actions on it: add a
 * range, delete a range, add, modify, delete and export to Excel. On load the level and type lists
 * are filled first, then the grid. Most actions refuse a manager login, ask for a permission
 * through FrmShowPwd.permit, call DBO, GlobalControl or FrmAddMember, and then rebind the grid.
 * Modify and export skip the manager check. The range delete reads the grid's current table, so it
 * sees only the rows that the last bindData loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmMember : FrmBase
    {
        /// <summary>
        /// Holds the one open instance; getInstance fills it and FormClosing clears it.
        /// </summary>
        private static FrmMember _this = null;
        public FrmMember()
        {
            InitializeComponent();
        }

        public static FrmMember getInstance()
        {
            if (_this == null)
                _this = new FrmMember();
            return _this;
        }

        /// <summary>
        /// 绑定会员卡列表
        /// </summary>
        private void bindData()
        {
            // Headers are set by position, and the loop stops at the shorter of the two counts.
            // Columns past the 14 names keep their own names, and names past the last column are
            // ignored.
            dgCard.DataSource = GlobalControl.getInstance().getCardList().Tables["myTable"];
            string[] headers = { "卡编码", "会员卡号", "会员姓名", "余额", "积分", "办卡日期", "有效期至", "生日", "剩余次数", "剩余小时", "状态", "会员级别", "经办人", "卡类型" };
            for (int i = 0; i < headers.Length && i < dgCard.Columns.Count; i++)
                dgCard.Columns[i].HeaderText = headers[i];
        }

        /// <summary>
        /// Returns true after showing a warning, so callers read true as "stop here".
        /// </summary>
        private bool isManager()
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// An empty string means no row is selected. The card number comes from the card_no column
        /// by name, so the list query must return that column.
        /// </summary>
        private string selectedCard()
        {
            if (dgCard.CurrentRow == null)
                return "";
            return dgCard.CurrentRow.Cells["card_no"].Value.ToString();
        }

        /// <summary>
        /// Reads the range boxes; false (after a warning) when one of them is not a number.
        /// </summary>
        private bool readRange(out decimal begin, out decimal end, out int length)
        {
            // C# needs every out value set before returning. begin is always set by the first
            // TryParse, but the || may skip the TryParse calls for end and length, so those two
            // get defaults here.
            end = 0;
            length = 0;
            if (!decimal.TryParse(txtBegin.Text, out begin) || !decimal.TryParse(txtEnd.Text, out end) || !int.TryParse(txtLength.Text, out length))
            {
                new FrmDialog("警告", "起始卡号、结束卡号和卡号长度必须是数字", "1").ShowDialog();
                return false;
            }
            return true;
        }

        private void FrmMember_Load(object sender, EventArgs e)
        {
            cboLevel.DataSource = GlobalControl.getInstance().getCardLevelList().Tables["myTable"];
            cboLevel.DisplayMember = "name";
            // Only card types of the current symbol are listed. ValueMember Card_type is the value
            // later passed to addRangeCard.
            cboType.DataSource = DBO.getInstance().GetReturnDataTable("select Card_type,Descripte from t_Card_Type where symbol=?", GlobalControl.symbol);
            cboType.DisplayMember = "Descripte";
            cboType.ValueMember = "Card_type";
            bindData();
        }

        private void FrmMember_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the field makes the next getInstance build a new form instead of returning
            // the closed one.
            _this = null;
        }

        //批量办卡: numbers already present are skipped by DBO.addRangeCard.
        private void btnAddRange_Click(object sender, EventArgs e)
        {
            decimal begin, end;
            int length;
            // The || stops early, so readRange does not run and shows no warning when a manager is
            // logged in.
            if (isManager() || !readRange(out begin, out end, out length))
                return;
            // SelectedIndex is -1 when the level list is empty or nothing is chosen.
            if (cboLevel.SelectedIndex < 0)
            {
                new FrmDialog("警告", "请选择会员级别", "1").ShowDialog();
                return;
            }
            if (!FrmShowPwd.permit("card_add"))
                return;
            // The level code is found from the displayed level name, which is escaped first.
            string level = GlobalControl.getInstance().getCardLevelByName(DBO.SqlEscape(cboLevel.Text));
            decimal count = DBO.getInstance().addRangeCard(begin, end, level, cboType.SelectedValue.ToString(), GlobalControl.Emp_id, GlobalControl.symbol, length);
            new FrmDialog("提示", "成功添加" + count + "张会员卡", "1").ShowDialog();
            bindData();
        }

        //批量删卡: only the cards of the range that exist; cards in play are kept.
        private void btnDeleteRange_Click(object sender, EventArgs e)
        {
            decimal begin, end;
            int length;
            if (isManager() || !readRange(out begin, out end, out length))
                return;
            if (!FrmShowPwd.permit("card_delete"))
                return;
            if (ClsMsg.confirm("提示", "确定删除该范围内的会员卡吗?", this) != DialogResult.OK)
                return;
            // Each number is padded with zeros to the given length. For example, begin 98, end 102
            // and length 6 give "000098" through "000102". If begin is greater than end the set
            // stays empty, and a number longer than the length is left as it is.
            HashSet<string> range = new HashSet<string>();
            for (decimal i = begin; i <= end; i++)
                range.Add(i.ToString().PadLeft(length, '0'));
            List<string> cards = new List<string>();
            // A card is a candidate only if its number, as shown in the grid, matches a padded
            // string exactly.
            foreach (DataRow r in ((DataTable)dgCard.DataSource).Rows)
                if (range.Contains(r["card_no"].ToString()))
                    cards.Add(r["card_no"].ToString());
            // Going by the message, result[0] is the count kept because the cards are in use, and
            // result[1] is the count deleted.
            string[] result = DBO.getInstance().deleteRangeCard(cards.ToArray());
            new FrmDialog("提示", "成功删除" + result[1] + "张会员卡," + result[0] + "张正在使用未删除", "1").ShowDialog();
            bindData();
        }

        //新增
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (isManager())
                return;
            if (GlobalControl.getInstance().getCardLevelList(0).Tables["myTable"].Rows.Count < 1)
            {
                new FrmDialog("提示", "目前尚无任何会员级别，请先进入【会员级别】中进行定义", "1").ShowDialog();
                return;
            }
            if (!FrmShowPwd.permit("card_add"))
                return;
            // The password button is off for a new card and on for an existing one (see
            // btnModify_Click). The grid is rebound once addMember returns.
            FrmAddMember.getInstance().btnModifyPwd.Enabled = false;
            FrmAddMember.getInstance().addMember();
            bindData();
        }

        //修改
        private void btnModify_Click(object sender, EventArgs e)
        {
            string cardNo = selectedCard();
            if (cardNo == "" || !FrmShowPwd.permit("card_modify"))
                return;
            FrmAddMember.getInstance().btnModifyPwd.Enabled = true;
            FrmAddMember.getInstance().modifyMember(cardNo);
            bindData();
        }

        //删除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string cardNo = selectedCard();
            if (cardNo == "" || isManager() || !FrmShowPwd.permit("card_delete"))
                return;
            if (ClsMsg.confirm("提示", "确定删除会员卡" + cardNo + "吗?", this) != DialogResult.OK)
                return;
            // A single card goes through the range delete; a first element other than "0" means it
            // was kept as in use, and the grid is not rebound.
            if (DBO.getInstance().deleteRangeCard(new string[] { cardNo })[0] != "0")
            {
                new FrmDialog("警告", "该会员卡正在使用中,不能删除", "1").ShowDialog();
                return;
            }
            bindData();
        }

        //导出
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (!FrmShowPwd.permit("exportCardInfo"))
                return;
            // The permission is asked for before the empty-grid check.
            if (dgCard.Rows.Count < 1)
            {
                ClsMsg.msgBox("提示", "没有要导出的会员信息", this);
                return;
            }
            // The file name is the AppTitle read from AppConfig.ini in the startup folder, then
            // 会员信息, then today's date as yyyy年MM月dd日, with the extension .xls.
            string title = ClsOperateIni.IniReadValue("OFFICIAL", "AppTitle", Application.StartupPath + "//AppConfig.ini") + " 会员信息 " + DateTime.Now.ToString("yyyy年MM月dd日") + ".xls";
            string path = ClsExportExcel.export(title, title, string.Empty, dgCard, this);
            // A return of "-1" is treated as no file saved. Otherwise Process.Start opens the
            // saved file with its associated program if the user agrees.
            if (path != "-1" && new FrmDialog("文件保存成功", "查看?", "2").ShowDialog() == DialogResult.OK)
                Process.Start(path);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
