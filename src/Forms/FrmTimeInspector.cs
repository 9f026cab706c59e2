/*
 * Shows this site's event log in a read-only grid, bound on Load to the first table of
 * GlobalControl.getEventLog. Clearing asks for confirmation, deletes every record and rebinds.
 * getInstance keeps one instance until FormClosing clears it.
 */
using System;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 事件查看: the event log of this site (logins, exits, clock changes, handovers).
    /// </summary>
    public partial class FrmTimeInspector : FrmBase
    {
        static FrmTimeInspector _this = null;

        public FrmTimeInspector()
        {
            InitializeComponent();
        }

        public static FrmTimeInspector getInstance()
        {
            if (_this == null)
                _this = new FrmTimeInspector();
            return _this;
        }

        private void FrmTimeInspector_Load(object sender, EventArgs e)
        {
            dgEventLog.DataSource = GlobalControl.getInstance().getEventLog().Tables[0];
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (ClsMsg.confirm("清空日志", "确定清空所有事件记录?", this) == DialogResult.OK)
            {
                GlobalControl.getInstance().deleteEventLog();
                dgEventLog.DataSource = GlobalControl.getInstance().getEventLog().Tables[0];
            }
            // Setting None leaves the window open after the clear when it is shown modally.
            this.DialogResult = DialogResult.None;
        }

        private void FrmTimeInspector_FormClosing(object sender, FormClosingEventArgs e)
        {
            _this = null;
        }
    }
}
