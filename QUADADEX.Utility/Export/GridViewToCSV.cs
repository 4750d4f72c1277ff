/*
 * Exports ASP.NET DataGrid, HtmlTable, Table or whole-page content as file downloads through the
 * page's response. GenerateFile builds comma-separated text: a header line from the visible
 * columns' header texts, then one line per grid item built by FormatExportRow. FormatExportRow
 * skips the same hidden columns, so values line up under their headers. The toFile overloads
 * instead render a control or the page to HTML, optionally HTML-decode it, and send it under the
 * caller's file name; the shorter overloads pass false for decoding. Every export ends the
 * response, so it must be the last thing the page does.
 */
using System;
using System.Text;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace QUADADEX.Utility.Export
{
    public class GridViewToCSV
    {
        /// <summary>
        /// 格式化Excel行数据
        /// </summary>
        /// <param name="colCount">列数 </param>
        /// <param name="Item">数据行 </param>
        /// <param name="MyDataGrid">源数据 </param>
        /// <returns></returns>
        private static string FormatExportRow(int colCount, DataGridItem Item, DataGrid MyDataGrid)
        {
            //格式化Excel行数据 

            string p_strRowValue = "";
            // The last visible column decides where the line ends. With four columns and column 3
            // hidden, lastVisible becomes 2 and a row reads "a,b,c\r\n". The scan stops at column
            // 0 without checking it.
            int lastVisible = colCount - 1;
            while (lastVisible > 0 && !MyDataGrid.Columns[lastVisible].Visible) lastVisible--;
            for (int i = 0; i < colCount; i++)
            {
                //当前列是否可视
                if (MyDataGrid.Columns[i].Visible)
                {
                    // A value holding a comma, quote or line break is quoted, its quotes doubled.
                    string cellText = Item.Cells[i].Text == null ? "" : Item.Cells[i].Text;
                    // For example, a cell holding a,b is written as "a,b", and one holding say "x"
                    // is written as "say ""x""".
                    if (cellText.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0) cellText = "\"" + cellText.Replace("\"", "\"\"") + "\"";
                    if (i == lastVisible)
                    {
                        // The row break follows the last visible column.
                        p_strRowValue += cellText + "\r\n";
                    }
                    else
                    {
                        p_strRowValue += cellText + ",";
                    }
                }
            }
            return p_strRowValue;
        }

        /// <summary>
        /// 生成.csv文件
        /// </summary>
        /// <param name="Page">当前页面 </param>
        /// <param name="MyDataGrid">源数据 </param>
        /// <param name="FileName">生成的文件名如:test.csv,注意中文的情况 </param>
        public static void GenerateFile(System.Web.UI.Page Page, DataGrid MyDataGrid, string FileName)
        {
            // colCount includes hidden columns; headers and rows both skip those by the same
            // Visible test.
            int colCount = MyDataGrid.Columns.Count;

            System.Web.HttpResponse Response = Page.Response;

            // Unlike the toFile overloads, this does not clear the response, so the CSV follows
            // whatever the page had already buffered.
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");

            // FileName goes into the header as given, so it must carry its own extension, such as
            // test.csv.
            Response.AppendHeader("Content-Disposition", "attachment;filename=" + FileName);


            string colHeaders = "";
            for (int i = 0; i < colCount; i++)
            {

                DataGridColumn Column = MyDataGrid.Columns[i];
                if (Column.Visible)
                {
                    colHeaders += Column.HeaderText + ",";

                }

            }

            // Trims the trailing separator, so "Name,Age," becomes "Name,Age". With no visible
            // columns, the header line is just the line break.
            if (colHeaders.Length > 0)
            {
                colHeaders = colHeaders.Substring(0, colHeaders.LastIndexOf(","));
            }

            colHeaders += "\r\n";

            Response.Write(colHeaders);

            // Each item yields one line from FormatExportRow, written straight to the response.
            foreach (DataGridItem Item in MyDataGrid.Items)
            {
                Response.Write(FormatExportRow(colCount, Item, MyDataGrid));
            }
            Response.End();
        }


        #region   将网页转成.csv
        /// <summary>  
        /// 将网页转成.xls  
        /// </summary>  
        /// <param name="P">页面名</param>  
        /// <param name="FileName">文件名  (包含.xls)</param>  
        public static void toFile(System.Web.UI.Page P, string FileName)
        {
            // Delegates with decoding off.
            toFile(P, FileName, false);
        }


        /// <summary>  
        /// 将网页转成.xls  
        /// </summary>  
        /// <param name="P">页面名</param>  
        /// <param name="FileName">文件名  (包含.xls)</param>  
        /// <param name="HtmlDecode">是否HtmlDecode</param>  
        public static void toFile(System.Web.UI.Page P, string FileName, bool HtmlDecode)
        {

            // Clearing first leaves only the rendered page markup in the download.
            P.Response.Clear();
            P.Response.Buffer = true;
            P.Response.AddHeader("Content-Disposition", "attachment;filename=" + FileName);
            P.Response.Charset = "";
            StringWriter sw = new StringWriter();
            HtmlTextWriter hw = new HtmlTextWriter(sw);

            P.RenderControl(hw);
            // Decoding goes through HttpContext.Current, so these overloads need a live request.
            if (HtmlDecode == true)
            {
                // Decoding turns entities such as &amp;nbsp; back into characters, so the
                // spreadsheet shows text rather than escapes.
                P.Response.Write(HttpContext.Current.Server.HtmlDecode(sw.ToString()));
            }
            else
            {
                P.Response.Write(sw.ToString());
            }

            P.Response.End();

        }


        /// <summary>  
        /// 将网页转成.xls  
        /// </summary>  
        /// <param name="P">页面名</param>  
        /// <param name="tblTable">Table控件</param>  
        /// <param name="FileName">文件名(包含.xls)</param>  
        public static void toFile(System.Web.UI.Page P, HtmlTable tblTable, string FileName)
        {
            // Delegates with decoding off.
            toFile(P, tblTable, FileName, false);
        }


        /// <summary>  
        /// 将网页转成.xls  
        /// </summary>  
        /// <param name="P">页面名</param>  
        /// <param name="DataGrid1">DataGrid控件</param>  
        /// <param name="FileName">文件名 (包含.xls)</param>  
        public static void toFile(System.Web.UI.Page P, DataGrid DataGrid1, string FileName)
        {
            toFile(P, DataGrid1, FileName, false);
        }


        /// <summary>  
        /// 将网页转成.xls  
        /// </summary>  
        /// <param name="P">页面名</param>  
        /// <param name="tblTable">Table控件</param>  
        /// <param name="FileName">文件名(包含.xls)</param>  
        public static void toFile(System.Web.UI.Page P, System.Web.UI.WebControls.Table tblTable, string FileName)
        {
            toFile(P, tblTable, FileName, false);
        }


        /// <summary>  
        /// 将网页转成.xls  
        /// </summary>  
        /// <param name="P">页面名</param>  
        /// <param name="tblTable">Table控件</param>  
        /// <param name="FileName">文件名(包含.xls)</param>  
        /// <param name="HtmlDecode">是否HtmlDecode</param>  
        public static void toFile(System.Web.UI.Page P, HtmlTable tblTable, string FileName, bool HtmlDecode)
        {
            // Same steps as the page overload, but only the HtmlTable is rendered.
            P.Response.Clear();
            P.Response.Buffer = true;
            P.Response.AddHeader("Content-Disposition", "attachment;filename=" + FileName);
            P.Response.Charset = "";
            StringWriter sw = new StringWriter();
            HtmlTextWriter hw = new HtmlTextWriter(sw);

            tblTable.RenderControl(hw);
            if (HtmlDecode == true)
            {
                P.Response.Write(HttpContext.Current.Server.HtmlDecode(sw.ToString()));
            }
            else
            {
                P.Response.Write(sw.ToString());
            }

            P.Response.End();

        }


        /// <summary>  
        /// 将网页转成.xls  
        /// </summary>  
        /// <param name="P">页面名</param>  
        /// <param name="DataGrid1">DataGrid控件</param>  
        /// <param name="FileName">文件名(包含.xls)</param>  
        /// <param name="HtmlDecode">是否HtmlDecode</param>  
        public static void toFile(System.Web.UI.Page P, DataGrid DataGrid1, string FileName, bool HtmlDecode)
        {
            // A null grid, a grid with no columns, or a grid with no items returns without
            // touching the response. The page then renders normally and no file is sent.
            if ((DataGrid1 == null) || (DataGrid1.Columns.Count <= 0))
            {
                return;
            }
            if (DataGrid1.Items.Count <= 0)
            {
                return;
            }
            int i = 0;
            // A control with ID chkItem in the first cell of the first item marks column 0 as a
            // selection column. That column is hidden, and i = 1 makes the control scan below
            // start at column 1.
            if (DataGrid1.Items[0].Cells[0].FindControl("chkItem") != null)
            {
                DataGrid1.Columns[0].Visible = false;
                i = 1;
            }
            for (int j = 0; j < DataGrid1.Items.Count; j++)
            {
                for (int k = i; k < DataGrid1.Items[j].Cells.Count; k++)
                {
                    for (int n = 0; n < DataGrid1.Items[j].Cells[k].Controls.Count; n++)
                    {
                        // Controls are matched by lower-cased type name, so HtmlInputCheckBox and
                        // HtmlInputText instances are hidden and leave no inputs in the file; all
                        // other controls stay.
                        switch (DataGrid1.Items[j].Cells[k].Controls[n].GetType().Name.ToLower())
                        {
                            case "htmlinputcheckbox":
                            case "htmlinputtext":
                                DataGrid1.Items[j].Cells[k].Controls[n].Visible = false;
                                break;
                        }
                    }
                }
            }
            // The border width and the border attribute make the rendered table show cell lines.
            DataGrid1.BorderWidth = 1;
            DataGrid1.Attributes.Add("border", "1");
            P.Response.Clear();
            P.Response.Buffer = true;
            P.Response.AddHeader("Content-Disposition", "attachment;filename=" + FileName);
            P.Response.Charset = "";
            StringWriter sw = new StringWriter();
            HtmlTextWriter hw = new HtmlTextWriter(sw);

            // Only the grid is rendered, after the changes above. Those changes stay on the grid
            // for the rest of the request.
            DataGrid1.RenderControl(hw);
            if (HtmlDecode == true)
            {
                P.Response.Write(HttpContext.Current.Server.HtmlDecode(sw.ToString()));
            }
            else
            {
                P.Response.Write(sw.ToString());
            }

            P.Response.End();
        }


        /// <summary>  
        /// 将网页转成excel  
        /// </summary>  
        /// <param name="P">页面名</param>  
        /// <param name="tblTable">Table控件</param> 
        /// <param name="FileName">文件名 (包含.xls)</param>  
        /// <param name="HtmlDecode">是否HtmlDecode</param>  
        public static void toFile(System.Web.UI.Page P, System.Web.UI.WebControls.Table tblTable, string FileName, bool HtmlDecode)
        {

            // Same steps as the HtmlTable overload, applied to a WebControls Table.
            P.Response.Clear();
            P.Response.Buffer = true;
            P.Response.AddHeader("Content-Disposition", "attachment;filename=" + FileName);
            P.Response.Charset = "";
            StringWriter sw = new StringWriter();
            HtmlTextWriter hw = new HtmlTextWriter(sw);

            tblTable.RenderControl(hw);
            if (HtmlDecode == true)
            {
                P.Response.Write(HttpContext.Current.Server.HtmlDecode(sw.ToString()));
            }
            else
            {
                P.Response.Write(sw.ToString());
            }

            P.Response.End();

        }

        #endregion
    }
}
