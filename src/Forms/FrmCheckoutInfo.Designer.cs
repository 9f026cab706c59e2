namespace BelbeTix.Forms
{
    partial class FrmCheckoutInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.txtCardNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cboxSite = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.lblCount = new DevComponents.DotNetBar.LabelX();
            this.dgCheckout = new System.Windows.Forms.DataGridView();
            this.colTicket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDesk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeposit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRealCash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCheckout)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Text = "从";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(28, 8);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(130, 21);
            this.dtpStart.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(164, 12);
            this.label2.Name = "label2";
            this.label2.Text = "到";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(184, 8);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(130, 21);
            this.dtpEnd.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(322, 12);
            this.label3.Name = "label3";
            this.label3.Text = "会员卡号";
            // 
            // txtCardNo
            // 
            this.txtCardNo.Border.Class = "TextBoxBorder";
            this.txtCardNo.Location = new System.Drawing.Point(380, 8);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(100, 21);
            this.txtCardNo.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(488, 12);
            this.label4.Name = "label4";
            this.label4.Text = "门店";
            // 
            // cboxSite
            // 
            this.cboxSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxSite.Location = new System.Drawing.Point(520, 8);
            this.cboxSite.Name = "cboxSite";
            this.cboxSite.Size = new System.Drawing.Size(100, 20);
            this.cboxSite.TabIndex = 3;
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.Location = new System.Drawing.Point(630, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(64, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(702, 8);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(90, 21);
            this.lblCount.TabIndex = 5;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.dtpStart);
            this.panelEx1.Controls.Add(this.label2);
            this.panelEx1.Controls.Add(this.dtpEnd);
            this.panelEx1.Controls.Add(this.label3);
            this.panelEx1.Controls.Add(this.txtCardNo);
            this.panelEx1.Controls.Add(this.label4);
            this.panelEx1.Controls.Add(this.cboxSite);
            this.panelEx1.Controls.Add(this.btnSearch);
            this.panelEx1.Controls.Add(this.lblCount);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(800, 38);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // dgCheckout
            // 
            this.dgCheckout.AllowUserToAddRows = false;
            this.dgCheckout.AllowUserToDeleteRows = false;
            this.dgCheckout.BackgroundColor = System.Drawing.Color.White;
            this.dgCheckout.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTicket,
            this.colCardNo,
            this.colDesk,
            this.colStart,
            this.colEnd,
            this.colDeduct,
            this.colDeposit,
            this.colRealCash,
            this.colEmp,
            this.colSite});
            this.dgCheckout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCheckout.MultiSelect = false;
            this.dgCheckout.Name = "dgCheckout";
            this.dgCheckout.ReadOnly = true;
            this.dgCheckout.RowHeadersVisible = false;
            this.dgCheckout.RowTemplate.Height = 23;
            this.dgCheckout.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCheckout.TabIndex = 1;
            this.colTicket.DataPropertyName = "small_ticket_no";
            this.colTicket.HeaderText = "小票号";
            this.colTicket.Name = "colTicket";
            this.colTicket.ReadOnly = true;
            this.colTicket.Width = 110;
            this.colCardNo.DataPropertyName = "card_no";
            this.colCardNo.HeaderText = "会员卡号";
            this.colCardNo.Name = "colCardNo";
            this.colCardNo.ReadOnly = true;
            this.colCardNo.Width = 90;
            this.colDesk.DataPropertyName = "Desk_no";
            this.colDesk.HeaderText = "桌台";
            this.colDesk.Name = "colDesk";
            this.colDesk.ReadOnly = true;
            this.colDesk.Width = 60;
            this.colStart.DataPropertyName = "start_time";
            this.colStart.HeaderText = "开始时间";
            this.colStart.Name = "colStart";
            this.colStart.ReadOnly = true;
            this.colStart.Width = 130;
            this.colEnd.DataPropertyName = "end_time";
            this.colEnd.HeaderText = "结束时间";
            this.colEnd.Name = "colEnd";
            this.colEnd.ReadOnly = true;
            this.colEnd.Width = 130;
            this.colDeduct.DataPropertyName = "Deduct_from_card";
            this.colDeduct.HeaderText = "卡内扣除";
            this.colDeduct.Name = "colDeduct";
            this.colDeduct.ReadOnly = true;
            this.colDeduct.Width = 80;
            this.colDeposit.DataPropertyName = "deposit";
            this.colDeposit.HeaderText = "押金";
            this.colDeposit.Name = "colDeposit";
            this.colDeposit.ReadOnly = true;
            this.colDeposit.Width = 60;
            this.colRealCash.DataPropertyName = "real_cash";
            this.colRealCash.HeaderText = "实收现金";
            this.colRealCash.Name = "colRealCash";
            this.colRealCash.ReadOnly = true;
            this.colRealCash.Width = 80;
            this.colEmp.DataPropertyName = "emp_name";
            this.colEmp.HeaderText = "收银员";
            this.colEmp.Name = "colEmp";
            this.colEmp.ReadOnly = true;
            this.colEmp.Width = 70;
            this.colSite.DataPropertyName = "site_name";
            this.colSite.HeaderText = "门店";
            this.colSite.Name = "colSite";
            this.colSite.ReadOnly = true;
            this.colSite.Width = 80;
            // 
            // FrmCheckoutInfo
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dgCheckout);
            this.Controls.Add(this.panelEx1);
            this.Name = "FrmCheckoutInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "结账信息";
            this.Load += new System.EventHandler(this.FrmCheckoutInfo_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCheckoutInfo_FormClosing);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCheckout)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCardNo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cboxSite;
        private DevComponents.DotNetBar.ButtonX btnSearch;
        private DevComponents.DotNetBar.LabelX lblCount;
        private System.Windows.Forms.DataGridView dgCheckout;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTicket;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDesk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeposit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRealCash;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSite;
    }
}
