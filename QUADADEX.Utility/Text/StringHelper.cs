/*
 * Two rewrites for text bound for SQL or scripts. SqlEncode doubles every single quote, so O'Neil
 * becomes O''Neil. ShitEncode swaps seven ASCII marks for their full-width forms and leaves every
 * other character as it is.
 */
using System.Text;

namespace QUADADEX.Utility.Text
{
    /// <summary>
    /// 字符串转码
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Sql语句转码：单引号写成两个单引号，使其在SQL字符串中只作为文字
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <returns>转码后的字符串</returns>
        public static string SqlEncode(string str)
        {
            return str.Replace("'", "''");
        }

        /// <summary>
        /// 特殊字符转换：把在脚本和SQL中有特殊含义的半角字符 ' " ( ) = % + 转为对应的全角字符
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <returns>转换后的字符串</returns>
        public static string ShitEncode(string str)
        {
            // For example, '=' (0x3D) plus 0xFEE0 gives 0xFF1D, the full-width equals sign. The
            // length never changes, so this capacity is exact. A null str throws here, and Replace
            // in SqlEncode throws on null the same way.
            StringBuilder sb = new StringBuilder(str.Length);
            foreach (char c in str)
            {
                // 半角字符与全角字符相差0xFEE0
                sb.Append("'\"()=%+".IndexOf(c) >= 0 ? (char)(c + 0xFEE0) : c);
            }
            return sb.ToString();
        }
    }
}
