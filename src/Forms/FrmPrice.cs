/*
 * Edits the price settings of each desk type and keeps the time bands of that type intact.
 * bindData fills the grid with one row per band and the combo box with the distinct types, then
 * loadPrice copies the selected type's t_Price row into the text boxes. Picking a grid row sets
 * the combo box, and its change handler reloads the fields. Saving deletes the type's price and
 * bands, writes the price from the fields, writes back the bands read before the delete, and then
 * rebinds. getInstance shares one form through _this until it closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 价格设定: the price of each desk type (t_Price) over the list of all time bands
    /// (t_Price_Detail). The bands are edited in FrmPriceDetail, the festival dates in FrmFestival.
    /// </summary>
    public partial class FrmPrice : FrmBase
    {
        private static FrmPrice _this;
        /// <summary>
        /// Default_start_method and Default_Checkout_method of the loaded type: not edited here,
        /// written back unchanged.
        /// </summary>
        private string startMethod = "0";
        private string checkoutMethod = "0";

        public FrmPrice()
        {
            InitializeComponent();
        }

        public static FrmPrice getInstance()
        {
            if (_this == null)
                _this = new FrmPrice();
            return _this;
        }

        public void bindData()
        {
            // Prices of desk types no desk uses any more are dropped first.
            GlobalControl.getInstance().deleteUnUsedPriceRecord();
            DataTable dt = GlobalControl.getInstance().getPriceDetail().Tables["myTable"];
            object selected = cbDeskType.SelectedValue;  // read before the grid's reload selects its first type
            dgPrice.AutoGenerateColumns = false;
            dgPrice.DataSource = dt;
            // The handler is detached while the data source and selection change, so loadPrice
            // does not run for each passing selection. It runs once, explicitly, at the end.
            cbDeskType.SelectedIndexChanged -= cbDeskType_SelectedIndexChanged;
            cbDeskType.DisplayMember = "Descripte";
            cbDeskType.ValueMember = "Desk_type";
            // ToTable with distinct set to true keeps one row per type, although dt holds one row
            // for every band of that type.
            cbDeskType.DataSource = dt.DefaultView.ToTable(true, "Desk_type", "Descripte");
            if (selected != null)
                cbDeskType.SelectedValue = selected;
            cbDeskType.SelectedIndexChanged += cbDeskType_SelectedIndexChanged;
            loadPrice();
        }

        private string deskType()
        {
            // An empty string stands for no selection, and every caller checks for it before using
            // the type.
            return cbDeskType.SelectedValue == null ? "" : cbDeskType.SelectedValue.ToString();
        }

        private void loadPrice()
        {
            if (deskType() == "")
                return;
            DataTable dt = GlobalControl.getInstance().getPriceByDeskType(deskType()).Tables["myTable"];
            // A type without a t_Price row gets the defaults addDeskType writes.
            DataRow row = dt.Rows.Count > 0 ? dt.Rows[0] : null;
            txtTimeUnit.Text = row == null ? "0" : row["Time_unit"].ToString();
            txtTimeUnitValid.Text = row == null ? "0" : row["Time_unit_valid"].ToString();
            txtPricePerGame.Text = row == null ? "10" : row["Price_per_game"].ToString();
            txtAlertMoney.Text = row == null ? "0.00" : row["Default_alert_money"].ToString();
            txtAlertTime.Text = row == null ? "0" : row["Default_alert_time"].ToString();
            // methodIndex maps the stored code to a combo index, so "2" gives 2 while "5" or a
            // non-number gives 0.
            cbTimeMethod.SelectedIndex = methodIndex(row == null ? "1" : row["Default_time_method"].ToString());
            cbMoneyMethod.SelectedIndex = methodIndex(row == null ? "0" : row["Default_money_method"].ToString());
            // These two values have no control on this form. They are kept in fields so
            // btnSave_Click can write them back unchanged.
            startMethod = row == null ? "0" : row["Default_start_method"].ToString();
            checkoutMethod = row == null ? "0" : row["Default_Checkout_method"].ToString();
        }

        /// <summary>
        /// Alert methods: 0 alert only, 1 pause the desk, 2 check out (FrmMain.AlertsAndBackup.cs).
        /// </summary>
        private static int methodIndex(string method)
        {
            int i;
            // A code is kept only if it parses as an integer from 0 to 2, since it is used as a
            // combo index. Any other value falls back to 0.
            return int.TryParse(method, out i) && i >= 0 && i <= 2 ? i : 0;
        }

        private void FrmPrice_Shown(object sender, EventArgs e)
        {
            string type = GlobalControl.getInstance().getUndefinePriceDesk();
            // "-1" means every type already has a price.
            if (type != "-1")
            {
                new FrmDialog("提示", "桌台类型【" + GlobalControl.getInstance().getDescripteByDeskType(type) + "】还没有设定价格,请设定", "1").ShowDialog();
                // Setting SelectedValue raises SelectedIndexChanged, which loads that type's
                // fields.
                cbDeskType.SelectedValue = type;
            }
        }

        private void cbDeskType_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadPrice();
        }

        private void dgPrice_SelectionChanged(object sender, EventArgs e)
        {
            // Every band row of a type carries the same type, so any of its rows selects that
            // type.
            if (dgPrice.CurrentRow != null)
                cbDeskType.SelectedValue = dgPrice.CurrentRow.Cells["colDeskType"].Value;
        }

        /// <summary>
        /// t_Price has no update of its own: the type's price and bands are deleted together and
        /// written again, the bands unchanged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string type = deskType();
            if (type == "")
            {
                new FrmDialog("提示", "请选择桌台类型", "1").ShowDialog();
                return;
            }
            if (!FrmDeskInfo.checkOperate(this, "price_modify"))
                return;
            // The bands must be read before the delete, because deletePriceByDeskType removes them
            // together with the price row.
            DataTable bands = GlobalControl.getInstance().getPriceDetailByDeskType(type).Tables["myTable"];
            GlobalControl.getInstance().deletePriceByDeskType(type);
            // A method's combo index is written as its code, which holds because methodIndex keeps
            // only codes 0 to 2.
            GlobalControl.getInstance().modifyPriceByDeskType(type, ClsRegular.getFormateInt(txtTimeUnit.Text), ClsRegular.getFormateDouble(txtPricePerGame.Text),
                ClsRegular.getFormateInt(txtTimeUnitValid.Text), startMethod, ClsRegular.getFormateDouble(txtAlertMoney.Text),
                ClsRegular.getFormateInt(txtAlertTime.Text), cbTimeMethod.SelectedIndex.ToString(), cbMoneyMethod.SelectedIndex.ToString(), checkoutMethod);
            foreach (DataRow band in bands.Rows)
            {
                // The first 12 columns are copied by position, which expects the detail table's
                // column order to match the arguments modifyPriceDetailByDeskType takes: 4 band
                // fields plus 8 day prices.
                string[] values = new string[12];
                for (int i = 0; i < 12; i++)
                    values[i] = band[i].ToString();
                GlobalControl.getInstance().modifyPriceDetailByDeskType(values);
            }
            // The selected type is read again inside bindData before the reload, so the same type
            // stays selected.
            bindData();
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            if (deskType() == "")
            {
                new FrmDialog("提示", "请选择桌台类型", "1").ShowDialog();
                return;
            }
            // BindData has to run before the modal ShowDialog. The bindData after it picks up any
            // bands changed in that dialog.
            FrmPriceDetail.getInstance().BindData(deskType());
            FrmPriceDetail.getInstance().ShowDialog();
            bindData();
        }

        private void btnFestival_Click(object sender, EventArgs e)
        {
            if (!FrmDeskInfo.checkOperate(this, "price_festival"))
                return;
            new FrmFestival().ShowDialog();
        }

        private void txtInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key goes through ClsRegular.SBCToDBC first, so the check below tests the
            // converted character.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != '\b'))
                e.Handled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmPrice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing _this makes getInstance build a new form after this one closes, instead of
            // returning the closed one.
            _this = null;
        }
    }
}
