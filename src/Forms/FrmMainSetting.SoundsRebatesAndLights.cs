/*
 * Handles the settings window's events for alert sounds, the light controller port, data backup,
 * tab switching, Enter-key focus moves and input normalisation. Selecting a tab calls that tab's
 * loader, which reads the INI file at iniFilePath or the XML file at xmlFilePath, then focuses a
 * control on that tab. The save buttons write values back to the same files. A chosen sound file
 * is written to the INI as soon as the dialog confirms it, but the thresholds and play flags are
 * written only by buttonX34. Several Validated handlers rewrite text boxes through ClsRegular, so
 * the saved text is the normalised text.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using BelbeTix.Controls;
using System.Xml.Serialization;
using BelbeTix.Controls.FileOperate;

namespace BelbeTix.Forms
{
    /// <summary>
    /// 程序总设置
    /// </summary>
    public partial class FrmMainSetting : FrmBase
    {

        private static FrmMainSetting _this = null;

        #region 语音提示参数设置
        /// <summary>
        ///  选择上机提示声音文件
        /// </summary>
        private void btnSelectAlertSound_Click(object sender, EventArgs e)
        {
            //选择声音文件
            OpenFileDialog ofd = new OpenFileDialog();
            // The dialog starts in the Alert folder under the application's startup directory,
            // joined with a backslash separator.
            ofd.InitialDirectory = Application.StartupPath + "\\Alert\\";
            ofd.Title = "选择提示音文件";
            // Saving happens in the FileOk handler, not after ShowDialog returns, so nothing is
            // written when the user cancels and the text box keeps its old path.
            ofd.FileOk += new System.ComponentModel.CancelEventHandler(ofdAlert_FileOk);
            ofd.ShowDialog();
        }
        //选择语音文件
        private void ofdAlert_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The sender is the dialog that raised FileOk, so this cast reads the chosen file; the
            // handler is attached only to OpenFileDialog instances.
            string fileDir = (sender as OpenFileDialog).FileName;
            // The path is written to the INI immediately after the text box is set, independently
            // of the confirm button buttonX34.
            this.txtAlertSoundPath.Text = fileDir;
            //保存
            ClsOperateIni.IniWriteValue("alert", "soundalert", fileDir, iniFilePath);
        }
        /// <summary>
        ///  选择生日提示声音文件
        /// </summary>
        private void btnSelectBirthSound_Click(object sender, EventArgs e)
        {
            //选择声音文件
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = Application.StartupPath + "\\Alert\\";
            ofd.Title = "选择会员生日提示音文件";
            ofd.FileOk += new System.ComponentModel.CancelEventHandler(ofdBirth_FileOk);
            ofd.ShowDialog();
        }
        //选择生日语音文件
        private void ofdBirth_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same flow as the alert sound, but the path goes to the birthday text box and the
            // soundbirth key.
            string fileDir = (sender as OpenFileDialog).FileName;
            this.txtBirthSoundPath.Text = fileDir;
            //保存
            ClsOperateIni.IniWriteValue("alert", "soundbirth", fileDir, iniFilePath);
        }
        /// <summary>
        ///  播放上机提示声音
        /// </summary>
        private void btnPlayAlertSound_Click(object sender, EventArgs e)
        {
            try
            {
                // The player takes whatever path is in the text box; any exception while loading
                // or playing is swallowed by the empty catch, so an empty or invalid path just
                // plays nothing.
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(txtAlertSoundPath.Text);
                player.Play();
            }
            catch { }
        }

        /// <summary>
        ///  播放生日提示声音
        /// </summary>
        private void btnPlayBirthSound_Click(object sender, EventArgs e)
        {
            try
            {
                // Same preview as the alert sound, using the birthday path box.
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(txtBirthSoundPath.Text);
                player.Play();
            }
            catch { }
        }
        
        /// <summary>
        /// 取消设置
        /// </summary>
        private void buttonX33_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 确定设置
        /// </summary>
        private void buttonX34_Click(object sender, EventArgs e)
        {
            // Empty combo text is stored as "0"; any other text is stored as shown, which the
            // Validated handlers have already normalised, e.g. a blank time box writes
            // timeAlert=0.
            string timeAlert = cboxTimeAlert.Text == "" ? "0" : cboxTimeAlert.Text;
            string moneyAlert = cboxMoneyAlert.Text == "" ? "0" : cboxMoneyAlert.Text;
            // Check boxes are stored as the strings "1" and "0".
            string isPlayAlert = cboxPlaySoundAlert.Checked == true ? "1" : "0";
            string isPlayBirth = cboxPlaySoundBirth.Checked == true ? "1" : "0";
            // Only these four alert keys are written here; the two sound paths were already
            // written when they were picked.
            ClsOperateIni.IniWriteValue("alert", "timeAlert", timeAlert, iniFilePath);
            ClsOperateIni.IniWriteValue("alert", "moneyAlert", moneyAlert, iniFilePath);
            ClsOperateIni.IniWriteValue("alert", "playsound", isPlayAlert, iniFilePath);
            ClsOperateIni.IniWriteValue("alert", "playsoundbirth", isPlayBirth, iniFilePath);
            // The success dialog appears after all four writes have run.
            new FrmDialog("提示", "设置成功", "1").ShowDialog();
        }
        private void cboxPlaySoundAlert_CheckedChanged(object sender, EventArgs e)
        {
            // The path box and both buttons are switched together, so a disabled sound can neither
            // be changed nor previewed.
            if (cboxPlaySoundAlert.Checked)
            {
                txtAlertSoundPath.Enabled = true;
                btnSelectAlertSound.Enabled = true;
                btnPlayAlertSound.Enabled = true;
            }
            else
            {
                txtAlertSoundPath.Enabled = false;
                btnSelectAlertSound.Enabled = false;
                btnPlayAlertSound.Enabled = false;
            }
        }
        private void cboxPlaySoundBirth_CheckedChanged(object sender, EventArgs e)
        {
            // Same switching as the alert sound, for the birthday controls.
            if (cboxPlaySoundBirth.Checked)
            {
                txtBirthSoundPath.Enabled = true;
                btnSelectBirthSound.Enabled = true;
                btnPlayBirthSound.Enabled = true;
            }
            else
            {
                txtBirthSoundPath.Enabled = false;
                btnSelectBirthSound.Enabled = false;
                btnPlayBirthSound.Enabled = false;
            }
        }
        #endregion
        #region 临时计费

        private void dgTempRebate_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the grid runs buttonX11's click handler with null sender and
            // arguments, so that handler must not rely on either.
            buttonX11_Click(null, null);
        }
        #endregion
        #region 其它结算
        private void dgOtherRebate_DoubleClick(object sender, EventArgs e)
        {
            // Double-click reuses buttonX19's click handler with null sender and arguments.
            buttonX19_Click(null, null);
        }
        #endregion
        #region 结账收费方式设置
        /// <summary>
        /// 取消设置
        /// </summary>
        private void buttonX2_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
       
        #endregion
        #region 灯光控制器
        private void buttonX12_Click(object sender, EventArgs e)
        {
            //保存端口设置
            ClsOperateIni.IniWriteValue("lightcontrol", "com", comboBoxEx5.Text, iniFilePath);
            new FrmDialog("提示", "设置成功", "1").ShowDialog();
        }


        private void initLightControlData()
        {
            // The list is cleared first because this runs every time the tab is selected; without
            // it the entries would pile up.
            comboBoxEx5.Items.Clear();
            ArrayList comList = comm.GetComList();
            //添加无
            comboBoxEx5.Items.Add("无");
            // When GetComList returns null, the method returns before reading the INI, so the
            // saved port is not restored and the combo text is left unchanged.
            if (comList == null)
            {
                return;
            }
            foreach (object com in comList)
            {
                comboBoxEx5.Items.Add(com.ToString());
            }
            // An empty saved value selects "无"; otherwise the saved text is assigned directly to
            // the combo.
            string com5 = ClsOperateIni.IniReadValue("lightcontrol", "com", iniFilePath);
            if (com5 != "")
            {
                comboBoxEx5.Text = com5;
            }
            else
            {
                comboBoxEx5.Text = "无";
            }



        }

        


        #endregion
        #region 积分设置

        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// 窗口显示
        /// </summary>
        private void FrmMainSetting_Shown(object sender, EventArgs e)
        {
            textBoxX5.Focus();
        }

        /// <summary>
        /// 选项卡改变
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            // A null NewTab returns early, before the caption is read.
            if (e.NewTab == null)
            {
                return;
            }
            // Dispatch is on the tab's caption text, so renaming a caption stops its loader from
            // running. Each case reloads data fresh on every selection and then focuses that tab's
            // first control. Captions not listed fall to default and load nothing.
            switch (e.NewTab.Text)
            {
                case ("操作权限"):
                    initPermissionsSet();
                    btnModifyManagerPwd.Focus();
                    break;

                
                case ("灯光控制器"):
                    initLightControlData();
                    comboBoxEx5.Focus();
                    break;
                case ("结账收费"):
                    //收费方式设置
                    getMinOddment();
                    comboBoxEx1.Focus();
                    break;

                case ("临时打折"):
                    //绑定临时打折信息
                    bindToTempRebateRecord();
                    dgTempRebate.Focus();
                    break;
                case ("其它结算"):
                    //绑定其它结算信息
                    bindToOtherSettlement();
                    dgOtherRebate.Focus();
                    break;

                case ("积分管理"):
                    getScoreSetting();
                    textBoxX1.Focus();
                    break;
                case ("包场结算"):
                    //绑定场次结算信息
                    bindToDgScene();
                    dgScene.Focus();
                    break;
                case ("打印参数"):
                    initPrintSetting();
                    txtReportPrinterSet.Focus();
                    break;
                case ("出示会员卡"):
                    initShowCardSet();
                    groupPanel5.Focus();
                    break;

                case ("提醒设置"):
                    initAlertDate();
                    cboxTimeAlert.Focus();
                    break;
                case ("常规设置"):
                    getNormalSetting();
                    break;
                case ("数据备份"):
                    //初始化设置
                    InitBackupSetting();
                    break;

                default:
                    break;
            }



        }

        //条码
        private void textBoxX5_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is passed through ClsRegular.SBCToDBC, and the result replaces
            // the key before the box receives it.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        private void txtStartNotice_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }
        //开包场提示
        private void txtEndNotice_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }

        private void cboxMoneyAlert_Validated(object sender, EventArgs e)
        {
            // On leaving the box, its text is replaced by getFormateDouble's result, so buttonX34
            // saves the formatted text.
            cboxMoneyAlert.Text = ClsRegular.getFormateDouble(cboxMoneyAlert.Text);
        }
        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 256 and 260 are the Win32 message ids for key down and system key down; key-up
            // messages skip the switch.
            const int WM_KEYDOWN = 256;
            const int WM_SYSKEYDOWN = 260;
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    // For the selected tab, if none of that tab's listed buttons has focus, focus
                    // moves to the tab's target button and false is returned. The checks run in
                    // order and the first one that moves focus returns. If a listed button is
                    // focused, control falls through to break and the final return.
                    case Keys.Enter:
                        {
                            //计费方式
                            if (tabItem1.IsSelected)
                            {
                                if (!buttonX15.Focused)
                                {
                                    buttonX16.Focus();
                                    return false;
                                }
                            }
                            if (tabItem2.IsSelected)
                            {
                                if (!buttonX13.Focused && !btnModifyManagerPwd.Focused)
                                {
                                    buttonX14.Focus();
                                    return false;
                                }
                            }
                            if (tabItem3.IsSelected)
                            {
                                if (!buttonX2.Focused)
                                {
                                    buttonX12.Focus();
                                    return false;
                                }
                            }
                            if (tabItem6.IsSelected)
                            {
                                if (!buttonX6.Focused)
                                {
                                    buttonX7.Focus();
                                    return false;
                                }
                            }
                            if (tabItem4.IsSelected)
                            {
                                if (!buttonX4.Focused)
                                {
                                    buttonX5.Focus();
                                    return false;
                                }
                            }
                            if (tabItem9.IsSelected)
                            {
                                if (!buttonX27.Focused && !btnSelReportPrinter.Focused && !btnSelTicketPrinterSet.Focused && !btnFont.Focused)
                                {
                                    buttonX28.Focus();
                                    return false;
                                }
                            }
                            if (tabItem10.IsSelected)
                            {
                                if (!buttonX29.Focused)
                                {
                                    buttonX30.Focus();
                                    return false;
                                }
                            }
                            if (tabItem12.IsSelected)
                            {
                                if (!buttonX33.Focused)
                                {
                                    buttonX34.Focus();
                                    return false;
                                }
                            }
                            
                            break;
                        }
                    // Quote and comma keys return true, marking them handled, so they do not reach
                    // any control on this form.
                    case Keys.OemQuotes:
                        {
                            return true;
                        }
                    case Keys.Oemcomma:
                        {
                            return true;
                        }
                }

            }
            // All other keys return false without calling base.ProcessCmdKey, so the base class's
            // command-key handling is not run.
            return false;
        }
      
        private void cboxTimeAlert_Validated(object sender, EventArgs e)
        {
            // The time threshold is rewritten by getFormateInt on leaving the box, before
            // buttonX34 reads it.
            cboxTimeAlert.Text = ClsRegular.getFormateInt(cboxTimeAlert.Text);
        }

        private void textBoxX1_Validated(object sender, EventArgs e)
        {
            // Leaving the box rewrites it with getFormateInt's result.
            textBoxX1.Text = ClsRegular.getFormateInt(textBoxX1.Text);
        }

        private void txtTopMargin_Validated(object sender, EventArgs e)
        {
            // The top margin text is rewritten by getFormateInt when focus leaves.
            txtTopMargin.Text = ClsRegular.getFormateInt(txtTopMargin.Text);
        }

        private void txtButtomMargin_Validated(object sender, EventArgs e)
        {
            txtButtomMargin.Text = ClsRegular.getFormateInt(txtButtomMargin.Text);
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX31_Click(object sender, EventArgs e)
        {
            // Only two levels are visited, the roots and their direct children; any deeper nodes
            // keep their checked state.
            foreach (TreeNode node in tvDianzhang.Nodes)
            {
                node.Checked = true;
                foreach (TreeNode nodeson in node.Nodes)
                {
                    nodeson.Checked = true;
                }
            }


        }
        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX32_Click(object sender, EventArgs e)
        {
            // Clears the same two levels that select-all sets.
            foreach (TreeNode node in tvDianzhang.Nodes)
            {
                node.Checked = false;
                foreach (TreeNode nodeson in node.Nodes)
                {
                    nodeson.Checked = false;
                }
            }
        }

        private void buttonX26_Click_1(object sender, EventArgs e)
        {
            // All nodes on the first two levels are checked first, then fixed root indices are
            // cleared. The tree must have at least 25 root nodes, or the index access throws.
            foreach (TreeNode node in tvDianzhang.Nodes)
            {
                node.Checked = true;
                foreach (TreeNode nodeson in node.Nodes)
                {
                    nodeson.Checked = true;
                }
            }
            // Only the roots are unchecked; their child nodes stay checked from the loop above.
            tvDianzhang.Nodes[0].Checked = false;
            tvDianzhang.Nodes[1].Checked = false;
            tvDianzhang.Nodes[2].Checked = false;
            tvDianzhang.Nodes[5].Checked = false;
            tvDianzhang.Nodes[6].Checked = false;
            tvDianzhang.Nodes[7].Checked = false;
           
            tvDianzhang.Nodes[8].Checked = false;//设备
            tvDianzhang.Nodes[9].Checked = false;//营业
            tvDianzhang.Nodes[10].Checked = false;//客户管理
            tvDianzhang.Nodes[11].Checked = false;//上座率
            tvDianzhang.Nodes[12].Checked = false;//积分
            
            tvDianzhang.Nodes[24].Checked = false;//专柜管理

        }

        private void textBoxX8_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The typed character is replaced by SBCToDBC's result, as in the other key-press
            // handlers.
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
        }
        //鼠标双击菜单栏展开
        private void tvPermissions_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Expanding on double-click opens the clicked node's children.
            e.Node.Expand();
        }
        private void tvDianzhang_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            e.Node.Expand();
        }

        #region 场次结算

        private void dgScene_DoubleClick(object sender, EventArgs e)
        {
            // Double-click reuses buttonX23's click handler with null sender and arguments.
            buttonX23_Click(null, null);
        }
        #endregion

        /// <summary>
        /// 点击“确定”，开始保存备份设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX37_Click(object sender, EventArgs e)
        {
            // Check boxes are stored as "1"/"0"; the drive letters are stored as the combo text.
            string isquipbackup = this.checkQuitBackup.Checked == true ? "1" : "0";
            string quitbackupdisk = this.comboQuitBackupDisk.Text;
            string isautoquitbackup = this.checkAutoBackup.Checked == true ? "1" : "0";
            string autobackupdisk = this.comboAutoBackupDisk.Text;
            string autobackuprate = this.txtAutoBackupRate.Text;
            // The interval is checked by character count, not by value: "123456" (six characters)
            // shows the warning and saves nothing, while "99999" passes. Non-numeric text of up to
            // five characters also passes.
            if (autobackuprate.Length > 5)
            {
                ClsMsg.msgBox("警告", "定时备份时间间隔过长", this);
            }
            else
            {
                // The values are saved first, then SetAutoBackup is called on the main form
                // instance, followed by the success message.
                SaveConfig.SaveConfigBackup(isquipbackup, quitbackupdisk, isautoquitbackup, autobackupdisk, autobackuprate);
                FrmMain.getInstance().SetAutoBackup();
                ClsMsg.msgBox("提示", "数据备份设置成功", this);
            }
        }

        #region 数据备份
        /// <summary>
        /// 初始化备份设置
        /// </summary>
        private void InitBackupSetting()
        {
            // The drive lists are filled before the combo texts are set below.
            getAllDiskNo();
            // Each value is read by XPath from xmlFilePath. Empty results fall back to "D:" for
            // both drives and "15" for the interval, and a flag counts as checked only when it is
            // exactly "1".
            string isquitbackup = SaveConfig.GetValueByNode(xmlFilePath, "//root//server//IsQuipBackup");
            string quitbackupdisk = SaveConfig.GetValueByNode(xmlFilePath, "//root//server//QuitBackupDisk");
            string isautoquitbackup = SaveConfig.GetValueByNode(xmlFilePath, "//root//server//IsAutoQuipBackup");
            string autobackupdisk = SaveConfig.GetValueByNode(xmlFilePath, "//root//server//AutoBackupDisk");
            string autobackuprate = SaveConfig.GetValueByNode(xmlFilePath, "//root//server//AutoBackupRate");
            // Assigning Checked raises CheckedChanged only when the value actually changes, so the
            // enabled state of the dependent controls may keep its previous setting.
            this.checkQuitBackup.Checked = isquitbackup == "1" ? true : false;
            this.comboQuitBackupDisk.Text = quitbackupdisk == string.Empty ? "D:" : quitbackupdisk;
            this.checkAutoBackup.Checked = isautoquitbackup == "1" ? true : false;
            this.comboAutoBackupDisk.Text = autobackupdisk == string.Empty ? "D:" : autobackupdisk;
            this.txtAutoBackupRate.Text = autobackuprate == string.Empty ? "15" : autobackuprate;
        }

        private void checkQuitBackup_CheckedChanged(object sender, EventArgs e)
        {
            // The drive combo is enabled only while quit-time backup is checked.
            this.comboQuitBackupDisk.Enabled = this.checkQuitBackup.Checked;
        }

        private void checkAutoBackup_CheckedChanged(object sender, EventArgs e)
        {
            this.comboAutoBackupDisk.Enabled = this.checkAutoBackup.Checked;
            this.txtAutoBackupRate.Enabled = this.checkAutoBackup.Checked;
            // ReadOnly is set along with Enabled, so the interval box cannot be edited while auto
            // backup is off.
            this.txtAutoBackupRate.ReadOnly = !this.checkAutoBackup.Checked;
        }

        private void getAllDiskNo()
        {
            // Both lists are cleared because this runs each time the backup tab is selected.
            this.comboAutoBackupDisk.Items.Clear();
            this.comboQuitBackupDisk.Items.Clear();
            //计算机各盘
            System.Management.SelectQuery query = new System.Management.SelectQuery("select * from win32_logicaldisk");
            System.Management.ManagementObjectSearcher search = new System.Management.ManagementObjectSearcher(query);
            foreach (System.Management.ManagementObject mo in search.Get())
            {
                this.comboAutoBackupDisk.Items.Add(mo["Name"].ToString());
                this.comboQuitBackupDisk.Items.Add(mo["Name"].ToString());
            }
        }

        /// <summary>
        /// 取消备份设置退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX36_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 余额与赠送余额的表格输入验证
        private void textBoxX2_Validated(object sender, EventArgs e)
        {
            // getFormateInt rewrites the text when focus leaves the box.
            textBoxX2.Text = ClsRegular.getFormateInt(textBoxX2.Text);
        }

        private void textBoxX3_Validated(object sender, EventArgs e)
        {
            // Normalised the same way as textBoxX2 on leaving the box.
            textBoxX3.Text = ClsRegular.getFormateInt(textBoxX3.Text);
        }

        private void textBoxX4_Validated(object sender, EventArgs e)
        {
            // Normalised the same way as textBoxX2 on leaving the box.
            textBoxX4.Text = ClsRegular.getFormateInt(textBoxX4.Text);
        }
        #endregion
    }
}
