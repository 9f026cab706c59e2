/*
 * Edits t_Scene rows in a modal form opened through addFunc or modifyFunc, each of which binds the
 * desk types first. The OK handler checks the inputs and any clash of the key, then inserts or
 * updates depending on whether an original key was remembered, and refreshes the settings grid
 * before closing. getInstance hands out one shared form, dropped on closing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 包场结算场次: add or modify one t_scene row. A scene is keyed by its name and desk type; the
    /// desk type is picked by its description and stored as its type code.
    /// </summary>
    public partial class FrmAddScene : FrmBase
    {
        private static FrmAddScene _this = null;
        /// <summary>
        /// Key of the row being modified; both empty while adding.
        /// </summary>
        private string orgName = "";
        private string orgDeskType = "";

        public FrmAddScene()
        {
            InitializeComponent();
        }

        public static FrmAddScene getInstance()
        {
            if (_this == null)
                _this = new FrmAddScene();
            return _this;
        }

        private void bindDeskType()
        {
            // Only desk types of the current site (GlobalControl.symbol) are listed; ValueMember
            // makes SelectedValue return the type code.
            cboxDeskType.DataSource = DBO.getInstance().GetReturnDataTable("select type,Descripte from t_Desk_Type where symbol=?", GlobalControl.symbol);
            cboxDeskType.DisplayMember = "Descripte";
            cboxDeskType.ValueMember = "type";
        }

        public void addFunc()
        {
            // An empty orgName is what makes buttonX1_Click insert rather than update.
            orgName = "";
            orgDeskType = "";
            this.Text = "包场场次【增加】";
            bindDeskType();
            ShowDialog();
        }

        public void modifyFunc(string sceneName, string deskTypeDescription)
        {
            this.Text = "包场场次【修改】";
            bindDeskType();
            // Setting Text picks the list item whose description matches, so the type code can
            // then be read from SelectedValue.
            cboxDeskType.Text = deskTypeDescription;
            orgName = sceneName;
            // This must follow the Text assignment, since the code is read from the item just
            // selected.
            orgDeskType = cboxDeskType.SelectedValue == null ? "" : cboxDeskType.SelectedValue.ToString();
            DataTable dt = DBO.getInstance().GetReturnDataTable("select Time_long,Price from t_Scene where Scene_name=? and desk_type=? and symbol=?",
                sceneName, orgDeskType, GlobalControl.symbol);
            txtName.Text = sceneName;
            txtTimeLong.Text = dt.Rows[0]["Time_long"].ToString();
            txtPrice.Text = dt.Rows[0]["Price"].ToString();
            ShowDialog();
        }

        /// <summary>
        /// Time (hours) and price must parse as numbers: the checkout reads both with
        /// double.Parse. A name and desk type already used by another scene are refused.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // d is only a parse target; the typed text itself is what gets stored.
            double d;
            string name = txtName.Text.Trim();
            if (name == "" || cboxDeskType.SelectedValue == null)
            {
                new FrmDialog("警告", "请输入场次名称并选择桌台类型", "1").ShowDialog();
                return;
            }
            // Example: "1.5" and "30" pass; "1..5" fails, because the key filter still lets more
            // than one dot through.
            if (!double.TryParse(txtTimeLong.Text, out d) || !double.TryParse(txtPrice.Text, out d))
            {
                new FrmDialog("警告", "请输入正确的时长和价格", "1").ShowDialog();
                return;
            }
            string deskType = cboxDeskType.SelectedValue.ToString();
            // The lookup runs only when name or type changed, so saving a scene under its own key
            // does not count as a clash; renaming "A" to "B" checks for an existing "B" on that
            // desk type.
            if ((name != orgName || deskType != orgDeskType)
                && DBO.getInstance().GetReturnDataTable("select Scene_name from t_Scene where Scene_name=? and desk_type=? and symbol=?",
                    name, deskType, GlobalControl.symbol).Rows.Count > 0)
            {
                new FrmDialog("警告", "该桌台类型已有同名场次", "1").ShowDialog();
                return;
            }
            if (orgName == "")
            {
                DBO.getInstance().GetExcuteSqlStr("insert into t_Scene(Scene_name,desk_type,Time_long,Price,symbol) values(?,?,?,?,?)",
                    name, deskType, txtTimeLong.Text, txtPrice.Text, GlobalControl.symbol);
            }
            else
            {
                // The where clause uses the original key, so a renamed scene still updates its own
                // row.
                DBO.getInstance().GetExcuteSqlStr("update t_Scene set Scene_name=?,desk_type=?,Time_long=?,Price=? where Scene_name=? and desk_type=? and symbol=?",
                    name, deskType, txtTimeLong.Text, txtPrice.Text, orgName, orgDeskType, GlobalControl.symbol);
            }
            FrmMainSetting.getInstance().bindToDgScene();
            this.Close();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each key goes through ClsRegular.SBCToDBC first; then only digits, backspace (char
            // 8) and '.' are kept, and Handled drops the rest.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void FrmAddScene_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared instance so the next getInstance starts with empty fields.
            _this = null;
        }
    }
}
