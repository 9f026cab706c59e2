using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 组合开台: groups open desks (t_group rows with one group_id) so their checkouts and the
    /// desk details show the other members. lvGroup lists the groups, lvOut the open desks in no
    /// group, lvIn the desks picked for a new group. The three list methods work before the form
    /// is shown; FrmBalance calls them after each checkout.
    /// </summary>
    public partial class FrmGroup : FrmBase
    {
        private static FrmGroup _this = null;

        public FrmGroup()
        {
            InitializeComponent();
        }

        public static FrmGroup getInstane()
        {
            if (_this == null)
                _this = new FrmGroup();
            return _this;
        }

        private DataTable getGroups()
        {
            return DBO.getInstance().GetReturnDataTable("select group_id,desk_no from t_group where symbol=? order by group_id,desk_no", GlobalControl.symbol);
        }

        /// <summary>
        /// One line per group: its id and its desks.
        /// </summary>
        public void initLvGroup()
        {
            lvGroup.Items.Clear();
            ListViewItem li = null;
            foreach (DataRow dr in getGroups().Rows)
            {
                if (li == null || li.Text != dr["group_id"].ToString())
                {
                    li = lvGroup.Items.Add(dr["group_id"].ToString());
                    li.SubItems.Add("");
                }
                li.SubItems[1].Text += "[" + dr["desk_no"].ToString() + "]";
            }
        }

        /// <summary>
        /// Open desks that are in no group and not already picked into lvIn.
        /// </summary>
        public void initLvOut()
        {
            lvOut.Items.Clear();
            string sql = "select desk_no,start_time from t_play where end_time is null and play_type<>'3' and symbol=? and desk_no not in (select desk_no from t_group where symbol=?) order by desk_no";
            foreach (DataRow dr in DBO.getInstance().GetReturnDataTable(sql, GlobalControl.symbol, GlobalControl.symbol).Rows)
            {
                if (lvIn.FindItemWithText(dr["desk_no"].ToString()) == null)
                    lvOut.Items.Add(new ListViewItem(new string[] { dr["desk_no"].ToString(), dr["start_time"].ToString() }));
            }
        }

        public void ClearLvInItem()
        {
            lvIn.Items.Clear();
        }

        private void moveSelected(ListView from, ListView to)
        {
            foreach (ListViewItem li in from.SelectedItems)
            {
                from.Items.Remove(li);
                to.Items.Add(li);
            }
        }

        private void btnIn_Click(object sender, EventArgs e)
        {
            moveSelected(lvOut, lvIn);
        }

        private void btnOut_Click(object sender, EventArgs e)
        {
            moveSelected(lvIn, lvOut);
        }

        /// <summary>
        /// Saves the picked desks as a new group numbered one above the highest group_id.
        /// </summary>
        private void btnGroup_Click(object sender, EventArgs e)
        {
            if (lvIn.Items.Count < 2)
            {
                new FrmDialog("警告", "请至少选择两个桌台组合", "1").ShowDialog();
                return;
            }
            int id = 0;
            foreach (DataRow dr in getGroups().Rows)
            {
                int i;
                if (int.TryParse(dr["group_id"].ToString(), out i) && i > id)
                    id = i;
            }
            foreach (ListViewItem li in lvIn.Items)
                DBO.getInstance().GetExcuteSqlStr("insert into t_group (group_id,desk_no,symbol) values (?,?,?)", (id + 1).ToString(), li.Text, GlobalControl.symbol);
            ClearLvInItem();
            initLvGroup();
            initLvOut();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvGroup.SelectedItems.Count < 1)
                return;
            DBO.getInstance().GetExcuteSqlStr("delete from t_group where group_id=? and symbol=?", lvGroup.SelectedItems[0].Text, GlobalControl.symbol);
            initLvGroup();
            initLvOut();
        }

        private void FrmGroup_Load(object sender, EventArgs e)
        {
            ClearLvInItem();
            initLvGroup();
            initLvOut();
        }

        private void FrmGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
