/*
 * Maintains the cashier accounts through a grid and three text boxes, with one shared form
 * instance while it is open. Selecting a row fetches that cashier's record by name through
 * GlobalControl and fills the boxes. Add, modify and delete each read the boxes or the selected
 * row, pass input and permission checks, call GlobalControl and then rebind the grid. Closing the
 * form clears the shared instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 收银员: the cashier accounts of t_Emp.
    /// </summary>
    public partial class FrmEmp : FrmBase
    {
        /// <summary>
        /// The instance returned by getInstance; FormClosing sets it back to null so a later call
        /// builds a new form instead of returning the closed one.
        /// </summary>
        private static FrmEmp _this;

        public FrmEmp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the open form if there is one, otherwise creates it, so every caller works with
        /// the same window until it closes.
        /// </summary>
        public static FrmEmp getInstance()
        {
            if (_this == null)
                _this = new FrmEmp();
            return _this;
        }

        public void bindData()
        {
            // With generation off, only the columns declared on dgEmp appear, each filled through
            // its DataPropertyName from the "myTable" table of the returned DataSet.
            dgEmp.AutoGenerateColumns = false;
            dgEmp.DataSource = GlobalControl.getInstance().getEmpList().Tables["myTable"];
        }

        /// <summary>
        /// Name of the selected row, kept as the key of the account being changed, since the name
        /// box itself may be edited.
        /// </summary>
        private string selectedName()
        {
            // No current row, for example in an empty grid, shows a prompt and returns null, which
            // every caller treats as "stop".
            if (dgEmp.CurrentRow == null)
            {
                new FrmDialog("提示", "请选择收银员", "1").ShowDialog();
                return null;
            }
            return dgEmp.CurrentRow.Cells["colEmpName"].Value.ToString();
        }

        private bool inputOk()
        {
            // Trim makes a name of only spaces count as empty; the same trimmed text is what add
            // and modify save.
            if (txtName.Text.Trim() == "")
            {
                new FrmDialog("提示", "请输入收银员名称", "1").ShowDialog();
                txtName.Focus();
                return false;
            }
            return true;
        }

        private void dgEmp_SelectionChanged(object sender, EventArgs e)
        {
            if (dgEmp.CurrentRow == null)
                return;
            // Reloads the full record by name rather than copying grid cells; if nothing matches,
            // the boxes keep whatever they held before.
            DataTable dt = GlobalControl.getInstance().getEmpInfoByEmpName(dgEmp.CurrentRow.Cells["colEmpName"].Value.ToString()).Tables["myTable"];
            if (dt.Rows.Count < 1)
                return;
            txtName.Text = dt.Rows[0]["emp_name"].ToString();
            txtPwd.Text = dt.Rows[0]["Password"].ToString();
            txtContact.Text = dt.Rows[0]["Cantact"].ToString();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Short-circuit order matters: the empty-name prompt appears before the permission
            // check, and a failed check stops before any save.
            if (!inputOk() || !FrmDeskInfo.checkOperate(this, "emp_add"))
                return;
            // The name is saved trimmed, while the password and contact are saved exactly as
            // typed; a false result is reported as an existing cashier.
            if (!GlobalControl.getInstance().addEmp(new string[] { txtName.Text.Trim(), txtPwd.Text, txtContact.Text }))
            {
                new FrmDialog("提示", "该收银员已经存在", "1").ShowDialog();
                return;
            }
            bindData();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            string oldName = selectedName();
            // The selection is tested first, so with no row selected only the selection prompt
            // appears.
            if (oldName == null || !inputOk() || !FrmDeskInfo.checkOperate(this, "emp_modify"))
                return;
            // Values go in this order: the old name as the key, then the new name, the password
            // and the contact.
            if (!GlobalControl.getInstance().modifyEmp(new string[] { oldName, txtName.Text.Trim(), txtPwd.Text, txtContact.Text }))
            {
                new FrmDialog("提示", "该收银员已经存在", "1").ShowDialog();
                return;
            }
            // The logged-in cashier's own password unlocks the lock screen.
            if (GlobalControl.UserName == txtName.Text.Trim())
                GlobalControl.Password = txtPwd.Text;
            bindData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string name = selectedName();
            if (name == null || !FrmDeskInfo.checkOperate(this, "emp_delete"))
                return;
            // Only an OK result from the confirmation dialog goes on to delete.
            if (new FrmDialog("删除收银员", "确定删除收银员【" + name + "】?", "2").confirm().DialogResult != DialogResult.OK)
                return;
            GlobalControl.getInstance().deleteEmpInfoByEmpName(name);
            bindData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmEmp_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
