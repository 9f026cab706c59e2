/*
 * Drives the main form's desk alerts, database backup and restore, the key-check timers and
 * several small toolbar handlers. excuteAlert walks the shared static arrAlert list, adds one
 * lvAlert row per entry, runs the money or time follow-up for each desk through excuteAlertMethod,
 * and then calls Alert, which starts a thread to play a sound. Manual, scheduled and quit backups
 * copy the database file into a folder under a configured disk through copyFile, and the scheduled
 * and quit ones first prune dated subfolders older than ten days with DeleteFolder. Restore copies
 * a chosen .bak file over the database file and relaunches the executable. timerCheckKey hands
 * control to timerRandomQuit, and that second timer ends the process if the key check still fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.IO;
using System.Media;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using BelbeTix.Controls;
using FileOperate = BelbeTix.Controls.FileOperate;

namespace BelbeTix.Forms
{
    public partial class FrmMain : FrmBase
    {
        private static FrmMain _frmMain = null;
        /// <summary>
        /// Builds a text trail for a ticket's desk history. ToString gives
        /// "(current&lt;=older&lt;=...)" for desk changes, followed by "[child,child]" for combined
        /// tickets, where each child is rendered the same way.
        /// </summary>
        private class DeskCombineAndChange
        {
            private string _ticketNo = "";
            private string _deskNo = "";
            private DateTime _startTime;
            private bool _top = false;
            /// <summary>
            /// Older desks of this ticket, newest first. Each entry is built with aCheckChange
            /// false, so it has no lists of its own.
            /// </summary>
            private List<DeskCombineAndChange> _changingList;
            /// <summary>
            /// Tickets combined into this one. Each entry is built with aCheckChange true, so its
            /// own changes and combines are loaded as well.
            /// </summary>
            private List<DeskCombineAndChange> _combiningList;

            /// <summary>
            /// aStartTime goes through DateTime.Parse, which throws FormatException if the database
            /// text does not parse under the current culture. The lists always exist, so ToString
            /// works even when aCheckChange is false.
            /// </summary>
            public DeskCombineAndChange(string aTicketNo, string aDeskNo, string aStartTime, bool aCheckChange)
            {
                _ticketNo = aTicketNo;
                _deskNo = aDeskNo;
                _startTime = DateTime.Parse(aStartTime);
                _changingList = new List<DeskCombineAndChange>();
                _combiningList = new List<DeskCombineAndChange>();
                if (aCheckChange)
                {
                    fillList();
                }
            }
            private void fillList()
            {
                // Loads the combine rows for this ticket and the current GlobalControl.symbol.
                // Each child loads its own lists recursively, which nests the brackets in
                // ToString.
                string sql = "select combine_ticket_no,desk_no,start_time from t_combine where small_ticket_no='" + _ticketNo + "' and symbol='" + GlobalControl.symbol + "'";
                DataTable dt = DBO.getInstance().GetReturnDataTable(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string combine_ticket_no = dt.Rows[i]["combine_ticket_no"].ToString();
                    string desk_no = dt.Rows[i]["desk_no"].ToString();
                    string start_time = dt.Rows[i]["start_time"].ToString();
                    _combiningList.Add(new DeskCombineAndChange(combine_ticket_no, desk_no, start_time, true));
                }
                // Orders rows newest first so that row 0 is the ticket's current play record.
                sql = "select small_ticket_no,desk_no,start_time from t_play where small_ticket_no='" + _ticketNo + "' and symbol='" + GlobalControl.symbol + "' order by start_time desc";
                dt = DBO.getInstance().GetReturnDataTable(sql);
                // Starts at 1 to skip the current record, which is already shown as this object's
                // DeskNo. Three rows for desks A3, B1 and C2 in that order give _changingList B1,
                // C2.
                for (int i = 1; i < dt.Rows.Count; i++)
                {
                    string small_ticket_no = dt.Rows[i]["small_ticket_no"].ToString();
                    string desk_no = dt.Rows[i]["desk_no"].ToString();
                    string start_time = dt.Rows[i]["start_time"].ToString();
                    _changingList.Add(new DeskCombineAndChange(small_ticket_no, desk_no, start_time, false));
                }
            }

            public string DeskNo
            {
                get { return _deskNo; }
            }

            public override string ToString()
            {
                return GetChangeString() + GetCombineString();
            }
            /// <summary>
            /// Using the list above, this gives "(A3&lt;=B1&lt;=C2)". With an empty list it gives
            /// just "(A3)".
            /// </summary>
            private string GetChangeString()
            {
                string s = "(" + this.DeskNo;
                for (int i = 0; i < _changingList.Count; i++) { s += "<=" + _changingList[i].DeskNo; }
                s += ")";
                return s;
            }
            /// <summary>
            /// Returns an empty string when nothing is combined. Two children give "[(B1),(C2)]"
            /// plus any nested trails inside them.
            /// </summary>
            private string GetCombineString()
            {
                string s = "";
                if (_combiningList.Count > 0)
                {
                    s += "[";
                    for (int i = 0; i < _combiningList.Count; i++)
                    {
                        if (i > 0)
                        {
                            s += ",";
                        }
                        s += _combiningList[i].ToString();
                    }
                    s += "]";
                }
                return s;
            }
        }

        /// <summary>
        /// Payload kept in listView1 item Tags. refreshAlertDeskColor and buttonX3_Click cast Tag
        /// to this type. Every field starts as null.
        /// </summary>
        public class itemData
        {
            public string desk_no = null;
            public string aa_no = null;
            public string small_ticket_no = null;
            public string image_index = null;
            public string isPalse = null;
            public string Play_type = null;  // 是否是包场
            public itemData()
            {
            }
        }
        /// <summary>
        /// Static, so the list is shared by every FrmMain instance. excuteAlert casts each entry to
        /// ClsAlertItem, and any other type would throw InvalidCastException there.
        /// </summary>
        static ArrayList arrAlert = new ArrayList();

        /// <summary>
        /// 处理报警问题
        /// </summary>
        /// 
        private void excuteAlert()
        {
            int cntBirth = 0; // 寿星数
            int cntPlay = 0; // 报警数

            foreach (object o in arrAlert)
            {
                ClsAlertItem item = (ClsAlertItem)o;
                string warningTxt = item.warningTxt;
                string ticketNo = item.ticketNo;
                string deskNo = item.deskNo;
                string aaNo = item.aaNo;
                string alertMethod = item.alertMethod; //money / time

                // memberId is never assigned after this point, so birthday rows get an empty Tag.
                string deskText = "";
                string alertText = "";
                string memberId = "";
                // An empty aaNo shows only the desk. Desk "8" with aaNo "2" gives "[8-2]" followed
                // by the warning text.
                if (aaNo == "")
                {
                    deskText = deskNo;
                }
                else
                {
                    deskText = deskNo + "-" + aaNo;
                }

                DateTime alertTime = item.dtAlertTime;

                alertText = "[" + deskText + "]" + warningTxt;

                ListViewItem lvi = new ListViewItem(new[] { alertText });
                lvi.ImageIndex = 24;
                // A row counts as a birthday only when warningTxt equals this exact text. Every
                // other alert counts as a play alert.
                if (warningTxt == "会员生日")
                {
                    lvi.Tag = memberId;
                    cntBirth++;
                }
                else
                {
                    lvi.Tag = ticketNo;
                    cntPlay++;
                    // "money" alerts pass the current time and "time" alerts pass the item's own
                    // alert time. That time is later written as the pause time or handed to
                    // FrmBalance. Any other method adds the row but starts no follow-up.
                    if (alertMethod != string.Empty)
                    {
                        if (alertMethod == "money")
                        {
                            excuteAlertMethod(alertMethod, deskNo, aaNo, ticketNo, DateTime.Now);
                        }
                        else if (alertMethod == "time")
                        {
                            excuteAlertMethod(alertMethod, deskNo, aaNo, ticketNo, alertTime);
                        }
                    }
                }
                // Rows are appended. This method does not clear lvAlert first.
                lvAlert.Items.Add(lvi);

            }
            // At most one sound per kind is started per call. If both counts are above zero, two
            // sound threads start.
            if (cntBirth > 0)
            {
                Alert(1);
            }
            if (cntPlay > 0)
            {
                Alert(0);
            }
            int cntAlertTotal = cntBirth + cntPlay;
            // The title shows the number of entries processed in this call, birthdays and play
            // alerts together.
            expandablePanel1.TitleText = "桌台提醒(" + cntAlertTotal.ToString() + ")个";

            ShowAllDesk();
        }
        /// <summary>
        /// Runs a chain of scalar lookups: desk type, then the price row's method for this alert
        /// type, then the ticket's play_type. An empty result at any step returns with no change.
        /// </summary>
        private void excuteAlertMethod(string alertType, string deskNo, string aaNo, string small_ticket_no, DateTime alertTime)
        {
            /*根据预约的桌台类型查找桌台计时方式*/
            string sql1 = "select tdt.type from t_desk_type tdt,t_room tr where tr.desk_type=tdt.type and tr.desk_no='" + deskNo + "' and tdt.symbol=tr.symbol and tr.symbol='" + GlobalControl.symbol + "'";
            string deskType = DBO.getInstance().GetExcuteScalar(sql1);
            int lightNo = 0;
            if (deskType == string.Empty)
            {
                return;
            }
            else
            {
                // Chooses default_time_method or default_money_method. Any other alertType returns
                // before querying.
                if (alertType == "time")
                {
                    sql1 = "select default_time_method from t_price where desk_type ='" + deskType + "' and symbol='" + GlobalControl.symbol + "'";
                }
                else if (alertType == "money")
                {
                    sql1 = "select default_money_method from t_price where desk_type ='" + deskType + "' and symbol='" + GlobalControl.symbol + "'";
                }else
                {
                    return;
                }
                

                /*deskType不为空，查找对应类型的桌台计时方式*/
                string computerType = DBO.getInstance().GetExcuteScalar(sql1);
                if (computerType == string.Empty)
                {
                    return;
                }
                /*computerType不为空，查找该桌子计时状态*/
                string sql2 = "select play_type from t_play where small_ticket_no='" + small_ticket_no + "' and symbol='" + GlobalControl.symbol + "'";
                string state = DBO.getInstance().GetExcuteScalar(sql2);

                if (state == string.Empty)
                {
                    return;
                }

                // Method "1" acts only when play_type is "0" and the room state reads "0". It sets
                // the room state to "1", marks t_Play paused, raises Image_index by 12, records a
                // t_Pause row and turns the desk's light off.
                if (computerType == "1")
                { //暂停
                    if (state == "0")
                    {
                        string sql3 = "select state from t_room where desk_no='" + deskNo + "' and symbol='" + GlobalControl.symbol + "'";
                        if (DBO.getInstance().GetExcuteScalar(sql3) == "0")
                        {
                            //暂停该桌台
                            string sql4 = "UPDATE t_Room SET state='1' WHERE Desk_no='" + deskNo + "' and symbol='" + GlobalControl.symbol + "'";
                            DBO.getInstance().GetExcuteSqlStr(sql4);
                            string sql5 = "UPDATE t_Play SET isPause='1',Image_index=Image_index+12 WHERE Small_ticket_no='" + small_ticket_no + "' and symbol='" + GlobalControl.symbol + "'";

                            DBO.getInstance().GetExcuteSqlStr(sql5);
                            string sql6 = "INSERT INTO t_Pause(Small_ticket_no,Pause_time,symbol) VALUES (";
                            sql6 += "'" + small_ticket_no + "',";

                            // Access needs date literals wrapped in # characters. Other databases
                            // get a quoted string. alertTime is formatted with its default
                            // ToString in both cases.
                            if (GlobalControl.IsAccess)
                            {
                                sql6 += "#" + alertTime + "#,'" + GlobalControl.symbol + "')";
                            }
                            else
                            {
                                sql6 += "'" + alertTime + "','" + GlobalControl.symbol + "')";
                            }
                            DBO.getInstance().GetExcuteSqlStr(sql6);
                            // Maps the desk to its light number and sends the off command for that
                            // number through comm.
                            lightNo = getLightNo(deskNo);
                            comm.lightOff(comm.getByteFromInt(lightNo));
                        }
                    }
                }
                else if (computerType == "2")
                { //自动退出计费
                    // Method "2" opens a balance form only when FrmLock is hidden, the room state
                    // reads "0", and frmExist reports no form already open for this ticket. This
                    // prevents repeated alerts from stacking duplicate forms.
                    if (FrmLock.getInstance().Visible == false)
                    {
                        string sql3 = "select state from t_room where desk_no='" + deskNo + "' and symbol='" + GlobalControl.symbol + "'";
                        if (DBO.getInstance().GetExcuteScalar(sql3) == "0")
                        {
                            if (frmExist(small_ticket_no) == false)
                            {
                                FrmBalance frmBalance = null;
                                bool bIsExistAlertRecord = existAlertRecord(small_ticket_no);
                                // If an alert record exists for the ticket, the alert time is
                                // passed to FrmBalance. Otherwise the two-argument constructor is
                                // used.
                                if (bIsExistAlertRecord)
                                {
                                    frmBalance = new FrmBalance(small_ticket_no, state, alertTime);
                                }
                                else
                                {
                                    frmBalance = new FrmBalance(small_ticket_no, state);
                                }
                                // Shown modeless and owned by this form, so the alert loop carries
                                // on without waiting for it.
                                frmBalance.Show(this);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// iAlertType 0提醒，1生日
        /// </summary>
        /// <param name="iAlertType">0提醒，1生日</param>
        private void Alert(int iAlertType)
        {
            // Both ini keys are read on every call. flag becomes 1 for an enabled play alert, 2
            // for an enabled birthday sound, and otherwise stays 0.
            string isPlayAlertSound = ClsOperateIni.IniReadValue("alert", "playsound", mainIniPath);
            string isShouSong = ClsOperateIni.IniReadValue("alert", "playsoundbirth", mainIniPath);
            int flag = 0;

            if (iAlertType == 0)
            {
                if (isPlayAlertSound == "1")
                {
                    flag = 1;
                }
            }
            else
            {
                if (isShouSong == "1")
                {
                    flag = 2;
                }
            }
            // A thread is started even when flag is 0. In that case playAlertSound sets no file,
            // and any error from the player is swallowed there.
            Thread t = new Thread(playAlertSound);
            t.Start(flag);
        }

        /// <summary>
        /// Only turns matching rows red and never sets another colour. Every listView1 item must
        /// carry an itemData Tag, or the cast throws.
        /// </summary>
        private void refreshAlertDeskColor()
        {
            foreach (ListViewItem item in listView1.Items)
            {
                string ticket_no = ((itemData)item.Tag).small_ticket_no;
                if (ticket_no != string.Empty)
                {
                    if (isItemInArrAlert(ticket_no))
                    {
                        item.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan of arrAlert that compares ticket numbers by string equality.
        /// </summary>
        private bool isItemInArrAlert(string ticketNo)
        {
            foreach (object o in arrAlert)
            {
                string t1 = (o as ClsAlertItem).ticketNo;
                if (t1 == ticketNo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// objType is the boxed flag from Alert. "1" reads the alert sound path and "2" reads the
        /// birthday sound path.
        /// </summary>
        private void playAlertSound(object objType)
        {
            string soundfile = "";
            if (objType.ToString() == "1")
            {//提醒
                soundfile = ClsOperateIni.IniReadValue("alert", "soundalert", mainIniPath);
            }
            else if (objType.ToString() == "2")
            {//生日
                soundfile = ClsOperateIni.IniReadValue("alert", "soundbirth", mainIniPath);
            }
            // Any exception from loading or playing the file is caught and ignored, so a bad path
            // plays nothing.
            try
            {
                System.Media.SoundPlayer play = new SoundPlayer(soundfile);
                play.Play();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens FrmDeposit with the selected row's Tag. Rows whose Tag is empty, as birthday rows
        /// are here, do nothing.
        /// </summary>
        private void lvAlert_DoubleClick(object sender, EventArgs e)
        {
            if (lvAlert.SelectedItems.Count > 0)
            {
                string memberId = lvAlert.SelectedItems[0].Tag.ToString();
                if (memberId != "")
                {
                    FrmDeposit.getInstance().initData(memberId);
                    FrmDeposit.getInstance().ShowDialog();
                }
            }
        }


        /// <summary>
        /// 备份数据
        /// </summary>
        private void BackUpData()
        {
            // The backup folder sits under the configured AutoBackupDisk and is created if missing
            // before the dialog opens. The proposed file name carries the current time.
            string autoDisk = FileOperate.SaveConfig.GetValueByNode(xmlFilePath, "//root//server//AutoBackupDisk");
            string path = autoDisk + "\\金用计费管理系统ACCESS备份\\";

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = path;
            dialog.FileName = System.DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒") + " 手动备份.bak";
            dialog.Filter = "备份文件(*.bak)|*.bak";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The transaction bracket wraps only the copy. copyFile catches its own errors, so
                // EndTransion is reached on both outcomes.
                GlobalControl.StartTransion();
                string sourFile = Application.StartupPath + "\\DataBase\\snooker.mdb";
                string targetFile = dialog.FileName;

                if (copyFile(string.Empty, sourFile, targetFile))
                {
                    GlobalControl.EndTransion();
                    ClsMsg.msgBox("备份成功", targetFile, this);
                }
                else
                {
                    GlobalControl.EndTransion();
                    ClsMsg.msgBox("备份失败", targetFile, this);
                }
            }
        }

        /// <summary>
        /// 恢复数据
        /// </summary>
        private void RestoreData()
        {
            // Opens the dialog in the backup folder if it exists, and otherwise in D:\.
            OpenFileDialog dialog = new OpenFileDialog();

            string autoDisk = FileOperate.SaveConfig.GetValueByNode(xmlFilePath, "//root//server//AutoBackupDisk");
            string path = autoDisk + "\\金用计费管理系统ACCESS备份\\";

            if (Directory.Exists(path))
            {
                dialog.InitialDirectory = path;
            }
            else
            {
                dialog.InitialDirectory = "D:\\";
            }

            dialog.Filter = "备份文件(*.bak)|*.bak";


            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string sourFile = dialog.FileName;
                string targetFile = Application.StartupPath + "\\DataBase\\snooker.mdb";

                // Overwrites the live database file with the chosen backup. On success the program
                // is relaunched so it reopens the restored file.
                if (copyFile(string.Empty, sourFile, targetFile))
                {
                    ClsMsg.msgBox("手动数据恢复成功,系统将重新启动", sourFile, this);
                    Restart();
                }
                else
                {
                    ClsMsg.msgBox("手动数据恢复失败", targetFile, this);
                }
            }
        }

        /// <summary>
        /// 自动备份数据库
        /// </summary>
        private void AutoBackUpData()
        {
            // Runs only when IsAutoQuipBackup is "1". Each copy goes into a per-day subfolder
            // named from today's date, with a time-stamped file name.
            string mark = FileOperate.SaveConfig.GetValueByNode(xmlFilePath, "//root//server//IsAutoQuipBackup");
            if (mark == "1")
            {
                string autoDisk = FileOperate.SaveConfig.GetValueByNode(xmlFilePath, "//root//server//AutoBackupDisk");
                string sourFile = Application.StartupPath + "\\DataBase\\snooker.mdb";
                string path = autoDisk + "\\金用计费管理系统ACCESS备份\\";
                string autoPath = path
                    + "\\" + System.DateTime.Now.ToString("yyyy年MM月dd") + "\\";
                string targetFile = autoPath + System.DateTime.Now.ToString("HH点mm分ss秒") + " 定时备份.bak";
                // Old day folders are pruned before the copy. copyFile then creates today's folder
                // when it is missing.
                DeleteFolder(path);
                copyFile(autoPath, sourFile, targetFile);
            }
        }

        /// <summary>
        /// 定时退出备份数据库
        /// </summary>
        public void QuitBackUpData()
        {
            // Same flow as AutoBackUpData, but it reads the IsQuipBackup flag and the
            // QuitBackupDisk setting and uses its own file suffix.
            string mark = FileOperate.SaveConfig.GetValueByNode(xmlFilePath, "//root//server//IsQuipBackup");
            if (mark == "1")
            {
                string autoDisk = FileOperate.SaveConfig.GetValueByNode(xmlFilePath, "//root//server//QuitBackupDisk");
                string sourFile = Application.StartupPath + "\\DataBase\\snooker.mdb";
                string path = autoDisk + "\\金用计费管理系统ACCESS备份\\";
                string autoPath = path
                    + "\\" + System.DateTime.Now.ToString("yyyy年MM月dd") + "\\";
                string targetFile = autoPath + System.DateTime.Now.ToString("HH点mm分ss秒") + " 退出备份.bak";
                DeleteFolder(path);
                copyFile(autoPath, sourFile, targetFile);
            }
        }

        /// <summary>
        /// Creates targetPath first when it is not empty, then copies with overwrite on. Any
        /// exception from either step returns false.
        /// </summary>
        public bool copyFile(string targetPath, string sourFile, string targetFile)
        {
            try
            {
                if (targetPath != string.Empty)
                {
                    if (!Directory.Exists(targetPath))
                    {
                        Directory.CreateDirectory(targetPath);
                    }
                }
                File.Copy(sourFile, targetFile, true);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Deletes the direct subfolders of dir whose creation time is more than ten days before
        /// now. Files inside them lose the ReadOnly attribute and are deleted, and nested folders
        /// go through this method again. The first exception ends the whole pass silently,
        /// including when dir does not exist.
        /// </summary>
        public void DeleteFolder(string dir)
        {
            int backUpDates = -10;
            DateTime dt1 = DateTime.Now.AddDays(backUpDates);
            try
            {
                string[] dirs = Directory.GetDirectories(dir);
                for (int i = 0; i < dirs.Length; i++)
                {
                    DirectoryInfo info = new DirectoryInfo(dirs[i]);
                    DateTime dt2 = info.CreationTime;
                    if (dt2 < dt1)
                    {
                        string[] entries = Directory.GetFileSystemEntries(dirs[i]);
                        for (int f = 0; f < entries.Length; f++)
                        {
                            string str = entries[f];
                            if (File.Exists(str))
                            {
                                FileInfo info2 = new FileInfo(str);
                                // Tests the attribute flags through their text form and clears
                                // them to Normal so File.Delete can remove the file.
                                if (info2.Attributes.ToString().IndexOf("ReadOnly") != -1)
                                    info2.Attributes = FileAttributes.Normal;
                                File.Delete(str);
                            }
                            else
                                DeleteFolder(str);
                        }
                        Directory.Delete(dirs[i]);
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// ExitThread ends the message loop on the calling thread. The new thread then launches the
        /// same executable with the argument "1".
        /// </summary>
        private void Restart()
        {
            Application.ExitThread();
            Thread t = new Thread(new ParameterizedThreadStart(run));
            object obj = Application.ExecutablePath;
            t.Start(obj);
        }

        private void run(object obj)
        {
            Process p = new Process();
            p.StartInfo.Arguments = "1";
            p.StartInfo.FileName = obj.ToString();
            p.Start();
        }



        /// <summary>
        /// Manager logins are refused here before FrmGroup opens.
        /// </summary>
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            if (GlobalControl.getInstance().isManagerLog())
            {
                ClsMsg.msgBox("警告", "经理登录不能操作营业数据", this);
                return;
            }

            FrmGroup.getInstane().ShowDialog();

        }

        /// <summary>
        /// Forwards the double-click to buttonX19_Click with null sender and args, so that handler
        /// must not rely on either.
        /// </summary>
        private void dgCombine_DoubleClick(object sender, EventArgs e)
        {
            this.buttonX19_Click(null, null);
        }

        private void buttonX3_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restores both captions on every resize.
        /// </summary>
        private void bar1_Resize(object sender, EventArgs e)
        {
            bar1.Text = "高级功能";
            dockContainerItem1.Text = "高级功能";
        }

        /// <summary>
        /// Replaces each typed character with the result of ClsRegular.SBCToDBC before the text box
        /// receives it.
        /// </summary>
        private void txtSearchByDeskNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        private void txtSearchByCardNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        /// <summary>
        /// On a failed check, this timer stops itself and sets randomTime from Random.Next(5, 15),
        /// which yields 5 through 14 because the upper bound is exclusive. It then resets checkTime
        /// and starts timerRandomQuit with t_Tick attached.
        /// </summary>
        private void timerCheckKey_Tick(object sender, EventArgs e)
        {
            if (!ClsSoftKey.CheckKey())
            {
                timerCheckKey.Stop();
                ClsMsg.msgBox("警告", "未检测到加密锁，将会在15分钟内退出系统");
                randomTime = r.Next(5, 15);
                checkTime = 0;
                timerRandomQuit.Tick += new EventHandler(t_Tick);
                timerRandomQuit.Start();
            }
        }


        /// <summary>
        /// Counts ticks of timerRandomQuit. When the count equals randomTime, it checks the key
        /// again: a pass swaps back to timerCheckKey, and a failure ends the process with exit code
        /// 0.
        /// </summary>
        void t_Tick(object sender, EventArgs e)
        {
            checkTime++;
            if (checkTime == randomTime)
            {
                if (ClsSoftKey.CheckKey())
                {
                    timerRandomQuit.Stop();
                    timerCheckKey.Start();
                }
                else
                {
                    Environment.Exit(0);
                }
            }
        }

        private void toolStripButton11_Click_1(object sender, EventArgs e)
        {
            FrmSendCard.getInstance().ShowDialog();
        }

        private void btnShowColumnSetting_Click(object sender, EventArgs e)
        {
            new FrmColumnSetting().ShowDialog();
        }

        private void btnFunctionTapSetting_Click(object sender, EventArgs e)
        {
            FrmFunction.getInstance().ShowDialog();
        }

        /// <summary>
        /// After FrmCheckoutAllInOnce returns OK, opens a modal FrmBalance with checkout enabled
        /// for each desk whose play_type is "0", "1" or "3". Other play types are skipped, and so
        /// is any ticket that already has an open form.
        /// </summary>
        private void buttonX3_Click(object sender, EventArgs e)
        {
            DialogResult res = FrmCheckoutAllInOnce.getInstance().ShowDialog();
            if (res != DialogResult.OK)
                return;
            // Iterates a copy of the items, so balance forms that change listView1 do not break
            // the enumeration.
            foreach (ListViewItem item in new ArrayList(listView1.Items))
            {
                itemData data= (itemData)item.Tag;
                string play_type = data.Play_type;
                string small_ticket_no = data.small_ticket_no;
                if (play_type == "0")
                {
                    if (!frmExist(small_ticket_no))
                    {
                        FrmBalance balanceFrm = new FrmBalance(small_ticket_no, "0");
                        balanceFrm.bCanCheckout = true;
                        if (balanceFrm.ShowDialog() == DialogResult.OK)
                            continue;
                    }
                }
                else if (play_type == "1")
                {
                    if (!frmExist(small_ticket_no))
                    {
                        FrmBalance balanceFrm = new FrmBalance(small_ticket_no, "1");
                        balanceFrm.bCanCheckout = true;
                        if (balanceFrm.ShowDialog() == DialogResult.OK)
                            continue;
                    }
                }
                else if (play_type == "3")
                {
                    if (!frmExist(small_ticket_no))
                    {
                        FrmBalance balanceFrm = new FrmBalance(small_ticket_no, "3");
                        balanceFrm.bCanCheckout = true;
                        if (balanceFrm.ShowDialog() == DialogResult.OK)
                            continue;
                    }
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
