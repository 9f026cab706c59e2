namespace BelbeTix.Forms
{
    partial class FrmPriceDetail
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
            this.dgDetail = new System.Windows.Forms.DataGridView();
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
            this.lblNote = new System.Windows.Forms.Label();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dgDetail
            // 
            this.dgDetail.AllowUserToAddRows = true;
            this.dgDetail.AllowUserToDeleteRows = true;
            this.dgDetail.RowHeadersVisible = false;
            this.dgDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colTimeStep, this.colTimeStart, this.colTimeEnd, this.colMonday, this.colTuesday, this.colWednesday, this.colThursday, this.colFriday, this.colSaturday, this.colSunday, this.colFestival });
            this.dgDetail.Location = new System.Drawing.Point(8, 8);
            this.dgDetail.Name = "dgDetail";
            this.dgDetail.Size = new System.Drawing.Size(700, 250);
            this.dgDetail.TabIndex = 0;
            // 
            // colTimeStep
            // 
            this.colTimeStep.DataPropertyName = "Time_Step";
            this.colTimeStep.HeaderText = "时段";
            this.colTimeStep.Name = "colTimeStep";
            this.colTimeStep.Width = 80;
            // 
            // colTimeStart
            // 
            this.colTimeStart.DataPropertyName = "Time_start";
            this.colTimeStart.HeaderText = "开始(时:分)";
            this.colTimeStart.Name = "colTimeStart";
            this.colTimeStart.Width = 80;
            // 
            // colTimeEnd
            // 
            this.colTimeEnd.DataPropertyName = "Time_end";
            this.colTimeEnd.HeaderText = "结束(时:分)";
            this.colTimeEnd.Name = "colTimeEnd";
            this.colTimeEnd.Width = 80;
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
            // lblNote
            // 
            this.lblNote.Text = "每行一个时段,价格为每小时价格;在最后一行输入新时段,选中行按Delete删除";
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(8, 270);
            this.lblNote.Name = "lblNote";
            this.lblNote.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Text = "保存";
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(540, 266);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Text = "关闭";
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(628, 266);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 3;
            // 
            // FrmPriceDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(716, 300);
            this.Controls.Add(this.dgDetail);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPriceDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "时段价格";
            this.dgDetail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDetail_CellEndEdit);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPriceDetail_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgDetail;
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
        private System.Windows.Forms.Label lblNote;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
