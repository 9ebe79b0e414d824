/*
 * Helpers for an admin image upload: IsIPAddress checks dotted IPv4 text, GetClientIP picks a
 * client address from the forwarded-for header, then REMOTE_ADDR, then UserHostAddress, and
 * getPicPath saves a posted image under a per-month folder and returns its virtual path. Before
 * any file work, getPicPath compares Request.UserHostAddress with ConfigSingleton.Instance.IP and
 * ends the response when they differ. On each rejection getPicPath writes an alert script to the
 * response and returns an empty string, so callers test for "" to tell failure from success.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.HtmlControls;
using Utils.Common;

using System.IO;



namespace PrileTra.Web.Lib
{
    public class Upload
    {
        /// <summary>
        /// 判断字符串是否是IP地址。
        /// </summary>
        /// <param name="ipAddress">要判断的IP地址</param>
        /// <returns>如果是IP,返回true; 否则,返回false</returns>
        public static bool IsIPAddress(string ipAddress)
        {

            // Null or empty input is rejected before Trim, which would throw on null.
            if (string.IsNullOrEmpty(ipAddress))
            {
                return false;
            }

            ipAddress = ipAddress.Trim();

            if (ipAddress.Length < 7 || ipAddress.Length > 15)
            {
                return false;
            }

            String regformat = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";

            Regex regex = new Regex(regformat, RegexOptions.IgnoreCase);
            return regex.IsMatch(ipAddress);
        }

        /// <summary>
        /// 取得用户真实IP地址。
        /// </summary>
        /// <param name="context">IHttpContext继承类实例</param>
        /// <returns>用户的本地IP</returns>
        /// <example>
        /// string ip = GetClientIP&#40;HttpContext.Current&#41;;
        /// </example>
        public static string GetClientIP(HttpContext context)
        {
            string result = String.Empty;

            // The proxy header is tried first, and REMOTE_ADDR and UserHostAddress are fallbacks
            // used only while result is still null or empty.
            result = context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (!string.IsNullOrEmpty(result))
            {
                if (result.IndexOf(".") < -1)
                {
                    result = null;
                }
                else
                {
                    if (result.IndexOf(",") > -1 || result.IndexOf(";") > -1)
                    {

                        result = result.Replace(" ", "").Replace("'", "").Replace("\"", "");
                        string[] temparyip = result.Split(",;".ToCharArray());
                        for (int i = 0; i < temparyip.Length; i++)
                        {
                            if (IsIPAddress(temparyip[i])
                                && temparyip[i].Substring(0, 3) != "10."
                                && temparyip[i].Substring(0, 7) != "192.168"
                                && temparyip[i].Substring(0, 7) != "172.16.")
                            {
                                return temparyip[i];
                            }
                        }
                    }
                    else
                    {
                        // A single value is returned only if it is valid IPv4; otherwise it is
                        // cleared so the REMOTE_ADDR fallback runs.
                        if (IsIPAddress(result))
                            return result;
                        else
                            result = null;
                    }
                }
            }


            if (string.IsNullOrEmpty(result))
            {
                result = context.Request.ServerVariables["REMOTE_ADDR"];
            }


            if (string.IsNullOrEmpty(result))
            {
                result = context.Request.UserHostAddress;
            }

            return result;
        }

        public static string getPicPath(HtmlInputFile upload, string filepath)
        {
            //验证ip是否抬与web配置相同
            if (HttpContext.Current.Request.UserHostAddress != ConfigSingleton.Instance.IP)
            {
                HttpContext.Current.Response.Write("<script>alert('您所在的区域没有上传权限！');history.back()</script>");//ip地区不允许上传
                HttpContext.Current.Response.End();
                return  "";
            }


            // The current year and month are appended as yyyyMM, so each month gets its own
            // folder, which is created under the mapped physical path if needed.
            filepath = filepath + "/" + DateTime.Now.ToString("yyyyMM"); //系统将自己创建月份目录
            String newpath = HttpContext.Current.Server.MapPath(filepath) ;
            FileHelper.CreateDirectory(newpath);  //检查目录
            string targetPath = filepath;
            // The stored name is the current timestamp to the second followed by the unpadded
            // millisecond value; the client's file name is used only for its extension.
            string fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Millisecond.ToString();
            string saveexname = Path.GetExtension(upload.Value);//取后缀名

            string contentType = upload.PostedFile.ContentType;
            if (upload.Value.Trim() != "")
            {
                // The browser-sent content type must start with "image" and the extension must be
                // jpg, jpeg, gif, png or bmp, compared case-insensitively; ".JPG" passes, while
                // "photo.jpg.exe" yields ".exe" and fails.
                if (contentType.Substring(0, 5) != "image" || !Regex.IsMatch(saveexname, @"^\.(jpg|jpeg|gif|png|bmp)$", RegexOptions.IgnoreCase))
                {
                    HttpContext.Current.Response.Write("<script>alert('上传图片格式不正确！');</script>");//图片格式不正确
                    return "";
                }
            }
            else
            {
                HttpContext.Current.Response.Write("<script>alert('请选择要上传的图片！');</script>");//没有选择图片
                  return "";
            }



            // fildnames is the physical path passed to SaveAs, while targetPath is the virtual
            // path handed back to the calling page.
            string fildnames = newpath + "/" + fileName + saveexname;
            targetPath += "/" + fileName + saveexname;




            //检查大小
            int filesize = upload.PostedFile.ContentLength;
            // The limit is 2,097,152 bytes (2 × 1024 × 1024); larger files are refused before
            // anything is written.
            if (filesize > 2097152)
            {
                HttpContext.Current.Response.Write("<script>alert('上传图片过大！');history.back()</script>");//文件过大
                return "";
            }
            upload.PostedFile.SaveAs(fildnames);
            upload.Dispose();
            return targetPath;
        }
    }
}
