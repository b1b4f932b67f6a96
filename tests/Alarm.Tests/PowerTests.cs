/*
 * Tests Alarm's power and update buttons. For restart and shutdown, a TcpListener runs on the
 * App.config Computer_IP at Handle_Computer.Port; it accepts one connection per press and reads
 * one command line from each, and the test then checks the warnings logged. Another test presses
 * shutdown with nothing listening. The update test presses Btn_UPDATE_Click first with no updaters
 * present and then with executable copies of updater.sh named UPDATE.exe and UPLOAD.exe, and reads
 * the log those copies write.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace Alarm.Tests
{
    public class PowerTests
    {
        static string[] Lines(CW_Alarm.Alarm alarm)
        {
            // The items are copied to an array inside the UI call, so the caller never reads the
            // live collection.
            return AlarmHost.Ui_Run(() => alarm.listBox_Alarm.Items.Cast<string>().ToArray());
        }

        [Fact]
        public void Restart_and_ShutDown_reach_the_power_service_at_the_configured_address()
        {
            // The test's App.config points Computer_IP at this machine.
            TcpListener service = new TcpListener(IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["Computer_IP"]), Dispose_Computer.Handle_Computer.Port);
            // Started before any press, so the panel's connection is not refused.
            service.Start();
            try
            {
                CW_Alarm.Alarm alarm = AlarmHost.Create();
                string[] commands = new string[2];
                AlarmHost.Press(alarm, "Btn_Restart_Click", null, EventArgs.Empty);
                // Each connection is accepted right after its press, so the two commands are read
                // in the order they were pressed.
                using (TcpClient client = service.AcceptTcpClient())
                {
                    commands[0] = new StreamReader(client.GetStream()).ReadLine();
                }
                AlarmHost.Press(alarm, "Btn_Shutdown_Click", null, EventArgs.Empty);
                using (TcpClient client = service.AcceptTcpClient())
                {
                    commands[1] = new StreamReader(client.GetStream()).ReadLine();
                }

                // The 10 in both commands matches the 10 s announced in the warnings.
                Assert.Equal(new[] { "RESTART 10", "SHUTDOWN 10" }, commands);
                string[] lines = Lines(alarm);
                Assert.StartsWith("警告：将于10s后重启所有电脑，请及时保存数据！", lines[0]);
                Assert.StartsWith("警告：将于10s后关闭所有电脑，请及时保存数据！", lines[1]);
            }
            finally
            {
                // Stopped in finally so the port is freed even when an assertion fails.
                service.Stop();
            }
        }

        [Fact]
        public void A_refused_power_command_does_not_throw_out_of_the_handler()
        {
            // Nothing listens on the power port now.
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            // With no listener the connection is refused, yet the handler must return normally and
            // still log its warning.
            AlarmHost.Press(alarm, "Btn_Shutdown_Click", null, EventArgs.Empty);
            Assert.StartsWith("警告：将于10s后关闭所有电脑", Lines(alarm)[0]);
        }

        [Fact]
        public void Btn_UPDATE_starts_both_updaters_and_shows_the_error_when_they_are_missing()
        {
            string[] updaters = { Path.Combine(Application.StartupPath, "UPDATE.exe"), Path.Combine(Application.StartupPath, "UPLOAD.exe") };
            string log = Path.Combine(Application.StartupPath, "updater.log");
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            AlarmHost.Press(alarm, "Btn_UPDATE_Click", null, EventArgs.Empty);
            // With neither updater present, the single list box line is the error.
            Assert.True(AlarmHost.WaitUntil(() => alarm.listBox_Alarm.Items.Count == 1));

            // The updater stand-ins, as stubs/run.sh lays them beside the panel (here the test host).
            foreach (string updater in updaters)
            {
                File.Copy(Path.Combine(Environment.CurrentDirectory, "updater.sh"), updater);
                System.Diagnostics.Process.Start("chmod", "+x " + updater).WaitForExit();
            }
            try
            {
                AlarmHost.Press(alarm, "Btn_UPDATE_Click", null, EventArgs.Empty);
                // Each copy appends one line to updater.log, starting with the name it was started
                // as, so two lines mean both were launched.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => File.Exists(log) && File.ReadAllLines(log).Length == 2, 5000));
                Assert.Equal(new[] { "UPDATE.exe", "UPLOAD.exe" }, File.ReadAllLines(log).Select(l => l.Split(' ')[0]));
                // Still one line: a successful start adds nothing to the list box.
                Assert.Equal(1, AlarmHost.Ui_Run(() => alarm.listBox_Alarm.Items.Count));
            }
            finally
            {
                // Removing the copies and the log in finally keeps the missing-updater case true
                // for the next run.
                File.Delete(updaters[0]);
                File.Delete(updaters[1]);
                File.Delete(log);
            }
        }
    }
}
