/*
 * Fills an Excel workbook, opened from a template, with the rows of a DataTable and saves it under
 * another name, using Aspose.Cells. The template constructor sets the shared book and sheet fields
 * to the template and its first worksheet. CustomFillCell replaces "#flag#" placeholders in that
 * sheet, and FillToExcel writes the body, fits the first column and saves. Placeholder changes
 * reach the file only if they are made before FillToExcel, because that call performs the save.
 */
using System;
using System.Data;
using System.IO.Compression;
using System.Web;
using Aspose.Cells;

namespace QUADADEX.Utility.Export
{
    public class DataTableToExcel
    {
        protected string mOutFileName = "";
        protected Workbook book = null;
        protected Worksheet sheet = null;

        /// <summary>
        /// Leaves book and sheet null, so a derived class must set them before any fill call.
        /// </summary>
        public DataTableToExcel()
        {

        }

        public DataTableToExcel(string outfilename, string tempfilename)
        {
            mOutFileName = outfilename;
            book = new Workbook();
            book.Open(tempfilename);
            // Only the first worksheet of the template is ever written.
            sheet = book.Worksheets[0];
        }

        /// <summary>
        /// 添加标题
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="columnCount">列数</param>
        private void AddTitle(string title, int columnCount)
        {
            // Rows 0 and 1 are each merged across columnCount columns. Row 0 then gets the styled
            // title and row 1 the query-time text.
            sheet.Cells.Merge(0, 0, 1, columnCount);
            sheet.Cells.Merge(1, 0, 1, columnCount);
            Cell cellTitle = sheet.Cells[0, 0];
            cellTitle.PutValue(title);
            cellTitle.Style.HorizontalAlignment = TextAlignmentType.Center;
            cellTitle.Style.Font.Name = "黑体";
            cellTitle.Style.Font.Size = 14;
            cellTitle.Style.Font.IsBold = true;
            Cell cellRemark = sheet.Cells[1, 0];
            cellRemark.PutValue("查询时间：" + System.DateTime.Now.ToLocalTime());
        }

        public void CustomFillCell(string flag,string value)
        {
            // For flag "Total" this looks for a cell holding "#Total#" and replaces that cell's
            // whole value. When no cell matches, nothing changes.
            Cell cellFind = sheet.Cells.FindString("#" + flag + "#", null);
            if (cellFind != null)
            {
                cellFind.PutValue(value);
            }
        }

        private void AddHeader(DataTable dt, int startrow, int startcol, string headerfield)
        {
            Cell cellHead = null;

            // Header texts come from the rows, not the columns. Row i's headerfield value goes to
            // column startcol + i of startrow, so three rows with startcol 1 fill columns 1 to 3.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cellHead =  sheet.Cells[startrow, i + startcol];
                cellHead.Style.HorizontalAlignment = TextAlignmentType.Left;//文字位置
                cellHead.Style.Borders.SetStyle(CellBorderType.Thin);
                cellHead.Style.Borders.DiagonalStyle = CellBorderType.None;
                cellHead.PutValue( dt.Rows[i][headerfield] );//填写datatable定义headfield 如f_PName(默认第一行为标题行)
            }
        }

        private void AddBody(DataTable dt, int beginRowIndex)
        {
            int j = 0;
            while (j < dt.Rows.Count)
            {
                // Each row has its own try, so a row that fails to write is skipped and the rows
                // after it are still written.
                try
                {
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Row j lands on sheet row j + beginRowIndex, and column i on column i.
                        // With beginRowIndex 3, the first DataTable row fills zero-based sheet row
                        // 3.
                        Cell cellbpdy = sheet.Cells[j + beginRowIndex, i];
                        if (cellbpdy != null)
                        {
                            cellbpdy.PutValue(dt.Rows[j][i]);
                            cellbpdy.Style.Borders.SetStyle(CellBorderType.Thin);
                            cellbpdy.Style.Borders.DiagonalStyle = CellBorderType.None;
                        }
                    }
                }
                catch (Exception)
                {

                }
                j++;
            }
        }


        public virtual void FillToExcel(DataTable dt, int beginRowIndex)
        {
            try
            {
                AddBody(dt, beginRowIndex);
                // Only the first column is fitted to its content; the others keep the template's
                // widths.
                sheet.AutoFitColumn(0);
                book.Save(mOutFileName);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
