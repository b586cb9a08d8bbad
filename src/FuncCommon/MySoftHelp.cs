using System;

namespace FuncCommon
{
    public class MySoftHelp
    {
        #region 初始码
        /// <summary>
        /// A code computed from the product's four names, the same on every run and machine.
        /// </summary>
        public static int GetInitCode(string grade, string subject, string version, string sort)
        {
            int code = 0;
            foreach (char c in grade + "|" + subject + "|" + version + "|" + sort)
            {
                code = unchecked(code * 31 + c);
            }
            return code & 0x7FFFFFFF;
        }
        #endregion
    }
}
