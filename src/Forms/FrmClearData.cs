/*
 * Deletes a shop's business records for a chosen time span. A small topmost dialog offers a start
 * and end date and time, or one of four preset periods, and each choice is passed to clearData.
 * The time of day for every range comes from the App_start_time setting, which is read once at
 * load and kept in appStartTime for the presets. clearData refuses recent periods while any play
 * is still open, asks for confirmation, then runs one delete per table, using Access or SQL Server
 * syntax according to GlobalControl.IsAccess. The form lives as a single instance in a static
 * field that is cleared when it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelbeTix.Controls;
using BelbeTix.Properties;

namespace BelbeTix.Forms
{
    /// <summary>
    /// Reached through getInstance, so a second request while the form is open returns the same
    /// window.
    /// </summary>
    public class FrmClearData : FrmBase
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Each bound is split over a Short-format date picker and an up-down time picker;
        /// btnCancle_Click joins their Text values back into one DateTime.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        /// <summary>
        /// This button carries DialogResult.Cancel and is the form's CancelButton; its Click runs
        /// btnConfirm_Click, which only closes the form.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnCancle;
        /// <summary>
        /// This button is the form's AcceptButton; its Click runs btnCancle_Click, which validates
        /// the picked range and starts the clear.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX btnConfirm;
        private DevComponents.DotNetBar.ButtonX btnThisYear;
        private DevComponents.DotNetBar.ButtonX btnLastMonth;
        private DevComponents.DotNetBar.ButtonX btnThisMonth;
        private DevComponents.DotNetBar.ButtonX btnLastYear;
        private DevComponents.DotNetBar.PanelEx panelEx1;

        /// <summary>
        /// Disposes the components container when disposing explicitly and the container exists,
        /// then leaves the rest to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every control on one docked panel and wires the events: Load runs
        /// FrmTimeSpan_Load, FormClosing runs FrmClearData_FormClosing_1, and the two dialog
        /// buttons' Click handlers are crossed by name, as noted on their fields. Layout is
        /// suspended while properties are set and resumed at the end, so the panel lays out once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClearData));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.btnCancle = new DevComponents.DotNetBar.ButtonX();
            this.btnConfirm = new DevComponents.DotNetBar.ButtonX();
            this.btnThisYear = new DevComponents.DotNetBar.ButtonX();
            this.btnLastMonth = new DevComponents.DotNetBar.ButtonX();
            this.btnThisMonth = new DevComponents.DotNetBar.ButtonX();
            this.btnLastYear = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "开始时间";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "结束时间";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndDate.Location = new System.Drawing.Point(79, 51);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(103, 21);
            this.dtpEndDate.TabIndex = 5;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new System.Drawing.Point(79, 8);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(103, 21);
            this.dtpStartDate.TabIndex = 3;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpStartTime.Location = new System.Drawing.Point(184, 8);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Size = new System.Drawing.Size(103, 21);
            this.dtpStartTime.TabIndex = 4;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpEndTime.Location = new System.Drawing.Point(184, 51);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Size = new System.Drawing.Size(103, 21);
            this.dtpEndTime.TabIndex = 6;
            // 
            // btnCancle
            // 
            this.btnCancle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancle.Image = ((System.Drawing.Image)(resources.GetObject("btnCancle.Image")));
            this.btnCancle.Location = new System.Drawing.Point(217, 89);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(68, 24);
            this.btnCancle.TabIndex = 50;
            this.btnCancle.Text = "取  消";
            this.btnCancle.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirm.Image")));
            this.btnConfirm.Location = new System.Drawing.Point(136, 89);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(68, 24);
            this.btnConfirm.TabIndex = 49;
            this.btnConfirm.Text = "确  认";
            this.btnConfirm.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnThisYear
            // 
            this.btnThisYear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnThisYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThisYear.Location = new System.Drawing.Point(186, 133);
            this.btnThisYear.Name = "btnThisYear";
            this.btnThisYear.Size = new System.Drawing.Size(48, 20);
            this.btnThisYear.TabIndex = 57;
            this.btnThisYear.Text = "今年";
            this.btnThisYear.Click += new System.EventHandler(this.btnThisYear_Click);
            // 
            // btnLastMonth
            // 
            this.btnLastMonth.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLastMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastMonth.Location = new System.Drawing.Point(132, 133);
            this.btnLastMonth.Name = "btnLastMonth";
            this.btnLastMonth.Size = new System.Drawing.Size(48, 20);
            this.btnLastMonth.TabIndex = 56;
            this.btnLastMonth.Text = "上月";
            this.btnLastMonth.Click += new System.EventHandler(this.btnLastMonth_Click);
            // 
            // btnThisMonth
            // 
            this.btnThisMonth.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnThisMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThisMonth.Location = new System.Drawing.Point(78, 133);
            this.btnThisMonth.Name = "btnThisMonth";
            this.btnThisMonth.Size = new System.Drawing.Size(48, 20);
            this.btnThisMonth.TabIndex = 55;
            this.btnThisMonth.Text = "本月";
            this.btnThisMonth.Click += new System.EventHandler(this.btnThisMonth_Click);
            // 
            // btnLastYear
            // 
            this.btnLastYear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLastYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastYear.Location = new System.Drawing.Point(240, 133);
            this.btnLastYear.Name = "btnLastYear";
            this.btnLastYear.Size = new System.Drawing.Size(48, 20);
            this.btnLastYear.TabIndex = 58;
            this.btnLastYear.Text = "去年";
            this.btnLastYear.Click += new System.EventHandler(this.btnLastYear_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.btnLastYear);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.btnThisYear);
            this.panelEx1.Controls.Add(this.dtpEndDate);
            this.panelEx1.Controls.Add(this.btnLastMonth);
            this.panelEx1.Controls.Add(this.dtpStartDate);
            this.panelEx1.Controls.Add(this.btnThisMonth);
            this.panelEx1.Controls.Add(this.dtpStartTime);
            this.panelEx1.Controls.Add(this.btnCancle);
            this.panelEx1.Controls.Add(this.dtpEndTime);
            this.panelEx1.Controls.Add(this.btnConfirm);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(314, 166);
            // 
            // 
            // 
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 64;
            // 
            // FrmClearData
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancle;
            this.ClientSize = new System.Drawing.Size(314, 166);
            this.Controls.Add(this.panelEx1);
            this.Name = "FrmClearData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "营业数据清除";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmTimeSpan_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClearData_FormClosing_1);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared instance handed out by getInstance; FrmClearData_FormClosing_1 sets it back to
        /// null, so a closed form is not handed out again.
        /// </summary>
        private static FrmClearData _this = null;
        /// <summary>
        /// Text of the App_start_time setting. It stays empty until FrmTimeSpan_Load fills it, and
        /// the preset buttons append it after a yyyy-MM-dd date before parsing.
        /// </summary>
        private string appStartTime = "";

        public FrmClearData()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 单例实现
        /// </summary>
        /// <returns></returns>
        public static FrmClearData getInstance()
        {
            // Creates the form on the first call, or on the first call after the previous instance
            // closed.
            if (_this == null) _this = new FrmClearData();
            return _this;
        }


        private void FrmTimeSpan_Load(object sender, EventArgs e)
        {
            string sqlApp = "SELECT param_value FROM t_param_setting WHERE param_name='App_start_time' and symbol='" + GlobalControl.symbol + "'";
            // The default range starts 14 days ago and ends 7 days after that, one week before
            // today. Joined with the start-of-business time, that end passes IsAllCheckout's week
            // rule only once the current time of day has passed that time.
            DateTime dtNow = DateTime.Now.AddDays(-14);
            dtpStartDate.Value = dtNow;
            dtpEndDate.Value = dtNow.AddDays(7);

            // The configured start-of-business time ("H:00:00") is used as the time of day for
            // both pickers and for every preset period; it is parsed here, as the picker's Text
            // setter only takes the culture's own long time pattern.
            appStartTime = DBO.getInstance().GetExcuteScalar(sqlApp);
            dtpStartTime.Value = DateTime.Parse(appStartTime);
            dtpEndTime.Value = DateTime.Parse(appStartTime);
        }

        private void FrmClearData_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // These are the Win32 key-down and system-key-down message codes (0x100 and 0x104);
            // any other message falls through to return false.
            const int WM_KEYDOWN = 256;
            const int WM_SYSKEYDOWN = 260;
            if (msg.Msg == WM_KEYDOWN | msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    // Enter moves focus to the Confirm button unless Cancel has focus. It then
                    // breaks to return false, so normal dialog key handling continues and can
                    // press the focused or accept button.
                    case Keys.Return:
                        if (!this.btnCancle.Focused)
                        {
                            this.btnConfirm.Focus();
                        }
                        break;
                    // Returning true swallows Space, so it cannot press whichever button has
                    // focus.
                    case Keys.Space:
                        return true;
                }
            }
            // Returns false rather than calling base.ProcessCmdKey, so the key goes on to normal
            // processing.
            return false;
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            // The picker Text values use the current culture's short date and long time patterns,
            // and DateTime.Parse reads them back with that same culture.
            string aTime = this.dtpStartDate.Text + " " + dtpStartTime.Text; //获取开始时间
            string bTime = this.dtpEndDate.Text + " " + dtpEndTime.Text; //获取结束时间

            DateTime dtaTime = DateTime.Parse(aTime);
            DateTime dtbTime = DateTime.Parse(bTime);

            // Equal bounds are rejected as well, so a zero-length range never reaches clearData.
            if (dtbTime <= dtaTime)
            {
                new FrmDialog("警告", "结束时间不应该小于开始时间", "1").ShowDialog();
            }
            else
            {
                clearData(dtaTime, dtbTime);
            }
        }



        private void btnThisMonth_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // If today is the 17th, AddDays(1 - 17) gives the 1st. With appStartTime "8:00:00" the
            // range then runs from the 1st at 8:00 to the 1st of next month at 8:00, so a business
            // day that starts at 8:00 stays within one month.
            string dtime = now.AddDays(1 - now.Day).ToString("yyyy-MM-dd") + " " + appStartTime;
            DateTime aTime = DateTime.Parse(dtime);
            DateTime bTime = aTime.AddMonths(1);

            this.clearData(aTime, bTime);
        }

        private void btnLastMonth_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            DateTime dateLm = DateTime.Now;
            // The month is stepped back before moving to day 1. On the 31st, AddMonths(-1) into a
            // 30-day month clamps to the 30th, and AddDays(1 - 30) still lands on the 1st.
            dateLm = dateLm.AddMonths(-1);
            dateLm = dateLm.AddDays(1 - dateLm.Day);
            string dtime = dateLm.ToString("yyyy-MM-dd") + " " + appStartTime;
            DateTime aTime = DateTime.Parse(dtime);
            DateTime bTime = aTime.AddMonths(1);

            this.clearData(aTime, bTime);
        }

        private void btnThisYear_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // The range runs from 1 January at the start-of-business time to the same time on 1
            // January of the next year.
            DateTime dateLY = new DateTime(now.Year, 1, 1);
            string dtime = dateLY.ToString("yyyy-MM-dd") + " " + appStartTime;
            DateTime aTime = DateTime.Parse(dtime);
            DateTime bTime = aTime.AddYears(1);

            this.clearData(aTime, bTime);
        }

        private void btnLastYear_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // Same as btnThisYear_Click, shifted one year back.
            DateTime dateLY = new DateTime(now.Year - 1, 1, 1);
            string dtime = dateLY.ToString("yyyy-MM-dd") + " " + appStartTime;
            DateTime aTime = DateTime.Parse(dtime);
            DateTime bTime = aTime.AddYears(1);

            this.clearData(aTime, bTime);
        }

        /// <summary>
        /// 清除营业数据
        /// </summary>
        /// <param name="aTime">开始时间</param>
        /// <param name="bTime">结束时间</param>
        private void clearData(DateTime aTime, DateTime bTime)
        {
            string sql = string.Empty;

            // The open-desk check runs before the confirmation, so the user is never asked to
            // confirm a clear that would be refused.
            if (!IsAllCheckout(bTime))
            {
                ClsMsg.msgBox("警告", "请将所有桌台结账以后再清除营业数据,否则只能清除一周之前的数据", this);
                return;
            }
            if (ClsMsg.confirm("营业数据清除", "确定执行此操作?", this) == DialogResult.OK) //弹出确认框
            {
                // Each table follows one pattern: build an Access statement (#...# literals,
                // cdate) or a SQL Server one (convert(datetime, ...)), then run it. Bounds are
                // spliced in through DateTime.ToString in the current culture, and both ends are
                // inclusive, so a row at exactly bTime also falls in the next preset period. Here
                // a row goes only when both its start and its end lie in the range.
                if (GlobalControl.IsAccess)
                {
                    sql = "delete from  t_equipment_rent where symbol='" + GlobalControl.symbol + "' and Start_time>=#" + aTime + "# and End_time<=#" + bTime + "#";  //设备消费数据
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from  t_equipment_rent where symbol='" + GlobalControl.symbol + "' and Start_time>=convert(datetime,'" + aTime + "') and End_time<=convert(datetime,'" + bTime + "')";  //设备消费数据
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    sql = "delete from t_goods_in where symbol='" + GlobalControl.symbol + "' and IncomeTime>=#" + aTime + "# and IncomeTime<=#" + bTime + "#"; //进货表
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_goods_in where symbol='" + GlobalControl.symbol + "' and IncomeTime>=convert(datetime,'" + aTime + "') and IncomeTime<=convert(datetime,'" + bTime + "')"; //进货表
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    // t_goods_out rows with a null Emp_id are kept, whatever their CheckoutTime.
                    sql = "delete from t_goods_out where symbol='" + GlobalControl.symbol + "' and Emp_id is not null and CheckoutTime>=#" + aTime + "# and CheckoutTime<=#" + bTime + "#";
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_goods_out where symbol='" + GlobalControl.symbol + "' and Emp_id is not null and CheckoutTime>=convert(datetime,'" + aTime + "') and CheckoutTime<=convert(datetime,'" + bTime + "')"; //出货表
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    sql = "delete from t_handover where symbol='" + GlobalControl.symbol + "' and Start_time>=#" + aTime + "# and End_time<=#" + bTime + "#";//交接班数据
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_handover where symbol='" + GlobalControl.symbol + "' and Start_time>=convert(datetime,'" + aTime + "') and End_time<=convert(datetime,'" + bTime + "')";//交接班数据
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                // t_pause and t_checkout_record find their rows through t_play ticket numbers, so
                // these deletes must run before the t_play delete below. After it, the subqueries
                // would no longer see the cleared plays.
                if (GlobalControl.IsAccess)
                {
                    sql = "delete from t_pause where symbol='" + GlobalControl.symbol + "' and Small_ticket_no in (select Small_ticket_no from t_play where symbol='" + GlobalControl.symbol + "' and Start_time>=#" + aTime + "# and End_time<=#" + bTime + "#)";    //暂停数据
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_pause where symbol='" + GlobalControl.symbol + "' and Small_ticket_no in (select Small_ticket_no from t_play where symbol='" + GlobalControl.symbol + "' and Start_time>=convert(datetime,'" + aTime + "') and End_time<=convert(datetime,'" + bTime + "'))";    //暂停数据
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    sql = "delete from t_checkout_record where symbol='" + GlobalControl.symbol + "' and Small_ticket_no in (select Small_ticket_no from t_play where symbol='" + GlobalControl.symbol + "' and Start_time>=#" + aTime + "# and End_time<=#" + bTime + "#)";    //结账记录
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_checkout_record where symbol='" + GlobalControl.symbol + "' and Small_ticket_no in (select Small_ticket_no from t_play where symbol='" + GlobalControl.symbol + "' and Start_time>=convert(datetime,'" + aTime + "') and End_time<=convert(datetime,'" + bTime + "'))";    //结账记录
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    // Store_time is converted per row (cdate or convert) before it is compared.
                    sql = "delete from t_store_money where symbol='" + GlobalControl.symbol + "' and cdate(Store_time)>=#" + aTime + "# and cdate(Store_time)<=#" + bTime + "#"; //存款表
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_store_money where symbol='" + GlobalControl.symbol + "' and convert(datetime,Store_time)>=convert(datetime,'" + aTime + "') and convert(datetime,Store_time)<=convert(datetime,'" + bTime + "')"; //存款表
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    sql = "delete from t_waiter_play where symbol='" + GlobalControl.symbol + "' and Start_time>=#" + aTime + "# and End_time<=#" + bTime + "#"; ////服务员领取钥匙记录
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_waiter_play where symbol='" + GlobalControl.symbol + "' and Start_time>=convert(datetime,'" + aTime + "') and End_time<=convert(datetime,'" + bTime + "')"; ////服务员领取钥匙记录
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    // Keeps any ticket whose play is still open (null end_time), and any combined
                    // ticket tied to an open play, even when its times fall inside the range.
                    sql = "delete from t_play where symbol='" + GlobalControl.symbol + "' and Start_time>=#" + aTime + "# and End_time<=#" + bTime + "# and Small_ticket_no not in(select Small_ticket_no from t_play where end_time is null) and Small_ticket_no not in(select Combine_ticket_no from t_Combine as c, t_play as p where c.Small_ticket_no=p.Small_ticket_no and p.end_time is null)"; //未结账 未合并的小票号
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_play where symbol='" + GlobalControl.symbol + "' and Start_time>=convert(datetime,'" + aTime + "') and End_time<=convert(datetime,'" + bTime + "') and Small_ticket_no not in(select Small_ticket_no from t_play where end_time is null) and Small_ticket_no not in(select Combine_ticket_no from t_Combine as c, t_play as p where c.Small_ticket_no=p.Small_ticket_no and p.end_time is null)"; //未结账 未合并的小票号
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    // Runs after the t_play delete. Its filters look only at open plays, which
                    // that delete kept, so the order does not change what is excluded.
                    sql = "delete from t_play_cache where symbol='" + GlobalControl.symbol + "' and Start_time>=#" + aTime + "# and End_time<=#" + bTime + "# and Small_ticket_no not in(select Small_ticket_no from t_play where end_time is null) and Small_ticket_no not in(select Combine_ticket_no from t_Combine as c, t_play as p where c.Small_ticket_no=p.Small_ticket_no and p.end_time is null)"; //未结账 未合并的小票号
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_play_cache where symbol='" + GlobalControl.symbol + "' and Start_time>=convert(datetime,'" + aTime + "') and End_time<=convert(datetime,'" + bTime + "') and Small_ticket_no not in(select Small_ticket_no from t_play where end_time is null) and Small_ticket_no not in(select Combine_ticket_no from t_Combine as c, t_play as p where c.Small_ticket_no=p.Small_ticket_no and p.end_time is null)"; //未结账 未合并的小票号
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    // These history rows are scoped by op_site rather than symbol. The SQL Server
                    // form compares op_time with quoted text instead of convert(datetime, ...).
                    sql = "delete from t_lost_found_history where op_site='" + GlobalControl.symbol + "' and op_time>=#" + aTime + "# and op_time<=#" + bTime + "#"; //失物登记历史表
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_Lost_Found_History where op_site='" + GlobalControl.symbol + "' and op_time>='" + aTime + "' and op_time<='" + bTime + "'"; //失物登记历史表
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    sql = "delete from t_Modify_Pwd_History where op_site='" + GlobalControl.symbol + "' and op_time>=#" + aTime + "# and op_time<=#" + bTime + "#"; //修改密码历史表
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_Modify_Pwd_History where op_site='" + GlobalControl.symbol + "' and op_time>='" + aTime + "' and op_time<='" + bTime + "'"; //修改密码历史表
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                if (GlobalControl.IsAccess)
                {
                    sql = "delete from t_Score_Excange where symbol='" + GlobalControl.symbol + "' and Excange_time>=#" + aTime + "# and Excange_time<=#" + bTime + "#"; //兑换记录表
                }
                if (!GlobalControl.IsAccess)
                {
                    sql = "delete from t_Score_Excange where symbol='" + GlobalControl.symbol + "' and Excange_time>='" + aTime + "' and Excange_time<='" + bTime + "'"; //兑换记录表
                }
                DBO.getInstance().GetExcuteSqlStr(sql);

                // Closing fires FrmClearData_FormClosing_1, which resets the shared instance; the
                // main form is then asked to reload its assistant data.
                ClsMsg.msgBox("营业数据清除", "清除成功", this);
                this.Close();
                FrmMain.getInstance().initAssistantData();
            }
        }

        /// <summary>
        /// Returns false only when the range ends within the last week and the query for t_play
        /// rows of this symbol with a null end_time makes GetExcuteRead return true.
        /// </summary>
        private bool IsAllCheckout(DateTime bTime)
        {
            
            // A period that ends more than a week ago may be cleared while desks are open.
            if (bTime <= DateTime.Now.AddDays(-7))
            {
                return true;
            }
                       
            string sqlEmpty = "select * from t_play where end_time is null and symbol='" + GlobalControl.symbol + "'";
            if (DBO.getInstance().GetExcuteRead(sqlEmpty))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handler of the Cancel button (see its field); it only closes the form.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired to FormClosing in InitializeComponent; clearing _this lets getInstance build a
        /// fresh form next time.
        /// </summary>
        private void FrmClearData_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }

    }
}
