/*
 * Edits the goods catalogue through GlobalControl, with the goods name as the key for every
 * lookup, update and delete. bindData reloads the grid and the type and unit lists. After any add,
 * modify or delete it runs again so the grid shows the stored data. Selecting a grid row loads
 * that good's full record into the editors. The add, modify and delete buttons each check a
 * permission and whether the name exists. Add and modify then collect the editor values through
 * inputValues, which returns null to abort the action. Closing clears the single instance and
 * refreshes the main window's goods data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 商品信息: the goods catalogue. A type or unit typed into its box that does not exist yet
    /// is added by addGoodType / addGoodUnit.
    /// </summary>
    public partial class FrmGoods : FrmBase
    {
        /// <summary>
        /// This holds the one open instance that getInstance returns, and it is reset to null on
        /// closing.
        /// </summary>
        private static FrmGoods _this;

        public FrmGoods()
        {
            InitializeComponent();
        }

        public static FrmGoods getInstance()
        {
            if (_this == null)
                _this = new FrmGoods();
            return _this;
        }

        private void bindData()
        {
            // With this off, the grid shows only the designer's columns, each mapped by its
            // DataPropertyName.
            dgGoods.AutoGenerateColumns = false;
            dgGoods.DataSource = GlobalControl.getInstance().getGoodsList("").Tables["myTable"];
            // Setting a combo's DataSource selects its first item and replaces its Text. The typed
            // type and unit are therefore saved here and put back after binding.
            string type = cbGoodType.Text, unit = cbGoodUnit.Text;
            // DisplayMember is set before DataSource so the items show the Descripte column.
            cbGoodType.DisplayMember = "Descripte";
            cbGoodType.DataSource = GlobalControl.getInstance().getGoodTypeList().Tables["myTable"];
            cbGoodUnit.DisplayMember = "Descripte";
            cbGoodUnit.DataSource = GlobalControl.getInstance().getGoodUnitList().Tables["myTable"];
            cbGoodType.Text = type;
            cbGoodUnit.Text = unit;
        }

        /// <summary>
        /// Values in the order addGood and modifyGood read them: name, type, unit, buy, inner and
        /// outer price, IsRebate, code, number. The type and unit are added when new.
        /// </summary>
        private string[] inputValues()
        {
            // Each required field that is empty shows a notice, moves focus to that field and
            // returns null. Callers then stop without saving.
            if (txtGoodName.Text.Trim() == "")
            {
                new FrmDialog("提示", "请输入商品名称", "1").ShowDialog();
                txtGoodName.Focus();
                return null;
            }
            if (cbGoodType.Text.Trim() == "")
            {
                new FrmDialog("提示", "请自定义或选择商品类别", "1").ShowDialog();
                cbGoodType.Focus();
                return null;
            }
            if (cbGoodUnit.Text.Trim() == "")
            {
                new FrmDialog("提示", "请自定义或选择商品单位", "1").ShowDialog();
                cbGoodUnit.Focus();
                return null;
            }
            // Creating a type or unit happens only after all three checks pass. The returned
            // values, not the raw box text, go into the array.
            string type = GlobalControl.getInstance().addGoodType(cbGoodType.Text.Trim());
            string unit = GlobalControl.getInstance().addGoodUnit(cbGoodUnit.Text.Trim());
            return new string[] { txtGoodName.Text.Trim(), type, unit,
                ClsRegular.getFormateDouble(txtBuyPrice.Text), ClsRegular.getFormateDouble(txtInnerPrice.Text),
                ClsRegular.getFormateDouble(txtOuterPrice.Text), chkRebate.Checked ? "1" : "0", txtGoodCode.Text, txtGoodNo.Text };
        }

        private void FrmGoods_Load(object sender, EventArgs e)
        {
            bindData();
            cbGoodType.Text = "";
            cbGoodUnit.Text = "";
        }

        private void dgGoods_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows.
            if (dgGoods.CurrentRow == null)
                return;
            // The full record is fetched by the name in the selected row, not read from the grid
            // cells.
            DataTable dt = GlobalControl.getInstance().getGoodInfoByGoodName(dgGoods.CurrentRow.Cells["colGoodName"].Value.ToString()).Tables["myTable"];
            // If no record matches, the editors keep their current contents.
            if (dt.Rows.Count < 1)
                return;
            DataRow row = dt.Rows[0];
            txtGoodName.Text = row["Good_name"].ToString();
            txtGoodCode.Text = row["Good_code"].ToString();
            txtGoodNo.Text = row["Good_no"].ToString();
            cbGoodType.Text = row["Good_type"].ToString();
            cbGoodUnit.Text = row["Good_unit"].ToString();
            txtBuyPrice.Text = row["Buy_price"].ToString();
            txtInnerPrice.Text = row["Inner_price"].ToString();
            txtOuterPrice.Text = row["Outer_price"].ToString();
            // "1" means discountable, the same encoding that inputValues writes.
            chkRebate.Checked = row["IsRebate"].ToString() == "1";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Permission is checked before anything else. Delete, by contrast, checks existence
            // first.
            if (!FrmDeskInfo.checkOperate(this, "good_add"))
                return;
            if (GlobalControl.getInstance().goodIsExist(txtGoodName.Text.Trim()))
            {
                new FrmDialog("提示", "该商品已经存在", "1").ShowDialog();
                return;
            }
            // This runs after the duplicate check, so a new type or unit is not created for an add
            // that is rejected.
            string[] values = inputValues();
            if (values == null)
                return;
            GlobalControl.getInstance().addGood(values);
            bindData();
        }

        /// <summary>
        /// modifyGood keys on the goods name, so the name itself cannot be changed.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (!FrmDeskInfo.checkOperate(this, "good_modify"))
                return;
            if (!GlobalControl.getInstance().goodIsExist(txtGoodName.Text.Trim()))
            {
                new FrmDialog("提示", "该商品不存在", "1").ShowDialog();
                return;
            }
            string[] values = inputValues();
            if (values == null)
                return;
            GlobalControl.getInstance().modifyGood(values);
            bindData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string name = txtGoodName.Text.Trim();
            if (!GlobalControl.getInstance().goodIsExist(name))
            {
                new FrmDialog("提示", "请选择商品", "1").ShowDialog();
                return;
            }
            if (!FrmDeskInfo.checkOperate(this, "good_delete"))
                return;
            // Only an OK answer in the confirmation dialog goes on to delete.
            if (new FrmDialog("删除商品", "确定删除商品【" + name + "】?", "2").confirm().DialogResult != DialogResult.OK)
                return;
            GlobalControl.getInstance().deleteGood(name);
            bindData();
        }

        /// <summary>
        /// The three price boxes share this handler, which rewrites the text in its formatted form
        /// when focus leaves the box.
        /// </summary>
        private void txtPrice_Validated(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = ClsRegular.getFormateDouble(((TextBox)sender).Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmGoods_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
            // The goods tabs and their type buttons of the main window draw on this catalogue.
            FrmMain.getInstance().fillGoodsData();
            FrmMain.getInstance().initGoodSelectType();
        }
    }
}
