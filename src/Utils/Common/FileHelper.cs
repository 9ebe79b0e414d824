/*
 * Creates a directory, including any missing parent folders, only when it does not already exist.
 */
using System.IO;

namespace Utils.Common
{
    public static class FileHelper
    {
        /// <summary>
        /// 目录不存在时创建
        /// </summary>
        public static void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }
}
