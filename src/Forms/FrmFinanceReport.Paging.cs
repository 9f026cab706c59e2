/*
 * Handles page navigation and row drill-down for the finance report form. The static fields hold
 * the paging state: the page query, sort settings, row count and the grid _dg that receives each
 * page. Because they are static, they are shared by every instance of the form. Picking an entry
 * in current loads that page through ClsPageSelect, while all_Click loads the full result instead,
 * and both bind through BindDataToCurrentDGV. Double-clicking a row in one of the report grids
 * opens FrmViewPrint modally with a print type and either a record id or a list of cell values
 * from that row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using DevComponents.DotNetBar;
using BelbeTix.Controls;
using Excel = Microsoft.Office.Interop.Excel;

namespace BelbeTix.Forms
{
    public partial class FrmFinanceReport : Office2007Form
    {
        private static string DEFAULT_DATE = "0001-01-01 00:00:00";
        private static string SelectedNodeText = string.Empty;
        private static FrmFinanceReport _this = null;
        /// <summary>
        /// Grid that page results are bound to; it must be set before a page or the full list is
        /// loaded.
        /// </summary>
        private static DataGridView _dg = null;
        private static string pageSQL = string.Empty;
        private static string sortData = string.Empty;
        private static string sortTable = string.Empty;
        private static int rowCount = 0;
        private static int pageCount = 0;

        /// <summary>
        /// Items in current are zero-based while pages are one-based, so index 2 loads page 3; the
        /// overload that takes sortTable is used only when a sort table is set.
        /// </summary>
        private void current_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalControl.StartTransion();
            int PageIndex = current.SelectedIndex+ 1;

            DataTable dt;

            if (sortTable == string.Empty)
            {
                dt = ClsPageSelect.GetRecordByPageIndex(rowCount, PageIndex, pageSQL, sortData);
            }
            else
            {
                dt = ClsPageSelect.GetRecordByPageIndex(rowCount, PageIndex, pageSQL, sortData, sortTable);
            }          
            BindDataToCurrentDGV(dt);
            GlobalControl.EndTransion();
        }

        /// <summary>
        /// Takes a one-based page number, e.g. 3 sets SelectedIndex 2; an empty page list leaves
        /// the selection untouched.
        /// </summary>
        private void ChangeCurrentPageIndex(int PageIndex)
        {
            if (current.Items.Count < 1)
            {
                return;
            }
            current.SelectedIndex = PageIndex - 1;
        }

        /// <summary>
        /// Column auto-generation is turned off before binding so the grid keeps its designed
        /// columns, and SetSumaryData runs after every rebind, paged or full.
        /// </summary>
        private void BindDataToCurrentDGV(DataTable _dt)
        {
            _dg.AutoGenerateColumns = false;
            _dg.DataSource = _dt;
            SetSumaryData();
        }

        /// <summary>
        /// With no pages listed the click does nothing; otherwise the whole of pageSQL is fetched
        /// in one call and bound to _dg.
        /// </summary>
        private void all_Click(object sender, EventArgs e)
        {
            if (current.Items.Count<1)
            {
                return;
            }
            GlobalControl.StartTransion();
            DataTable dt = ClsPageSelect.GetAllRecord(pageSQL);
            BindDataToCurrentDGV(dt);
            GlobalControl.EndTransion();
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            FrmCheckoutInfo.getInstance().ShowDialog();
        }

        /// <summary>
        /// Opens the record whose id is in Column1 with print type '0' and a null value list.
        /// </summary>
        private void dgCashReport_DoubleClick(object sender, EventArgs e)
        {
            if (dgCashReport.SelectedRows.Count<1)
            {
                return;
            }
            string printType = "0";
            string id = dgCashReport.SelectedRows[0].Cells["Column1"].Value.ToString();
            FrmViewPrint frmPrint = new FrmViewPrint(null, printType, id);
            frmPrint.ShowDialog();
        }

        private void dgStoreDetailReport_DoubleClick(object sender, EventArgs e)
        {
            if (dgStoreDetailReport.SelectedRows.Count<1)
            {
                return;
            }
            // Print type '1' gets nine values copied from the selected row in a fixed column
            // order, with an empty id.
            ArrayList al = new ArrayList();
            
            string printType = "1";
            string id = "";
            al.Add(dgStoreDetailReport.SelectedRows[0].Cells["Column16"].Value.ToString());
            al.Add(dgStoreDetailReport.SelectedRows[0].Cells["Column75"].Value.ToString());
            al.Add(dgStoreDetailReport.SelectedRows[0].Cells["Column17"].Value.ToString());
            al.Add(dgStoreDetailReport.SelectedRows[0].Cells["Column18"].Value.ToString());
            al.Add(dgStoreDetailReport.SelectedRows[0].Cells["Column19"].Value.ToString());
            al.Add(dgStoreDetailReport.SelectedRows[0].Cells["Column79"].Value.ToString());
            al.Add(dgStoreDetailReport.SelectedRows[0].Cells["Column78"].Value.ToString());
            al.Add(dgStoreDetailReport.SelectedRows[0].Cells["Column77"].Value.ToString());
            al.Add(dgStoreDetailReport.SelectedRows[0].Cells["Column20"].Value.ToString());
            FrmViewPrint frmPrint = new FrmViewPrint(al, printType,id);
            frmPrint.ShowDialog();
        }

        private void dgTempSaleReport_DoubleClick(object sender, EventArgs e)
        {
            if (dgTempSaleReport.SelectedRows.Count<1)
            {
                return;
            }
            // Print type '2' gets only the Column21 value and an empty id.
            string printType = "2";
            string id = "";
            ArrayList al = new ArrayList();
            al.Add(dgTempSaleReport.SelectedRows[0].Cells["Column21"].Value.ToString());
            FrmViewPrint frmPrint = new FrmViewPrint(al, printType, id);
            frmPrint.ShowDialog();
        }

        private void dgGoodsOutReport_DoubleClick(object sender, EventArgs e)
        {
            if (dgGoodsOutReport.SelectedRows.Count < 1)
            {
                return;
            }
            string printType = string.Empty;
            // A database null in this cell turns into an empty string through ToString, so a row
            // without an id falls to the else branch and prints from Column39 with type '2'; rows
            // with an id open by id with type '0' and an empty list.
            string id = dgGoodsOutReport.SelectedRows[0].Cells["dataGridViewTextBoxColumn1"].Value.ToString();
            if (id != string.Empty)
            {
                printType = "0";
                FrmViewPrint frmPrint = new FrmViewPrint(new ArrayList(), printType, id);
                frmPrint.ShowDialog();
            }
            else
            {
                printType = "2";
                ArrayList al = new ArrayList();
                al.Add(dgGoodsOutReport.SelectedRows[0].Cells["Column39"].Value.ToString());
                id = "";
                FrmViewPrint frmPrint = new FrmViewPrint(al, printType, id);
                frmPrint.ShowDialog();
            }
        }

        private void dgEquipmentHireReport_DoubleClick(object sender, EventArgs e)
        {
            if (dgEquipmentHireReport.SelectedRows.Count<1)
            {
                return;
            }
            string printType = "0";
            // Rows whose Column64 id is empty open nothing.
            string id = dgEquipmentHireReport.SelectedRows[0].Cells["Column64"].Value.ToString();
            if (id != string.Empty)
            {
                FrmViewPrint frmPrint = new FrmViewPrint(new ArrayList(), printType, id);
                frmPrint.ShowDialog();
            }
        }

        private void dgWaiterPlayReport_DoubleClick(object sender, EventArgs e)
        {
            if (dgWaiterPlayReport.SelectedRows.Count < 1)
            {
                return;
            }
            string printType = "0";
            // Works the same as the equipment hire grid, but keyed by Column65.
            string id = dgWaiterPlayReport.SelectedRows[0].Cells["Column65"].Value.ToString();
            if (id != string.Empty)
            {
                FrmViewPrint frmPrint = new FrmViewPrint(new ArrayList(), printType, id);
                frmPrint.ShowDialog();
            }
        }
    }
}
