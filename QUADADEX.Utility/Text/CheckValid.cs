/*
 * Static validators for form input, each deciding whether a whole string fits one format, plus
 * IsValidstring, which returns the first listed forbidden character it finds. Most checks are
 * anchored regular expressions: six shared patterns are built once in static fields, and the rest
 * are built on each call. IsDate and IsSingle instead try a parse and turn any exception into
 * false. Null handling differs: IsDate and IsRelativePath return false, IsSingle returns true, and
 * the others throw.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

namespace QUADADEX.Utility.Text
{
    /// <summary>
    /// 用于检查是否是有效的字符串
    /// </summary>
    public class CheckValid
    {
        private static Regex RegNumber = new Regex("^[0-9]+$");
        private static Regex RegNumberSign = new Regex("^[+-]?[0-9]+$");
        /// <summary>
        /// The fraction group is optional but needs digits on both sides of the dot: "12" and
        /// "12.5" match, "12." and ".5" do not.
        /// </summary>
        private static Regex RegDecimal = new Regex("^[0-9]+([.][0-9]+)?$");
        private static Regex RegDecimalSign = new Regex("^[+-]?[0-9]+([.][0-9]+)?$"); //等价于^[+-]?\d+([.]\d+)?$
        private static Regex RegEmail = new Regex("^[\\w-]+(\\.[\\w-]+)*@[\\w-]+(\\.[\\w-]+)*\\.(com|net|org|edu|mil|tv|biz|info|[a-z]{2})$");//w 英文字母或数字的字符串，和 [a-zA-Z0-9] 语法一样 
        /// <summary>
        /// Unanchored single-character class, so Match succeeds when any one character of the input
        /// lies in this range.
        /// </summary>
        private static Regex RegCHZN = new Regex("[一-龥]");

        private static string errorStr = "@#$%^&*+~\\/";
        /// <summary>
        /// 判断一个字符序列是否是浮点数
        /// </summary>
        /// <param name="strNumber">字符序列</param>
        /// <returns></returns>
        public static bool IsNumber(string strNumber)
        {
            Regex notNumberRegex = new Regex(@"[^0-9.-]");
            Regex twoDotRegex = new Regex(@"[0-9]*[.][0-9]*[.][0-9]*");
            Regex twoMinusRegex = new Regex(@"[0-9]*[-][0-9]*[-][0-9]*");
            string realNumberString = @"^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string intNumberString = @"^[-]?[0-9]+$";
            // The three filters first reject any character other than digits, '.' or '-', and
            // reject two dots or two minus signs. What remains must end in a digit. Trace: "-.5"
            // passes; "5-" and "1." fail; "1-2" passes the filters but neither alternative allows
            // '-' after a digit.
            System.Text.RegularExpressions.Regex numberRegex = new System.Text.RegularExpressions.Regex("(" + realNumberString + ")|(" + intNumberString + ")");
            return !notNumberRegex.IsMatch(strNumber) &&
                        !twoDotRegex.IsMatch(strNumber) &&
                        !twoMinusRegex.IsMatch(strNumber) &&
                        numberRegex.IsMatch(strNumber);
        }

        /// <summary>
        /// 是否是数字
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="IsMatchSign">有正负号的数字 true 无正负号的数字 false</param>
        /// <returns></returns>
        public static bool IsNumber(string inputData, bool IsMatchSign)
        {
            // With IsMatchSign, one leading '+' or '-' is allowed: "+12" is true with it and false
            // without, and "1.5" fails both ways.
            Match m = (IsMatchSign ? RegNumberSign : RegNumber).Match(inputData);
            return m.Success;
        }

        /// <summary>
        /// 是否是浮点数
        /// </summary>
        /// <param name="inputData"></param>
        /// <returns></returns>
        public static bool IsDecimal(string inputData)
        {
            Match m = RegDecimal.Match(inputData);
            return m.Success;
        }

        /// <summary>
        /// 是否是浮点数
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="IsMatchSign">有正负号的数字 true 无正负号的数字 false</param>
        /// <returns></returns>
        public static bool IsDecimalSign(string inputData, bool IsMatchSign)
        {
            Match m = (IsMatchSign ? RegDecimalSign : RegDecimal).Match(inputData);
            return m.Success;
        }

        /// <summary>
        /// 是否含有汉字
        /// </summary>
        /// <param name="inputData"></param>
        /// <returns></returns>
        public static bool IsHasCHZN(string inputData)
        {
            Match m = RegCHZN.Match(inputData);
            return m.Success;
        }

        /// <summary>
        /// 是否是邮箱地址
        /// </summary>
        /// <param name="inputData"></param>
        /// <returns></returns>
        public static bool IsEmail(string inputData)
        {
            Match m = RegEmail.Match(inputData);
            return m.Success;
        }

        /// <summary>
        /// 是否是日期型字符串
        /// </summary>
        /// <param name="strInput">日期字符串</param>
        /// <returns></returns>
        public static bool IsDate(string strInput)
        {
            if (string.IsNullOrEmpty(strInput))
                return false;
            try
            {
                // DateTime.Parse follows the current culture, so the same text can pass on one
                // server and fail on another. Any exception, not only FormatException, gives
                // false.
                DateTime d = DateTime.Parse(strInput);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 是否是单精度浮点数
        /// </summary>
        /// <param name="strInput">字符串</param>
        /// <returns></returns>
        public static bool IsSingle(string strInput)
        {
            try
            {
                // Convert.ToSingle returns 0 for a null string, so null counts as valid here.
                // Parsing uses the current culture.
                float d = Convert.ToSingle(strInput);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #region 效验一个字符串是否符合IP地址的格式
        /// <summary>
        /// 效验一个字符串是否符合IP地址的格式
        /// </summary>
        /// <param name="strIP">被效验的字符串</param>
        /// <returns>符合IP地址的格式则返回true</returns>
        public static bool IsIp(string strIP)
        {
            string IPPattern = @"^((25[0-5]|2[0-4]\d|[01]?\d?\d)\.){3}(25[0-5]|2[0-4]\d|[01]?\d?\d)$";
            return Regex.IsMatch(strIP, IPPattern);
        }

        #endregion

        #region 效验一个字符串是否为物理路径
        /// <summary>
        /// 效验一个字符串是否为物理路径
        /// </summary>
        /// <param name="strPath">被效验的字符串</param>
        /// <returns>返回一个字符串是否为物理路径</returns>
        public static bool IsPhysicalPath(String strPath)
        {
            string PathPattern = @"^\s*[a-zA-Z]:\\.*$";
            return Regex.IsMatch(strPath, PathPattern);
        }
        #endregion

        #region 效验一个字符串是否为相对路径...
        /// <summary>
        /// 效验一个字符串是否为相对路径
        /// </summary>
        /// <param name="s">The string to examine</param>
        /// <returns>Returns true if the string represents a valid relative path or false if not.</returns>
        public static bool IsRelativePath(string s)
        {
            if (s == null || s == String.Empty)
                return false;
            if (s.StartsWith("/") || s.StartsWith("?"))
            {
                return false;
            }
            // Rejects 1 to 10 letters followed by a colon at the start, after optional whitespace.
            // This covers schemes like "http:" and drive prefixes like "C:"; "images/a.png"
            // returns true.
            if (Regex.IsMatch(s, @"^\s*[a-zA-Z]{1,10}:.*$"))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 时候包含SQL注入式攻击代码
        /// <summary>
        /// 效验一个字符串是否还有SQL注入代码
        /// </summary>
        /// <param name="strsql">被效验的字符串</param>
        /// <returns>效验成功返回true，否则返回false</returns>
        public static bool IsSafety(string strsql)
        {
            // %20 and every whitespace character become a plain space, so a tab or newline after a
            // keyword still meets the trailing-space alternatives below.
            string lower = strsql.Replace("%20", " ");
            lower = Regex.Replace(lower, @"\s", " ");
            // Matched case-insensitively anywhere in the text. Any colon or quote also fails, as
            // does " or " with spaces on both sides: "Select\tname" and "O'Brien" return false,
            // "order by" returns true.
            string sqlPattern = @"select |insert |delete from |count\(|drop table|update |truncate |asc\(|mid\(|char\(|xp_cmdshell|exec master|net localgroup administrators|:|net user|""|\'| or ";
            return !Regex.IsMatch(lower, sqlPattern, RegexOptions.IgnoreCase);
        }

        #endregion

        #region 效验一个字符串是否含有Unicode字符
        /// <summary>
        /// 效验一个字符串是否含有Unicode字符
        /// </summary>
        /// <param name="str">被效验的字符串</param>
        /// <returns>含有Unicode字符串</returns>
        public static bool IsUnicode(string str)
        {
            // The + anchor means every character must lie in one of the two ranges. An empty
            // string or a single Latin letter makes it false.
            string strPattern = @"^[\u4E00-\u9FA5\uE815-\uFA29]+$";
            return Regex.IsMatch(str, strPattern);
        }
        #endregion

        #region 效验一个字符串是否符合Url格式
        /// <summary>
        /// 效验一个字符串是否符合Url格式
        /// Url的正则表达式
        /// "^(http|https|ftp|rtsp|mms):(\/\/|\\\\)[A-Za-z0-9%\-_@]+\.[A-Za-z0-9%\-_@]+[A-Za-z0-9\.\/=\?%\-&_~`@:\+!;]*$"
        /// </summary>
        /// <param name="strUrl">被效验的字符串</param>
        /// <returns>符合Url格式则返回true</returns>
        public static bool IsUrl(string strUrl)
        {
            string strRegex = @"^(http|https|ftp|rtsp|mms):(\/\/|\\\\)[A-Za-z0-9%\-_@]+\.[A-Za-z0-9%\-_@]+[A-Za-z0-9\.\/=\?%\-&_~`@:\+!;]*$";
            return Regex.IsMatch(strUrl, strRegex, RegexOptions.IgnoreCase);
        } 
        #endregion

        #region 是否是有效的字符串
        /// <summary>
        /// 判断一个字符串是否含有非法字符
        /// </summary>
        /// <param name="para">需要判断的字符串</param>
        /// <returns>一个非法字符</returns>
        public static string IsValidstring(string para)
        {
            // Characters are checked in array order, so the result is the first listed character
            // present, not the first in the text. For "a-b=c" the result is "=", since '=' comes
            // before '-'. An empty result means none was found.
            string[] errorStr = {"=", "%", "?", "#", "&", "@", ";", ",", "'", "+", "<", ">", "(", ")", "-", ":", "\\", "*", "!", "/", "|", "\n"};
            string result = "";
            foreach (string invalidChar in errorStr)
            {
                if (para.IndexOf(invalidChar) >= 0)
                {
                    result = para.Substring(para.IndexOf(invalidChar), 1);
                    break;
                }
            }
            return result;
        }
        #endregion

        #region 是否是电话..
        /// <summary>
        /// 判断是否是电话
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsTel(string str)
        {
            // First form: 7 or 8 digits, optionally preceded by a 3-4 digit area code and '-',
            // which may itself follow a 1-3 digit prefix and '-'. "1234567", "010-12345678" and
            // "86-010-12345678" all pass.
            string pattern = @"^(?:(?:\d{1,3}-){0,1}(?:\d{3,4}-){1}){0,1}\d{7,8}$";
            if (Regex.IsMatch(str, pattern)) return true;
            pattern = @"^(?:\(\d{3,4}\)){0,1}\d{7,8}$";
            if (Regex.IsMatch(str, pattern)) return true;
            pattern = @"^\(\d{1,3}\)\d{3,4}-\d{7,8}$";
            return Regex.IsMatch(str, pattern);
        }
        #endregion

        #region QQ格式
        public static bool IsQQ(string str)
        {
            // Without RegexOptions.ECMAScript, \d also matches non-ASCII Unicode digits.
            string pattern = @"^\d{5,11}$";
            return Regex.IsMatch(str, pattern);
        }
        #endregion

        #region 手机格式
        public static bool IsMobile(string str)
        {
            string pattern = @"^1\d{10}$";
            return Regex.IsMatch(str, pattern);
        }
        #endregion
    }
} 
