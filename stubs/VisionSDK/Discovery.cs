// Part of the vision SDK's replacement (see VisionSDK.cs): finding the devices on the network.
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VisionSDK.Discovery
{
    public class VisionDevicesDiscovery
    {
        /// <summary>
        /// Every device listens here; the request goes to the loopback broadcast address only.
        /// </summary>
        private static int Discovery_Port = 47800;

        /// <summary>
        /// Sends one request, gathers the answers for a second and gives the devices (the list is
        /// empty when none answered) through the caller's context; a socket error goes to the
        /// failure action.
        /// </summary>
        public void DiscoverDevices(Afterward<List<VisionDeviceInfo>> afterward)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            Thread thread = new Thread(() =>
            {
                OperationResult<List<VisionDeviceInfo>> result = new OperationResult<List<VisionDeviceInfo>> { Value = new List<VisionDeviceInfo>() };
                try
                {
                    using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                    {
                        udp.EnableBroadcast = true;
                        byte[] request = Encoding.UTF8.GetBytes("DISCOVER");
                        udp.Send(request, request.Length, new IPEndPoint(IPAddress.Parse("127.255.255.255"), Discovery_Port));
                        Stopwatch watch = Stopwatch.StartNew();
                        int left;
                        while ((left = 1000 - (int)watch.ElapsedMilliseconds) > 0 && udp.Client.Poll(left * 1000, SelectMode.SelectRead))
                        {
                            IPEndPoint sender = null;
                            string[] f = Encoding.UTF8.GetString(udp.Receive(ref sender)).Split('\t');
                            result.Value.Add(new VisionDeviceInfo { IpAddress = f[0], SdkPort = int.Parse(f[1]), DeviceName = f[2], Comment = f[3], Model = f[4], Version = f[5], SerialNumber = f[6], LicenseLevel = int.Parse(f[7]), Port = int.Parse(f[8]), IpMask = f[9] });
                        }
                    }
                    result.IsSuccess = true;
                }
                catch (SocketException e)
                {
                    result.Message = e.Message;
                }
                VisionOperationsScheduler.Post(context, () => afterward.Done(result));
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
