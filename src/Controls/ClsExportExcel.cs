/*
 * Exports the rows of a DataGridView to an .xls workbook through Excel automation, after the user
 * picks a path in a save dialog. A merged title row and a merged description row sit above a
 * header row of the grid's column header texts, and each grid cell is then written as text from
 * row 4 down. The chosen path is returned on success, and "-1" is returned when the dialog is
 * cancelled or the export throws. GlobalControl.StartTransion and GlobalControl.EndTransion
 * bracket the Excel work, with the end call placed in finally.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Office.Interop.Excel;


namespace BelbeTix.Controls
{
    public class ClsExportExcel
    {       
        /// <summary>
        /// 导出EXECL
        /// </summary>
        public static string export(string sFileName, string sTitle, string sDescripte, DataGridView dgv, Form _frm)
        {
            // Semicolons are removed from all three strings before use, so "a;b" becomes "ab".
            sFileName = sFileName.Replace(";", "");
            sTitle = sTitle.Replace(";", "");
            sDescripte = sDescripte.Replace(";", "");
            #region
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Execl files (*.xls)|*.xls";
            saveDialog.FilterIndex = 0;
            saveDialog.RestoreDirectory = true;
            saveDialog.CreatePrompt = false;
            saveDialog.Title = "保存";
            saveDialog.FileName = sFileName;
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    GlobalControl.StartTransion();

                    // Missing.Value is passed where the COM call's optional arguments are left at
                    // Excel's defaults.
                    object Nothing = System.Reflection.Missing.Value;

                    Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass(); //Excel对象  
                    excelApp.Visible = false;

                    Microsoft.Office.Interop.Excel.Workbook excelDoc = excelApp.Workbooks.Add(Nothing);
                    Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)excelDoc.ActiveSheet;
                    sheet.Visible = Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible;


                    // The title row spans columns 1 through the grid's column count, so the merge
                    // width follows the grid.
                    Microsoft.Office.Interop.Excel.Range rang = sheet.get_Range(sheet.Cells[1, 1], sheet.Cells[1, dgv.Columns.Count]);
                    rang.MergeCells = true;
                    rang.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    rang.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    rang.Font.Bold = true;
                    rang.Font.ColorIndex = 3;
                    rang.Font.Size = 18;
                    rang.RowHeight = 25;
                    rang.Borders.LineStyle = 1;
                    rang.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                    rang.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal].ColorIndex = 3;
                    // If the title contains ".xls", only the text before its first occurrence is
                    // written, so "Sales.xls" gives "Sales".
                    int tt = sTitle.IndexOf(".xls");
                    if (tt < 0)
                    {
                        excelApp.Cells[1, 1] = sTitle;
                    }
                    else
                    {
                        excelApp.Cells[1, 1] = sTitle.Substring(0, tt);
                    }
                    rang = sheet.get_Range(sheet.Cells[2, 1], sheet.Cells[2, dgv.Columns.Count]);
                    rang.MergeCells = true;
                    rang.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    rang.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    rang.Font.Bold = true;
                    rang.Font.ColorIndex = 0;
                    rang.Font.Size = 16;
                    rang.RowHeight = 18;
                    sheet.Cells[2, 1] = sDescripte;

                    rang = sheet.get_Range(sheet.Cells[3, 1], sheet.Cells[3, dgv.Columns.Count]);
                    rang.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                    rang.VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                    rang.Font.Bold = true;
                    rang.Font.ColorIndex = 0;
                    rang.Font.Size = 12;
                    rang.RowHeight = 15;
                 

                    // Excel cells are 1-based, so grid column i goes to sheet column i + 1 in
                    // header row 3.
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        sheet.Cells[3, (i + 1)] = dgv.Columns[i].HeaderText;
                    }



                    int rowindex = 4;
                    int colindex = 0;
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        // This moves the grid's first displayed row to the row being exported.
                        dgv.FirstDisplayedScrollingRowIndex = i;
                        for (int j = 0; j < dgv.Columns.Count; j++)
                        {
                            colindex = j + 1;
                            // The leading apostrophe makes Excel store the value as text, so
                            // "00123" keeps its zeros; a null cell value yields just the
                            // apostrophe.
                            sheet.Cells[rowindex, colindex] = "'" + dgv.Rows[i].Cells[j].Value;
                        }
                        rowindex++;
                    }
                    // The workbook is saved to the dialog's path, then closed without saving
                    // again, and Excel quits before the path is returned.
                    excelDoc.SaveAs(saveDialog.FileName, Nothing, null, null, false,
                                        false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                        null, null, null, null, null);
                    excelDoc.Close(false, Nothing, Nothing);
                    excelApp.Quit();
                    return saveDialog.FileName;
                }
                catch (Exception e)
                {
                    // On failure, the transition form instance is closed and the exception message
                    // with its stack trace is shown.
                    BelbeTix.Forms.FrmReportTransition.getInstance().Close();
                    ClsMsg.msgBox("导出报表失败", e.Message + "\r\n" + e.StackTrace);
                    return "-1";
                }
                finally
                {
                    // EndTransion runs after success and failure alike, once the return value has
                    // been chosen.
                    GlobalControl.EndTransion();
                }
                
            }
            else
            {
                return "-1";    
            }
            #endregion
        }
    }


}
