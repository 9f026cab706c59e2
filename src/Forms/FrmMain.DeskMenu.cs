/*
 * Part of the main form that drives the desk list, its hot keys and a goods sales assistant.
 * Global hot keys are read from an INI file and registered with Windows, and WndProc turns their
 * messages into calls on the form's own click handlers. The desk context menu and its handlers all
 * work on the itemData stored in the Tag of the first selected listView1 item. Open checkout
 * windows are tracked in GlobalControl.frmArr and temporarily lit desks in
 * GlobalControl.ArrLightUp. The goods assistant fills its grids from GlobalControl and sells an
 * item when a typed number matches exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelbeTix.Controls;
using DevComponents.DotNetBar;
using Excel = Microsoft.Office.Interop.Excel;//必须引入才能打印EXCEL
using log4net;
using System.Management;
using HotkeyControl;
using System.Resources;

namespace BelbeTix.Forms
{
    public partial class FrmMain : FrmBase
    {

        /// <summary>
        /// Registers one global hot key for each id from 101 to 123. Each id names a section of
        /// hotkey.ini, and the section's "keys" value gives the combination. An id is always
        /// unregistered before the file is read, so calling this again after editing the file
        /// replaces old bindings. It also clears ids whose value is now "None".
        /// </summary>
        public void registHotKey()
        {
            string configPath;
            configPath = Application.StartupPath + "\\hotkey.ini";
            // The range must stay in step with unRegistHotKey and with the case labels in WndProc,
            // because the id is what WM_HOTKEY sends back.
            for (int i = 101; i < 124; i++ )
            {
                HotKey.UnregisterHotKey(this.Handle, i);
                string idStr = i.ToString();
                string kehy = i.ToString();
                // Values look like "Control+F5", "Control,Alt+F5" or a bare key name such as "F2".
                // Key names must match the Keys enum exactly, or Enum.Parse throws and the
                // remaining ids are left unregistered.
                string msgow =  ClsOperateIni.IniReadValue(idStr,"keys",configPath);
                // "None" skips registration, so that id stays free after the unregister call
                // above.
                if(msgow != "None")
                {
                    // Text before the first '+' is the modifier part and text after it is the key.
                    // For "Control+F5", modi is "Control" and key is "F5".
                    if (msgow.IndexOf('+') > 0)
                    {
                        string key = msgow.Substring(msgow.IndexOf('+')+1);
                        string modi = msgow.Substring(0,msgow.IndexOf('+'));
                        Keys _key = (Keys)Enum.Parse(typeof(Keys), key);
                        // The modifiers are split only at the first comma, so this handles two of
                        // them. For "Control,Alt+F5", modi1 is "Control" (2) and modi2 is "Alt"
                        // (1), and the two are OR-ed to 3.
                        if(modi.IndexOf(',') > 0)
                        {

                            string modi1 = modi.Substring(0, modi.IndexOf(','));
                            string modi2 = modi.Substring(modi.IndexOf(',')+1);
                            uint _modi1 = getUint(modi1);
                            uint _modi2 = getUint(modi2);
                            uint _mo = _modi1 | _modi2;
                            HotKey.RegisterHotKey(this.Handle, i, _mo, _key);
                        }
                        else
                        {
                            uint _modi = getUint(modi);
                            HotKey.RegisterHotKey(this.Handle, i, _modi, _key);
                        }
                    }
                    else
                    {
                        // With no '+' the whole value is taken as the key and registered with no
                        // modifier flags.
                        Keys _key = (Keys)Enum.Parse(typeof(Keys), msgow);
                        HotKey.RegisterHotKey(this.Handle, i, 0, _key);
                    }
                }
            }
        }

        /// <summary>
        /// Frees the same ids that registHotKey claims, so Windows stops sending WM_HOTKEY for them
        /// to this window handle.
        /// </summary>
        private void unRegistHotKey()
        {
            for (int i = 101; i < 124; i++)
            {
                HotKey.UnregisterHotKey(this.Handle, i);
            }
        }

        /// <summary>
        /// Turns a modifier name into the Win32 RegisterHotKey flag: Alt 1, Control 2, Shift 4,
        /// Windows key 8, None 0.
        /// </summary>
        private uint getUint(string modifiers)
        {
            switch (modifiers)
            {
                case "None":
                    return 0;
                case "Alt":
                    return 1;
                case "Control":
                    return 2;
                case "Shift":
                    return 4;
                case "WindowsKey":
                    return 8;
            }
            // Any name not listed above, including a misspelt one, falls back to 2, the Control
            // flag.
            return 2;
        }

        /// <summary>
        /// Handles two Windows messages before normal processing. WM_HOTKEY runs the action bound
        /// to an id, and WM_TIMECHANGE reacts to a change of the system clock.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // WM_HOTKEY: WParam carries the id given to RegisterHotKey in registHotKey.
                case 0x0312:
                    // Handlers are called with null sender and args, so a handler reached this way
                    // must not read its parameters.
                    switch (m.WParam.ToInt32())
                    {
                        
                        case 101://锁定程序
                            btnLockApp_Click(null, null);
                            break;
                        case 102://开台
                            toolStripButton9_Click(null, null);
                            break;
                        case 103://营业
                            toolStripButton10_Click(null, null);
                            break;
                        case 104://暂停
                            toolStripButton11_Click_1(null, null);
                            break;
                        // Close raises FormClosing, so this hot key leads to the quit notice
                        // rather than closing the form directly.
                        case 105:
                            this.Close();
                            break;
                        case 106:
                            toolStripButton14_Click(null, null);
                            break;
                        case 107:
                            toolStripButton16_Click(null, null);
                            break;
                        case 108:
                            toolStripButton17_Click(null, null);
                            break;
                        case 109:
                            toolStripButton18_Click(null, null);
                            break;
                        case 110:
                            toolStripButton20_Click(null, null);
                            break;
                        case 111:
                            toolStripButton21_Click(null, null);
                            break;
                        case 112:
                            toolStripButton22_Click(null, null);
                            break;
                        case 113:
                            toolStripButton15_Click(null, null);
                            break;
                        case 114:
                            toolStripButton13_Click(null, null);
                            break;
                        case 115:
                            buttonX23_Click(null, null);
                            break;
                        case 116:
                            buttonX22_Click(null, null);
                            break;
                        case 117:
                            buttonX21_Click(null, null);
                            break;
                        case 118:
                            buttonX1_Click(null, null);
                            break;
                        case 119:
                            btnChangeShowSytle_Click(null, null);//换行切换
                            break;
                        case 120:
                            btnModifyAlertSet_Click(null, null);//更改提醒设置
                            break;
                        case 121:
                            btnPrintSetting_Click(null, null);//更改打印机
                            break;
                        case 122:
                            btnShowColumnSetting_Click(null, null);//显示列设置
                            break;
                        case 123:
                            toolStripButton11_Click_1(null, null);
                            break;
                    }
                    break;
                // WM_TIMECHANGE. The counter makes only every other message do work: counts 0, 2,
                // 4 act and counts 1, 3 are skipped.
                case 0x001E:
                    // When sCanWriteSystime is "1", the stored m_DateTime is passed to
                    // ClsTimeMonitor.SysTimeMonitor. Any other value records the change instead.
                    if (intTimeChangeCount % 2 == 0)
                    {
                        if (sCanWriteSystime == "1")
                        {
                            ClsTimeMonitor.SysTimeMonitor(m_DateTime);
                        }
                        else
                        {
                            this.Record_Systime_Change();
                        }
                    } 
                    intTimeChangeCount++;
                    break;
            }
            // Runs for every message, hot keys included, so default window handling is never
            // skipped.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Closing is always cancelled here, so the form never closes through this event. The quit
        /// notice dialog decides what happens next, after GlobalControl.EndTransion has run.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalControl.EndTransion();
            e.Cancel = true;
            FrmQuitNotice.getInstance().ShowDialog();
        }

        /// <summary>
        /// Hides the main form, closes every open checkout window and then shows the lock dialog
        /// modally, so nothing else can be used until it returns.
        /// </summary>
        private void btnLockApp_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            // The forms are gathered into a separate list first and closed in a second loop. This
            // keeps GlobalControl.frmArr from being enumerated while forms close, in case closing
            // one changes that list.
            ArrayList arr = new ArrayList();
            foreach (Object o in GlobalControl.frmArr)
            {
                ClsCheckoutItem cci = (ClsCheckoutItem)o;
                arr.Add(cci.frmBalance);
            }
            foreach (Object o in arr)
            {
                FrmBalance fb = (FrmBalance)o;
                fb.Close();
            }
            FrmLock.getInstance().ShowDialog();
        }

        /// <summary>
        /// Reloads fares and alerts before redrawing the desks, so ShowAllDesk works from refreshed
        /// data.
        /// </summary>
        public void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshFare();
            refreshAlert();
            ShowAllDesk();
        }

        /// <summary>
        /// Builds the context menu state from the selected desk's play type and pause flag.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Setting Cancel keeps the menu from opening, but the item states below are still
            // reset.
            if (GlobalControl.getInstance().isManagerLog())
            {
                e.Cancel = true;
            }
            // Every item starts disabled, so with no selection only the refresh item stays usable.
            unenableAllItemButRefresh();
            if (listView1.SelectedItems.Count > 0)
            {
                // For play type "0" that is not paused, this enables Begin, Alert, ChangeDesk,
                // ShowCard, Pause and LightUp.
                itemData id = (itemData)(listView1.SelectedItems[0].Tag);
                string desk_no = id.desk_no;
                string play_type = id.Play_type;
                string ticketNo = id.small_ticket_no;
                string isPause = id.isPalse;

                tsmiBegin.Enabled = true;
                // Alert needs a desk in use that is not the AA type "2".
                if (play_type != "" && play_type != "2")
                {
                    tsmiAlert.Enabled = true;
                }
                if (play_type == "0" || play_type == "1")
                {
                    tsmiChangeDesk.Enabled = true;
                }
                if (play_type == "0" || play_type == "1" || play_type == "3")
                {
                    tsmiShowCard.Enabled = true;
                }
                if (play_type == "0" && isPause == "0")
                {
                    tsmiPause.Enabled = true;
                }
                if (play_type == "0" && isPause == "1")
                {
                    tsmiRestore.Enabled = true;
                }
                // An empty play type means a free desk. It gets Begin, ShutDown and LightAgain (a
                // timed light). A busy desk gets ShutDown when paused and LightUp otherwise.
                if (play_type != "")
                {
                    if (isPause == "1")
                    {
                        tsmiShutDown.Enabled = true;
                    }
                    else
                    {
                        tsmiLightUp.Enabled = true;
                    }
                }
                else
                {
                    tsmiShutDown.Enabled = true;
                    tsmiLightAgain.Enabled = true;
                }
                if (play_type == "1" || play_type == "3")
                {
                    tsmiAddPlayCount.Enabled = true;
                }
                // For type "3" this runs last and turns the three light items off again, whatever
                // the lines above chose.
                if (play_type == "3")
                {
                    tsmiLightAgain.Enabled = false;
                    tsmiShutDown.Enabled = false;
                    tsmiLightUp.Enabled = false;
                }
                
            }
        }

        /// <summary>
        /// Resets all desk items. The refresh item is never touched, so it stays enabled.
        /// </summary>
        private void unenableAllItemButRefresh()
        {
            tsmiAlert.Enabled = false;
            tsmiBegin.Enabled = false;
            tsmiChangeDesk.Enabled = false;
            tsmiLightUp.Enabled = false;
            tsmiPause.Enabled = false;
            tsmiRestore.Enabled = false;
            tsmiShowCard.Enabled = false;
            tsmiShutDown.Enabled = false;
            tsmiAddPlayCount.Enabled = false;
            tsmiLightAgain.Enabled = false;
        }

        /// <summary>
        /// Sets nine of the menu items enabled in one step; contextMenuStrip_Opening does not use
        /// it.
        /// </summary>
        private void enableAllItemButRefresh()
        {
            tsmiAlert.Enabled = true;
            tsmiBegin.Enabled = true;
            tsmiChangeDesk.Enabled = true;
            tsmiLightAgain.Enabled = true;
            tsmiLightUp.Enabled = true;
            tsmiPause.Enabled = true;
            tsmiRestore.Enabled = true;
            tsmiShowCard.Enabled = true;
            tsmiShutDown.Enabled = true;
        }

        /// <summary>
        /// Opens the screen that matches the selected desk's play type. Each type value selects at
        /// most one branch because the values differ.
        /// </summary>
        private void tsmiBegin_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                itemData id = (itemData)(listView1.SelectedItems[0].Tag);
                string play_type = id.Play_type;
                string ticketNo = id.small_ticket_no;
                if (play_type == "")//空桌子
                {  
                    #region 空桌子的时候，表示需要进行初始化开台
                    //初始化
                    String deskNo = listView1.SelectedItems[0].SubItems[0].Text;
                    String deskName = listView1.SelectedItems[0].SubItems[1].Text;
                    int imageIndex = listView1.SelectedItems[0].ImageIndex;

                    // The start dialog is a shared instance, so initData must run before
                    // ShowDialog to load this desk's number, name and image.
                    FrmStartDesk.getInstance().initData(deskNo, deskName, imageIndex);
                    FrmStartDesk.getInstance().ShowDialog();
                    #endregion
                }
                // For types "0", "1" and "3" a checkout window opens with the type passed as its
                // mode. frmExist stops a second window for the same ticket.
                if (play_type == "0")
                {
                    //桌台狂欢
                    if (!frmExist(ticketNo))
                    {
                        FrmBalance fb;
                        fb = new FrmBalance(ticketNo, "0");
                        fb.Show(this);
                    }
                }
                if (play_type == "1")
                {
                    //套餐
                    if (!frmExist(ticketNo))
                    {
                        FrmBalance fb;
                        fb = new FrmBalance(ticketNo, "1");
                        fb.Show(this);
                        fb.Visible = true;
                    } 
                } 
                if (play_type == "2")
                {
                    //AA桌台
                    String aa_code = listView1.SelectedItems[0].SubItems[0].Text;
                    FrmAAPlay.getInstance().initData(aa_code);
                    FrmAAPlay.getInstance().Show(this);
                }
                
                if (play_type == "3")
                {
                    //教练
                    if (!frmExist(ticketNo))
                    { 
                        FrmBalance fb; 
                        fb = new FrmBalance(ticketNo, "3");
                        fb.Show(this);
                    }
                }
            }
        }

        /// <summary>
        /// Linear search of GlobalControl.frmArr by ticket number. Each entry is cast to
        /// ClsCheckoutItem, so the list must hold only that type. An empty list returns false.
        /// </summary>
        private bool frmExist(String ticketNo)
        {
            foreach (Object o in GlobalControl.frmArr)
            {
                ClsCheckoutItem cci = (ClsCheckoutItem)o;
                if (cci.ticketNo == ticketNo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the deposit dialog for the selected desk's ticket.
        /// </summary>
        private void tsmiAlert_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1)
            {
                return;
            } 
            itemData itemdata = (itemData)(listView1.SelectedItems[0].Tag);
            string ticketNo = itemdata.small_ticket_no;
            FrmDeposit.getInstance().initData(ticketNo);
            FrmDeposit.getInstance().ShowDialog();
        }

        /// <summary>
        /// Moves a ticket to another desk. The move is refused while a checkout window for the
        /// ticket is open.
        /// </summary>
        private void tsmiChangeDesk_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1)
            {
                return;
            }
            itemData id = (listView1.SelectedItems[0].Tag as itemData);
            string ticketNo = id.small_ticket_no;
            // An open FrmBalance counts as checkout in progress, so the desk change is blocked and
            // a message is shown.
            if (frmExist(ticketNo))
            {
                ClsMsg.msgBox("提示", "该桌台正在进行结账，不能转换桌台", this);
                return;
            }
            FrmChangeDesk.getIstance().initData(listView1.SelectedItems[0]);
            FrmChangeDesk.getIstance().ShowDialog();
        }

        private void tsmiShowCard_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1)
            {
                return;
            } 
            itemData itemdata = (itemData)(listView1.SelectedItems[0].Tag);
            string ticketNo = itemdata.small_ticket_no;
            FrmShowCard.getInstance().initData(ticketNo);
            FrmShowCard.getInstance().ShowDialog();
        }

        /// <summary>
        /// Pause can require up to two passwords. The "pause" and "sub_pause" flags in the
        /// Permissions section each add a dialog when set to "1". Cancelling either dialog stops
        /// the pause.
        /// </summary>
        public void tsmiPause_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1)
            {
                return;
            }
            string pause = ClsOperateIni.IniReadValue("Permissions", "pause", mainIniPath);
            string sub_pause = ClsOperateIni.IniReadValue("Permissions", "sub_pause", mainIniPath);
            if (pause == "1")
            {
                if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                {
                    return;
                } 
            }
            if (sub_pause == "1")
            {
                if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                {
                    return;
                } 
            }
            pauseFunc();
        }

        /// <summary>
        /// The caller must have checked that a desk is selected, because this reads
        /// SelectedItems[0] with no check of its own.
        /// </summary>
        private void pauseFunc()
        {
            String ticketNo = (listView1.SelectedItems[0].Tag as itemData).small_ticket_no;
            String deskNo = (listView1.SelectedItems[0].Tag as itemData).desk_no;
            String image_index = (listView1.SelectedItems[0].Tag as itemData).image_index;
            // The paused image index is the current one plus 12: index 3 becomes 15. restoreFunc
            // subtracts the same 12, so the two offsets must stay equal.
            int i = int.Parse(image_index) + 12;
            GlobalControl.getInstance().deskPause(deskNo, i.ToString());

            // Only the first checkout window with a matching ticket is reloaded. Then the desk
            // list is redrawn to show the new image.
            foreach (Object o in GlobalControl.frmArr)
            {
                ClsCheckoutItem cci = (ClsCheckoutItem)o;
                if (cci.ticketNo == ticketNo)
                {
                    FrmBalance fb = cci.frmBalance;
                    fb.initData();
                    break;
                }
            }
            ShowAllDesk();
        }

        /// <summary>
        /// Restore asks for the same passwords as pause, read from the same two Permissions flags.
        /// </summary>
        private void tsmiRestore_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1)
            {
                return;
            }
            string pause = ClsOperateIni.IniReadValue("Permissions", "pause", mainIniPath);
            string sub_pause = ClsOperateIni.IniReadValue("Permissions", "sub_pause", mainIniPath);
            if (pause == "1")
            {
                if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            if (sub_pause == "1")
            {
                if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            restoreFunc();
        }

        /// <summary>
        /// Same steps as pauseFunc, in reverse: the desk goes back from image 15 to 3 and any open
        /// checkout window for the ticket reloads.
        /// </summary>
        private void restoreFunc()
        {
            String ticketNo = (listView1.SelectedItems[0].Tag as itemData).small_ticket_no;
            String deskNo = (listView1.SelectedItems[0].Tag as itemData).desk_no;
            String image_index = (listView1.SelectedItems[0].Tag as itemData).image_index;
            int i = int.Parse(image_index) - 12;
            GlobalControl.getInstance().deskRestore(deskNo, i.ToString());
            foreach (Object o in GlobalControl.frmArr)
            {
                ClsCheckoutItem cci = (ClsCheckoutItem)o;
                if (cci.ticketNo == ticketNo)
                {
                    FrmBalance fb = cci.frmBalance;
                    fb.initData();
                    break;
                }
            }
            ShowAllDesk();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: it's becomes
        /// it''s. Null is returned as null.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Looks up the light controller number for a desk within the current symbol.
        /// </summary>
        private int getLightNo(String desk_no)
        {
            string sql, result;
            sql = "select light_no from t_room where desk_no='" + escapeSql(desk_no) + "' and symbol='" + escapeSql(GlobalControl.symbol) + "'";
            // The scalar must be a string holding an integer. A missing row or another type makes
            // the cast or int.Parse throw.
            result = (string)(DBO.getInstance().GetExcuteScalar(sql));
            return int.Parse(result);
        }

        /// <summary>
        /// Turns the selected desk's light on through comm, using the desk's light number converted
        /// to a byte.
        /// </summary>
        private void tsmiLightUp_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1)
            {
                return;
            }
            String deskNo = (listView1.SelectedItems[0].Tag as itemData).desk_no;
            int light_no = getLightNo(deskNo);
            comm.lightUp(comm.getByteFromInt(light_no));
        }

        /// <summary>
        /// Turns the selected desk's light off, looking up its number the same way as
        /// tsmiLightUp_Click.
        /// </summary>
        private void tsmiShutDown_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1)
            {
                return;
            }
            String deskNo = (listView1.SelectedItems[0].Tag as itemData).desk_no;
            int light_no = getLightNo(deskNo);
            comm.lightOff(comm.getByteFromInt(light_no));
        }

        /// <summary>
        /// Turns on the light of a desk for a limited time. The permission checks for the
        /// "tempLight" and "sub_tempLight" flags come before the selection check, so the password
        /// dialogs can appear even with nothing selected.
        /// </summary>
        private void tsmiLightAgain_Click(object sender, EventArgs e)
        {
            string tempLight = ClsOperateIni.IniReadValue("Permissions", "tempLight", mainIniPath);
            string sub_tempLight = ClsOperateIni.IniReadValue("Permissions", "sub_tempLight", mainIniPath);
            if (tempLight == "1")
            {
                if (FrmShowPwd.getInstance().ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            if (sub_tempLight == "1")
            {
                if (FrmShowDianzhangPwd.getInstance().ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            // The light switches on at once. The timed switch-off depends on the entry added to
            // GlobalControl.ArrLightUp below.
            if (listView1.SelectedItems.Count < 1)
            {
                return;
            } 
            String deskNo = (listView1.SelectedItems[0].Tag as itemData).desk_no;
            int light_no = getLightNo(deskNo);
            comm.lightUp(comm.getByteFromInt(light_no));
            //加入到亮灯数组中，3分钟后关闭
            AddToLightUpArray(deskNo);
        }

        /// <summary>
        /// Adds a switch-off time three minutes from now, unless the desk is already listed.
        /// </summary>
        private void AddToLightUpArray(String deskNo)
        {
            ClsLightUpItem clui = new ClsLightUpItem();
            clui.deskNo = deskNo;
            clui.endtime = DateTime.Now.AddMinutes(3);
            // When a desk is already listed, the new entry is dropped and the old end time stays.
            // A desk lit again after two minutes still goes off one minute later.
            foreach (Object o in GlobalControl.ArrLightUp)
            {
                ClsLightUpItem lightup = (ClsLightUpItem)o;
                if (lightup.deskNo == deskNo)
                {
                    return;
                }
            }
            GlobalControl.ArrLightUp.Add(clui);
        }

        /// <summary>
        /// Turns off each temporary light whose end time has passed and removes its entry. Entries
        /// that have not expired stay for a later call.
        /// </summary>
        private void ShutDownTempLightUpDesk()
        {
            //检查是否有临时亮灯的桌子
            ArrayList removeArr = new ArrayList();
            // Entries are collected here and removed in a second loop, because removing from an
            // ArrayList during foreach throws InvalidOperationException.
            foreach (Object o in GlobalControl.ArrLightUp)
            {
                ClsLightUpItem lightup = (ClsLightUpItem)o;
                DateTime endtime = lightup.endtime;
                if (endtime <= DateTime.Now)
                {
                    String deskNo = lightup.deskNo;
                    int light_no = getLightNo(deskNo);
                    comm.lightOff(comm.getByteFromInt(light_no));
                    removeArr.Add(o);
                }
            }
            foreach (Object psObj in removeArr)
            {
                GlobalControl.ArrLightUp.Remove(psObj);
            }
        }

        /// <summary>
        /// Adds one game to the selected ticket through GlobalControl.addGameCount. It then reloads
        /// any open checkout window for that ticket and redraws all desks.
        /// </summary>
        private void tsmiAddPlayCount_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count < 1)
            {
                return;
            }
            string ticketNo = (listView1.SelectedItems[0].Tag as itemData).small_ticket_no;
            string desk_no = (listView1.SelectedItems[0].Tag as itemData).desk_no;
            string aa_no = (listView1.SelectedItems[0].Tag as itemData).aa_no;
            GlobalControl.getInstance().addGameCount(ticketNo, desk_no);
            foreach (Object o in GlobalControl.frmArr)
            {
                ClsCheckoutItem cci = (ClsCheckoutItem)o;
                if (cci.ticketNo == ticketNo)
                {
                    FrmBalance fb = cci.frmBalance;
                    fb.initData();
                    break;
                }
            } 
            FrmMain.getInstance().ShowAllDesk();
        }

        private void tsmiRefresh_Click(object sender, EventArgs e)
        {
            btnRefresh_Click(null, null);
        }

        #region 货品助手
        /// <summary>
        /// Fills the goods, equipment and waiter grids, then builds the two category toolbars.
        /// </summary>
        public void initAssistantData()
        {
            fillGoodsData();
            fillEquipData();
            fillWaiterData();
            initGoodSelectType();
        }
        /// <summary>
        /// 载入商品内单
        /// </summary> 
        public void fillGoodsData()
        {
            // The same DataTable object backs both the inner and the outer goods grid.
            DataTable myTable = GlobalControl.getInstance().getGoodsList("").Tables["myTable"];
            // With auto columns off, only the designer columns show, each bound to a data column
            // by name.
            dgInnerGoods.AutoGenerateColumns = false;
            dgOuterGoods.AutoGenerateColumns = false;
            dgInnerGoods.DataSource = myTable;
            dgOuterGoods.DataSource = myTable;
        }
        /// <summary>
        /// 载入器材单
        /// </summary>
        public void fillEquipData()
        {
            // Binds the equipment list to its grid, showing only the designer columns.
            DataTable myTable = GlobalControl.getInstance().getEquipment().Tables["myTable"];
            dgEquipment.AutoGenerateColumns = false;
            dgEquipment.DataSource = myTable;
        }
        /// <summary>
        /// 载入服务员
        /// </summary>
        public void fillWaiterData()
        {
            // Binds the waiter list to its grid, showing only the designer columns.
            DataTable myTable = GlobalControl.getInstance().getWaiters().Tables["myTable"];
            dgWaiter.AutoGenerateColumns = false;
            dgWaiter.DataSource = myTable;
        }

        /// <summary>
        /// 商品查询类别
        /// </summary>
        public void initGoodSelectType()
        {
            // Rebuilds both toolbars from the goods type table. Each bar gets a label, the search
            // box, an Enter button and a category button for every row.
            DataTable myTable = GlobalControl.getInstance().getGoodTypeList().Tables["myTable"];

            // Laid out while Clear removes them, Mono's bars lose the text boxes' controls.
            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();
            toolStrip1.Items.Clear();
            toolStrip2.Items.Clear();
            // (char)10 is a line feed, which puts the label on two lines.
            ToolStripLabel tl = new ToolStripLabel("快捷销售/搜索" + (char)10 + "(编码/助记码)");
            tstxt1.KeyDown += new KeyEventHandler(tstxt1_KeyDown);
            ToolStripButton tb = new ToolStripButton("Enter");
            tb.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tb.Click += new EventHandler(tsb1_Click);
            toolStrip1.Items.Add(tl);
            toolStrip1.Items.Add(tstxt1);
            toolStrip1.Items.Add(tb);
            // Starting at -1 adds an extra "all" button with an empty Tag first. A table with 4
            // rows gives 5 category buttons, each carrying its Type in Tag.
            for (int i = -1; i < myTable.Rows.Count; i++)
            {
                ToolStripButton toolstrip = new ToolStripButton();
                if (i == -1)
                {
                    toolstrip.Text = "全部";
                    toolstrip.Tag = "";
                }
                else
                {
                    toolstrip.Text = myTable.Rows[i]["Descripte"].ToString();
                    toolstrip.Tag = myTable.Rows[i]["Type"].ToString();
                }
                toolstrip.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                toolstrip.TextImageRelation = TextImageRelation.ImageAboveText;
                // The icon is loaded from disk for every button. If the file is missing, FromFile
                // throws and the toolbar is left half built.
                toolstrip.Image = Image.FromFile(Application.StartupPath + "/icon/商品信息.png");

                toolstrip.Click += new EventHandler(tsb_1_Click);
                toolStrip1.Items.Add(toolstrip);
            }


            ToolStripLabel tlout = new ToolStripLabel("快捷销售/搜索" + (char)10 + "(编码/助记码)");
            tstxt2.KeyDown += new KeyEventHandler(tstxt2_KeyDown);
            ToolStripButton tbout = new ToolStripButton("Enter");
            tbout.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tbout.Click += new EventHandler(tsb2_Click);
            toolStrip2.Items.Add(tlout);
            toolStrip2.Items.Add(tstxt2);
            toolStrip2.Items.Add(tbout);
            for (int i = -1; i < myTable.Rows.Count; i++)
            {
                ToolStripButton toolstrip = new ToolStripButton();
                if (i == -1)
                {
                    toolstrip.Text = "全部";
                    toolstrip.Tag = "";
                }
                else
                {
                    toolstrip.Text = myTable.Rows[i]["Descripte"].ToString();
                    toolstrip.Tag = myTable.Rows[i]["Type"].ToString();
                }
                toolstrip.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                toolstrip.TextImageRelation = TextImageRelation.ImageAboveText;
                toolstrip.Image = Image.FromFile(Application.StartupPath + "/icon/商品信息.png");
                toolstrip.Click += new EventHandler(tsb_2_Click);
                toolStrip2.Items.Add(toolstrip);
            }
            toolStrip1.ResumeLayout();
            toolStrip2.ResumeLayout();
        }

        /// <summary>
        /// Sells one unit of a walk-in good whose number matches the text box exactly. If nothing
        /// matches, the grid shows goods whose code or number equals the text instead.
        /// </summary>
        private void selectOuterGoods()
        {
            if (tstxt2.Text == "")
            {
                return;
            } 
            // The Access query wraps the price in CDbl so it comes back as a number. Other
            // databases get the column as stored.
            string sqlString = "SELECT tg.Good_name,tg.Good_code,tgu.Descripte AS Good_unit,CDbl(tg.Outer_price) AS Outer_price,tg.IncomeAcount,tg.SaleAcount,tg.StorageAcount";
            if(!GlobalControl.IsAccess)
                sqlString = "SELECT tg.Good_name,tg.Good_code,tgu.Descripte AS Good_unit,tg.Outer_price AS Outer_price,tg.IncomeAcount,tg.SaleAcount,tg.StorageAcount";

            // The first lookup matches only Good_no and is limited to the current symbol.
            sqlString +=" FROM t_Goods tg,t_Goods_Unit tgu WHERE tg.Good_no = '" + escapeSql(tstxt2.Text) + "'  and tg.Good_unit=tgu.Type and tg.symbol=tgu.symbol and tg.symbol='" + escapeSql(GlobalControl.symbol) + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(sqlString);
            dgOuterGoods.AutoGenerateColumns = false;
            dgOuterGoods.DataSource = dt;
            
            // A sale happens only if the grid has a selected row after binding, which depends on
            // the grid selecting a row when new data arrives.
            if (dgOuterGoods.SelectedRows.Count > 0)
            {
                string good_name = dgOuterGoods.SelectedRows[0].Cells["dataGridViewTextBoxColumn7"].Value.ToString();
                string saleprice = dgOuterGoods.SelectedRows[0].Cells["dataGridViewTextBoxColumn9"].Value.ToString();
                // Parameters: name, unit price, quantity "1", line total (equal to the price,
                // since the quantity is one) and the employee id.
                String[] param = { good_name, saleprice, "1", saleprice, GlobalControl.Emp_id };
                if (!GlobalControl.getInstance().goodOuterSale(param))
                {
                    ClsMsg.msgBox("警告", "商品库存不足", this);
                    return;
                }

                // After a sale the sales grid is rebuilt and the goods grid goes back to the full
                // list, dropping the one-row search result.
                bindToDgGoodOuterSale();

                DataTable myTable = GlobalControl.getInstance().getGoodsList("").Tables["myTable"];
                dgOuterGoods.AutoGenerateColumns = false;
                dgOuterGoods.DataSource = myTable; 
            }
            else
            {
                // The fallback query widens the match to Good_code or Good_no and only displays
                // the results; nothing is sold.
                sqlString = "SELECT tg.Good_name,tg.Good_code,tgu.Descripte AS Good_unit,CDbl(tg.Outer_price) AS Outer_price,tg.IncomeAcount,tg.SaleAcount,tg.StorageAcount";
                if (!GlobalControl.IsAccess)
                    sqlString = "SELECT tg.Good_name,tg.Good_code,tgu.Descripte AS Good_unit,tg.Outer_price AS Outer_price,tg.IncomeAcount,tg.SaleAcount,tg.StorageAcount";

                sqlString += " FROM t_Goods tg,t_Goods_Unit tgu WHERE (tg.Good_code = '" + escapeSql(tstxt2.Text) + "' or tg.Good_no = '" + escapeSql(tstxt2.Text) + "') and tg.Good_unit=tgu.Type and tg.symbol=tgu.symbol and tg.symbol='" + escapeSql(GlobalControl.symbol) + "'";
                DataTable dtt = DBO.getInstance().GetReturnDataTable(sqlString);
                dgOuterGoods.AutoGenerateColumns = false;
                dgOuterGoods.DataSource = dtt; 
            }
            tstxt2.Text = "";
        }

        /// <summary>
        /// Clears the box again here, because the early returns in selectOuterGoods skip its own
        /// clearing line.
        /// </summary>
        void tsb2_Click(object sender, EventArgs e)
        {
            selectOuterGoods();
            tstxt2.Text = string.Empty;
        }

        /// <summary>
        /// The Return key in the outer search box works like the Enter button.
        /// </summary>
        void tstxt2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tsb2_Click(null, null);
            }
        }

        /// <summary>
        /// Like selectOuterGoods, but it charges the good to the ticket of the selected desk.
        /// </summary>
        private void SelectInnerGoods()
        {
            if (tstxt1.Text == "")
            {
                return;
            }
            string sqlString = "SELECT tg.Good_name,tg.Good_code,tgu.Descripte AS Good_unit,CDbl(tg.Inner_price) AS Inner_price,tg.IncomeAcount,tg.SaleAcount,tg.StorageAcount";
            if(!GlobalControl.IsAccess)
                sqlString = "SELECT tg.Good_name,tg.Good_code,tgu.Descripte AS Good_unit,tg.Inner_price AS Inner_price,tg.IncomeAcount,tg.SaleAcount,tg.StorageAcount";

            sqlString += " FROM t_Goods tg,t_Goods_Unit tgu WHERE tg.Good_no = '" + escapeSql(tstxt1.Text) + "'  and tg.Good_unit=tgu.Type and tg.symbol=tgu.symbol and tg.symbol='" + escapeSql(GlobalControl.symbol) + "'";
            DataTable dt = DBO.getInstance().GetReturnDataTable(sqlString);
            dgInnerGoods.AutoGenerateColumns = false;
            dgInnerGoods.DataSource = dt;
            
            // This checks Rows.Count rather than the selection, so any exact Good_no match counts
            // as a hit.
            if (dgInnerGoods.Rows.Count > 0)
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    itemData id = (listView1.SelectedItems[0].Tag as itemData);
                    string play_type = id.Play_type;
                    string ticketNo = id.small_ticket_no;
                    string deskNo = id.desk_no;
                    // A free desk or an AA desk ("2") cannot take sales. The warning returns
                    // before the text box is cleared.
                    if (play_type == "2" || play_type == "")
                    {
                        ClsMsg.msgBox("警告", "请选择正在营业的桌台", this);
                        return;
                    }
                    string good_name = dgInnerGoods.Rows[0].Cells["Column1"].Value.ToString();
                    // The price is formatted to two decimals: 12.5 becomes "12.50". A price that
                    // is not numeric makes double.Parse throw.
                    string saleprice = double.Parse(dgInnerGoods.Rows[0].Cells["Column3"].Value.ToString()).ToString("#0.00");
                    string stroage = dgInnerGoods.Rows[0].Cells["Column6"].Value.ToString();

                    // Same layout as the walk-in sale, with the ticket number added at the front.
                    String[] param = { ticketNo,good_name, saleprice, "1" ,saleprice,GlobalControl.Emp_id};
                    if (!GlobalControl.getInstance().goodSale(param))
                    {
                        ClsMsg.msgBox("警告", "商品库存不足", this);
                        return;
                    }

                    // The full goods list is rebound before the ticket's sales grid is refreshed.
                    DataTable myTable = GlobalControl.getInstance().getGoodsList("").Tables["myTable"];
                    dgInnerGoods.AutoGenerateColumns = false;
                    dgInnerGoods.DataSource = myTable;

                    bindToDgGoodInnerSale(ticketNo);
                }
            }
            else
            {
                sqlString = "SELECT tg.Good_name,tg.Good_code,tgu.Descripte AS Good_unit,CDbl(tg.Inner_price) AS Inner_price,tg.IncomeAcount,tg.SaleAcount,tg.StorageAcount";
                if (!GlobalControl.IsAccess)
                    sqlString = "SELECT tg.Good_name,tg.Good_code,tgu.Descripte AS Good_unit,tg.Inner_price AS Inner_price,tg.IncomeAcount,tg.SaleAcount,tg.StorageAcount";

                sqlString += " FROM t_Goods tg,t_Goods_Unit tgu WHERE (tg.Good_code = '" + escapeSql(tstxt1.Text) + "' or tg.Good_no = '" + escapeSql(tstxt1.Text) + "') and tg.Good_unit=tgu.Type and tg.symbol=tgu.symbol and tg.symbol='" + escapeSql(GlobalControl.symbol) + "'";
                DataTable dtt = DBO.getInstance().GetReturnDataTable(sqlString);
                dgInnerGoods.AutoGenerateColumns = false;
                dgInnerGoods.DataSource = dtt; 
            }
            // Reached after a sale, after a fallback search, or when no desk is selected. In that
            // last case the exact match stays in the grid and nothing is sold.
            tstxt1.Text = "";
        }
        #endregion
    }
}
