// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program that is not here). It has
// only the members the program calls (src/Controls/ClsExportExcel.cs). Cells keep their values;
// formatting is accepted and has no effect; Workbook.SaveAs writes the cells to the file as
// tab-separated rows (UTF-8), so an export can be read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetVisibility { xlSheetHidden = 0, xlSheetVeryHidden = 2, xlSheetVisible = -1 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10, xlInsideVertical = 11, xlInsideHorizontal = 12 }
    public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class Application
    {
        private readonly Workbooks _workbooks;

        public Application()
        {
            _workbooks = new Workbooks(this);
        }

        public bool Visible { get; set; }
        public Workbooks Workbooks { get { return _workbooks; } }
        internal Workbook ActiveWorkbook { get; set; }

        /// <summary>The cells of the active sheet.</summary>
        public Range Cells { get { return ((Worksheet)ActiveWorkbook.ActiveSheet).Cells; } }

        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application _app;

        internal Workbooks(Application app)
        {
            _app = app;
        }

        public Workbook Add(object template)
        {
            _app.ActiveWorkbook = new Workbook();
            return _app.ActiveWorkbook;
        }
    }

    public class Workbook
    {
        private readonly Worksheet _sheet = new Worksheet();

        public object ActiveSheet { get { return _sheet; } }

        /// <summary>Writes the active sheet's cells to Filename as tab-separated rows.</summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            File.WriteAllText(Filename.ToString(), _sheet.ToText(), Encoding.UTF8);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public class Worksheet
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> values = new SortedDictionary<int, SortedDictionary<int, object>>();

        public XlSheetVisibility Visible { get; set; }
        public Range Cells { get { return new Range(this, 1, 1); } }

        public Range get_Range(object Cell1, object Cell2)
        {
            return (Range)Cell1;
        }

        internal string ToText()
        {
            StringBuilder sb = new StringBuilder();
            int lastRow = 0;
            foreach (KeyValuePair<int, SortedDictionary<int, object>> row in values)
            {
                for (; lastRow < row.Key - 1; lastRow++)
                    sb.Append("\r\n");
                int col = 1;
                foreach (KeyValuePair<int, object> cell in row.Value)
                {
                    for (; col < cell.Key; col++)
                        sb.Append('\t');
                    sb.Append(cell.Value);
                }
                sb.Append("\r\n");
                lastRow = row.Key;
            }
            return sb.ToString();
        }
    }

    /// <summary>A cell (or a block starting at it). Indexing counts from this cell, as in Excel.</summary>
    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly int _row;
        private readonly int _col;

        internal Range(Worksheet sheet, int row, int col)
        {
            _sheet = sheet;
            _row = row;
            _col = col;
            Font = new Font();
            Borders = new Borders();
        }

        /// <summary>
        /// Get: the cell at (row, col) counted from this one. Set: its value; a leading apostrophe
        /// marks text, as in Excel, and is not kept.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(_sheet, _row + Convert.ToInt32(RowIndex) - 1, _col + Convert.ToInt32(ColumnIndex) - 1); }
            set
            {
                int r = _row + Convert.ToInt32(RowIndex) - 1;
                if (!_sheet.values.ContainsKey(r))
                    _sheet.values[r] = new SortedDictionary<int, object>();
                string s = value as string;
                _sheet.values[r][_col + Convert.ToInt32(ColumnIndex) - 1] = s != null && s.StartsWith("'") ? s.Substring(1) : value;
            }
        }

        public object MergeCells { get; set; }
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
        public object RowHeight { get; set; }
        public Font Font { get; private set; }
        public Borders Borders { get; private set; }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object ColorIndex { get; set; }
        public object Size { get; set; }
    }

    public class Border
    {
        public object LineStyle { get; set; }
        public object ColorIndex { get; set; }
    }

    public class Borders
    {
        public object LineStyle { get; set; }

        public Border this[XlBordersIndex Index]
        {
            get { return new Border(); }
        }
    }
}
