/*
 * Sends a one-line power command to the service at the given IP on TCP port 10315.
 * Computer_Restart sends "RESTART 10" and Computer_ShutDown sends "SHUTDOWN 10", both through
 * Send_Command. Nothing is returned and every exception is swallowed, so a failed send goes
 * unnoticed by the caller.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace Dispose_Computer
{
    /// <summary>
    /// 电脑电源控制：向电源服务发送重启/关机指令，由该服务在10s后重启或关闭产线上的所有电脑
    /// </summary>
    public class Handle_Computer
    {
        /// <summary>
        /// 电源服务端口
        /// </summary>
        public const int Port = 10315;
        /// <summary>
        /// 连接超时(ms)
        /// </summary>
        const int Timeout = 2000;

        #region ————电源指令————
        public void Computer_Restart(string IP)
        {
            Send_Command(IP, "RESTART 10");
        }
        public void Computer_ShutDown(string IP)
        {
            Send_Command(IP, "SHUTDOWN 10");
        }
        /// <summary>
        /// 发送一行指令；调用方没有try，连接失败不向外抛出
        /// </summary>
        private void Send_Command(string IP, string Command)
        {
            try
            {
                using (TcpClient Client = new TcpClient())
                {
                    // If the connection is not made within Timeout ms, the command is not sent and
                    // the client is disposed.
                    if (!Client.ConnectAsync(IP, Port).Wait(Timeout))
                    {
                        return;
                    }
                    byte[] Data = Encoding.UTF8.GetBytes(Command + "\n");
                    Client.GetStream().Write(Data, 0, Data.Length);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
