/*
 * Converts message text for the QC client to and from UTF-8 bytes. ConvertRec_Head relies on the
 * buffer having been zeroed, as ClearValueByte does, so that the text ends at the first zero byte.
 */
using System;
using System.Text;

namespace Dispose_Data
{
    /// <summary>
    /// 通讯数据处理：QC管制客户端收发报文的转换
    /// </summary>
    public class Handle_Data
    {
        #region ————报文转换————
        /// <summary>
        /// 清空缓存
        /// </summary>
        public void ClearValueByte(ref byte[] Value)
        {
            Array.Clear(Value, 0, Value.Length);
        }
        /// <summary>
        /// 发送报文：文本转为UTF-8字节
        /// </summary>
        public byte[] ConvertSed_Head(string Value)
        {
            return Encoding.UTF8.GetBytes(Value);
        }
        /// <summary>
        /// 接收报文：缓存在接收前已清零，文本止于第一个0字节
        /// </summary>
        public string ConvertRec_Head(byte[] Value)
        {
            // Example: a 1024-byte buffer holding "Hello" followed by zeros decodes 5 bytes. A
            // buffer with no zero byte is decoded whole.
            int Length = Array.IndexOf(Value, (byte)0);
            if (Length < 0)
            {
                Length = Value.Length;
            }
            return Encoding.UTF8.GetString(Value, 0, Length);
        }
        #endregion
    }
}
