/*
 * Loads the settings form's permission controls from stored configuration. Two passwords are read
 * from the t_param_setting table, filtered by the current GlobalControl.symbol, and placed in text
 * boxes. Flags are then read from the "Permissions" section of the INI file at iniFilePath, and
 * each one becomes a check mark on one of two tree views. tvPermissions uses the plain keys and
 * tvDianzhang uses the same keys with a "sub_" prefix, and both trees have the same positional
 * layout. Top-level nodes 0 to 7 hold child nodes, and nodes 8 to 27 stand alone. The method only
 * loads state and writes nothing back.
 */
using BelbeTix.Controls;
using System;
using System.Resources;
using System.Windows.Forms;

namespace BelbeTix.Forms
{
    public partial class FrmMainSetting : FrmBase
    {
        /// <summary>
        /// Works in phases: database passwords, then INI reads into locals, then assignment to tree
        /// nodes, once for each tree. Nodes are found by position, so each tree must have at least
        /// 28 top-level nodes, three children under nodes 0 and 2 to 7, and two under node 1. A
        /// shorter tree throws ArgumentOutOfRangeException at the first missing index. Reordering
        /// nodes in the designer would move flags onto the wrong nodes without any error.
        /// </summary>
        private void initPermissionsSet()
        {
            // 从数据库读取管理密码
            string sql = "SELECT Param_value FROM t_param_setting WHERE Param_name='Manager_pwd' and symbol='" + Convert.ToString(GlobalControl.symbol).Replace("'", "''") + "'";
            // The symbol goes through Convert.ToString and each single quote is doubled, so the
            // value stays inside the quoted SQL literal. The scalar result goes into the text box
            // unchanged.
            string managerPwd = DBO.getInstance().GetExcuteScalar(sql);
            
            // 从数据库读取店长密码
            sql = "SELECT Param_value FROM t_param_setting WHERE Param_name='Dianzhang_pwd' and symbol='" + Convert.ToString(GlobalControl.symbol).Replace("'", "''") + "'";
            // Same query shape as the manager password, differing only in Param_name, so both
            // passwords come from rows for the same symbol.
            string dianzhangPwd = DBO.getInstance().GetExcuteScalar(sql);
            
            // 设置密码框
            txtManagePwd.Text = managerPwd;
            // Both passwords are shown exactly as read from the table, with no transformation
            // between query and text box.
            txtDianzhangPwd.Text = dianzhangPwd;
            
            // 展开所有节点
            tvPermissions.ExpandAll();
            
            // 从INI文件读取权限
            string deskInfo = ClsOperateIni.IniReadValue("Permissions", "deskInfo", iniFilePath);
            // Every key is read from the single "Permissions" section of the same file. Values
            // stay raw strings and are only interpreted later, when they are compared with "1".
            string cardLevel = ClsOperateIni.IniReadValue("Permissions", "cardLevel", iniFilePath);
            string price = ClsOperateIni.IniReadValue("Permissions", "price", iniFilePath);
            string card = ClsOperateIni.IniReadValue("Permissions", "card", iniFilePath);
            string good = ClsOperateIni.IniReadValue("Permissions", "good", iniFilePath);
            string emp = ClsOperateIni.IniReadValue("Permissions", "emp", iniFilePath);
            string waiter = ClsOperateIni.IniReadValue("Permissions", "waiter", iniFilePath);
            string equipment = ClsOperateIni.IniReadValue("Permissions", "equipment", iniFilePath);
            // Child keys join the group key and an action with an underscore. For example,
            // "deskInfo_add" feeds tvPermissions.Nodes[0].Nodes[0] and "deskInfo_delete" feeds
            // Nodes[0].Nodes[2].
            string deskInfoAdd = ClsOperateIni.IniReadValue("Permissions", "deskInfo_add", iniFilePath);
            string deskInfoModify = ClsOperateIni.IniReadValue("Permissions", "deskInfo_modify", iniFilePath);
            string deskInfoDelete = ClsOperateIni.IniReadValue("Permissions", "deskInfo_delete", iniFilePath);
            string cardLevelAdd = ClsOperateIni.IniReadValue("Permissions", "cardLevel_add", iniFilePath);
            string cardLevelModify = ClsOperateIni.IniReadValue("Permissions", "cardLevel_modify", iniFilePath);
            string cardLevelDelete = ClsOperateIni.IniReadValue("Permissions", "cardLevel_delete", iniFilePath);
            // The price group has only two child keys, modify and festival, matching the two child
            // nodes under Nodes[1]. Unlike the other groups, it has no add or delete entry.
            string priceModify = ClsOperateIni.IniReadValue("Permissions", "price_modify", iniFilePath);
            string priceFestival = ClsOperateIni.IniReadValue("Permissions", "price_festival", iniFilePath);
            string cardAdd = ClsOperateIni.IniReadValue("Permissions", "card_add", iniFilePath);
            string cardModify = ClsOperateIni.IniReadValue("Permissions", "card_modify", iniFilePath);
            string cardDelete = ClsOperateIni.IniReadValue("Permissions", "card_delete", iniFilePath);
            string goodAdd = ClsOperateIni.IniReadValue("Permissions", "good_add", iniFilePath);
            string goodModify = ClsOperateIni.IniReadValue("Permissions", "good_modify", iniFilePath);
            string goodDelete = ClsOperateIni.IniReadValue("Permissions", "good_delete", iniFilePath);
            string equipmentAdd = ClsOperateIni.IniReadValue("Permissions", "equipment_add", iniFilePath);
            string equipmentModify = ClsOperateIni.IniReadValue("Permissions", "equipment_modify", iniFilePath);
            string equipmentDelete = ClsOperateIni.IniReadValue("Permissions", "equipment_delete", iniFilePath);
            string waiterAdd = ClsOperateIni.IniReadValue("Permissions", "waiter_add", iniFilePath);
            string waiterModify = ClsOperateIni.IniReadValue("Permissions", "waiter_modify", iniFilePath);
            string waiterDelete = ClsOperateIni.IniReadValue("Permissions", "waiter_delete", iniFilePath);
            string empAdd = ClsOperateIni.IniReadValue("Permissions", "emp_add", iniFilePath);
            string empModify = ClsOperateIni.IniReadValue("Permissions", "emp_modify", iniFilePath);
            string empDelete = ClsOperateIni.IniReadValue("Permissions", "emp_delete", iniFilePath);
            // From here on, each key maps to a standalone top-level node, indexes 8 to 27, in the
            // order the keys are read here.
            string setting = ClsOperateIni.IniReadValue("Permissions", "setting", iniFilePath);
            string moneyScore = ClsOperateIni.IniReadValue("Permissions", "moneyScore", iniFilePath);
            string incomeSale = ClsOperateIni.IniReadValue("Permissions", "incomeSale", iniFilePath);
            string updateExpired = ClsOperateIni.IniReadValue("Permissions", "updateExpired", iniFilePath);
            string handover = ClsOperateIni.IniReadValue("Permissions", "handover", iniFilePath);
            string finaceReport = ClsOperateIni.IniReadValue("Permissions", "finaceReport", iniFilePath);
            string clearData = ClsOperateIni.IniReadValue("Permissions", "clearData", iniFilePath);
            string clearGood = ClsOperateIni.IniReadValue("Permissions", "clearGood", iniFilePath);
            string timeInspector = ClsOperateIni.IniReadValue("Permissions", "timeInspector", iniFilePath);
            string negativeAdd = ClsOperateIni.IniReadValue("Permissions", "negativeAdd", iniFilePath);
            string negativeGoodIn = ClsOperateIni.IniReadValue("Permissions", "negativeGoodIn", iniFilePath);
            string negativeDeposit = ClsOperateIni.IniReadValue("Permissions", "negativeDeposit", iniFilePath);
            string tempRebate = ClsOperateIni.IniReadValue("Permissions", "tempRebate", iniFilePath);
            string otherRebate = ClsOperateIni.IniReadValue("Permissions", "otherRebate", iniFilePath);
            string sceneRebate = ClsOperateIni.IniReadValue("Permissions", "sceneRebate", iniFilePath);
            string pause = ClsOperateIni.IniReadValue("Permissions", "pause", iniFilePath);
            // This key is spelled "total_round" with an underscore, unlike the camel-case keys
            // around it. The "sub_" variant keeps the same spelling, so both must match the INI
            // file exactly.
            string totalRound = ClsOperateIni.IniReadValue("Permissions", "total_round", iniFilePath);
            string lightTest = ClsOperateIni.IniReadValue("Permissions", "lightTest", iniFilePath);
            string tempLight = ClsOperateIni.IniReadValue("Permissions", "tempLight", iniFilePath);
            string exportCardInfo = ClsOperateIni.IniReadValue("Permissions", "exportCardInfo", iniFilePath);
            
            // 设置管理权限树
            tvPermissions.Nodes[0].Checked = deskInfo == "1";
            // Node order differs from read order: cardLevel goes to index 2 and price to index 1.
            // A node is checked only when its value is exactly "1". Values such as "0", "true", "
            // 1" or an empty string all leave it unchecked. For example, cardLevel=1 gives
            // Nodes[2].Checked = true, and cardLevel=yes gives false.
            tvPermissions.Nodes[2].Checked = cardLevel == "1";
            tvPermissions.Nodes[1].Checked = price == "1";
            tvPermissions.Nodes[3].Checked = card == "1";
            tvPermissions.Nodes[4].Checked = good == "1";
            tvPermissions.Nodes[5].Checked = equipment == "1";
            tvPermissions.Nodes[6].Checked = waiter == "1";
            tvPermissions.Nodes[7].Checked = emp == "1";
            // All group-level flags above are written before any child flags, so the last value
            // each child node receives is its own stored flag. Each child is set from its own key,
            // not its parent's. With deskInfo=0 and deskInfo_add=1, the group node ends up
            // unchecked and its first child checked.
            tvPermissions.Nodes[0].Nodes[0].Checked = deskInfoAdd == "1";
            tvPermissions.Nodes[0].Nodes[1].Checked = deskInfoModify == "1";
            tvPermissions.Nodes[0].Nodes[2].Checked = deskInfoDelete == "1";
            tvPermissions.Nodes[2].Nodes[0].Checked = cardLevelAdd == "1";
            tvPermissions.Nodes[2].Nodes[1].Checked = cardLevelModify == "1";
            tvPermissions.Nodes[2].Nodes[2].Checked = cardLevelDelete == "1";
            // price_modify and price_festival go under Nodes[1], following the swapped placement
            // of price and cardLevel above.
            tvPermissions.Nodes[1].Nodes[0].Checked = priceModify == "1";
            tvPermissions.Nodes[1].Nodes[1].Checked = priceFestival == "1";
            tvPermissions.Nodes[3].Nodes[0].Checked = cardAdd == "1";
            tvPermissions.Nodes[3].Nodes[1].Checked = cardModify == "1";
            tvPermissions.Nodes[3].Nodes[2].Checked = cardDelete == "1";
            tvPermissions.Nodes[4].Nodes[0].Checked = goodAdd == "1";
            tvPermissions.Nodes[4].Nodes[1].Checked = goodModify == "1";
            tvPermissions.Nodes[4].Nodes[2].Checked = goodDelete == "1";
            tvPermissions.Nodes[5].Nodes[0].Checked = equipmentAdd == "1";
            tvPermissions.Nodes[5].Nodes[1].Checked = equipmentModify == "1";
            tvPermissions.Nodes[5].Nodes[2].Checked = equipmentDelete == "1";
            tvPermissions.Nodes[6].Nodes[0].Checked = waiterAdd == "1";
            tvPermissions.Nodes[6].Nodes[1].Checked = waiterModify == "1";
            tvPermissions.Nodes[6].Nodes[2].Checked = waiterDelete == "1";
            tvPermissions.Nodes[7].Nodes[0].Checked = empAdd == "1";
            tvPermissions.Nodes[7].Nodes[1].Checked = empModify == "1";
            tvPermissions.Nodes[7].Nodes[2].Checked = empDelete == "1";
            // Standalone flags follow read order from index 8. For example, handover lands at 12,
            // clearData at 14 and exportCardInfo at 27.
            tvPermissions.Nodes[8].Checked = setting == "1";
            tvPermissions.Nodes[9].Checked = moneyScore == "1";
            tvPermissions.Nodes[10].Checked = incomeSale == "1";
            tvPermissions.Nodes[11].Checked = updateExpired == "1";
            tvPermissions.Nodes[12].Checked = handover == "1";
            tvPermissions.Nodes[13].Checked = finaceReport == "1";
            tvPermissions.Nodes[14].Checked = clearData == "1";
            tvPermissions.Nodes[15].Checked = clearGood == "1";
            tvPermissions.Nodes[16].Checked = timeInspector == "1";
            tvPermissions.Nodes[17].Checked = negativeAdd == "1";
            tvPermissions.Nodes[18].Checked = negativeGoodIn == "1";
            tvPermissions.Nodes[19].Checked = negativeDeposit == "1";
            tvPermissions.Nodes[20].Checked = tempRebate == "1";
            tvPermissions.Nodes[21].Checked = otherRebate == "1";
            tvPermissions.Nodes[22].Checked = sceneRebate == "1";
            tvPermissions.Nodes[23].Checked = pause == "1";
            tvPermissions.Nodes[24].Checked = totalRound == "1";
            tvPermissions.Nodes[25].Checked = lightTest == "1";
            tvPermissions.Nodes[26].Checked = tempLight == "1";
            // This is the highest index written, so tvPermissions needs at least 28 top-level
            // nodes for the method to finish.
            tvPermissions.Nodes[27].Checked = exportCardInfo == "1";
            
            // 展开特权设置树
            tvDianzhang.ExpandAll();
            
            // 从INI文件读取特权
            string subDeskInfo = ClsOperateIni.IniReadValue("Permissions", "sub_deskInfo", iniFilePath);
            // The second set repeats every key of the first with a "sub_" prefix, giving each
            // permission one flag per tree. Both sets come from the same section of the same file.
            string subCardLevel = ClsOperateIni.IniReadValue("Permissions", "sub_cardLevel", iniFilePath);
            string subPrice = ClsOperateIni.IniReadValue("Permissions", "sub_price", iniFilePath);
            string subCard = ClsOperateIni.IniReadValue("Permissions", "sub_card", iniFilePath);
            string subGood = ClsOperateIni.IniReadValue("Permissions", "sub_good", iniFilePath);
            string subEmp = ClsOperateIni.IniReadValue("Permissions", "sub_emp", iniFilePath);
            string subWaiter = ClsOperateIni.IniReadValue("Permissions", "sub_waiter", iniFilePath);
            string subEquipment = ClsOperateIni.IniReadValue("Permissions", "sub_equipment", iniFilePath);
            // Prefixed child keys follow the same pattern. For example, "sub_deskInfo_add" lands
            // on tvDianzhang.Nodes[0].Nodes[0] and "sub_price_festival" on Nodes[1].Nodes[1].
            string subDeskInfoAdd = ClsOperateIni.IniReadValue("Permissions", "sub_deskInfo_add", iniFilePath);
            string subDeskInfoModify = ClsOperateIni.IniReadValue("Permissions", "sub_deskInfo_modify", iniFilePath);
            string subDeskInfoDelete = ClsOperateIni.IniReadValue("Permissions", "sub_deskInfo_delete", iniFilePath);
            string subCardLevelAdd = ClsOperateIni.IniReadValue("Permissions", "sub_cardLevel_add", iniFilePath);
            string subCardLevelModify = ClsOperateIni.IniReadValue("Permissions", "sub_cardLevel_modify", iniFilePath);
            string subCardLevelDelete = ClsOperateIni.IniReadValue("Permissions", "sub_cardLevel_delete", iniFilePath);
            string subPriceModify = ClsOperateIni.IniReadValue("Permissions", "sub_price_modify", iniFilePath);
            string subPriceFestival = ClsOperateIni.IniReadValue("Permissions", "sub_price_festival", iniFilePath);
            string subCardAdd = ClsOperateIni.IniReadValue("Permissions", "sub_card_add", iniFilePath);
            string subCardModify = ClsOperateIni.IniReadValue("Permissions", "sub_card_modify", iniFilePath);
            string subCardDelete = ClsOperateIni.IniReadValue("Permissions", "sub_card_delete", iniFilePath);
            string subGoodAdd = ClsOperateIni.IniReadValue("Permissions", "sub_good_add", iniFilePath);
            string subGoodModify = ClsOperateIni.IniReadValue("Permissions", "sub_good_modify", iniFilePath);
            string subGoodDelete = ClsOperateIni.IniReadValue("Permissions", "sub_good_delete", iniFilePath);
            string subEquipmentAdd = ClsOperateIni.IniReadValue("Permissions", "sub_equipment_add", iniFilePath);
            string subEquipmentModify = ClsOperateIni.IniReadValue("Permissions", "sub_equipment_modify", iniFilePath);
            string subEquipmentDelete = ClsOperateIni.IniReadValue("Permissions", "sub_equipment_delete", iniFilePath);
            string subWaiterAdd = ClsOperateIni.IniReadValue("Permissions", "sub_waiter_add", iniFilePath);
            string subWaiterModify = ClsOperateIni.IniReadValue("Permissions", "sub_waiter_modify", iniFilePath);
            string subWaiterDelete = ClsOperateIni.IniReadValue("Permissions", "sub_waiter_delete", iniFilePath);
            string subEmpAdd = ClsOperateIni.IniReadValue("Permissions", "sub_emp_add", iniFilePath);
            string subEmpModify = ClsOperateIni.IniReadValue("Permissions", "sub_emp_modify", iniFilePath);
            string subEmpDelete = ClsOperateIni.IniReadValue("Permissions", "sub_emp_delete", iniFilePath);
            string subSetting = ClsOperateIni.IniReadValue("Permissions", "sub_setting", iniFilePath);
            string subMoneyScore = ClsOperateIni.IniReadValue("Permissions", "sub_moneyScore", iniFilePath);
            string subIncomeSale = ClsOperateIni.IniReadValue("Permissions", "sub_incomeSale", iniFilePath);
            string subUpdateExpired = ClsOperateIni.IniReadValue("Permissions", "sub_updateExpired", iniFilePath);
            string subHandover = ClsOperateIni.IniReadValue("Permissions", "sub_handover", iniFilePath);
            string subFinaceReport = ClsOperateIni.IniReadValue("Permissions", "sub_finaceReport", iniFilePath);
            string subClearData = ClsOperateIni.IniReadValue("Permissions", "sub_clearData", iniFilePath);
            string subClearGood = ClsOperateIni.IniReadValue("Permissions", "sub_clearGood", iniFilePath);
            string subTimeInspector = ClsOperateIni.IniReadValue("Permissions", "sub_timeInspector", iniFilePath);
            string subNegativeAdd = ClsOperateIni.IniReadValue("Permissions", "sub_negativeAdd", iniFilePath);
            string subNegativeGoodIn = ClsOperateIni.IniReadValue("Permissions", "sub_negativeGoodIn", iniFilePath);
            string subNegativeDeposit = ClsOperateIni.IniReadValue("Permissions", "sub_negativeDeposit", iniFilePath);
            string subTempRebate = ClsOperateIni.IniReadValue("Permissions", "sub_tempRebate", iniFilePath);
            string subOtherRebate = ClsOperateIni.IniReadValue("Permissions", "sub_otherRebate", iniFilePath);
            string subSceneRebate = ClsOperateIni.IniReadValue("Permissions", "sub_sceneRebate", iniFilePath);
            string subPause = ClsOperateIni.IniReadValue("Permissions", "sub_pause", iniFilePath);
            // The "sub_total_round" key keeps the underscore spelling of its unprefixed
            // counterpart.
            string subTotalRound = ClsOperateIni.IniReadValue("Permissions", "sub_total_round", iniFilePath);
            string subLightTest = ClsOperateIni.IniReadValue("Permissions", "sub_lightTest", iniFilePath);
            string subTempLight = ClsOperateIni.IniReadValue("Permissions", "sub_tempLight", iniFilePath);
            string subExportCardInfo = ClsOperateIni.IniReadValue("Permissions", "sub_exportCardInfo", iniFilePath);
            
            // 设置特权设置树
            tvDianzhang.Nodes[0].Checked = subDeskInfo == "1";
            // tvDianzhang uses the same positional layout and the same exact-"1" rule as
            // tvPermissions, including price at index 1 and cardLevel at index 2. It must
            // therefore have the same node shape, or indexing throws.
            tvDianzhang.Nodes[2].Checked = subCardLevel == "1";
            tvDianzhang.Nodes[1].Checked = subPrice == "1";
            tvDianzhang.Nodes[3].Checked = subCard == "1";
            tvDianzhang.Nodes[4].Checked = subGood == "1";
            tvDianzhang.Nodes[5].Checked = subEquipment == "1";
            tvDianzhang.Nodes[6].Checked = subWaiter == "1";
            tvDianzhang.Nodes[7].Checked = subEmp == "1";
            // As with the first tree, group nodes are set before their children, so each child
            // ends on the value of its own "sub_" key.
            tvDianzhang.Nodes[0].Nodes[0].Checked = subDeskInfoAdd == "1";
            tvDianzhang.Nodes[0].Nodes[1].Checked = subDeskInfoModify == "1";
            tvDianzhang.Nodes[0].Nodes[2].Checked = subDeskInfoDelete == "1";
            tvDianzhang.Nodes[2].Nodes[0].Checked = subCardLevelAdd == "1";
            tvDianzhang.Nodes[2].Nodes[1].Checked = subCardLevelModify == "1";
            tvDianzhang.Nodes[2].Nodes[2].Checked = subCardLevelDelete == "1";
            tvDianzhang.Nodes[1].Nodes[0].Checked = subPriceModify == "1";
            tvDianzhang.Nodes[1].Nodes[1].Checked = subPriceFestival == "1";
            tvDianzhang.Nodes[3].Nodes[0].Checked = subCardAdd == "1";
            tvDianzhang.Nodes[3].Nodes[1].Checked = subCardModify == "1";
            tvDianzhang.Nodes[3].Nodes[2].Checked = subCardDelete == "1";
            tvDianzhang.Nodes[4].Nodes[0].Checked = subGoodAdd == "1";
            tvDianzhang.Nodes[4].Nodes[1].Checked = subGoodModify == "1";
            tvDianzhang.Nodes[4].Nodes[2].Checked = subGoodDelete == "1";
            tvDianzhang.Nodes[5].Nodes[0].Checked = subEquipmentAdd == "1";
            tvDianzhang.Nodes[5].Nodes[1].Checked = subEquipmentModify == "1";
            tvDianzhang.Nodes[5].Nodes[2].Checked = subEquipmentDelete == "1";
            tvDianzhang.Nodes[6].Nodes[0].Checked = subWaiterAdd == "1";
            tvDianzhang.Nodes[6].Nodes[1].Checked = subWaiterModify == "1";
            tvDianzhang.Nodes[6].Nodes[2].Checked = subWaiterDelete == "1";
            tvDianzhang.Nodes[7].Nodes[0].Checked = subEmpAdd == "1";
            tvDianzhang.Nodes[7].Nodes[1].Checked = subEmpModify == "1";
            tvDianzhang.Nodes[7].Nodes[2].Checked = subEmpDelete == "1";
            // Standalone prefixed flags fill indexes 8 to 27 in read order. For example,
            // sub_handover goes to 12 and sub_tempLight to 26.
            tvDianzhang.Nodes[8].Checked = subSetting == "1";
            tvDianzhang.Nodes[9].Checked = subMoneyScore == "1";
            tvDianzhang.Nodes[10].Checked = subIncomeSale == "1";
            tvDianzhang.Nodes[11].Checked = subUpdateExpired == "1";
            tvDianzhang.Nodes[12].Checked = subHandover == "1";
            tvDianzhang.Nodes[13].Checked = subFinaceReport == "1";
            tvDianzhang.Nodes[14].Checked = subClearData == "1";
            tvDianzhang.Nodes[15].Checked = subClearGood == "1";
            tvDianzhang.Nodes[16].Checked = subTimeInspector == "1";
            tvDianzhang.Nodes[17].Checked = subNegativeAdd == "1";
            tvDianzhang.Nodes[18].Checked = subNegativeGoodIn == "1";
            tvDianzhang.Nodes[19].Checked = subNegativeDeposit == "1";
            tvDianzhang.Nodes[20].Checked = subTempRebate == "1";
            tvDianzhang.Nodes[21].Checked = subOtherRebate == "1";
            tvDianzhang.Nodes[22].Checked = subSceneRebate == "1";
            tvDianzhang.Nodes[23].Checked = subPause == "1";
            tvDianzhang.Nodes[24].Checked = subTotalRound == "1";
            tvDianzhang.Nodes[25].Checked = subLightTest == "1";
            tvDianzhang.Nodes[26].Checked = subTempLight == "1";
            // Last assignment, and again the highest index used. After this both trees reflect the
            // INI file, and nothing is saved by this method.
            tvDianzhang.Nodes[27].Checked = subExportCardInfo == "1";
        }
    }
}
