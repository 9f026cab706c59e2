namespace BelbeTix.Forms
{
    partial class FrmPrice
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
            this.dgPrice = new System.Windows.Forms.DataGridView();
            this.colDeskType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTuesday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWednesday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colThursday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFriday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaturday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSunday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFestival = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDeskType = new System.Windows.Forms.Label();
            this.cbDeskType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblTimeUnit = new System.Windows.Forms.Label();
            this.txtTimeUnit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTimeUnitValid = new System.Windows.Forms.Label();
            this.txtTimeUnitValid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPricePerGame = new System.Windows.Forms.Label();
            this.txtPricePerGame = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAlertMoney = new System.Windows.Forms.Label();
            this.txtAlertMoney = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblAlertTime = new System.Windows.Forms.Label();
            this.txtAlertTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTimeMethod = new System.Windows.Forms.Label();
            this.cbTimeMethod = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblMoneyMethod = new System.Windows.Forms.Label();
            this.cbMoneyMethod = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnDetail = new DevComponents.DotNetBar.ButtonX();
            this.btnFestival = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // dgPrice
            // 
            this.dgPrice.AllowUserToAddRows = false;
            this.dgPrice.AllowUserToDeleteRows = false;
            this.dgPrice.ReadOnly = true;
            this.dgPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPrice.MultiSelect = false;
            this.dgPrice.RowHeadersVisible = false;
            this.dgPrice.BackgroundColor = System.Drawing.Color.White;
            this.dgPrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPrice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colDeskType, this.colDescripte, this.colTimeStep, this.colTimeStart, this.colTimeEnd, this.colMonday, this.colTuesday, this.colWednesday, this.colThursday, this.colFriday, this.colSaturday, this.colSunday, this.colFestival });
            this.dgPrice.Location = new System.Drawing.Point(8, 8);
            this.dgPrice.Name = "dgPrice";
            this.dgPrice.Size = new System.Drawing.Size(700, 250);
            this.dgPrice.TabIndex = 0;
            // 
            // colDeskType
            // 
            this.colDeskType.DataPropertyName = "Desk_type";
            this.colDeskType.HeaderText = "类型号";
            this.colDeskType.Name = "colDeskType";
            this.colDeskType.Width = 50;
            // 
            // colDescripte
            // 
            this.colDescripte.DataPropertyName = "Descripte";
            this.colDescripte.HeaderText = "桌台类型";
            this.colDescripte.Name = "colDescripte";
            this.colDescripte.Width = 80;
            // 
            // colTimeStep
            // 
            this.colTimeStep.DataPropertyName = "Time_Step";
            this.colTimeStep.HeaderText = "时段";
            this.colTimeStep.Name = "colTimeStep";
            this.colTimeStep.Width = 70;
            // 
            // colTimeStart
            // 
            this.colTimeStart.DataPropertyName = "Time_start";
            this.colTimeStart.HeaderText = "开始";
            this.colTimeStart.Name = "colTimeStart";
            this.colTimeStart.Width = 50;
            // 
            // colTimeEnd
            // 
            this.colTimeEnd.DataPropertyName = "Time_end";
            this.colTimeEnd.HeaderText = "结束";
            this.colTimeEnd.Name = "colTimeEnd";
            this.colTimeEnd.Width = 50;
            // 
            // colMonday
            // 
            this.colMonday.DataPropertyName = "Monday";
            this.colMonday.HeaderText = "周一";
            this.colMonday.Name = "colMonday";
            this.colMonday.Width = 50;
            // 
            // colTuesday
            // 
            this.colTuesday.DataPropertyName = "Tuesday";
            this.colTuesday.HeaderText = "周二";
            this.colTuesday.Name = "colTuesday";
            this.colTuesday.Width = 50;
            // 
            // colWednesday
            // 
            this.colWednesday.DataPropertyName = "Wednesday";
            this.colWednesday.HeaderText = "周三";
            this.colWednesday.Name = "colWednesday";
            this.colWednesday.Width = 50;
            // 
            // colThursday
            // 
            this.colThursday.DataPropertyName = "Thursday";
            this.colThursday.HeaderText = "周四";
            this.colThursday.Name = "colThursday";
            this.colThursday.Width = 50;
            // 
            // colFriday
            // 
            this.colFriday.DataPropertyName = "Friday";
            this.colFriday.HeaderText = "周五";
            this.colFriday.Name = "colFriday";
            this.colFriday.Width = 50;
            // 
            // colSaturday
            // 
            this.colSaturday.DataPropertyName = "Saturday";
            this.colSaturday.HeaderText = "周六";
            this.colSaturday.Name = "colSaturday";
            this.colSaturday.Width = 50;
            // 
            // colSunday
            // 
            this.colSunday.DataPropertyName = "Sunday";
            this.colSunday.HeaderText = "周日";
            this.colSunday.Name = "colSunday";
            this.colSunday.Width = 50;
            // 
            // colFestival
            // 
            this.colFestival.DataPropertyName = "Festival";
            this.colFestival.HeaderText = "节日";
            this.colFestival.Name = "colFestival";
            this.colFestival.Width = 50;
            // 
            // lblDeskType
            // 
            this.lblDeskType.Text = "桌台类型";
            this.lblDeskType.AutoSize = true;
            this.lblDeskType.Location = new System.Drawing.Point(8, 274);
            this.lblDeskType.Name = "lblDeskType";
            this.lblDeskType.TabIndex = 1;
            // 
            // cbDeskType
            // 
            this.cbDeskType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeskType.Location = new System.Drawing.Point(120, 270);
            this.cbDeskType.Name = "cbDeskType";
            this.cbDeskType.Size = new System.Drawing.Size(120, 21);
            this.cbDeskType.TabIndex = 2;
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.Text = "计费单位(分钟,0按秒)";
            this.lblTimeUnit.AutoSize = true;
            this.lblTimeUnit.Location = new System.Drawing.Point(8, 304);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.TabIndex = 3;
            // 
            // txtTimeUnit
            // 
            this.txtTimeUnit.Border.Class = "TextBoxBorder";
            this.txtTimeUnit.Location = new System.Drawing.Point(120, 300);
            this.txtTimeUnit.Name = "txtTimeUnit";
            this.txtTimeUnit.Size = new System.Drawing.Size(100, 21);
            this.txtTimeUnit.TabIndex = 4;
            // 
            // lblTimeUnitValid
            // 
            this.lblTimeUnitValid.Text = "免费分钟";
            this.lblTimeUnitValid.AutoSize = true;
            this.lblTimeUnitValid.Location = new System.Drawing.Point(260, 304);
            this.lblTimeUnitValid.Name = "lblTimeUnitValid";
            this.lblTimeUnitValid.TabIndex = 5;
            // 
            // txtTimeUnitValid
            // 
            this.txtTimeUnitValid.Border.Class = "TextBoxBorder";
            this.txtTimeUnitValid.Location = new System.Drawing.Point(390, 300);
            this.txtTimeUnitValid.Name = "txtTimeUnitValid";
            this.txtTimeUnitValid.Size = new System.Drawing.Size(100, 21);
            this.txtTimeUnitValid.TabIndex = 6;
            // 
            // lblPricePerGame
            // 
            this.lblPricePerGame.Text = "每局价格";
            this.lblPricePerGame.AutoSize = true;
            this.lblPricePerGame.Location = new System.Drawing.Point(8, 334);
            this.lblPricePerGame.Name = "lblPricePerGame";
            this.lblPricePerGame.TabIndex = 7;
            // 
            // txtPricePerGame
            // 
            this.txtPricePerGame.Border.Class = "TextBoxBorder";
            this.txtPricePerGame.Location = new System.Drawing.Point(120, 330);
            this.txtPricePerGame.Name = "txtPricePerGame";
            this.txtPricePerGame.Size = new System.Drawing.Size(100, 21);
            this.txtPricePerGame.TabIndex = 8;
            // 
            // lblAlertMoney
            // 
            this.lblAlertMoney.Text = "默认提醒金额";
            this.lblAlertMoney.AutoSize = true;
            this.lblAlertMoney.Location = new System.Drawing.Point(260, 334);
            this.lblAlertMoney.Name = "lblAlertMoney";
            this.lblAlertMoney.TabIndex = 9;
            // 
            // txtAlertMoney
            // 
            this.txtAlertMoney.Border.Class = "TextBoxBorder";
            this.txtAlertMoney.Location = new System.Drawing.Point(390, 330);
            this.txtAlertMoney.Name = "txtAlertMoney";
            this.txtAlertMoney.Size = new System.Drawing.Size(100, 21);
            this.txtAlertMoney.TabIndex = 10;
            // 
            // lblAlertTime
            // 
            this.lblAlertTime.Text = "默认提醒时间(分钟)";
            this.lblAlertTime.AutoSize = true;
            this.lblAlertTime.Location = new System.Drawing.Point(8, 364);
            this.lblAlertTime.Name = "lblAlertTime";
            this.lblAlertTime.TabIndex = 11;
            // 
            // txtAlertTime
            // 
            this.txtAlertTime.Border.Class = "TextBoxBorder";
            this.txtAlertTime.Location = new System.Drawing.Point(120, 360);
            this.txtAlertTime.Name = "txtAlertTime";
            this.txtAlertTime.Size = new System.Drawing.Size(100, 21);
            this.txtAlertTime.TabIndex = 12;
            // 
            // lblTimeMethod
            // 
            this.lblTimeMethod.Text = "计时到时处理";
            this.lblTimeMethod.AutoSize = true;
            this.lblTimeMethod.Location = new System.Drawing.Point(260, 364);
            this.lblTimeMethod.Name = "lblTimeMethod";
            this.lblTimeMethod.TabIndex = 13;
            // 
            // cbTimeMethod
            // 
            this.cbTimeMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeMethod.Items.AddRange(new object[] { "仅提醒", "暂停计时", "自动结账" });
            this.cbTimeMethod.Location = new System.Drawing.Point(390, 360);
            this.cbTimeMethod.Name = "cbTimeMethod";
            this.cbTimeMethod.Size = new System.Drawing.Size(100, 21);
            this.cbTimeMethod.TabIndex = 14;
            // 
            // lblMoneyMethod
            // 
            this.lblMoneyMethod.Text = "金额到时处理";
            this.lblMoneyMethod.AutoSize = true;
            this.lblMoneyMethod.Location = new System.Drawing.Point(260, 394);
            this.lblMoneyMethod.Name = "lblMoneyMethod";
            this.lblMoneyMethod.TabIndex = 15;
            // 
            // cbMoneyMethod
            // 
            this.cbMoneyMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMoneyMethod.Items.AddRange(new object[] { "仅提醒", "暂停计时", "自动结账" });
            this.cbMoneyMethod.Location = new System.Drawing.Point(390, 390);
            this.cbMoneyMethod.Name = "cbMoneyMethod";
            this.cbMoneyMethod.Size = new System.Drawing.Size(100, 21);
            this.cbMoneyMethod.TabIndex = 16;
            // 
            // btnSave
            // 
            this.btnSave.Text = "保存价格";
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(520, 270);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 25);
            this.btnSave.TabIndex = 17;
            // 
            // btnDetail
            // 
            this.btnDetail.Text = "时段价格";
            this.btnDetail.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDetail.Location = new System.Drawing.Point(520, 302);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(88, 25);
            this.btnDetail.TabIndex = 18;
            // 
            // btnFestival
            // 
            this.btnFestival.Text = "节日设定";
            this.btnFestival.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFestival.Location = new System.Drawing.Point(520, 334);
            this.btnFestival.Name = "btnFestival";
            this.btnFestival.Size = new System.Drawing.Size(88, 25);
            this.btnFestival.TabIndex = 19;
            // 
            // btnClose
            // 
            this.btnClose.Text = "关闭";
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(620, 390);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 25);
            this.btnClose.TabIndex = 20;
            // 
            // FrmPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(716, 425);
            this.Controls.Add(this.dgPrice);
            this.Controls.Add(this.lblDeskType);
            this.Controls.Add(this.cbDeskType);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.txtTimeUnit);
            this.Controls.Add(this.lblTimeUnitValid);
            this.Controls.Add(this.txtTimeUnitValid);
            this.Controls.Add(this.lblPricePerGame);
            this.Controls.Add(this.txtPricePerGame);
            this.Controls.Add(this.lblAlertMoney);
            this.Controls.Add(this.txtAlertMoney);
            this.Controls.Add(this.lblAlertTime);
            this.Controls.Add(this.txtAlertTime);
            this.Controls.Add(this.lblTimeMethod);
            this.Controls.Add(this.cbTimeMethod);
            this.Controls.Add(this.lblMoneyMethod);
            this.Controls.Add(this.cbMoneyMethod);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.btnFestival);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "价格设定";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            this.btnFestival.Click += new System.EventHandler(this.btnFestival_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.dgPrice.SelectionChanged += new System.EventHandler(this.dgPrice_SelectionChanged);
            this.cbDeskType.SelectedIndexChanged += new System.EventHandler(this.cbDeskType_SelectedIndexChanged);
            this.txtTimeUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            this.txtTimeUnitValid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            this.txtAlertTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            this.Shown += new System.EventHandler(this.FrmPrice_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrice_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeskType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeStep;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonday;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTuesday;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWednesday;
        private System.Windows.Forms.DataGridViewTextBoxColumn colThursday;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFriday;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaturday;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSunday;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFestival;
        private System.Windows.Forms.Label lblDeskType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbDeskType;
        private System.Windows.Forms.Label lblTimeUnit;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTimeUnit;
        private System.Windows.Forms.Label lblTimeUnitValid;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTimeUnitValid;
        private System.Windows.Forms.Label lblPricePerGame;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPricePerGame;
        private System.Windows.Forms.Label lblAlertMoney;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAlertMoney;
        private System.Windows.Forms.Label lblAlertTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAlertTime;
        private System.Windows.Forms.Label lblTimeMethod;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbTimeMethod;
        private System.Windows.Forms.Label lblMoneyMethod;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbMoneyMethod;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnDetail;
        private DevComponents.DotNetBar.ButtonX btnFestival;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
