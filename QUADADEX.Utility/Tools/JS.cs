/*
 * Server-side helpers that push JavaScript to the browser for alerts, navigation, pop-up windows,
 * modal dialogs, reloads and click confirmations. Alert and ResponseScript register a deferred
 * startup script under the shared key "message", so only one of them takes effect per request.
 * Most other methods write a script block straight into the response when called, and ShowConfirm
 * only sets an onclick attribute on a control. OpenDialog and AlertReturn work as a pair: the
 * dialog page calls AlertReturn to set returnValue to 1 and close, and the opener then reloads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace QUADADEX.Utility.Tools
{
    /// <summary>
    /// JS ForJavascript脚本管理
    /// 说明：用以JS脚本的动态加载，通用脚本接口。
    ///       例如：弹出框等
    /// </summary>
    public class JS
    {
        /// <summary>
        /// Registered under key "message", so a later Alert or ResponseScript in the same request
        /// is ignored.
        /// </summary>
        public static void Alert(Page page, String strVar)
        {
            //把JS脚本返回给浏览器。
            page.RegisterStartupScript("message", "<script language='javascript' defer>alert('" + HttpUtility.JavaScriptStringEncode(strVar.ToString()) + "');</script>");
        }
        /// <summary>
        /// 弹出框－－不进行回朔，而是继续执行制定的URL
        /// </summary>
        /// <param name="strVar">对话框的信息</param>
        /// <param name="url">要执行的URL脚本，可以为空</param>
        public static void AlertGoUrl(string strVar, string url)
        {
            //把JS脚本返回给浏览器。
            System.Web.HttpContext.Current.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            System.Web.HttpContext.Current.Response.Write("alert(\"" + HttpUtility.HtmlEncode(strVar) + "\");\n");
            System.Web.HttpContext.Current.Response.Write("window.location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';\n");
            System.Web.HttpContext.Current.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// 子窗体弹出框－－返回，关闭子窗体，重新更新父窗体
        /// </summary>
        /// <param name="strVar">对话框的信息</param>
        public static void AlertReturn(string strVar)
        {
            //把JS脚本返回给浏览器。
            System.Web.HttpContext.Current.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            System.Web.HttpContext.Current.Response.Write("alert(\"" + HttpUtility.HtmlEncode(strVar) + "\");\n");
            // Sets the value OpenDialog checks; with ret == 1 the opener reloads after this window
            // closes.
            System.Web.HttpContext.Current.Response.Write("window.returnValue=1;\n");
            System.Web.HttpContext.Current.Response.Write("window.close();\n");
            System.Web.HttpContext.Current.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// 当前窗口回退
        /// </summary>
        public static void HistoryBack(Page Page)
        {
            //把JS脚本返回给浏览器。
            Page.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            Page.Response.Write("window.history.back();");
            Page.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// 当前窗口回退
        /// </summary>
        public static void HistoryBack(Page Page, int i)
        {
            //把JS脚本返回给浏览器。
            Page.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            Page.Response.Write("history.go(-" + i + ");");
            Page.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// 关闭当前窗口
        /// </summary>
        /// <param name="Page">Page对象</param>
        public static void Close(Page Page)
        {
            //把JS脚本返回给浏览器。
            Page.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            Page.Response.Write("window.close();");
            Page.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// 关闭指定窗口
        /// </summary>
        /// <param name="Page"></param>
        /// <param name="window">指定窗口字符串</param>
        public static void Close(Page Page, string window)
        {
            //把JS脚本返回给浏览器。
            Page.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            // e.g. "opener" yields opener.close();.
            Page.Response.Write(window + ".close();");
            Page.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// Backslash-escapes double and single quotes and turns each CRLF into the two characters
        /// \n: He said "hi" becomes He said \"hi\".
        /// </summary>
        private static string GetJSCode(string str)
        {
            str = str.Replace("\"", "\\\"");
            return str.Replace("'", "\\'").Replace("\r\n", "\\n");
        }
        /// <summary>
        /// 弹出一个新窗口
        /// </summary>
        /// <param name="Page"></param>
        /// <param name="strUrl">弹出窗口的地址</param>
        public static void Open(Page Page, string strUrl)
        {
            //把JS脚本返回给浏览器。
            Page.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            // No features argument is given, so the browser decides the size and placement of the
            // new window.
            Page.Response.Write("window.open('" + HttpUtility.JavaScriptStringEncode(strUrl) + "')");
            Page.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// 弹出窗口
        /// </summary>
        /// <param name="Page">当前页面对像</param>
        /// <param name="sUrl">弹出窗口的地址</param>
        /// <param name="width">窗口宽度</param>
        /// <param name="height">窗口高度</param>
        public static void Open(Page Page, string sUrl, int width, int height)
        {
            //把JS脚本返回给浏览器。
            Page.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            // The features string is finished in the browser: left and top are computed from the
            // screen size to centre the window. For example, width 400 on a 1920-pixel screen
            // gives left=760.
            Page.Response.Write("window.open('" + HttpUtility.JavaScriptStringEncode(sUrl) + "','','width=" + width + " height=" + height + " left='+(screen.width-" + width + ")/2+' top='+(screen.height-" + height + ")/2)");
            Page.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// Opens url in a modal dialog of w by h pixels, centred on the screen, and reloads the
        /// current page if the dialog returns 1.
        /// </summary>
        public static void OpenDialog(string url, string title, int w, int h)
        {
            //把JS脚本返回给浏览器。
            System.Web.HttpContext.Current.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            System.Web.HttpContext.Current.Response.Write("var t,l,parIn,ret;\n");
            // Top is centred and then raised by 20 pixels: h 300 on a 900-pixel screen gives t =
            // 280.
            System.Web.HttpContext.Current.Response.Write("t=(screen.height-" + h + ")/2-20;\n");
            System.Web.HttpContext.Current.Response.Write("l=(screen.width-" + w + ")/2;\n");
            System.Web.HttpContext.Current.Response.Write("parIn=\"" + HttpUtility.JavaScriptStringEncode(title) + "\" + \"|\" + \"" + HttpUtility.JavaScriptStringEncode(url) + "\";\n");
            System.Web.HttpContext.Current.Response.Write("var parAttr=\"dialogHeight: " + h + "px; dialogWidth: " + w + "px; dialogTop: \"+ t+\"px; dialogLeft: \"+ l +\"px; scroll: no; help: no; resizable: no; status: no;\";\n");
            // showModalDialog blocks this script until the dialog closes and then yields the
            // dialog's window.returnValue.
            System.Web.HttpContext.Current.Response.Write("ret=window.showModalDialog('" + HttpUtility.JavaScriptStringEncode(url) + "','window_mxh',parAttr);");
            System.Web.HttpContext.Current.Response.Write("if(ret==1)\n");
            // Reassigning href loads the current address again.
            System.Web.HttpContext.Current.Response.Write("window.location.href=window.location.href;\n");
            System.Web.HttpContext.Current.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// 窗口重载
        /// </summary>
        /// <param name="Page">Page对象</param>
        public static void Reload(Page Page)
        {
            //把JS脚本返回给浏览器。
            Page.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            Page.Response.Write("window.location.reload()");
            Page.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// 指定窗口重载("window")
        /// </summary>
        /// <param name="Page"></param>
        /// <param name="swin">重载窗口</param>
        public static void Reload(Page Page, string swin)
        {
            //把JS脚本返回给浏览器。
            Page.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            // swin is script text naming a window, e.g. "parent" emits parent.location.reload().
            Page.Response.Write("" + swin + ".location.reload()\n");
            Page.Response.Write("</SCRIPT>");
        }
        /// <summary>
        /// 合法性确认
        /// </summary>
        /// <param name="Control">控件</param>
        /// <param name="msg">错误信息</param>
        public static void ShowConfirm(WebControl Control, string msg)
        {
            //把JS脚本返回给浏览器。
            Control.Attributes.Add("onclick", "return confirm('" + HttpUtility.JavaScriptStringEncode(msg) + "');");
        }

        public static void ResponseScript(System.Web.UI.Page page, string script)
        {
            // Same key "message" as Alert, so only the first of the two registered in a request
            // runs.
            page.RegisterStartupScript("message", "<script language='javascript' defer>" + script + "</script>");
        } 
    }
}
