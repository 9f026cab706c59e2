/*
 * Runs two member-card maintenance passes when the form is shown and appends a log of each to the
 * read-only text box: level upgrades first, then the expiry check. Upgrade calls canUpgrade, which
 * fills dtUM and dtUT from t_Card_Level for the current GlobalControl.symbol, and then picks the
 * money or the time path from those tables. Both paths test each card of card_type '0' against
 * levels sorted from the highest threshold down, write the new level and record the card number in
 * arrUpgradedCard. Expired sets state '2' on past-due cards and sets renewed cards back from '2'
 * to '1'. Each query has one form for Access and one for the other database, chosen by
 * GlobalControl.IsAccess, with quotes doubled by SqlText.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmUpgrade : BelbeTix.Forms.FrmBase
    {
        /// <summary>
        /// Levels with a positive Upgrade_time. Filled by canUpgrade.
        /// </summary>
        private DataTable dtUT = null;
        /// <summary>
        /// Levels with a positive Upgrade_money. Filled by canUpgrade and read by Upgrade to choose
        /// the upgrade path.
        /// </summary>
        private DataTable dtUM = null;
        /// <summary>
        /// Shared scratch field that every query in this form overwrites before use.
        /// </summary>
        private string sqlStr = "";
        ArrayList arrUpgradedCard = new ArrayList(); //存放已升级的卡号

        public FrmUpgrade()
        {
            InitializeComponent();
        }

        private void FrmUpgrade_Load(object sender, EventArgs e)
        {
            // Starts each opening of the form with an empty upgraded-card list.
            arrUpgradedCard.Clear();
        }

        /// <summary>
        ///  转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal, so O'Neil
            // becomes O''Neil. A null input stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        ///  会员升级
        /// </summary>
        public void Upgrade()
        {
            txtContent.Text += "正在检测升级...\r\n\r\n";
            System.Threading.Thread.Sleep(200);

            // canUpgrade has to run first, because it is the call that fills dtUM, which is read
            // on the next branch.
            if (!canUpgrade())
            {
                txtContent.Text += "不能同时使用会员消费时长\r\n\r\n和消费金额进行会员升级,\r\n\r\n请您重新确认升级方式\r\n\r\n";
                txtContent.Text += "------------------------\r\n\r\n";
            }
            else if (dtUM.Rows.Count > 0)
            {
                // If any level has a money threshold, the fare path runs. Otherwise the time path
                // runs even when dtUT is empty; in that case no level rows match and the log
                // reports 0 upgrades.
                UpgradeByFare();
            }
            else
            {
                UpgradeByTime();
            }
        }

        /// <summary>
        /// 判断等级升级方式是否为同时按照消费金额与消费时间进行升级
        /// </summary>
        /// <returns></returns>
        private bool canUpgrade()
        {
            // On Access, iif and cdbl turn a null Upgrade_time into 0 before the numeric
            // comparison. On the other database, rows with a null value fail the comparison and
            // are left out.
            if(GlobalControl.IsAccess)
                sqlStr = "SELECT Card_level FROM t_Card_Level WHERE cdbl(iif(Upgrade_time is null,'0',Upgrade_time))>0 and symbol='" + SqlText(GlobalControl.symbol) + "'";
            else
                sqlStr = "SELECT Card_level FROM t_Card_Level WHERE Upgrade_time>0 and symbol='" + SqlText(GlobalControl.symbol) + "'";

            dtUT = DBO.getInstance().GetReturnDataTable(sqlStr);

            if (GlobalControl.IsAccess)
                sqlStr = "SELECT Card_level FROM t_Card_Level WHERE cdbl(iif(Upgrade_money is null,'0',Upgrade_money))>0 and symbol='" + SqlText(GlobalControl.symbol) + "'";
            else
                sqlStr = "SELECT Card_level FROM t_Card_Level WHERE Upgrade_money>0 and symbol='" + SqlText(GlobalControl.symbol) + "'";

            dtUM = DBO.getInstance().GetReturnDataTable(sqlStr);

            // A table that has both kinds of rule is refused. For example, one level with
            // Upgrade_money 1000 and another with Upgrade_time 10 make this return false.
            if (dtUM.Rows.Count > 0 && dtUT.Rows.Count > 0)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        ///  按照消费金额升级
        /// </summary>
        private void UpgradeByFare()
        {
            // Sorting by threshold descending means the first level a card matches is the highest
            // one it qualifies for.
            if (GlobalControl.IsAccess)
                sqlStr = "select card_level,name,Upgrade_money from t_Card_level where name<>'' and cdbl(iif(Upgrade_money is null,'0',Upgrade_money))>0  and symbol='" + SqlText(GlobalControl.symbol) + "'order by Upgrade_money desc";
            else
                sqlStr = "select card_level,name,Upgrade_money from t_Card_level where name<>'' and Upgrade_money>0 and symbol='" + SqlText(GlobalControl.symbol) + "'order by Upgrade_money desc";

            DataTable dtLevel = DBO.getInstance().GetReturnDataTable(sqlStr);

            // A card's spending is the sum of four fare columns. The card '-1' is excluded.
            if (GlobalControl.IsAccess)
                sqlStr = "select Card_no,Card_level,CDbl(Sum_desk_fare)+CDbl(sum_hire_fare)+CDbl(sum_waiter_fare)+CDbl(sum_good_fare) as sum_fare  from t_Card where card_no<>'-1' and card_type='0' and symbol='" + SqlText(GlobalControl.symbol) + "'";
            else
                sqlStr = "select Card_no,Card_level,Sum_desk_fare+sum_hire_fare+sum_waiter_fare+sum_good_fare as sum_fare  from t_Card where card_no<>'-1' and card_type='0' and symbol='" + SqlText(GlobalControl.symbol) + "'";

            DataTable dtCard = DBO.getInstance().GetReturnDataTable(sqlStr);

            int upgradeNum = 0;
            for (int i = 0; i < dtCard.Rows.Count; i++)//一张卡一张卡的比较
            {
                string cardLevel = dtCard.Rows[i]["Card_level"].ToString();
                double consumeFare = double.Parse(dtCard.Rows[i]["sum_fare"].ToString());
                string cardNo = dtCard.Rows[i]["Card_no"].ToString();

                for (int j = 0; j < dtLevel.Rows.Count; j++)//拿每张卡的消费金额进行比较
                {
                    double comLevel = double.Parse(dtLevel.Rows[j]["Upgrade_money"].ToString());
                    string comLvlLevel = dtLevel.Rows[j]["card_level"].ToString();
                    string comCardLevelName = dtLevel.Rows[j]["name"].ToString();

                    // A row matches when the spending reaches its threshold or when it is the
                    // card's current level. With levels A 5000, B 2000 and C 500, a card at C that
                    // spent 2600 fails A, matches B and moves to B. A card at B that spent 100
                    // stops at its own row B before reaching C, so it never moves down.
                    if (consumeFare >= comLevel || cardLevel == comLvlLevel)//达到升级条件了
                    {
                        // Inside this branch, a card already in arrUpgradedCard or a target level
                        // that IsUpgradeCardLevel rejects makes the loop continue to the next
                        // lower level. It does not stop, so a card can still land on a lower
                        // qualifying level.
                        if (cardLevel != comLvlLevel)//暂时还不是这个级别卡
                        {
                            //过滤掉已升级的卡返回下次循环
                            if (arrUpgradedCard.Contains(cardNo))
                                continue;
                            //如果会员升级的目标等级卡设置为不可升级，则跳过后续操作
                            if (IsUpgradeCardLevel(comLvlLevel) == false)
                                continue;

                            txtContent.Text += "会员[" + cardNo + "]升级到" + comCardLevelName + "\r\n\r\n";
                            upgradeNum ++;
                            // The update is scoped by both card number and symbol.
                            sqlStr = "UPDATE t_Card SET card_level='" + SqlText(comLvlLevel) + "' WHERE card_no='" + SqlText(cardNo) + "' and symbol='" + SqlText(GlobalControl.symbol) + "'";
                            DBO.getInstance().GetExcuteSqlStr(sqlStr);
                            // Recording the card prevents a second upgrade if Upgrade runs again
                            // before the form is loaded anew.
                            arrUpgradedCard.Add(cardNo);
                        }
                        // Once any level matches, the scan for this card ends, whether or not the
                        // level changed.
                        break;
                    }
                }

            }

            // Only cards actually written are counted.
            txtContent.Text += "共有" + upgradeNum.ToString() + "个会员升级\r\n\r\n";
            txtContent.Text += "------------------------\r\n\r\n";
        }

        /// <summary>
        ///  按照消费时长升级
        /// </summary>
        private void UpgradeByTime()
        {
            if (GlobalControl.IsAccess)
                sqlStr = "select card_level,name,Upgrade_time from t_Card_level where name<>'' and cdbl(iif(Upgrade_time is null,'0',Upgrade_time))>0  and symbol='" + SqlText(GlobalControl.symbol) + "'order by Upgrade_time desc";
            else
                sqlStr = "select card_level,name,Upgrade_time from t_Card_level where name<>'' and Upgrade_time>0  and symbol='" + SqlText(GlobalControl.symbol) + "'order by Upgrade_time desc";

            DataTable dtLevel = DBO.getInstance().GetReturnDataTable(sqlStr);

            // The time path uses the same card filter as the fare path, but reads only
            // Sum_play_time.
            sqlStr = "select Card_no,Card_level,Sum_play_time from t_Card where card_no<>'-1' and card_type='0' and symbol='" + SqlText(GlobalControl.symbol) + "'";
            DataTable dtCard = DBO.getInstance().GetReturnDataTable(sqlStr);

            int upgradeNum = 0;
            for (int i = 0; i < dtCard.Rows.Count; i++)//一张卡一张卡的比较
            {
                string cardLevel = dtCard.Rows[i]["Card_level"].ToString();
                double usedTime = double.Parse(dtCard.Rows[i]["Sum_play_time"].ToString());
                string cardNo = dtCard.Rows[i]["Card_no"].ToString();
                for (int j = 0; j < dtLevel.Rows.Count; j++)//拿每张卡的消费时间进行比较
                {
                    // The level's Upgrade_time is multiplied by 60 before it is compared, so a
                    // threshold of 10 needs a Sum_play_time of 600.
                    double comLevel = double.Parse(dtLevel.Rows[j]["Upgrade_time"].ToString()) * 60;
                    string comLvlLevel = dtLevel.Rows[j]["card_level"].ToString();
                    string comCardLevelName = dtLevel.Rows[j]["name"].ToString();

                    // Same matching, skip and stop rules as in UpgradeByFare.
                    if (usedTime >= comLevel || cardLevel == comLvlLevel)//达到升级条件了
                    {
                        if (cardLevel != comLvlLevel)//暂时还不是这个级别卡
                        {
                            //过滤掉已升级的卡返回下次循环
                            if (arrUpgradedCard.Contains(cardNo))
                                continue;
                            //如果会员升级的目标等级卡设置为不可升级，则跳过后续操作
                            if (IsUpgradeCardLevel(comLvlLevel) == false)
                                continue;

                            txtContent.Text += "会员[" + cardNo + "]升级到" + comCardLevelName + "\r\n\r\n";
                            upgradeNum ++;
                            sqlStr = "UPDATE t_Card SET card_level='" + SqlText(comLvlLevel) + "' WHERE card_no='" + SqlText(cardNo) + "' and symbol='" + SqlText(GlobalControl.symbol) + "'";
                            DBO.getInstance().GetExcuteSqlStr(sqlStr);
                            arrUpgradedCard.Add(cardNo);
                        }
                        break;
                    }
                }

            }
            txtContent.Text += "共有" + upgradeNum.ToString() + "个会员升级\r\n\r\n";
            txtContent.Text += "------------------------\r\n\r\n";
        }

        /// <summary>
        ///  判断卡级别是否可升级
        /// </summary>
        private bool IsUpgradeCardLevel(string cardLevel)
        {
            string strSql = string.Empty;

            // The Access form compares card_level without quotes, while the other form compares it
            // as a quoted string.
            if (GlobalControl.IsAccess)
                strSql = "select canUpgrade from t_card_level where card_level=" + SqlText(cardLevel) + " and symbol='" + SqlText(GlobalControl.symbol) + "'";
            else
                strSql = "select canUpgrade from t_card_level where card_level='" + SqlText(cardLevel) + "' and symbol='" + SqlText(GlobalControl.symbol) + "'";

            string strFlag = DBO.getInstance().GetExcuteScalar(strSql);

            // Only an exact "1" allows the upgrade; every other returned string blocks it.
            return (strFlag == "1") ? true : false;
        }

        /// <summary>
        ///  过期会员卡检查
        /// </summary>
        public void Expired()
        {
            txtContent.Text += "正在检测过期会员卡...\r\n\r\n";
            System.Threading.Thread.Sleep(200);

            // Formatting and reparsing the current time gives today at midnight. Cards whose
            // Dead_time is strictly before that are treated as expired.
            if(GlobalControl.IsAccess)
                sqlStr = "SELECT Card_no FROM t_Card WHERE Dead_time<#" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")) + "# and symbol='" + SqlText(GlobalControl.symbol) + "'";
            else
                sqlStr = "SELECT Card_no FROM t_Card WHERE Dead_time<convert(datetime,'" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")) + "') AND symbol='" + SqlText(GlobalControl.symbol) + "'";

            DataTable dtExpired = DBO.getInstance().GetReturnDataTable(sqlStr);
            if (dtExpired.Rows.Count < 1)
            {
                txtContent.Text += "没有过期会员\r\n\r\n";
            }
            else
            {
                int expiredNum = 0;
                for (int i = 0; i < dtExpired.Rows.Count; i++)
                {
                    string cardNo = dtExpired.Rows[i][0].ToString();
                    // Cards for which CheckCardLossCancel returns true are skipped: they are
                    // neither logged, updated nor counted.
                    if (!GlobalControl.CheckCardLossCancel(cardNo))
                    {
                        txtContent.Text += "会员卡[" + cardNo + "]已经过期\r\n\r\n";
                        // State '2' marks the card as expired. The renewal block below looks for
                        // this value.
                        sqlStr = "update t_card set state='2' where card_no='" + SqlText(cardNo) + "' and symbol='" + SqlText(GlobalControl.symbol) + "'";
                        DBO.getInstance().GetExcuteSqlStr(sqlStr);
                        expiredNum++;
                    }
                }
                // The total shows only the cards marked in this pass.
                txtContent.Text += "已经有" + expiredNum.ToString() + "个会员过期,请关注！\r\n\r\n";
            }

            #region "更新续卡卡号信息"
            // Cards whose Dead_time is strictly after today's midnight count as renewed. A card
            // whose Dead_time equals that midnight falls in neither query.
            if (GlobalControl.IsAccess)
                sqlStr = "SELECT Card_no,state FROM t_Card WHERE Dead_time>#" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")) + "# and symbol='" + SqlText(GlobalControl.symbol) + "'";
            else
                sqlStr = "SELECT Card_no,state FROM t_Card WHERE Dead_time>convert(datetime,'" + DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")) + "') AND symbol='" + SqlText(GlobalControl.symbol) + "'";

            dtExpired = DBO.getInstance().GetReturnDataTable(sqlStr);
            int count = dtExpired.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // Only cards still in state '2' are set back to '1'; rows with any other state are
                // left as they are.
                if (dtExpired.Rows[i]["state"].ToString() == "2")
                {
                    sqlStr = "update t_card set state='1' where card_no='" + SqlText(dtExpired.Rows[i]["Card_no"].ToString()) + "' and symbol='" + SqlText(GlobalControl.symbol) + "'";
                    DBO.getInstance().GetExcuteSqlStr(sqlStr);
                }
            }
            #endregion

            // Brings focus back to the form after the log text has grown.
            this.Focus();
        }

        private void buttonX16_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmUpgrade_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each element is cast to ClsCheckoutItem, so an element of any other type throws
            // InvalidCastException here. Each valid item has its balance form reloaded to pick up
            // the changed card data.
            foreach (object item in GlobalControl.frmArr)
	        {
                ((ClsCheckoutItem)item).frmBalance.initData();
	        }
        }

        private void FrmUpgrade_Shown(object sender, EventArgs e)
        {
            // Both passes run on the UI thread after the form appears, with upgrades always done
            // before the expiry check.
            txtContent.Text += "\r\n";
            Upgrade();
            Expired();
        }

    }
}
