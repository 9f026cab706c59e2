/*
 * Maintains the rental equipment list through a grid and four boxes (name, fare unit in minutes,
 * fare and free minutes), with one shared form instance. Selecting a row reloads that item by name
 * through GlobalControl; add, modify and delete validate, pass a permission check, call
 * GlobalControl and then rebind. The two minute boxes accept only numeric keys, and the fare box
 * is reformatted once it has been validated. On close the shared instance is cleared and the main
 * form reloads its equipment data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 器械出租: the rental equipment of t_Equipment. Fare_Unit "0" charges per use, any other
    /// value is the length of one charged unit in minutes.
    /// </summary>
    public partial class FrmEquipment : FrmBase
    {
        /// <summary>
        /// Cleared in FormClosing so getInstance builds a fresh form after the old one has closed.
        /// </summary>
        private static FrmEquipment _this;

        public FrmEquipment()
        {
            InitializeComponent();
        }

        public static FrmEquipment getInstance()
        {
            if (_this == null)
                _this = new FrmEquipment();
            return _this;
        }

        public void bindData()
        {
            dgEquipment.AutoGenerateColumns = false;
            // Only the designer columns are shown, bound to Name, Fare_Unit, Fare and Free_Time of
            // the "myTable" table.
            dgEquipment.DataSource = GlobalControl.getInstance().getEquipment().Tables["myTable"];
        }

        private string[] inputValues()
        {
            // An empty or spaces-only name shows a prompt, focuses the box and returns null.
            if (txtName.Text.Trim() == "")
            {
                new FrmDialog("提示", "请输入器材名称", "1").ShowDialog();
                txtName.Focus();
                return null;
            }
            // The order is name, fare unit, fare, free minutes, and both addEquipment and
            // modifyEquipment receive it that way; the three numbers pass through ClsRegular
            // formatting, so text is normalised even if it was pasted rather than typed.
            return new string[] { txtName.Text.Trim(), ClsRegular.getFormateInt(txtFareUnit.Text), ClsRegular.getFormateDouble(txtFare.Text), ClsRegular.getFormateInt(txtFreeTime.Text) };
        }

        private string selectedName()
        {
            if (dgEquipment.CurrentRow == null)
            {
                new FrmDialog("提示", "请选择器材", "1").ShowDialog();
                return null;
            }
            return dgEquipment.CurrentRow.Cells["colName"].Value.ToString();
        }

        private void dgEquipment_SelectionChanged(object sender, EventArgs e)
        {
            if (dgEquipment.CurrentRow == null)
                return;
            // Re-reads the record by the selected name; no match leaves the boxes unchanged.
            DataTable dt = GlobalControl.getInstance().getEquipmentByName(dgEquipment.CurrentRow.Cells["colName"].Value.ToString()).Tables["myTable"];
            if (dt.Rows.Count < 1)
                return;
            txtName.Text = dt.Rows[0]["Name"].ToString();
            txtFareUnit.Text = dt.Rows[0]["Fare_Unit"].ToString();
            txtFare.Text = dt.Rows[0]["Fare"].ToString();
            txtFreeTime.Text = dt.Rows[0]["Free_Time"].ToString();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string[] values = inputValues();
            if (values == null || !FrmDeskInfo.checkOperate(this, "equipment_add"))
                return;
            // A false result is reported to the user as an equipment name that already exists.
            if (!GlobalControl.getInstance().addEquipment(values))
            {
                new FrmDialog("提示", "该器材已经存在", "1").ShowDialog();
                return;
            }
            bindData();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            string name = selectedName();
            string[] values = inputValues();
            // Both helpers run before this test, so with no row selected and an empty name box
            // both prompts appear, one after the other.
            if (name == null || values == null || !FrmDeskInfo.checkOperate(this, "equipment_modify"))
                return;
            // The duplicate check only runs when the name changes: renaming item A to B looks B up
            // and refuses if a row exists, while keeping the name A skips the lookup.
            if (values[0] != name && GlobalControl.getInstance().getEquipmentByName(values[0]).Tables["myTable"].Rows.Count > 0)
            {
                new FrmDialog("提示", "该器材已经存在", "1").ShowDialog();
                return;
            }
            // The new values are saved under the old name, which acts as the key, so a rename
            // updates the existing row.
            GlobalControl.getInstance().modifyEquipment(values, name);
            bindData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string name = selectedName();
            if (name == null || !FrmDeskInfo.checkOperate(this, "equipment_delete"))
                return;
            if (new FrmDialog("删除器材", "确定删除器材【" + name + "】?", "2").confirm().DialogResult != DialogResult.OK)
                return;
            GlobalControl.getInstance().deleteEquipment(name);
            bindData();
        }

        private void txtInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is first passed through ClsRegular.SBCToDBC; anything that is then neither
            // numeric nor backspace is swallowed. char.IsNumber also accepts Unicode numeric
            // characters other than 0-9.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != '\b'))
                e.Handled = true;
        }

        private void txtFare_Validated(object sender, EventArgs e)
        {
            // Runs only after focus has left the box and validation has passed, and rewrites the
            // text in the form getFormateDouble returns.
            txtFare.Text = ClsRegular.getFormateDouble(txtFare.Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmEquipment_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
            // Makes the main form reload its equipment data, so changes made here show up there
            // after this window closes.
            FrmMain.getInstance().fillEquipData();
        }
    }
}
