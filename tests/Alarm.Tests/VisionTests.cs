using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Vision_Device;
using VisionSDK;
using VisionSDK.Discovery;
using Xunit;

namespace Alarm.Tests
{
    /// <summary>
    /// The vision tab through Alarm's own handlers, against device stand-ins started in the test
    /// process. Discovery uses a free port of its own, so other runs on the machine do not answer.
    /// </summary>
    public class VisionTests
    {
        #region ————帮助————
        static void Discovery_Port(int port)
        {
            typeof(VisionDevicesDiscovery).GetField("Discovery_Port", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, port);
        }

        static int Free_Port()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A device on ip with the programs a.vp and b.vp in its storage.</summary>
        static Vision_Server Device(string ip, out string programs, int discoveryPort = 0)
        {
            string storage = Path.Combine(Path.GetTempPath(), "vision-" + Guid.NewGuid().ToString("N"));
            programs = Path.Combine(storage, "programs");
            Directory.CreateDirectory(programs);
            File.WriteAllText(Path.Combine(programs, "a.vp"), "program a");
            File.WriteAllText(Path.Combine(programs, "b.vp"), "program b");
            return new Vision_Server(ip, 0, "Camera " + ip, storage, discoveryPort);
        }

        static T Control<T>(CW_Alarm.Alarm alarm, string name) where T : Control
        {
            return AlarmHost.Get<T>(alarm, name);
        }

        static string Text(CW_Alarm.Alarm alarm, string name)
        {
            return AlarmHost.Ui_Run(() => Control<Control>(alarm, name).Text);
        }

        static void Set_Text(CW_Alarm.Alarm alarm, string name, string text)
        {
            AlarmHost.Ui_Run(() => { Control<Control>(alarm, name).Text = text; });
        }

        static void Press(CW_Alarm.Alarm alarm, string handler)
        {
            AlarmHost.Press(alarm, handler, null, EventArgs.Empty);
        }

        static void Wait_Text(CW_Alarm.Alarm alarm, string name, string text)
        {
            Assert.True(AlarmHost.WaitUntil(() => Text(alarm, name) == text), name + ": " + Text(alarm, name));
        }

        /// <summary>A new window connected to the device through the connect boxes.</summary>
        static CW_Alarm.Alarm Connected(string ip, Vision_Server device)
        {
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            Set_Text(alarm, "connectIpAddressTextBox", ip);
            Set_Text(alarm, "connectPortTextBox", device.SdkPort.ToString());
            Press(alarm, "connectButton_Click");
            Wait_Text(alarm, "connectionStateLabel", "Connected");
            return alarm;
        }

        static void Go_Online(CW_Alarm.Alarm alarm)
        {
            Press(alarm, "onlineButton_Click");
            Wait_Text(alarm, "onlineButton", "Go Offline");
        }

        /// <summary>Presses the refresh button and waits for the list.</summary>
        static CW_Alarm.Alarm Discover(int port)
        {
            Discovery_Port(port);
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            Press(alarm, "m_buttonRefreshDeviceList_Click");
            Assert.Equal("Searching Vision Devices...", Text(alarm, "searchingDevicesLabel"));
            Wait_Text(alarm, "searchingDevicesLabel", "Vision Devices:");
            return alarm;
        }
        #endregion

        #region ————设备————
        [Fact]
        public void Find_devices_lists_every_device_that_answers()
        {
            int port = Free_Port();
            using (Device("127.0.0.2", out _, port))
            using (Device("127.0.0.3", out _, port))
            {
                CW_Alarm.Alarm alarm = Discover(port);
                object[] items = AlarmHost.Ui_Run(() => Control<ListBox>(alarm, "devicesListBox").Items.Cast<object>().ToArray());
                Assert.Equal(new object[] { "127.0.0.2", "127.0.0.3" }, items.OrderBy(i => i));
            }
        }

        [Fact]
        public void Choosing_a_device_fills_the_connect_and_info_boxes()
        {
            int port = Free_Port();
            using (Vision_Server device = Device("127.0.0.4", out _, port))
            {
                CW_Alarm.Alarm alarm = Discover(port);
                AlarmHost.Ui_Run(() => { Control<ListBox>(alarm, "devicesListBox").SelectedItem = "127.0.0.4"; });
                Assert.Equal("127.0.0.4", Text(alarm, "connectIpAddressTextBox"));
                Assert.Equal(device.SdkPort.ToString(), Text(alarm, "connectPortTextBox"));
                Assert.Equal(device.SdkPort.ToString(), Text(alarm, "sdkPortTextBox"));
                Assert.Equal("Camera 127.0.0.4", Text(alarm, "nameTextBox"));
                Assert.Equal("255.0.0.0", Text(alarm, "ipMaskTextBox"));
            }
        }

        [Fact]
        public void Connect_disconnect_and_the_device_going_away()
        {
            using (Vision_Server device = Device("127.0.0.5", out _))
            {
                CW_Alarm.Alarm alarm = AlarmHost.Create();
                Label state = Control<Label>(alarm, "connectionStateLabel");
                var states = new System.Collections.Generic.List<string>();
                AlarmHost.Ui_Run(() => { state.TextChanged += (s, e) => states.Add(state.Text); });
                Set_Text(alarm, "connectIpAddressTextBox", "127.0.0.5");
                Set_Text(alarm, "connectPortTextBox", device.SdkPort.ToString());
                Press(alarm, "connectButton_Click");
                Wait_Text(alarm, "connectionStateLabel", "Connected");
                Assert.Equal(Color.Green, AlarmHost.Ui_Run(() => state.ForeColor));
                Assert.Equal("Disconnect", Text(alarm, "connectButton"));

                Press(alarm, "connectButton_Click");
                Wait_Text(alarm, "connectionStateLabel", "Disconnected - 1");
                Assert.Equal(new[] { "Connecting...", "Connected", "Disconnected - 1" }, AlarmHost.Ui_Run(() => states.ToArray()));
                Assert.Equal("Connect", Text(alarm, "connectButton"));

                // Connected again, the device stops: the listener's next poll finds it gone.
                Press(alarm, "connectButton_Click");
                Wait_Text(alarm, "connectionStateLabel", "Connected");
                device.Dispose();
                Wait_Text(alarm, "connectionStateLabel", "Disconnected - 1");
                Assert.False(AlarmHost.Get<VisionDevice>(alarm, "visionDevice").IsConnected);
            }
        }

        [Fact]
        public void Online_and_offline_toggle_the_device_and_count_its_events()
        {
            using (Vision_Server device = Device("127.0.0.6", out _))
            {
                CW_Alarm.Alarm alarm = Connected("127.0.0.6", device);
                RadioButton online = Control<RadioButton>(alarm, "onlineRadioButton");
                Go_Online(alarm);
                Assert.Equal("1", Text(alarm, "onlineEventsTextBox"));
                Assert.True(AlarmHost.Ui_Run(() => online.Checked));

                Press(alarm, "onlineButton_Click");
                Wait_Text(alarm, "onlineButton", "Go Online");
                Assert.Equal("1", Text(alarm, "offlineEventsTextBox"));
                Assert.False(AlarmHost.Ui_Run(() => online.Checked));
            }
        }
        #endregion

        #region ————失败————
        [Fact]
        public void No_device_found_and_a_refused_connection()
        {
            // A discovery port where no device listens.
            Discovery_Port(Free_Port());
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            Press(alarm, "m_buttonRefreshDeviceList_Click");
            Wait_Text(alarm, "searchingDevicesLabel", "No Vision Devices founded");

            Set_Text(alarm, "connectIpAddressTextBox", "127.0.0.1");
            Set_Text(alarm, "connectPortTextBox", Free_Port().ToString());
            Press(alarm, "connectButton_Click");
            Wait_Text(alarm, "connectionStateLabel", "Disconnected - 2");
            Assert.Equal(Color.Red, AlarmHost.Ui_Run(() => Control<Label>(alarm, "connectionStateLabel").ForeColor));
            Assert.Equal("Connect", Text(alarm, "connectButton"));
        }
        #endregion
    }
}
