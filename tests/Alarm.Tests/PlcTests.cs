/*
 * Tests Alarm's serial PLC link against PLC_Stub.Fx_Stub over a socat pseudo-terminal pair. Line
 * owns a temp folder holding the two pty links: Up starts socat and waits for both links, Stub
 * opens the PLC end with preset device values and serves it on a loop, and Dispose deletes the
 * links before killing socat. Poll opens the panel's Fx_PLC on the other end, sets FlgPLC, and
 * starts PLC_Data and Alarm_Run in loops. The tests then change stub values or press handlers, and
 * wait for lights, labels, list box lines, registers and the log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Alarm.Tests
{
    /// <summary>
    /// A socat pseudo-terminal pair in its own temp folder: Panel is the panel's end (COM3), Plc the
    /// PLC's. Needs stubs/serial_shim.so in LD_PRELOAD (see .ci/run).
    /// </summary>
    sealed class Line : IDisposable
    {
        /// <summary>
        /// Each Line gets a random folder name, so tests running side by side get separate link
        /// paths.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "plc-" + Path.GetRandomFileName());
        public string Panel => Path.Combine(Dir, "COM3");
        public string Plc => Path.Combine(Dir, "PLC");
        /// <summary>
        /// Null until Up runs, which is why Dispose checks it before killing.
        /// </summary>
        Process Socat;

        public Line()
        {
            Directory.CreateDirectory(Dir);
        }

        /// <summary>Starts socat, so that both ends exist.</summary>
        public Line Up()
        {
            Socat = Process.Start(new ProcessStartInfo("socat", $"pty,link={Panel},raw,echo=0 pty,link={Plc},raw,echo=0") { UseShellExecute = false });
            // socat creates the links only once it is running, so the test fails if either link
            // has not appeared within 5 seconds.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(Panel) && File.Exists(Plc), 5000));
            return this;
        }

        /// <summary>The PLC stand-in on the Plc end, with its starting values, answering on a background thread.</summary>
        public PLC_Stub.Fx_Stub Stub(params string[] values)
        {
            PLC_Stub.Fx_Stub stub = new PLC_Stub.Fx_Stub(Plc);
            // Each value is a "Device=value" string such as "M39=1" or "D500=120", and all are
            // applied before the stub starts answering.
            foreach (string value in values)
            {
                stub.Set(value);
            }
            AlarmHost.Loop(stub.Run);
            return stub;
        }

        /// <summary>The links go first, so nothing reopens them; then the line drops and every reader on it fails.</summary>
        public void Dispose()
        {
            if (Directory.Exists(Dir))
            {
                Directory.Delete(Dir, true);
            }
            // HasExited avoids calling Kill on a socat that has already ended. WaitForExit returns
            // only once the pty pair has gone.
            if (Socat != null && !Socat.HasExited)
            {
                Socat.Kill();
                Socat.WaitForExit();
            }
        }
    }

    /// <summary>The PLC jobs through Alarm's own threads and handlers, against the stand-in.</summary>
    public class PlcTests
    {
        /// <summary>A new Alarm whose PLC_Data and Alarm_Run poll the line, as after PLC_Connect's open.</summary>
        static CW_Alarm.Alarm Poll(Line line)
        {
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            // The open is asserted to succeed, so the Line must already be Up when Poll is called.
            // The settings are 9600 baud, even parity, 7 data bits and one stop bit.
            Assert.True(AlarmHost.Get<FXPLC.Fx_PLC>(alarm, "Fx_PLC").Open(line.Panel, 9600, Parity.Even, 7, StopBits.One));
            AlarmHost.Set(alarm, "FlgPLC", true);
            AlarmHost.Loop(alarm.PLC_Data);
            AlarmHost.Loop(alarm.Alarm_Run);
            return alarm;
        }

        static int Lines(CW_Alarm.Alarm alarm, string text)
        {
            // Lines are matched by prefix, so a line counts whatever text follows the message.
            return AlarmHost.Ui_Run(() => alarm.listBox_Alarm.Items.Cast<string>().Count(l => l.StartsWith(text)));
        }

        static Color Colour(CW_Alarm.Alarm alarm, string label)
        {
            return AlarmHost.Get<Label>(alarm, label).BackColor;
        }

        [Fact]
        public void PLC_Connect_reports_a_missing_port_once_and_connects_when_the_line_comes_back()
        {
            using (Line line = new Line())
            {
                CW_Alarm.Alarm alarm = AlarmHost.Create();
                // The port name points at a link that does not exist yet, so PLC_Connect's first
                // attempts fail.
                AlarmHost.Set(alarm, "PLC_PortName", line.Panel);
                // PLC_Connect itself starts PLC_Data and Alarm_Run as foreground threads: they end
                // below, when the line drops and PLC_Data's handler clears FlgPLC.
                AlarmHost.Loop(alarm.PLC_Connect);
                Assert.True(AlarmHost.WaitUntil(() => Lines(alarm, "三菱FX-PLC通讯失败：请检查[" + line.Panel + "]端口是否正常！") == 1));
                // A further second of attempts must still leave exactly one failure line, so
                // repeated failures are not logged again.
                Thread.Sleep(1000);
                Assert.Equal(1, Lines(alarm, "三菱FX-PLC通讯失败"));

                // Only now do the links appear. M39 set to 1 is expected to turn Lb_S1 lime once
                // polling runs.
                line.Up().Stub("M39=1");
                Assert.True(AlarmHost.WaitUntil(() => Lines(alarm, "三菱FX-PLC通讯成功：端口[" + line.Panel + "]，波特率：[9600]") == 1));
                Assert.True(AlarmHost.WaitUntil(() => Colour(alarm, "Lb_S1") == Color.Lime));
                // Dropping the line while the loops run makes their reads fail, and that failure
                // must clear FlgPLC.
                line.Dispose();
                Assert.True(AlarmHost.WaitUntil(() => !AlarmHost.Get<bool>(alarm, "FlgPLC")));
            }
        }

        [Fact]
        public void An_M_bit_drives_its_light_and_logs_once_per_occurrence_and_D56_D217_are_shown()
        {
            using (Line line = new Line().Up())
            {
                // D56 = 5 is shown as a speed of 300 Pcs/Min (5 × 60), and D217 = 12 is shown as a
                // 12 ms scan cycle.
                PLC_Stub.Fx_Stub stub = line.Stub("M100=1", "D56=5", "D217=12");
                CW_Alarm.Alarm alarm = Poll(line);
                Assert.True(AlarmHost.WaitUntil(() => Colour(alarm, "Lb_A1") == Color.Red));
                Assert.True(AlarmHost.WaitUntil(() => AlarmHost.Get<Label>(alarm, "Lb_Speed").Text == "当前设备运行速度(Pcs/Min)：300"));
                Assert.Equal("当前PLC扫描周期(ms)：12", AlarmHost.Ui_Run(() => AlarmHost.Get<Label>(alarm, "Lb_Scanf").Text));
                // Half a second more polling with M100 still at 1 must not add a second alarm
                // line.
                Thread.Sleep(500);
                Assert.Equal(1, Lines(alarm, "报警：料带弹簧！"));

                // Recording starts here, so the two entries expected below belong to the lime
                // repaint and then the red repaint of Lb_A1.
                List<bool> onUi = AlarmHost.Painted(alarm, "Lb_A1");
                stub.Set("M100=0");
                Assert.True(AlarmHost.WaitUntil(() => Colour(alarm, "Lb_A1") == Color.Lime));
                // M100 going back to 1 is a new occurrence, so it must log a second line.
                stub.Set("M100=1");
                Assert.True(AlarmHost.WaitUntil(() => Lines(alarm, "报警：料带弹簧！") == 2));
                Assert.True(AlarmHost.WaitUntil(() => Colour(alarm, "Lb_A1") == Color.Red));
                // Alarm_Run draws the light on the UI thread, not on its own.
                Assert.Equal(new[] { true, true }, onUi);
                // The alarm also reaches the file that Log reads.
                Assert.Contains("报警：料带弹簧！", Log());
            }
        }

        [Fact]
        public void The_first_cycle_reads_D500_to_D506_and_a_write_is_read_back_from_the_PLC()
        {
            using (Line line = new Line().Up())
            {
                // The values sit two registers apart, matching the D500, D502, D504 and D506 that
                // the panel reads.
                PLC_Stub.Fx_Stub stub = line.Stub("D500=120", "D502=130", "D504=140", "D506=150");
                CW_Alarm.Alarm alarm = Poll(line);
                Assert.True(AlarmHost.WaitUntil(() => alarm.TB_CutValue4.Text == "150"));
                Assert.Equal("120", AlarmHost.Ui_Run(() => alarm.TB_CutValue1.Text));

                // -8 tests a negative value, and 32767 tests the top of a signed 16-bit register.
                Type_Values(alarm, "7", "-8", "9", "32767");
                AlarmHost.Press(alarm, "Btn_WritePLC_Click", null, EventArgs.Empty);
                // The write is waited for through D506, and then all four registers must hold the
                // typed values in box order.
                Assert.True(AlarmHost.WaitUntil(() => stub.Get("D506") == 32767));
                Assert.Equal(new[] { 7, -8, 9, 32767 }, new[] { "D500", "D502", "D504", "D506" }.Select(stub.Get));
                // The next cycle reads them back from the PLC and logs them.
                Assert.True(AlarmHost.WaitUntil(() => Log().Contains("拉料电机切料参数(D500)： 7， 送料电机切料参数(D502)： -8， 拉料电机焊接参数(D504)： 9， 送料电机焊接参数(D506)： 32767")));
            }
        }

        [Fact]
        public void A_box_that_is_not_a_number_writes_nothing_and_ends_in_PLC_Data_s_handler()
        {
            using (Line line = new Line().Up())
            {
                PLC_Stub.Fx_Stub stub = line.Stub("D500=120", "D506=150");
                CW_Alarm.Alarm alarm = Poll(line);
                // The first cycle fills the boxes one after the other: the last one tells it is done.
                Assert.True(AlarmHost.WaitUntil(() => alarm.TB_CutValue4.Text == "150"));

                // "abc" in the third box cannot be parsed as a number.
                Type_Values(alarm, "7", "8", "abc", "10");
                AlarmHost.Press(alarm, "Btn_WritePLC_Click", null, EventArgs.Empty);
                // The parse failure ends in PLC_Data's handler, which logs one communication error
                // line and clears FlgPLC.
                Assert.True(AlarmHost.WaitUntil(() => Lines(alarm, "三菱PLC通讯错误：") == 1));
                Assert.False(AlarmHost.Get<bool>(alarm, "FlgPLC"));
                // D500 still holding 120 shows that even the valid boxes ahead of the bad one were
                // not written.
                Assert.Equal(120, stub.Get("D500"));
            }
        }

        [Fact]
        public void The_cutter_button_forces_M2_on_when_it_is_off_and_off_when_it_is_on()
        {
            using (Line line = new Line().Up())
            {
                // No preset values are given, and Lb_S4 is expected to start red with M2 off.
                PLC_Stub.Fx_Stub stub = line.Stub();
                CW_Alarm.Alarm alarm = Poll(line);
                Assert.True(AlarmHost.WaitUntil(() => Colour(alarm, "Lb_S4") == Color.Red));

                // The first press finds M2 off and sets it; the second finds it on and clears it.
                // Each press logs its own line exactly once.
                AlarmHost.Press(alarm, "Btn_CUT_Click", null, EventArgs.Empty);
                Assert.True(AlarmHost.WaitUntil(() => Colour(alarm, "Lb_S4") == Color.Lime));
                Assert.Equal(1, stub.Get("M2"));
                AlarmHost.Press(alarm, "Btn_CUT_Click", null, EventArgs.Empty);
                Assert.True(AlarmHost.WaitUntil(() => Colour(alarm, "Lb_S4") == Color.Red));
                Assert.Equal(0, stub.Get("M2"));
                Assert.Equal(new[] { 1, 1 }, new[] { "打开切刀！", "关闭切刀！" }.Select(t => Lines(alarm, t)));
            }
        }

        /// <summary>
        /// values must hold at least four entries, and their order maps to D500, D502, D504 and
        /// D506.
        /// </summary>
        static void Type_Values(CW_Alarm.Alarm alarm, params string[] values)
        {
            AlarmHost.Ui_Run(() =>
            {
                alarm.TB_CutValue1.Text = values[0];
                alarm.TB_CutValue2.Text = values[1];
                alarm.TB_CutValue3.Text = values[2];
                alarm.TB_CutValue4.Text = values[3];
            });
        }

        /// <summary>SaveData's log, read while the panel may be appending to it.</summary>
        static string Log()
        {
            // On this platform Path.Combine gives the relative path C:/MINEZA.log, a folder named
            // C: under the current directory. FileShare.ReadWrite lets the open succeed while the
            // panel has the file open for writing.
            using (StreamReader reader = new StreamReader(new FileStream(Path.Combine("C:", "MINEZA.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
