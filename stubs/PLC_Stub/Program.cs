// Stand-in for the machine's Mitsubishi FX PLC on the panel's serial line (COM3): answers the FX
// programming-port protocol (reads '0', writes '1', forces '7'/'8', NAK to a bad checksum) from
// its own M bits and D words. Load stubs/serial_shim.so with LD_PRELOAD, like the panel.
//   mono PLC_Stub.exe <serial path> [M39=1 M100=1 D56=5 D500=120 ...]
// and the same name=value lines on standard input while it runs, to raise and clear alarms.
using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace PLC_Stub
{
    /// <summary>
    /// PLC内存与帧处理：字节地址空间，M n 在 0x0100 + n / 8 的第 n % 8 位，D n 在 0x1000 + 2n(低字节在前)
    /// </summary>
    public class Fx_Stub
    {
        readonly byte[] Memory = new byte[0x10000];
        readonly SerialPort Port;

        public Fx_Stub(string PortName)
        {
            Port = new SerialPort(PortName, 9600, Parity.Even, 7, StopBits.One);
            Port.Open();
        }

        #region ————内存————
        /// <summary>
        /// 设置一个值："M39=1"、"D56=5"
        /// </summary>
        public void Set(string Line)
        {
            string[] Part = Line.Trim().Split('=');
            int Address = int.Parse(Part[0].Substring(1));
            int Value = int.Parse(Part[1]);
            lock (Memory)
            {
                if (char.ToUpper(Part[0][0]) == 'M')
                {
                    Force(Address, Value != 0);
                }
                else if (char.ToUpper(Part[0][0]) == 'D')
                {
                    Memory[0x1000 + Address * 2] = (byte)Value;
                    Memory[0x1000 + Address * 2 + 1] = (byte)(Value >> 8);
                }
                else
                {
                    throw new FormatException("只有M位和D字：" + Line);
                }
            }
        }
        /// <summary>
        /// 读取一个值："M2"为0或1，"D500"为16位有符号数
        /// </summary>
        public int Get(string Name)
        {
            int Address = int.Parse(Name.Substring(1));
            lock (Memory)
            {
                if (Name[0] == 'M')
                {
                    return Memory[0x0100 + Address / 8] >> (Address % 8) & 1;
                }
                return (short)(Memory[0x1000 + Address * 2] | Memory[0x1000 + Address * 2 + 1] << 8);
            }
        }
        private void Force(int Address, bool Value)
        {
            if (Value)
            {
                Memory[0x0100 + Address / 8] |= (byte)(1 << (Address % 8));
            }
            else
            {
                Memory[0x0100 + Address / 8] &= (byte)~(1 << (Address % 8));
            }
        }
        #endregion

        #region ————帧处理————
        /// <summary>
        /// 逐帧应答，直到线路断开
        /// </summary>
        public void Run()
        {
            try
            {
                while (true)
                {
                    // 跳到STX，读到ETX，再读2位校验和
                    int c;
                    while ((c = Port.ReadByte()) != 0x02)
                    {
                        if (c < 0) return;
                    }
                    StringBuilder Body = new StringBuilder();
                    while ((c = Port.ReadByte()) != 0x03)
                    {
                        if (c < 0) return;
                        Body.Append((char)c);
                    }
                    string Sum = ((char)Port.ReadByte()).ToString() + (char)Port.ReadByte();
                    byte[] Reply;
                    lock (Memory)
                    {
                        Reply = Answer(Body.ToString(), Sum);
                    }
                    Port.Write(Reply, 0, Reply.Length);
                }
            }
            catch (Exception Err)
            {
                Console.Error.WriteLine("PLC_Stub: " + Err.Message);
            }
            finally
            {
                Port.Close();
            }
        }
        private byte[] Answer(string Body, string Sum)
        {
            byte[] NAK = { 0x15 };
            byte[] ACK = { 0x06 };
            if (Sum != Check(Body + "\x03"))
            {
                return NAK;
            }
            try
            {
                int Address = Convert.ToInt32(Body.Substring(1, 4), 16);
                switch (Body[0])
                {
                    case '0':
                        StringBuilder Data = new StringBuilder();
                        for (int i = 0; i < Convert.ToInt32(Body.Substring(5, 2), 16); i++)
                        {
                            Data.Append(Memory[Address + i].ToString("X2"));
                        }
                        return Encoding.ASCII.GetBytes("\x02" + Data + "\x03" + Check(Data + "\x03"));
                    case '1':
                        for (int i = 0; i < Convert.ToInt32(Body.Substring(5, 2), 16); i++)
                        {
                            Memory[Address + i] = Convert.ToByte(Body.Substring(7 + i * 2, 2), 16);
                        }
                        return ACK;
                    case '7':
                    case '8':
                        // 位地址低字节在前
                        Force(Convert.ToInt32(Body.Substring(3, 2) + Body.Substring(1, 2), 16) - 0x0800, Body[0] == '7');
                        return ACK;
                }
            }
            catch (Exception)
            {
            }
            return NAK;
        }
        private static string Check(string Text)
        {
            int Value = 0;
            foreach (char c in Text)
            {
                Value += c;
            }
            return (Value & 0xFF).ToString("X2");
        }
        #endregion
    }

    class Program
    {
        static void Main(string[] args)
        {
            Fx_Stub PLC = new Fx_Stub(args[0]);
            for (int i = 1; i < args.Length; i++)
            {
                PLC.Set(args[i]);
            }
            Thread Input = new Thread(() =>
            {
                string Line;
                while ((Line = Console.ReadLine()) != null)
                {
                    try
                    {
                        PLC.Set(Line);
                    }
                    catch (Exception Err)
                    {
                        Console.Error.WriteLine("PLC_Stub: " + Err.Message);
                    }
                }
            });
            Input.IsBackground = true;
            Input.Start();
            Console.WriteLine("PLC_Stub: " + args[0]);
            PLC.Run();
        }
    }
}
