// Part of the vision SDK's replacement (see VisionSDK.cs): the device, its connection, its event
// listener and its two operation schedulers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace VisionSDK
{
    #region ————操作调度————
    /// <summary>
    /// Runs each request as a named operation and raises DidExecuteOperation with its result. The
    /// async one runs them one at a time, in order, on its worker thread and hands the event and
    /// the callback to the caller's SynchronizationContext; the sync one runs them on the
    /// caller's thread before the call returns.
    /// </summary>
    public class VisionOperationsScheduler
    {
        public event EventHandler<VisionEventOperationArgs> DidExecuteOperation;

        private readonly BlockingCollection<Action> Queue;

        internal VisionOperationsScheduler(bool isAsync)
        {
            if (!isAsync) return;
            Queue = new BlockingCollection<Action>();
            Thread worker = new Thread(() => { foreach (Action action in Queue.GetConsumingEnumerable()) action(); });
            worker.IsBackground = true;
            worker.Start();
        }

        internal void Run(Action action)
        {
            if (Queue == null) action();
            else Queue.Add(action);
        }

        internal void Execute<T>(object device, SynchronizationContext context, string name, string message, Func<T> work, Action<OperationResult<T>> done)
        {
            Run(() =>
            {
                OperationResult<T> result = new OperationResult<T>();
                try
                {
                    result.Value = work();
                    result.IsSuccess = true;
                }
                catch (Exception e)
                {
                    result.Message = e.Message;
                }
                VisionEventOperationArgs args = new VisionEventOperationArgs { Message = message, Operation = new VisionOperation { Name = name, Result = result } };
                Post(Queue == null ? null : context, () =>
                {
                    DidExecuteOperation?.Invoke(device, args);
                    done(result);
                });
            });
        }

        /// <summary>
        /// Runs the action through the context, or at once without one.
        /// </summary>
        internal static void Post(SynchronizationContext context, Action action)
        {
            if (context == null) action();
            else context.Post(state => action(), null);
        }
    }
    #endregion

    #region ————事件监听————
    public class VisionEventListener
    {
        public event EventHandler<VisionEventArgs> DidGoOnline;
        public event EventHandler<VisionEventArgs> DidGoOffline;
        public event EventHandler<VisionEventArgs> DidAcquiredAnImage;

        /// <summary>
        /// One event as the device reports it: Online, Offline or ImageAcquired.
        /// </summary>
        internal void Raise(object device, string kind)
        {
            EventHandler<VisionEventArgs> handler = kind == "Online" ? DidGoOnline : kind == "Offline" ? DidGoOffline : DidAcquiredAnImage;
            handler?.Invoke(device, new VisionEventArgs { Message = kind });
        }
    }
    #endregion

    #region ————设备连接————
    public class VisionDeviceConnection
    {
        public event EventHandler<VisionEventArgs> WillTryToConnectHandler;
        public event EventHandler<VisionEventArgs> DidConnectHandler;
        public event EventHandler<VisionEventArgs> DidDisconnectHandler;
        public event EventHandler<VisionEventArgs> DidFailToConnectHandler;

        private readonly VisionDeviceConnectionDetails Details;
        private TcpClient Client;
        private StreamReader Reader;
        private StreamWriter Writer;

        /// <summary>
        /// The context of the Connect call: the connection's events and the listener's go there.
        /// </summary>
        internal SynchronizationContext Context { get; private set; }
        internal bool IsOpen { get { return Client != null; } }

        internal VisionDeviceConnection(VisionDeviceConnectionDetails details) { Details = details; }

        internal void Connect(VisionOperationsScheduler scheduler)
        {
            Context = SynchronizationContext.Current;
            Raise(WillTryToConnectHandler, "Connecting");
            scheduler.Run(() =>
            {
                TcpClient client = new TcpClient();
                try
                {
                    if (!client.ConnectAsync(Details.IpAddress, Details.Port).Wait(Details.TimeoutMs))
                    {
                        throw new TimeoutException("no answer from " + Details.IpAddress);
                    }
                    client.ReceiveTimeout = Details.TimeoutMs;
                    Reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                    Writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
                    Client = client;
                    Raise(DidConnectHandler, "Connected");
                }
                catch (Exception e)
                {
                    client.Close();
                    Raise(DidFailToConnectHandler, e.Message);
                }
            });
        }

        /// <summary>
        /// Closes the connection once, by Disconnect or because the device went away.
        /// </summary>
        internal void Close()
        {
            TcpClient client = Interlocked.Exchange(ref Client, null);
            if (client == null) return;
            try { client.Client.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
            client.Close();
            Raise(DidDisconnectHandler, "Disconnected");
        }

        /// <summary>
        /// Sends one request line and reads its reply: the values after "OK", or the device's
        /// message after "ERR" as an exception.
        /// </summary>
        internal string[] Request(params string[] fields)
        {
            string reply;
            lock (this)
            {
                if (Client == null) throw new InvalidOperationException("not connected");
                try
                {
                    Writer.WriteLine(string.Join("\t", fields));
                    reply = Reader.ReadLine() ?? throw new IOException("the device closed the connection");
                }
                catch (Exception)
                {
                    Close();
                    throw;
                }
            }
            string[] parts = reply.Split('\t');
            if (parts[0] != "OK") throw new Exception(parts[1]);
            return parts.Skip(1).ToArray();
        }

        private void Raise(EventHandler<VisionEventArgs> handler, string message)
        {
            VisionOperationsScheduler.Post(Context, () => handler?.Invoke(this, new VisionEventArgs { Message = message }));
        }
    }
    #endregion

    #region ————视觉设备————
    public class VisionDevice
    {
        public VisionOperationsScheduler OperationsSchedulerAsync { get; } = new VisionOperationsScheduler(true);
        public VisionOperationsScheduler OperationsSchedulerSync { get; } = new VisionOperationsScheduler(false);
        public VisionEventListener EventListener { get; } = new VisionEventListener();
        public VisionDeviceConnection DeviceConnection { get; private set; } = new VisionDeviceConnection(null);
        public bool IsConnected { get { return DeviceConnection.IsOpen; } }

        /// <summary>
        /// The listener asks the device for its events every 100 ms while connected.
        /// </summary>
        private Timer Events_Timer;
        private bool Polling = false;

        public static VisionDevice Create()
        {
            VisionDevice device = new VisionDevice();
            device.Events_Timer = new Timer(state => device.Poll_Events(), null, 100, 100);
            return device;
        }

        public void SetupConnection(VisionDeviceConnectionDetails details) { DeviceConnection = new VisionDeviceConnection(details); }
        public void Connect() { DeviceConnection.Connect(OperationsSchedulerAsync); }
        public void Disconnect() { DeviceConnection.Close(); }

        public void GetOnlineState(Afterward<bool> afterward) { Run(afterward, () => Request("ONLINE?")[0] == "1"); }
        public void SetOnline(bool online, Afterward afterward) { Run(afterward, () => Request("ONLINE", online ? "1" : "0")); }
        public void Trigger(Afterward afterward) { Run(afterward, () => Request("TRIGGER")); }

        #region ————端口————
        // A port's key on the device is its path after a letter for its kind: I image, R real, N integer.
        public void SetRealPortValue(VisionPortPath port, double value, Afterward afterward) { Run(afterward, () => Request("SET", "R" + port.Path, value.ToString("R", CultureInfo.InvariantCulture))); }
        public void SetIntegerPortValue(VisionPortPath port, int value, Afterward afterward) { Run(afterward, () => Request("SET", "N" + port.Path, value.ToString(CultureInfo.InvariantCulture))); }
        public void GetRealPortValue(VisionPortPath port, Afterward<double> afterward) { Run(afterward, () => double.Parse(Request("GET", "R" + port.Path)[0], CultureInfo.InvariantCulture)); }
        public void GetIntegerPortValue(VisionPortPath port, Afterward<int> afterward) { Run(afterward, () => int.Parse(Request("GET", "N" + port.Path)[0], CultureInfo.InvariantCulture)); }

        public void GetMultipleDataPortValue(VisionMultipleDataRequest request, Afterward<VisionMultipleData> afterward)
        {
            Run(afterward, () =>
            {
                IEnumerable<string> keys = request.Images.Select(p => "I" + p.Path).Concat(request.Reals.Select(p => "R" + p.Path)).Concat(request.Integers.Select(p => "N" + p.Path));
                string[] values = Request(new[] { "GET" }.Concat(keys).ToArray());
                VisionMultipleData data = new VisionMultipleData();
                int i = 0;
                foreach (VisionPortPath port in request.Images) data.Images[port] = new VisionImage(Convert.FromBase64String(values[i++]));
                foreach (VisionPortPath port in request.Reals) data.Reals[port] = double.Parse(values[i++], CultureInfo.InvariantCulture);
                foreach (VisionPortPath port in request.Integers) data.Integers[port] = int.Parse(values[i++], CultureInfo.InvariantCulture);
                return data;
            });
        }
        #endregion

        #region ————程序文件————
        public void GetProgramsFiles(Afterward<List<VisionFileData>> afterward)
        {
            // The device answers a name and its loaded mark (1 or 0) for each program.
            Run(afterward, () =>
            {
                string[] fields = Request("FILES");
                return Enumerable.Range(0, fields.Length / 2).Select(i => new VisionFileData { FileName = fields[2 * i], Loaded = fields[2 * i + 1] == "1" }).ToList();
            });
        }

        public void LoadFile(VisionFilePath file, Action<OperationResult> done) { OperationsSchedulerSync.Execute(this, null, "LoadFile", null, () => Request("LOAD", file.Path), done); }
        public void UnloadFile(VisionFilePath file, Action<OperationResult> done) { OperationsSchedulerSync.Execute(this, null, "UnloadFile", null, () => Request("UNLOAD", file.Path), done); }

        public void CopyFileFromVisionDevice(string localPath, VisionFile file, Afterward afterward)
        {
            Run(afterward, () => File.WriteAllBytes(localPath, Convert.FromBase64String(Request("FILE", ((VisionFilePath)file).Path)[0])));
        }

        public void CopyFileToVisionDevice(string localPath, VisionFile file, Afterward afterward)
        {
            Run(afterward, () => Request("PUT", ((VisionFilePath)file).Path, Convert.ToBase64String(File.ReadAllBytes(localPath))));
        }
        #endregion

        private string[] Request(params string[] fields) { return DeviceConnection.Request(fields); }

        private void Run<T>(Afterward<T> afterward, Func<T> work, [CallerMemberName] string name = null)
        {
            OperationsSchedulerAsync.Execute(this, SynchronizationContext.Current, name, null, work, afterward.Done);
        }

        private void Run(Afterward afterward, Action work, [CallerMemberName] string name = null)
        {
            OperationsSchedulerAsync.Execute(this, SynchronizationContext.Current, name, null, () => { work(); return true; }, afterward.Done);
        }

        private void Poll_Events()
        {
            VisionDeviceConnection connection = DeviceConnection;
            if (!connection.IsOpen || Polling) return;
            Polling = true;
            OperationsSchedulerAsync.Execute(this, connection.Context, "GetEvents", "EventsListenerOperation", () =>
            {
                try { return connection.Request("EVENTS"); }
                finally { Polling = false; }
            }, (OperationResult<string[]> result) =>
            {
                if (!result.IsSuccess) return;
                foreach (string kind in result.Value) EventListener.Raise(this, kind);
            });
        }
    }
    #endregion
}
