// Stand-in for the QC server, another machine's service that tells the panel whether the line may
// run. Listens on 127.0.0.1:315, reads one request a connection and answers it after its current
// status. Start: mono QC_Server.exe PASS (or NG); type PASS or NG on its standard input to change
// the status while it runs.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace QC_Server
{
    class Program
    {
        static string Status = "PASS";

        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Status = args[0].ToUpper();
            }
            TcpListener Server = new TcpListener(IPAddress.Loopback, 315);
            Server.Start();
            Console.WriteLine("QC管制服务：127.0.0.1:315，状态 " + Status);

            Thread Input = new Thread(() =>
            {
                string Line;
                while ((Line = Console.ReadLine()) != null)
                {
                    Line = Line.Trim().ToUpper();
                    if (Line == "PASS" || Line == "NG")
                    {
                        Status = Line;
                        Console.WriteLine("状态：" + Status);
                    }
                }
            });
            Input.IsBackground = true;
            Input.Start();

            while (true)
            {
                using (Socket Client = Server.AcceptSocket())
                {
                    byte[] Buffer = new byte[1024];
                    int Length = Client.Receive(Buffer);
                    string Request = Encoding.UTF8.GetString(Buffer, 0, Length);
                    string Reply = Request == "Hello,What's the Status of CW QC_Check" ? "Hello,The CW QC_Check is " + Status : "Hello,Request error";
                    Client.Send(Encoding.UTF8.GetBytes(Reply));
                    Console.WriteLine(DateTime.Now + " " + Request + " -> " + Reply);
                }
            }
        }
    }
}
