using System;
using System.Drawing;
using System.Windows.Forms;

namespace FrmTran
{
    /// <summary>
    /// The program's "please wait" window, a separate process beside BelbeTix.exe:
    /// GlobalControl.StartTransion starts it and GlobalControl.EndTransion ends it by killing every
    /// process whose name contains "FrmTran".
    /// </summary>
    public class FrmTran : Form
    {
        public FrmTran()
        {
            Label label1 = new Label();
            label1.Dock = DockStyle.Fill;
            label1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            label1.Text = "正在处理数据，请稍候...";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            this.BackColor = Color.FromArgb(194, 217, 247);
            this.ClientSize = new Size(280, 70);
            this.Controls.Add(label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmTran());
        }
    }
}
