/*
 * String helpers for parsing, byte-based truncation, writing an alert into the current response
 * and MD5 hashing.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Utils.Common;

namespace Utils.Extention
{
    /// <summary>
    /// 字符串扩展方法
    /// </summary>
    public static class StringExtention
    {
        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// 是否是整数
        /// </summary>
        public static bool IsNumeric(this string str)
        {
            int result;
            // Only whole numbers in int range pass; "3.5" and null give false.
            return int.TryParse(str, out result);
        }

        public static bool IsDateTime(this string str)
        {
            DateTime result;
            return DateTime.TryParse(str, out result);
        }

        /// <summary>
        /// 转为时间，不能转换时返回 DateTime.MinValue
        /// </summary>
        public static DateTime ToDateTime(this string str)
        {
            DateTime result;
            // Parsing uses the current culture, so the same text can give different results on
            // servers with different culture settings.
            DateTime.TryParse(str, out result);
            return result;
        }

        /// <summary>
        /// 按字节截取字符串，一个汉字算两个字节
        /// </summary>
        /// <param name="len">最多保留的字节数</param>
        /// <param name="addDot">截断时是否加上"..."</param>
        public static string SubStringByBytes(this string str, int len, bool addDot = false)
        {
            if (string.IsNullOrEmpty(str))
            {
                return "";
            }
            int bytes = 0;
            for (int i = 0; i < str.Length; i++)
            {
                // Characters above code 255 count as two bytes, and all others as one.
                bytes += str[i] > 255 ? 2 : 1;
                if (bytes > len)
                {
                    // The character that pushes the count past len is dropped: "中文ab" with len 3
                    // keeps "中", and the added "..." is not counted toward len.
                    return str.Substring(0, i) + (addDot ? "..." : "");
                }
            }
            return str;
        }

        /// <summary>
        /// 向页面输出提示框
        /// </summary>
        public static void Alert(this string msg)
        {
            // Needs a current HTTP request, since it writes through HttpContext.Current.
            HttpContext.Current.Response.Write(JScript.Alert(msg));
        }

        /// <summary>
        /// MD5 加密，返回 32 位小写十六进制串
        /// </summary>
        public static string MD5Encrypt(this string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                // UTF-8 bytes are hashed; a null string throws.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
