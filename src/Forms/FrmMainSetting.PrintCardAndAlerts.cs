/*
 * Handlers for the settings form's tabs: permissions, printers, card display and alerts, each
 * loading values into controls or saving control states back. The two permission trees,
 * tvPermissions and tvDianzhang, are read by node position and written as "1"/"0" flags into the
 * "Permissions" section of the INI file at iniFilePath, with the second tree's keys prefixed
 * "sub_". Printer choices go through the form's shared printSet, serializer and Stream fields:
 * initPrintSetting deserializes the report and ticket printer files, and the selection buttons
 * re-serialize printSet into the matching file. The init methods copy INI values into controls,
 * the save buttons write control states back, and the remaining buttons close the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BelbeTix.Controls;

namespace BelbeTix.Forms
{
    public partial class FrmMainSetting : FrmBase
    {
        /// <summary>
        /// Saves both permission trees. Each tree's check states are all read into locals before
        /// any of that tree's keys are written, so a tree with too few nodes throws
        /// ArgumentOutOfRangeException before its first write. The second tree is read only after
        /// the first tree's keys are written, so a failure there leaves the first tree saved.
        /// </summary>
        private void buttonX14_Click(object sender, EventArgs e)
        {
            // Top-level positions are fixed: index 1 is price and index 2 is cardLevel, so the
            // declaration order here is not the node order. The tree needs at least 28 top-level
            // nodes, since index 27 is read below, and each node's place must match the key it is
            // saved under.
            string pci_DeskInfo = tvPermissions.Nodes[0].Checked ? "1" : "0";
            string pci_CardLevel = tvPermissions.Nodes[2].Checked ? "1" : "0";
            string pci_Price = tvPermissions.Nodes[1].Checked ? "1" : "0";
            string pci_Card = tvPermissions.Nodes[3].Checked ? "1" : "0";
            string pci_Good = tvPermissions.Nodes[4].Checked ? "1" : "0";
            string pci_Emp = tvPermissions.Nodes[7].Checked ? "1" : "0";
            string pci_Waiter = tvPermissions.Nodes[6].Checked ? "1" : "0";
            string pci_Equipment = tvPermissions.Nodes[5].Checked ? "1" : "0";
            // Under each group, child 0 is add, child 1 is modify and child 2 is delete. Price is
            // the exception: child 0 is modify and child 1 is festival, and no third child is
            // read.
            string pci_DeskInfo_Add = tvPermissions.Nodes[0].Nodes[0].Checked ? "1" : "0";
            string pci_DeskInfo_Modify = tvPermissions.Nodes[0].Nodes[1].Checked ? "1" : "0";
            string pci_DeskInfo_Delete = tvPermissions.Nodes[0].Nodes[2].Checked ? "1" : "0";
            string pci_CardLevel_Add = tvPermissions.Nodes[2].Nodes[0].Checked ? "1" : "0";
            string pci_CardLevel_Modify = tvPermissions.Nodes[2].Nodes[1].Checked ? "1" : "0";
            string pci_CardLevel_Delete = tvPermissions.Nodes[2].Nodes[2].Checked ? "1" : "0";
            string pci_Price_Modify = tvPermissions.Nodes[1].Nodes[0].Checked ? "1" : "0";
            string pci_Price_Festival = tvPermissions.Nodes[1].Nodes[1].Checked ? "1" : "0";
            string pci_Card_Add = tvPermissions.Nodes[3].Nodes[0].Checked ? "1" : "0";
            string pci_Card_Modify = tvPermissions.Nodes[3].Nodes[1].Checked ? "1" : "0";
            string pci_Card_Delete = tvPermissions.Nodes[3].Nodes[2].Checked ? "1" : "0";
            string pci_Good_Add = tvPermissions.Nodes[4].Nodes[0].Checked ? "1" : "0";
            string pci_Good_Modify = tvPermissions.Nodes[4].Nodes[1].Checked ? "1" : "0";
            string pci_Good_Delete = tvPermissions.Nodes[4].Nodes[2].Checked ? "1" : "0";
            string pci_Equipment_Add = tvPermissions.Nodes[5].Nodes[0].Checked ? "1" : "0";
            string pci_Equipment_Modify = tvPermissions.Nodes[5].Nodes[1].Checked ? "1" : "0";
            string pci_Equipment_Delete = tvPermissions.Nodes[5].Nodes[2].Checked ? "1" : "0";
            string pci_Waiter_Add = tvPermissions.Nodes[6].Nodes[0].Checked ? "1" : "0";
            string pci_Waiter_Modify = tvPermissions.Nodes[6].Nodes[1].Checked ? "1" : "0";
            string pci_Waiter_Delete = tvPermissions.Nodes[6].Nodes[2].Checked ? "1" : "0";
            string pci_Emp_Add = tvPermissions.Nodes[7].Nodes[0].Checked ? "1" : "0";
            string pci_Emp_Modify = tvPermissions.Nodes[7].Nodes[1].Checked ? "1" : "0";
            string pci_Emp_Delete = tvPermissions.Nodes[7].Nodes[2].Checked ? "1" : "0";
            // Nodes 8 through 27 are single flags. Their children, if any, are not read.
            string pci_Setting = tvPermissions.Nodes[8].Checked ? "1" : "0";
            string pci_MoneyScore = tvPermissions.Nodes[9].Checked ? "1" : "0";
            string pci_IncomeSale = tvPermissions.Nodes[10].Checked ? "1" : "0";
            string pci_UpdateExpired = tvPermissions.Nodes[11].Checked ? "1" : "0";
            string pci_Handover = tvPermissions.Nodes[12].Checked ? "1" : "0";
            string pci_FinaceReport = tvPermissions.Nodes[13].Checked ? "1" : "0";
            string pci_ClearData = tvPermissions.Nodes[14].Checked ? "1" : "0";
            string pci_CleatGood = tvPermissions.Nodes[15].Checked ? "1" : "0";
            string pci_TimeInspector = tvPermissions.Nodes[16].Checked ? "1" : "0";
            string pci_NegativeAdd = tvPermissions.Nodes[17].Checked ? "1" : "0";
            string pci_NegativeGoodIn = tvPermissions.Nodes[18].Checked ? "1" : "0";
            string pci_NegativeDeposit = tvPermissions.Nodes[19].Checked ? "1" : "0";
            string pci_TempRebate = tvPermissions.Nodes[20].Checked ? "1" : "0";
            string pci_OtherRebate = tvPermissions.Nodes[21].Checked ? "1" : "0";
            string pci_SceneRebate = tvPermissions.Nodes[22].Checked ? "1" : "0";
            string pci_Pause = tvPermissions.Nodes[23].Checked ? "1" : "0";
            string pci_Total_Round = tvPermissions.Nodes[24].Checked ? "1" : "0";
            string pci_LightTest = tvPermissions.Nodes[25].Checked ? "1" : "0";
            string pci_TempLight = tvPermissions.Nodes[26].Checked ? "1" : "0";
            string pci_ExportCardInfo = tvPermissions.Nodes[27].Checked ? "1" : "0";

            // Each call writes one key under "Permissions". A parent's flag comes from its own
            // Checked state, not from its children, so a parent can be saved as "0" while its add,
            // modify or delete children are saved as "1".
            ClsOperateIni.IniWriteValue("Permissions", "deskInfo", pci_DeskInfo, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "cardLevel", pci_CardLevel, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "price", pci_Price, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "card", pci_Card, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "good", pci_Good, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "emp", pci_Emp, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "waiter", pci_Waiter, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "equipment", pci_Equipment, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "deskInfo_add", pci_DeskInfo_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "deskInfo_modify", pci_DeskInfo_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "deskInfo_delete", pci_DeskInfo_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "price_modify", pci_Price_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "price_festival", pci_Price_Festival, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "cardLevel_add", pci_CardLevel_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "cardLevel_modify", pci_CardLevel_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "cardLevel_delete", pci_CardLevel_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "card_add", pci_Card_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "card_modify", pci_Card_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "card_delete", pci_Card_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "good_add", pci_Good_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "good_modify", pci_Good_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "good_delete", pci_Good_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "equipment_add", pci_Equipment_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "equipment_modify", pci_Equipment_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "equipment_delete", pci_Equipment_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "waiter_add", pci_Waiter_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "waiter_modify", pci_Waiter_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "waiter_delete", pci_Waiter_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "emp_add", pci_Emp_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "emp_modify", pci_Emp_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "emp_delete", pci_Emp_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "setting", pci_Setting, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "moneyScore", pci_MoneyScore, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "incomeSale", pci_IncomeSale, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "updateExpired", pci_UpdateExpired, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "handover", pci_Handover, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "finaceReport", pci_FinaceReport, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "clearData", pci_ClearData, iniFilePath);
            // The key is "clearGood" even though its value comes from the local pci_CleatGood.
            // Code that reads this flag has to use the key spelling, not the variable name.
            ClsOperateIni.IniWriteValue("Permissions", "clearGood", pci_CleatGood, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "timeInspector", pci_TimeInspector, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "negativeAdd", pci_NegativeAdd, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "negativeGoodIn", pci_NegativeGoodIn, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "negativeDeposit", pci_NegativeDeposit, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "tempRebate", pci_TempRebate, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "otherRebate", pci_OtherRebate, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sceneRebate", pci_SceneRebate, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "pause", pci_Pause, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "total_round", pci_Total_Round, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "lightTest", pci_LightTest, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "tempLight", pci_TempLight, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "exportCardInfo", pci_ExportCardInfo, iniFilePath);

            // The second tree uses the same index layout as the first. For example, if
            // tvDianzhang.Nodes[3].Nodes[1] is checked, "sub_card_modify" is written as "1". If
            // the two trees' layouts ever diverge, these indices and the "sub_" keys must change
            // together.
            string pdz_DeskInfo = tvDianzhang.Nodes[0].Checked ? "1" : "0";
            string pdz_CardLevel = tvDianzhang.Nodes[2].Checked ? "1" : "0";
            string pdz_Price = tvDianzhang.Nodes[1].Checked ? "1" : "0";
            string pdz_Card = tvDianzhang.Nodes[3].Checked ? "1" : "0";
            string pdz_Good = tvDianzhang.Nodes[4].Checked ? "1" : "0";
            string pdz_Emp = tvDianzhang.Nodes[7].Checked ? "1" : "0";
            string pdz_Waiter = tvDianzhang.Nodes[6].Checked ? "1" : "0";
            string pdz_Equipment = tvDianzhang.Nodes[5].Checked ? "1" : "0";
            string pdz_DeskInfo_Add = tvDianzhang.Nodes[0].Nodes[0].Checked ? "1" : "0";
            string pdz_DeskInfo_Modify = tvDianzhang.Nodes[0].Nodes[1].Checked ? "1" : "0";
            string pdz_DeskInfo_Delete = tvDianzhang.Nodes[0].Nodes[2].Checked ? "1" : "0";
            string pdz_CardLevel_Add = tvDianzhang.Nodes[2].Nodes[0].Checked ? "1" : "0";
            string pdz_CardLevel_Modify = tvDianzhang.Nodes[2].Nodes[1].Checked ? "1" : "0";
            string pdz_CardLevel_Delete = tvDianzhang.Nodes[2].Nodes[2].Checked ? "1" : "0";
            string pdz_Price_Modify = tvDianzhang.Nodes[1].Nodes[0].Checked ? "1" : "0";
            string pdz_Price_Festival = tvDianzhang.Nodes[1].Nodes[1].Checked ? "1" : "0";
            string pdz_Card_Add = tvDianzhang.Nodes[3].Nodes[0].Checked ? "1" : "0";
            string pdz_Card_Modify = tvDianzhang.Nodes[3].Nodes[1].Checked ? "1" : "0";
            string pdz_Card_Delete = tvDianzhang.Nodes[3].Nodes[2].Checked ? "1" : "0";
            string pdz_Good_Add = tvDianzhang.Nodes[4].Nodes[0].Checked ? "1" : "0";
            string pdz_Good_Modify = tvDianzhang.Nodes[4].Nodes[1].Checked ? "1" : "0";
            string pdz_Good_Delete = tvDianzhang.Nodes[4].Nodes[2].Checked ? "1" : "0";
            string pdz_Equipment_Add = tvDianzhang.Nodes[5].Nodes[0].Checked ? "1" : "0";
            string pdz_Equipment_Modify = tvDianzhang.Nodes[5].Nodes[1].Checked ? "1" : "0";
            string pdz_Equipment_Delete = tvDianzhang.Nodes[5].Nodes[2].Checked ? "1" : "0";
            string pdz_Waiter_Add = tvDianzhang.Nodes[6].Nodes[0].Checked ? "1" : "0";
            string pdz_Waiter_Modify = tvDianzhang.Nodes[6].Nodes[1].Checked ? "1" : "0";
            string pdz_Waiter_Delete = tvDianzhang.Nodes[6].Nodes[2].Checked ? "1" : "0";
            string pdz_Emp_Add = tvDianzhang.Nodes[7].Nodes[0].Checked ? "1" : "0";
            string pdz_Emp_Modify = tvDianzhang.Nodes[7].Nodes[1].Checked ? "1" : "0";
            string pdz_Emp_Delete = tvDianzhang.Nodes[7].Nodes[2].Checked ? "1" : "0";
            string pdz_Setting = tvDianzhang.Nodes[8].Checked ? "1" : "0";
            string pdz_MoneyScore = tvDianzhang.Nodes[9].Checked ? "1" : "0";
            string pdz_IncomeSale = tvDianzhang.Nodes[10].Checked ? "1" : "0";
            string pdz_UpdateExpired = tvDianzhang.Nodes[11].Checked ? "1" : "0";
            string pdz_Handover = tvDianzhang.Nodes[12].Checked ? "1" : "0";
            string pdz_FinaceReport = tvDianzhang.Nodes[13].Checked ? "1" : "0";
            string pdz_ClearData = tvDianzhang.Nodes[14].Checked ? "1" : "0";
            string pdz_CleatGood = tvDianzhang.Nodes[15].Checked ? "1" : "0";
            string pdz_TimeInspector = tvDianzhang.Nodes[16].Checked ? "1" : "0";
            string pdz_NegativeAdd = tvDianzhang.Nodes[17].Checked ? "1" : "0";
            string pdz_NegativeGoodIn = tvDianzhang.Nodes[18].Checked ? "1" : "0";
            string pdz_NegativeDeposit = tvDianzhang.Nodes[19].Checked ? "1" : "0";
            string pdz_TempRebate = tvDianzhang.Nodes[20].Checked ? "1" : "0";
            string pdz_OtherRebate = tvDianzhang.Nodes[21].Checked ? "1" : "0";
            string pdz_SceneRebate = tvDianzhang.Nodes[22].Checked ? "1" : "0";
            string pdz_Pause = tvDianzhang.Nodes[23].Checked ? "1" : "0";
            string pdz_Total_Round = tvDianzhang.Nodes[24].Checked ? "1" : "0";
            string pdz_LightTest = tvDianzhang.Nodes[25].Checked ? "1" : "0";
            string pdz_TempLight = tvDianzhang.Nodes[26].Checked ? "1" : "0";
            string pdz_ExportCardInfo = tvDianzhang.Nodes[27].Checked ? "1" : "0";

            // The same key names as the first tree, with a "sub_" prefix, in the same
            // "Permissions" section. A key name therefore identifies which tree set it.
            ClsOperateIni.IniWriteValue("Permissions", "sub_deskInfo", pdz_DeskInfo, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_cardLevel", pdz_CardLevel, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_price", pdz_Price, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_card", pdz_Card, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_good", pdz_Good, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_emp", pdz_Emp, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_waiter", pdz_Waiter, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_equipment", pdz_Equipment, iniFilePath);


            ClsOperateIni.IniWriteValue("Permissions", "sub_deskInfo_add", pdz_DeskInfo_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_deskInfo_modify", pdz_DeskInfo_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_deskInfo_delete", pdz_DeskInfo_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_price_modify", pdz_Price_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_price_festival", pdz_Price_Festival, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_cardLevel_add", pdz_CardLevel_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_cardLevel_modify", pdz_CardLevel_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_cardLevel_delete", pdz_CardLevel_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_card_add", pdz_Card_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_card_modify", pdz_Card_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_card_delete", pdz_Card_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_good_add", pdz_Good_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_good_modify", pdz_Good_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_good_delete", pdz_Good_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_equipment_add", pdz_Equipment_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_equipment_modify", pdz_Equipment_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_equipment_delete", pdz_Equipment_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_waiter_add", pdz_Waiter_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_waiter_modify", pdz_Waiter_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_waiter_delete", pdz_Waiter_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_emp_add", pdz_Emp_Add, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_emp_modify", pdz_Emp_Modify, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_emp_delete", pdz_Emp_Delete, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_setting", pdz_Setting, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_moneyScore", pdz_MoneyScore, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_incomeSale", pdz_IncomeSale, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_updateExpired", pdz_UpdateExpired, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_handover", pdz_Handover, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_finaceReport", pdz_FinaceReport, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_clearData", pdz_ClearData, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_clearGood", pdz_CleatGood, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_timeInspector", pdz_TimeInspector, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_negativeAdd", pdz_NegativeAdd, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_negativeGoodIn", pdz_NegativeGoodIn, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_negativeDeposit", pdz_NegativeDeposit, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_tempRebate", pdz_TempRebate, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_otherRebate", pdz_OtherRebate, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_sceneRebate", pdz_SceneRebate, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_pause", pdz_Pause, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_total_round", pdz_Total_Round, iniFilePath);

            ClsOperateIni.IniWriteValue("Permissions", "sub_lightTest", pdz_LightTest, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_tempLight", pdz_TempLight, iniFilePath);
            ClsOperateIni.IniWriteValue("Permissions", "sub_exportCardInfo", pdz_ExportCardInfo, iniFilePath);

            // The modal confirmation is shown only after all the writes above have returned. An
            // exception during any earlier step skips it.
            new FrmDialog("提示", "设置成功",  "1").ShowDialog();
        }

        /// <summary>
        /// Closes the form without saving. Any unsaved tree changes are discarded.
        /// </summary>
        private void buttonX13_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the printer tab. Each printer file is deserialized only if it exists; a missing
        /// file leaves its text box unchanged. Both loads assign the same printSet field, so when
        /// both files exist, printSet afterwards holds the ticket printer's settings. The selection
        /// handlers below overwrite that object before serializing it.
        /// </summary>
        private void initPrintSetting()
        {
            if (File.Exists(sReportPrinterSet))
            {
                // FileMode.Open needs the file to exist, which the File.Exists check just above
                // confirms. The stream is closed before the settings are used, which releases the
                // file so it can be rewritten later.
                Stream = File.Open(sReportPrinterSet, FileMode.Open);
                printSet = (BelbeTix.Controls.clsPrinterSettings)serializer.Deserialize(Stream);
                Stream.Close();
                // PrtSettings is converted from the deserialized object, and only its PrinterName
                // is shown.
                PrtSettings = printSet.getPrinterSettings();
                txtReportPrinterSet.Text = PrtSettings.PrinterName;
            }

            if (File.Exists(sSmallTicketPrinterSet))
            {
                Stream = File.Open(sSmallTicketPrinterSet, FileMode.Open);
                printSet = (BelbeTix.Controls.clsPrinterSettings)serializer.Deserialize(Stream);
                Stream.Close();
                PrtSettings = printSet.getPrinterSettings();
                txtTicketPrinterSet.Text = PrtSettings.PrinterName;
            }

            // Values are copied into the text boxes as they are stored, without parsing. The
            // margins stay strings here and are written back as text by the save handler.
            txtFont.Text = ClsOperateIni.IniReadValue("ticketPrinter", "font", iniFilePath);
            txtTopMargin.Text = ClsOperateIni.IniReadValue("ticketPrinter", "topMargin", iniFilePath);
            txtButtomMargin.Text = ClsOperateIni.IniReadValue("ticketPrinter", "buttomMargin", iniFilePath);
            // Only the exact value "1" checks the box. Any other value, or an empty one, leaves it
            // unchecked.
            cboxIsPrint.Checked = ClsOperateIni.IniReadValue("ticketPrinter", "isPrint", iniFilePath) == "1" ? true : false;
            txtStartNotice.Text = ClsOperateIni.IniReadValue("ticketPrinter", "startNotice", iniFilePath);
            txtEndNotice.Text = ClsOperateIni.IniReadValue("ticketPrinter", "endNotice", iniFilePath);
        }

        /// <summary>
        /// Choosing OK updates the shared printSet with the dialog's PrinterSettings and writes it
        /// to the report printer file. FileMode.Create creates the file or truncates an existing
        /// one, so the previous contents are replaced entirely. Cancel leaves both the file and the
        /// text box untouched.
        /// </summary>
        private void btnSelReportPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog dlg = new PrintDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                printSet.setPrinterSettings(dlg.PrinterSettings);
                Stream = File.Open(sReportPrinterSet, FileMode.Create);
                serializer.Serialize(Stream, printSet);
                Stream.Close();

                txtReportPrinterSet.Text = dlg.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// Works like the report printer handler, but writes to the ticket printer file. Because
        /// printSet is shared, the object serialized here is the same one the report handler
        /// mutates. Each save still writes only the settings just chosen.
        /// </summary>
        private void btnSelTicketPrinterSet_Click(object sender, EventArgs e)
        {
            PrintDialog dlg = new PrintDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                printSet.setPrinterSettings(dlg.PrinterSettings);
                Stream = File.Open(sSmallTicketPrinterSet, FileMode.Create);
                serializer.Serialize(Stream, printSet);
                Stream.Close();

                txtTicketPrinterSet.Text = dlg.PrinterSettings.PrinterName;
            }
        }

        /// <summary>
        /// 选择字体
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            // Builds the font text stored under "font" as "Name,Size" with an optional third field
            // of styles joined by "|". For example, a 9 pt Arial that is bold and italic gives
            // "Arial,9,Bold|Italic". Whatever reads this value has to split on the same
            // separators.
            FontDialog fdlg = new FontDialog();
            if (fdlg.ShowDialog() == DialogResult.OK)
            {

                // Writes the font's description to the console. The value is not used in building
                // the text.
                Console.WriteLine(fdlg.Font.ToString());
                // Styles are appended in a fixed order: Bold, Italic, Underline, Strikeout. The
                // empty-string checks decide whether a "|" separator is needed, so the result
                // never begins with "|" and never contains two in a row.
                string fontStyle = "";
                if (fdlg.Font.Bold)
                    fontStyle = "Bold";
                if (fdlg.Font.Italic)
                {
                    if (fontStyle == "")
                        fontStyle = "Italic";
                    else
                        fontStyle += "|Italic";
                }
                if (fdlg.Font.Underline)
                {
                    if (fontStyle == "")
                        fontStyle = "Underline";
                    else
                        fontStyle += "|Underline";
                }
                if (fdlg.Font.Strikeout)
                {
                    if (fontStyle == "")
                        fontStyle = "Strikeout";
                    else
                        fontStyle += "|Strikeout";
                }

                // When no style is set, the third field is left out entirely, so the text has two
                // comma-separated parts instead of three with an empty tail.
                if (fontStyle == "")
                {
                    txtFont.Text = fdlg.Font.Name + "," + fdlg.Font.Size;
                }
                else
                {
                    txtFont.Text = fdlg.Font.Name + "," + fdlg.Font.Size + "," + fontStyle;
                }
            }
        }

        /// <summary>
        /// Saves the ticket printer tab. Font and margins are written only when their boxes are
        /// non-empty, so clearing a box keeps the previous INI value rather than blanking it. The
        /// margin text is stored unvalidated.
        /// </summary>
        private void buttonX28_Click(object sender, EventArgs e)
        {
            if (txtFont.Text != "")
            {
                ClsOperateIni.IniWriteValue("ticketPrinter", "font", txtFont.Text, iniFilePath);
            }

            if (txtTopMargin.Text != "")
            {
                ClsOperateIni.IniWriteValue("ticketPrinter", "topMargin", txtTopMargin.Text, iniFilePath);
            }

            if (txtButtomMargin.Text != "")
            {
                ClsOperateIni.IniWriteValue("ticketPrinter", "buttomMargin", txtButtomMargin.Text, iniFilePath);
            }

            // Always written, so unchecking the box stores "0" instead of leaving the old value.
            ClsOperateIni.IniWriteValue("ticketPrinter", "isPrint", cboxIsPrint.Checked ? "1" : "0", iniFilePath);

            // Unlike the font and margins, both notices are written even when empty. Clearing a
            // notice box therefore clears the stored notice.
            ClsOperateIni.IniWriteValue("ticketPrinter", "startNotice",  txtStartNotice.Text, iniFilePath);

            ClsOperateIni.IniWriteValue("ticketPrinter", "endNotice", txtEndNotice.Text, iniFilePath);

            // The confirmation appears after all the writes above.
            new FrmDialog("提示", "设置成功",  "1").ShowDialog();
        }

        /// <summary>
        /// Closes the form without saving this tab.
        /// </summary>
        private void buttonX27_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the card display tab from the "showCard" section. Each flag selects one of a pair
        /// of radio buttons: "0" selects one, and any other value, including an empty or missing
        /// one, selects the other.
        /// </summary>
        private void initShowCardSet()
        {
            string canWrite = ClsOperateIni.IniReadValue("showCard", "canWrite", iniFilePath);
            string pwdRequired = ClsOperateIni.IniReadValue("showCard", "pwdRequired", iniFilePath); 
            string round = ClsOperateIni.IniReadValue("showCard", "round", iniFilePath);
            string noneRound = ClsOperateIni.IniReadValue("showCard", "noneRound", iniFilePath);
            string rebate = ClsOperateIni.IniReadValue("showCard", "rebate", iniFilePath);

            if (canWrite == "0")
                radioButton1.Checked = true;
            else
                radioButton2.Checked = true;

            if (pwdRequired == "0")
                radioButton3.Checked = true;
            else
                radioButton4.Checked = true;

            if (round == "0")
                radioButton5.Checked = true;
            else
                radioButton6.Checked = true;

            // This pair is reversed in numbering: "0" selects radioButton8, and anything else
            // selects radioButton7. The save handler writes "1" when radioButton7 is checked, so
            // the mapping round-trips.
            if (noneRound == "0")
                radioButton8.Checked = true;
            else
                radioButton7.Checked = true;

            // Any value other than "0", including empty, checks the box. That is the opposite
            // default from isPrint and the alert sound flags, which check only on "1".
            if (rebate == "0")
                cboxRebate.Checked = false;
            else
                cboxRebate.Checked = true;
        }

        /// <summary>
        /// Each flag becomes "1" when the radio button that init selects for non-"0" values is
        /// checked, and "0" otherwise. Values loaded by initShowCardSet therefore save back
        /// unchanged. An empty stored value is normalized to "1" once saved.
        /// </summary>
        private void buttonX30_Click(object sender, EventArgs e)
        {
            string canWrite = radioButton2.Checked ? "1" : "0";
            string pwdRequired = radioButton4.Checked ? "1" : "0";
            string round = radioButton6.Checked ? "1" : "0";
            string rebate = cboxRebate.Checked ? "1" : "0";
            string noneRound = radioButton7.Checked ? "1" : "0";

            ClsOperateIni.IniWriteValue("showCard", "canWrite", canWrite, iniFilePath);
            ClsOperateIni.IniWriteValue("showCard", "pwdRequired", pwdRequired, iniFilePath);
            ClsOperateIni.IniWriteValue("showCard", "round", round, iniFilePath);
            ClsOperateIni.IniWriteValue("showCard", "noneRound", noneRound, iniFilePath);
            ClsOperateIni.IniWriteValue("showCard", "rebate", rebate, iniFilePath);

            // The confirmation appears after the five writes above.
            new FrmDialog("提示", "设置成功",  "1").ShowDialog();
        }

        /// <summary>
        /// Closes the form without saving the card display tab.
        /// </summary>
        private void buttonX29_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the alert tab from the "alert" section. The two combo boxes get their text
        /// assigned directly, so a stored value that matches none of the list items is still shown
        /// as typed.
        /// </summary>
        private void initAlertDate()
        {
            string timeAlert = ClsOperateIni.IniReadValue("alert", "timeAlert", iniFilePath);
            string moneyAlert = ClsOperateIni.IniReadValue("alert", "moneyAlert", iniFilePath);
            string playsound = ClsOperateIni.IniReadValue("alert", "playsound", iniFilePath);
            string playsoundbirth = ClsOperateIni.IniReadValue("alert", "playsoundbirth", iniFilePath);
            string soundalert = ClsOperateIni.IniReadValue("alert", "soundalert", iniFilePath);
            string soundbirth = ClsOperateIni.IniReadValue("alert", "soundbirth", iniFilePath);


            cboxMoneyAlert.Text = moneyAlert;
            cboxTimeAlert.Text = timeAlert;
            // Only "1" checks either sound box; anything else, including empty, leaves it
            // unchecked.
            cboxPlaySoundAlert.Checked = playsound == "1" ? true : false;
            cboxPlaySoundBirth.Checked = playsoundbirth == "1" ? true : false;
            // Sound file paths are shown as stored. Nothing here checks that the files exist.
            txtAlertSoundPath.Text = soundalert;
            txtBirthSoundPath.Text = soundbirth;

            // The CheckedChanged handlers are called directly with null arguments because
            // assigning Checked the value it already has raises no CheckedChanged event. Calling
            // them here makes their work run for the loaded state either way, so they must accept
            // null sender and e.
            cboxPlaySoundAlert_CheckedChanged(null, null);
            cboxPlaySoundBirth_CheckedChanged(null, null);
        }
    }
}
