/*
 * Reads an .xls or .xlsx file into a DataTable whose every cell is a string, and supplies
 * GetCellText, the cell-to-text rule that Import.Excel uses as well. ExcelToDataTable opens the
 * file, picks the named sheet or the first one, sizes the table to the widest row, names the
 * columns from the header row or by position, and copies each existing row. Any failure inside it
 * yields null after a console message rather than an exception.
 */
using System;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace PrintBarcode
{
    /// <summary>
    /// 用NPOI读取Excel文件(.xls/.xlsx)
    /// </summary>
    public class NPOIExcelHelper
    {
        /// <summary>
        /// Set once by the constructor; each ExcelToDataTable call opens the file again, so it sees
        /// the file as it is at that moment.
        /// </summary>
        private string fileName = null; //文件名

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="fileName">Excel文件路径(.xls或.xlsx)</param>
        public NPOIExcelHelper(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// 将Excel中的数据导入到DataTable中
        /// </summary>
        /// <param name="sheetName">工作表名称，为空或找不到时取第一个工作表</param>
        /// <param name="isFirstRowColumn">第一行是否是列名；否则列按位置命名为Column1、Column2…</param>
        /// <returns>所有单元格都以文本存放；文件无法读取时返回null</returns>
        public DataTable ExcelToDataTable(string sheetName, bool isFirstRowColumn)
        {
            try
            {
                IWorkbook workbook;
                // FileShare.ReadWrite allows reading a workbook that is still open elsewhere; the
                // workbook is built before the using block closes the stream.
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    workbook = WorkbookFactory.Create(fs);
                }
                ISheet sheet = null;
                if (!string.IsNullOrEmpty(sheetName))
                {
                    // A name that is not found gives null here, which falls through to the first
                    // sheet.
                    sheet = workbook.GetSheet(sheetName);
                }
                if (sheet == null)
                {
                    sheet = workbook.GetSheetAt(0);
                }

                DataTable data = new DataTable();
                // The table is as wide as the widest row, so every cell of the sheet has a column.
                int cellCount = 0;
                for (int i = sheet.FirstRowNum; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    // LastCellNum is one past the last cell's index, so a row using columns A to C
                    // gives 3; a row with no cells gives -1 and never raises the count.
                    if (row != null && row.LastCellNum > cellCount)
                    {
                        cellCount = row.LastCellNum;
                    }
                }
                int startRow = sheet.FirstRowNum;
                IRow firstRow = sheet.GetRow(sheet.FirstRowNum);
                for (int i = 0; i < cellCount; i++)
                {
                    string columnName = "Column" + (i + 1);
                    if (isFirstRowColumn && firstRow != null)
                    {
                        string text = GetCellText(firstRow.GetCell(i)).Trim();
                        // Blank or repeated header texts fall back to positional names: headers
                        // "型号", "", "型号" become "型号", "Column2", "Column3".
                        if (text != "" && !data.Columns.Contains(text))
                        {
                            columnName = text;
                        }
                    }
                    data.Columns.Add(columnName, typeof(string));
                }
                if (isFirstRowColumn)
                {
                    // The header row is skipped only when its texts were used as column names.
                    startRow = sheet.FirstRowNum + 1;
                }

                for (int i = startRow; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    // Missing rows are left out entirely, so table row indexes need not match
                    // sheet rows.
                    if (row == null) continue; //没有数据的行
                    DataRow dataRow = data.NewRow();
                    for (int j = 0; j < cellCount; j++)
                    {
                        // A row shorter than the widest one gets null cells past its end, which
                        // become empty strings.
                        dataRow[j] = GetCellText(row.GetCell(j));
                    }
                    data.Rows.Add(dataRow);
                }
                return data;
            }
            catch (Exception ex)
            {
                // The caller sees only null; the reason goes to the console.
                Console.WriteLine("Exception: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 取单元格显示的文本；整数不带小数点和科学计数法，日期为yyyy-MM-dd
        /// </summary>
        internal static string GetCellText(ICell cell)
        {
            if (cell == null)
            {
                return "";
            }
            // A formula cell is read from its cached result, so nothing is recalculated; a cached
            // error falls to the default case.
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        // Date-formatted numbers lose their time of day.
                        return cell.DateCellValue.Value.ToString("yyyy-MM-dd");
                    }
                    double value = cell.NumericCellValue;
                    // A long serial such as 123456789012345 is kept whole instead of 1.23E+14.
                    if (value == Math.Floor(value) && Math.Abs(value) < 1e18)
                    {
                        return ((long)value).ToString();
                    }
                    return value.ToString();
                case CellType.Boolean:
                    // Gives "True" or "False".
                    return cell.BooleanCellValue.ToString();
                default:
                    // Blank and error cells read as empty text.
                    return "";
            }
        }
    }
}
