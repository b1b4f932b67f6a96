/*
 * Talks to an FX-series PLC over a serial programming port. Each public read, write or force
 * builds an ASCII command body, and Request frames it as STX, body, ETX and a two-digit checksum,
 * sends it, and waits for ACK, NAK or a data frame. Every public call first checks the caller's
 * date-derived password and throws UnauthorizedAccessException on a mismatch before anything is
 * sent. Open must have succeeded first, because the calls use Port without checking it. NAK, a bad
 * reply, a bad checksum and a dead line raise IOException, and a missing reply raises SerialPort's
 * TimeoutException after TimeOut ms.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace FXPLC
{
    /// <summary>
    /// 三菱FX-PLC编程口通讯库：STX、命令、地址、字节数、数据、ETX、校验和，每次调用须传入当天的动态密码
    /// </summary>
    public class Fx_PLC
    {
        /// <summary>
        /// Request writes STX and ETX as \x02 and \x03 inside the frame string, and it compares the
        /// first reply byte against these values.
        /// </summary>
        const byte STX = 0x02;
        const byte ETX = 0x03;
        const byte ACK = 0x06;
        const byte NAK = 0x15;
        /// <summary>
        /// 应答超时(ms)：PLC在此时间内未应答则抛出异常
        /// </summary>
        const int TimeOut = 800;

        /// <summary>
        /// Port is null until Open and after Close.
        /// </summary>
        SerialPort Port = null;

        #region ————端口————
        /// <summary>
        /// 打开端口：已打开的端口先关闭再重新打开；打开失败返回false，不抛出异常
        /// </summary>
        public bool Open(string PortName, int BaudRate, Parity Parity, int DataBits, StopBits StopBits)
        {
            try
            {
                // Closing first lets Open be called again with another port or other settings. If
                // Port.Open then throws, Port keeps the new unopened object and false is returned.
                Close();
                Port = new SerialPort(PortName, BaudRate, Parity, DataBits, StopBits);
                Port.ReadTimeout = TimeOut;
                Port.WriteTimeout = TimeOut;
                Port.Open();
                return Port.IsOpen;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public void Close()
        {
            if (Port != null)
            {
                Port.Close();
                Port = null;
            }
        }
        #endregion

        #region ————读写————
        /// <summary>
        /// 读M位：M n 在字节地址 0x0100 + n / 8 的第 n % 8 位
        /// </summary>
        public void Read_M(string Password, int Address, ref bool Value)
        {
            Check_Password(Password);
            // Example: M39 gives byte address 0x0100 + 4 = 0x0104 and body "0010401". One byte
            // comes back as 2 hex characters, and bit 39 % 8 = 7 of that byte is the result.
            byte[] Data = Request("0" + (0x0100 + Address / 8).ToString("X4") + "01", 2);
            Value = ((Data[0] >> (Address % 8)) & 1) == 1;
        }
        /// <summary>
        /// 读D字：D n 在字节地址 0x1000 + 2n，每字低字节在前，按16位有符号数返回
        /// </summary>
        public void Read_D(string Password, int Address, int Count, ref int[] Values)
        {
            Check_Password(Password);
            // Example: D56 with Count 2 gives address 0x1000 + 112 = 0x1070 and body "0107004".
            // Four bytes come back as 8 hex characters, and each pair is joined low byte first and
            // cast to short, so FF FF gives -1. Count * 2 must fit in two hex digits, so Count can
            // be at most 127, and Values must already hold Count entries.
            byte[] Data = Request("0" + (0x1000 + Address * 2).ToString("X4") + (Count * 2).ToString("X2"), Count * 4);
            for (int i = 0; i < Count; i++)
            {
                Values[i] = (short)(Data[i * 2] | Data[i * 2 + 1] << 8);
            }
        }
        public void Write_D(string Password, int Address, int Count, ref int[] Values)
        {
            Check_Password(Password);
            StringBuilder Frame = new StringBuilder("1" + (0x1000 + Address * 2).ToString("X4") + (Count * 2).ToString("X2"));
            for (int i = 0; i < Count; i++)
            {
                // Each value goes out as 4 hex characters, low byte first, and only its low 16
                // bits are used: 120 becomes "7800" and -1 becomes "FFFF".
                Frame.Append((Values[i] & 0xFF).ToString("X2") + (Values[i] >> 8 & 0xFF).ToString("X2"));
            }
            // Passing -1 means the write expects only an ACK.
            Request(Frame.ToString(), -1);
        }
        /// <summary>
        /// 强制M位：'7'置ON、'8'置OFF，位地址 0x0800 + n 的4位十六进制低字节在前
        /// </summary>
        public void Set_M(string Password, int Address, bool Value)
        {
            Check_Password(Password);
            string Bit = (0x0800 + Address).ToString("X4");
            // Example: M100 gives 0x0800 + 100 = 0x0864, sent as "64" then "08", so setting it ON
            // sends body "76408".
            Request((Value ? "7" : "8") + Bit.Substring(2, 2) + Bit.Substring(0, 2), -1);
        }
        #endregion

        #region ————帧收发————
        /// <summary>
        /// 发送一帧并等待应答：Length为应答数据的十六进制字符数，-1表示只等ACK。NAK、校验和错误、超时均抛出异常
        /// </summary>
        private byte[] Request(string Body, int Length)
        {
            // The checksum covers the body and ETX but not STX. Example: body "0010401" plus ETX
            // sums to 345, whose low byte gives "59".
            byte[] Frame = Encoding.ASCII.GetBytes("\x02" + Body + "\x03" + Sum(Body + "\x03"));
            // Dropping leftover bytes from an earlier late reply makes the first byte read belong
            // to this request.
            Port.DiscardInBuffer();
            Port.Write(Frame, 0, Frame.Length);

            byte[] Reply = Receive(1);
            if (Reply[0] == NAK)
            {
                throw new IOException("Fx_PLC：PLC拒绝请求(NAK)！");
            }
            if (Length < 0 && Reply[0] == ACK)
            {
                return null;
            }
            // A write succeeds only on ACK, and a read needs STX. An ACK to a read, an STX to a
            // write, or any other first byte throws.
            if (Length < 0 || Reply[0] != STX)
            {
                throw new IOException("Fx_PLC：PLC应答错误！");
            }

            // 数据、ETX、2位校验和
            string Text = Encoding.ASCII.GetString(Receive(Length + 3));
            // Receive reads Length data characters, then ETX, then 2 checksum characters; for
            // Length 8 that is 11 characters with ETX at index 8. The checksum is recomputed over
            // the data plus ETX.
            if (Text[Length] != ETX || Text.Substring(Length + 1) != Sum(Text.Substring(0, Length + 1)))
            {
                throw new IOException("Fx_PLC：PLC应答校验和错误！");
            }
            // Each pair of hex characters becomes one byte, so Length 8 yields 4 bytes.
            // Convert.ToByte throws FormatException on a non-hex character.
            byte[] Data = new byte[Length / 2];
            for (int i = 0; i < Data.Length; i++)
            {
                Data[i] = Convert.ToByte(Text.Substring(i * 2, 2), 16);
            }
            return Data;
        }
        /// <summary>
        /// 读满Count个字节：超时由SerialPort抛出TimeoutException，线路断开(读到0字节)抛出IOException
        /// </summary>
        private byte[] Receive(int Count)
        {
            byte[] Buffer = new byte[Count];
            for (int Num = 0; Num < Count;)
            {
                // SerialPort.Read may return fewer bytes than asked for, so the loop keeps filling
                // the rest of the buffer until Count bytes are in.
                int Read = Port.Read(Buffer, Num, Count - Num);
                if (Read <= 0)
                {
                    throw new IOException("Fx_PLC：PLC通讯线路断开！");
                }
                Num += Read;
            }
            return Buffer;
        }
        /// <summary>
        /// 校验和：各字节之和的低字节，2位大写十六进制
        /// </summary>
        private static string Sum(string Text)
        {
            int Value = 0;
            foreach (char c in Text)
            {
                Value += c;
            }
            return (Value & 0xFF).ToString("X2");
        }
        #endregion

        #region ————动态密码————
        /// <summary>
        /// 动态密码 = 913 × (年 + 月 × 日)，与调用方不一致时拒绝通讯
        /// </summary>
        private void Check_Password(string Password)
        {
            // The expected value is recomputed from the local clock on each call, so a password
            // built before midnight is refused after it. Alarm_Login and Handle_File use the same
            // formula.
            if (Password != Convert.ToString(DateTime.Now.Year * 913 + DateTime.Now.Month * DateTime.Now.Day * 913))
            {
                throw new UnauthorizedAccessException("Fx_PLC：动态密码错误！");
            }
        }
        #endregion
    }
}
