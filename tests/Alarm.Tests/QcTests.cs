/*
 * Tests ClientConnect's QC status query and SaveData's log. Serve opens a loopback listener on a
 * free port and, on a pool task, accepts one client, reads one request, sends a fixed reply, shuts
 * the socket and stops the listener, returning the request text through the task. Ask points a new
 * Alarm's Port at that listener and starts ClientConnect in a loop. The reply decides the colours
 * of Lb_S6 and Lb_A20, which Back reads through a UI call. The last test also checks that
 * Handle_File refuses a wrong password both for writing and for reading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Alarm.Tests
{
    public class QcTests
    {
        /// <summary>A QC server of the test: answers the first request with the reply.</summary>
        static int Serve(string reply, out Task<string> request)
        {
            // Port 0 lets the system choose a free port, which is read back after Start.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            request = Task.Run(() =>
            {
                using (Socket client = listener.AcceptSocket())
                {
                    byte[] buffer = new byte[1024];
                    // Only one Receive of up to 1024 bytes is made, so the request must arrive in
                    // a single read.
                    string text = Encoding.UTF8.GetString(buffer, 0, client.Receive(buffer));
                    client.Send(Encoding.UTF8.GetBytes(reply));
                    // Shutting both directions tells the client the reply is complete.
                    client.Shutdown(SocketShutdown.Both);
                    listener.Stop();
                    return text;
                }
            });
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        static CW_Alarm.Alarm Ask(int port, out List<bool> onUi)
        {
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            // Set before ClientConnect starts, so the client connects to this test's server.
            AlarmHost.Set(alarm, "Port", port);
            onUi = AlarmHost.Painted(alarm, "Lb_S6", "Lb_A20");
            AlarmHost.Loop(alarm.ClientConnect);
            return alarm;
        }

        static Color Back(CW_Alarm.Alarm alarm, string label)
        {
            return AlarmHost.Ui_Run(() => AlarmHost.Get<Label>(alarm, label).BackColor);
        }

        [Fact]
        public async Task ClientConnect_shows_the_QC_status_the_server_answers()
        {
            Task<string> passRequest, ngRequest, otherRequest;
            List<bool> passOnUi, ngOnUi, otherOnUi;
            // Three windows with three servers run at the same time, one for each kind of reply.
            CW_Alarm.Alarm pass = Ask(Serve("Hello,The CW QC_Check is PASS", out passRequest), out passOnUi);
            CW_Alarm.Alarm ng = Ask(Serve("Hello,The CW QC_Check is NG", out ngRequest), out ngOnUi);
            CW_Alarm.Alarm other = Ask(Serve("Hello,something else", out otherRequest), out otherOnUi);

            Assert.Equal("Hello,What's the Status of CW QC_Check", await passRequest);
            Assert.True(AlarmHost.WaitUntil(() => Back(pass, "Lb_A20") == Color.Lime));
            // PASS and NG both leave Lb_S6 lime and differ only in Lb_A20. An unrecognised reply
            // turns Lb_S6 red and leaves Lb_A20 white.
            Assert.Equal(Color.Lime, Back(pass, "Lb_S6"));
            Assert.True(AlarmHost.WaitUntil(() => Back(ng, "Lb_A20") == Color.Red));
            Assert.Equal(Color.Lime, Back(ng, "Lb_S6"));
            Assert.True(AlarmHost.WaitUntil(() => Back(other, "Lb_S6") == Color.Red));
            Assert.Equal(Color.White, Back(other, "Lb_A20"));
            // The lights are drawn on the UI thread, not on ClientConnect's.
            Assert.DoesNotContain(false, passOnUi.Concat(ngOnUi).Concat(otherOnUi));
        }

        [Fact]
        public void ClientConnect_without_a_server_turns_red_and_reports_once()
        {
            // Starting on port 0 and stopping at once yields a port with no listener, so
            // ClientConnect's connection is refused.
            TcpListener unused = new TcpListener(IPAddress.Loopback, 0);
            unused.Start();
            int port = ((IPEndPoint)unused.LocalEndpoint).Port;
            unused.Stop();

            List<bool> onUi;
            CW_Alarm.Alarm alarm = Ask(port, out onUi);
            Assert.True(AlarmHost.WaitUntil(() => Back(alarm, "Lb_S6") == Color.Red));
            Assert.Equal(Color.White, Back(alarm, "Lb_A20"));
            // A single entry means exactly one watched label was painted while ClientConnect kept
            // looping.
            Assert.Equal(new[] { true }, onUi);
            Assert.True(AlarmHost.WaitUntil(() => AlarmHost.Get<ListBox>(alarm, "listBox_Alarm").Items.Count == 1));
            Assert.StartsWith("QC管制通讯错误：", (string)AlarmHost.Ui_Run(() => alarm.listBox_Alarm.Items[0]));
        }

        [Fact]
        public void SaveData_appends_a_timed_line_to_the_log_and_a_wrong_password_is_refused()
        {
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            // This is the same relative C:/MINEZA.log that SaveData writes, under the current
            // directory.
            string log = Path.Combine(Environment.CurrentDirectory, "C:", "MINEZA.log");
            // A GUID marker picks out this test's lines in a log that other tests also write to.
            string marker = "测试日志 " + Guid.NewGuid();

            alarm.SaveData(marker);
            alarm.SaveData(marker);

            // Each line is the message, then " ， ", then a time. The separator is three
            // characters, so the time starts at marker.Length + 3.
            string[] lines = File.ReadAllLines(log).Where(l => l.StartsWith(marker + " ， ")).ToArray();
            Assert.Equal(2, lines.Length);
            Assert.True(DateTime.TryParse(lines[0].Substring(marker.Length + 3), out _));

            Dispose_File.Handle_File file = new Dispose_File.Handle_File();
            string other = Path.GetTempFileName();
            File.Delete(other);
            // "913" is refused as the password, so SaveDataLine throws before the file is created.
            Assert.Throws<UnauthorizedAccessException>(() => file.SaveDataLine("913", other, "x", true));
            Assert.False(File.Exists(other));
            string[] read = null;
            int count = 0;
            // Reading with the same password also throws and leaves read null.
            Assert.Throws<UnauthorizedAccessException>(() => file.LoadDataAllLine("913", log, ref read, ref count, false));
            Assert.Null(read);
        }
    }
}
