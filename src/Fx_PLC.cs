using System;
using System.IO.Ports;

namespace FXPLC
{
    /// <summary>
    /// 三菱FX-PLC编程口通讯库（待实现）
    /// </summary>
    public class Fx_PLC
    {
        public bool Open(string PortName, int BaudRate, Parity Parity, int DataBits, StopBits StopBits) { throw new NotImplementedException(); }
        public void Close() { throw new NotImplementedException(); }
        public void Read_M(string Password, int Address, ref bool Value) { throw new NotImplementedException(); }
        public void Read_D(string Password, int Address, int Count, ref int[] Values) { throw new NotImplementedException(); }
        public void Write_D(string Password, int Address, int Count, ref int[] Values) { throw new NotImplementedException(); }
        public void Set_M(string Password, int Address, bool Value) { throw new NotImplementedException(); }
    }
}
