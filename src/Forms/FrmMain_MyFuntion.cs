/*
 * Builds and refreshes the desk list view on the main form, and handles the clock, the status bar,
 * column widths and view switching. ShowAllDesk reads the saved filter from the ini file and
 * fetches the desk rows. addItemsToListView1 then rebuilds every item and counts the used and
 * unused desks into form fields. timer1_Tick shows those counts in the status line on each tick,
 * so they are only as fresh as the last rebuild. Each item carries an itemData tag holding raw row
 * values, which the toolbar and search handlers read back. The filter buttons save the filter
 * value first and then reload, so ShowAllDesk picks up the new value.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelbeTix.Controls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;

namespace BelbeTix.Forms
{
    public partial class FrmMain
    {
        /// <summary>
        /// 计算今天是星期几
        /// </summary>
        /// <returns></returns>
        public string CaculateWeekDay()
        {
            // DayOfWeek.ToString gives the enum member name whatever the culture, so the
            // lowercased names in the cases always match, and the default branch, which would
            // leave an empty string, is never reached.
            string strEnDayOfWeek = DateTime.Today.DayOfWeek.ToString();
            string strChDayOfWeek = string.Empty;
            switch (strEnDayOfWeek.ToLower())
            {
                case "monday":
                    strChDayOfWeek = "星期一";
                    break;
                case "tuesday":
                    strChDayOfWeek = "星期二";
                    break;
                case "wednesday":
                    strChDayOfWeek = "星期三";
                    break;
                case "thursday":
                    strChDayOfWeek = "星期四";
                    break;
                case "friday":
                    strChDayOfWeek = "星期五";
                    break;
                case "saturday":
                    strChDayOfWeek = "星期六";
                    break;
                case "sunday":
                    strChDayOfWeek = "星期日";
                    break;
                default:
                    break;
            }
            return strChDayOfWeek;
        }
        #region 将分钟转化为小时+分钟

        /// <summary>
        /// 格式化小时
        /// </summary>
        /// <param name="totalMinutes">按分钟计算的小时</param>
        /// <returns></returns>
        private string getTime(string totalMinutes)
        {
            // A blank column value yields a blank cell; any other non-numeric text makes
            // double.Parse throw a FormatException.
            if(totalMinutes=="")return "";

            // Both parts are truncated toward zero, e.g. "135" gives 135/60 = 2.25 → 2 and 135 %
            // 60 = 15, so the result is "2时15分"; "45" gives only "45分".
            int totalHour = (int)(double.Parse(totalMinutes) / 60);
            int minutes = (int)(double.Parse(totalMinutes) % 60);

            string str1 = "";
            string str2 = "";
            if (totalHour > 0)
            {
                str1 = totalHour.ToString() + "时";
            }
            if (minutes > 0)
            {
                str2 = minutes.ToString() + "分";
            }
            string formatTime = str1 + str2;
            // Values with no whole hour and no whole minute, such as "0", "0.5" or a negative
            // value like "-30" (hour 0, minutes -30), all fall through to "0分".
            if (formatTime == "") formatTime = "0分";
            return formatTime;
        }
        #endregion

        /// <summary>
        /// Owner-draws each column header: the default background first, then a vertical
        /// Azure-to-Yellow gradient, a yellow line along the bottom edge and the header text,
        /// vertically centred and without padding. Any exception thrown while drawing is caught and
        /// ignored.
        /// </summary>
        private void listView1_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            try
            {
                e.DrawBackground();//绘制背景
                Rectangle rect = e.Bounds;//获得表头的绘制区域
                // Shrinking the rectangle by one pixel in each direction leaves the rightmost
                // column and bottom row of the header bounds outside the gradient fill.
                rect.Width -= 1;
                rect.Height -= 1;
                Color foreColor = Color.Red;
                //创建一个新的LinearGradientBrush实例，来进行表头的填充
                LinearGradientBrush br = new LinearGradientBrush(rect, Color.Azure, Color.Yellow, LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(br, rect);

                e.Graphics.DrawLine(Pens.Yellow, new Point(e.Bounds.X, e.Bounds.Top + e.Bounds.Height - 2), new Point(e.Bounds.X + e.Bounds.Width, e.Bounds.Top + e.Bounds.Height));

                //进行表头的绘制
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
                e.DrawText(flags);
            }
            catch
            { }
        }

        /// <summary>
        /// Items and subitems use the stock rendering; only the headers are custom drawn.
        /// </summary>
        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.listView1.View = View.LargeIcon;
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.listView1.View = View.Details;
        }

        /// <summary>
        /// 按配置设置各列宽度，未勾选的列宽度为0
        /// </summary>
        public void ColumnSetting()
        {
            // Key i in the "column" section of AppConfigPath controls column i. A value of "1"
            // gives that column its width from columnWidths, and any other value, including a
            // missing key, sets the width to 0, which hides the column. For example "three"="1"
            // makes column 3 135 pixels wide. The list must have at least 17 columns, matching the
            // 17 strings built per item in addItemsToListView1.
            string[] columnKeys = { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight",
                                    "nine", "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen" };
            int[] columnWidths = { 120, 90, 70, 135, 100, 130, 80, 80, 80, 80, 80, 110, 75, 75, 85, 100, 100 };
            for (int i = 0; i < columnKeys.Length; i++)
            {
                listView1.Columns[i].Width = ClsOperateIni.IniReadValue("column", columnKeys[i], AppConfigPath) == "1" ? columnWidths[i] : 0;
            }
        }

        #region 刷新列表
        /// <summary>
        /// 显示所有桌台
        /// </summary>
        public void ShowAllDesk()
        {
            //刷新显示类型，0=全部；1=已开；2=未开
            string refreshItem = ClsOperateIni.IniReadValue("refreshItem", "item", mainIniPath);
            // The filter value comes straight from the ini file and is passed unchanged to
            // getAllDesk. The alert colours are applied only after the items have been rebuilt,
            // because Clear discards the old items.
            DataSet ds = GlobalControl.getInstance().getAllDesk(refreshItem);
            addItemsToListView1(ds);
            refreshAlertDeskColor();

        }

        private void addItemsToListView1(DataSet ds)
        {
            // The selected position is captured before Clear and restored at the end. It is a
            // position, not a desk, so if the filter or row order changes, a different desk ends
            // up selected.
            int selectedIndex = getSelectDeskNo();
            listView1.Items.Clear();
            // Both counters are reset before the empty check, so an empty result leaves the status
            // bar showing 0 idle and 0 in use.
            unUsingDeskAcount = 0;
            usingDeskAcount = 0;
            int count = ds.Tables["myTable"].Rows.Count;
            if (count < 1)
                return;
            for (int i = 0; i < count; i++)
            {
                string play_type = ds.Tables["myTable"].Rows[i]["play_type"].ToString();
                string isUsing = play_type;
                string isPause = ds.Tables["myTable"].Rows[i]["isPause"].ToString();
                string errInfo = string.Empty;
                string Play_Time = "";//显示计时客人已经玩的时间
                // The alert cell is filled only when alert_time is not blank and the play type is
                // not "2". For example alert_time "90" with deposit "50" gives "1时30分/50元".
                if (ds.Tables["myTable"].Rows[i]["alert_time"].ToString() != "")
                {
                    errInfo = (play_type == "2") ? "" :
                              getTime(ds.Tables["myTable"].Rows[i]["alert_time"].ToString()) +
                              "/" + ds.Tables["myTable"].Rows[i]["deposit"].ToString() + "元";
                }
                string Desk_no = ds.Tables["myTable"].Rows[i]["Desk_no"].ToString();
                // A card number of "-1" means no card and is shown blank, so it never matches a
                // card search, which compares against this column.
                string cardNumber = (ds.Tables["myTable"].Rows[i]["card_no"].ToString() == "-1") ? "" : ds.Tables["myTable"].Rows[i]["card_no"].ToString();
                string cardType = ds.Tables["myTable"].Rows[i]["card_type"].ToString();
                // For play type "2" every fee cell stays blank, and the "￥" prefix below is also
                // skipped because it is added only to non-blank values.
                string playMinute = (play_type == "2") ? "" : ds.Tables["myTable"].Rows[i]["desk_fare"].ToString();
                string Good_fare = (play_type == "2") ? "" : ds.Tables["myTable"].Rows[i]["good_fare"].ToString();
                string Hire_cost = (play_type == "2") ? "" : ds.Tables["myTable"].Rows[i]["hire_fare"].ToString();
                string Waiter_fare = (play_type == "2") ? "" : ds.Tables["myTable"].Rows[i]["waiter_fare"].ToString();
                string Combine_bill_fare = (play_type == "2") ? "" : ds.Tables["myTable"].Rows[i]["combine_bill_fare"].ToString();
                string originCash = (play_type == "2") ? "" : ds.Tables["myTable"].Rows[i]["orignal_cash"].ToString();

                // An empty play type is an idle desk. Only "0", "1" and "2" add to
                // usingDeskAcount; "3" and any other non-empty value add to neither counter, and
                // an unknown value is shown as the raw play type text.
                if (play_type != "")
                {
                    switch (play_type)
                    {
                        case "0"://计时
                            isUsing = "正在计时";
                            // On a timed desk, a pause flag of "1" switches the label to the
                            // paused text; the desk still counts as in use.
                            if (isPause == "1")
                            {
                                isUsing = "暂停计时";
                            }
                            usingDeskAcount++;
                            Play_Time = getTime(ds.Tables["myTable"].Rows[i]["Total_play_time"].ToString());
                            break;
                        case "1"://计局
                            usingDeskAcount++;
                            isUsing = "正在计局";
                            Play_Time = ds.Tables["myTable"].Rows[i]["Game_count"].ToString() + "局";
                            break;
                        case "2":
                            usingDeskAcount++;
                            isUsing = "AA制计局";
                            break;
                        case "3"://AA制计局
                            isUsing = "AA制计局";
                            //原来计局制开台界面显示的桌台编号、已玩局数，变为显示AA组编号、已玩局
                            Play_Time = ds.Tables["myTable"].Rows[i]["Game_count"].ToString() + "局";
                            // The displayed desk number becomes desk and AA number, e.g. "5-2".
                            // The tag keeps the plain Desk_no, but a search by desk number
                            // compares this displayed text.
                            Desk_no = ds.Tables["myTable"].Rows[i]["Desk_no"].ToString() + "-" + ds.Tables["myTable"].Rows[i]["AA_no"].ToString();
                            break;
                    }
                    
                }
                else
                {
                    unUsingDeskAcount++;
                    isUsing = "停止使用";
                }

                // The balance cell depends on the card type text; an unrecognised type leaves it
                // blank.
                string CardBalance = "";
                switch (cardType)
                {
                    case "储值卡"://储值卡
                        CardBalance = (ds.Tables["myTable"].Rows[i]["balance"].ToString()) + "元";
                        break;
                    case "计时卡"://计时卡
                        CardBalance = (ds.Tables["myTable"].Rows[i]["max_times"].ToString()) + "时";
                        break;
                    case "限期卡"://限期卡
                        string str_cardNo = ds.Tables["myTable"].Rows[i]["card_no"].ToString();
                        string str_deadtime = ds.Tables["myTable"].Rows[i]["dead_time"].ToString();
                        // Days left = whole days from today's midnight to dead_time, plus 1. A
                        // dead_time of today 18:00 gives 0.75 → 0 → "1天", and tomorrow 00:00 gives
                        // "2天". A dead_time that cannot be parsed as a date throws.
                        DateTime endTime = DateTime.Parse(ds.Tables["myTable"].Rows[i]["dead_time"].ToString());
                        DateTime startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                        TimeSpan ts = endTime - startTime;
                        int dovalue = (int)ts.TotalDays + 1;
                        CardBalance = dovalue + "天";
                        break;
                    case "计次卡"://计次卡
                        CardBalance = (ds.Tables["myTable"].Rows[i]["maxtimes"].ToString()) + "次";
                        break;
                    default:
                        break;
                }
                //剩余金额（储值卡显示余额；计时卡显示剩余时间 ）
                string[] itemsString = new string[]{Desk_no,//桌台号
                                                    ds.Tables["myTable"].Rows[i]["Desk_type"].ToString(),//桌台类型
                                                    isUsing,//状态
                                                    ds.Tables["myTable"].Rows[i]["start_time"].ToString(),//开台时间
                                                    Play_Time,//玩耍时间
                                                    errInfo,//报警时长/时长余额
                                                    (playMinute==""?"":"￥"+playMinute),//桌台费
                                                    (Good_fare==""?"":"￥"+Good_fare),//商品
                                                    (Hire_cost==""?"":"￥"+Hire_cost),//租赁费
                                                    (Waiter_fare==""?"":"￥"+Waiter_fare),//服务员费
                                                    (Combine_bill_fare==""?"":"￥"+Combine_bill_fare),//客户独单付款
                                                    (originCash==""?"":"￥"+originCash),//消费和
                                                    cardNumber,//会员卡号
                                                    ds.Tables["myTable"].Rows[i]["member_name"].ToString(),//会员姓名
                                                    ds.Tables["myTable"].Rows[i]["card_level"].ToString(),//会员级别
                                                    ds.Tables["myTable"].Rows[i]["card_type"].ToString(),//汇员类型
                                                    CardBalance};//剩余金额

                ListViewItem li = new ListViewItem(itemsString);
                // The tag stores raw row values (plain Desk_no, the original Play_type and pause
                // flag), so handlers do not depend on the display text.
                itemData data = new itemData();
                data.desk_no = ds.Tables["myTable"].Rows[i]["Desk_no"].ToString();
                data.aa_no = ds.Tables["myTable"].Rows[i]["AA_no"].ToString();
                data.small_ticket_no = ds.Tables["myTable"].Rows[i]["small_ticket_no"].ToString();
                data.Play_type = ds.Tables["myTable"].Rows[i]["Play_type"].ToString();
                data.image_index = ds.Tables["myTable"].Rows[i]["Image_index"].ToString();
                data.isPalse = ds.Tables["myTable"].Rows[i]["isPause"].ToString();
                li.Tag = data;
                // Image_index must parse as an integer, or int.Parse throws.
                li.ImageIndex = int.Parse(ds.Tables["myTable"].Rows[i]["Image_index"].ToString());
                listView1.Items.Add(li);
            }
            // Restores the position saved at the start, which is 0 when nothing was selected, so
            // the first desk gets selected after a refresh.
            setSelectDeskNo(selectedIndex);
        }
        
        private int getSelectDeskNo()
        {
            // With no selection this returns 0, not -1.
            int selectedIndex = 0;
            if (listView1.SelectedItems.Count > 0)
            {
                selectedIndex = listView1.SelectedItems[0].Index;
            }
            return selectedIndex;
        }

        private void setSelectDeskNo(int _index)
        {
            // If the list now has fewer items than the saved position, nothing is selected.
            if (listView1.Items.Count > _index)
            {
                listView1.Items[_index].Selected = true;
                listView1.EnsureVisible(_index);
            }

        }
        #endregion

        #region 时间处理
        /// <summary>
        /// Each tick refreshes the clock and weekday and rebuilds the status line from the counters
        /// last set by addItemsToListView1, then calls ShutDownTempLightUpDesk.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            m_DateTime = System.DateTime.Now;
            lblTime.Text = m_DateTime.ToString("yyyy-MM-dd HH:mm:ss") + "  " + CaculateWeekDay() + " ";
            StringBuilder sb = new StringBuilder();
            sb.Append("本班收银员:"+GlobalControl.UserName+"  ");
            sb.Append("本班开始时间:"+HandOverStartTime+"  ");
            sb.Append("空桌:"+unUsingDeskAcount.ToString()+"  ");
            sb.Append("占用:"+usingDeskAcount.ToString()+"  ");
            lblStatus.Text = sb.ToString()+"    ";

            ShutDownTempLightUpDesk();
        }
        #endregion

        #region 设置刷新项目
        /// <summary>
        /// 显示全部台位
        /// </summary>
        private void btnShowAll_Click(object sender, EventArgs e)
        {
            // The filter value is written before the reload, because ShowAllDesk reads it back
            // from the same ini key; the choice also persists for later refreshes.
            ClsOperateIni.IniWriteValue("refreshItem", "item", "0", mainIniPath);
            ShowAllDesk();
        }
        /// <summary>
        ///  仅显示已开台位
        /// </summary>
        private void btnShowOpened_Click(object sender, EventArgs e)
        {
            ClsOperateIni.IniWriteValue("refreshItem", "item", "1", mainIniPath);
            ShowAllDesk();
        }
        /// <summary>
        /// 仅显示未开台位
        /// </summary>
        private void btnShowUnopen_Click(object sender, EventArgs e)
        {
            ClsOperateIni.IniWriteValue("refreshItem", "item", "2", mainIniPath);
            ShowAllDesk();
        }
        /// <summary>
        /// 改变桌台视图样式
        /// </summary>
        private void btnChangeShowSytle_Click(object sender, EventArgs e)
        {
            // Returning to the details view reapplies ColumnSetting, so column flags changed in
            // the ini file take effect.
            if (listView1.View == View.Details)
            {
                listView1.View = View.LargeIcon;
            }
            else
            {
                listView1.View = View.Details;
                ColumnSetting();
            }
        }
        #endregion
        /// <summary>
        /// 双击桌台显示桌台菜单
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // A manager login is rejected before the selection is checked.
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            if (listView1.SelectedItems.Count > 0)
            {
                // The begin-desk menu handler is called directly, with a null sender and null
                // event args.
                tsmiBegin_Click(null, null);
            }
        }
        /// <summary>
        /// 登录成功后进入时 检查营业数据量，如果超过1万条记录 提示压缩数据
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            LargeDataWarning();
        }

        private void LargeDataWarning()
        {
            // Counts t_play rows for the current symbol only. The scalar result is parsed with
            // int.Parse, and compression is offered only above 10000 rows and runs only when the
            // user confirms with OK.
            string query = "select count(*) from t_play where symbol='" + GlobalControl.symbol + "'";
            int totalRecord = int.Parse(DBO.getInstance().GetExcuteScalar(query));
            if (totalRecord > 10000)
            {
                if (ClsMsg.confirm("营业数据量上限提示", "是否进行数据压缩？", this) == DialogResult.OK)
                {
                    CompressData();
                    ClsMsg.msgBox("提示", "数据压缩成功", this);
                }
            }
        }
        /// <summary>
        /// Parameterless delegate type used to marshal maxSizeMainFrm onto the form's thread.
        /// </summary>
        public delegate void _maxSizeMainFrm();
        /// <summary>
        /// 最大化主窗体
        /// </summary>
        public void maxSizeMainFrm()
        {
            // When called from another thread, Invoke blocks the caller and reruns this method on
            // the UI thread, where InvokeRequired is false and the else branch maximises the
            // window.
            if (this.InvokeRequired)
            {
                _maxSizeMainFrm SetSizeHandler = new _maxSizeMainFrm(maxSizeMainFrm);
                this.Invoke(SetSizeHandler);
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }
    }
}
