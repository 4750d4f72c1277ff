/*
 * Hashes a string's UTF-8 bytes with MD5 and returns the 16-byte digest as 32 lowercase
 * hexadecimal characters. A null input throws at the byte conversion.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace QUADADEX.Utility
{
    /// <summary>
    /// MD5封装
    /// </summary>
    public class MD5
    {
        /// <summary>
        /// 计算md5的值
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string getMd5Hash(string input)
        {
            // Create a new instance of the MD5CryptoServiceProvider object.
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hasher.ComputeHash(Encoding.UTF8.GetBytes(input));
            // The digest is already copied into data, so the hasher can be released before the
            // formatting loop.
            md5Hasher.Dispose();

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // x2 writes each byte as two lowercase hex digits, so 10 becomes 0a and the result
                // is always 32 characters long.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
    }
}
