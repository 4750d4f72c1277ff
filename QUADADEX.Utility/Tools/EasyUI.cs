/*
 * Sends JavaScript from WebForms server code to the browser for EasyUI message boxes and window
 * actions. ShowMsg, Alert, AlertGoUrl and ResponseScript register a startup script under the one
 * key "message", so only the first of them registered in a request is emitted. The other methods
 * write a raw script block with Response.Write at the moment of the call, ahead of the page's
 * rendered markup. Text is embedded in single-quoted JavaScript literals after
 * JavaScriptStringEncode; values written without encoding must already be valid script.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace QUADADEX.Utility.Tools
{
    public class EasyUI
    {
        /// <summary>
        /// 绝对位置显示消息窗体
        /// </summary>
        /// <param name="page"></param>
        /// <param name="title"></param>
        /// <param name="msg">消息</param>
        /// <param name="showType">int 否 4 消息出现的方法. 它可以是 null,slide,fade 或者 show.</param>
        /// <param name="timeout">int 否 4 如果你定义为 0 ，消息将不会关闭，除非用户自己关闭.</param>
        public static void ShowMsg(Page page, string title, string msg, string showType, int timeout = 0)
        {
            page.RegisterStartupScript("message", "<script type='text/javascript'>  $.messager.show({title : '"+HttpUtility.JavaScriptStringEncode(title)+"', msg : '"+HttpUtility.JavaScriptStringEncode(msg)+"', showType:'"+ HttpUtility.JavaScriptStringEncode(showType)+"', timeout:'"+ timeout + "'}); </script> ");
        }  
        /// <summary>
        /// //显示一个模式消息对话框，只有一个确认。
        /// </summary>
        /// <param name="page"></param>
        /// <param name="title"></param>
        /// <param name="strVar">消息</param>
        /// <param name="styles"></param>
        public static void Alert(Page page, string title, string strVar, string styles)
        {
            //信息框显示效果:'info','error','question','warning'
            page.RegisterStartupScript("message", "<script type='text/javascript'>  $.messager.alert('" + HttpUtility.JavaScriptStringEncode(title) + "', '" + HttpUtility.JavaScriptStringEncode(strVar)+ "', '" + HttpUtility.JavaScriptStringEncode(styles) + "'); </script> ");
        }

        /// <summary>
        /// 弹出框－－不进行回朔，而是继续执行制定的URL
        /// </summary>
        /// <param name="strVar">对话框的信息</param>
        /// <param name="url">要执行的URL脚本，可以为空</param>
        public static void AlertGoUrl(Page page, string title, string strVar, string url)
        {
            //把JS脚本返回给浏览器。
            page.RegisterStartupScript("message", "<script type='text/javascript'> $.messager.confirm('" + HttpUtility.JavaScriptStringEncode(title) + "', '" + HttpUtility.JavaScriptStringEncode(strVar) + "', function(r) {if (r) { window.location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';}});  </script> ");
        }
        /// <summary>
        /// 子窗体弹出框－－返回，关闭子窗体，重新更新父窗体
        /// </summary>
        /// <param name="strVar">对话框的信息</param>
        public static void AlertReturn(string strVar)
        {
            //把JS脚本返回给浏览器。
            System.Web.HttpContext.Current.Response.Write("<SCRIPT LANGUAGE=javascript>\n");
            // HtmlEncode turns quotes into &quot;, so the message cannot end the double-quoted
            // literal. Entities such as &amp; show up verbatim in the alert.
            System.Web.HttpContext.Current.Response.Write("alert(\"" + HttpUtility.HtmlEncode(strVar) + "\");\n");
            // A returnValue of 1 is what JS.OpenDialog tests after showModalDialog returns; on 1
            // the opener reloads itself.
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
            // Goes back i entries: i = 2 emits history.go(-2).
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
            // window is written as script text, so it must be a JavaScript expression for a
            // window, e.g. "parent" emits parent.close();.
            Page.Response.Write(window + ".close();");
            Page.Response.Write("</SCRIPT>");
        }


        public static void ResponseScript(System.Web.UI.Page page, string script)
        {
            // script is inserted as-is and shares the "message" key, so it is dropped if ShowMsg,
            // Alert or AlertGoUrl registered first in this request.
            page.RegisterStartupScript("message", "<script language='javascript' defer>" + script + "</script>");
        } 
    }
}
