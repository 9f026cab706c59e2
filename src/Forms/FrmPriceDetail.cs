using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 时段价格: the time bands of one desk type with an hourly price for each weekday and for
    /// festival dates. Bands are added and removed as rows of the grid.
    /// </summary>
    public partial class FrmPriceDetail : FrmBase
    {
        private static FrmPriceDetail _this;
        private string deskType = "";
        private DataTable dtBands;

        public FrmPriceDetail()
        {
            InitializeComponent();
        }

        public static FrmPriceDetail getInstance()
        {
            if (_this == null)
                _this = new FrmPriceDetail();
            return _this;
        }

        /// <summary>
        /// deskType is the type id (t_Desk_Type.type).
        /// </summary>
        public void BindData(string deskType)
        {
            this.deskType = deskType;
            this.Text = "时段价格【" + GlobalControl.getInstance().getDescripteByDeskType(deskType) + "】";
            dtBands = GlobalControl.getInstance().getPriceDetailByDeskType(deskType).Tables["myTable"];
            dgDetail.AutoGenerateColumns = false;
            dgDetail.DataSource = dtBands;
        }

        /// <summary>
        /// Each cell's edit is committed to its band as it ends: Mono's grid drops the pending edit
        /// of a row left for the new row.
        /// </summary>
        private void dgDetail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            BindingContext[dtBands].EndCurrentEdit();
        }

        /// <summary>
        /// The bands as modifyPriceDetailByDeskType takes them (type, step, start, end, Monday ..
        /// Sunday, Festival), or null after telling the user what is wrong.
        /// </summary>
        private string[][] readBands()
        {
            dgDetail.EndEdit();
            System.Collections.Generic.List<string[]> list = new System.Collections.Generic.List<string[]>();
            foreach (DataRow row in dtBands.Rows)
            {
                // Rows left empty (the grid commits its blank new row when it is passed through) are no band.
                if (row.RowState == DataRowState.Deleted || (row["Time_start"].ToString().Trim() == "" && row["Time_end"].ToString().Trim() == ""))
                    continue;
                DateTime start, end;
                if (!DateTime.TryParse(row["Time_start"].ToString(), out start) || !DateTime.TryParse(row["Time_end"].ToString(), out end))
                {
                    new FrmDialog("提示", "时段的开始和结束时间格式为 时:分,例如 08:00", "1").ShowDialog();
                    return null;
                }
                string[] values = new string[12];
                values[0] = deskType;
                values[1] = row["Time_Step"].ToString() == "" ? "第" + (list.Count + 1) + "时段" : row["Time_Step"].ToString();
                values[2] = start.ToString("HH:mm");
                values[3] = end.ToString("HH:mm");
                string[] days = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday", "Festival" };
                for (int i = 0; i < days.Length; i++)
                    values[4 + i] = ClsRegular.getFormateDouble(row[days[i]].ToString());
                list.Add(values);
            }
            if (list.Count < 1)
            {
                new FrmDialog("提示", "请至少设置一个时段", "1").ShowDialog();
                return null;
            }
            return list.ToArray();
        }

        /// <summary>
        /// deletePriceByDeskType removes the t_Price row with the bands, so that row is written
        /// back unchanged (or with addDeskType's defaults when there was none).
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string[][] bands = readBands();
            if (bands == null || !FrmDeskInfo.checkOperate(this, "price_modify"))
                return;
            DataTable price = GlobalControl.getInstance().getPriceByDeskType(deskType).Tables["myTable"];
            string[] p = { "0", "10", "0", "0", "0.00", "0", "1", "0", "0" };
            if (price.Rows.Count > 0)
            {
                string[] cols = { "Time_unit", "Price_per_game", "Time_unit_valid", "Default_start_method", "Default_alert_money",
                                  "Default_alert_time", "Default_time_method", "Default_money_method", "Default_Checkout_method" };
                for (int i = 0; i < cols.Length; i++)
                    p[i] = price.Rows[0][cols[i]].ToString();
            }
            GlobalControl.getInstance().deletePriceByDeskType(deskType);
            GlobalControl.getInstance().modifyPriceByDeskType(deskType, p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8]);
            foreach (string[] band in bands)
                GlobalControl.getInstance().modifyPriceDetailByDeskType(band);
            BindData(deskType);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmPriceDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
