namespace BelbeTix.Forms
{
    partial class FrmLightTest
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtStart = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtEnd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStart = new DevComponents.DotNetBar.ButtonX();
            this.txtSplite = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnShutAll = new DevComponents.DotNetBar.ButtonX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(13, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(298, 35);
            this.labelX1.TabIndex = 7;
            this.labelX1.Text = "选择要测试的灯控线路编号,比如:1~40号,并指定每隔多少秒开关一次";
            this.labelX1.WordWrap = true;
            // 
            // txtStart
            // 
            this.txtStart.Border.Class = "TextBoxBorder";
            this.txtStart.Location = new System.Drawing.Point(13, 47);
            this.txtStart.MaxLength = 8;
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(87, 21);
            this.txtStart.TabIndex = 1;
            this.txtStart.WatermarkText = "起始灯光编号";
            this.txtStart.Validated += new System.EventHandler(this.txtStart_Validated);
            this.txtStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtEnd
            // 
            this.txtEnd.Border.Class = "TextBoxBorder";
            this.txtEnd.Location = new System.Drawing.Point(106, 47);
            this.txtEnd.MaxLength = 8;
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(89, 21);
            this.txtEnd.TabIndex = 2;
            this.txtEnd.WatermarkText = "结束灯光编号";
            this.txtEnd.Validated += new System.EventHandler(this.txtEnd_Validated);
            this.txtEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // btnStart
            // 
            this.btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnStart.Location = new System.Drawing.Point(220, 97);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(77, 23);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "开始测试";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // txtSplite
            // 
            this.txtSplite.Border.Class = "TextBoxBorder";
            this.txtSplite.Location = new System.Drawing.Point(201, 47);
            this.txtSplite.MaxLength = 8;
            this.txtSplite.Name = "txtSplite";
            this.txtSplite.Size = new System.Drawing.Size(96, 21);
            this.txtSplite.TabIndex = 3;
            this.txtSplite.WatermarkText = "间隔时间(秒)";
            this.txtSplite.Validated += new System.EventHandler(this.txtSplite_Validated);
            this.txtSplite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Orange;
            this.labelX2.Location = new System.Drawing.Point(-2, 83);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(313, 1);
            this.labelX2.TabIndex = 8;
            // 
            // btnShutAll
            // 
            this.btnShutAll.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnShutAll.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnShutAll.Location = new System.Drawing.Point(137, 97);
            this.btnShutAll.Name = "btnShutAll";
            this.btnShutAll.Size = new System.Drawing.Size(77, 23);
            this.btnShutAll.TabIndex = 10;
            this.btnShutAll.Text = "关闭全部";
            this.btnShutAll.Click += new System.EventHandler(this.btnShutAll_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.buttonX1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX1.Location = new System.Drawing.Point(13, 97);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(77, 23);
            this.buttonX1.TabIndex = 11;
            this.buttonX1.Text = "关闭(隐藏)";
            this.buttonX1.Visible = false;
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // labelX3
            // 
            this.labelX3.ForeColor = System.Drawing.Color.Red;
            this.labelX3.Location = new System.Drawing.Point(12, 126);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(298, 54);
            this.labelX3.TabIndex = 13;
            this.labelX3.Text = "注意：如果此时有桌台正处在运行状态，请不要进行此操作，否则可能会引起计费不准确和灯光开启混乱的情况。";
            this.labelX3.WordWrap = true;
            // 
            // FrmLightTest
            // 
            this.AcceptButton = this.btnStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonX1;
            this.ClientSize = new System.Drawing.Size(309, 177);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.btnShutAll);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtSplite);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtEnd);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.labelX1);
            this.Name = "FrmLightTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "灯控测试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLightTest_FormClosing);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStart;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEnd;
        private DevComponents.DotNetBar.ButtonX btnStart;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSplite;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnShutAll;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.LabelX labelX3;
    }
}
