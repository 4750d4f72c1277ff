// Stand-in for Microsoft.Office.Interop.Excel (the Excel host program driven over COM), with just
// the members QUADADEX.Utility's ExcelHelper calls. There is no Excel and no COM here: the workbook
// really opens the template with NPOI (WorkbookFactory tells .xls from .xlsx by the file's content),
// keeps the cells that are written, and SaveAs really writes them: in the workbook's own format,
// or as CSV, tab-separated text or an HTML table for those formats. Indexes are 1-based as in Excel.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>SaveAs access modes.</summary>
    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3
    }

    /// <summary>SaveAs file formats.</summary>
    public enum XlFileFormat
    {
        xlCSV = 6,
        xlTextWindows = 20,
        xlHtml = 44
    }

    /// <summary>Horizontal alignment.</summary>
    public enum XlHAlign
    {
        xlHAlignCenter = -4108
    }

    /// <summary>Vertical alignment.</summary>
    public enum XlVAlign
    {
        xlVAlignCenter = -4108
    }

    /// <summary>The Excel application: holds the open workbooks.</summary>
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public bool Visible { get; set; }

        public bool AlertBeforeOverwriting { get; set; }

        public Workbooks Workbooks { get; private set; }

        /// <summary>The sheets of the active (last opened) workbook.</summary>
        public Sheets Sheets
        {
            get
            {
                if (Workbooks.Active == null) throw new InvalidOperationException("No workbook is open.");
                return Workbooks.Active.Sheets;
            }
        }

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    /// <summary>The open workbooks of an application.</summary>
    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        internal Workbooks(Application app)
        {
        }

        internal Workbook Active
        {
            get { return open.Count == 0 ? null : open[open.Count - 1]; }
        }

        /// <summary>Opens a workbook file; only the file name is used.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            IWorkbook book;
            using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                book = WorkbookFactory.Create(fs);
            }
            Workbook wb = new Workbook(this, book);
            open.Add(wb);
            return wb;
        }

        public void Close()
        {
            open.Clear();
        }

        internal void Remove(Workbook wb)
        {
            open.Remove(wb);
        }
    }

    /// <summary>A workbook held in memory by NPOI.</summary>
    public class Workbook
    {
        private readonly Workbooks owner;
        internal readonly IWorkbook Book;

        internal Workbook(Workbooks owner, IWorkbook book)
        {
            this.owner = owner;
            Book = book;
            Sheets = new Sheets(this);
        }

        public Sheets Sheets { get; private set; }

        /// <summary>Saves to Filename: CSV / tab-separated text of the active sheet, HTML of every
        /// sheet, otherwise the workbook's own format (.xls or .xlsx, as opened).</summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string file = Convert.ToString(Filename);
            if (FileFormat is XlFileFormat && (XlFileFormat)FileFormat == XlFileFormat.xlCSV)
            {
                File.WriteAllText(file, ToDelimited(Book.GetSheetAt(Book.ActiveSheetIndex), ','), Encoding.Default);
            }
            else if (FileFormat is XlFileFormat && (XlFileFormat)FileFormat == XlFileFormat.xlTextWindows)
            {
                File.WriteAllText(file, ToDelimited(Book.GetSheetAt(Book.ActiveSheetIndex), '\t'), Encoding.Default);
            }
            else if (FileFormat is XlFileFormat && (XlFileFormat)FileFormat == XlFileFormat.xlHtml)
            {
                File.WriteAllText(file, ToHtml(), Encoding.UTF8);
            }
            else
            {
                // Any other FileFormat writes the workbook in the format it was opened in,
                // whatever the extension of Filename. Excel would convert to the requested format
                // instead.
                using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
                {
                    Book.Write(fs);
                }
            }
        }

        /// <summary>
        /// SaveChanges and Filename are ignored, so closing never saves. Excel saves when
        /// SaveChanges is true.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            owner.Remove(this);
        }

        /// <summary>The shown text of every cell of a sheet, row by row.</summary>
        private List<List<string>> Texts(ISheet sheet)
        {
            DataFormatter formatter = new DataFormatter();
            IFormulaEvaluator evaluator = Book.GetCreationHelper().CreateFormulaEvaluator();
            List<List<string>> rows = new List<List<string>>();
            for (int r = 0; r <= sheet.LastRowNum; r++)
            {
                List<string> cells = new List<string>();
                IRow row = sheet.GetRow(r);
                for (int c = 0; row != null && c < row.LastCellNum; c++)
                {
                    ICell cell = row.GetCell(c);
                    cells.Add(cell == null ? "" : formatter.FormatCellValue(cell, evaluator));
                }
                rows.Add(cells);
            }
            return rows;
        }

        private string ToDelimited(ISheet sheet, char separator)
        {
            StringBuilder sb = new StringBuilder();
            foreach (List<string> row in Texts(sheet))
            {
                for (int c = 0; c < row.Count; c++)
                {
                    string v = row[c];
                    if (v.IndexOf(separator) >= 0 || v.IndexOf('"') >= 0 || v.IndexOf('\n') >= 0)
                    {
                        v = "\"" + v.Replace("\"", "\"\"") + "\"";
                    }
                    sb.Append(c == 0 ? "" : separator.ToString()).Append(v);
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        private string ToHtml()
        {
            StringBuilder sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>\r\n");
            for (int i = 0; i < Book.NumberOfSheets; i++)
            {
                ISheet sheet = Book.GetSheetAt(i);
                sb.Append("<h3>").Append(WebUtility.HtmlEncode(sheet.SheetName)).Append("</h3>\r\n<table border=\"1\">\r\n");
                foreach (List<string> row in Texts(sheet))
                {
                    sb.Append("<tr>");
                    foreach (string v in row)
                    {
                        sb.Append("<td>").Append(WebUtility.HtmlEncode(v)).Append("</td>");
                    }
                    sb.Append("</tr>\r\n");
                }
                sb.Append("</table>\r\n");
            }
            return sb.Append("</body></html>\r\n").ToString();
        }
    }

    /// <summary>The sheets of a workbook.</summary>
    public class Sheets
    {
        private readonly Workbook book;

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        public int Count
        {
            get { return book.Book.NumberOfSheets; }
        }

        /// <summary>The sheet at a 1-based index.</summary>
        public object this[object Index]
        {
            get
            {
                int i = Convert.ToInt32(Index);
                if (i < 1 || i > Count) throw new ArgumentOutOfRangeException("Index", Index, "Invalid sheet index.");
                return new Worksheet(book, book.Book.GetSheetAt(i - 1));
            }
        }
    }

    /// <summary>A worksheet.</summary>
    public class Worksheet
    {
        private readonly Workbook book;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook book, ISheet sheet)
        {
            this.book = book;
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { book.Book.SetSheetName(book.Book.GetSheetIndex(Sheet), value); }
        }

        /// <summary>All cells of the sheet; Cells[row, column] is one cell.</summary>
        public Range Cells
        {
            // This range is only cell A1, so set_Value or ClearContents on Cells alone touches one
            // cell. In Excel, Cells covers the whole sheet.
            get { return new Range(this, 1, 1, 1, 1); }
        }

        /// <summary>Range[cell1, cell2]: the block between two cells.</summary>
        public RangeIndexer Range
        {
            get { return new RangeIndexer(this); }
        }
    }

    /// <summary>The Worksheet.Range[cell1, cell2] accessor.</summary>
    public class RangeIndexer
    {
        private readonly Worksheet sheet;

        internal RangeIndexer(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object Cell1, object Cell2]
        {
            get
            {
                Range a = (Range)Cell1;
                Range b = Cell2 == null ? a : (Range)Cell2;
                int row = System.Math.Min(a.Row, b.Row), col = System.Math.Min(a.Column, b.Column);
                return new Range(sheet, row, col, System.Math.Max(a.Row, b.Row) - row + 1, System.Math.Max(a.Column, b.Column) - col + 1);
            }
        }
    }

    /// <summary>A block of cells (1-based).</summary>
    public class Range
    {
        private readonly Worksheet sheet;
        internal readonly int Row, Column, Rows, Columns;

        internal Range(Worksheet sheet, int row, int column, int rows, int columns)
        {
            // Excel reports a row or column below 1 as a COM error rather than this exception.
            if (row < 1 || column < 1) throw new ArgumentOutOfRangeException("row", "Cell indexes start at 1.");
            this.sheet = sheet;
            Row = row;
            Column = column;
            Rows = rows;
            Columns = columns;
        }

        /// <summary>The cell at [row, column] counted from this range's top-left cell; setting it writes the value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, Row + Convert.ToInt32(RowIndex) - 1, Column + Convert.ToInt32(ColumnIndex) - 1, 1, 1); }
            set { ((Range)this[RowIndex, ColumnIndex]).set_Value(null, value); }
        }

        public Range get_Resize(object RowSize, object ColumnSize)
        {
            return new Range(sheet, Row, Column, Convert.ToInt32(RowSize), Convert.ToInt32(ColumnSize));
        }

        /// <summary>Setting a two-dimensional array writes one element to each cell of the range.</summary>
        public object FormulaArray
        {
            set
            {
                // Elements are written as plain values, so a formula string ends up as text where
                // Excel would enter an array formula. Array elements beyond the range are dropped.
                // Range cells beyond the array keep their old content instead of showing #N/A as
                // in Excel.
                Array arr = value as Array;
                if (arr == null || arr.Rank != 2)
                {
                    set_Value(null, value);
                    return;
                }
                for (int r = 0; r < Rows && r < arr.GetLength(0); r++)
                {
                    for (int c = 0; c < Columns && c < arr.GetLength(1); c++)
                    {
                        Write(GetCell(Row + r, Column + c, true), arr.GetValue(arr.GetLowerBound(0) + r, arr.GetLowerBound(1) + c));
                    }
                }
            }
        }

        /// <summary>The top-left cell's value (null when blank).</summary>
        public object get_Value(object RangeValueDataType)
        {
            // Only the top-left cell is read, where Excel returns a two-dimensional array for a
            // multi-cell range. A formula cell gives its cached result, which writes made here do
            // not recalculate.
            return Read(GetCell(Row, Column, false));
        }

        /// <summary>Writes the value to every cell of the range.</summary>
        public void set_Value(object RangeValueDataType, object value)
        {
            // The same value goes to every cell. An array is not spread over the range as Excel
            // does; Write stores its type name as text instead.
            for (int r = 0; r < Rows; r++)
            {
                for (int c = 0; c < Columns; c++)
                {
                    Write(GetCell(Row + r, Column + c, true), value);
                }
            }
        }

        public object ClearContents()
        {
            set_Value(null, null);
            return true;
        }

        /// <summary>Setting true merges the range into one cell.</summary>
        public object MergeCells
        {
            get
            {
                // This is true only when a merged region matches this range exactly. Excel also
                // reports true for a cell inside a larger merged area.
                foreach (CellRangeAddress region in sheet.Sheet.MergedRegions)
                {
                    if (region.FirstRow == Row - 1 && region.FirstColumn == Column - 1
                        && region.LastRow == Row + Rows - 2 && region.LastColumn == Column + Columns - 2) return true;
                }
                return false;
            }
            set
            {
                // Setting false does nothing, so an area is never unmerged as in Excel. A one-cell
                // range is never merged.
                if (Convert.ToBoolean(value) && (Rows > 1 || Columns > 1) && !(bool)MergeCells)
                {
                    sheet.Sheet.AddMergedRegion(new CellRangeAddress(Row - 1, Row + Rows - 2, Column - 1, Column + Columns - 2));
                }
            }
        }

        public object HorizontalAlignment
        {
            // The assigned value is ignored and the cells are always centered, where Excel applies
            // the alignment it is given. VerticalAlignment below works the same way.
            set { Restyle(s => s.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center); }
        }

        public object VerticalAlignment
        {
            set { Restyle(s => s.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center); }
        }

        private void Restyle(Action<ICellStyle> change)
        {
            IWorkbook book = sheet.Sheet.Workbook;
            for (int r = 0; r < Rows; r++)
            {
                for (int c = 0; c < Columns; c++)
                {
                    ICell cell = GetCell(Row + r, Column + c, true);
                    ICellStyle style = book.CreateCellStyle();
                    style.CloneStyleFrom(cell.CellStyle);
                    change(style);
                    cell.CellStyle = style;
                }
            }
        }

        private ICell GetCell(int row, int column, bool create)
        {
            IRow r = sheet.Sheet.GetRow(row - 1);
            if (r == null)
            {
                if (!create) return null;
                r = sheet.Sheet.CreateRow(row - 1);
            }
            ICell cell = r.GetCell(column - 1);
            return cell == null && create ? r.CreateCell(column - 1) : cell;
        }

        private static object Read(ICell cell)
        {
            if (cell == null) return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell)) return cell.DateCellValue;
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        private static void Write(ICell cell, object value)
        {
            if (value == null || value is DBNull)
            {
                cell.SetBlank();
            }
            else if (value is string)
            {
                // A string that starts with = is stored as text, not entered as a formula as Excel
                // would do.
                cell.SetCellValue((string)value);
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is DateTime)
            {
                cell.SetCellValue((DateTime)value);
            }
            else if (value is IConvertible && !(value is char))
            {
                cell.SetCellValue(Convert.ToDouble(value));
            }
            else
            {
                cell.SetCellValue(Convert.ToString(value));
            }
        }
    }

    /// <summary>A drawn text box (only held by ExcelHelper, never created).</summary>
    public class TextBox
    {
    }
}
