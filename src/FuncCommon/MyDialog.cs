using System;
using System.Windows.Forms;

namespace FuncCommon
{
    /// <summary>
    /// The program's dialogs. A file dialog returns the chosen path, or "" when it is cancelled.
    /// </summary>
    public class MyDialog
    {
        #region 文件对话框
        public static string OpenDilog(string filter)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = filter;
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
        }
        public static string SaveDialog(string title, string fileName, string ext)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = title;
            dialog.FileName = fileName;
            dialog.DefaultExt = ext;
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
        }
        #endregion
        #region 询问
        /// <summary>
        /// Asks Yes or No; true for Yes.
        /// </summary>
        public static Boolean Show(string title, string text)
        {
            return MessageBox.Show(text, title, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }
        #endregion
    }
}
