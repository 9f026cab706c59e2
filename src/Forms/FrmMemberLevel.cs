/*
 * Lists the member levels for the current setup in a single shared window. Add and modify hand off
 * to the shared FrmAddMemberLevel form. Delete asks for confirmation, tries
 * GlobalControl.deleteCardLevel and rebinds only on success. Double-clicking the grid runs the
 * modify handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmMemberLevel : FrmBase
    {
        private static FrmMemberLevel _this = null;
        public FrmMemberLevel()
        {
            InitializeComponent();
        }

        public static FrmMemberLevel getInstance()
        {
            if (_this == null)
                _this = new FrmMemberLevel();
            return _this;
        }

        /// <summary>
        /// 绑定会员级别列表; FrmAddMemberLevel calls it after every save.
        /// </summary>
        public void bindData()
        {
            // This list uses the getCardLevelList(0) call, which is also the one FrmMember uses to
            // check that at least one level exists. Headers are set by position, up to the shorter
            // of the two counts.
            dgLevel.DataSource = GlobalControl.getInstance().getCardLevelList(0).Tables["myTable"];
            string[] headers = { "级别编号", "级别名称", "台费折扣", "商品折扣", "陪打折扣", "租赁折扣", "创建网点" };
            for (int i = 0; i < headers.Length && i < dgLevel.Columns.Count; i++)
                dgLevel.Columns[i].HeaderText = headers[i];
        }

        private string selectedLevel()
        {
            if (dgLevel.CurrentRow == null)
                return "";
            // The level code is read from the Card_level column by name, so the query must return
            // that column.
            return dgLevel.CurrentRow.Cells["Card_level"].Value.ToString();
        }

        private void FrmMemberLevel_Load(object sender, EventArgs e)
        {
            bindData();
        }

        private void FrmMemberLevel_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }

        //增加
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!FrmShowPwd.permit("cardLevel_add"))
                return;
            FrmAddMemberLevel.getInstance().addMember();
        }

        //修改
        private void btnModify_Click(object sender, EventArgs e)
        {
            string level = selectedLevel();
            // With no row selected this returns before any permission prompt is shown.
            if (level == "")
                return;
            if (!FrmShowPwd.permit("cardLevel_modify"))
                return;
            FrmAddMemberLevel.getInstance().modifyMember(level);
        }

        //删除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string level = selectedLevel();
            if (level == "")
                return;
            if (!FrmShowPwd.permit("cardLevel_delete"))
                return;
            if (ClsMsg.confirm("提示", "确定删除该会员级别吗?", this) != DialogResult.OK)
                return;
            // deleteCardLevel refuses a level that some card still holds.
            if (!GlobalControl.getInstance().deleteCardLevel(level))
            {
                new FrmDialog("警告", "已有会员使用该级别,不能删除", "1").ShowDialog();
                return;
            }
            // The grid is reloaded only after a successful delete, so a refused delete leaves the
            // list as it was.
            bindData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
