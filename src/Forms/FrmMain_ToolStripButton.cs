/*
 * Toolbar handlers for desk and member operations. Every handler except the hot-key one first
 * rejects a manager login. Desk handlers read the selected item's itemData tag and forward to the
 * matching menu handler only for some play types: alert for any type other than empty or "2", add
 * game and round statistics for "1" or "3", change desk for "0" or "1", card query for "0", "1" or
 * "3". Round statistics and new card can require a cashier password and then a manager password,
 * each controlled by an ini flag equal to "1".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelbeTix.Controls;
using System.Timers;
using System.IO.Ports;
using System.Data;

namespace BelbeTix.Forms
{
    public partial class FrmMain
    {
        ///开台
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            // With no selection the click does nothing.
            if (listView1.SelectedItems.Count > 0)
                tsmiBegin_Click(null, null);
        }
        ///报警
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据",this);
                return;
            }
            if (listView1.SelectedItems.Count > 0)
            {
                itemData deskData = (itemData)listView1.SelectedItems[0].Tag;
                string deskNo = deskData.desk_no;
                string playType = deskData.Play_type;
                string small_ticket_no = deskData.small_ticket_no;
                string isPause = deskData.isPalse;
                // An empty play type is an idle desk and "2" is the AA type shown without fees;
                // neither gets an alert.
                if (playType == "" || playType == "2")
                {
                    return;
                }
                else
                {

                    tsmiAlert_Click(null, null);
                }
            }

        }
        ///加局
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            if (listView1.SelectedItems.Count > 0)
            {
                itemData deskData = (itemData)listView1.SelectedItems[0].Tag;
                string deskNo = deskData.desk_no;
                string playType = deskData.Play_type;
                string small_ticket_no = deskData.small_ticket_no;
                string isPause = deskData.isPalse;
                // Only play types "1" and "3" are game-counted, so only they can have a game
                // added.
                if (playType == "1" || playType == "3")//计时不可以加局
                {
                    tsmiAddPlayCount_Click(null, null);

                }
                else
                {
                    return;
                }
            }
        }
        ///轮台统计
        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }

            // Both flags are read from Main.ini in the application's startup directory.
            string operatePermit = ClsOperateIni.IniReadValue("Permissions", "total_round", Application.StartupPath + "\\Main.ini");
            string managerPermit = ClsOperateIni.IniReadValue("Permissions", "sub_total_round", Application.StartupPath + "\\Main.ini");

            // The cashier check runs before the manager check, and cancelling either one aborts.
            // Both prompts come before the selection and play type checks, so they appear even
            // when no desk qualifies.
            if (operatePermit == "1")// 是否需要收银员验证
            {
                if (FrmShowPwd.getInstance().ShowDialog() == DialogResult.OK)
                {
                    //为true时才需要楼面验证
                }
                else
                {
                    return;
                }
            }

            if (managerPermit == "1")
            {
                if (FrmShowDianzhangPwd.getInstance().ShowDialog() == DialogResult.OK)
                {
                    //为true时当前操作需要验证
                }
                else
                {
                    return;
                }
            }
            
            
            if (listView1.SelectedItems.Count > 0)
            {
                itemData deskData = (itemData)listView1.SelectedItems[0].Tag;
                string deskNo = deskData.desk_no;
                string playType = deskData.Play_type;
                string small_ticket_no = deskData.small_ticket_no;
                string isPause = deskData.isPalse;
                if (playType == "1" || playType == "3")//计时不可以加局
                {
                    // The list is reloaded through FrmMain.getInstance() after the modal
                    // statistics dialog closes, so the changes show at once.
                    FrmRoundStatistic.getInstance().initData(deskNo, small_ticket_no);
                    FrmRoundStatistic.getInstance().ShowDialog();
                    getInstance().ShowAllDesk();
                }
                else
                {
                    return;
                }
            }
        }
        ///会员修改口令
        private void toolStripButton18_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            FrmModifyMemberPwd.getInstance().ShowDialog();


        }
        ///转台
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            if (listView1.SelectedItems.Count > 0)
            {
                itemData deskData = (itemData)listView1.SelectedItems[0].Tag;
                string deskNo = deskData.desk_no;
                string playType = deskData.Play_type;
                string small_ticket_no = deskData.small_ticket_no;
                string isPause = deskData.isPalse;
                // Only timed ("0") and game-counted ("1") desks can be moved; AA types are
                // excluded.
                if (playType == "0" || playType == "1")
                {
                    tsmiChangeDesk_Click(null, null);
                }
                else
                {
                    return;
                }
            }
        }
        ///卡查询
        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            if (listView1.SelectedItems.Count > 0)
            {
                itemData deskData = (itemData)listView1.SelectedItems[0].Tag;
                string deskNo = deskData.desk_no;
                string playType = deskData.Play_type;
                string small_ticket_no = deskData.small_ticket_no;
                string isPause = deskData.isPalse;
                // The card query is offered for types "0", "1" and "3", not for idle or "2" desks.
                if (playType == "0" || playType == "1" || playType == "3")
                {
                    tsmiShowCard_Click(null, null);
                }
                else
                {
                    return;
                }
            }
        }
        ///会员充值
        private void toolStripButton17_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            FrmAddMoneySelect.getInstance().ShowDialog();
        }

        ///会员办卡
        private void toolStripButton21_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            // With no card levels defined, the handler stops with a message before any password
            // prompt.
            DataSet cardLeDs = GlobalControl.getInstance().getCardLevelList(0);
            if (cardLeDs.Tables["myTable"].Rows.Count < 1)
            {
                new FrmDialog("提示", "目前尚无任何会员级别，请先进入【会员级别】中进行定义", "1").ShowDialog();
                return;
            }
            string operatePermit = ClsOperateIni.IniReadValue("Permissions", "card_add", mainIniPath);//是否需要收银员验证
            string managerPermit = ClsOperateIni.IniReadValue("Permissions", "sub_card_add", mainIniPath);

            // The same two-step password order as in the round statistics handler: the cashier
            // password first, then the manager password.
            if (operatePermit == "1")
            {
                if (FrmShowPwd.getInstance().ShowDialog() == DialogResult.OK)
                {
                    //为true时才需要楼面验证
                }
                else
                {
                    return;
                }
            }

            if (managerPermit == "1")
            {
                if (FrmShowDianzhangPwd.getInstance().ShowDialog() == DialogResult.OK)
                {
                    //为true时当前操作需要验证
                }
                else
                {
                    return;
                }
            }

            // The modify-password button is disabled before the form is opened for a new member.
            FrmAddMember.getInstance().btnModifyPwd.Enabled = false;
            FrmAddMember.getInstance().addMember();

        }

        ///卡挂失
        private void toolStripButton22_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            FrmCardLoseAndRecovery.getInstance().ShowDialog();
        }

        ///积分兑换
        private void toolStripButton20_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }
            FrmScoreExcange.getInstance().ShowDialog();
        }

        /// <summary>
        /// 设置热键
        /// </summary>
        private void tsmiSetHotKey_Click(object sender, EventArgs e)
        {
            // There is no manager-login check here, unlike the other toolbar handlers.
            FrmSetHotKeys.getInstance().ShowDialog();
        }
    }
}
