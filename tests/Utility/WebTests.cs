/*
 * Exercises the web utility classes against simulated requests built by WebHost. Each test starts
 * a request from a path, query, method, body and header pairs, then checks what the utilities read
 * from it or write to the response. WebHost.Start sets HttpContext.Current, so a test can start
 * several requests in turn and later calls see only the newest one. Code that needs a page runs
 * inside WebHost.RunPage, and WebHost.Written returns what the response received. That is why each
 * batch of output that is compared begins with a fresh Start.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using QUADADEX.Utility.Error;
using QUADADEX.Utility.Export;
using QUADADEX.Utility.Net;
using QUADADEX.Utility.Tools;
using Xunit;

namespace Tests.Utility
{
    public class WebTests : IDisposable
    {
        /// <summary>
        /// Used both as a request header and as direct input to GetInfo. It names Windows NT 5.1,
        /// which GetInfo reports as Windows XP.
        /// </summary>
        private const string IE6 = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards. Clearing the static
        /// context stops one test's request from leaking into the next.
        /// </summary>
        public void Dispose()
        {
            HttpContext.Current = null;
        }

        [Fact]
        public void Fetch_ReadsQueryFormAndVisitor()
        {
            WebHost.Start("/app/shop/list.aspx", "id=+12+", "POST", Encoding.UTF8.GetBytes("qty=3"),
                "Content-Type", "application/x-www-form-urlencoded", "User-Agent", IE6,
                "Referer", "http://www.example.com/app/a.aspx", "X-Forwarded-For", "10.0.0.8");

            Assert.Equal("12", Fetch.Get("id"));
            Assert.Equal("", Fetch.Get("none"));
            Assert.Equal("3", Fetch.Post("qty"));
            // The folder of "/app/shop/list.aspx" is returned without its trailing slash.
            Assert.Equal("/app/shop", Fetch.CurrentPath);
            // The visitor address comes from the X-Forwarded-For header, not from the connection.
            Assert.Equal("10.0.0.8", Fetch.UserIp);
            Assert.Equal("IE 6.0", Fetch.UserBrowser);
            Assert.True(Fetch.IsPostFromAnotherDomain);
            Assert.Equal("Windows XP", Fetch.GetInfo(IE6, 1));
            Assert.Equal("Internet Explorer 6.0", Fetch.GetInfo(IE6, 2));
            Assert.Equal(16909060, Fetch.Ip2Int("1.2.3.4"));
            Assert.Equal(-1, Fetch.Ip2Int("1.2.3"));
            Assert.Equal("O''Brien", new Fetch().SqlEncode("O'Brien"));
            // Every occurrence becomes a link, including a repeat of the same address.
            Assert.Equal("<a href=\"http://www.example.com/a\">http://www.example.com/a</a> = <a href=\"http://www.example.com/a\">http://www.example.com/a</a>",
                Fetch.EnableUrls2("http://www.example.com/a = http://www.example.com/a"));
            // Checks that no anchor is opened inside the quoted attribute of another one.
            Assert.DoesNotContain("\"<a", Fetch.EnableUrls("http://www.example.com/a = http://www.example.com/a"));

            // A page elsewhere whose query names this server is still another domain.
            WebHost.Start("/app/a.aspx", "", "GET", null, "Referer", "https://www.example.com/share?u=http://localhost/app/a.aspx");
            Assert.Equal("example.com", Fetch.reDomain);
            Assert.True(Fetch.IsGetFromAnotherDomain);
            WebHost.Start("/app/a.aspx", "", "GET", null, "Referer", "http://localhost/app/b.aspx");
            // A referer on the same host, localhost, is not another domain.
            Assert.False(Fetch.IsGetFromAnotherDomain);
        }

        [Fact]
        public void Fetch_GetInfo_FindsTheSystemWhateverFollowsIt()
        {
            // Text after the system name, such as "SE" or "OSR2", does not stop the match.
            Assert.Equal("Windows 98", Fetch.GetInfo("Mozilla/4.0 (compatible; MSIE 5.5; Windows 98SE)", 1));
            Assert.Equal("Windows 95", Fetch.GetInfo("Mozilla/3.0 (Win95OSR2; I)", 1));
        }

        [Fact]
        public void Upload_SavesThePostedFileOnceAndGivesItsUrl()
        {
            string dir = Path.Combine(Path.GetTempPath(), "upl" + Guid.NewGuid().ToString("N"));
            byte[] content = Encoding.UTF8.GetBytes("label data");
            WebHost.StartUpload("f", @"C:\docs\label.txt", content);
            HttpPostedFile file = HttpContext.Current.Request.Files["f"];
            try
            {
                Msg ok = Upload.UploadFile(file, dir, "/Files/Label");
                Assert.True(ok.IsOK);
                Assert.Equal("/Files/Label/label.txt", ok.MsgToClient);
                // The folder and name are joined with '\', as on the Windows server the code was written for.
                Assert.Equal(content, File.ReadAllBytes(dir + "\\label.txt"));

                // Without the rename flag, a second upload of the same name is refused and the
                // saved file is left as it was.
                Msg again = Upload.UploadFile(file, dir, "/Files/Label");
                Assert.False(again.IsOK);
                Assert.Equal("已存在该文件！", again.MsgToClient);

                // With rename set, the saved name is a 36-character hyphenated GUID that keeps the
                // original extension.
                Msg renamed = Upload.UploadFile(file, dir, "/Files/Label", true);
                Assert.True(renamed.IsOK);
                Assert.Matches("^/Files/Label/[0-9a-f-]{36}\\.txt$", renamed.MsgToClient);

                // A name posted with '/' between its folders is saved under its last part too.
                WebHost.StartUpload("f", "/home/docs/tag.txt", content);
                Assert.Equal("/Files/Label/tag.txt", Upload.UploadFile(HttpContext.Current.Request.Files["f"], dir, "/Files/Label").MsgToClient);
                WebHost.StartUpload("f", "/home/docs/box.txt", content);
                WebHost.RunPage(page =>
                {
                    HtmlInputFile input = new HtmlInputFile { ID = "f" };
                    page.Controls.Add(input);
                    ((IPostBackDataHandler)input).LoadPostData("f", null); // as a postback hands it the posted file
                    Assert.Equal("/Files/Label/box.txt", Upload.UploadFile(input, dir, "/Files/Label").MsgToClient);
                });
            }
            finally
            {
                // Where '\' is not a path separator, the saved files land beside the folder under
                // names starting with the folder's name. This pattern catches them too.
                foreach (string f in Directory.GetFiles(Path.GetDirectoryName(dir), Path.GetFileName(dir) + "*")) File.Delete(f);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PageScripts_UseBrowserMethodNames()
        {
            WebHost.Start("/app/edit.aspx");
            WebHost.RunPage(page =>
            {
                JS.AlertReturn("已保存");
                JS.OpenDialog("edit.aspx?id=1", "编辑", 400, 300);
                JS.HistoryBack(page, 2);
                JS.Close(page, "opener");
                JS.Open(page, "a.aspx");
                JS.Reload(page, "parent");
                JS.HistoryBack(page);
                // With a size given, the window is centred: left is (screen.width-400)/2 and top
                // is (screen.height-300)/2.
                JS.Open(page, "b.aspx", 400, 300);
                EasyUI.HistoryBack(page);
                EasyUI.HistoryBack(page, 3);
                EasyUI.Close(page);
                EasyUI.AlertReturn("已删除");
            });

            string s = WebHost.Written();
            Assert.Contains("alert(\"已保存\");\nwindow.returnValue=1;\nwindow.close();", s);
            Assert.Contains("showModalDialog('edit.aspx?id=1','window_mxh',parAttr);", s);
            Assert.Contains("history.go(-2);", s);
            Assert.Contains("history.go(-3);", s);
            Assert.Contains("alert(\"已删除\");\nwindow.returnValue=1;\nwindow.close();", s);
            Assert.Contains("opener.close();", s);
            Assert.Contains("window.open('a.aspx')", s);
            Assert.Contains("window.open('b.aspx','','width=400 height=300 left='+(screen.width-400)/2+' top='+(screen.height-300)/2)", s);
            Assert.Contains("parent.location.reload()", s);
            Assert.Contains("window.history.back();", s);
            // Confirms the scripts use the browser's lowercase method names rather than .NET-style
            // ones.
            Assert.DoesNotContain(".Close(", s);
            Assert.DoesNotContain(".Back(", s);
        }

        /// <summary>
        /// Two rows with an int quantity column, shared by the Excel and CSV checks.
        /// </summary>
        private static DataTable Labels()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("型号");
            dt.Columns.Add("数量", typeof(int));
            dt.Columns.Add("备注");
            dt.Rows.Add("BX-100", 24, "a");
            dt.Rows.Add("BX-200", 12, "b");
            return dt;
        }

        [Fact]
        public void WebExport_WritesGridAsExcelPageAndDataGridAsCsv()
        {
            WebHost.Start("/app/report.aspx");
            GridView grid = new GridView { DataSource = Labels() };
            grid.DataBind();
            ExportToExcel.GridViewToExcel(HttpContext.Current.Response, grid);
            Assert.Equal("application/vnd.ms-excel", HttpContext.Current.Response.ContentType);
            string html = WebHost.Written();
            Assert.Contains("charset=gb2312", html);
            Assert.Contains("<td>BX-200</td><td>12</td>", html);

            WebHost.Start("/app/report.aspx");
            DataGrid dg = new DataGrid { AutoGenerateColumns = false, DataSource = Labels() };
            // Each column's HeaderText becomes the CSV header cell.
            foreach (string c in new[] { "型号", "数量", "备注" }) dg.Columns.Add(new BoundColumn { DataField = c, HeaderText = c });
            dg.DataBind();
            WebHost.RunPage(page => GridViewToCSV.GenerateFile(page, dg, "labels.csv"));
            // Every row, the last included, ends with CRLF.
            Assert.Equal("型号,数量,备注\r\nBX-100,24,a\r\nBX-200,12,b\r\n", WebHost.Written());

            // A hidden last column still ends each row; a value with a comma is quoted.
            DataTable labels = Labels();
            labels.Rows[0][0] = "BX-100,白";
            dg.DataSource = labels;
            // The hidden third column drops out of both the header and the rows.
            dg.Columns[2].Visible = false;
            dg.DataBind();
            WebHost.Start("/app/report.aspx");
            WebHost.RunPage(page => GridViewToCSV.GenerateFile(page, dg, "labels.csv"));
            Assert.Equal("型号,数量\r\n\"BX-100,白\",24\r\nBX-200,12\r\n", WebHost.Written());
        }
    }
}
