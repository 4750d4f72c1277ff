/*
 * Encrypts and decrypts strings and bytes with TripleDES in ECB mode. The key text is turned into
 * bytes with Encoding.Default and hashed with MD5, and the 16-byte digest becomes the TripleDES
 * key. Overloads without a key use one built-in key string. String encryption encodes the text
 * with Encoding.Default and returns Base64. Decryption reverses these steps, and one overload lets
 * the caller choose the encoding for the output text.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace QUADADEX.Utility.Tools
{
    /// <summary>
    /// 对字符串的加解密
    /// </summary>
    public class DESEncrypt
    {
        #region 提供加密,解密方法

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="original">int</param>
        /// <returns>字符串</returns>
        public static string Decrypt(string original)
        {
            // Uses the built-in key and Encoding.Default, which matches how Encrypt(string)
            // produced the ciphertext.
            return Decrypt(original, "DES_KEY_PLACEHOLDER", Encoding.Default);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encrypted">string</param>
        /// <returns>string</returns>
        public static byte[] Decrypt(byte[] encrypted)
        {
            byte[] key = Encoding.Default.GetBytes("DES_KEY_PLACEHOLDER");
            return Decrypt(encrypted, key);
        }

        /// <summary>
        ///解密
        /// </summary>
        /// <param name="encrypted">string</param>
        /// <param name="key">string</param>
        /// <returns>byte数组</returns>
        public static byte[] Decrypt(byte[] encrypted, byte[] key)
        {
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            // MD5 always yields 16 bytes, a valid two-key TripleDES length, so key text of any
            // length is accepted; a 3-byte key still gives a 16-byte key.
            tdes.Key = MakeMD5(key);
            // ECB needs no IV, so the key alone is enough to decrypt. TransformFinalBlock strips
            // the default PKCS7 padding, and a wrong key usually fails that padding check with a
            // CryptographicException.
            tdes.Mode = CipherMode.ECB;
            return tdes.CreateDecryptor().TransformFinalBlock(encrypted, 0, encrypted.Length);

        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="original">int</param>
        /// <param name="key">int</param>
        /// <returns>字符串</returns>
        public static string Decrypt(string original, string key)
        {
            return Decrypt(original, key, Encoding.Default);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encrypted">string</param>
        /// <param name="key">string</param>
        /// <param name="encoding">编码类型</param>
        /// <returns>string</returns>
        public static string Decrypt(string encrypted, string key, Encoding encoding)
        {
            // The input must be Base64 from Encrypt, or FromBase64String throws FormatException.
            // The key is always encoded with Encoding.Default; the encoding argument applies only
            // to the decrypted bytes.
            byte[] enc = Convert.FromBase64String(encrypted);
            byte[] buff = Encoding.Default.GetBytes(key);
            return encoding.GetString(Decrypt(enc, buff));
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="original">int</param>
        /// <returns>字符串</returns>
        public static string Encrypt(string original)
        {
            return Encrypt(original, "DES_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="original">byte数组</param>
        /// <returns></returns>
        public static byte[] Encrypt(byte[] original)
        {
            // Encoding.Default follows the machine's ANSI code page, so for non-ASCII text the key
            // and plaintext bytes depend on the machine.
            byte[] key = Encoding.Default.GetBytes("DES_KEY_PLACEHOLDER");
            return Encrypt(original, key);
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="original">int</param>
        /// <param name="key">int</param>
        /// <returns>字符串</returns>
        public static string Encrypt(string original, string key)
        {
            byte[] enc = Encoding.Default.GetBytes(original);
            byte[] buff = Encoding.Default.GetBytes(key);
            // Padding makes the ciphertext a multiple of 8 bytes, so 5 bytes of text become 8
            // bytes, which encode as 12 Base64 characters.
            return Convert.ToBase64String(Encrypt(enc, buff));
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="original">int</param>
        /// <param name="key">int</param>
        /// <returns>byte数组</returns>
        public static byte[] Encrypt(byte[] original, byte[] key)
        {
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = MakeMD5(key);
            tdes.Mode = CipherMode.ECB;
            // Uses the same key derivation and mode as Decrypt(byte[], byte[]), which is what lets
            // the two round-trip.
            return tdes.CreateEncryptor().TransformFinalBlock(original, 0, original.Length);
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="original">int</param>
        /// <returns>byte数组</returns>
        public static byte[] MakeMD5(byte[] original)
        {
            // Returns the raw 16-byte digest, not hex text. This is the step that turns any key
            // into a TripleDES key.
            byte[] keyHash;
            MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
            keyHash = hashmd5.ComputeHash(original);
            return keyHash;
        }
        #endregion
    }
}
