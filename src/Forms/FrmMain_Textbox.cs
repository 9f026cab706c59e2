/*
 * Handles the two search boxes on the main form. A card search resolves the typed text to a card
 * number by matching either card_code or card_no. If a list row shows that card, the row is
 * selected and opened; if not, the first idle desk is selected, the start-desk form is filled with
 * the member's details and shown. A desk search matches the displayed desk number exactly.
 * Pressing Enter in either box runs the matching button handler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelbeTix.Controls;
using System.Data;

namespace BelbeTix.Forms
{
    public partial class FrmMain
    {
        /// <summary>
        /// 按会员卡号查询开台、落台
        /// </summary>
        private void btnSearchByCardNo_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                this.txtSearchByCardNo.Text = "";
                this.txtSearchByCardNo.Focus();
                return;
            }


            // Empty input is ignored without any message.
            if (this.txtSearchByCardNo.Text == "")
            {
                return;
            }
            //教验并转换会员卡号
            string card_no = verifyAndGetCardNo(this.txtSearchByCardNo.Text);
            // "-1" is the not-found value returned by verifyAndGetCardNo.
            if (card_no == "-1")
            {
                new FrmDialog("警告", "无效的会员卡", "1").ShowDialog();
                this.txtSearchByCardNo.Text = String.Empty;
                return;
            }

            // While scanning, the loop remembers the first idle row (empty play type). A row whose
            // card column equals the card number is opened at once and ends the scan, so the
            // remembered idle row is then not used.
            bool isCardUseInOtherDesk = true;
            int unuseDeskIndex = -1;
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                ListViewItem li = listView1.Items[i];
                // Index 12 is the card number column built in addItemsToListView1, where "-1" is
                // shown blank.
                string li_cardno = li.SubItems[12].Text;//会员卡号
                string playType = ((itemData)li.Tag).Play_type;
                if (unuseDeskIndex < 0 && playType == string.Empty)
                {
                    unuseDeskIndex = i;
                }
                if (li_cardno == card_no)
                {
                    listView1.Items[i].Selected = true;
                    tsmiBegin_Click(null, null);
                    isCardUseInOtherDesk = false;
                    break;
                }
            }

            if (isCardUseInOtherDesk)
            {
                // When every listed desk is in use, the handler returns early and the text box
                // keeps its input.
                if (unuseDeskIndex < 0)
                {
                    return;
                }
                else
                {
                    listView1.Items[unuseDeskIndex].Selected = true;
                    string _deskNo = listView1.SelectedItems[0].SubItems[0].Text;

                    //6.014.01  改开台界面
                    string _deskType = listView1.SelectedItems[0].SubItems[1].Text;
                    int _imageIndex = listView1.SelectedItems[0].ImageIndex;
                    // Fills the card fields on the start-desk form; its bool result is not
                    // checked, so a card missing from the joined query leaves those fields as they
                    // were.
                    StartDeskShowCard(card_no);
                    FrmStartDesk.getInstance().initData(_deskNo, _deskType, _imageIndex);
                    FrmStartDesk.getInstance().ShowDialog();

                }
            }

            this.txtSearchByCardNo.Text = String.Empty;
        }

        private bool StartDeskShowCard(string card_no)
        {
            // Joins card, level and type tables that share the same symbol and restricts them to
            // the current symbol. The Access branch compares card levels as strings through CStr.
            string query = "select tc.card_no,tc.member_name,tc.balance,tc.maxtimes,tc.max_times, tcl.name as card_level,tct.descripte as card_type ";
            if (GlobalControl.IsAccess)
            {
                query += "from t_Card tc,t_Card_Level tcl,t_card_type tct where CStr(tc.card_level)=CStr(tcl.card_level) and tct.card_type=tc.card_type ";
            }
            else
            {
                query += "from t_Card tc,t_Card_Level tcl,t_card_type tct where tc.card_level=tcl.card_level and tct.card_type=tc.card_type ";
            }

            query += "and card_no='" + card_no.Replace("'", "''") + "' and tc.card_no<>'-1' and tc.symbol=tcl.symbol and tcl.symbol=tct.symbol and tc.symbol='" + GlobalControl.symbol + "'";
            DataTable MemberDT = DBO.getInstance().GetReturnDataTable(query);
            // No matching member leaves the start-desk form untouched and returns false.
            if (MemberDT.Rows.Count < 1)
            {
                return false;
            }

            FrmStartDesk.getInstance().txtCardNumber.Text = MemberDT.Rows[0]["card_no"].ToString();

            // The switch uses the card type description. For a "限期卡" this shows the Balance field
            // in 元, unlike the list view, which shows days left.
            switch (MemberDT.Rows[0]["card_type"].ToString())
            {
                case "储值卡"://储值卡
                    FrmStartDesk.getInstance().txtCardLevel.Text = MemberDT.Rows[0]["card_type"].ToString();
                    FrmStartDesk.getInstance().txtBalance.Text = MemberDT.Rows[0]["Balance"].ToString() + "元";
                    break;
                case "限期卡"://限期卡
                    FrmStartDesk.getInstance().txtCardLevel.Text = MemberDT.Rows[0]["card_type"].ToString();
                    FrmStartDesk.getInstance().txtBalance.Text = MemberDT.Rows[0]["Balance"].ToString() + "元";
                    break;
                case "计次卡"://计次卡
                    FrmStartDesk.getInstance().txtCardLevel.Text = MemberDT.Rows[0]["card_type"].ToString();
                    FrmStartDesk.getInstance().txtBalance.Text = MemberDT.Rows[0]["maxtimes"].ToString() + "次";
                    break;
                case "计时卡"://计时卡
                    FrmStartDesk.getInstance().txtCardLevel.Text = MemberDT.Rows[0]["card_type"].ToString();
                    FrmStartDesk.getInstance().txtBalance.Text = MemberDT.Rows[0]["max_times"].ToString() + "小时";
                    break;
            }

            FrmStartDesk.getInstance().txtName.Text = MemberDT.Rows[0]["Member_name"].ToString();
            return true;
        }

        private string verifyAndGetCardNo(string aString)
        {
            // Single quotes are doubled before the text is placed in the query string.
            string safeString = aString.Replace("'", "''");
            // The input can be either the card code or the card number; the card number of the
            // first matching row is returned, and "-1" is never returned as a real card.
            string query = "select card_no from t_card where (card_code='" + safeString + "' or card_no='" + safeString + "') and card_no<>'-1' and symbol='" + GlobalControl.symbol + "'";

            DataTable cardDT = DBO.getInstance().GetReturnDataTable(query);
            if (cardDT.Rows.Count < 1)
            {
                return "-1";
            }
            return cardDT.Rows[0][0].ToString();
        }
        /// <summary>
        /// 按桌台号查询开台、落台
        /// </summary>
        private void btnSearchByDeskNo_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                this.txtSearchByDeskNo.Text = "";
                this.txtSearchByDeskNo.Focus();
                return;
            }

            if (this.txtSearchByDeskNo.Text == "")
            {
                return;
            }
            // The comparison is an exact text match on column 0, so an AA row shown as "5-2"
            // matches only that exact text, not "5".
            bool isNoDesk = true;
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                ListViewItem li = listView1.Items[i];
                string liDeskNo = li.SubItems[0].Text;//桌台号
                if (liDeskNo == txtSearchByDeskNo.Text)
                {
                    listView1.Items[i].Selected = true;
                    tsmiBegin_Click(null, null);
                    isNoDesk = false;
                    break;
                }
            }
            this.txtSearchByDeskNo.Text = string.Empty;
            if (isNoDesk)
            {
                // A failed desk search also clears the card search box before the warning.
                this.txtSearchByCardNo.Text = string.Empty;
                new FrmDialog("警告", "输入无效的桌台号", "1").ShowDialog();
            }
        }
        /// <summary>
        /// 按会员卡号查询
        /// </summary>
        private void txtSearchByCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same path as the button; the handler is called with null arguments.
            if (e.KeyCode == Keys.Enter)
            {
                btnSearchByCardNo_Click(null, null);
            }
        }
        /// <summary>
        /// 按桌台号查询
        /// </summary>
        private void txtSearchByDeskNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSearchByDeskNo_Click(null, null);
            }
        }


    }
}
