using System;
using System.IO;

namespace FuncCommon
{
    /// <summary>
    /// Directories and the time stamp that the program uses. Both directories end with a separator,
    /// since callers append "Temp\\" and "temp\\temp.ln".
    /// </summary>
    public class SysFunc
    {
        #region 目录
        public static string GetTempDirectory()
        {
            return Path.GetTempPath();
        }
        public static string GetAppDirectory()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
        }
        #endregion
        #region 时间
        /// <summary>
        /// The time stamp stored in TimeInfo.
        /// </summary>
        public static string GetCurrentTime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion
    }
}
