/*
 * Lets the user keep a list of festival dates in the t_Festival table, each a month and day tied
 * to GlobalControl.symbol. On load the grid is filled from a query that joins month and day into
 * one 'M月d日' text column, and the picker is set to today. Adding checks for an existing row before
 * inserting. Deleting parses the selected grid text back into month and day, so both paths must
 * use the same unpadded numbers. Every query is built in the shared sqlStr field, and the grid is
 * reloaded after each change.
 */
using BelbeTix.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelbeTix.Forms
{
    public class FrmFestival : FrmBase
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.ButtonX btnAdd;
        private System.Windows.Forms.DataGridView dgFestival;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DateTimePicker dtpFes;

        private System.ComponentModel.IContainer components = null;
        private string sqlStr = "";

        public FrmFestival()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFestival));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpFes = new System.Windows.Forms.DateTimePicker();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.dgFestival = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnDel = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgFestival)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpFes);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Location = new System.Drawing.Point(0, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(237, 59);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "节日";
            // 
            // dtpFes
            // 
            this.dtpFes.Checked = false;
            this.dtpFes.CustomFormat = "MM月dd日";
            this.dtpFes.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFes.Location = new System.Drawing.Point(6, 22);
            this.dtpFes.Name = "dtpFes";
            this.dtpFes.ShowUpDown = true;
            this.dtpFes.Size = new System.Drawing.Size(80, 21);
            this.dtpFes.TabIndex = 1;
            this.dtpFes.Value = new System.DateTime(2009, 9, 1, 0, 0, 0, 0);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(142, 19);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "添  加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgFestival
            // 
            this.dgFestival.AllowUserToAddRows = false;
            this.dgFestival.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgFestival.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            this.dgFestival.BackgroundColor = System.Drawing.Color.White;
            this.dgFestival.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgFestival.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgFestival.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.LemonChiffon;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgFestival.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgFestival.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgFestival.DefaultCellStyle = cellStyle;
            this.dgFestival.EnableHeadersVisualStyles = false;
            this.dgFestival.GridColor = System.Drawing.Color.Lime;
            this.dgFestival.Location = new System.Drawing.Point(0, 66);
            this.dgFestival.MultiSelect = false;
            this.dgFestival.Name = "dgFestival";
            this.dgFestival.ReadOnly = true;
            this.dgFestival.RowHeadersVisible = false;
            this.dgFestival.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgFestival.RowTemplate.Height = 23;
            this.dgFestival.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFestival.Size = new System.Drawing.Size(237, 167);
            this.dgFestival.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn8.DataPropertyName = "Festival";
            this.dataGridViewTextBoxColumn8.FillWeight = 40F;
            this.dataGridViewTextBoxColumn8.HeaderText = "节日           ";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 133;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(166, 239);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(71, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "确 定";
            this.btnClose.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnDel
            // 
            this.btnDel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDel.Location = new System.Drawing.Point(0, 239);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 12;
            this.btnDel.Text = "删  除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // FrmFestival
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(243, 268);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgFestival);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmFestival";
            this.Text = "节日设定";
            this.Load += new System.EventHandler(this.FrmFestival_Load);
            this.Shown += new System.EventHandler(this.FrmFestival_Shown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgFestival)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null stays null, which concatenates as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void FrmFestival_Load(object sender, EventArgs e)
        {
            bindToDgFestival();
            dtpFes.Value = DateTime.Now;
        }
        private void bindToDgFestival()
        {
            sqlStr = "SELECT month+'月'+day+'日' AS Festival"
                    + " FROM t_Festival where symbol='" + EscapeSql(GlobalControl.symbol) + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(sqlStr);
            dgFestival.AutoGenerateColumns = false;
            dgFestival.DataSource = dt;
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Month and day are written unpadded, so 1 September gives '9' and '1'; if a row with
            // the same month, day and symbol already exists, the click ends without inserting and
            // without telling the user.
            sqlStr = "SELECT * FROM t_Festival WHERE month='" + dtpFes.Value.Month.ToString()
                   + "' AND day='" + dtpFes.Value.Day.ToString()
                   + "' and symbol='" + EscapeSql(GlobalControl.symbol) + "'";
            DataTable dt=DBO.getInstance().GetReturnDataTable(sqlStr);
            if (dt.Rows.Count > 0) return;
            // The insert names no columns, so the three values fill t_Festival's columns in their
            // declared order.
            sqlStr = "INSERT INTO t_Festival VALUES ('" + dtpFes.Value.Month.ToString()
                   + "','" + dtpFes.Value.Day.ToString()
                   + "','" + EscapeSql(GlobalControl.symbol) + "')";
            DBO.getInstance().GetExcuteSqlStr(sqlStr);

            bindToDgFestival();

        }
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgFestival.SelectedRows.Count < 1)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            FrmDialog fd = new FrmDialog("删除节日", "确认删除？", "2");
            if (fd.confirm().DialogResult == DialogResult.OK)
            {
                // Example: '9月1日' becomes '9,1,' and splits into '9', '1' and a trailing empty
                // item, giving month 9 and day 1 to match the stored unpadded values.
                string date = dgFestival.SelectedRows[0].Cells[0].Value.ToString();
                string date1 = date.Replace("月", ",").Replace("日", ",");
                string[] strArr = date1.Split(',');
                string month = strArr[0];
                string day = strArr[1];
                sqlStr = "DELETE FROM t_Festival WHERE month='" + EscapeSql(month) 
                       + "' AND day='" + EscapeSql(day) 
                       + "' and symbol = '" + EscapeSql(GlobalControl.symbol) + "'";
                DBO.getInstance().GetExcuteSqlStr(sqlStr);
                bindToDgFestival();
            }
            // btnDel carries DialogResult.Cancel, so resetting the result to None here and on the
            // empty-selection path keeps the form open after a click.
            this.DialogResult = DialogResult.None;
        }
        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    
        private void FrmFestival_Shown(object sender, EventArgs e)
        {
            dtpFes.Focus();
        }
        /// <summary>
        /// Space key-downs are reported as handled and go no further; every other key returns
        /// false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x104;

            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Space:
                        return true;
                }
            }
            return false;
        }
    }
}
