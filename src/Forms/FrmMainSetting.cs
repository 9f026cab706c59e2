/*
 * Runs a multi-tab settings window in which each tab loads and saves one group of options:
 * rounding rules, score rates, temporary rebates and other settlements, shop details with business
 * start time and site name, a permissions tree, and scenes. Values go three ways: through
 * GlobalControl.getInstance() methods, into Main.ini or AppConfig.ini via ClsOperateIni, and as
 * SQL strings run by DBO.getInstance(). One form is shared through the static _this, which
 * getInstance creates on demand and FormClosing clears. Load reads the tag given to getInstance to
 * decide which tabs stay visible, so the tag must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Management;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using System.IO;//文件夹操作类
using System.Collections;//集合类

using System.Runtime.Serialization.Formatters.Binary;

using System.Xml;//操作XML
using System.Xml.Linq;
using System.Xml.Serialization;


using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmMainSetting : BelbeTix.Forms.FrmBase
    {

        /// <summary>
        /// Name of the only tab to show. Empty means every tab stays visible and tabItem1 opens
        /// first. Only a non-empty tag passed to getInstance changes it.
        /// </summary>
        private string _tag = "";
        /// <summary>
        /// Main.ini next to the executable; the checkout and tempRebate sections below are read
        /// from and written to this file.
        /// </summary>
        private string iniFilePath = System.Windows.Forms.Application.StartupPath + "\\Main.ini";

        #region//发票打印机用
        private BelbeTix.Controls.clsPrinterSettings printSet = new BelbeTix.Controls.clsPrinterSettings();
        private System.Drawing.Printing.PrinterSettings PrtSettings = new System.Drawing.Printing.PrinterSettings();
        [NonSerialized]
        private string sReportPrinterSet = System.Windows.Forms.Application.StartupPath + "\\" + @"reportPrintSet.bin";
        [NonSerialized]
        private string sSmallTicketPrinterSet = System.Windows.Forms.Application.StartupPath + "\\" + @"ticketPrintSet.bin";
        private BinaryFormatter serializer = new BinaryFormatter();
        #endregion

        private string xmlFilePath = System.Windows.Forms.Application.StartupPath + "\\config\\backupConfig.dat";

        public FrmMainSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes an empty tag, which leaves any tag already stored on a live instance unchanged.
        /// </summary>
        public static FrmMainSetting getInstance()
        {
            return getInstance("");
        }

        /// <summary>
        /// Returns the shared form, creating it when _this is null. A form stays shared until
        /// FormClosing sets _this back to null, so the next call after a close builds a fresh one.
        /// A non-empty tag replaces _tag, but Load reads it only once, so a tag given after the
        /// form has loaded does not re-filter the tabs.
        /// </summary>
        public static FrmMainSetting getInstance(string tag)
        {
            if (_this == null)
                _this = new FrmMainSetting();
            if (tag != "")
            {
                _this._tag = tag;
            }
            return _this;
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Fills only the general-settings controls on load, whichever tab ends up visible.
        /// </summary>
        private void FrmMainSetting_Load(object sender, EventArgs e)
        {
            //初始化画面的tab
            if (_tag != "")
            {
                // Starts as a blank TabItem and is replaced only when a tab's Name equals _tag.
                TabItem selTabItem = new TabItem();
                foreach (TabItem tabitem in tabControl1.Tabs)
                {
                    tabControl1.Invalidate(tabControl1.Bounds);
                    if (tabitem.Name != _tag)
                    {
                        tabitem.Visible = false;
                    }
                    else
                    {
                        selTabItem = tabitem;
                    }
                }
                // The title takes the chosen tab's caption first, and then that tab's own header
                // text is cleared, so the caption moves from the tab strip into the window title.
                _this.TitleText = selTabItem.Text;
                tabControl1.SelectedTab = selTabItem;
                tabControl1.Tabs[_tag].Text = string.Empty;
            }
            else
            {
                tabControl1.SelectedTab = tabControl1.Tabs["tabItem1"];
            }

            getNormalSetting();           
        }
   
   
        /// <summary>
        /// The key is first replaced by the result of ClsRegular.SBCToDBC, and the tests run on
        /// that result. Anything other than a Char.IsNumber character or backspace (char 8) is
        /// marked Handled, which drops the key.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if (!Char.IsNumber(e.KeyChar) && !char.Equals(e.KeyChar, (char)8))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Same filter as textBox_KeyPress, except that '.' is also let through.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字和小数点
            e.KeyChar = ClsRegular.SBCToDBC(e.KeyChar);
            if (!Char.IsNumber(e.KeyChar) && !char.Equals(e.KeyChar, (char)8)
                && !char.Equals(e.KeyChar,'.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shuts any open balance windows and clears _this, so getInstance builds a new form next
        /// time.
        /// </summary>
        private void FrmMainSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            //判断是否存在终结窗体，如存在则关闭
            CloseCheckoutWindow();
            _this = null;
        }

        /// <summary>
        /// Copies each frmBalance out of GlobalControl.frmArr into a separate list and only closes
        /// them after that loop ends. Any change Close makes to frmArr therefore cannot disturb the
        /// enumeration.
        /// </summary>
        private void CloseCheckoutWindow()
        {
            ArrayList arrForm = new ArrayList();
            foreach (BelbeTix.Controls.ClsCheckoutItem frmTmp in BelbeTix.Controls.GlobalControl.frmArr)
            {
                arrForm.Add(frmTmp.frmBalance);
            }
            foreach (FrmBalance frmB in arrForm)
            {
                frmB.Close();
            }
        }

        //设置抹零相关
        private void buttonX7_Click(object sender, EventArgs e)
        {
            // Both rounding combos need text; if either is empty the method returns without saving
            // and without any message.
            if (comboBoxEx1.Text == "" || comboBoxEx2.Text == "")
                return;

            // The global rounding save receives the states of checkBoxX1 and checkBoxX2. The ini
            // writes further down use checkBoxX3, checkBoxX1 and checkBoxX4.
            string isCardDedcut = checkBoxX1.Checked ? "1" : "0";
            string isOrginalCashsound = checkBoxX2.Checked ? "1" : "0";
            BelbeTix.Controls.GlobalControl.getInstance().updateMinOddment(comboBoxEx1.Text, comboBoxEx2.Text, isCardDedcut,isOrginalCashsound);
            // The dialog is modal, so the ini writes below run only after the user dismisses it.
            new FrmDialog("提示", "设置成功", "1").ShowDialog();

            string deductFromCard = checkBoxX3.Checked ? "1" : "0";
            string orignalSound = checkBoxX1.Checked ? "1" : "0";
            string isRealCashSound = checkBoxX4.Checked ? "1" : "0";
            BelbeTix.Controls.ClsOperateIni.IniWriteValue("checkout", "deduct_from_card", deductFromCard, iniFilePath);
            BelbeTix.Controls.ClsOperateIni.IniWriteValue("checkout", "orignal_cash_sound", orignalSound, iniFilePath);
            BelbeTix.Controls.ClsOperateIni.IniWriteValue("checkout", "real_cash_sound",isRealCashSound,iniFilePath);
            // Reloads the combos from the database and the checkboxes from Main.ini, so the screen
            // shows what was actually stored.
            getMinOddment();

            
        }

        /// <summary>
        /// Expects myTable to have at least one row and reads only the first. Each checkbox ends up
        /// checked unless its ini value is exactly "0".
        /// </summary>
        private void getMinOddment()
        {
            DataTable dt = BelbeTix.Controls.GlobalControl.getInstance().viewMinOddment().Tables["myTable"];
            comboBoxEx1.Text = dt.Rows[0]["min_oddment"].ToString();
            comboBoxEx2.Text = dt.Rows[0]["ignore_ogment"].ToString();

            string deduct = ClsOperateIni.IniReadValue("checkout", "deduct_from_card", iniFilePath);
            string orignalSound = ClsOperateIni.IniReadValue("checkout", "orignal_cash_sound", iniFilePath);
            string realSound = ClsOperateIni.IniReadValue("checkout", "real_cash_sound", iniFilePath);
            checkBoxX3.Checked = deduct == "0" ? false : true;
            checkBoxX1.Checked = orignalSound == "0" ? false : true;
            checkBoxX4.Checked = realSound == "0" ? false : true;
        }


        /// <summary>
        /// Rebuilds the second combo's choices from the first combo's index. For example, index 1
        /// gives ten values from "4.5" down to "0" in steps of 0.5, and index 4 gives only "0". Any
        /// other index, such as -1, leaves the list empty after the Clear.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxEx2.Items.Clear();
            switch (comboBoxEx1.SelectedIndex)
            {
                case 0:
                    comboBoxEx2.Items.AddRange(new object[] { "9", "8", "7", "6", "5", "4", "3", "2", "1", "0" });
                    break;
                case 1:
                    comboBoxEx2.Items.AddRange(new object[] { "4.5", "4.0", "3.5", "3.0", "2.5", "2.0", "1.5", "1.0", "0.5", "0" });
                    break;
                case 2:
                    comboBoxEx2.Items.AddRange(new object[] { "0.9", "0.8", "0.7", "0.6", "0.5", "0.4", "0.3", "0.2", "0.1", "0" });
                    break;
                case 3:
                    comboBoxEx2.Items.AddRange(new object[] { "0.45", "0.40", "0.35", "0.30", "0.25", "0.20", "0.15", "0.10", "0.05", "0" });
                    break;
                case 4:
                    comboBoxEx2.Items.AddRange(new object[] { "0" });
                    break;
            }            
        }

        private void buttonX6_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region//积分管理
        /// <summary>
        /// Fills four text boxes and five checkboxes from the first row of myTable. A checkbox is
        /// checked only when its column reads exactly "1".
        /// </summary>
        private void getScoreSetting()
        {
            DataSet ds = BelbeTix.Controls.GlobalControl.getInstance().getScoreSetting();
            DataRow row = ds.Tables["myTable"].Rows[0];
            textBoxX1.Text = row["Store_money"].ToString();
            textBoxX2.Text = row["Store_money_score"].ToString();
            textBoxX3.Text = row["Fare_money"].ToString();
            textBoxX4.Text = row["Fare_money_score"].ToString();
            cboxDeskFare.Checked = row["DeskFare"].ToString() == "1";
            cboxGoodFare.Checked = row["GoodFare"].ToString() == "1";
            cboxHireFare.Checked = row["HireFare"].ToString() == "1";
            cboxWaiterFare.Checked = row["WaiterFare"].ToString() == "1";
            cboxCombineFare.Checked = row["CombineFare"].ToString() == "1";
        }

        private void buttonX5_Click_1(object sender, EventArgs e)
        {
            // All four amount boxes must be non-empty; the flags need no check because they are
            // always "1" or "0".
            if (textBoxX1.Text == "" || textBoxX2.Text == "" || textBoxX3.Text == "" || textBoxX4.Text == "")
            {
                new FrmDialog("警告", "积分管理中所有项不能为空", "1").ShowDialog();
                return;
            }

            string deskFare = cboxDeskFare.Checked ? "1" : "0";
            string goodFare = cboxGoodFare.Checked ? "1" : "0";
            string hireFare = cboxHireFare.Checked ? "1" : "0";
            string waiterFare = cboxWaiterFare.Checked ? "1" : "0";
            string combineFare = cboxCombineFare.Checked ? "1" : "0";
            // Array order follows the columns getScoreSetting reads: Store_money,
            // Store_money_score, Fare_money, Fare_money_score, then the DeskFare, GoodFare,
            // HireFare, WaiterFare and CombineFare flags.
            string[] settings = new string[] {
                textBoxX1.Text,
                textBoxX2.Text,
                textBoxX3.Text,
                textBoxX4.Text,
                deskFare,
                goodFare,
                hireFare,
                waiterFare,
                combineFare };
            BelbeTix.Controls.GlobalControl.getInstance().setScoreSetting(settings);
            new FrmDialog("提示", "设置成功", "1").ShowDialog();
        }

        private void buttonX4_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// With AutoGenerateColumns off, the grid shows only its designer columns bound to myTable.
        /// The two tempRebate ini flags tick their boxes only when they read "1".
        /// </summary>
        public void bindToTempRebateRecord()
        {
            DataSet ds = BelbeTix.Controls.GlobalControl.getInstance().viewRebateTemp();
            dgTempRebate.AutoGenerateColumns = false;
            dgTempRebate.DataSource = ds.Tables["myTable"];


            string combineFare = ClsOperateIni.IniReadValue("tempRebate", "tempRebateCombineFare", iniFilePath);
            string oddment =ClsOperateIni.IniReadValue("tempRebate", "tempRebateOddment", iniFilePath);


            this.chkTempRebateCombineFare.Checked = combineFare == "1" ? true : false;
            this.cboxTempRebateOddment.Checked = oddment == "1" ? true : false;
        }

        private void buttonX10_Click(object sender, EventArgs e)
        {
            FrmTempRebate.getInstance().addFunc();
        }

        /// <summary>
        /// The record name comes from the first cell of the first selected row. After a confirmed
        /// delete the grid is rebound from the database.
        /// </summary>
        private void buttonX17_Click(object sender, EventArgs e)
        {
            if (dgTempRebate.SelectedRows.Count > 0)
            {
                string name = dgTempRebate.SelectedRows[0].Cells[0].Value.ToString();
                DialogResult _dr = new FrmDialog("删除打折记录", "确定删除?", "2").confirm().DialogResult;
                if (_dr.Equals(DialogResult.OK))
                {
                    BelbeTix.Controls.GlobalControl.getInstance().deleteRebateTemp(name);
                    bindToTempRebateRecord();
                }
                // Resetting the form's DialogResult to None keeps a modally shown settings window
                // from closing after the confirmation dialog.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void buttonX11_Click(object sender, EventArgs e)
        {
            if (dgTempRebate.SelectedRows.Count > 0)
            {
                string name = dgTempRebate.SelectedRows[0].Cells[0].Value.ToString();
                FrmTempRebate.getInstance().modifyFunc(name);
            }
        }

        /// <summary>
        /// Writes straight to Main.ini on every toggle, so this option needs no separate save step.
        /// </summary>
        private void chkTempRebateCombineFare_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkTempRebateCombineFare.Checked)
            {
                ClsOperateIni.IniWriteValue("tempRebate", "tempRebateCombineFare", "1", iniFilePath);

            }
            else
            {
                ClsOperateIni.IniWriteValue("tempRebate", "tempRebateCombineFare", "0", iniFilePath);
            }
        }

        /// <summary>
        /// Same immediate write as the combine-fare box, for the tempRebateOddment key.
        /// </summary>
        private void cboxTempRebateOddment_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cboxTempRebateOddment.Checked)
            {
                ClsOperateIni.IniWriteValue("tempRebate", "tempRebateOddment", "1", iniFilePath);
            }
            else
            {
                ClsOperateIni.IniWriteValue("tempRebate", "tempRebateOddment", "0", iniFilePath);
            }
        }

        private void buttonX20_Click(object sender, EventArgs e)
        {
            FrmOtherSettlement.getInstance().addFunc();
        }

        private void buttonX19_Click(object sender, EventArgs e)
        {
            if (dgOtherRebate.SelectedRows.Count > 0)
            {
                string name = dgOtherRebate.SelectedRows[0].Cells[0].Value.ToString();
                FrmOtherSettlement.getInstance().modifyFunc(name);
            }
        }

        /// <summary>
        /// Mirrors the temporary-rebate delete, but works on dgOtherRebate and deleteBalanceOther,
        /// and ends with the same DialogResult reset.
        /// </summary>
        private void buttonX18_Click(object sender, EventArgs e)
        {
            if (dgOtherRebate.SelectedRows.Count > 0)
            {
                string name = dgOtherRebate.SelectedRows[0].Cells[0].Value.ToString();
                DialogResult _dr = new FrmDialog("删除其它结算记录", "确定删除?", "2").confirm().DialogResult;
                if (_dr.Equals(DialogResult.OK))
                {
                    BelbeTix.Controls.GlobalControl.getInstance().deleteBalanceOther(name);
                    bindToOtherSettlement();
                }
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// Rebinds the grid to a fresh myTable; AutoGenerateColumns is off, so only designer
        /// columns appear.
        /// </summary>
        public void bindToOtherSettlement()
        {
            DataSet ds = BelbeTix.Controls.GlobalControl.getInstance().viewBalanceOther();
            dgOtherRebate.AutoGenerateColumns = false;
            dgOtherRebate.DataSource = ds.Tables["myTable"];
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shop name, address and phone come from the first row of the same data set the rounding
        /// tab uses.
        /// </summary>
        public void getNormalSetting()
        {
            DataSet ds = BelbeTix.Controls.GlobalControl.getInstance().viewMinOddment();
            textBoxX5.Text = ds.Tables["myTable"].Rows[0]["app_name"].ToString();
            textBoxX6.Text = ds.Tables["myTable"].Rows[0]["app_address"].ToString();
            textBoxX7.Text = ds.Tables["myTable"].Rows[0]["app_phone"].ToString();

            #region//营业开始时间
            string openTime = ds.Tables["myTable"].Rows[0]["app_start_time"].ToString();
            // Split always yields at least one element, so the hour is always parsed, and
            // int.Parse needs the text before the first colon to be an integer. Round-tripping
            // through int drops leading zeros, for example "08:00:00" becomes "8".
            string[] arrO = openTime.Split(':');
            if (arrO.Length > 0)
            {
                comboBox1.Text = int.Parse(arrO[0]).ToString();
            }
            #endregion
            //新增网点名称
            string sql = "select site_name from t_site where id='" + BelbeTix.Controls.GlobalControl.symbol + "'";
            // The site name is looked up by GlobalControl.symbol, the same key used by the scene
            // queries below.
            string siteName = DBO.getInstance().GetExcuteScalar(sql);
            textBoxX8.Text = siteName;
        }

        //营业开始时间
        private void buttonX16_Click(object sender, EventArgs e)
        {
            // Validates the hour and the site name, writes the shop name as AppTitle in
            // AppConfig.ini, and then saves the shop details. The start time is stored as the hour
            // followed by ":00:00", so "8" is saved as "8:00:00" and reloads as "8".
            if (comboBox1.Text == "")
            {
                new FrmDialog("警告", "营业开始时间不能为空", "1").ShowDialog();
                return;
            }


            if (this.textBoxX8.Text == string.Empty)
            {
                ClsMsg.msgBox("警告", "网点名称不能为空", this);
                return;
            }

            BelbeTix.Controls.ClsOperateIni.IniWriteValue("OFFICIAL", "AppTitle", this.textBoxX5.Text, Application.StartupPath + "//AppConfig.ini");

            BelbeTix.Controls.GlobalControl.getInstance().setNormalSetting(
                textBoxX5.Text,
                textBoxX6.Text,
                textBoxX7.Text,
                comboBox1.Text + ":00:00");

            // Single quotes in the site name are doubled for the SQL literal, so A'B is sent as
            // 'A''B'.
            string sql1 = "update t_site set site_name='" + this.textBoxX8.Text.Replace("'", "''") + "' where id='" + BelbeTix.Controls.GlobalControl.symbol + "'";
            BelbeTix.Controls.DBO.getInstance().GetExcuteSqlStr(sql1);

            // Reloads the tab from the database so the controls show the stored values.
            getNormalSetting();

            #region//刷新结账窗体的网点名称，前提是没有打开结账窗体的情况下
            BelbeTix.Controls.GlobalControl.site = this.textBoxX8.Text;
            #endregion

            new FrmDialog("提示", "设置成功", "1").ShowDialog();

        }
        //营业开始时间
        private void buttonX15_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #region//权限管理
        /// <summary>
        /// First checks every top-level node and its direct children, then unchecks a fixed list of
        /// indexes. Top-level nodes 8 and 13 to 16 stay checked, as does any child not named here;
        /// for example, a third child of node 2 remains checked. The tree needs at least 25
        /// top-level nodes, and the listed children must exist. Nodes deeper than two levels are
        /// never touched.
        /// </summary>
        private void buttonX8_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tn in tvPermissions.Nodes)
            {
                tn.Checked = true;
                //在当前节点内循环    
                foreach (TreeNode tn2 in tn.Nodes)
                {
                    tn2.Checked = true;
                }
            }
            tvPermissions.Nodes[0].Checked = false;
            tvPermissions.Nodes[1].Checked = false;
            tvPermissions.Nodes[1].Nodes[0].Checked = false;
            tvPermissions.Nodes[2].Checked = false;
            tvPermissions.Nodes[2].Nodes[0].Checked = false;
            tvPermissions.Nodes[2].Nodes[1].Checked = false;
            tvPermissions.Nodes[3].Checked = false;
            tvPermissions.Nodes[3].Nodes[0].Checked = false;
            tvPermissions.Nodes[4].Checked = false;
            tvPermissions.Nodes[4].Nodes[0].Checked = false;
            tvPermissions.Nodes[4].Nodes[1].Checked = false;
            tvPermissions.Nodes[5].Checked = false;
            tvPermissions.Nodes[5].Nodes[0].Checked = false;
            tvPermissions.Nodes[6].Checked = false;
            tvPermissions.Nodes[6].Nodes[0].Checked = false;
            tvPermissions.Nodes[7].Checked = false;
            tvPermissions.Nodes[9].Checked = false;
            tvPermissions.Nodes[10].Checked = false;
            tvPermissions.Nodes[11].Checked = false;
            tvPermissions.Nodes[12].Checked = false;
            tvPermissions.Nodes[17].Checked = false;
            tvPermissions.Nodes[18].Checked = false;
            tvPermissions.Nodes[19].Checked = false;
            tvPermissions.Nodes[20].Checked = false;
            tvPermissions.Nodes[21].Checked = false;
            tvPermissions.Nodes[22].Checked = false;
            tvPermissions.Nodes[23].Checked = false;
            tvPermissions.Nodes[24].Checked = false;
        }

        /// <summary>
        /// Checks every node on the top two levels; deeper nodes keep their state.
        /// </summary>
        private void buttonX9_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tn in tvPermissions.Nodes)
            {
                tn.Checked = true;
                //在当前节点内循环    
                foreach (TreeNode tn2 in tn.Nodes)
                {
                    tn2.Checked = true;
                }
            }
        }

        #endregion

        #region//场次管理

        /// <summary>
        /// Unchecks every node on the top two levels of tvPermissions.
        /// </summary>
        private void buttonX21_Click(object sender, EventArgs e)
        {
            foreach (TreeNode tn in tvPermissions.Nodes)
            {
                tn.Checked = false;
                //在当前节点内循环    
                foreach (TreeNode tn2 in tn.Nodes)
                {
                    tn2.Checked = false;
                }
            }
        }

        private void buttonX26_Click(object sender, EventArgs e)
        {
        }

        private void buttonX25_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonX24_Click(object sender, EventArgs e)
        {
            FrmAddScene.getInstance().addFunc();
        }

        /// <summary>
        /// Column4 holds the scene name and Column5 the desk type description shown in the grid;
        /// both go to the edit form.
        /// </summary>
        private void buttonX23_Click(object sender, EventArgs e)//修改场次
        {

            if (dgScene.SelectedRows.Count > 0)
            {
                string sceneName = dgScene.SelectedRows[0].Cells["Column4"].Value.ToString();
                string desktype = dgScene.SelectedRows[0].Cells["Column5"].Value.ToString();
                FrmAddScene.getInstance().modifyFunc(sceneName, desktype);
            }
        }

        private void buttonX22_Click(object sender, EventArgs e)
        {
            if (dgScene.SelectedRows.Count > 0)
            {
                // The scene name is placed in the confirmation dialog's title so the user sees
                // which record will be removed.
                DialogResult _dr = new FrmDialog("删除场次【" + dgScene.SelectedRows[0].Cells["Column4"].Value.ToString() + "】", "确认删除?", "2").confirm().DialogResult;
                if (_dr.Equals(DialogResult.OK))
                {
                    string name = dgScene.SelectedRows[0].Cells["Column4"].Value.ToString();
                    string desktype = dgScene.SelectedRows[0].Cells["Column5"].Value.ToString();
                    // The grid shows the description, but t_Scene stores the type code, so the
                    // description is translated before deleting. A null lookup result becomes an
                    // empty string in the SQL.
                    string deskTypeValue = getDeskType(desktype);
                    string sql = "DELETE FROM t_Scene WHERE Scene_name='" + name.Replace("'", "''") + "' and desk_type='" + (deskTypeValue ?? "").Replace("'", "''") + "' and symbol='" + BelbeTix.Controls.GlobalControl.symbol + "'";
                    DBO.getInstance().GetExcuteSqlStr(sql);
                    bindToDgScene();
                }
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// Returns the type code whose Descripte matches the given text under the current symbol. A
        /// null argument is searched as an empty string, and quotes are doubled as elsewhere.
        /// </summary>
        private string getDeskType(string aString)
        {
            string sqlStr = "select type from t_desk_type where Descripte='" + (aString ?? "").Replace("'", "''") + "' and symbol='" + BelbeTix.Controls.GlobalControl.symbol + "'";
            return DBO.getInstance().GetExcuteScalar(sqlStr);
        }

        /// <summary>
        /// First purges scenes whose desk type no longer exists for this symbol, then joins scenes
        /// to desk types so the grid shows the type description. When IsAccess is true, Price is
        /// wrapped in CDbl; otherwise the column is read as stored.
        /// </summary>
        public void bindToDgScene()
        {
            DeleteUnUsedScene();
            string sqlStr = "SELECT ts.Scene_name,ts.Time_long,CDbl(ts.Price) AS Price,tdt.descripte FROM t_Scene ts,t_desk_type tdt where ts.desk_type=tdt.type and ts.symbol=tdt.symbol and  ts.symbol='" + BelbeTix.Controls.GlobalControl.symbol + "'";
            if (BelbeTix.Controls.GlobalControl.IsAccess == false)//扩充 ACCESS 对 CAST 语法识别
            {
                sqlStr = "SELECT ts.Scene_name,ts.Time_long,ts.Price,tdt.descripte FROM t_Scene ts,t_desk_type tdt where ts.desk_type=tdt.type and ts.symbol=tdt.symbol and  ts.symbol='" + BelbeTix.Controls.GlobalControl.symbol + "'";
            }

            DataTable _dt = DBO.getInstance().GetReturnDataTable(sqlStr);
            dgScene.AutoGenerateColumns = false;
            dgScene.DataSource = _dt;
        }

        /// <summary>
        /// Removes this symbol's t_scene rows whose desk_type is not among its t_desk_type types.
        /// Rows for other symbols are left alone.
        /// </summary>
        private void DeleteUnUsedScene()
        {
            string sql = "delete from t_scene where desk_type not in (select type from t_desk_type where symbol='" + BelbeTix.Controls.GlobalControl.symbol + "') and symbol='" + BelbeTix.Controls.GlobalControl.symbol + "'";
            DBO.getInstance().GetExcuteSqlStr(sql);
        }

        #endregion

        /// <summary>
        /// Opens the shared password form modally, so this window waits until it closes.
        /// </summary>
        private void btnModifyManagerPwd_Click(object sender, EventArgs e)
        {
            FrmManagerPwd.getInstance().ShowDialog();
        }

        /// <summary>
        /// Same modal pattern, for the FrmDianZhangPwd instance.
        /// </summary>
        private void txtModifyDianzhangPwd_Click(object sender, EventArgs e)
        {
            FrmDianZhangPwd.getInstance().ShowDialog();
        }

    }

}
