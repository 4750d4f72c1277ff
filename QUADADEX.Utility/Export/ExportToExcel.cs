/*
 * Sends ASP.NET controls to the browser as downloadable Excel or Word files. It renders each
 * control to HTML and writes that markup under a spreadsheet or document content type. The grid,
 * repeater and HtmlTable-to-Word exports wrap the control in a freshly built Page and HtmlForm
 * before rendering, while TableToExcel renders its table on its own. Each method clears the
 * response, sets the attachment header and encoding, writes the markup and ends the response, so
 * no earlier output from the calling page survives and nothing written after the call is sent.
 */
using System;
using System.Text;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Web;
using System.IO;
using System.Web.UI.WebControls;

namespace QUADADEX.Utility.Export
{
    public static class ExportToExcel
    {
        #region GridViewToExcel --将GridView内容导出 
        /// <summary> 
        /// GridView内容导出 
        /// </summary> 
        /// <param name="Response">使用控件的页面的Response对象</param> 
        /// <param name="dgGrid">GridView控件</param> 
        public static void GridViewToExcel(HttpResponse Response, GridView dgGrid)
        {
            // The rendered markup collects in _sb through the writer chain and is then sent in a
            // single write.
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            StringWriter _sw = new StringWriter(_sb);
            HtmlTextWriter _htw = new HtmlTextWriter(_sw);

            // A new page and form host the grid, because grid controls render only inside a server
            // form.
            Page _page = new Page();
            HtmlForm _form = new HtmlForm();

            dgGrid.EnableViewState = false;
            _page.EnableEventValidation = false;
            _page.DesignerInitialize();
            _page.Controls.Add(_form);
            _form.Controls.Add(dgGrid);
            _page.RenderControl(_htw);
            // Clear drops whatever the page had already buffered, so the file holds only the
            // rendered markup.
            Response.Clear();
            Response.Buffer = true;
            // The download is HTML markup served under an Excel content type with the fixed name
            // data.xls.
            Response.AddHeader("Content-Disposition", "attachment;filename=data.xls");
            Response.ContentType = "application/vnd.ms-excel";
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            // The meta tag repeats gb2312 inside the markup, matching the encoding of the bytes
            // that follow.
            Response.Write("<meta http-equiv=Content-Type content=text/html;charset=gb2312>");
            Response.Write(_sb.ToString());
            // End stops the request here, so the caller's remaining page output is never added.
            Response.End();
        }
        #endregion

        #region  RepeaterToExcel --将Repeater内容导出
        /// <summary>
        /// Follows the same rendering steps as GridViewToExcel but sends utf-8 and writes no meta
        /// tag.
        /// </summary>
        public static void RepeaterToExcel(HttpResponse Response, Repeater rptData)
        {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            StringWriter _sw = new StringWriter(_sb);
            HtmlTextWriter _htw = new HtmlTextWriter(_sw);

            Page _page = new Page();
            HtmlForm _form = new HtmlForm();

            rptData.EnableViewState = false;
            _page.EnableEventValidation = false;
            _page.DesignerInitialize();
            _page.Controls.Add(_form);
            _form.Controls.Add(rptData);
            _page.RenderControl(_htw);

            Response.Clear();
            Response.Buffer = true;
            Response.ContentType = "application/vnd.ms-excel";
            Response.AddHeader("Content-Disposition", "attachment;filename=data.xls");
            Response.Charset = "utf-8";
            // The body bytes are utf-8, as the header charset says.
            Response.ContentEncoding = System.Text.Encoding.UTF8;

            Response.Write(_sb.ToString());
            Response.End();

        }
        #endregion

        #region TableToExcel --将table内容导出
        public static void TableToExcel(HttpResponse Response, HtmlTable table)
        {
            // The table renders directly without a host page, so this path needs no server form.
            Response.Clear();
            Response.Buffer = true;
            Response.AddHeader("content-disposition",
            "attachment;filename=Table.xls");
            Response.Write("<meta http-equiv=Content-Type content=text/html;charset=gb2312>");
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            //图文混排导出Excel文档乱码问题的解决办法 
            System.Globalization.CultureInfo myCItrad = new System.Globalization.CultureInfo("ZH-CN", true);
            // The writer takes the zh-CN culture as its format provider for the rendered text.
            StringWriter stringWrite = new StringWriter(myCItrad);
            HtmlTextWriter htmlWrite = new HtmlTextWriter(stringWrite);
            table.RenderControl(htmlWrite);
            Response.Write(stringWrite.ToString());
            Response.End();
        }
        #endregion
    }
}

namespace QUADADEX.Utility.Export
{
    /// <summary>
    /// The Word counterpart: both overloads use the same host-page rendering and differ only in the
    /// control they accept. They send application/vnd.ms-word under the name data.doc with gb2312
    /// bytes.
    /// </summary>
    public static class ExportToWord
    {
        #region TableToWord --将Table内容导出 
        /// <summary> 
        /// Table内容导出
        /// </summary> 
        /// <param name="Response">使用控件的页面的Response对象</param> 
        /// <param name="table">table控件</param> 
        public static void TableToWord(HttpResponse Response, HtmlTable table)
        {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            StringWriter _sw = new StringWriter(_sb);
            HtmlTextWriter _htw = new HtmlTextWriter(_sw);

            Page _page = new Page();
            HtmlForm _form = new HtmlForm();

            table.EnableViewState = false;
            _page.EnableEventValidation = false;
            _page.DesignerInitialize();
            _page.Controls.Add(_form);
            _form.Controls.Add(table);
            // The markup is complete in _sb before the response is touched, so a rendering failure
            // leaves the response as it was.
            _page.RenderControl(_htw);

            Response.Clear();
            Response.Buffer = true;
            Response.ContentType = "application/vnd.ms-word";
            Response.AddHeader("Content-Disposition", "attachment;filename=data.doc");
            Response.Charset = "gb2312";
            // The bytes are gb2312, as the charset header says.
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");

            Response.Write(_sb.ToString());
            Response.End();
        }
        #endregion

        #region TableToWord --将GridView内容导出 
        /// <summary> 
        /// GridView内容导出  
        /// </summary> 
        /// <param name="Response">使用控件的页面的Response对象</param> 
        /// <param name="dgGrid">GridView控件</param> 
        public static void TableToWord(HttpResponse Response, GridView dgGrid)
        {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            StringWriter _sw = new StringWriter(_sb);
            HtmlTextWriter _htw = new HtmlTextWriter(_sw);

            Page _page = new Page();
            HtmlForm _form = new HtmlForm();

            dgGrid.EnableViewState = false;
            _page.EnableEventValidation = false;
            _page.DesignerInitialize();
            _page.Controls.Add(_form);
            _form.Controls.Add(dgGrid);
            _page.RenderControl(_htw);

            Response.Clear();
            Response.Buffer = true;
            Response.ContentType = "application/vnd.ms-word";
            Response.AddHeader("Content-Disposition", "attachment;filename=data.doc");

            Response.Charset = "gb2312";
            // The bytes are gb2312, as the header says.
            Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
            Response.Write(_sb.ToString());
            Response.End();
        }
        #endregion
    }
}
