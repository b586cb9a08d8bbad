/*
 * Thin static wrappers over File and Directory for existence checks, deletion and creation; each
 * passes its path straight through, and any exception reaches the caller.
 */
using System;
using System.IO;

namespace FuncCommon
{
    public class DirHelp
    {
        #region 文件
        public static Boolean IsFileExists(string path)
        {
            return File.Exists(path);
        }
        public static void DelFile(string path)
        {
            File.Delete(path);
        }
        #endregion
        #region 目录
        public static Boolean IsDirExists(string path)
        {
            return Directory.Exists(path);
        }
        public static void CreatDir(string path)
        {
            Directory.CreateDirectory(path);
        }
        #endregion
    }
}
