/*
 * Tests the vision tab of Alarm against Vision_Server devices run in this process, each on its own
 * loopback address with a storage folder holding a.vp and b.vp. Device creates a server, Connected
 * types its IP and SdkPort into the connect boxes and waits for Connected, Go_Online presses the
 * online button, and Discover points VisionDevicesDiscovery at a chosen port through reflection
 * before refreshing the device list. The tests then press Alarm's handlers by name and wait for
 * control texts, the program list, the loaded marks or copied files on disk.
 */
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
            // Discovery_Port is a private static field, so setting it affects every discovery in
            // the process until it is set again.
            typeof(VisionDevicesDiscovery).GetField("Discovery_Port", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, port);
        }

        static int Free_Port()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The listener is stopped before the port is returned, so the caller can bind or
            // connect to it.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A new folder below the test's output folder.</summary>
        static string Folder()
        {
            // The GUID gives a fresh folder on every call, so tests never share storage or output
            // files.
            return Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "vision", Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>A device on ip with the programs a.vp and b.vp in its storage.</summary>
        static Vision_Server Device(string ip, out string programs, int discoveryPort = 0)
        {
            string storage = Folder();
            programs = Path.Combine(storage, "programs");
            Directory.CreateDirectory(programs);
            // a.vp and b.vp are the two programs the tests expect to see listed, in that order.
            File.WriteAllText(Path.Combine(programs, "a.vp"), "program a");
            File.WriteAllText(Path.Combine(programs, "b.vp"), "program b");
            // The name is "Camera " plus the IP, which the info box test checks. Tests always take
            // the port to connect to from SdkPort.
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
            // The failure message includes the control's current text, to show what it held
            // instead.
            Assert.True(AlarmHost.WaitUntil(() => Text(alarm, name) == text), name + ": " + Text(alarm, name));
        }

        /// <summary>A new window connected to the device through the connect boxes.</summary>
        static CW_Alarm.Alarm Connected(string ip, Vision_Server device)
        {
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            Set_Text(alarm, "connectIpAddressTextBox", ip);
            Set_Text(alarm, "connectPortTextBox", device.SdkPort.ToString());
            Press(alarm, "connectButton_Click");
            // Every caller therefore starts from a live connection.
            Wait_Text(alarm, "connectionStateLabel", "Connected");
            return alarm;
        }

        static void Go_Online(CW_Alarm.Alarm alarm)
        {
            Press(alarm, "onlineButton_Click");
            // The button's text changes to Go Offline once the device has gone online.
            Wait_Text(alarm, "onlineButton", "Go Offline");
        }

        /// <summary>Presses the refresh button and waits for the list.</summary>
        static CW_Alarm.Alarm Discover(int port)
        {
            Discovery_Port(port);
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            Press(alarm, "refreshDeviceListButton_Click");
            // Read right after the press: the label must already show the searching text before
            // any results arrive.
            Assert.Equal("Searching Vision Devices...", Text(alarm, "searchingDevicesLabel"));
            Wait_Text(alarm, "searchingDevicesLabel", "Vision Devices:");
            return alarm;
        }

        static string[] Programs(CW_Alarm.Alarm alarm)
        {
            return AlarmHost.Ui_Run(() =>
            {
                CheckedListBox list = Control<CheckedListBox>(alarm, "programsCheckListBox");
                // Checked items get " loaded" appended, so a single array compares both the names
                // and the load marks.
                return list.Items.Cast<string>().Select(p => list.CheckedItems.Contains(p) ? p + " loaded" : p).ToArray();
            });
        }

        /// <summary>The file's bytes once it can be read, or null.</summary>
        static byte[] Bytes(string path)
        {
            // IOException covers a file that does not exist yet or is still held open, and the
            // caller's WaitUntil tries again.
            try { return File.ReadAllBytes(path); }
            catch (IOException) { return null; }
        }
        #endregion

        #region ————设备————
        [Fact]
        public void Find_devices_lists_every_device_that_answers()
        {
            int port = Free_Port();
            // Both devices answer on the same discovery port. The list order is not fixed, so it
            // is sorted before the comparison.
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
                // Setting SelectedItem raises the list's selection handler, which fills the
                // connect and info boxes from the discovered device.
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
                // The handler is added inside a UI call and records every label change, including
                // the brief Connecting... state that Wait_Text could miss.
                AlarmHost.Ui_Run(() => { state.TextChanged += (s, e) => states.Add(state.Text); });
                Set_Text(alarm, "connectIpAddressTextBox", "127.0.0.5");
                Set_Text(alarm, "connectPortTextBox", device.SdkPort.ToString());
                Press(alarm, "connectButton_Click");
                Wait_Text(alarm, "connectionStateLabel", "Connected");
                Assert.Equal(Color.Green, AlarmHost.Ui_Run(() => state.ForeColor));
                Assert.Equal("Disconnect", Text(alarm, "connectButton"));

                Press(alarm, "connectButton_Click");
                // In these tests a user disconnect and a vanished device both end in "Disconnected
                // - 1", while a refused connection ends in "Disconnected - 2".
                Wait_Text(alarm, "connectionStateLabel", "Disconnected - 1");
                Assert.Equal(new[] { "Connecting...", "Connected", "Disconnected - 1" }, AlarmHost.Ui_Run(() => states.ToArray()));
                Assert.Equal("Connect", Text(alarm, "connectButton"));

                // Connected again, the device stops: the listener's next poll finds it gone.
                Press(alarm, "connectButton_Click");
                Wait_Text(alarm, "connectionStateLabel", "Connected");
                device.Dispose();
                Wait_Text(alarm, "connectionStateLabel", "Disconnected - 1");
                // The SDK object itself must report that it is disconnected, not only the label.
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
                // Going online once counts one online event, and going offline counts one offline
                // event.
                Assert.Equal("1", Text(alarm, "onlineEventsTextBox"));
                Assert.True(AlarmHost.Ui_Run(() => online.Checked));

                Press(alarm, "onlineButton_Click");
                Wait_Text(alarm, "onlineButton", "Go Online");
                Assert.Equal("1", Text(alarm, "offlineEventsTextBox"));
                Assert.False(AlarmHost.Ui_Run(() => online.Checked));
            }
        }
        #endregion

        #region ————程序————
        [Fact]
        public void The_program_list_is_read_on_connect_and_with_refresh()
        {
            using (Vision_Server device = Device("127.0.0.7", out string programs))
            {
                CW_Alarm.Alarm alarm = Connected("127.0.0.7", device);
                // The list is filled after connecting, without a refresh; two entries mean both
                // programs were read.
                Assert.True(AlarmHost.WaitUntil(() => Programs(alarm).Length == 2));
                Assert.Equal(new[] { "a.vp", "b.vp" }, Programs(alarm));

                // c.vp is written straight into the device's storage, so only the refresh can show
                // it.
                File.WriteAllText(Path.Combine(programs, "c.vp"), "program c");
                Press(alarm, "refreshProgramListButton_Click");
                Assert.True(AlarmHost.WaitUntil(() => Programs(alarm).Length == 3));
            }
        }

        [Fact]
        public void Checking_loads_and_unchecking_unloads_a_program()
        {
            using (Vision_Server device = Device("127.0.0.8", out _))
            {
                CW_Alarm.Alarm alarm = Connected("127.0.0.8", device);
                Assert.True(AlarmHost.WaitUntil(() => Programs(alarm).Length == 2));
                foreach (bool load in new[] { true, false })
                {
                    // SetItemChecked does not change the selection, so the SelectedIndexChanged
                    // handler is pressed by hand to act on the check.
                    AlarmHost.Ui_Run(() => { Control<CheckedListBox>(alarm, "programsCheckListBox").SetItemChecked(0, load); });
                    Press(alarm, "programsCheckListBox_SelectedIndexChanged");
                    // The list read again after the load or unload holds the device's marks.
                    Assert.True(AlarmHost.WaitUntil(() => AlarmHost.Get<System.Collections.Generic.List<VisionFileData>>(alarm, "visionPrograms").Count(f => f.Loaded) == (load ? 1 : 0)));
                    // The first pass expects a.vp marked as loaded, and the second expects
                    // unloading to clear the mark.
                    Assert.Equal(new[] { load ? "a.vp loaded" : "a.vp", "b.vp" }, Programs(alarm));
                }
            }
        }

        [Fact]
        public void Copy_to_the_device_stores_the_file_and_lists_it()
        {
            using (Vision_Server device = Device("127.0.0.9", out string programs))
            {
                CW_Alarm.Alarm alarm = Connected("127.0.0.9", device);
                string local = Path.Combine(Folder(), "job.vp");
                // The bytes include 0, 250, line feed, carriage return and tab, so any text
                // conversion on the way would change the copy.
                File.WriteAllBytes(local, new byte[] { 0, 1, 2, 250, 10, 13, 9 });
                // As copyFileToDevice makes the call after its dialog.
                AlarmHost.Ui_Run(() => AlarmHost.Get<VisionDevice>(alarm, "visionDevice").CopyFileToVisionDevice(local, VisionFile.CreatePathRelativeToProgramsFolder("job.vp"), Afterward.IfSuccess(() => AlarmHost.Call(alarm, "updateProgramsList"))));
                Assert.True(AlarmHost.WaitUntil(() => Programs(alarm).Contains("job.vp")));
                // The stored copy must match the local file byte for byte.
                Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(Path.Combine(programs, "job.vp")));
            }
        }

        [Fact]
        public void Copy_from_the_device_saves_the_selected_program()
        {
            using (Vision_Server device = Device("127.0.0.10", out string programs))
            {
                CW_Alarm.Alarm alarm = Connected("127.0.0.10", device);
                Assert.True(AlarmHost.WaitUntil(() => Programs(alarm).Length == 2));
                string folder = Folder();
                // As copyFileFromDeviceButton_Click and copyFileFromDevice make the call; the
                // dialog offers the file's Path as the name.
                AlarmHost.Ui_Run(() =>
                {
                    CheckedListBox list = Control<CheckedListBox>(alarm, "programsCheckListBox");
                    list.SelectedItem = "b.vp";
                    VisionFile file = VisionFile.CreatePathRelativeToProgramsFolder(list.SelectedItem as string);
                    AlarmHost.Get<VisionDevice>(alarm, "visionDevice").CopyFileFromVisionDevice(Path.Combine(folder, (file as VisionFilePath).Path), file, Afterward.DoNothing());
                });
                byte[] expected = File.ReadAllBytes(Path.Combine(programs, "b.vp"));
                // Bytes returns null until the file can be read; ?? turns that into an empty
                // array, so the comparison fails and is tried again.
                Assert.True(AlarmHost.WaitUntil(() => expected.SequenceEqual(Bytes(Path.Combine(folder, "b.vp")) ?? new byte[0])));
            }
        }
        #endregion

        #region ————操作————
        [Fact]
        public void Trigger_shows_the_image_and_the_inspection_outputs()
        {
            using (Vision_Server device = Device("127.0.0.11", out _))
            {
                CW_Alarm.Alarm alarm = Connected("127.0.0.11", device);
                Go_Online(alarm);
                // Microseconds since the Unix epoch: ticks are 100 ns each, so dividing by 10
                // gives microseconds.
                double now = (DateTime.UtcNow - new DateTime(1970, 1, 1)).Ticks / 10;
                Press(alarm, "triggerButton_Click");
                PictureBox picture = Control<PictureBox>(alarm, "imagePictureBox");
                Assert.True(AlarmHost.WaitUntil(() => picture.Image != null));
                // The image the device returns is 320 by 240.
                Assert.Equal(new Size(320, 240), AlarmHost.Ui_Run(() => picture.Image.Size));
                // The real output must be a time in microseconds no earlier than the moment before
                // the trigger and at most 60 s (60e6 µs) after it.
                Assert.InRange(double.Parse(Text(alarm, "realValueTextBox")) - now, 0, 60e6);
                Assert.InRange(int.Parse(Text(alarm, "integerValueTextBox")), 0, 60000000);
                Wait_Text(alarm, "imageInEventsTextBox", "1");
            }
        }

        [Fact]
        public void Write_and_read_a_real_and_an_integer_port()
        {
            using (Vision_Server device = Device("127.0.0.12", out _))
            {
                CW_Alarm.Alarm alarm = Connected("127.0.0.12", device);
                Go_Online(alarm);
                // The trigger fills the ports that each write's updateOperationUI reads back.
                Press(alarm, "triggerButton_Click");
                Assert.True(AlarmHost.WaitUntil(() => Control<PictureBox>(alarm, "imagePictureBox").Image != null));

                // Each write reads every port back into its box: that must land before the next
                // box is typed into, or it overwrites it.
                int readBacks = 0;
                // Only the GetMultipleDataPortValue operation is counted, and each write is
                // followed by exactly one of them.
                AlarmHost.Get<VisionDevice>(alarm, "visionDevice").OperationsSchedulerAsync.DidExecuteOperation += (s, a) => { if (a.Operation.Name == "GetMultipleDataPortValue") readBacks++; };
                Set_Text(alarm, "realPortPathTextBox", "Job.Scale");
                foreach (string kind in new[] { "real", "integer" })
                {
                    // 2.5.ToString() uses the current culture, just as text typed into the box
                    // would.
                    string box = kind + "ValueTextBox", value = kind == "real" ? 2.5.ToString() : "7";
                    int before = readBacks;
                    Set_Text(alarm, box, value);
                    Press(alarm, kind == "real" ? "writeRealButton_Click" : "writeIntegerButton_Click");
                    // The box is emptied before the read, so the value that reappears must have
                    // come from the device.
                    Set_Text(alarm, box, "");
                    Press(alarm, kind == "real" ? "readRealButton_Click" : "readIntegerButton_Click");
                    // One more read-back than before this round shows that the round's write and
                    // read have both landed.
                    Assert.True(AlarmHost.WaitUntil(() => AlarmHost.Ui_Run(() => readBacks) == before + 1));
                    Wait_Text(alarm, box, value);
                }
                // No operation failed, so the banner still shows its default text.
                Assert.Equal("ERROR:No error!", Text(alarm, "Lb_Alarm"));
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
            Press(alarm, "refreshDeviceListButton_Click");
            // No device answers on the new port, so the search ends with this text.
            Wait_Text(alarm, "searchingDevicesLabel", "No Vision Devices founded");

            Set_Text(alarm, "connectIpAddressTextBox", "127.0.0.1");
            Set_Text(alarm, "connectPortTextBox", Free_Port().ToString());
            Press(alarm, "connectButton_Click");
            Wait_Text(alarm, "connectionStateLabel", "Disconnected - 2");
            Assert.Equal(Color.Red, AlarmHost.Ui_Run(() => Control<Label>(alarm, "connectionStateLabel").ForeColor));
            Assert.Equal("Connect", Text(alarm, "connectButton"));
        }

        [Fact]
        public void Failed_operations_show_on_the_banner_until_ClearText_resets_it()
        {
            using (Vision_Server device = Device("127.0.0.13", out string programs))
            {
                CW_Alarm.Alarm alarm = Connected("127.0.0.13", device);
                Assert.True(AlarmHost.WaitUntil(() => Programs(alarm).Length == 2));

                // Offline, the device refuses a trigger.
                Press(alarm, "triggerButton_Click");
                // The device was never put online in this test.
                Wait_Text(alarm, "Lb_Alarm", "Error Occurred! Trigger: device is offline");
                Assert.Equal(Color.Red, AlarmHost.Ui_Run(() => Control<Label>(alarm, "Lb_Alarm").BackColor));

                Set_Text(alarm, "realPortPathTextBox", "Nothing.Here");
                Press(alarm, "readRealButton_Click");
                // An unknown port path is reported with the operation's name and the path.
                Wait_Text(alarm, "Lb_Alarm", "Error Occurred! GetRealPortValue: port not found: Nothing.Here");

                // a.vp is gone from the device but still in the list: loading it and copying it fail.
                File.Delete(Path.Combine(programs, "a.vp"));
                AlarmHost.Ui_Run(() => { Control<CheckedListBox>(alarm, "programsCheckListBox").SetItemChecked(0, true); });
                Press(alarm, "programsCheckListBox_SelectedIndexChanged");
                Wait_Text(alarm, "Lb_Alarm", "Error Occurred! LoadFile: program not found: a.vp");
                // After the failed load the list is read again and now holds only b.vp.
                Assert.True(AlarmHost.WaitUntil(() => Programs(alarm).SequenceEqual(new[] { "b.vp" })));
                // The copy of the deleted file is requested directly, without the copy dialog.
                AlarmHost.Ui_Run(() => AlarmHost.Get<VisionDevice>(alarm, "visionDevice").CopyFileFromVisionDevice(Path.Combine(Folder(), "a.vp"), VisionFile.CreatePathRelativeToProgramsFolder("a.vp"), Afterward.DoNothing()));
                Wait_Text(alarm, "Lb_Alarm", "Error Occurred! CopyFileFromVisionDevice: program not found: a.vp");

                // ClearText, started once in the whole run, puts the text back after its countdown;
                // then a countdown that never ends parks its busy loop.
                AlarmHost.Loop(() => AlarmHost.Call(alarm, "ClearText"));
                Wait_Text(alarm, "Lb_Alarm", "ERROR:No error!");
                // ShowTextCheck turning false shows that the countdown finished and reset itself.
                Assert.True(AlarmHost.WaitUntil(() => !AlarmHost.Get<bool>(alarm, "ShowTextCheck")));
                AlarmHost.Set(alarm, "ShowTextNum", int.MinValue);
                AlarmHost.Set(alarm, "ShowTextCheck", true);
            }
        }
        #endregion
    }
}
