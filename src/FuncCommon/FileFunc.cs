using System;
using System.IO;

namespace FuncCommon
{
    /// <summary>
    /// The parts and the bytes of one file.
    /// </summary>
    public class FileFunc
    {
        private string filePath;
        public FileFunc(string path)
        {
            filePath = path;
        }
        #region 文件信息
        /// <summary>
        /// The file name without its extension.
        /// </summary>
        public string GetFileTitle()
        {
            return Path.GetFileNameWithoutExtension(filePath);
        }
        /// <summary>
        /// The extension without the dot, such as "ln"; empty when there is none.
        /// </summary>
        public string GetFileExtension()
        {
            return Path.GetExtension(filePath).TrimStart('.');
        }
        public byte[] GetFileContent()
        {
            return File.ReadAllBytes(filePath);
        }
        #endregion
    }
}
