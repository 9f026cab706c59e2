using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 转台: moves a running ticket from its desk to a free desk. changeTable ends the old play
    /// row, starts one on the new desk and switches the lights over.
    /// </summary>
    public partial class FrmChangeDesk : FrmBase
    {
        private static FrmChangeDesk _this = null;
        private FrmMain.itemData data;

        public FrmChangeDesk()
        {
            InitializeComponent();
        }

        public static FrmChangeDesk getIstance()
        {
            if (_this == null)
                _this = new FrmChangeDesk();
            return _this;
        }

        /// <summary>
        /// item is a row of the main desk list; its Tag holds the ticket, desk and play type.
        /// The free desks (t_Room state '2') are offered as targets.
        /// </summary>
        public void initData(ListViewItem item)
        {
            data = (FrmMain.itemData)item.Tag;
            lblDesk.Text = item.SubItems[0].Text + "  " + item.SubItems[1].Text;
            lvFree.Items.Clear();
            DataTable dt = GlobalControl.getInstance().getAllDesk("2").Tables["myTable"];
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem li = new ListViewItem(new string[] { dr["desk_no"].ToString(), dr["desk_type"].ToString() });
                li.Tag = dr["image_index"].ToString();
                lvFree.Items.Add(li);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvFree.SelectedItems.Count < 1)
            {
                new FrmDialog("警告", "请选择要转入的空闲桌台", "1").ShowDialog();
                return;
            }
            string newDeskNo = lvFree.SelectedItems[0].Text;
            // A free desk shows its icon 6..11; a running one uses the same icon 6 lower.
            string imageIndex = (int.Parse(lvFree.SelectedItems[0].Tag.ToString()) - 6).ToString();
            if (data.Play_type == "2" || data.Play_type == "3")
                GlobalControl.getInstance().AADeskChangeDesk(data.small_ticket_no, newDeskNo, imageIndex);
            else
                GlobalControl.getInstance().changeTable(data.small_ticket_no, newDeskNo, imageIndex);
            this.DialogResult = DialogResult.OK;
            FrmMain.getInstance().ShowAllDesk();
        }

        private void FrmChangeDesk_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
