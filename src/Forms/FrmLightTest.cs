/*
 * Runs a light-control test over a range of line numbers, switching each line on for a chosen
 * number of seconds and then off, one line after another. btnStart_Click checks the three
 * digit-only text boxes and stores start, end and interval in fields. It then starts a worker
 * thread, lightTest, which reads those fields and advances iStart as it goes. bStop is shared with
 * the UI thread: the worker sets it to true when it begins, and shut-all or closing the form sets
 * it to false to end the loop. The worker touches controls only through Invoke.
 */
using System;
using System.Windows.Forms;
using BelbeTix.Controls;
using System.Threading;

namespace BelbeTix.Forms
{
    public partial class FrmLightTest : FrmBase
    {
        /// <summary>
        /// Takes no arguments, matching enableStartBtn, so that method can marshal itself onto the
        /// UI thread through Invoke.
        /// </summary>
        private delegate void _enableStartBtn();
        //标记是否停止线程循环
        private bool bStop = false;
        /// <summary>
        /// The worker increments iStart as it moves along, so after a run it no longer holds the
        /// typed value; the next click reads it again from txtStart.
        /// </summary>
        private int iStart = 0;
        private int iEnd = 0;
        private int iSplite = 0;
        public FrmLightTest()
        {
            InitializeComponent();
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key goes through ClsRegular.SBCToDBC first, so the filter below tests the
            // converted character.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            // Character code 8 is backspace; every key other than a digit or backspace is
            // swallowed.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (txtEnd.Text.Trim() == string.Empty
                || txtSplite.Text.Trim() == string.Empty
                || txtStart.Text.Trim() == string.Empty)
            {
                msgBox("测试项不允许为空值","警告");
                return;
            }

            // The text boxes accept only digits and hold at most 8 characters (at most
            // 99,999,999), so the value fits in an int.
            iStart = int.Parse(txtStart.Text);
            if (iStart < 1)
            {
                msgBox("灯控起始编号应大于0", "警告");
                txtStart.Focus();
                return;
            }
            iEnd = int.Parse(txtEnd.Text);
            // The end may equal the start, which tests a single line.
            if (iEnd < int.Parse(txtStart.Text))
            {
                msgBox("灯控起始编号应小于或等于结束编号", "警告");
                txtStart.Focus();
                return;
            }
            iSplite = int.Parse(txtSplite.Text);
            if (iSplite == 0)
            {
                msgBox("测试频率应该大于0秒", "警告");
                txtSplite.Focus();
                return;
            }
            //启动灯测试线程
            Thread t = new Thread(new ThreadStart(lightTest));
            // Each valid click starts a new thread; the worker itself disables the button.
            t.Start();
        }

        private void lightTest()
        {
            // enableStartBtn toggles the button: this call disables it. After the loop the button is
            // enabled outright, as shut-all may have enabled it already.
            enableStartBtn();
            // Set to true here so a false left by an earlier shut-all does not end this run at
            // once.
            bStop = true;
            // byteStart counts in step with iStart; both advance once per pass.
            byte byteStart = comm.getByteFromInt(iStart);
            // bStop is read only here, so a stop request takes effect after the current line's
            // on/off cycle ends.
            while (iStart <=iEnd && bStop)
            {
                comm.lightUp(byteStart);
                Thread.Sleep(iSplite * 1000);
                comm.lightOff(byteStart);
                Thread.Sleep(1000);
                byteStart++;
                iStart++;
            }
            // The end message is shown whether the range finished or the loop was stopped.
            this.Invoke((MethodInvoker)delegate { msgBox("测试结束", "提示"); });
            this.Invoke((MethodInvoker)delegate { btnStart.Enabled = true; });
        }

        private void enableStartBtn()
        {
            //这里一定要判断，否则可能会出现线程调用异常
            if (this.InvokeRequired)
            {
                _enableStartBtn e = new _enableStartBtn(enableStartBtn);
                this.Invoke(e);
            }
            else
            {
                // This toggles rather than sets, so the result depends on the button's current
                // state.
                btnStart.Enabled=!btnStart.Enabled;
            }
        }

        private void msgBox(string text , string caption)
        {
            new FrmDialog( caption, text, "1").ShowDialog();
        }

        private void btnShutAll_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread: after the flag is cleared, the 1-second wait comes before all
            // lines are switched off.
            bStop = false;
            Thread.Sleep(1000);
            comm.lightAllOff();
            msgBox("全部关闭执行结束", "提示");
            btnStart.Enabled = true;
        }

        private void txtStart_Validated(object sender, EventArgs e)
        {
            txtStart.Text = ClsRegular.getFormateInt(txtStart.Text);
        }

        private void txtEnd_Validated(object sender, EventArgs e)
        {
            txtEnd.Text = ClsRegular.getFormateInt(txtEnd.Text);
        }
        private void txtSplite_Validated(object sender, EventArgs e)
        {
            txtSplite.Text = ClsRegular.getFormateInt(txtSplite.Text);
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmLightTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Does the same shutdown as shut-all, without the message, so closing the form stops a
            // running test.
            bStop = false;
            Thread.Sleep(1000);
            comm.lightAllOff();
            btnStart.Enabled = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int WM_KEYDOWN_256 = 0X100;
            int WM_SYSKEYDOWN_260 = 0X104;
            if (msg.Msg == WM_KEYDOWN_256 | msg.Msg == WM_SYSKEYDOWN_260)
            {

                switch (keyData)
                {
                    case Keys.Return:
                        // With shut-all focused, Enter is left to that button; otherwise focus
                        // moves to btnStart and the key goes on to normal handling.
                        if (!btnShutAll.Focused)
                        {
                            btnStart.Focus();
                            return false;
                        }
                        break;
                    case Keys.Space:
                        // Swallowing Space stops it from clicking the focused button.
                        return true;
                }
            }

            return false;
        }
    }
}
