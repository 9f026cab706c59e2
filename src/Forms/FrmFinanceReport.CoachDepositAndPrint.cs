/*
 * Builds several finance report views on this form and handles their printing, export, totals and
 * page navigation. Each filler checks the query range, builds SQL in Access syntax (dates in
 * #...#, CDbl, IIF) or in the other dialect (dates in quotes, CASE), and passes it to
 * SetCurrentDataGird. That method hides every grid, shows the chosen one, and records it in _dg
 * along with pageSQL, sortData and sortTable. _dg is the state that SetSumaryData, the print,
 * export and copy buttons and the paging buttons all read, so a report must be filled before they
 * do anything useful. SetSumaryData picks a totals routine by the grid's Name, and printing must
 * run SetupThePrinting before the preview because the page handler draws through the printer
 * object it creates.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using BelbeTix.Controls;
using log4net;

namespace BelbeTix.Forms
{
    public partial class FrmFinanceReport : Office2007Form
    {

        #region 设备租赁报表

        /// <summary>
        /// 填充租赁设备汇总报表
        /// </summary>
        private void fillEquipmentSummaryRepory()
        {
            // An unset start or end time shows a prompt through emptyReportFunc and runs no query.
            if (IsTimeNotSet())
            {
                this.emptyReportFunc("请指定查询的起止时间");
            }
            else
            {
                // The wait cursor is restored at the end of this branch. An exception in between
                // would leave it showing.
                this.Cursor = Cursors.WaitCursor;
                string sqlEquipmentSummaryReport = "";
                // Both branches keep finished rentals (end_time not null) whose end time lies
                // strictly between the bounds for the current symbol, and total SumFare per Name.
                // The Access branch wraps the sum in CDbl so it comes back as a double.
                if (GlobalControl.IsAccess)
                {
                    sqlEquipmentSummaryReport += " Name,CDbl(SUM(SumFare)) AS SumFare ";
                    sqlEquipmentSummaryReport += "FROM t_Equipment_Rent ";
                    sqlEquipmentSummaryReport += "WHERE end_time is not null and end_time>#" +
                                                 StartTime + "# AND end_time<#" + EndTime + "# and symbol='" + GlobalControl.symbol +
                                                 "' GROUP BY Name";
                }
                else
                {
                    sqlEquipmentSummaryReport += " Name,SUM(SumFare) AS SumFare ";
                    sqlEquipmentSummaryReport += "FROM t_Equipment_Rent ";
                    sqlEquipmentSummaryReport += "WHERE end_time is not null and end_time>'" + StartTime + "' AND end_time<'" +
                                                 EndTime + "' and symbol='" + GlobalControl.symbol + "' GROUP BY Name";
                }
                // The SQL text starts at the column list. It is stored as the paging query, with
                // "name" as the sort column and no sort table.
                this.SetCurrentDataGird(dgEquipmentHireSummaryReport, sqlEquipmentSummaryReport, "name", string.Empty);
                this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString());
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region 陪打报表
        /// <summary>
        /// 填充陪打报表
        /// </summary>
        private void fillWaiterPlayReport()
        {
            // Detail rows of waiter play sessions, limited to sessions that have an end time and
            // an end_emp_id.
            if (IsTimeNotSet())
            {
                this.emptyReportFunc("请指定查询的起止时间");
            }
            else
            {
                // This report is bracketed by StartTransion and EndTransion where the equipment
                // and deposit reports switch the cursor instead.
                GlobalControl.StartTransion();
                string sqlWaiterPlayReport = " small_ticket_no,name,start_time,end_time,time_long,fare,brokerage,myfare,mybrokerage from t_waiter_play";
                // Both dialects select the same rows. Only the date delimiters differ: #...# for
                // Access, quotes otherwise.
                if (GlobalControl.IsAccess)
                {
                    sqlWaiterPlayReport += " where end_time is not null and end_time>#" + StartTime +
                                           "# and end_time<#" + EndTime + "# and end_emp_id is not null and symbol='" +
                                           GlobalControl.symbol + "' ";
                }
                else
                {
                    sqlWaiterPlayReport += " where end_time is not null and end_time>'" + StartTime + "' and end_time<'" + EndTime +
                                           "' and end_emp_id is not null and symbol='" + GlobalControl.symbol + "' ";
                }
                // Rows are sorted by end_time for paging.
                this.SetCurrentDataGird(dgWaiterPlayReport, sqlWaiterPlayReport, "end_time", string.Empty);
                this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString());
                GlobalControl.EndTransion();
            }
        }

        /// <summary>
        /// 填充陪打统计报表
        /// </summary>
        private void fillWaiterPlaySummaryReport()
        {
            if (IsTimeNotSet())
            {
                this.emptyReportFunc("请指定查询的起止时间");
            }
            else
            {
                // Unlike the detail report, this query joins t_waiter so each name's configured
                // rates can be shown beside its session totals.
                GlobalControl.StartTransion();
                string sqlWaiterPlaySummaryReport = string.Empty;
                sqlWaiterPlaySummaryReport += " name,time_long,fare,brokerage,myfare,mybrokerage ";
                sqlWaiterPlaySummaryReport += " from ( ";
                // The inner query groups by waiter name. It sums the session time, fare and
                // brokerage into time_long, myfare and mybrokerage. It uses max() to pull a single
                // configured fare and brokerage from t_waiter, because those columns are not
                // grouped.
                sqlWaiterPlaySummaryReport += " select twp.name,sum(time_long) as time_long,sum(twp.fare) as myfare,sum(twp.brokerage) as mybrokerage,max(tw.fare) as fare,max(tw.brokerage) as brokerage ";
                sqlWaiterPlaySummaryReport += " from t_waiter_play twp, t_waiter tw ";
                // Waiter rows are limited to the current symbol. Sessions are chosen by start time
                // here, unlike the detail report, which uses end time.
                sqlWaiterPlaySummaryReport += " where twp.symbol=tw.symbol and tw.symbol='" + GlobalControl.symbol + "' and twp.name=tw.name ";
                if (GlobalControl.IsAccess)
                {
                    sqlWaiterPlaySummaryReport += " and twp.Start_time>#" + StartTime + "# AND twp.Start_time<#" + EndTime +
                                                  "# and twp.end_emp_id is not null";
                }
                else
                {
                    sqlWaiterPlaySummaryReport += " and twp.Start_time>'" + StartTime + "' AND twp.Start_time<'" + EndTime +
                                                  "' and twp.end_emp_id is not null";
                }
                // The grouped result is wrapped as tempTable so the outer column list can reorder
                // the fields for the grid.
                sqlWaiterPlaySummaryReport += " group by twp.name ) tempTable ";
                this.SetCurrentDataGird(dgWaiterPlaySummaryReport, sqlWaiterPlaySummaryReport, "name", string.Empty);
                this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString());
                GlobalControl.EndTransion();
            }
        }

        #endregion

        #region 台内预收押金

        /// <summary>
        /// The only node this handler reacts to is the open-table deposit node. It first asks for a
        /// time range in the modal FrmTimeSpan dialog, then fills the report and records the node
        /// text, which later goes into the export file name.
        /// </summary>
        private void tvOthers_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            switch (e.Node.Text)
            {
                case "台内预收押金":
                    FrmTimeSpan.getInstance().ShowDialog();
                    this.fillDepositReport();
                    SelectedNodeText = e.Node.Text;
                    break;
            }
        }

        /// <summary>
        /// 填充台内预收押金
        /// </summary>
        private void fillDepositReport()
        {
            // The time check still applies, even though the query below does not filter on the
            // chosen range. The range is only shown in the heading label.
            if (IsTimeNotSet())
            {
                this.emptyReportFunc("请指定查询的起止时间");
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                string _sql = "";
                // An AA_no splits a table into sub-accounts, so the label becomes desk and
                // sub-number joined by a dash. For example, desk "8" with AA_no "2" gives "8-2",
                // and a null AA_no leaves just "8".
                if (GlobalControl.IsAccess)
                {
                    _sql += " IIF(AA_no is null,Desk_no,Desk_no+'-'+AA_no) AS Desk_no,CDbl(Deposit) AS Deposit ";
                }
                else
                {
                    _sql += " (case when AA_no is null then Desk_no else Desk_no+'-'+AA_no end) AS Desk_no,Deposit ";
                }
                // Live and cached play rows are merged with UNION, which also drops exact
                // duplicate rows. Only tables still open (End_time null) whose deposit text
                // differs from '0.00' are listed.
                _sql += "FROM (select * from t_play union select * from t_play_cache) tp WHERE Deposit <>'0.00' AND End_time is null";
                this.SetCurrentDataGird(dgDepositReport, _sql, "Desk_no", string.Empty);
                this.SetTimeArea("从" + StartTime.ToString() + "  到 " + EndTime.ToString() + "  〖台内预收押金〗");
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Clears the _this reference when the form closes, so a later request does not get a
        /// closed form back.
        /// </summary>
        private void FrmFinanceReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }

        /// <summary>
        /// Watches the raw key-down and system-key-down messages before the focused control sees
        /// them.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 256;
            const int WM_SYSKEYDOWN = 260;
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    // Returning true swallows Space so it does not reach the focused control.
                    case Keys.Space:
                        return true;
                    case Keys.Escape:
                        // Escape closes the form. Execution then falls through to return false.
                        this.Close();
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Two kinds of node live here. The root asks for a new time range and rebuilds the shift
        /// list. A child node shows one shift's stored handover text.
        /// </summary>
        private void tvHandOver_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Parent == null)
            {
                FrmTimeSpan.getInstance().ShowDialog();
                this.initTvHandOver();
            }
            else
            {
                SelectedNodeText = "交接班";
                this.Cursor = Cursors.WaitCursor;
                // The Tag was set by initTvHandOver to the shift's parsed start time. It is the
                // key for looking up the handover row.
                DateTime dt = (DateTime) e.Node.Tag;
                ArrayList al = new ArrayList();
                string _sql = string.Empty;
                if (GlobalControl.IsAccess)
                {
                    _sql = "select * from t_handover where start_time=#" + dt + "# and symbol='" + GlobalControl.symbol + "'";
                }
                else
                {
                    _sql = "select * from t_handover where start_time='" + dt + "' and symbol='" + GlobalControl.symbol + "'";
                }
                // If several rows match, only the first is shown.
                DataTable dataTable = DBO.getInstance().GetReturnDataTable(_sql);
                if (dataTable.Rows.Count > 0)
                {
                    string HeaderData = dataTable.Rows[0]["HeaderData"].ToString();
                    string RevenueData = dataTable.Rows[0]["RevenueData"].ToString();
                    string NewCardsData = dataTable.Rows[0]["NewCardsData"].ToString();
                    string GoodsOutData = dataTable.Rows[0]["GoodsOutData"].ToString();
                    string GoodsStorageData = dataTable.Rows[0]["GoodsStorageData"].ToString();
                    string CheckOutData = dataTable.Rows[0]["CheckOutData"].ToString();
                    string EndData = dataTable.Rows[0]["EndData"].ToString();
                    // The seven text sections are joined in a fixed order: header, revenue, new
                    // cards, goods out, goods storage, checkout, end.
                    string _Datas = HeaderData + RevenueData + NewCardsData + GoodsOutData + GoodsStorageData + CheckOutData + EndData;
                    // Each CRLF becomes ';' so that line breaks and any semicolons already in the
                    // text both split rows. For example, "A\r\nB;C\r\n" becomes "A", "B", "C" and
                    // a trailing empty string.
                    string[] _result = _Datas.Replace("\r\n", ";").Split(';');
                    for (int i = 0; i < _result.Length; i++)
                    {
                        al.Add(_result[i]);
                    }
                }
                else
                {
                    // A missing row (for example, a deleted shift) still yields a one-line report,
                    // so the grid is never left stale.
                    al.Add("没有找到该班次交接信息，可以已经被删除！");
                }
                // Text reports use the DataTable overload, which binds directly and hides the
                // paging panels.
                this.SetCurrentDataGird(dgTextReport, this.fillDataTable(al));
                this.SetTimeArea(e.Node.Text);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the child nodes under the first root node. Each child is one shift that ended
        /// within the chosen range, listed newest start time first.
        /// </summary>
        private void initTvHandOver()
        {
            this.tvHandOver.Nodes[0].Nodes.Clear();
            string _sql = string.Empty;
            if (GlobalControl.IsAccess)
            {
                // BETWEEN includes both bounds here, while the report fillers use strict
                // comparisons.
                _sql = "SELECT start_time,end_time FROM t_Handover  where symbol='" + GlobalControl.symbol + "' and end_time is not null and end_time between #" + this.StartTime + "# and #" + this.EndTime + "# ORDER BY Start_time desc";
            }
            else
            {
                _sql = "SELECT start_time,end_time FROM t_Handover  where symbol='" + GlobalControl.symbol + "' and end_time is not null and end_time between '" + this.StartTime + "' and '" + this.EndTime + "' ORDER BY Start_time desc";
            }
            DataTable dataTable = DBO.getInstance().GetReturnDataTable(_sql);
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // The start time is parsed into a DateTime for the Tag. A value that
                // DateTime.Parse cannot read throws here.
                string startTime = dataTable.Rows[i]["Start_time"].ToString();
                string str1 = string.Empty;
                var time1 = System.DateTime.Parse(startTime);
                if (dataTable.Rows[i]["End_time"].ToString() != string.Empty)
                {
                    str1 = dataTable.Rows[i]["End_time"].ToString();
                    var time2 = System.DateTime.Parse(str1);

                }
                else
                {
                    str1 = "现在";
                    var time2 = System.DateTime.Now;
                }
                // The node text is "start-end". Image index 5 is used for both the normal and the
                // selected state.
                TreeNode tnTemp = new TreeNode((startTime + "-" + str1), 5, 5);
                this.tvHandOver.Nodes[0].Nodes.Add(tnTemp);
                this.tvHandOver.ExpandAll();
                // Setting the Tag after the node is added is fine, because nothing reads it until
                // the node is clicked.
                tnTemp.Tag = time1;
            }
        }

        /// <summary>
        /// A bound counts as unset when its "yyyy-MM-dd HH:mm:ss" text equals DEFAULT_DATE. Either
        /// bound being unset is enough.
        /// </summary>
        private bool IsTimeNotSet()
        {
            return StartTime.ToString("yyyy-MM-dd HH:mm:ss") == DEFAULT_DATE || EndTime.ToString("yyyy-MM-dd HH:mm:ss") == DEFAULT_DATE;
        }

        private void SetTimeArea(string aString)
        {
            this.lblTime.Text = aString;
        }

        /// <summary>
        /// Unpaged binding for text reports. AutoGenerateColumns is turned off so only the grid's
        /// designed columns appear, and the paging and summary panels are hidden.
        /// </summary>
        private void SetCurrentDataGird(DataGridView _dgv, DataTable _dt)
        {
            this.txtSumaryData.Text = string.Empty;
            this.EnVisibleAllGrid();
            _dg = _dgv;
            _dg.AutoGenerateColumns = false;
            _dg.DataSource = _dt;
            _dg.Visible = true;
            _dg.Dock = DockStyle.Fill;
            this.pnlButtom.Visible = false;
            this.pnlShowPage.Visible = false;
        }

        /// <summary>
        /// Paged binding. It stores the query and its sort settings in the form fields that the
        /// paging code reads, then asks ClsPageSelect for the row and page counts.
        /// </summary>
        private void SetCurrentDataGird(DataGridView _dgv, string _sql, string _sortData, string _sortTable)
        {
            this.txtSumaryData.Text = string.Empty;
            this.pnlButtom.Visible = true;
            this.pnlShowPage.Visible = true;
            this.EnVisibleAllGrid();
            _dgv.Visible = true;
            // _dg must be set before SetItemForPageCombo, because when there are zero pages that
            // method clears _dg's data source.
            _dg = _dgv;
            pageSQL = _sql; sortData = _sortData; sortTable = _sortTable;
            _dgv.Dock = DockStyle.Fill;

            // local[0] holds the row count and local[1] holds the page count.
            int[] local = ClsPageSelect.GetPageNum(_sql);
            rowCount = local[0];
            pageCount = local[1];
            this.lblTotal.Text = "共 " + pageCount + " 页";
            this.SetItemForPageCombo(pageCount);
        }

        /// <summary>
        /// Fills the page combo with the one-based page numbers "1" to itemCount. For example, 3
        /// pages give "1", "2", "3", and the combo's zero-based SelectedIndex is one less than the
        /// page number.
        /// </summary>
        private void SetItemForPageCombo(int itemCount)
        {
            this.current.Items.Clear();
            for (int i = 1; i <= itemCount; i++)
            {
                this.current.Items.Add(i.ToString());
            }
            // With pages, the first page is selected. With none, the current grid is emptied so
            // rows from an earlier report do not linger.
            if (itemCount > 0)
            {
                this.current.SelectedIndex = 0;
            }
            else
            {
                _dg.DataSource = null;
            }
        }

        /// <summary>
        /// Hides all fifteen report grids so that only the one a report selects is visible
        /// afterwards.
        /// </summary>
        private void EnVisibleAllGrid()
        {
            this.dgWaiterPlayReport.Visible = false;
            this.dgTextReport.Visible = false;
            this.dgTempSaleReport.Visible = false;
            this.dgStoreDetailReport.Visible = false;
            this.dgGoodsOutSummaryReport.Visible = false;
            this.dgGoodsOutSummaryByTypeReport.Visible = false;
            this.dgGoodsOutReport.Visible = false;
            this.dgGoodsInSummaryReport.Visible = false;
            this.dgGoodsInReport.Visible = false;
            this.dgGoodsInOutReport.Visible = false;
            this.dgEquipmentHireSummaryReport.Visible = false;
            this.dgEquipmentHireReport.Visible = false;
            this.dgDepositReport.Visible = false;
            this.dgCashReport.Visible = false;
            this.dgWaiterPlaySummaryReport.Visible = false;
        }

        /// <summary>
        /// Chooses a totals routine by the current grid's Name. Renaming a grid in the designer
        /// breaks this match silently.
        /// </summary>
        private void SetSumaryData()
        {
            this.pnlButtom.Visible = true;
            this.pnlShowPage.Visible = true;
            switch (_dg.Name)
            {
                case "dgCashReport":
                    this.GetCashReportData();
                    break;
                case "dgStoreDetailReport":
                    this.GetStoreDetailReportData();
                    break;
                case "dgTempSaleReport":
                    this.GetTempSaleReportData();
                    break;
                case "dgGoodsInOutReport":
                    this.GetGoodsInOutReportData();
                    break;
                // Text reports hide the paging and summary panels again.
                case "dgTextReport":
                    this.pnlButtom.Visible = false;
                    this.pnlShowPage.Visible = false;
                    break;
                // The goods-in reports have no totals, so the summary box is left untouched.
                case "dgGoodsInReport":
                    break;
                case "dgGoodsInSummaryReport":
                    break;
                case "dgGoodsOutReport":
                    this.GetGoodsOutReportData();
                    break;
                case "dgGoodsOutSummaryReport":
                    this.GetGoodsOutSummaryReportData();
                    break;
                case "dgGoodsOutSummaryByTypeReport":
                    this.GetGoodsOutSummaryByTypeReportData();
                    break;
                case "dgEquipmentHireReport":
                    this.GetEquipmentHireReportData();
                    break;
                case "dgEquipmentHireSummaryReport":
                    this.GetEquipmentHireSummaryReportData();
                    break;
                case "dgWaiterPlayReport":
                    this.GetWaiterPlayReportData();
                    break;
                case "dgDepositReport":
                    this.GetDepositReportData();
                    break;
                case "dgWaiterPlaySummaryReport":
                    this.GetWaiterPlaySummaryReportData();
                    break;
            }
        }

        /// <summary>
        /// Totals come from the rows the grid currently holds. double.Parse throws on an empty or
        /// non-numeric cell in Column11 to Column15.
        /// </summary>
        private void GetCashReportData()
        {
            double sumDeskCosts = 0; double sumGoodsCosts = 0; double sumRentCosts = 0; double sumWaiterPlayCosts = 0; double sumPrepaySb = 0;
            string _sp = "  ";
            double sumPopedomPrepay = 0;//会员卡内预扣预收合计
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                sumDeskCosts = sumDeskCosts + double.Parse(_dg.Rows[i].Cells["Column11"].Value.ToString());
                sumGoodsCosts = sumGoodsCosts + double.Parse(_dg.Rows[i].Cells["Column12"].Value.ToString());
                sumRentCosts = sumRentCosts + double.Parse(_dg.Rows[i].Cells["Column13"].Value.ToString());
                sumWaiterPlayCosts = sumWaiterPlayCosts + double.Parse(_dg.Rows[i].Cells["Column14"].Value.ToString());
                sumPrepaySb = sumPrepaySb + double.Parse(_dg.Rows[i].Cells["Column15"].Value.ToString());
                double popedomPrepay = 0.0;
                // The card-deduction column uses TryParse, so a blank or unreadable cell counts as
                // 0.
                double.TryParse(_dg.Rows[i].Cells["Column7"].Value.ToString(), out popedomPrepay);
                sumPopedomPrepay = sumPopedomPrepay + popedomPrepay;
            }
            this.txtSumaryData.Text = string.Empty;
            // "#0.00" always shows two decimals and at least one integer digit. For example,
            // 1234.5 gives "1234.50" and 0 gives "0.00".
            this.txtSumaryData.Text += "桌台费:￥" + sumDeskCosts.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "商品费:￥" + sumGoodsCosts.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "出租费:￥" + sumRentCosts.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "陪打费:￥" + sumWaiterPlayCosts.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "卡内扣除:￥" + sumPopedomPrepay.ToString("#0.00") + _sp;
        }

        /// <summary>
        /// Adds up cash and recharge amounts and the stored time, count and day values. The last
        /// three arrive as text with a unit suffix.
        /// </summary>
        private void GetStoreDetailReportData()
        {
            double sumCash = 0.0;
            double sumRecharge = 0.0;
            string _sp = "  ";
            string sumInPopedomTimes = string.Empty;
            string sumHoldTimeLong = string.Empty;
            string sumHoldDays = string.Empty;
            int _InPopedomTimes = 0;
            double _HoldTimeLong = 0.0;
            int _HoldDays = 0;
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                sumCash = sumCash + double.Parse(_dg.Rows[i].Cells["Column18"].Value.ToString());
                sumRecharge = sumRecharge + double.Parse(_dg.Rows[i].Cells["Column19"].Value.ToString());
                sumHoldTimeLong = _dg.Rows[i].Cells["Column77"].Value.ToString();
                sumInPopedomTimes = _dg.Rows[i].Cells["Column78"].Value.ToString();
                sumHoldDays = _dg.Rows[i].Cells["Column79"].Value.ToString();
                // The duration has its last two characters cut off before parsing. For example,
                // "2.50小时" gives 2.50. A value shorter than two characters makes Substring throw.
                if (sumHoldTimeLong != string.Empty)
                {
                    _HoldTimeLong += double.Parse(sumHoldTimeLong.Substring(0, sumHoldTimeLong.Length - 2));
                }
                // Count and day values drop one trailing character, so "3次" gives 3 and "2天" gives
                // 2. Empty cells are skipped.
                if (sumInPopedomTimes != string.Empty)
                {
                    _InPopedomTimes += int.Parse(sumInPopedomTimes.Substring(0, sumInPopedomTimes.Length - 1));
                }
                if (sumHoldDays != string.Empty)
                {
                    _HoldDays += int.Parse(sumHoldDays.Substring(0, sumHoldDays.Length - 1));
                }
            }
            this.txtSumaryData.Text = string.Empty;
            this.txtSumaryData.Text += "收取现金￥" + sumCash.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "存入卡内金额￥" + sumRecharge.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "存入卡内次数:" + _InPopedomTimes + "次" + _sp;
            this.txtSumaryData.Text += "存入卡内时长:" + _HoldTimeLong.ToString("#0.00") + "小时" + _sp;
            this.txtSumaryData.Text += "存入卡内天数:" + _HoldDays + "天" + _sp;
        }

        private void GetTempSaleReportData()
        {
            double sum = 0.0;
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                sum = sum + double.Parse(_dg.Rows[i].Cells["Column25"].Value.ToString());
            }
            this.txtSumaryData.Text = string.Empty;
            this.txtSumaryData.Text += "临时外卖金额￥" + sum.ToString("#0.00");
        }

        /// <summary>
        /// Column31 is summed as cost, Column33 as expected sales and Column34 as expected profit.
        /// </summary>
        private void GetGoodsInOutReportData()
        {
            double costs = 0.0; double saleMoney = 0.0; double sum = 0.0;
            string _sp = "  ";
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                costs = costs + double.Parse(_dg.Rows[i].Cells["Column31"].Value.ToString());
                saleMoney = saleMoney + double.Parse(_dg.Rows[i].Cells["Column33"].Value.ToString());
                sum = sum + double.Parse(_dg.Rows[i].Cells["Column34"].Value.ToString());
            }
            this.txtSumaryData.Text = "合计：";
            this.txtSumaryData.Text += "成本金额￥" + costs.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "预计销售金额￥" + saleMoney.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "预计利润￥" + sum.ToString("#0.00");
        }

        private void GetGoodsOutReportData()
        {
            double allMoney = 0.0; double allPrice = 0.0;
            string _sp = "  ";
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                allMoney = allMoney + double.Parse(_dg.Rows[i].Cells["Column43"].Value.ToString());
                allPrice = allPrice + double.Parse(_dg.Rows[i].Cells["Column45"].Value.ToString());
            }
            this.txtSumaryData.Text = "";
            this.txtSumaryData.Text += "合计金额￥" + allMoney.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "合计利润￥" + allPrice.ToString("#0.00") + _sp;

        }

        private void GetGoodsOutSummaryReportData()
        {
            double allMoney = 0.0; double allPrice = 0.0;
            string _sp = "  ";
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                allMoney = allMoney + double.Parse(_dg.Rows[i].Cells["dataGridViewTextBoxColumn16"].Value.ToString());
                allPrice = allPrice + double.Parse(_dg.Rows[i].Cells["dataGridViewTextBoxColumn18"].Value.ToString());
            }
            this.txtSumaryData.Text = string.Empty;
            this.txtSumaryData.Text += "合计金额￥" + allMoney.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "合计利润￥" + allPrice.ToString("#0.00") + _sp;
        }

        private void GetGoodsOutSummaryByTypeReportData()
        {
            double allMoney = 0.0;
            double allPrice = 0.0;
            string _sp = "  ";
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                allMoney = allMoney + double.Parse(_dg.Rows[i].Cells["Column48"].Value.ToString());
                allPrice = allPrice + double.Parse(_dg.Rows[i].Cells["Column50"].Value.ToString());
            }
            this.txtSumaryData.Text = string.Empty;
            this.txtSumaryData.Text += "合计金额￥" + allMoney.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "合计利润￥" + allPrice.ToString("#0.00") + _sp;
        }

        /// <summary>
        /// Unparsable fare cells count as 0, unlike the summary rental report, which uses
        /// double.Parse.
        /// </summary>
        private void GetEquipmentHireReportData()
        {
            double allCosts = 0.0;
            string _sp = "  ";
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                double fare = 0.0;
                double.TryParse(_dg.Rows[i].Cells["Column55"].Value.ToString(), out fare);
                allCosts = allCosts + fare;
            }
            this.txtSumaryData.Text = "合计租金￥" + allCosts.ToString("#0.00") + _sp;
        }

        private void GetEquipmentHireSummaryReportData()
        {
            double allCosts = 0.0;
            string _sp = "  ";
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                allCosts = allCosts + double.Parse(_dg.Rows[i].Cells["dataGridViewTextBoxColumn21"].Value.ToString());
            }
            this.txtSumaryData.Text = "合计租金￥" + allCosts.ToString("#0.00") + _sp;
        }

        /// <summary>
        /// TryParse means a blank fare or brokerage contributes 0 instead of throwing.
        /// </summary>
        private void GetWaiterPlayReportData()
        {
            double allMyMoney = 0.0; double allMyPrice = 0.0;
            string _sp = "  ";
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                double myFare = 0.0; double myBrokerage = 0.0;
                double.TryParse(_dg.Rows[i].Cells["Column60"].Value.ToString(), out myFare);
                double.TryParse(_dg.Rows[i].Cells["Column61"].Value.ToString(), out myBrokerage);
                allMyMoney = allMyMoney + myFare;
                allMyPrice = allMyPrice + myBrokerage;
            }
            this.txtSumaryData.Text = string.Empty;
            this.txtSumaryData.Text += "合计陪打金额￥" + allMyMoney.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "合计陪打提成￥" + allMyPrice.ToString("#0.00") + _sp;
        }

        /// <summary>
        /// Totals the deposit column of the open-table report. double.Parse throws if a cell is
        /// empty.
        /// </summary>
        private void GetDepositReportData()
        {
            double sum = 0.0;
            string _sp = "  ";
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                sum = sum + double.Parse(_dg.Rows[i].Cells["Column63"].Value.ToString());
            }
            this.txtSumaryData.Text = "合计押金￥" + sum.ToString("#0.00") + _sp;
        }

        /// <summary>
        /// dataGridViewTextBoxColumn3 is summed as hours, dataGridViewTextBoxColumn6 as fare and
        /// dataGridViewTextBoxColumn17 as brokerage.
        /// </summary>
        private void GetWaiterPlaySummaryReportData()
        {
            double sumTime = 0.0; double sumAllFare = 0.0; double sumBrokerage = 0.0;
            string _sp = "  ";
            for (int i = 0; i < _dg.Rows.Count; i++)
            {
                sumTime = sumTime + double.Parse(_dg.Rows[i].Cells["dataGridViewTextBoxColumn3"].Value.ToString());
                sumAllFare = sumAllFare + double.Parse(_dg.Rows[i].Cells["dataGridViewTextBoxColumn6"].Value.ToString());
                sumBrokerage = sumBrokerage + double.Parse(_dg.Rows[i].Cells["dataGridViewTextBoxColumn17"].Value.ToString());
            }
            this.txtSumaryData.Text = "合计陪打时长：" + sumTime.ToString("#0.00") + "小时" + _sp;
            this.txtSumaryData.Text += "合计陪打金额￥" + sumAllFare.ToString("#0.00") + _sp;
            this.txtSumaryData.Text += "合计陪打提成￥" + sumBrokerage.ToString("#0.00") + _sp;
        }

        /// <summary>
        /// 打印按钮
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing needs a selected report with at least one row.
            if (_dg == null)
            {
                ClsMsg.msgBox("提示", "请先选择要打印的报表文件", this);
            }
            else
            {
                if (_dg.Rows.Count < 1)
                {
                    ClsMsg.msgBox("提示", "该报表中不存在要打印的信息", this);
                }
                else
                {
                    // The preview only opens if the user confirmed the print dialog. The preview
                    // then raises PrintPage for each page it renders.
                    if (SetupThePrinting("营业报表"))
                    {
                        PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
                        printPreviewDialog.Document = this.MyPrintDocument;
                        printPreviewDialog.ShowDialog();
                        printPreviewDialog.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Each call draws the next page through the DataGridViewPrinter made in SetupThePrinting.
        /// Leaving HasMorePages false ends the document.
        /// </summary>
        private void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            bool hasMorePages = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (hasMorePages) e.HasMorePages = true;
        }

        /// <summary>
        /// Shows a print dialog with page ranges, selection, print-to-file, help and network
        /// options all off. Cancelling returns false and leaves the document settings unchanged.
        /// </summary>
        private bool SetupThePrinting(string caption)
        {
            PrintDialog MyPrintDialog = new PrintDialog();
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;
            if (MyPrintDialog.ShowDialog() != DialogResult.OK) return false;
            MyPrintDocument.DocumentName = caption;
            MyPrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
            // The document takes the chosen printer's default page settings. Margins are then
            // narrowed to 5 left and right and 10 top and bottom, in hundredths of an inch.
            MyPrintDocument.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            MyPrintDocument.DefaultPageSettings.Margins = new Margins(5, 5, 10, 10);
            // A new printer object is built on each run, bound to the current _dg, with the
            // caption as a bold 18-point Tahoma title.
            MyDataGridViewPrinter = new DataGridViewPrinter(_dg, MyPrintDocument, false, true, caption, new Font("Tahoma", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            return true;
        }

        /// <summary>
        /// 导出到EXCEL
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (_dg == null)
            {
                ClsMsg.msgBox("提示", "请先选择要导出到Excel的报表文件", this);
            }
            else
            {
                if (_dg.Rows.Count < 1)
                {
                    ClsMsg.msgBox("提示", "该报表中不存在要导出到Excel的信息", this);
                }
                else
                {
                    // The file name is the AppTitle from AppConfig.ini, the last selected node
                    // text and today's date, with an .xls extension.
                    string tilteMsg = ClsOperateIni.IniReadValue("OFFICIAL", "AppTitle", Application.StartupPath + "//AppConfig.ini") + " " + SelectedNodeText + " " + System.DateTime.Now.ToString("yyyy年MM月dd日") + ".xls";
                    string filePath = ClsExportExcel.export(tilteMsg, this.lblTime.Text, string.Empty, _dg, this);
                    // A result of "-1" means no file was produced, so the open-file prompt is
                    // skipped.
                    if (filePath != "-1")
                    {
                        if (new FrmDialog("文件保存成功", "查看?", "2").confirm().DialogResult == DialogResult.OK)
                        {
                            // Process.Start on the file path opens it in whatever program the
                            // system associates with .xls files.
                            Process.Start(filePath);
                        }
                        // DialogResult is set back to None. Any other value would close this form
                        // when it is shown as a modal dialog.
                        this.DialogResult = DialogResult.None;
                    }
                }
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copies the text of the current totals line, which is empty after a new report is
            // bound until totals are computed.
            Clipboard.SetDataObject(this.txtSumaryData.Text);
        }

        /// <summary>
        /// ChangeCurrentPageIndex takes a one-based page number, so 1 is the first page.
        /// </summary>
        private void first_Click(object sender, EventArgs e)    //首页
        {
            if (current.Items.Count < 1) return;
            ChangeCurrentPageIndex(1);
        }

        private void prev_Click(object sender, EventArgs e)     //上一页
        {
            if (current.Items.Count < 1) return;
            // SelectedIndex is zero-based, so passing it unchanged as a one-based number gives the
            // previous page. For example, on page 3 (index 2) it requests page 2. On page 1 (index
            // 0) it does nothing.
            int temp = current.SelectedIndex;
            if (temp == 0)
            {
                return;
            }
            else
            {
                ChangeCurrentPageIndex(temp);
            }
        }

        private void next_Click(object sender, EventArgs e)     //下一页
        {
            if (current.Items.Count < 1) return;
            // Adding 2 to the zero-based index gives the next one-based page. For example, index 2
            // (page 3) gives page 4, and nothing happens when that exceeds the page count.
            int temp = current.SelectedIndex + 2;
            if (temp > current.Items.Count)
            {
                return;
            }
            else
            {
                ChangeCurrentPageIndex(temp);
            }
        }

        private void last_Click(object sender, EventArgs e)     //尾页
        {
            if (current.Items.Count < 1) return;
            // The item count equals the page count, so it is the last one-based page number.
            int lastIndex = current.Items.Count;
            ChangeCurrentPageIndex(lastIndex);
        }
    }
}
