namespace BelbeTix.Forms
{
    partial class FrmTempRebate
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRate = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cboxDeskFare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboxGoodFare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboxHireFare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cboxWaiterFare = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 23);
            this.label1.Text = "名称";
            this.txtName.Location = new System.Drawing.Point(105, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(170, 21);
            this.txtName.TabIndex = 1;
            this.txtName.MaxLength = 20;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 55);
            this.label2.Text = "折扣率";
            this.txtRate.Location = new System.Drawing.Point(105, 52);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(170, 21);
            this.txtRate.TabIndex = 3;
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRate_KeyPress);
            this.cboxDeskFare.Location = new System.Drawing.Point(105, 84);
            this.cboxDeskFare.Name = "cboxDeskFare";
            this.cboxDeskFare.Size = new System.Drawing.Size(170, 21);
            this.cboxDeskFare.TabIndex = 4;
            this.cboxDeskFare.Text = "桌台费打折";
            this.cboxGoodFare.Location = new System.Drawing.Point(105, 116);
            this.cboxGoodFare.Name = "cboxGoodFare";
            this.cboxGoodFare.Size = new System.Drawing.Size(170, 21);
            this.cboxGoodFare.TabIndex = 5;
            this.cboxGoodFare.Text = "商品费打折";
            this.cboxHireFare.Location = new System.Drawing.Point(105, 148);
            this.cboxHireFare.Name = "cboxHireFare";
            this.cboxHireFare.Size = new System.Drawing.Size(170, 21);
            this.cboxHireFare.TabIndex = 6;
            this.cboxHireFare.Text = "出租费打折";
            this.cboxWaiterFare.Location = new System.Drawing.Point(105, 180);
            this.cboxWaiterFare.Name = "cboxWaiterFare";
            this.cboxWaiterFare.Size = new System.Drawing.Size(170, 21);
            this.cboxWaiterFare.TabIndex = 7;
            this.cboxWaiterFare.Text = "陪打费打折";
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(105, 220);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.TabIndex = 8;
            this.buttonX1.Text = "确定";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new System.Drawing.Point(200, 220);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(75, 23);
            this.buttonX2.TabIndex = 9;
            this.buttonX2.Text = "取消";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            this.buttonX2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AcceptButton = this.buttonX1;
            this.CancelButton = this.buttonX2;
            this.ClientSize = new System.Drawing.Size(310, 265);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.cboxDeskFare);
            this.Controls.Add(this.cboxGoodFare);
            this.Controls.Add(this.cboxHireFare);
            this.Controls.Add(this.cboxWaiterFare);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.buttonX2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTempRebate";
            this.Text = "临时打折";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTempRebate_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRate;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxDeskFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxGoodFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxHireFare;
        private DevComponents.DotNetBar.Controls.CheckBoxX cboxWaiterFare;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
    }
}
