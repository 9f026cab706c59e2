using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 桌台信息: the desk list and the desk types; adds and modifies through FrmAddDesk.
    /// </summary>
    public partial class FrmDeskInfo : FrmBase
    {
        private static FrmDeskInfo _this;

        public FrmDeskInfo()
        {
            InitializeComponent();
        }

        public static FrmDeskInfo getInstance()
        {
            if (_this == null)
                _this = new FrmDeskInfo();
            return _this;
        }

        /// <summary>
        /// Gate of the add/modify/delete buttons of the master-data forms: a manager login is
        /// refused, then Main.ini [Permissions] key / sub_key ask for the two passwords.
        /// </summary>
        internal static bool checkOperate(Form owner, string key)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", owner);
                return false;
            }
            return FrmShowPwd.permit(key);
        }

        /// <summary>
        /// Rebinds both lists. FrmAddDesk calls it on closing, also while this form is not shown.
        /// </summary>
        public void getDeskList()
        {
            dgDesk.AutoGenerateColumns = false;
            dgDesk.DataSource = GlobalControl.getInstance().getDeskList().Tables["myTable"];
            dgDeskType.AutoGenerateColumns = false;
            dgDeskType.DataSource = GlobalControl.getInstance().getDeskTypeList().Tables["myTable"];
        }

        private string selectedDeskNo()
        {
            if (dgDesk.CurrentRow == null)
            {
                new FrmDialog("提示", "请选择桌台", "1").ShowDialog();
                return null;
            }
            return dgDesk.CurrentRow.Cells["colDeskNo"].Value.ToString();
        }

        private void FrmDeskInfo_Load(object sender, EventArgs e)
        {
            getDeskList();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!checkOperate(this, "deskInfo_add"))
                return;
            FrmAddDesk.getInstance().addFunc();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            string deskNo = selectedDeskNo();
            if (deskNo == null || !checkOperate(this, "deskInfo_modify"))
                return;
            // A running ticket keeps the desk number it was opened with.
            if (GlobalControl.getInstance().deskIsUsing(deskNo))
            {
                new FrmDialog("警告", "该桌台正在使用，不能修改", "1").ShowDialog();
                return;
            }
            FrmAddDesk.getInstance().modifyFunc(deskNo);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string deskNo = selectedDeskNo();
            if (deskNo == null || !checkOperate(this, "deskInfo_delete"))
                return;
            if (GlobalControl.getInstance().deskIsUsing(deskNo))
            {
                new FrmDialog("警告", "该桌台正在使用，不能删除", "1").ShowDialog();
                return;
            }
            if (new FrmDialog("删除桌台", "确定删除桌台【" + deskNo + "】?", "2").confirm().DialogResult != DialogResult.OK)
                return;
            // deleteDeskFunc also drops the desk type (with its prices) once no desk uses it.
            GlobalControl.getInstance().deleteDeskFunc(deskNo);
            getDeskList();
        }

        private void dgDesk_DoubleClick(object sender, EventArgs e)
        {
            btnModify_Click(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmDeskInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
            FrmMain.getInstance().btnRefresh_Click(null, null);
        }
    }
}
