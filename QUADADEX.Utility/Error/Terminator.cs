/*
 * Clears the current response's buffered output, writes only the message and ends the response. It
 * reads HttpContext.Current, so it works only inside an ASP.NET request.
 */
using System.Web;

namespace QUADADEX.Utility.Error
{
    /// <summary>
    /// 终止当前请求
    /// </summary>
    public class Terminator
    {
        /// <summary>
        /// 清空已输出的内容，输出提示信息后结束当前请求
        /// </summary>
        /// <param name="message">提示信息</param>
        public void Throw(string message)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.Write(message);
            response.End();
        }
    }
}
