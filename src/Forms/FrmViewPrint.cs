/*
 * Shows a ticket preview in a read-only text box and prints it line by line on a receipt printer.
 * The type code passed to a constructor picks, at load time, which builder fills the preview: a
 * checkout record read from the database, a stored-value or membership ticket built from the
 * parameter list, or a takeaway ticket built from a query. Every built ticket is the same kind of
 * string: a title, the header from getWelcomeNotice, the body lines, then the footer from
 * getGoodbyeNotice. Printing reads printer settings from a binary file beside the executable and
 * draws the text box's current lines, so whatever the preview holds is what gets printed. The
 * takeaway confirm button marks unsettled takeaway rows as checked out.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Collections;
using System.Data;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 添加打印程序
    /// </summary>
    public class FrmViewPrint : FrmBase
    {
        #region 变量
        /// <summary>
        /// Preview text that is both shown and printed; printDocument_PrintPage reads its Lines, so
        /// the preview and the printout always match.
        /// </summary>
        protected internal DevComponents.DotNetBar.Controls.TextBoxX txtContent;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnPrint;
        private DevComponents.DotNetBar.ButtonX btnConfirm;
        protected internal DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        /// <summary>
        /// Ticket type code checked in FrmViewPrint_Load: "0" checkout, "1" stored value, "2"
        /// takeaway query, "3" membership, "4" takeaway filled through tempOuterSale.
        /// </summary>
        private string aString = "0";
        /// <summary>
        /// Small ticket number used only by initCheckOutData to look up a saved checkout record.
        /// </summary>
        private string bString = "0";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// INI file holding the font, the welcome and closing notices, the print top margin and the
        /// last takeaway checkout time.
        /// </summary>
        private string iniFilePath = Application.StartupPath + "\\Main.ini";
        /// <summary>
        /// Positional ticket data; what each index means depends on the ticket type, so the
        /// caller's order must match the builder that reads it.
        /// </summary>
        ArrayList strPara = new ArrayList();

        System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
        BelbeTix.Controls.clsPrinterSettings printSet = new BelbeTix.Controls.clsPrinterSettings();
        System.Drawing.Printing.PrinterSettings PrtSettings = new System.Drawing.Printing.PrinterSettings();
        /// <summary>
        /// Binary file holding serialized clsPrinterSettings; POS_print uses it when it exists and
        /// otherwise prints to the default printer.
        /// </summary>
        string sSmallTicketPrinterSet = Application.StartupPath + "\\ticketPrintSet.bin";
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class handles
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmViewPrint));
            this.txtContent = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnPrint = new DevComponents.DotNetBar.ButtonX();
            this.btnConfirm = new DevComponents.DotNetBar.ButtonX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // txtContent
            // 
            this.txtContent.BackColor = System.Drawing.Color.White;
            this.txtContent.Border.Class = "TextBoxBorder";
            this.txtContent.Location = new System.Drawing.Point(-2, 0);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(216, 377);
            this.txtContent.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(267, 387);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(67, 23);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "关 闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(2, 387);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(79, 23);
            this.btnPrint.TabIndex = 18;
            this.btnPrint.Text = "打 印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConfirm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnConfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirm.Image")));
            this.btnConfirm.Location = new System.Drawing.Point(194, 387);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(67, 23);
            this.btnConfirm.TabIndex = 20;
            this.btnConfirm.Text = "确 定";
            this.btnConfirm.Visible = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // textBoxX1
            // 
            this.textBoxX1.BackColor = System.Drawing.Color.White;
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Location = new System.Drawing.Point(213, 0);
            this.textBoxX1.Multiline = true;
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.ReadOnly = true;
            this.textBoxX1.Size = new System.Drawing.Size(124, 377);
            this.textBoxX1.TabIndex = 21;
            // 
            // FrmViewPrint
            // 
            this.AcceptButton = this.btnPrint;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(337, 422);
            this.Controls.Add(this.textBoxX1);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtContent);
            this.Name = "FrmViewPrint";
            this.Text = "FrmViewPrint";
            this.Load += new System.EventHandler(this.FrmViewPrint_Load);
            this.ResumeLayout(false);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strPara">结账信息</param>
        public FrmViewPrint(ArrayList strPara, string aPara, string bPara)
        {
            InitializeComponent();
            aString = aPara;
            bString = bPara;
            // The list is stored by reference, so the builders read whatever the caller's list
            // holds when the form loads.
            this.strPara = strPara;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aPara">小票类型</param>
        public FrmViewPrint(string aPara)
        {
            InitializeComponent();
            // With this constructor strPara stays an empty list and bString stays "0", which fits
            // type "4", since that type reads neither.
            aString = aPara;
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The form only closes here; nothing on it is saved.
            this.Close();
        }

        /// <summary>
        /// Font built by setPrintFont and applied only to the preview; printing uses printFont.
        /// </summary>
        Font f;
        /// <summary>
        /// 设置小票打印文字字体
        /// </summary>
        private void setPrintFont()
        {
            // The value is expected as "name,size" or "name,size,style"; the style field separates
            // several FontStyle flags with '|', for example "Bold|Italic".
            string ss = ClsOperateIni.IniReadValue("ticketPrinter", "font", iniFilePath);
            string[] itemArray;
            itemArray = ss.Split(',');
            FontStyle fstyle;
            // With fewer than two fields the preview keeps its current font. With more than three,
            // the branches below index or parse fields that may not fit that format.
            if (itemArray.Length < 2)
                return;
            if (itemArray.Length == 2)
                f = new Font(itemArray[0], float.Parse(itemArray[1]));
            else
            {
                // Turning '|' into ',' lets Enum.Parse combine several flag names into one
                // FontStyle value.
                fstyle = (FontStyle)Enum.Parse(typeof(FontStyle), itemArray[2].Replace('|', ','));
                f = new Font(itemArray[0], float.Parse(itemArray[1]), fstyle);
            }
            // Only the on-screen box changes; the printed font is set separately in POS_print.
            this.txtContent.Font = f;
        }

        /// <summary>
        /// fromLoad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmViewPrint_Load(object sender, EventArgs e)
        {
            // The font is set before the text is filled, so the preview appears in the configured
            // font from the start.
            setPrintFont();
            switch (aString)
            {
                case "0":
                    this.Text = "结账小票"; initCheckOutData(); break;
                case "1":
                    this.Text = "储值小票"; initStoreMoneyData(); break;
                case "2":
                    this.Text = "临时外卖小票"; initGoodOutData(); break;
                case "3":
                    this.Text = "会员办理小票"; initMemberData(); break;
                case "4":
                    // Type "4" only sets the title; its lines come from tempOuterSale, and an
                    // unknown code leaves the preview empty.
                    this.Text = "临时外卖小票"; break;
            }
        }

        /// <summary>
        /// 对临时外卖的信息进行初始化
        /// </summary>
        public void tempOuterSale(DataTable dt)
        {
            // The confirm button shows only for this ticket, since it settles the takeaway rows
            // the ticket lists.
            this.btnConfirm.Visible = true;
            string str = "临时外卖小票\r\n\r\n";
            str += getWelcomeNotice();
            // The ticket number comes from the first row, so the rows are expected to share one
            // ticket.
            str += "小票号:" + dt.Rows[0]["Ticket_out_sale"].ToString() + "\r\n";
            double sum = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                str += "销售时间:" + dt.Rows[i]["sale_time"].ToString() + "\r\n";
                str += "商品名称:" + dt.Rows[i]["good_name"].ToString() + "\r\n";
                str += "单价:￥" + dt.Rows[i]["inner_price"].ToString() + "\r\n";
                str += "数量:" + dt.Rows[i]["acount"].ToString() + "\r\n";
                str += "金额:￥" + dt.Rows[i]["Fare"].ToString() + "\r\n\r\n";
                // The total adds the Fare values as listed; for example fares 3.5 and 2 give
                // "5.50". Unit price and amount are printed as stored, not reformatted.
                sum += double.Parse(dt.Rows[i]["Fare"].ToString());
            }
            str += "----------------------------\r\n";
            str += "总计费用:￥" + sum.ToString("#0.00");
            str += getGoodbyeNotice();
            this.txtContent.Text = str;
        }

        /// <summary>
        /// 小票打印的开始文本
        /// </summary>
        /// <returns></returns>
        private string getWelcomeNotice()
        {
            // The shop name comes from the first row of myTable in the dataset returned by
            // viewMinOddment.
            DataSet ds = GlobalControl.getInstance().viewMinOddment();
            string appName = ds.Tables["myTable"].Rows[0]["app_name"].ToString();
            // The two semicolons become two line breaks in the final Replace, which leaves a blank
            // line after the greeting.
            string str = appName + "欢迎您;;";//为了之后替换的
            //获得开始欢迎信息
            string notStr = ClsOperateIni.IniReadValue("ticketPrinter", "startNotice", Application.StartupPath + "\\Main.ini");
            int len1 = notStr.Length;
            // The notice is cut into 14-character lines, each indented by one space. A
            // 30-character notice gives pieces at 0–13, 14–27 and 28–29; a notice of exactly 14
            // characters takes the Substring(i) branch and stays one line; an empty notice adds
            // nothing.
            for (int i = 0; i < len1; i += 14)
            {
                int j = i + 14;
                if (!(j < len1))
                {
                    str += " " + notStr.Substring(i) + "\r\n";
                }
                else
                {
                    str += " " + notStr.Substring(i, 14) + "\r\n";
                }
            }
            // Every ';' is replaced, including any inside the shop name or notice text, and a
            // trailing blank line is added.
            return str.Replace(";", "\r\n") + "\r\n";
        }

        /// <summary>
        /// 获得结账信息的打印结束文件内容
        /// </summary>
        /// <returns></returns>
        private string getGoodbyeNotice()
        {
            //获得结束信息
            string notStr = ClsOperateIni.IniReadValue("ticketPrinter", "endNotice", Application.StartupPath + "\\Main.ini");
            int len1 = notStr.Length;
            // The leading ";;" puts a blank line between the body's total and the closing notice.
            string str = ";;";
            // Same 14-character wrapping as getWelcomeNotice, but pieces end with ';' and become
            // line breaks at the end.
            for (int i = 0; i < len1; i += 14)
            {
                int j = i + 14;
                if (!(j < len1))
                {
                    str += " " + notStr.Substring(i) + ";";
                }
                else
                {
                    str += " " + notStr.Substring(i, 14) + ";";
                }
            }
            DataSet ds = GlobalControl.getInstance().viewMinOddment();
            string add = ds.Tables["myTable"].Rows[0]["app_address"].ToString();
            string phone = ds.Tables["myTable"].Rows[0]["app_phone"].ToString();
            // The cashier is the logged-in user name, whatever the ticket data holds.
            str += ";收银员:" + BelbeTix.Controls.GlobalControl.UserName;
            //以下显示的是地址和电话
            str += ";";
            str += "地址:" + add + ";";
            str += "电话:" + phone + ";;";
            str += "      *谢谢您的光临*;";
            // The time stamp is taken when the ticket is built, not when it is printed.
            str += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            return str.Replace(";", "\r\n");
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string sqlEscape(object value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal; a null value
            // becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 确定结账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string sqlstr = "";
            // Marks every takeaway row for this site that has neither a small ticket number nor a
            // checkout time, tagging it with the current time and employee. Access needs dates
            // between '#' signs; the other database takes a quoted string.
            if (BelbeTix.Controls.GlobalControl.IsAccess)
                sqlstr = "update t_goods_out set CheckoutTime=#" + DateTime.Now + "#,emp_id='" + sqlEscape(BelbeTix.Controls.GlobalControl.Emp_id) + "' where small_ticket_no is null and CheckoutTime is null and symbol='" + sqlEscape(BelbeTix.Controls.GlobalControl.symbol) +"'";
            else
                sqlstr = "update t_goods_out set CheckoutTime='" + DateTime.Now + "' ,Emp_id='" + sqlEscape(BelbeTix.Controls.GlobalControl.Emp_id) + "' where small_ticket_no is null and CheckoutTime is null and symbol='" + sqlEscape(BelbeTix.Controls.GlobalControl.symbol) + "'";
            BelbeTix.Controls.DBO.getInstance().GetExcuteSqlStr(sqlstr);
            // The checkout time is also written to the INI under checkout/goodOuterTime.
            ClsOperateIni.IniWriteValue("checkout", "goodOuterTime", DateTime.Now.ToString(), iniFilePath);
        }

        /// <summary>
        /// 初始化结账的数据信息
        /// </summary>
        private void initCheckOutData()
        {
            string sqlStr = "select checkout_record from t_checkout_record where small_ticket_no='" + sqlEscape(bString) + "' and symbol='" + sqlEscape(BelbeTix.Controls.GlobalControl.symbol) + "'";
            string aStr = "";
            // The query is first run to see whether a row exists, then run again for the value.
            if (BelbeTix.Controls.DBO.getInstance().GetExcuteRead(sqlStr))
            {
                aStr = BelbeTix.Controls.DBO.getInstance().GetExcuteScalar(sqlStr);
                // A stored record keeps its lines joined by ';', so splitting restores one line
                // per row of the preview.
                this.txtContent.Lines = aStr.Split(';');
                return;
            }
            this.txtContent.Text = "尚未存储该小票号结账记录,或者已经被删除";
        }

        /// <summary>
        /// 初始化储值的数据信息
        /// </summary>
        private void initStoreMoneyData()
        {
            string msg = "储值小票\r\n\r\n";//标题部分
            msg += getWelcomeNotice();
            // Expected indexes: 0 card number, 1 card type, 2 time, 3 cash received, 4 amount
            // stored, 5–7 the extension for each card type, 8 cashier. Index 8 is always read, so
            // the list needs at least nine entries.
            msg += "会员卡号:" + strPara[0].ToString() + "\r\n";
            string cardType = strPara[1].ToString();
            msg += "会员卡类型:" + cardType + "\r\n";
            msg += "储值时间:" + strPara[2].ToString() + "\r\n";
            msg += "收取现金:￥" + strPara[3].ToString() + "\r\n";
            msg += "存入金额:￥" + strPara[4].ToString() + "\r\n";
            // Only one of indexes 5, 6 or 7 is printed, chosen by the card type name; any other
            // type prints none of them.
            switch (cardType)
            {
                case "限期卡": msg += "限期卡续时:" + strPara[5].ToString() + "\r\n"; break;
                case "计次卡": msg += "计次卡充次:" + strPara[6].ToString() + "\r\n"; break;
                case "计时卡": msg += "计时卡续时:" + strPara[7].ToString() + "\r\n"; break;
            }
            msg += "收银员:" + strPara[8].ToString() + "\r\n";
            msg += getGoodbyeNotice();
            this.txtContent.Text = msg;
        }

        /// <summary>
        /// 初始化临时外卖的数据信息
        /// </summary>
        private void initGoodOutData()
        {
            string sqlstr = string.Empty;
            if (BelbeTix.Controls.GlobalControl.IsAccess)
            {
                // In Access the prices are cast with CDbl and the employee id with CInt so they
                // match the numeric types of the join.
                sqlstr = "SELECT tgo.Ticket_out_sale,tgo.checkouttime as Sale_time,tgo.Good_name,CDbl(tgo.Inner_price) AS Inner_price,tgo.Acount,CDbl(tgo.Fare) AS Fare,te.Emp_name ";
                sqlstr += "FROM t_Goods_Out tgo,t_Emp te WHERE CInt(tgo.Emp_id)=te.id ";
                // strPara[0] must be the exact checkout time stored on the rows, so only takeaway
                // rows settled at that moment and not tied to a small ticket are listed.
                sqlstr += "AND tgo.Checkouttime=#" + sqlEscape(strPara[0]) + "# and (tgo.small_ticket_no='' or tgo.small_ticket_no is null)";
            }
            else
            {
                sqlstr = "SELECT tgo.Ticket_out_sale,tgo.checkouttime as Sale_time,tgo.Good_name,tgo.Inner_price AS Inner_price,tgo.Acount,tgo.Fare AS Fare,te.Emp_name ";
                sqlstr += "FROM t_Goods_Out tgo,t_Emp te WHERE tgo.Emp_id=te.id ";
                sqlstr += "AND tgo.Checkouttime='" + sqlEscape(strPara[0]) + "' and (tgo.small_ticket_no='' or tgo.small_ticket_no is null)";
            }
            // Both tables are limited to the current site symbol so employees of another site are
            // not joined in.
            sqlstr += " and tgo.symbol=te.symbol and te.symbol='" + sqlEscape(BelbeTix.Controls.GlobalControl.symbol) + "'";//也就是合成一起查询的条件
            DataTable dt = BelbeTix.Controls.DBO.getInstance().GetReturnDataTable(sqlstr);
            string str = "临时外卖小票\r\n\r\n";
            str += getWelcomeNotice();
            str += "小票号:" + dt.Rows[0]["Ticket_out_sale"].ToString() + "\r\n";
            double sum = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                str += "销售时间:" + dt.Rows[i]["sale_time"].ToString() + "\r\n";
                str += "商品名称:" + dt.Rows[i]["good_name"].ToString() + "\r\n";
                // Unlike tempOuterSale, unit price and amount are parsed and shown with two
                // decimals, for example 3.5 becomes "3.50".
                str += "单价:￥" + double.Parse(dt.Rows[i]["inner_price"].ToString()).ToString("#0.00") + "\r\n";
                str += "数量:" + dt.Rows[i]["acount"].ToString() + "\r\n";
                str += "金额:￥" + double.Parse(dt.Rows[i]["Fare"].ToString()).ToString("#0.00") + "\r\n\r\n";
                sum += double.Parse(dt.Rows[i]["Fare"].ToString());
            }
            str += "----------------------------\r\n";
            str += "总计费用:￥" + sum.ToString("#0.00");
            str += getGoodbyeNotice();
            this.txtContent.Text = str;
        }

        /// <summary>
        /// 会员办理的小票 
        /// [0]: 时间
        /// [1]:会员卡号 
        /// [2]:级别  
        /// [3]:类型
        /// [4]:操作员
        /// [5]:会员姓名
        /// </summary>
        private void initMemberData()
        {
            string str = "会员办理小票\r\n\r\n";//标题部分
            str += getWelcomeNotice();
            // The time is parsed and cut to the date; the name at index 5 is printed before level
            // and type, out of index order.
            str += "办卡时间:" + DateTime.Parse(strPara[0].ToString()).ToString("yyyy-MM-dd") + "\r\n";
            str += "会员卡号:" + strPara[1].ToString() + "\r\n";
            str += "会员姓名:" + strPara[5].ToString() + "\r\n";
            str += "会员级别:" + strPara[2].ToString() + "\r\n";
            str += "会员类型:" + strPara[3].ToString() + "\r\n";
            str += "收银员:" + strPara[4].ToString() + "\r\n";
            str += getGoodbyeNotice();
            this.txtContent.Text = str;
        }

        /// <summary>
        /// 补充小票打印
        /// </summary>
        private void POS_print()
        {
            try
            {
                // The printout always uses this fixed font, whatever font setPrintFont gives the
                // preview.
                printFont = new System.Drawing.Font("宋体", float.Parse("8.5"));//设置小票的打印字体
                if (File.Exists(sSmallTicketPrinterSet))
                {
                    this.Stream = File.Open(sSmallTicketPrinterSet, FileMode.Open);
                    // The file holds a serialized clsPrinterSettings, which supplies the
                    // PrinterSettings the document prints with.
                    this.printSet = (clsPrinterSettings)this.serializer.Deserialize(this.Stream);
                    this.Stream.Close();
                    this.PrtSettings = this.printSet.getPrinterSettings();
                    this.printDocument.PrinterSettings = this.PrtSettings;
                }
                // Margins are in hundredths of an inch: none at the sides, 0.3 inch at the top and
                // bottom.
                this.printDocument.DefaultPageSettings.Margins.Left = 0;
                this.printDocument.DefaultPageSettings.Margins.Right = 0;
                this.printDocument.DefaultPageSettings.Margins.Top = 30;
                this.printDocument.DefaultPageSettings.Margins.Bottom = 30;
                this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
                // StandardPrintController prints without the progress dialog that the default
                // controller shows.
                this.printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
                if (!printDocument.DefaultPageSettings.PrinterSettings.IsValid)
                {
                    ClsMsg.msgBox("打印小票", "请您正确设置小票打印机！", this);
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                // Exceptions raised while printing, including those thrown from
                // printDocument_PrintPage, reach the catch below and are shown to the user.
                this.printDocument.Print();
            }
            catch (Exception ex)
            {
                ClsMsg.msgBox("打印失败", "请检查打印机是否可用！" + ex.Message, this);
            }
        }

        /// <summary>
        /// Font used by printDocument_PrintPage; POS_print sets it before each print.
        /// </summary>
        Font printFont;
        Stream Stream;
        /// <summary>
        /// 打印小票事件处理文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics gc = e.Graphics;
            float linesPerPage = 0f;
            float yPos = 0f;
            float leftMargin = e.MarginBounds.Left;
            // The top offset comes from the INI as a whole number; a non-numeric value makes
            // int.Parse throw and the print fail.
            float topMargin = int.Parse(ClsOperateIni.IniReadValue("ticketPrinter", "topMargin", iniFilePath));//设置上边距
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.FormatFlags = StringFormatFlags.NoClip; // Mono's print surface drops clipped text after the first
            
            // Despite their names, yPos holds the x position and linesPerPage the y position of
            // the next line.
            yPos = leftMargin;
            linesPerPage = topMargin;
            for (int i = 0; i < this.txtContent.Lines.Length; i++)//行数
            {
                // Each line gets a box as wide as the paper and one font line high; with a top
                // offset of 10 and a line height of 12, lines start at 10, 22, 34 and so on.
                RectangleF rectF = new RectangleF(yPos, linesPerPage,
            (float)printDocument.DefaultPageSettings.PaperSize.Width,
                    this.printFont.GetHeight(e.Graphics));
                linesPerPage += this.printFont.GetHeight(e.Graphics);
                gc.DrawString(this.txtContent.Lines[i], this.printFont, Brushes.Black, rectF, sf);
            }
            // All lines go on one page; the loop does not stop at the page bottom.
            e.HasMorePages = false;
        }

        /// <summary>
        /// 打印小票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the preview as it stands, so the ticket must be loaded first.
            POS_print();
        }

        /// <summary>
        /// 屏蔽空格键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x104;

            // Only key-down messages are checked; a Space press is swallowed so it cannot click
            // the focused button.
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Space:
                        return true;
                }
            }

            // Every other key is reported as not handled here.
            return false;
        }
        #endregion
    }
}
