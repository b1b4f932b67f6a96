// Stand-in for the power service that restarts or shuts down all the line's computers (a server
// that commands other machines is not rebuilt). Listens on 127.0.0.1:10315, the port of
// Dispose_Computer.Handle_Computer, and prints each command with its sender and time. It restarts
// and shuts down nothing. Start: mono Power_Server.exe
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Power_Server
{
    class Program
    {
        static void Main(string[] args)
        {
            TcpListener Server = new TcpListener(IPAddress.Loopback, 10315);
            Server.Start();
            Console.WriteLine("电源服务：127.0.0.1:10315");
            while (true)
            {
                using (TcpClient Client = Server.AcceptTcpClient())
                using (StreamReader Reader = new StreamReader(Client.GetStream()))
                {
                    Console.WriteLine(DateTime.Now + " " + Client.Client.RemoteEndPoint + " " + Reader.ReadLine());
                }
            }
        }
    }
}
