/*
 * Fills and drives the service panel of the main form. The desk selected in listView1 supplies a
 * small_ticket_no, and refreshAssistantData sends it to the grid binder of whichever tab is
 * active. Button and double-click handlers record goods sales, equipment rentals and returns, and
 * coach sessions through GlobalControl, then rebind the affected grid; returns and session ends
 * also re-run initData on any FrmBalance whose ticket matches an entry in GlobalControl.frmArr.
 * Handlers that change business data first refuse manager logins, and those that add to a desk
 * also reject play_type "2" or empty. refreshAlert scans open plays for deposit, time and birthday
 * alerts, stores flagged tickets in the ini file, and reloads them into
 * GlobalControl.ArrAertRecord.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;
using DevComponents.DotNetBar;

namespace BelbeTix.Forms
{
    public partial class FrmMain : FrmBase
    {
        #region 绑定方法

        /// <summary>
        /// Writes the selected desk row into txtPlayInfo and textBox1, reading sub-items by fixed
        /// position. The column order of listView1 must therefore keep indexes 0 to 12 and 16 where
        /// this code expects them.
        /// </summary>
        public void fillDeskPlayInfo(ListViewItem item)
        {
            // The header line is always written: sub-item 0 with sub-item 1 in parentheses. It
            // replaces whatever txtPlayInfo held before.
            this.txtPlayInfo.Text = item.SubItems[0].Text+"("+item.SubItems[1].Text+")"+"\r\n";
            // Only when sub-item 2 has text are the time and fee lines appended; sub-item 2 itself
            // is never printed. When it is empty, textBox1 is not touched at all and keeps its
            // previous text.
            if (item.SubItems[2].Text != "")
            {
                this.txtPlayInfo.Text += "开始时间  " + item.SubItems[3].Text + "\r\n";
                this.txtPlayInfo.Text += "消费情况  " + item.SubItems[4].Text + "\r\n";
                this.txtPlayInfo.Text += "桌台费    " + item.SubItems[6].Text + "\r\n";
                this.txtPlayInfo.Text += "商品费    " + item.SubItems[7].Text + "\r\n";
                this.txtPlayInfo.Text += "出租费    " + item.SubItems[8].Text + "\r\n";
                this.txtPlayInfo.Text += "陪打费    " + item.SubItems[9].Text + "\r\n";
                this.txtPlayInfo.Text += "并单费    " + item.SubItems[10].Text + "\r\n";
                this.txtPlayInfo.Text += "总费用    " + item.SubItems[11].Text + "\r\n";

                // The ticket number comes from the itemData in the item's Tag, not from a
                // sub-item. Every item in listView1 must carry an itemData Tag or this cast
                // throws.
                string small_ticket_no =  ((itemData)item.Tag).small_ticket_no;
                string desk_no = item.SubItems[0].Text;
                string start_time = item.SubItems[3].Text;
                // Ticket, desk and start time must all be non-empty before the real values are
                // shown. Otherwise textBox1 gets the same labels with no values, which clears
                // anything left over from an earlier desk.
                if (small_ticket_no != "" && desk_no != "" && start_time != "")
                {
                    textBox1.Text = "提醒/押金 "+item.SubItems[5].Text;
                    textBox1.Text += "\r\n\r\n";
                    textBox1.Text +="会员卡号  " + item.SubItems[12].Text;
                    textBox1.Text += "\r\n\r\n";
                    textBox1.Text +="卡内余额  " + item.SubItems[16].Text;
                    textBox1.Text += "\r\n\r\n";
                    // A new DeskCombineAndChange is built on each call from the ticket, desk and
                    // start time, and its ToString result is shown as the transfer/merge text.
                    DeskCombineAndChange deskCAndC = new DeskCombineAndChange(small_ticket_no, desk_no, start_time, true);
                    textBox1.Text +="转台并单  " + deskCAndC.ToString();
                    textBox1.Text += "\r\n\r\n";
                    // CheckDeskSameGroup runs a database query on every refresh of this tab and
                    // returns the other desks of the group as text.
                    textBox1.Text +="同组桌台  " + CheckDeskSameGroup(desk_no);
                }
                else
                {
                    textBox1.Text = "提醒/押金 ";
                    textBox1.Text += "\r\n\r\n";
                    textBox1.Text +="会员卡号  ";
                    textBox1.Text += "\r\n\r\n";
                    textBox1.Text +="卡内余额  ";
                    textBox1.Text += "\r\n\r\n";
                    textBox1.Text += "转台并单  ";
                    textBox1.Text += "\r\n\r\n";
                    textBox1.Text += "同组桌台  ";
                }
            }
        }

        /// <summary>
        /// 给商品消售数据表绑定数据
        /// </summary>
        /// <param name="small_ticket_no"></param>
        public void bindToDgGoodInnerSale(string small_ticket_no)
        {
            // Binds the table named myTable from getGoodsSaleRecord. With AutoGenerateColumns off,
            // only the designer-defined columns appear, so their DataPropertyName values must
            // match the query's column names.
            DataSet ds = GlobalControl.getInstance().getGoodsSaleRecord(small_ticket_no);
            this.dgInnerGoodSale.AutoGenerateColumns = false;
            this.dgInnerGoodSale.DataSource = ds.Tables["myTable"];
           
        }

        /// <summary>
        /// 给商品外卖数据表绑定数据
        /// </summary>
        public void bindToDgGoodOuterSale()
        {
            // The goodOuterTime value in the checkout section sets the time passed to
            // getGoodsOuterSaleRecord. An empty value falls back to the current time, and a value
            // DateTime.Parse cannot read throws here.
            string aTime = ClsOperateIni.IniReadValue("checkout", "goodOuterTime", mainIniPath);
            DateTime checkTime;
            if (aTime == "")
            {
                checkTime = System.DateTime.Now;
            }
            else
            {
                checkTime = System.DateTime.Parse(aTime);
            }
            DataSet ds = GlobalControl.getInstance().getGoodsOuterSaleRecord(checkTime);
            this.dgOuterGoodSale.AutoGenerateColumns = false;
            this.dgOuterGoodSale.DataSource = ds.Tables["myTable"];

        }

        /// <summary>
        /// 给器械出租数据表绑定数据
        /// </summary>
        /// <param name="small_ticket_no"></param>
        public void bindToDgEquipmentHire(string small_ticket_no)
        {
            // Binds the rentals of this ticket; callers pass a real ticket, since
            // refreshAssistantData clears the grid itself for "0" and empty.
            DataSet ds = GlobalControl.getInstance().getEquipmentRentRecord(small_ticket_no);
            
            this.dgEquipmentHire.AutoGenerateColumns = false;
            this.dgEquipmentHire.DataSource = ds.Tables["myTable"];
            //设置选中行
            int lastRowIndex = this.dgEquipmentHire.Rows.Count - 1;
            // After binding, the last row is selected so that buttonX13 acts on it when nothing
            // else is chosen. An empty table gives lastRowIndex -1 and nothing is selected.
            if (lastRowIndex > -1)
            {
                this.dgEquipmentHire.Rows[lastRowIndex].Selected = true;
            }
        }

        /// <summary>
        /// 给教练陪打数据表绑定数据
        /// </summary>
        /// <param name="small_ticket_no"></param>
        public void bindToDgWaiterPlay(string small_ticket_no)
        {
            // Same pattern as the rental grid: bind this ticket's coach sessions, then select the
            // last row for buttonX17.
            DataSet ds = GlobalControl.getInstance().getWaiterPlayRecord(small_ticket_no);

            this.dgWaiterPlay.AutoGenerateColumns = false;
            this.dgWaiterPlay.DataSource = ds.Tables["myTable"];
            //设置选中行
            int lastRowIndex = this.dgWaiterPlay.Rows.Count - 1;
            // An empty result gives -1 here and leaves the grid with no selection, so buttonX17
            // returns at once.
            if (lastRowIndex > -1)
            {
                this.dgWaiterPlay.Rows[lastRowIndex].Selected = true;
            }
        }

        /// <summary>
        /// 给并单数据表绑定数据
        /// </summary>
        /// <param name="small_ticket_no"></param>
        public void bindToCombineBill(string small_ticket_no)
        {
            // Binds the merge records of this ticket; unlike the rental and coach grids, no row is
            // selected afterwards.
            DataSet ds = GlobalControl.getInstance().getCombineBill(small_ticket_no);

            this.dgCombine.AutoGenerateColumns = false;
            this.dgCombine.DataSource = ds.Tables["myTable"];
        }

        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string escapeSqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b. Null passes through as null, which string concatenation then treats as
            // empty.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs SelectInnerGoods, then empties tstxt1 so the box is blank for the next entry.
        /// </summary>
        private void tsb1_Click(object sender, EventArgs e)
        {
            SelectInnerGoods();
            tstxt1.Text = string.Empty;
        }

        private void tstxt1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in tstxt1 reuses the button handler with null sender and args; tsb1_Click
            // reads neither, so this matches a click.
            if (e.KeyCode == Keys.Return)
            {
                tsb1_Click(null, null);
            }
        }

        private void tsb_1_Click(object sender, EventArgs e)
        {
            // The category key is the clicked ToolStripButton's Tag. This handler only works when
            // wired to ToolStripButtons whose Tag is set, and the result is bound to dgInnerGoods.
            DataTable _dt = GlobalControl.getInstance().getGoodsList(((ToolStripButton)sender).Tag.ToString()).Tables["myTable"];
            this.dgInnerGoods.AutoGenerateColumns = false;
            this.dgInnerGoods.DataSource = _dt;
        }
        private void tsb_2_Click(object sender, EventArgs e)
        {
            // Same as tsb_1_Click, but the goods list is bound to dgOuterGoods.
            DataTable _dt = GlobalControl.getInstance().getGoodsList(((ToolStripButton)sender).Tag.ToString()).Tables["myTable"];
            this.dgOuterGoods.AutoGenerateColumns = false;
            this.dgOuterGoods.DataSource = _dt;
        }

        /// <summary>
        /// 刷新辅助功能数据
        /// </summary>
        /// <param name="small_ticket_no"></param>
        private void refreshAssistantData(string small_ticket_no,string tabText)
        {
            // initAssistantData runs first on every call. After that, only the grid of the tab
            // whose caption equals tabText is refreshed, so the captions in this switch must match
            // the tab texts exactly; an unknown caption refreshes nothing further.
            initAssistantData();
            switch (tabText)
            {
                case "开台信息":
                    if (this.listView1.SelectedItems.Count > 0)
                    {
                        // This tab reads the desk row straight from listView1 and ignores
                        // small_ticket_no. With no selection nothing is refilled.
                        fillDeskPlayInfo(this.listView1.SelectedItems[0]);
                    }
                    break;
                case "商品内销":
                    // small_ticket_no is "0" when the tab changed with no desk selected, and ""
                    // when a selection change deselected an item. Both clear the grid instead of
                    // querying.
                    if (small_ticket_no == "0")
                    {
                        this.dgInnerGoodSale.DataSource = null;
                    }
                    else if (small_ticket_no == "")
                    {
                        this.dgInnerGoodSale.DataSource = null;
                    }
                    else
                    {
                        bindToDgGoodInnerSale(small_ticket_no);
                    }
                    break;
                case "商品外卖":
                    // bindToDgGoodOuterSale takes no ticket, so this tab rebinds whatever the
                    // selection is, including none.
                    bindToDgGoodOuterSale();
                    break;
                case "器械出租":
                    if (small_ticket_no == "0")
                    {
                        this.dgEquipmentHire.DataSource = null;
                    }
                    else if (small_ticket_no == "")
                    {
                        this.dgEquipmentHire.DataSource = null;
                    }
                    else
                    {
                        bindToDgEquipmentHire(small_ticket_no);
                    }
                    break;
                case "教练陪打":
                    if (small_ticket_no == "0")
                    {
                        this.dgWaiterPlay.DataSource = null;
                    }
                    else if (small_ticket_no == "")
                    {
                        this.dgWaiterPlay.DataSource = null;
                    }
                    else
                    {
                        bindToDgWaiterPlay(small_ticket_no);
                    }
                    break;
                case "并单记录":
                    if (small_ticket_no == "0")
                    {
                        this.dgCombine.DataSource = null;
                    }
                    else if (small_ticket_no == "")
                    {
                        this.dgCombine.DataSource = null;
                    }
                    else
                    {
                        bindToCombineBill(small_ticket_no);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 判断桌台是否同组
        /// </summary>
        /// <param name="aDeskNo"></param>
        /// <returns></returns>
        private string CheckDeskSameGroup(string aDeskNo)
        {
            // Returns the other desks in the same t_group group as aDeskNo for the current symbol,
            // joined with ", ". For example, group rows for desks 3 and 5 give "3, 5". A desk with
            // no group row, or alone in its group, gives an empty string.
            string deskList = "";

            string aSql = "select desk_no from t_group where group_id=(select group_id from t_group where desk_no='" + escapeSqlText(aDeskNo) + "' and symbol='"+escapeSqlText(GlobalControl.symbol)+"') and desk_no<>'"+escapeSqlText(aDeskNo)+"' and symbol='"+escapeSqlText(GlobalControl.symbol)+"'";

            DataTable dt = DBO.getInstance().GetReturnDataTable(aSql);
            for(int i=0;i<dt.Rows.Count;i++)
            {
                // The separator goes before every entry except the first, so no trailing comma is
                // left.
                if (i > 0)
                {
                    deskList = deskList + ", ";
                }
                deskList = deskList + dt.Rows[i]["desk_no"];
            }
            return deskList;
        }

        private void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            string small_ticket_no;
            // With no desk selected, the value "0" is passed, which the data tabs treat as a
            // request to clear their grid.
            if (this.listView1.SelectedItems.Count < 1)
                small_ticket_no = "0";
            else
                small_ticket_no = ((itemData)this.listView1.SelectedItems[0].Tag).small_ticket_no;
            // The new tab's caption, not its name, selects the branch in refreshAssistantData.
            refreshAssistantData(small_ticket_no, e.NewTab.Text);
        }

        #region 点击列表
        /// <summary>
        /// ListView选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            
            // On deselection e.IsSelected is false and the ticket stays empty, so the active tab's
            // grid is cleared. Selecting a different item also raises this event for the new item,
            // which then binds its ticket.
            string small_ticket_no="";
            if (e.IsSelected)
                small_ticket_no = ((itemData)e.Item.Tag).small_ticket_no;
            //select tab
            string tabText = this.tabControl1.SelectedTab.Text;
            refreshAssistantData(small_ticket_no, tabText);

        }


        #endregion

        /// <summary>
        /// Opens the inner goods sale dialog for the selected desk after three checks: not a
        /// manager login, a desk selected, and play_type neither "2" nor empty. saleFunc runs
        /// before ShowDialog so the shared FrmGoodsInnerSale instance holds this desk and ticket
        /// when it opens.
        /// </summary>
        private void buttonX8_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            if (this.listView1.SelectedItems.Count < 1)
            {
                new FrmDialog("警告", "请选择正在营业的桌台", "1").ShowDialog();
                return;
            }
            itemData _frr = (itemData)this.listView1.SelectedItems[0].Tag;
            string play_type = _frr.Play_type;
            string small_ticket_no = _frr.small_ticket_no;
            string desk_no = _frr.desk_no;

            //比较桌台类型和桌台状态，限制操作
            if (play_type == "2" || play_type == "")
            {
                new FrmDialog("警告", "请选择正在营业的桌台", "1").ShowDialog();
            }
            else
            {
                FrmGoodsInnerSale.getInstance().saleFunc(desk_no, small_ticket_no);
                FrmGoodsInnerSale.getInstance().ShowDialog();
            } 
        }

        private void buttonX9_Click(object sender, EventArgs e)
        {
            // Opens the shared FrmTrailAlert instance modally; buttonX16 and buttonX19 do the
            // same.
            FrmTrailAlert.getInstance().ShowDialog();
        }

        private void buttonX16_Click(object sender, EventArgs e)
        {
            FrmTrailAlert.getInstance().ShowDialog();
        }

        /// <summary>
        /// Starts a refund of the selected outer sale. Its sale time, outer-sale ticket and goods
        /// id are read by designer column name and handed to refundFunc before the shared dialog is
        /// shown.
        /// </summary>
        private void buttonX15_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }

            // With no selected row the handler returns without a message.
            if (dgOuterGoodSale.SelectedRows.Count < 1) return;
            // The sale time cell's string form must parse as a DateTime, or the handler throws
            // before the dialog opens.
            DateTime sTime = DateTime.Parse(dgOuterGoodSale.SelectedRows[0].Cells["dataGridViewTextBoxColumn14"].Value.ToString());
            string ticket_out_sale = dgOuterGoodSale.SelectedRows[0].Cells["dataGridViewTextBoxColumn13"].Value.ToString();
            string good_id = dgOuterGoodSale.SelectedRows[0].Cells["dataGridViewTextBoxColumn15"].Value.ToString();
            FrmGoodsOuterSale.getInstance().refundFunc(sTime, ticket_out_sale, good_id);
            FrmGoodsOuterSale.getInstance().ShowDialog();
        }

        /// <summary>
        /// Checks out outer sales. It rejects managers and an empty dgOuterGoodSale, loads the rows
        /// from getUncheckoutGoods, passes them to a FrmViewPrint created with "4", and rebinds the
        /// outer sale grid after the modal dialog closes.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            // The emptiness test looks at the grid's rows, while the rows handed to the print form
            // come from the separate query in getUncheckoutGoods.
            if (dgOuterGoodSale.Rows.Count < 1)
            {
                ClsMsg.msgBox("警告", "没有可结账的商品", this);
                return;
            }
            

            DataTable dataTable = getUncheckoutGoods();

            FrmViewPrint view = new FrmViewPrint("4");
            view.tempOuterSale(dataTable);
            view.ShowDialog();
            bindToDgGoodOuterSale();
        }

        /// <summary>
        /// 获取未结账的商品
        /// </summary>
        /// <returns></returns>
        private DataTable getUncheckoutGoods()
        {
            string resultStr = ClsOperateIni.IniReadValue("checkout", "goodOuterTime", mainIniPath);
            string ssql = "";
            // An empty stored checkout time falls back to the current time, and a malformed one
            // still makes the parse throw. The value is parsed and then not used in the query.
            DateTime checkoutTime = resultStr == "" ? System.DateTime.Now : System.DateTime.Parse(resultStr);
            // Selects outer sales for the current symbol whose small_ticket_no and checkouttime
            // are both null.
            ssql = "select Ticket_out_sale,Sale_time,Good_name,Buy_price,Inner_price,Acount,Fare from t_goods_out where symbol='" + escapeSqlText(GlobalControl.symbol) + "' and small_ticket_no is null and checkouttime is null";
            DataTable dtPrint = DBO.getInstance().GetReturnDataTable(ssql);
            
            return dtPrint;
        }

        /// <summary>
        /// Rents the equipment selected in dgEquipment to the selected desk's ticket. The checks
        /// run in order: manager login, desk selected, ticket not in an open checkout, valid
        /// play_type, and an equipment row selected. Then equipmentRent records the rental and the
        /// rental grid is rebound for that ticket.
        /// </summary>
        private void buttonX14_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            if (this.listView1.SelectedItems.Count < 1)
            {
                new FrmDialog("警告", "请选择正在营业的桌台", "1").ShowDialog();
                return;
            }

            itemData _frr = (itemData)this.listView1.SelectedItems[0].Tag;
            string play_type = _frr.Play_type;
            string small_ticket_no = _frr.small_ticket_no;
            string desk_no = _frr.desk_no;

            //正在结账不能进行器材出租功能。2014-3-27
            if (IsCheckingOut(small_ticket_no))
            {
                ClsMsg.msgBox("警告", "该桌台正在结账，不能进行器材出租");
                return;
            }

            //比较桌台类型和桌台状态，限制操作
            if (play_type == "2" || play_type == "")
            {
                new FrmDialog("警告", "请选择正在营业的桌台", "1").ShowDialog();
                return;
            }
            else
            {
                // When no equipment row is selected, the handler ends without a message.
                if (dgEquipment.SelectedRows.Count < 1)
                {
                    return;
                }

                string equip_id = dgEquipment.SelectedRows[0].Cells["dataGridViewTextBoxColumn19"].Value.ToString();
                GlobalControl.getInstance().equipmentRent(small_ticket_no, equip_id);
                bindToDgEquipmentHire(small_ticket_no);
            }
        }

        /// <summary>
        /// Returns true when any ClsCheckoutItem in GlobalControl.frmArr carries this ticket
        /// number. The list is scanned in order using string equality.
        /// </summary>
        private bool IsCheckingOut(string aPara)
        {
            foreach (ClsCheckoutItem item in GlobalControl.frmArr)
            {
                if (item.ticketNo == aPara)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the selected rental at the current time. Ticket numbers come from the grid row,
        /// not from listView1, so this works even when no desk is selected.
        /// </summary>
        private void buttonX13_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }

            if (dgEquipmentHire.SelectedRows.Count < 1)
            {
                return;
            }

            // A row whose Column7 already shows text is left alone; only rows with an empty
            // Column7 are refunded.
            if (dgEquipmentHire.SelectedRows[0].Cells["Column7"].FormattedValue.ToString() != "")
            {
                return;
            }

            string ticket_equip_rent = dgEquipmentHire.SelectedRows[0].Cells["Column21"].FormattedValue.ToString();
            string small_ticket_no = dgEquipmentHire.SelectedRows[0].Cells["Column20"].FormattedValue.ToString();
            GlobalControl.getInstance().equipmentRefund(ticket_equip_rent, System.DateTime.Now);
            bindToDgEquipmentHire(small_ticket_no);
            // Every open checkout entry for this ticket has its FrmBalance reloaded through
            // initData after the return. If none is open, nothing happens.
            foreach (ClsCheckoutItem item in GlobalControl.frmArr)
            {
                if (item.ticketNo == small_ticket_no)
                {
                    FrmBalance balan = item.frmBalance;
                    balan.initData();
                }
            }
        }

        /// <summary>
        /// Starts a coach session for the coach selected in dgWaiter. It requires a non-manager
        /// login, a selected desk, a ticket not in checkout, and a valid play_type.
        /// </summary>
        private void buttonX18_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            // This check comes before the desk check, so with no coach selected the user sees the
            // no-record warning even if no desk is chosen.
            if (dgWaiter.SelectedRows.Count < 1)
            {
                new FrmDialog("警告", "没有任何技师记录", "1").ShowDialog();
                return;
            }
            if (this.listView1.SelectedItems.Count < 1)
            {
                new FrmDialog("警告", "请选择桌台", "1").ShowDialog();
                return;
            }

            itemData _frr = (itemData)this.listView1.SelectedItems[0].Tag;
            string play_type = _frr.Play_type;
            string small_ticket_no = _frr.small_ticket_no;
            string desk_no = _frr.desk_no;

            //正在结账不能进行教练陪打功能。2014-3-27
            if (IsCheckingOut(small_ticket_no))
            {
                ClsMsg.msgBox("警告", "该桌台正在结账，不能进行教练陪打");
                return;
            }

            //比较桌台类型和桌台状态，限制操作
            if (play_type == "2" || play_type == "")
            {
                new FrmDialog("警告", "请选择正在营业的桌台", "1").ShowDialog();
                return;
            }
            else
            {
                string wid = dgWaiter.SelectedRows[0].Cells["dataGridViewTextBoxColumn23"].Value.ToString();
                // A return of "-1" lets the handler rebind the session grid. Any other value is
                // shown as the desk where that coach is already engaged, and the handler stops.
                string tempDeskNo = GlobalControl.getInstance().waiterPlay(small_ticket_no, wid, GlobalControl.Emp_id);
                if (tempDeskNo != "-1")
                {
                    new FrmDialog("警告", "该教练正在"+ tempDeskNo +"号桌陪打", "1").ShowDialog();
                    return;
                }

                bindToDgWaiterPlay(small_ticket_no);
            }
        }

        /// <summary>
        /// Ends the selected coach session. The coach id and start time come from the grid row, the
        /// end time is now, and the ticket comes from the selected desk rather than from the row.
        /// </summary>
        private void buttonX17_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }

            // With no selected row there is no coach session to end, so the handler returns.
            if (dgWaiterPlay.SelectedRows.Count < 1)
            {
                return;
            }

            if (this.listView1.SelectedItems.Count < 1)
            {
                new FrmDialog("警告", "请选择正在营业的桌台", "1").ShowDialog();
                return;
            }

            // A row whose Column8 already has text is skipped, so only sessions with an empty
            // Column8 are ended.
            if (dgWaiterPlay.SelectedRows[0].Cells["Column8"].Value.ToString() != "")
            {
                return;
            }

            string small_ticket_no = ((itemData)this.listView1.SelectedItems[0].Tag).small_ticket_no;
            string woner_waiter_id = dgWaiterPlay.SelectedRows[0].Cells["dataGridViewTextBoxColumn26"].Value.ToString();

            // The start time cell's string form must be accepted by DateTime.Parse under the
            // current culture. Otherwise the handler throws before waiterEndPlay is called.
            DateTime startTime = System.DateTime.Parse(dgWaiterPlay.SelectedRows[0].Cells["dataGridViewTextBoxColumn27"].Value.ToString());
            GlobalControl.getInstance().waiterEndPlay(small_ticket_no, woner_waiter_id, GlobalControl.Emp_id, startTime, DateTime.Now);
            bindToDgWaiterPlay(small_ticket_no);
            // As after a rental return, each open FrmBalance for this ticket reloads through
            // initData.
            foreach (ClsCheckoutItem item in GlobalControl.frmArr)
            {
                if (item.ticketNo == small_ticket_no)
                {
                    FrmBalance balan = item.frmBalance;
                    balan.initData();
                }
            }
        }

        /// <summary>
        /// Each grid double-click forwards to the button handler for the same action with null
        /// sender and args. None of those handlers read their arguments, so this is equivalent to
        /// clicking the button.
        /// </summary>
        private void dgInnerGoods_DoubleClick(object sender, EventArgs e)
        {
            buttonX8_Click(null, null);
        }

        private void dgInnerGoodSale_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an inner sale row only opens FrmTrailAlert, the same as buttonX9.
            buttonX9_Click(null, null);
        }

        private void dgOuterGoods_DoubleClick(object sender, EventArgs e)
        {
            buttonX16_Click(null, null);
        }

        private void dgOuterGoodSale_DoubleClick(object sender, EventArgs e)
        {
            buttonX15_Click(null, null);
        }

        private void dgEquipment_DoubleClick(object sender, EventArgs e)
        {
            buttonX14_Click(null, null);
        }

        private void dgEquipmentHire_DoubleClick(object sender, EventArgs e)
        {
            buttonX13_Click(null, null);
        }

        private void dgWaiter_DoubleClick(object sender, EventArgs e)
        {
            buttonX18_Click(null, null);
        }

        private void dgWaiterPlay_DoubleClick(object sender, EventArgs e)
        {
            buttonX17_Click(null, null);
        }

        private void buttonX23_Click(object sender, EventArgs e)
        {
            // The four recent-checkout buttons differ only in the integer passed to
            // FrmViewRecentCheckOut: 1, 2, 3 or 4.
            new FrmViewRecentCheckOut(1).ShowDialog();
        }

        private void buttonX22_Click(object sender, EventArgs e)
        {
            new FrmViewRecentCheckOut(2).ShowDialog();
        }

        private void buttonX21_Click(object sender, EventArgs e)
        {
            new FrmViewRecentCheckOut(3).ShowDialog();
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            new FrmViewRecentCheckOut(4).ShowDialog();
        }



        private void btnModifyAlertSet_Click(object sender, EventArgs e)
        {
            // Opens the shared FrmMainSetting on the tab named tabItem12; btnPrintSetting uses
            // tabItem9.
            FrmMainSetting.getInstance("tabItem12").ShowDialog();
        }

        private void btnPrintSetting_Click(object sender, EventArgs e)
        {
            FrmMainSetting.getInstance("tabItem9").ShowDialog();
        }

        /// <summary>
        /// Shows or hides four service tabs using the SPNX, SPWM, QCCZ and JLPD flags from the
        /// function section of AppConfig.ini in the startup folder.
        /// </summary>
        public void functionShowSetting()
        {
            string spnx = ClsOperateIni.IniReadValue("function", "SPNX", System.Windows.Forms.Application.StartupPath + "//AppConfig.ini");
            string spwm = ClsOperateIni.IniReadValue("function", "SPWM", System.Windows.Forms.Application.StartupPath + "//AppConfig.ini");
            string qccz = ClsOperateIni.IniReadValue("function", "QCCZ", System.Windows.Forms.Application.StartupPath + "//AppConfig.ini");
            string jlpd = ClsOperateIni.IniReadValue("function", "JLPD", System.Windows.Forms.Application.StartupPath + "//AppConfig.ini");
            // Only the exact value "1" makes a tab visible, so a missing or empty key hides it.
            // tabItem2 to tabItem5 must match the tab item names in tabControl1.
            tabControl1.Tabs["tabItem2"].Visible = (spnx == "1" ? true : false);
            tabControl1.Tabs["tabItem3"].Visible = (spwm == "1" ? true : false);
            tabControl1.Tabs["tabItem4"].Visible = (qccz == "1" ? true : false);
            tabControl1.Tabs["tabItem5"].Visible = (jlpd == "1" ? true : false);
        }

        #region 预约提示

        /// <summary>
        /// Rebuilds the alert list from every open play of the current symbol: end_time null and
        /// play_type not "2". Each play may add a birthday alert, a deposit alert and a time alert
        /// to arrAlert. Afterwards the alerts are shown, desks recolored, alertRecord written to
        /// the ini file and reloaded, in that order.
        /// </summary>
        public void refreshAlert()
        {
            string strSql = "";
            strSql = "select small_ticket_no as ticketNo,card_no, deposit,alert_time as alertTime,Orignal_cash as sumFare,desk_no,aa_no";
            strSql += " from t_play  where end_time is null and play_type<>'2' and symbol='" + escapeSqlText(GlobalControl.symbol) + "'";
            strSql += " and symbol='"+escapeSqlText(GlobalControl.symbol)+"' ";    
            DataTable dtPlay = DBO.getInstance().GetReturnDataTable(strSql);
            // A null table returns before anything is cleared, so the previous alert state stays
            // in place.
            if (dtPlay == null)
            {
                return;
            }

            // The title, the list, arrAlert and alertRecord are reset before the scan, so each
            // call starts from nothing, with the title showing zero.
            expandablePanel1.TitleText = "桌台提醒(0)个";
            lvAlert.Items.Clear();
            arrAlert.Clear();
            alertRecord = string.Empty;

            for (int i = 0; i < dtPlay.Rows.Count; i++)
            {
                string ticketNo = dtPlay.Rows[i]["ticketNo"].ToString();

                string deposit = dtPlay.Rows[i]["deposit"].ToString();
                string alertTime = dtPlay.Rows[i]["alertTime"].ToString();
                string card_no = dtPlay.Rows[i]["card_no"].ToString();
                string sumFare = dtPlay.Rows[i]["sumFare"].ToString();
                string deskNo = dtPlay.Rows[i]["desk_no"].ToString();
                string aaNo = dtPlay.Rows[i]["aa_no"].ToString();

                // deposit, sumFare and alertTime must be numeric strings. A null column gives an
                // empty string, the parse throws, and the whole refresh stops.
                double deposit0 = double.Parse(deposit);
                double sumFare0 = double.Parse(sumFare);
                // A card_no of "-1" skips the birthday lookup.
                if (card_no != "-1")
                    birthdayAlert(card_no, ticketNo, deskNo, aaNo);
                int timeInt = int.Parse(alertTime);
                // Deposit alerts. With deposit 100 and sumFare 120, deposit <= fare adds a "money"
                // alert and appends ",ticket" to alertRecord. With sumFare 80 and moneyAlert 30,
                // the 20 left is within the margin, so an alert with an empty type is added but
                // not recorded. With 50 left nothing is added. A zero deposit skips this block.
                if (deposit0 != 0)
                {
                    double moneyAlert = double.Parse(ClsOperateIni.IniReadValue("alert", "moneyAlert", mainIniPath));
                    if (deposit0 <= sumFare0)
                    {
                        arrAlert.Add(new ClsAlertItem("押金提醒", ticketNo, deskNo, aaNo, "money", System.DateTime.Now));
                        alertRecord = alertRecord + "," + ticketNo;
                    }
                    else
                    {
                        if (deposit0 - sumFare0 <= moneyAlert)
                        {
                            arrAlert.Add(new ClsAlertItem("押金提醒", ticketNo, deskNo, aaNo, "", System.DateTime.Now));
                        }
                    }
                }
                // Time alerts. alertTime is multiplied by 60 and compared with realPlayTime. For
                // example, alertTime 60 and realPlayTime 3300 give time 300; with timeAlert 10
                // (600), 300 <= 600 so an alert is due. Zero alertTime skips this block.
                if (timeInt != 0)
                {
                    int realPlayTime = GlobalControl.getInstance().getRealPlayTime(ticketNo);
                    int timeAlert = int.Parse(ClsOperateIni.IniReadValue("alert", "timeAlert", mainIniPath));
                    int pauseSeconds = getPauseTime(ticketNo);
                    int time = timeInt * 60 - realPlayTime;
                    if (time <= timeAlert * 60)
                    {
                        //开桌首台桌台时间
                        string sql = "select min(start_time),max(start_time) from t_play where small_ticket_no='" + escapeSqlText(ticketNo) + "' and symbol='"+escapeSqlText(GlobalControl.symbol)+"'";
                        DataTable temp = DBO.getInstance().GetReturnDataTable(sql);
                        // The expected end is the first start plus the booked minutes and the
                        // total paused seconds. For example, a first start at 14:00 with 60
                        // minutes booked and 300 paused seconds gives 15:05.
                        DateTime firstDeskStartTime = System.DateTime.Parse(temp.Rows[0][0].ToString());
                        //开桌桌台最后开台时间
                        DateTime lastDeskStartTime = System.DateTime.Parse(temp.Rows[0][1].ToString());
                        //判断可能结台时间=首台开台时间+结算时间+暂停计费时间
                        DateTime endDeskTime = firstDeskStartTime.AddSeconds(timeInt * 60 + pauseSeconds);

                        //如果该时间小于开台桌台的最后开台桌台时间则提醒当前时间以此类推
                        if (endDeskTime <= lastDeskStartTime)
                        {
                            endDeskTime = System.DateTime.Now;
                        }
                        //判断暂停恢复时间是否大于计算时间
                        //开桌开桌台停止恢复时间
                        sql = "select max(restore_time) from t_pause where small_ticket_no='" + escapeSqlText(ticketNo) + "' and symbol='" + escapeSqlText(GlobalControl.symbol) + "'";
                        // max(restore_time) yields one row even with no pauses; a null value
                        // becomes an empty string and skips the comparison.
                        string PauseTime = DBO.getInstance().GetReturnDataTable(sql).Rows[0][0].ToString();
                        if (PauseTime != string.Empty)
                        {
                            //如果最后暂停恢复时间大于结算时间则以当前时间计算
                            if (endDeskTime < DateTime.Parse(PauseTime))
                            {
                                endDeskTime = System.DateTime.Now;
                            }
                        }
                        // A time of zero or less marks the alert as "time" and records the ticket;
                        // a positive time within the margin adds an alert with an empty type.
                        if (time <= 0)
                        {
                            arrAlert.Add(new ClsAlertItem("预约提醒", ticketNo, deskNo, aaNo, "time", endDeskTime));
                            alertRecord = alertRecord + "," + ticketNo;
                        }
                        else
                        {
                            arrAlert.Add(new ClsAlertItem("预约提醒", ticketNo, deskNo, aaNo, "", endDeskTime));
                        }
                    }
                }
            }
            excuteAlert();
            refreshAlertDeskColor();
            WriteAlertRecord();
            InitAlertRecord();
        }

        /// <summary>
        /// 添加预警记录
        /// </summary>
        private void WriteAlertRecord()
        {
            // Stores alertRecord as it is. When it is non-empty it starts with a comma, e.g.
            // ",T1,T2", and InitAlertRecord relies on that shape.
            ClsOperateIni.IniWriteValue("alertRecord", "alertRecord", alertRecord, mainIniPath);
        }

        /// <summary>
        /// 获取预警记录
        /// </summary>
        private void InitAlertRecord()
        {
            // ArrAertRecord is cleared first, so afterwards it holds exactly the tickets that were
            // read back from the ini file.
            GlobalControl.ArrAertRecord.Clear();
            string aPara= ClsOperateIni.IniReadValue("alertRecord", "alertRecord", mainIniPath);
            if (aPara != string.Empty)
            {
                string[] temp = aPara.Split(new char[1] { ',' });
                // Splitting ",T1,T2" gives "", "T1" and "T2"; starting at index 1 drops the
                // leading empty element.
                for(int i=1;i<temp.Length;i++)
                {
                    GlobalControl.ArrAertRecord.Add(temp[i]);
                }
            }
        }

        /// <summary>
        /// Returns false when the ticket is already in GlobalControl.ArrAertRecord and true when it
        /// is not.
        /// </summary>
        private bool existAlertRecord(string paraTicketNo)
        {
            if (GlobalControl.ArrAertRecord.Contains(paraTicketNo))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Sums the length in seconds of every t_pause row for the ticket and symbol. A row with no
        /// Restore_time counts up to now; for example, a 120-second pause plus one started 30
        /// seconds ago gives 150.
        /// </summary>
        private int getPauseTime(string aPara)
        {
            string strSql = "";
            strSql = "select * from t_pause where small_ticket_no='" + escapeSqlText(aPara) + "' and symbol='"+escapeSqlText(GlobalControl.symbol)+"'";
            DataTable localTable = DBO.getInstance().GetReturnDataTable(strSql);
            int time_len = localTable.Rows.Count;
            string pauseTime = string.Empty;
            string restoreTime = string.Empty;
            System.TimeSpan i_minus = new TimeSpan();
            int second_num = 0;
            for (int i = 0; i < time_len; i++)
            {
                pauseTime =localTable.Rows[i]["Pause_time"].ToString();
                restoreTime = localTable.Rows[i]["Restore_time"].ToString();
                DateTime pTime = System.DateTime.Parse(pauseTime);
                DateTime rTime = restoreTime == string.Empty ? System.DateTime.Now:System.DateTime.Parse(restoreTime);
                i_minus = rTime - pTime;
                // Each row's fractional seconds are cut off by the int cast before being added.
                second_num += (int)i_minus.TotalSeconds;
            }
            return second_num;
        }

        /// <summary>
        /// Adds a birthday alert when the card's birthday has today's month and day; the year is
        /// ignored. No card row or an empty birthday adds nothing.
        /// </summary>
        private void birthdayAlert(string card_no, string ticketNo, string deskNo, string aaNo)
        {
            string strSql = "";
            strSql = "select birthday from t_card where card_no='" + escapeSqlText(card_no) + "'" +" and symbol='"+escapeSqlText(GlobalControl.symbol)+"'";
            
            DataTable dtPlay = DBO.getInstance().GetReturnDataTable(strSql);
            if (dtPlay.Rows.Count < 1)
            {
                return;
            }

            string birthday = dtPlay.Rows[0][0].ToString();
            if (birthday != "")
            {
                // Any exception inside this block, including a birthday DateTime.Parse rejects, is
                // swallowed, so one bad card does not stop refreshAlert.
                try
                {
                    DateTime birthDate = System.DateTime.Parse(birthday);
                    DateTime nowTime = System.DateTime.Now;
                    if (birthDate.Month == nowTime.Month)
                    {
                        if (birthDate.Day == nowTime.Day)
                        {
                            arrAlert.Add(new ClsAlertItem("会员生日", ticketNo, deskNo, aaNo, "", System.DateTime.Now));
                        }
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        private void buttonX19_Click(object sender, EventArgs e)
        {
            // Opens FrmTrailAlert, like buttonX9 and buttonX16.
            FrmTrailAlert.getInstance().ShowDialog();
        }




        /// <summary>
        /// Same scan as IsCheckingOut: returns true when any entry in GlobalControl.frmArr has this
        /// ticket number.
        /// </summary>
        private bool isCheckingOut(string small_ticket_no)
        {
            foreach (ClsCheckoutItem item in GlobalControl.frmArr)
            {
                if (item.ticketNo == small_ticket_no)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
