/*
 * Writes single lines to a text file, appending or overwriting, and reads all its lines back, both
 * as UTF-8. Each call is guarded by the same date-derived password as Fx_PLC. One static lock,
 * shared by all instances, serializes writes from any thread, while reads take no lock. Errors
 * from File are not caught and reach the caller.
 */
using System;
using System.IO;
using System.Text;

namespace Dispose_File
{
    /// <summary>
    /// 文件处理：日志写入与许可证读取，每次调用须传入当天的动态密码
    /// </summary>
    public class Handle_File
    {
        /// <summary>
        /// 日志由多个线程写入，逐行加锁
        /// </summary>
        static readonly object FileLock = new object();

        #region ————文件读写————
        /// <summary>
        /// 写入一行：Overwrite为false时追加，为true时覆盖原文件
        /// </summary>
        public void SaveDataLine(string Password, string FileName, string Value, bool Overwrite)
        {
            Check_Password(Password);
            lock (FileLock)
            {
                // With Overwrite the whole file is replaced by this one line; otherwise the line
                // is added at the end. A missing file is created either way.
                if (Overwrite)
                {
                    File.WriteAllText(FileName, Value + Environment.NewLine, Encoding.UTF8);
                }
                else
                {
                    File.AppendAllText(FileName, Value + Environment.NewLine, Encoding.UTF8);
                }
            }
        }
        /// <summary>
        /// 读取全部行：Trim为true时去掉每行首尾空白
        /// </summary>
        public void LoadDataAllLine(string Password, string FileName, ref string[] Value, ref int Num, bool Trim)
        {
            Check_Password(Password);
            // Blank lines are kept, and Trim turns a whitespace-only line into "" rather than
            // removing it, so Num counts such lines too.
            string[] Lines = File.ReadAllLines(FileName, Encoding.UTF8);
            if (Trim)
            {
                for (int i = 0; i < Lines.Length; i++)
                {
                    Lines[i] = Lines[i].Trim();
                }
            }
            Value = Lines;
            Num = Lines.Length;
        }
        #endregion

        #region ————动态密码————
        /// <summary>
        /// 动态密码 = 913 × (年 + 月 × 日)，与调用方不一致时拒绝读写
        /// </summary>
        private void Check_Password(string Password)
        {
            // The expected value changes at local midnight, so a password built on the previous
            // day is refused.
            if (Password != Convert.ToString(DateTime.Now.Year * 913 + DateTime.Now.Month * DateTime.Now.Day * 913))
            {
                throw new UnauthorizedAccessException("Handle_File：动态密码错误！");
            }
        }
        #endregion
    }
}
