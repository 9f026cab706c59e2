/*
 * Edits the coach list kept by GlobalControl. The grid shows every row of getWaiters, and
 * selecting a row looks that name up again with getWaiterByName to fill the three text boxes. The
 * add, modify and delete buttons write through GlobalControl and then rebind the grid. inputValues
 * gates add and modify, and FrmDeskInfo.checkOperate gates all three writes by an operation key.
 * One open instance is kept in the static _this, which is cleared on closing, when the main
 * window's coach data is also refilled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 教练陪打: the coaches of t_Waiter with their fare and brokerage per hour.
    /// </summary>
    public partial class FrmWaiter : FrmBase
    {
        /// <summary>
        /// Shared by getInstance so repeated opens reuse one window; FormClosing sets it back to
        /// null so the next call builds a new form instead of returning the closed one.
        /// </summary>
        private static FrmWaiter _this;

        public FrmWaiter()
        {
            InitializeComponent();
        }

        public static FrmWaiter getInstance()
        {
            if (_this == null)
                _this = new FrmWaiter();
            return _this;
        }

        public void bindData()
        {
            // The columns come from the designer; without this line the grid would also add a
            // column for every field of the table.
            dgWaiter.AutoGenerateColumns = false;
            dgWaiter.DataSource = GlobalControl.getInstance().getWaiters().Tables["myTable"];
        }

        private string[] inputValues()
        {
            if (txtName.Text.Trim() == "")
            {
                new FrmDialog("提示", "请输入教练名称", "1").ShowDialog();
                txtName.Focus();
                return null;
            }
            // Fare and brokerage go through ClsRegular.getFormateDouble, so the array holds name,
            // fare and brokerage as text, in that order, which is how addWaiter and modifyWaiter
            // receive it.
            return new string[] { txtName.Text.Trim(), ClsRegular.getFormateDouble(txtFare.Text), ClsRegular.getFormateDouble(txtBrokerage.Text) };
        }

        private void dgWaiter_SelectionChanged(object sender, EventArgs e)
        {
            if (dgWaiter.CurrentRow == null)
                return;
            // The grid row only gives the name; the text boxes are filled from a fresh lookup, and
            // a name with no match leaves them as they were.
            DataTable dt = GlobalControl.getInstance().getWaiterByName(dgWaiter.CurrentRow.Cells["colName"].Value.ToString()).Tables["myTable"];
            if (dt.Rows.Count < 1)
                return;
            txtName.Text = dt.Rows[0]["Name"].ToString();
            txtFare.Text = dt.Rows[0]["Fare"].ToString();
            txtBrokerage.Text = dt.Rows[0]["Brokerage"].ToString();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string[] values = inputValues();
            // Short-circuit order: an empty name shows its prompt and returns before checkOperate
            // is asked about waiter_add.
            if (values == null || !FrmDeskInfo.checkOperate(this, "waiter_add"))
                return;
            // A false result is reported as a duplicate name; the grid is rebound only on success.
            if (!GlobalControl.getInstance().addWaiter(values))
            {
                new FrmDialog("提示", "该教练已经存在", "1").ShowDialog();
                return;
            }
            bindData();
        }

        /// <summary>
        /// modifyWaiter keys on the name, so only the fare and the brokerage change.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            string[] values = inputValues();
            if (values == null || !FrmDeskInfo.checkOperate(this, "waiter_modify"))
                return;
            // The typed name is checked, not the selected row, so changing the name box and
            // pressing modify targets whichever coach has that name, or shows the not-found
            // prompt.
            if (GlobalControl.getInstance().getWaiterByName(values[0]).Tables["myTable"].Rows.Count < 1)
            {
                new FrmDialog("提示", "该教练不存在", "1").ShowDialog();
                return;
            }
            GlobalControl.getInstance().modifyWaiter(values);
            bindData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgWaiter.CurrentRow == null)
            {
                new FrmDialog("提示", "请选择教练", "1").ShowDialog();
                return;
            }
            // The name is read before the permission check and the confirmation so the dialog can
            // show it; the delete then goes by this name.
            string name = dgWaiter.CurrentRow.Cells["colName"].Value.ToString();
            if (!FrmDeskInfo.checkOperate(this, "waiter_delete"))
                return;
            if (new FrmDialog("删除教练", "确定删除教练【" + name + "】?", "2").confirm().DialogResult != DialogResult.OK)
                return;
            GlobalControl.getInstance().deleteWaiterByName(name);
            bindData();
        }

        /// <summary>
        /// Rewrites the box in the getFormateDouble form once it loses focus, the same form
        /// inputValues sends.
        /// </summary>
        private void txtMoney_Validated(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = ClsRegular.getFormateDouble(((TextBox)sender).Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmWaiter_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
            // Refills the main window's coach data so it reflects any add, modify or delete made
            // here.
            FrmMain.getInstance().fillWaiterData();
        }
    }
}
