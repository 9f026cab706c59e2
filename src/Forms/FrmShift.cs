/*
 * Builds a shift-handover report for the logged-in cashier, shows it in a read-only text box, can
 * print it on a ticket printer, and closes the shift by saving the report into t_Handover and
 * ending the process. On load, setPrintFont runs and then getAllHandoverData. Each checkbox change
 * runs getAllHandoverData again, which clears every section string and rebuilds the header,
 * revenue and signature parts every time, and the optional sections only for boxes that are
 * checked. getHeaderData must run first: it sets Start_time and fills the tables that
 * getRevenueData sums, and later sections filter on Start_time. Every period query branches on
 * GlobalControl.IsAccess, using #date# for Access and 'date' otherwise.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Runtime.Serialization.Formatters.Binary;
using BelbeTix.Controls;


namespace BelbeTix.Forms
{
    public partial class FrmShift : FrmBase
    {
        /// <summary>
        /// Callers normally go through getInstance so that one form is shared, but the constructor
        /// stays public.
        /// </summary>
        public FrmShift()
        {
            // InitializeComponent hooks Load, Activated, FormClosing, the three button clicks and
            // all six checkboxes to cbox_CheckedChanged, so the report exists as soon as the form
            // loads.
            InitializeComponent();
        }

        /// <summary>
        /// Holds the shared instance; FrmShift_FormClosing sets it back to null so the next
        /// getInstance call after closing builds a fresh form.
        /// </summary>
        private static FrmShift _this = null;

        /// <summary>
        /// Creates the form lazily on first call and returns that same object on every call until
        /// the form closes.
        /// </summary>
        public static FrmShift getInstance()
        {
            if (_this == null)
               _this = new FrmShift();

            return _this;
        }

        #region 初始化变量
        /// <summary>
        /// Line separator used by every section; txtContent.Lines later splits the report on it, so
        /// each appended symbal becomes one printed line.
        /// </summary>
        private string symbal = "\r\n";
        /// <summary>
        /// Main.ini beside the executable; its ticketPrinter section supplies the display font and
        /// the print top margin.
        /// </summary>
        private string iniFilePath = Application.StartupPath + "\\" + "Main.ini";
        /// <summary>
        /// Shared by the section builders; getHeaderData and handover declare a local sqlStr that
        /// hides this field.
        /// </summary>
        private string sqlStr = "";

        //交接班开始时间、结束时间
        private DateTime Start_time;
        /// <summary>
        /// Both are set in getHeaderData; Start_time is the lower bound for every period query that
        /// follows.
        /// </summary>
        private DateTime End_time;

        //小票头
        private string sHeaderData = "";

        //显示营业收入
        private string sRevenueData = "";

        //显示新发会员卡
        private string sNewCardsData = "";

        //显示商品销售记录
        private string sGoodsOutData = "";

        //显示商品库存量
        private string sGoodsStorageData = "";

        //显示结账记录
        private string sCheckOutData = "";

        //显示临时外卖明细
        private string sGoodsOutDetailData = "";

        //显示储值明细
        private string sStoreMoneyData = "";

        //小票下方
        private string sEndData = "";

        //为结账记录（记录每一张发票信息）
        private DataTable dtCheckOut = null;

        //为商品销售记录
        private DataTable dtGoodsOut = null;

        //为保存现金储值记录
        private DataTable dtStoreMoney = null;

        //为外卖商品记录
        private DataTable dtOutGoodsOut = null;

        //为保存押金信息
        private DataTable dtDeposit = null;

        //商品库存
        private DataTable dtGoodsStorage = null;

        //结账小票明细
        private DataTable dtCheckoutRecord = null;

        //临时外卖明细单
        private DataTable dtGoodsOutDetail = null;

        //会员储值明细单
        private DataTable dtStoreMoneyDetail = null;
        
        //打印文档
        private PrintDocument printDocument = new PrintDocument();
        /// <summary>
        /// Replaced by the settings deserialized from ticketPrintSet.bin when that file exists;
        /// otherwise printDocument keeps its default printer.
        /// </summary>
        private clsPrinterSettings printSet = new clsPrinterSettings();
        private PrinterSettings PrtSettings = new PrinterSettings();
        private string sSmallTicketPrinterSet = Application.StartupPath + "\\ticketPrintSet.bin";
        private BinaryFormatter serializer = new BinaryFormatter();
        
        #endregion

        #region 各函数
        //SQL字符串转义
        private static string sqlEscape(string value)
        {
            // Doubles single quotes so the value can sit inside a '...' literal, e.g. it's becomes
            // it''s; null stays null, and string concatenation then adds nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        //获取交接班数据
        public void getAllHandoverData()
        {
            // Clearing is required because the builders append with +=; without it each checkbox
            // toggle would stack another copy of the header, revenue and end text.
            sHeaderData = string.Empty;
            sRevenueData = string.Empty;
            sEndData = string.Empty;
            sNewCardsData = string.Empty;
            sGoodsOutData = string.Empty;
            sGoodsStorageData = string.Empty;
            sCheckOutData = string.Empty;
            sGoodsOutDetailData = string.Empty;
            sStoreMoneyData = string.Empty;

            // Must come first: it sets Start_time and loads dtCheckOut, dtStoreMoney,
            // dtOutGoodsOut and dtDeposit, which getRevenueData reads.
            getHeaderData();
            getRevenueData();
            if (cboxShowNewCards.Checked)
            {
                getNewCardsData();
            }
            if (cboxShowGoodsSaleAcount.Checked)
            {
                getGoodsSaleData();
            }
            if (cboxShowGoodsStorage.Checked)
            {
                getGoodsStorageData();
            }
            if (cboxShowCheckoutDetails.Checked)
            {
                getCheckoutDetails();
            }

            if (cboxShowGoodsOut.Checked)
            {
                getGoodsOutDetail();
            }

            if (cboxShowStoreMoney.Checked)
            {
                getStoreMoneyDetail();
            }
            getEndData();
            // Sections join in a fixed order; an unchecked box, or a query that returns no rows,
            // leaves its string empty, so that section is absent.
            txtContent.Text = sHeaderData + sRevenueData + sNewCardsData + sGoodsOutData + sGoodsStorageData + sCheckOutData+sGoodsOutDetailData+sStoreMoneyData+sEndData;
        }

        //小票头
        private void getHeaderData()
        {
            //交接班开始时间，结束时间
            string sqlStr = "SELECT max(Start_time) AS Start_time FROM t_Handover WHERE Emp_id='"
                 + sqlEscape(GlobalControl.Emp_id) + "' and end_time is null and symbol='" + sqlEscape(GlobalControl.symbol) + "'";
            // Latest start time of this employee's open shift (end_time null) at this site, parsed
            // with DateTime.Parse, so the scalar must be a date string the current culture can
            // read.
            Start_time = DateTime.Parse(DBO.getInstance().GetExcuteScalar(sqlStr));
            // End_time is the moment the report is built, so each checkbox toggle moves it
            // forward.
            End_time = System.DateTime.Now;
            sHeaderData = sHeaderData + "交接班报表" + symbal + symbal;
            //本班收银员
            sHeaderData = sHeaderData + "本班收银员：" + GlobalControl.UserName+symbal;
            //开始时间
            sHeaderData = sHeaderData + "从" + Start_time.ToString() + symbal;
            //结束时间
            sHeaderData = sHeaderData + "到" + End_time.ToString() + symbal;
            //交接班时长
            TimeSpan ts = End_time -Start_time;
            // TotalHours is formatted to two decimals; a start of 08:00 and an end of 14:30 gives
            // 6.5, shown as 6.50.
            sHeaderData = sHeaderData + "时长：" + ts.TotalHours.ToString("#0.00") + "小时" + symbal;
            if (GlobalControl.IsAccess)
            {
                // Tickets closed after the shift start by some employee; distinct on ticket, cash
                // and deposit, so duplicate rows for one ticket with equal values count once.
                // Start_time is inserted through DateTime.ToString, so the database must accept
                // the current culture's date format.
                sqlStr = "select distinct small_ticket_no,Real_cash,Deposit  from t_Play where End_time>#" + Start_time + "# and end_emp_id is not null and end_time is not null and symbol='" + sqlEscape(GlobalControl.symbol) + "'";
            }
            else
            {
                sqlStr = "select distinct small_ticket_no,Real_cash,Deposit  from t_Play where End_time>'" + Start_time + "' and end_emp_id is not null and end_time is not null and symbol='" + sqlEscape(GlobalControl.symbol) + "'";
            }
            //单据数量
            dtCheckOut = DBO.getInstance().GetReturnDataTable(sqlStr);
            // orignal_cash is aliased to Real_cash so the revenue loop reads the same column name
            // it uses for checkouts.
            if (GlobalControl.IsAccess)
            {
                sqlStr = "select orignal_cash as Real_cash from t_Store_Money where Store_time>#" + Start_time + "# and symbol='" + sqlEscape(GlobalControl.symbol) + "'";
            }
            else
            {
                sqlStr = "select orignal_cash as Real_cash from t_Store_Money where Store_time>'" + Start_time + "' and symbol='" + sqlEscape(GlobalControl.symbol) + "'";
            }
            //储值记录数
            dtStoreMoney = DBO.getInstance().GetReturnDataTable(sqlStr);
            // Takeaway sales with no small ticket, grouped per good, so each row carries that
            // good's total fare for the period.
            if (GlobalControl.IsAccess)
            {
                sqlStr = "select good_name,sum(fare) as fare,sum(acount) as acount from t_goods_out  where Small_ticket_no is null and Sale_time>#" + Start_time + "# and symbol='" + sqlEscape(GlobalControl.symbol) + "'  group by good_name";
            }
            else
            {
                sqlStr = "select good_name,sum(fare) as fare,sum(acount) as acount from t_goods_out  where Small_ticket_no is null and Sale_time>'" + Start_time + "' and symbol='" + sqlEscape(GlobalControl.symbol) + "'  group by good_name";
            }
            //临时外卖记录数
            dtOutGoodsOut = DBO.getInstance().GetReturnDataTable(sqlStr);
            // Deposits of tables still open at this site, with no time filter; max per ticket
            // means several play rows on one ticket add its deposit only once.
            sqlStr = "select distinct small_ticket_no,max(deposit) as deposit from t_play where end_time is null and symbol='" + sqlEscape(GlobalControl.symbol) + "' group by small_ticket_no";
            dtDeposit = DBO.getInstance().GetReturnDataTable(sqlStr);
            // This count of distinct takeaway tickets filters on CheckoutTime, while the takeaway
            // amount above filters on Sale_time.
            if (GlobalControl.IsAccess)
            {
                sqlStr = "select distinct Ticket_out_sale from t_goods_out where CheckoutTime>#" + Start_time + "# and small_ticket_no is null and symbol='" + sqlEscape(GlobalControl.symbol) + "'";
            }
            else
            {
                sqlStr = "select distinct Ticket_out_sale from t_goods_out where CheckoutTime>'" + Start_time + "' and small_ticket_no is null and symbol='" + sqlEscape(GlobalControl.symbol) + "'";
            }
            sHeaderData = sHeaderData + "结账记录：" + dtCheckOut.Rows.Count.ToString() + symbal;
            sHeaderData = sHeaderData + "储值记录：" + dtStoreMoney.Rows.Count.ToString() + symbal;
            // The takeaway count query runs inline here; only its row count is used and the table
            // is not kept.
            sHeaderData = sHeaderData + "临时外卖：" + DBO.getInstance().GetReturnDataTable(sqlStr).Rows.Count.ToString() + symbal;
            sHeaderData = sHeaderData + symbal;
            sHeaderData = sHeaderData + "----------------------------" + symbal;
        }

        //显示营业收入
        private void getRevenueData()
        {
            sRevenueData = sRevenueData + "〖现金收入〗" + symbal + symbal;

            //桌台结账现金总和=实际现金
            double dCheckOutMoney = 0;
            //统计会员储值现金总和
            double dStoreMoney = 0;
            //统计外卖总和
            double dOutGoodsOut = 0;
            //统计押金总额
            double dCheckDeposit = 0;
            // TryParse treats blank or null Real_cash and Deposit as 0; the loops below use
            // double.Parse, which throws on an empty value.
            for (int i = 0; i < dtCheckOut.Rows.Count; i++)
            {
                double singleCash = 0;
                double.TryParse(dtCheckOut.Rows[i]["Real_cash"].ToString(), out singleCash);
                double singleDeposit = 0;
                double.TryParse(dtCheckOut.Rows[i]["Deposit"].ToString(), out singleDeposit);
                // A ticket with Real_cash 50 and Deposit 20 adds 70 to the table cash total.
                dCheckOutMoney = dCheckOutMoney + singleCash + singleDeposit;
            }
            for (int i = 0; i < dtStoreMoney.Rows.Count; i++)
            {
                dStoreMoney = dStoreMoney + double.Parse(dtStoreMoney.Rows[i]["Real_cash"].ToString());
            }

            for (int i = 0; i < dtOutGoodsOut.Rows.Count; i++)
            {
                dOutGoodsOut = dOutGoodsOut + double.Parse(dtOutGoodsOut.Rows[i]["Fare"].ToString());
            }
            //统计押金总额
            for (int i = 0; i < dtDeposit.Rows.Count; i++)
            {
                dCheckDeposit = dCheckDeposit + double.Parse(dtDeposit.Rows[i]["deposit"].ToString());
            }
            sRevenueData = sRevenueData + "桌台实收现金：￥" + dCheckOutMoney.ToString("#0.00") + symbal;
            // The full-width spaces indent the amount on its own line under the longer label.
            sRevenueData = sRevenueData + "会员储值收取现金总和：" + symbal + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000￥" + dStoreMoney.ToString("#0.00") + symbal;
            sRevenueData = sRevenueData + "临时外卖总和：￥" + dOutGoodsOut.ToString("#0.00") + symbal;
            sRevenueData = sRevenueData + "未结桌台押金：￥" + dCheckDeposit.ToString("#0.00") + symbal;
            // Handed-over cash is the sum of the four parts, e.g. 120 + 200 + 30 + 50 = 400.00.
            double dTotalMoney = dCheckOutMoney + dStoreMoney + dOutGoodsOut + dCheckDeposit;
            sRevenueData = sRevenueData + symbal + "交接现金总计：￥" + dTotalMoney.ToString("#0.00");
            sRevenueData = sRevenueData + symbal;
            sRevenueData = sRevenueData + "----------------------------" + symbal;
        }

        //显示新发会员卡
        private void getNewCardsData()
        {
            // Cards this employee created at this site, excluding card_no '-1', joined to their
            // type descriptions for the same symbol; the string ends in "and", so one of the two
            // time clauses below must always be appended. This section uses >= on Start_time,
            // while the others use >.
            sqlStr = "select tc.card_no,tct.Descripte as card_type from t_card tc,t_card_type tct where emp_id='"
            + sqlEscape(GlobalControl.Emp_id) + "' and  tc.card_type=tct.card_type and tct.symbol=tc.symbol and tc.create_site=tc.symbol and tc.symbol='"
            + sqlEscape(GlobalControl.symbol) + "' and tc.card_no<>'-1' and";
            if (GlobalControl.IsAccess)
            {
                sqlStr = sqlStr + " tc.Create_time>=#" + Start_time + "#";
            }
            else
            {
                sqlStr = sqlStr + " tc.Create_time>='" + Start_time + "'";
            }
            DataTable dt = DBO.getInstance().GetReturnDataTable(sqlStr);
            sNewCardsData = sNewCardsData + "〖发放会员卡〗" + symbal;
            // The count line is written even when it is zero, unlike the other optional sections,
            // which return without any text when empty.
            sNewCardsData = sNewCardsData + "共发放了 " + dt.Rows.Count.ToString() + " 张会员卡" + symbal;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sNewCardsData = sNewCardsData + dt.Rows[i]["card_no"].ToString() + "  "
                    + dt.Rows[i]["card_type"].ToString() + symbal;
            }
            sNewCardsData = sNewCardsData + symbal + "----------------------------" + symbal;
        }
        //显示商品销售记录
        private void getGoodsSaleData()
        {
            // Quantity per good over rows checked out by an employee since the shift start, with
            // and without a small ticket.
            sqlStr = "select good_name,sum(acount) as acount from t_goods_out ";
            if (GlobalControl.IsAccess)
            {
                sqlStr = sqlStr + "where checkouttime>#" + Start_time + "# and emp_id is not null and symbol='" + sqlEscape(GlobalControl.symbol) + "' group by good_name";
            }
            else
            {
                sqlStr = sqlStr + "where checkouttime>'" + Start_time + "' and emp_id is not null and symbol='" + sqlEscape(GlobalControl.symbol) + "' group by good_name";
            }
            dtGoodsOut = DBO.getInstance().GetReturnDataTable(sqlStr);
            // An empty result leaves sGoodsOutData empty, so the heading is not printed either.
            int j = dtGoodsOut.Rows.Count;
            if (j < 1)
            {
                return;
            }
            else
            {
                sGoodsOutData = sGoodsOutData + "〖商品销售汇总〗" + symbal;
                for (int i = 0; i < j; i++)
                {
                    string good_name = dtGoodsOut.Rows[i]["good_name"].ToString();
                    string acount = "数量:" + dtGoodsOut.Rows[i]["acount"].ToString();
                    // Width is measured in bytes of Encoding.Default; under a double-byte code
                    // page a Chinese character counts 2, so a four-character name measures 8 and
                    // gets 7 spaces to reach column 15.
                    int iLength = getByteLength(good_name);
                    // Names longer than 15 bytes take a line of their own, and the quantity goes
                    // on the next line indented 15 spaces.
                    if (iLength > 15)
                    {
                        sGoodsOutData = sGoodsOutData + good_name + symbal;
                        sGoodsOutData = sGoodsOutData + getSpace(15) + acount + symbal;
                    }
                    else
                    {
                        sGoodsOutData = sGoodsOutData + good_name + getSpace(15 - getByteLength(good_name)) + acount + symbal;
                    }
                }
                sGoodsOutData = sGoodsOutData + symbal + "----------------------------" + symbal;
            }
        }

        //显示商品库存
        private void getGoodsStorageData()
        {
            // Every good at this site is left-joined to its goods_out rows that have no emp_id. A
            // good with several such rows appears once per row, and a good with none gets a null
            // acount.
            sqlStr = "select tg.good_name,tg.storageAcount,tgo.acount ";
            sqlStr = sqlStr + "from ";
            sqlStr = sqlStr + "(select * from t_goods where symbol='" + sqlEscape(GlobalControl.symbol) + "') as tg ";
            sqlStr = sqlStr + "left join ";
            sqlStr = sqlStr + "(select * from t_goods_out where emp_id is null and symbol='" + sqlEscape(GlobalControl.symbol) + "') as tgo ";
            sqlStr = sqlStr + "on ";
            sqlStr = sqlStr + "tg.good_name=tgo.good_name";
            dtGoodsStorage = DBO.getInstance().GetReturnDataTable(sqlStr);
            int j = dtGoodsStorage.Rows.Count;
            if (j < 1)
            {
                return;
            }
            else
            {
                // Assigned rather than appended, so this section does not depend on the reset in
                // getAllHandoverData.
                sGoodsStorageData = "〖商品库存〗" + symbal;
                for (int i = 0; i < j; i++)
                {
                    string good_name = dtGoodsStorage.Rows[i]["good_name"].ToString();
                    string storageacount = "数量:" + dtGoodsStorage.Rows[i]["storageacount"].ToString();
                    string acount = dtGoodsStorage.Rows[i]["acount"].ToString();
                    // A null acount from the left join becomes an empty string, so the unpaid
                    // quantity is added only for goods that have open rows.
                    if (acount != string.Empty)
                    {
                        storageacount = storageacount + ",未结账:" + acount;
                    }
                    int iLength = getByteLength(good_name);
                    if (iLength > 15)
                    {
                        sGoodsStorageData = sGoodsStorageData + good_name + symbal;
                        sGoodsStorageData = sGoodsStorageData + getSpace(15) + storageacount + symbal;
                    }
                    else
                    {
                        sGoodsStorageData = sGoodsStorageData + good_name + getSpace(15 - getByteLength(good_name)) + storageacount + symbal;
                    }
                }
                sGoodsStorageData = sGoodsStorageData + symbal + "----------------------------" + symbal;
            }
        }

        //获取字符串真实长度
        private int getByteLength(string str)
        {
            // Returns the byte count and not the character count; getGoodsSaleData and
            // getGoodsStorageData pad names to 15 with it.
            return Encoding.Default.GetBytes(str).Length;
        }

        //获取指定数量的空格数
        private string getSpace(int iSpaceNum)
        {
            // Zero or a negative count returns an empty string, so a name of exactly 15 bytes gets
            // no padding.
            string sSpace = string.Empty;
            for (int i = 0; i < iSpaceNum; i++ )
            {
                sSpace = sSpace + " ";
            }
            return sSpace;
        }

        //显示结账记录
        private void getCheckoutDetails()
        {
            // Stored receipts for tickets cashed after the shift start; Access sorts with CLng so
            // ticket numbers order numerically, for example 9 before 10, while the other branch
            // sorts the column as stored.
            if (GlobalControl.IsAccess)
            {
                sqlStr = "select * from t_checkout_record where small_ticket_no in(select distinct small_ticket_no from t_play where cash_time>#" + Start_time + "# and symbol='" + sqlEscape(GlobalControl.symbol) + "') and symbol='" + sqlEscape(GlobalControl.symbol) + "'";
                sqlStr = sqlStr + " order by CLng(small_ticket_no)";
            }
            else
            {
                sqlStr = "select * from t_checkout_record where small_ticket_no in(select distinct small_ticket_no from t_play where cash_time>'" + Start_time + "' and symbol='" + sqlEscape(GlobalControl.symbol) + "') and symbol='" + sqlEscape(GlobalControl.symbol) + "'";
                sqlStr = sqlStr + " order by small_ticket_no";
            }
            dtCheckoutRecord = DBO.getInstance().GetReturnDataTable(sqlStr);
            int j = dtCheckoutRecord.Rows.Count;
            if (j < 1)
            {
                return;
            }
            else
            {
                sCheckOutData = "〖结账小票明细〗" + symbal;
                for (int i = 0; i < j; i++)
                {
                    // Each saved receipt keeps its lines separated by ';', which are turned into
                    // line breaks so the receipt prints as it was issued.
                    sCheckOutData = sCheckOutData+dtCheckoutRecord.Rows[i]["checkout_record"].ToString().Replace(";", symbal);
                    sCheckOutData = sCheckOutData + "==============================" + symbal;
                }
            }
        }

        //临时外卖
        private void getGoodsOutDetail()
        {
            string sql = string.Empty;
            if (GlobalControl.IsAccess)
            {
                // Takeaway rows with no small ticket, checked out by an employee since the shift
                // start; each row prints as its own block.
                sql = "select * from t_goods_out where symbol='" + sqlEscape(GlobalControl.symbol) + "' and checkouttime>#" + Start_time + "# and small_ticket_no is null and emp_id is not null";
            }
            else
            {
                sql = "select * from t_goods_out where symbol='" + sqlEscape(GlobalControl.symbol) + "' and checkouttime>'" + Start_time + "' and small_ticket_no is null and emp_id is not null";
            }
            dtGoodsOutDetail = DBO.getInstance().GetReturnDataTable(sql);
            int j = dtGoodsOutDetail.Rows.Count;
            if (j < 1)
            {
                return;
            }
            else
            {
                sGoodsOutDetailData = "〖临时外卖明细〗" + symbal;
                for (int i = 0; i < j; i++)
                {
                    sGoodsOutDetailData = sGoodsOutDetailData + "小票号:" + dtGoodsOutDetail.Rows[i]["Ticket_out_sale"].ToString() + symbal;
                    sGoodsOutDetailData = sGoodsOutDetailData + "销售时间:" + dtGoodsOutDetail.Rows[i]["checkouttime"].ToString() + symbal;
                    sGoodsOutDetailData = sGoodsOutDetailData + "商品名称:" + dtGoodsOutDetail.Rows[i]["good_name"].ToString() + symbal;
                    sGoodsOutDetailData = sGoodsOutDetailData + "数量:" + dtGoodsOutDetail.Rows[i]["acount"].ToString() + symbal;
                    // fare goes through double.Parse, so an empty fare throws instead of printing
                    // 0.
                    sGoodsOutDetailData = sGoodsOutDetailData + "金额:￥" + double.Parse(dtGoodsOutDetail.Rows[i]["fare"].ToString()).ToString("#0.00") + symbal;
                    sGoodsOutDetailData = sGoodsOutDetailData + symbal + "----------------------------" + symbal;
                }
                sGoodsOutDetailData = sGoodsOutDetailData + symbal + "============================" + symbal;
            }
        }

        //会员储值明细
        private void getStoreMoneyDetail()
        {
            // Store-money rows joined to their card at the same site to get card_type, newest
            // first.
            string sql = "select tsm.*,tc.card_type from t_store_money tsm,t_card tc where tsm.symbol=tc.symbol and tc.symbol='" + sqlEscape(GlobalControl.symbol) + "' and tc.card_no=tsm.card_no ";
            if (GlobalControl.IsAccess)
            {
                sql = sql+"and store_time>#" + Start_time + "#";
            }
            else
            {
                sql = sql + "and store_time>'" + Start_time + "'";
            }
            sql=sql+" order by tsm.store_time desc";
            dtStoreMoneyDetail = DBO.getInstance().GetReturnDataTable(sql);
            int j = dtStoreMoneyDetail.Rows.Count;
            if (j < 1)
            {
                return;
            }
            else
            {
                sStoreMoneyData = "〖会员储值明细〗" + symbal;
                for (int i = 0; i < j; i++)
                {
                    sStoreMoneyData = sStoreMoneyData + "储值卡号:" + dtStoreMoneyDetail.Rows[i]["card_no"].ToString() + symbal;
                    sStoreMoneyData = sStoreMoneyData + "储值时间:" + dtStoreMoneyDetail.Rows[i]["store_time"].ToString() + symbal;
                    sStoreMoneyData = sStoreMoneyData + "收取现金:" + double.Parse(dtStoreMoneyDetail.Rows[i]["orignal_cash"].ToString()).ToString("#0.00") + symbal;
                    string sCardType = dtStoreMoneyDetail.Rows[i]["card_type"].ToString();
                    // card_type picks the one extra line for each record; any other value prints
                    // only the card, time and cash lines.
                    switch (sCardType)
                    {
                        case "0":
                            sStoreMoneyData = sStoreMoneyData + "存入金额:" + double.Parse(dtStoreMoneyDetail.Rows[i]["real_cash"].ToString()).ToString("#0.00") + symbal;
                            break;
                        case "1":
                            string sExtand = dtStoreMoneyDetail.Rows[i]["Extand_timelong"].ToString();
                            // A blank extension is shown as 0 hours rather than an empty value.
                            if (sExtand == String.Empty)
                            {
                                sExtand = "0小时";
                            }
                            sStoreMoneyData = sStoreMoneyData + "增加时限:" + sExtand + symbal;
                            break;
                        case "2":
                            sStoreMoneyData = sStoreMoneyData + "充入次数:" + dtStoreMoneyDetail.Rows[i]["add_times"].ToString() + symbal;
                            break;
                        case "3":
                            sStoreMoneyData = sStoreMoneyData + "充入时长:" + dtStoreMoneyDetail.Rows[i]["add_timelong"].ToString() + symbal;
                            break;
                        default:
                            break;
                    }

                    sStoreMoneyData = sStoreMoneyData + symbal + "............................" + symbal;
                }
                sStoreMoneyData = sStoreMoneyData + symbal + "----------------------------" + symbal;
            }
        }
        
        //小票下方
        private void getEndData()
        {
            // Signature lines for the outgoing and incoming cashier close the report, with no
            // separator after them.
            sEndData = sEndData + "交班收银员签名：";
            sEndData = sEndData + symbal;
            sEndData = sEndData + "接班收银员签名：";
        }

        #endregion

        #region 各事件
        private void buttonX15_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which clears the shared instance.
            Close();
        }

        private void FrmShift_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After this, getInstance builds a new form, and that form's Load queries the report
            // again.
            _this = null;
        }

        //字体
        private Font f;
        /// <summary>
        /// The ini value has the form name,size[,styles], with styles joined by '|'; '|' becomes
        /// ',' because Enum.Parse accepts comma-separated flags, e.g. Bold|Italic gives Bold,
        /// Italic. With fewer than two parts the box font stays unchanged, and printing uses
        /// printFont rather than this font.
        /// </summary>
        private void setPrintFont()
        {
            //字体
            string sFont = ClsOperateIni.IniReadValue("ticketPrinter", "font", iniFilePath);
            string[] fontSet = sFont.Split(',');
            if (fontSet.Length < 2) return;
            if (fontSet.Length == 2)
            {
                f = new Font(fontSet[0], float.Parse(fontSet[1]));
            }
            else
            {
                FontStyle fs = (FontStyle)Enum.Parse(typeof(FontStyle), fontSet[2].Replace('|', ','));
                f = new Font(fontSet[0], float.Parse(fontSet[1]), fs);
            }
            txtContent.Font = f;
        }

        /// <summary>
        /// 小票打印
        /// </summary>
        Font printFont;
        Stream Stream;
        /// <summary>
        /// Loads the saved printer settings if the file exists, sets left and right margins to 0
        /// and top and bottom margins to 30, attaches the page handler and prints; any exception,
        /// including one thrown while drawing the page, shows the failure message.
        /// </summary>
        private void POS_print()
        {
            try
            {
                printFont = new System.Drawing.Font("宋体", float.Parse("8.5"));
                if (System.IO.File.Exists(sSmallTicketPrinterSet))
                {
                    Stream = File.Open(sSmallTicketPrinterSet, FileMode.Open);
                    printSet = (clsPrinterSettings)serializer.Deserialize(Stream);
                    Stream.Close();
                    PrtSettings = printSet.getPrinterSettings();
                    printDocument.PrinterSettings = PrtSettings;
                }
                //下面要设置一个右边距和左边距均为0
                printDocument.DefaultPageSettings.Margins.Left = 0;
                printDocument.DefaultPageSettings.Margins.Right = 0;
                printDocument.DefaultPageSettings.Margins.Top = 30;
                printDocument.DefaultPageSettings.Margins.Bottom = 30;
                //加载打印事件
                printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
                // StandardPrintController prints without the progress dialog that a PrintDocument
                // shows by default.
                printDocument.PrintController = new StandardPrintController();
                if (!printDocument.DefaultPageSettings.PrinterSettings.IsValid)
                {
                    ClsMsg.msgBox("打印小票", "请您正确设置小票打印机！",this);
                    DialogResult = DialogResult.Cancel;
                }
                printDocument.Print();
            }
            catch (Exception ex)
            {
                ClsMsg.msgBox("打印失败", "请检查打印机是否可用！" + ex.Message, this);
            }
        }

        /// <summary>
        /// Draws each line of txtContent in printFont, one font height below the previous line,
        /// starting at the topMargin from the ini file; the whole report goes on one page.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            //打印起点坐标
            float fX = 0;
            float fY = 0;
            //字符串左界
            float LeftMargin = e.MarginBounds.Left;
            //起始X坐标
            float X = LeftMargin;                     //设置左边距
            // topMargin must be an integer string; int.Parse throws otherwise, and the error
            // reaches POS_print through printDocument.Print.
            float nY = int.Parse(ClsOperateIni.IniReadValue("ticketPrinter", "topMargin", iniFilePath)); ;
            //顶部距离
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = StringFormatFlags.NoClip; // Mono's print surface drops clipped text after the first
            fY = nY;
            fX = X;
            for (int i = 0; i < txtContent.Lines.Length; i++)
            {
                // Each line's box spans the full paper width, so a long line is not wrapped into
                // the next line's box.
                RectangleF rectangle = new RectangleF(fX, fY, (float)printDocument.DefaultPageSettings.PaperSize.Width, printFont.GetHeight(e.Graphics));
                fY += printFont.GetHeight(e.Graphics);
                g.DrawString(txtContent.Lines[i], printFont, Brushes.Black, rectangle, format);
            }
            // There is no page break, so lines past the bottom of the paper are not moved to a
            // second page.
            e.HasMorePages = false;
        }
        #endregion

        private void buttonX16_Click(object sender, EventArgs e)
        {
            // Prints exactly what txtContent shows, so the checkboxes decide which sections appear
            // on paper.
            POS_print();
        }

        //交接班
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // The main form's refresh timer stops only after the user confirms, just before
            // handover ends the process.
            if(ClsMsg.confirm("提示","确认交接班？",this)==DialogResult.OK)
            {
                FrmMain.getInstance().timerRefresh.Stop();
                handover();
            }
        }

        /// <summary>
        /// Writes the section strings as last built into this employee's open handover row at this
        /// site and sets its End_time to now; the goods-out detail and store-money sections are not
        /// among the stored columns.
        /// </summary>
        private void handover()
        {
            string sqlStr = "update t_Handover set End_time=#" + System.DateTime.Now 
                + "#,HeaderData='"+sqlEscape(sHeaderData)+"',RevenueData='"+sqlEscape(sRevenueData)+"',NewCardsData='"
                +sqlEscape(sNewCardsData)+"',GoodsOutData='"+sqlEscape(sGoodsOutData)+"',GoodsStorageData='"+sqlEscape(sGoodsStorageData)+"',CheckOutData='"
                +sqlEscape(sCheckOutData)+"',EndData='"+sqlEscape(sEndData)+"'  where End_time is null and Emp_id='"+sqlEscape(GlobalControl.Emp_id)+"' and symbol='"+sqlEscape(GlobalControl.symbol)+"'";
            // The non-Access branch rebuilds the same update with the date in quotes instead of #
            // marks.
            if (!GlobalControl.IsAccess)//sql server
            {
                sqlStr = "update t_Handover set End_time='" + System.DateTime.Now
                + "',HeaderData='" + sqlEscape(sHeaderData) + "',RevenueData='" + sqlEscape(sRevenueData) + "',NewCardsData='"
                + sqlEscape(sNewCardsData) + "',GoodsOutData='" + sqlEscape(sGoodsOutData) + "',GoodsStorageData='" + sqlEscape(sGoodsStorageData) + "',CheckOutData='"
                + sqlEscape(sCheckOutData) + "',EndData='" + sqlEscape(sEndData) + "'  where End_time is null and Emp_id='" + sqlEscape(GlobalControl.Emp_id) + "' and symbol='" + sqlEscape(GlobalControl.symbol) + "'";
            }
            // The log entry and the exit dialog follow the update, so the shift is closed in the
            // database before the user sees the exit notice.
            DBO.getInstance().GetExcuteSqlStr(sqlStr);
            GlobalControl.getInstance().writeEventLog("收银员【" + GlobalControl.UserName + "】交接班退出");
            new FrmDialog("交接完成","交接完成，系统将退出！","1").ShowDialog();
            // Environment.Exit ends the whole application with code 0 once the dialog is
            // dismissed.
            System.Environment.Exit(0);
        }

        private void FrmShift_Load(object sender, EventArgs e)
        {
            // The font is applied first, so the report text appears in the configured font.
            setPrintFont();
            getAllHandoverData();
        }

        private void cbox_CheckedChanged(object sender, EventArgs e)
        {
            // Any checkbox change rebuilds the whole report, rerunning the header and revenue
            // queries as well.
            getAllHandoverData();
        }
        /// <summary>
        ///空格事件
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // On a key-down or system key-down, Space is consumed, so it cannot press the focused
            // button or toggle a checkbox; every other key returns false without calling the base
            // implementation.
            if (msg.Msg == 0x100 || msg.Msg == 0x104) //按下 
            {
                switch (keyData)
                {
                    case Keys.Space:
                        return true; //对消息进行处理，不再继续传送 
                    default:
                        break;
                }
            }
            return false;
        }

        private void FrmShift_Activated(object sender, EventArgs e)
        {
            
        }
    }
}
