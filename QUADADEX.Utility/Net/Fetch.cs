/*
 * Reads values from the current ASP.NET request (query string, form, path, referrer, user agent,
 * client address), derives paths and domains from them, and offers a few text helpers. Every
 * member goes through HttpContext.Current, so all of them need a live request. ServerDomain and
 * reDomain cut a host down to its parent domain by the same rule. IsGetFromAnotherDomain and
 * IsPostFromAnotherDomain compare the referrer host against ServerDomain. MapPath relies on
 * PathUpSeek, which trims CurrentPath using the PathUpSeek appSetting.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Configuration;
using QUADADEX.Utility.Text;
using QUADADEX.Utility.Error;
using System.Text.RegularExpressions;

namespace QUADADEX.Utility.Net
{
    /// <summary>
    /// 请求数据获取类
    /// </summary>
    public class Fetch
    {
        public Fetch()
        { }
        /// <summary>
        /// 获取指定get请求数据
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static string Get(string name)
        {
            string s = HttpContext.Current.Request.QueryString[name];
            // A missing key yields an empty string rather than null, and a present value is
            // trimmed, so callers never see surrounding whitespace.
            return s == null ? string.Empty : s.Trim();
        }

        /// <summary>
        /// 获得URL中的参数值，支持验证
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <param name="chkType">验证类型</param>
        /// <returns></returns>
        private static string Get(string name, CheckGetEnum chkType)
        {
            // Validation runs on the trimmed value from Get, so a missing parameter is checked as
            // an empty string.
            string val = Get(name);

            bool isValid = false;
            // Any chkType other than Int or Safety accepts the value unchecked.
            switch (chkType)
            {
                case CheckGetEnum.Int:
                    isValid = CheckValid.IsNumber(val);
                    break;
                case CheckGetEnum.Safety:
                    isValid = CheckValid.IsSafety(val);
                    break;
                default:
                    isValid = true;
                    break;
            }

            if (!isValid)
            {
                Terminator terminator = new Terminator();
                // The parameter name goes into the message handed to Terminator; the empty-string
                // return covers the case where Throw hands control back.
                terminator.Throw("地址栏中参数“" + name + "”的值不安全，请不要在地址栏中提交");
                return string.Empty;
            }

            return val;
        }


        /// <summary>
        /// 把IP地址转换成整型，并进行运算，返回有效数值
        /// </summary>
        /// <param name="ip">IP地址</param>
        /// <returns>整型</returns>
        public static long Ip2Int(string ip)
        {
            if (!CheckValid.IsIp(ip))
            {
                // -1 marks text that CheckValid.IsIp rejects, so callers must treat a negative
                // result as invalid input.
                return -1;
            }
            string[] octets = ip.Split('.');
            long int_ip = long.Parse(octets[0]) * 256 * 256 * 256;

            // The later octets are small enough for int arithmetic: 255*65536 is 16711680.
            int_ip += int.Parse(octets[1]) * 256 * 256;
            int_ip += int.Parse(octets[2]) * 256;
            int_ip += int.Parse(octets[3]);
            return int_ip;
        }
       
        /// <summary>
        /// 将相对路径转换成物理路径（虚拟路径）
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns></returns>
        public static string MapPath(string path)
        {
            // Physical paths are returned untouched. Relative paths are anchored at PathUpSeek.
            // Anything else goes straight to Server.MapPath.
            if (CheckValid.IsPhysicalPath(path))    //窗口应用没有用到
            {
                return path;
            }
            if (CheckValid.IsRelativePath(path))
            {
                // With the PathUpSeek setting /admin and a request under /shop/admin, the relative
                // path img/a.png is mapped from /shop/img/a.png.
                return HttpContext.Current.Server.MapPath(PathUpSeek + "/" + path);
            }
            return HttpContext.Current.Server.MapPath(path);
        }
        
        /// <summary>
        /// 获取指定post请求数据
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public static string Post(string name)
        {
            string s = HttpContext.Current.Request.Form[name];
            // Same rule as Get: null becomes an empty string, and other values are trimmed.
            return s == null ? string.Empty : s.Trim();
        }
        
        /// <summary>
        /// 返回服务器动态执行程序所在路径，字符结尾无“\”
        /// </summary>
        public static string CurrentPath
        {
            get
            {
                string path = HttpContext.Current.Request.Path;
                // Drops the last segment: /shop/list.aspx gives /shop, while a root-level page
                // such as /list.aspx already gives an empty string.
                path = path.Substring(0, path.LastIndexOf("/"));
                // A lone slash left over is also mapped to an empty string, like the root case.
                if (path == "/")
                {
                    return string.Empty;
                }
                return path;
            }
        }
        /// <summary>
        /// 返回URL
        /// </summary>
        public static string CurrentUrl
        {
            get
            {
                return HttpContext.Current.Request.Url.ToString();
            }
        }
        /// <summary>
        /// 返回当前来访者正在浏览的页面的URL
        /// </summary>
        /// <returns>字符串</returns>
        public static string ReUrl
        {
            get
            {
                // When the Referer header is absent, the literal text unknown is returned, and
                // reDomain then parses that text as if it were a URL.
                if (HttpContext.Current.Request.ServerVariables["HTTP_REFERER"] == null) return "unknown";
                else return HttpContext.Current.Request.ServerVariables["HTTP_REFERER"];
            }

        }
        /// <summary>
        /// 返回反向引用的域名部分
        /// </summary>
        public static string reDomain
        {
            get
            {
                string Url = ReUrl;
                string pattern = @"https?://(.*?)/";
                Regex regex = new Regex(pattern);
                Match match = regex.Match(Url);
                // Groups[1] holds the captured host when the pattern matched.
                if (match.Groups.Count >= 1)
                    Url = match.Groups[1].ToString();
                else
                    Url = match.Groups[0].ToString();
                string[] domains = Url.Split('.');
                if (domains.Length < 3 || CheckValid.IsIp(Url)) return Url;
                string parentDomain = Url.Remove(0, Url.IndexOf(".") + 1);
                // A remainder starting with com., net., org. or gov. is a public suffix, so the
                // full host is kept: shop.com.cn stays shop.com.cn instead of becoming com.cn.
                if (parentDomain.StartsWith("com.") || parentDomain.StartsWith("net.") || parentDomain.StartsWith("org.") || parentDomain.StartsWith("gov.")) return Url;
                return parentDomain;
            }
        }

        /// <summary>
        /// 获得引用页是否其他域名
        /// </summary>
        public static bool IsGetFromAnotherDomain
        {
            get
            {
                // Only POST requests are exempt here; IsPostFromAnotherDomain handles them.
                if (HttpContext.Current.Request.HttpMethod == "POST") return false;
                Uri ur = HttpContext.Current.Request.UrlReferrer;
                // The leading dots make the suffix test match whole labels. With ServerDomain
                // example.com, shop.example.com passes (.shop.example.com ends with .example.com),
                // but badexample.com does not. A missing referrer counts as another domain.
                return ur == null || !("." + ur.Host.ToLower()).EndsWith("." + ServerDomain);
            }
        }

        /// <summary>
        /// 从另一个域提交Post请求
        /// </summary>
        public static bool IsPostFromAnotherDomain
        {
            get
            {
                // Only GET is exempt, so HEAD, PUT and other methods are checked the same way as
                // POST.
                if (HttpContext.Current.Request.HttpMethod == "GET")
                {
                    return false;
                }
                Uri ur = HttpContext.Current.Request.UrlReferrer;
                return ur == null || !("." + ur.Host.ToLower()).EndsWith("." + ServerDomain);
            }
        }


        #region 路径上溯
        /// <summary>
        /// 路径上溯查找
        /// </summary>
        public static string PathUpSeek
        {
            get
            {
                string path = CurrentPath;
                // The setting is a |-separated list of path suffixes and is lowercased before use.
                // A missing PathUpSeek key makes this line throw.
                string[] SeekPath = ConfigurationManager.AppSettings["PathUpSeek"].ToLower().Split('|');
                foreach (string p in SeekPath)
                {
                    // Only entries starting with a slash are used, and the first one that ends the
                    // path wins. The comparison ignores case, but the cut keeps the original
                    // casing: setting /admin|/user with path /Shop/Admin gives /Shop.
                    if (p[0] == '/' && path.ToLower().EndsWith(p))
                    {
                        return path.Remove(path.Length - p.Length, p.Length);
                    }
                }
                return path;
            }
        }
        #endregion

        #region 反向引用
        /// <summary>
        /// 反向引用请求标头内容
        /// </summary>
        public static string Referrer
        {
            get
            {
                // Returns the whole referrer URI as text, or an empty string when
                // Request.UrlReferrer is null.
                Uri ur = HttpContext.Current.Request.UrlReferrer;
                if (ur == null)
                {
                    return string.Empty;
                }
                return Convert.ToString(ur);
            }
        }
        #endregion

        #region 服务器Domain
        /// <summary>
        /// 服务器Domain
        /// </summary>
        public static string ServerDomain
        {
            get
            {
                string host = HttpContext.Current.Request.Url.Host.ToLower();
                string[] domains = host.Split('.');
                if (domains.Length < 3 || CheckValid.IsIp(host)) return host;
                string parentDomain = host.Remove(0, host.IndexOf(".") + 1);
                if (parentDomain.StartsWith("com.") || parentDomain.StartsWith("net.") || parentDomain.StartsWith("org.") || parentDomain.StartsWith("gov.")) return host;
                return parentDomain;
            }
        }
        #endregion

        #region 取得浏览者信息
        /// <summary>
        /// 获取浏览器信息
        /// </summary>
        /// <param name="Info"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public static string GetInfo(string Info, int Type)
        {
            string GetValue = "";
            // Type 1 tests the text for operating-system markers and type 2 for browser markers;
            // any other Type returns an empty string. The first hit wins, so the more specific
            // markers must stay above broader ones (NT 5.2 and NT 5.1 before NT 5, MSIE 6.0b
            // before MSIE 6.0). Matching is case-sensitive.
            switch (Type)
            {
                case (1)://客户端操作系统类型
                    if (Instr(Info, "NT 5.2") > 0) { GetValue = "Windows 2003"; }
                    else if (Instr(Info, "NT 5.1") > 0) { GetValue = "Windows XP"; }
                    else if (Instr(Info, "Tel") > 0) { GetValue = "Telport"; }
                    else if (Instr(Info, "webzip") > 0) { GetValue = "webzip"; }
                    else if (Instr(Info, "flashget") > 0) { GetValue = "flashget"; }
                    else if (Instr(Info, "offline") > 0) { GetValue = "offline"; }
                    else if (Instr(Info, "NT 5") > 0) { GetValue = "Windows 2000"; }
                    else if (Instr(Info, "NT 4") > 0) { GetValue = "Windows NT4"; }
                    else if (Instr(Info, "98") > 0) { GetValue = "Windows 98"; }
                    else if (Instr(Info, "95") > 0) { GetValue = "Windows 95"; }
                    else
                    {
                        // Text that matches no marker gets a fixed label rather than an empty
                        // string; the browser branch does the same.
                        GetValue = "Windows XP";
                    }
                    break;
                case (2)://客户端浏览器版本
                    // NetCaptor 6.5.0RC1 is tested before NetCaptor 6.5.0 because the shorter
                    // marker is a prefix of it and would match first.
                    if (Instr(Info, "NetCaptor 6.5.0RC1") > 0) { GetValue = "NetCaptor 6.5.0RC1"; }
                    else if (Instr(Info, "MyIe 3.1") > 0) { GetValue = "MyIe 3.1"; }
                    else if (Instr(Info, "NetCaptor 6.5.0") > 0) { GetValue = "NetCaptor 6.5.0"; }
                    else if (Instr(Info, "NetCaptor 6.5.PB1") > 0) { GetValue = "NetCaptor 6.5.PB1"; }
                    else if (Instr(Info, "MSIE 6.0b") > 0) { GetValue = "Internet Explorer 6.0b"; }
                    else if (Instr(Info, "MSIE 6.0") > 0) { GetValue = "Internet Explorer 6.0"; }
                    else if (Instr(Info, "MSIE 5.5") > 0) { GetValue = "Internet Explorer 5.5"; }
                    else if (Instr(Info, "MSIE 5.01") > 0) { GetValue = "Internet Explorer 5.01"; }
                    else if (Instr(Info, "MSIE 5.0") > 0) { GetValue = "Internet Explorer 5.0"; }
                    else if (Instr(Info, "MSIE 4.0") > 0) { GetValue = "Internet Explorer 4.0"; }
                    else
                    {
                        GetValue = "Internet Explorer 6.0";
                    }
                    break;
            }
            return GetValue;

        }
        #endregion

        #region 比较字符串是否相同 Instr
        /// <summary>
        /// 比较字符串是否相同 
        /// </summary>
        /// <param name="strA"></param>
        /// <param name="strB"></param>
        /// <returns></returns>
        private static int Instr(string strA, string strB)
        {
            // This is a substring test, not an equality test: it returns 1 when strB occurs
            // anywhere in strA. A null strA throws.
            if (strA.IndexOf(strB) >= 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 用户浏览器
        /// <summary>
        /// 取得浏览者IE版本
        /// </summary>
        public static string UserBrowser
        {
            get
            {
                string s = HttpContext.Current.Request.UserAgent;
                // A request without a User-Agent header gets Unknown. The named checks below run
                // on the lowercased string, and the first hit wins.
                if (s != null)
                {
                    s = s.ToLower();
                    if (s.IndexOf("firefox") != -1)
                    {
                        return "Firefox";
                    }
                    else if (s.IndexOf("firebird") != -1)
                    {
                        return "Firebird";
                    }
                    else if (s.IndexOf("myie") != -1)
                    {
                        return "MyIE";
                    }
                    else if (s.IndexOf("opera") != -1)
                    {
                        return "Opera";
                    }
                    else if (s.IndexOf("netscape") != -1)
                    {
                        return "Netscape";
                    }

                    // Falls back to the second ;-separated field. For example, mozilla/4.0
                    // (compatible; msie 8.0; windows nt 6.1) gives IE 8.0, and a second field
                    // equal to u gives Mozilla.
                    string[] ss = s.Split(';');
                    if (ss.Length > 1)
                    {
                        if (ss[1].Trim() == "u")
                            return "Mozilla";
                        else if (ss[1].IndexOf("msie") != -1)
                            return ss[1].Replace("msie", "IE").Trim();
                    }
                }
                return "Unknown";
            }
        }
        #endregion

        #region 用户IP
        /// <summary>
        /// 取得浏览者IP
        /// </summary>
        public static string UserIp
        {
            get
            {
                string Ip = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
                // X-Forwarded-For is used only when CheckValid.IsIp accepts the whole header
                // value. Otherwise REMOTE_ADDR is used, and Unknown is returned if that also fails
                // the check.
                if (Ip == null || Ip == string.Empty || !CheckValid.IsIp(Ip))
                    Ip = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
                if (!CheckValid.IsIp(Ip)) return "Unknown";
                return Ip;
            }
        }
        #endregion

        /// <summary>
        /// 自动将URL转换成连接(支持HTTP/FTP/HTTPS)
        /// </summary>
        /// <param name="text">文体</param>
        /// <returns></returns>
        public static string EnableUrls(string text)
        {
            string pattern = @"(http|ftp|https):\/\/[\w]+(.[\w]+)([\w\-\.,@?^=%&amp;:/~\+#]*[\w\-\@?^=%&amp;/~\+#])";
            // The matched text becomes both the href and the visible text of the link, and each
            // link opens in a window named _new.
            MatchCollection matches = Regex.Matches(text, pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            // Matches are replaced from last to first so that the indexes of earlier matches stay
            // valid after each insertion lengthens the text.
            for (int i = matches.Count - 1; i >= 0; i--)
                text = text.Remove(matches[i].Index, matches[i].Length).Insert(matches[i].Index, "<a target=\"_new\" href=\"" + matches[i].ToString() + "\">" + matches[i].ToString() + "</a>");
            return text;
        }

        /// <summary>
        /// 自动将URL转换成连接(支持HTTP/FTP/HTTPS)
        /// </summary>
        /// <param name="text">文本</param>
        /// <returns></returns>
        public static string EnableUrls2(string text)
        {
            string pattern = @"(http|ftp|https):\/\/[\w]+(.[\w]+)([\w\-\.,@?^=%&amp;:/~\+#]*[\w\-\@?^=%&amp;/~\+#])";
            // Same pattern and back-to-front replacement as EnableUrls, but the anchor has no
            // target attribute.
            MatchCollection matches = Regex.Matches(text, pattern, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            for (int i = matches.Count - 1; i >= 0; i--)
                text = text.Remove(matches[i].Index, matches[i].Length).Insert(matches[i].Index, "<a href=\"" + matches[i].ToString() + "\">" + matches[i].ToString() + "</a>");
            return text;
        }
        
        #region HTML编码
        /// <summary>
        /// Html编码
        /// </summary>
        /// <param name="strUrl"></param>
        /// <returns></returns>
        public string UrlEncode(string strUrl)
        {
            // Unlike most members this is an instance method, so a Fetch object is needed; it
            // encodes through the current request's Server object.
            return HttpContext.Current.Server.UrlEncode(strUrl);
        }
        #endregion
        #region HTML解码
        /// <summary>
        /// Html解码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string UrlDecode(string str)
        {
            return HttpContext.Current.Server.UrlDecode(str);
        }
        #endregion

        #region Sql语句转码
        /// <summary>
        /// Sql语句转码
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string SqlEncode(string str)
        {
            // Delegates to StringHelper.SqlEncode unchanged; it is an instance method like the
            // encoders above.
            return StringHelper.SqlEncode(str);
        }
        #endregion

        #region 特殊字符转换 转为大写
        /// <summary>
        /// 特殊字符转换
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string ShitEncode(string str)
        {
            // Delegates to StringHelper.ShitEncode unchanged.
            return StringHelper.ShitEncode(str);
        }
        #endregion
    }
}
