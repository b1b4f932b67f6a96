// Stand-in for one vision device (a camera that runs inspection programs), which the vision tab
// drives through the SDK's replacement (stubs/VisionSDK). It answers discovery on UDP and serves
// the SDK's requests on TCP at its IP and SDK port, one line a request and one a reply.
// 用法: mono VisionDevice.exe IP SDK端口 名称 存储文件夹   (例: 127.0.0.1 10001 Camera1 /tmp/cam1)
// Its programs are the files in <存储文件夹>/programs; everything else is kept while it runs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Vision_Device
{
    public class Vision_Server : IDisposable
    {
        /// <summary>
        /// The SDK's discovery port.
        /// </summary>
        public const int Discovery_Port = 47800;

        private readonly string IP;
        private readonly string Name;
        private readonly string Programs;
        private readonly int Discovery;
        private readonly TcpListener Listener;
        private readonly UdpClient Discovery_Socket;
        private readonly List<TcpClient> Clients = new List<TcpClient>();

        /// <summary>
        /// 设备状态: online or not (offline at start), the events since the last poll, the loaded
        /// programs and the ports (key: I image, R real or N integer, then the path).
        /// </summary>
        private bool Online = false;
        private readonly List<string> Events = new List<string>();
        private readonly HashSet<string> Loaded = new HashSet<string>();
        private readonly Dictionary<string, string> Ports = new Dictionary<string, string>();
        private int Trigger_Count = 0;

        public int SdkPort { get; private set; }

        public Vision_Server(string ip, int sdkPort, string name, string storage, int discoveryPort)
        {
            IP = ip;
            Name = name;
            Discovery = discoveryPort;
            Programs = Path.Combine(storage, "programs");
            Directory.CreateDirectory(Programs);
            Listener = new TcpListener(IPAddress.Parse(ip), sdkPort);
            Listener.Start();
            SdkPort = ((IPEndPoint)Listener.LocalEndpoint).Port;
            // ReuseAddress: every device on this machine gets the loopback broadcast.
            Discovery_Socket = new UdpClient();
            Discovery_Socket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            Discovery_Socket.Client.Bind(new IPEndPoint(IPAddress.Any, discoveryPort));
            Start_Thread(Answer_Discovery);
            Start_Thread(Accept);
        }

        public static void Main(string[] args)
        {
            using (Vision_Server server = new Vision_Server(args[0], int.Parse(args[1]), args[2], args[3], Discovery_Port))
            {
                Console.WriteLine(args[2] + " on " + args[0] + ":" + server.SdkPort + ", programs in " + server.Programs);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        /// <summary>
        /// Stops the device: its sockets close and the connected SDKs see it go away.
        /// </summary>
        public void Dispose()
        {
            Listener.Stop();
            Discovery_Socket.Close();
            lock (Clients)
            {
                foreach (TcpClient client in Clients)
                {
                    try { client.Client.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
                    client.Close();
                }
            }
        }

        private static void Start_Thread(ThreadStart start)
        {
            Thread thread = new Thread(start);
            thread.IsBackground = true;
            thread.Start();
        }

        #region ————发现————
        private void Answer_Discovery()
        {
            try
            {
                while (true)
                {
                    IPEndPoint sender = null;
                    if (Encoding.UTF8.GetString(Discovery_Socket.Receive(ref sender)) != "DISCOVER") continue;
                    string info = string.Join("\t", IP, SdkPort, Name, "Vision device stand-in", "VD-1", "1.0", "SN" + IP.Split('.').Last() + SdkPort, 1, Discovery, "255.0.0.0");
                    byte[] answer = Encoding.UTF8.GetBytes(info);
                    Discovery_Socket.Send(answer, answer.Length, sender);
                }
            }
            catch (Exception)
            {
                // 设备已停止
            }
        }
        #endregion

        #region ————SDK请求————
        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = Listener.AcceptTcpClient();
                    lock (Clients) Clients.Add(client);
                    Start_Thread(() => Serve(client));
                }
            }
            catch (Exception)
            {
                // 设备已停止
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                    StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string reply;
                        lock (this)
                        {
                            try { reply = string.Join("\t", new[] { "OK" }.Concat(Handle(line.Split('\t')))); }
                            catch (Exception e) { reply = "ERR\t" + e.Message; }
                        }
                        writer.WriteLine(reply);
                    }
                }
            }
            catch (Exception)
            {
                // 连接已断开
            }
            lock (Clients) Clients.Remove(client);
        }

        /// <summary>
        /// One request: its command word and fields; the reply's values, or an exception whose
        /// message goes back after ERR.
        /// </summary>
        private string[] Handle(string[] f)
        {
            string[] none = new string[0];
            switch (f[0])
            {
                case "ONLINE?":
                    return new[] { Online ? "1" : "0" };
                case "ONLINE":
                    if (Online != (f[1] == "1"))
                    {
                        Online = !Online;
                        Events.Add(Online ? "Online" : "Offline");
                    }
                    return none;
                case "EVENTS":
                    string[] events = Events.ToArray();
                    Events.Clear();
                    return events;
                case "TRIGGER":
                    Trigger();
                    return none;
                case "SET":
                    Ports[f[1]] = f[2];
                    return none;
                case "GET":
                    return f.Skip(1).Select(key => Ports.TryGetValue(key, out string value) ? value : throw new Exception("port not found: " + key.Substring(1))).ToArray();
                case "FILES":
                    return Directory.GetFiles(Programs).Select(Path.GetFileName).OrderBy(n => n).SelectMany(n => new[] { n, Loaded.Contains(n) ? "1" : "0" }).ToArray();
                case "LOAD":
                    Loaded.Add(Program_File(f[1]));
                    return none;
                case "UNLOAD":
                    Loaded.Remove(Program_File(f[1]));
                    return none;
                case "PUT":
                    File.WriteAllBytes(Path.Combine(Programs, Path.GetFileName(f[1])), Convert.FromBase64String(f[2]));
                    return none;
                case "FILE":
                    return new[] { Convert.ToBase64String(File.ReadAllBytes(Path.Combine(Programs, Program_File(f[1])))) };
                default:
                    throw new Exception("unknown request: " + f[0]);
            }
        }

        /// <summary>
        /// The name of an existing program file.
        /// </summary>
        private string Program_File(string name)
        {
            name = Path.GetFileName(name);
            if (!File.Exists(Path.Combine(Programs, name))) throw new Exception("program not found: " + name);
            return name;
        }

        /// <summary>
        /// Acquires an image (a picture of the trigger's number and time) and sets the outputs
        /// of the inspection, then reports the image to the listener.
        /// </summary>
        private void Trigger()
        {
            if (!Online) throw new Exception("device is offline");
            Stopwatch watch = Stopwatch.StartNew();
            DateTime time = DateTime.UtcNow;
            Trigger_Count++;
            using (Bitmap image = new Bitmap(320, 240))
            using (Graphics graphics = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 18))
            using (MemoryStream png = new MemoryStream())
            {
                graphics.Clear(Color.Black);
                graphics.DrawString(Name + "\nTrigger " + Trigger_Count + "\n" + time.ToLocalTime().ToString("HH:mm:ss.fff"), font, Brushes.White, 10, 10);
                image.Save(png, ImageFormat.Png);
                Ports["IInspection.Main:Image"] = Convert.ToBase64String(png.ToArray());
            }
            Ports["RInspection.Main:Trigger Timestamp Usecs"] = ((time - new DateTime(1970, 1, 1)).Ticks / 10).ToString(CultureInfo.InvariantCulture);
            Ports["NInspection.Main:UsecsSinceTrigger"] = (watch.ElapsedTicks * 1000000 / Stopwatch.Frequency).ToString(CultureInfo.InvariantCulture);
            Events.Add("ImageAcquired");
        }
        #endregion
    }
}
