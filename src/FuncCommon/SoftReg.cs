using System;
using System.Security.Cryptography;
using System.Text;

namespace FuncCommon
{
    /// <summary>
    /// The machine number of this computer, and the registration code that it expects.
    /// </summary>
    public class SoftReg
    {
        private int initCode;
        #region 机器码
        /// <summary>
        /// Eight hex digits derived from the computer's name.
        /// </summary>
        public string getMNum()
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
            return BitConverter.ToString(hash, 0, 4).Replace("-", "");
        }
        #endregion
        #region 注册码
        public void SetInitCode(int code)
        {
            initCode = code;
        }
        /// <summary>
        /// The expected registration code: ten digits from the machine number and the init code.
        /// </summary>
        public string getRNum()
        {
            long mNum = Convert.ToInt64(getMNum(), 16);
            return ((mNum * 7919 + initCode) % 10000000000L).ToString("D10");
        }
        #endregion
    }
}
