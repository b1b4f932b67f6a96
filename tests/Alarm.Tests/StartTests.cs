/*
 * Tests the licence loading and the window's basic resources. LoadLicense is called through
 * reflection with three null slots, against a license.key written two folders above StartupPath
 * and deleted in finally. The test checks the three lines taken and that they differ from the
 * window's ID, IDPassword and license fields. The second test minimises the window and checks its
 * icon resource and the About tab's image.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Alarm.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadLicense_reads_the_block_after_the_marker_and_the_comparison_refuses_it()
        {
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            // The panel reads license.key two folders above its own folder.
            string keyFile = Path.Combine(Directory.GetParent(Directory.GetParent(Application.StartupPath).FullName).FullName, "license.key");
            // The first [license] block comes after the header line and an unrelated section. Its
            // id is padded with spaces to show trimming, and a second block shows that only the
            // first is taken.
            File.WriteAllLines(keyFile, new[] { "[BRIRATIA LICENSE]", "[other]", "x", "[license]", "  some-id  ", "some-password", "some-key", "[license]", "a", "b", "c" });
            try
            {
                // The three slots are LoadLicense's output arguments, which reflection writes back
                // into this array.
                object[] args = { null, null, null };
                AlarmHost.Call(alarm, "LoadLicense", args);
                Assert.Equal(new object[] { "some-id", "some-password", "some-key" }, args);
                Assert.NotEqual(AlarmHost.Get<string>(alarm, "ID"), args[0]);
                Assert.NotEqual(AlarmHost.Get<string>(alarm, "IDPassword"), args[1]);
                Assert.NotEqual(AlarmHost.Get<string>(alarm, "license"), args[2]);

                // Without the header line nothing is taken, and the nulls are refused as well.
                File.WriteAllLines(keyFile, new[] { "[license]", "some-id", "some-password", "some-key" });
                // A fresh array, so values left over from the first call cannot pass the check.
                args = new object[] { null, null, null };
                AlarmHost.Call(alarm, "LoadLicense", args);
                Assert.Equal(new object[] { null, null, null }, args);
            }
            finally
            {
                File.Delete(keyFile);
            }
        }

        [Fact]
        public void Btn_Mini_minimises_and_the_window_has_its_icon_and_the_About_image()
        {
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            AlarmHost.Press(alarm, "Btn_Mini_Click", null, System.EventArgs.Empty);
            Assert.Equal(FormWindowState.Minimized, AlarmHost.Ui_Run(() => alarm.WindowState));
            // The icon is read from the form's resources rather than from the live window.
            Assert.IsType<System.Drawing.Icon>(new System.ComponentModel.ComponentResourceManager(typeof(CW_Alarm.Alarm)).GetObject("$this.Icon"));
            Assert.NotNull(AlarmHost.Get<TabPage>(alarm, "About").BackgroundImage);
        }
    }
}
