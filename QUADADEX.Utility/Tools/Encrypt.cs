/*
 * Provides TripleDES-ECB text encryption with a built-in key, entity encoding and decoding of
 * plain text for HTML, URL encoding through HttpUtility, and MD5 hex digests. The encryption path
 * is the same as DESEncrypt's. Text and key bytes come from Encoding.Default, the key used is the
 * MD5 digest of those bytes, and the ciphertext is carried as Base64. Only EnCode(string) and
 * DeCode(string) are public among the cipher methods, and both always use the built-in key.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using QUADADEX.Utility.Text;

namespace QUADADEX.Utility.Tools
{
    public class Encrypt
    {
        #region 提供加密,解密方法
        public Encrypt()
        {
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="original">原始字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string EnCode(string original)
        {
            // Round-trips with DeCode(string), which uses the same built-in key and
            // Encoding.Default.
            return EnCode(original, "ENCODE_KEY_PLACEHOLDER");
        }

        public static string DeCode(string original)
        {
            return DeCode(original, "ENCODE_KEY_PLACEHOLDER", Encoding.Default);
        }

        public static string HtmlEncode(string s)
        {
            StringBuilder t = new StringBuilder(s);

            // & is replaced first so that the & inside entities added later is not escaped again;
            // < becomes &lt;, not &amp;lt;.
            t.Replace("&", "&amp;");

            t.Replace("<", "&lt;");
            t.Replace(">", "&gt;");
            t.Replace("\"", "&quot;");
            t.Replace("'", "&#39;"); // 原模版中使用了 &apos; 来代替 &#39;，但是 &apos; 并非所有浏览器都支持
            t.Replace("\t", "&nbsp; &nbsp; "); // 考虑到在 Dreamweaver 中的视图效果，使用 &nbsp; &nbsp;
            // Carriage returns are dropped first so Windows line breaks reduce to \n before the
            // paragraph and line-break replacements.
            t.Replace("\r", "");
            // Double newlines must be replaced before single ones, or each pair would become two
            // <br /> tags. So a\n\nb becomes a<p></p>b, and a\nb becomes a<br />b.
            t.Replace("\n\n", "<p></p>");
            t.Replace("\n", "<br />"); // 万一要去掉 <br /> 这段替换可以去掉
            // The escaped text is finally passed through StringHelper.ShitEncode.
            return StringHelper.ShitEncode(t.ToString());
        }

        public static string HtmlDecode(string s)
        {
            StringBuilder t = new StringBuilder(s);

            // Undoes HtmlEncode's replacements, restoring &amp; last so that &amp;lt; decodes to
            // &lt; rather than <. Line breaks come back as \r\n pairs.
            t.Replace("&lt;", "<");
            t.Replace("&gt;", ">");
            t.Replace("&quot;", "\"");
            t.Replace("&#39;", "'");
            t.Replace("&nbsp; &nbsp; ", "\t");
            t.Replace("<p></p>", "\r\n\r\n");
            t.Replace("<br />", "\r\n");
            t.Replace("&amp;", "&");

            return t.ToString();
        }

        /// <summary>
        /// Url字符转码
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string UrlEncode(string s)
        {
            // HttpUtility.UrlEncode uses UTF-8 and writes spaces as +.
            return System.Web.HttpUtility.UrlEncode(s);
        }

        /// <summary>
        /// Url字符解码
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string UrlDecode(string s)
        {
            // Decodes %xx sequences as UTF-8 and turns + back into spaces.
            return System.Web.HttpUtility.UrlDecode(s);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="original">原始字符串</param>
        /// <param name="key">私钥</param>
        /// <returns>解密后的字符串</returns>
        private static string DeCode(string original, string key)
        {
            return DeCode(original, key, Encoding.Default);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="original">原始字符串</param>
        /// <param name="encoding">字符编码格式</param>
        /// <returns>解密后的字符串</returns>
        private static string DeCode(string original, Encoding encoding)
        {
            return DeCode(original, "ENCODE_KEY_PLACEHOLDER", encoding);
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="original">原始字符串</param>
        /// <param name="key">私钥</param>
        /// <returns></returns>
        private static string EnCode(string original, string key)
        {
            // The text and the key are both encoded with Encoding.Default, whose bytes for
            // non-ASCII characters depend on the machine's ANSI code page.
            byte[] enc = Encoding.Default.GetBytes(original);
            byte[] buff = Encoding.Default.GetBytes(key);
            return System.Convert.ToBase64String(EnCode(enc, buff));
        }

        /// <summary>        
        /// 解密
        /// </summary>
        /// <param name="encrypted">原始证书</param>
        /// <param name="key">私钥</param>
        /// <param name="encoding">字符编码格式</param>
        /// <returns>解密后的字符</returns>
        private static string DeCode(string encrypted, string key, Encoding encoding)
        {
            // The input must be Base64 from EnCode. The key is encoded with Encoding.Default, and
            // only the decrypted bytes use the encoding argument.
            byte[] enc = Convert.FromBase64String(encrypted);
            byte[] buff = Encoding.Default.GetBytes(key);
            return encoding.GetString(DeCode(enc, buff));
        }
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="original">私钥</param>
        /// <returns>MD5值</returns>
        private static byte[] MakeMD5(byte[] original)
        {
            byte[] keyHash;
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            keyHash = hashmd5.ComputeHash(original);
            hashmd5 = null;
            return keyHash;
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="value">原始字符串</param>
        /// <returns>MD5值</returns>
        public static string MakeMD5(string value)
        {
            // Hashes the UTF-8 bytes of value, so the hex text is identical to MD5.getMd5Hash for
            // the same input.
            var hash = MakeMD5(Encoding.UTF8.GetBytes(value));
            var sb = new StringBuilder();
            foreach (var item in hash)
            {
                // x writes one digit for bytes below 16, so PadLeft restores the leading zero (10
                // gives a, padded to 0a), for 32 characters in all.
                sb.Append(item.ToString("x").PadLeft(2, '0'));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="original">原字符串</param>
        /// <param name="key">密钥</param>
        /// <returns>加密后的String</returns>
        private static byte[] EnCode(byte[] original, byte[] key)
        {

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            // The 16-byte MD5 digest of the key serves as a two-key TripleDES key, so key text of
            // any length works.
            tdes.Key = MakeMD5(key);
            // ECB with the default PKCS7 padding means no IV has to be stored next to the
            // ciphertext.
            tdes.Mode = System.Security.Cryptography.CipherMode.ECB;
            return tdes.CreateEncryptor().TransformFinalBlock(original, 0, original.Length);

        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encrypted">原字符串</param>
        /// <param name="key">密钥</param>
        /// <returns>解密后的数值</returns>
        private static byte[] DeCode(byte[] encrypted, byte[] key)
        {
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = MakeMD5(key);
            tdes.Mode = CipherMode.ECB;
            // TransformFinalBlock strips the padding. A wrong key or altered data usually fails
            // the padding check with a CryptographicException.
            return tdes.CreateDecryptor().TransformFinalBlock(encrypted, 0, encrypted.Length);

        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="original">原字符串</param>
        /// <returns>加密后的String</returns>
        private static byte[] EnCode(byte[] original)
        {
            // Encodes the built-in key the same way the string overloads do, so the byte and
            // string paths share one key.
            byte[] key = Encoding.Default.GetBytes("ENCODE_KEY_PLACEHOLDER");
            return EnCode(original, key);
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encrypted">原字符串</param>
        /// <returns>解密后的数值</returns>
        private static byte[] DeCode(byte[] encrypted)
        {
            byte[] key = Encoding.Default.GetBytes("ENCODE_KEY_PLACEHOLDER");
            return DeCode(encrypted, key);
        }
        #endregion
    }
}
