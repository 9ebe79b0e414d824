/*
 * Holds site-wide settings in one lazily created shared instance. The first read of Instance
 * builds it, taking the site name and upload root from fixed literals and the URL and allowed IP
 * from appSettings. Dispose drops the shared reference, so the next Instance read builds a fresh
 * object and reads the config file again.
 */
using System.Configuration;
using System.Web;

namespace PrileTra.Web.Lib
{
    /// <summary>
    /// 配置项单例类
    /// </summary>
    public sealed class ConfigSingleton
    {
        /// <summary>
        /// 用于下面锁定
        /// </summary>
        private static readonly object readObj = new object();

        /// <summary>
        /// volatile 关键字指示一个字段可以由多个同时执行的线程修改,为了实现线程安全单体类
        /// </summary>
        private static volatile ConfigSingleton instance = null;
        private string _siteName;
        private string _uploadfileroot;
        private string _url;
        private string _ip;
        /// <summary>
        /// 构造函数
        /// </summary>
        private ConfigSingleton()
        {
            //实例化初始化
            _siteName = "示例门户站点";
            _uploadfileroot = "/upfiles";
            // AppSettings gives null for a missing key, so Url and IP can be null; each instance
            // reads them once, here.
            _url = ConfigurationManager.AppSettings["Url"];
            _ip = ConfigurationManager.AppSettings["AllowIp"];
        }

        /// <summary>
        /// 获取实例
        /// </summary>
        public static ConfigSingleton Instance
        {
            get
            {
                if (instance == null)
                {
                    //如果类的实例不存在则创建,否则直接返回
                    lock (readObj)//确保线程安全
                    {
                        if (instance == null) //双重检索保证了在高并发情况下不会创建多个实同类的实例
                        {
                            instance = new ConfigSingleton();
                        }
                    }

                }
                return instance;
            }
        }


        /// <summary>
        /// 清除实例, 该方法应该只在特殊情况下调用。如果程序配置文件被改动需要重新读取配置文件中的项则可以调用该方法
        /// </summary>
        public void Dispose()
        {

            // Objects already handed out keep their old values; only Instance reads made after
            // this call see the settings read again.
            instance = null;

        }




        /// <summary>
        /// 网站名称
        /// </summary>
        public string SiteName
        {
            get { return _siteName; }
        }

        /// <summary>
        /// 域名地址
        /// </summary>
        public string Url
        {
            get { return _url; }
        }

        /// <summary>
        /// 上传文件的文件夹,该文件夹相对于应用程序的根路径
        /// </summary>
        public string UploadFileRoot
        {
            get { return _uploadfileroot; }
        }

        /// <summary>
        /// Returns the AllowIp appSettings value as it was when this instance was built.
        /// </summary>
        public string IP
        {
            get 
            {
                return _ip;
            }
        }
    }
}
