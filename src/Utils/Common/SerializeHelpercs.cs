/*
 * Turns an object into Base64 text of its XML form and back, so it can travel in a cookie.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Utils.Common
{
    /// <summary>
    /// 序列化帮助类：对象与 Base64 编码的 XML 互转，可放入 Cookie
    /// </summary>
    public static class SerializeHelpercs
    {
        public static string Serialize<T>(T obj)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
                // The XML string is encoded as UTF-8 before the Base64 step.
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(writer.ToString()));
            }
        }

        /// <summary>
        /// 反序列化，str 不能还原时返回 obj
        /// </summary>
        public static T Deserialize<T>(T obj, string str)
        {
            try
            {
                string xml = Encoding.UTF8.GetString(Convert.FromBase64String(str));
                return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
            }
            catch (Exception)
            {
                // Any failure, such as bad Base64 or XML that does not fit T, returns the fallback
                // obj instead of throwing.
                return obj;
            }
        }
    }
}
