/*
 * Tests the login that unlocks the main window's four group boxes. LoggedOut disables the groups
 * and adds the window to Application.OpenForms so that Alarm_Login can find it. Login presses
 * Btn_Login, types into Alarm_Login's TB_Password and presses its OK handler. The OK press runs
 * asynchronously, so a message box it shows can be found among the open forms, read and closed,
 * which lets the press return. Each test checks the groups, Btn_Login's text, whether a login
 * window is open, and the list box after a right, wrong or empty password.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Alarm.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// The array's order is Alarm, Control, DATA, Power, and the expected arrays in the tests
        /// use the same order.
        /// </summary>
        static bool[] Groups(CW_Alarm.Alarm alarm)
        {
            return AlarmHost.Ui_Run(() => new[] { alarm.GB_Alarm.Enabled, alarm.GB_Control.Enabled, alarm.GB_DATA.Enabled, alarm.GB_Power.Enabled });
        }

        /// <summary>Runs the test on a main window as Alarm_Load leaves it, the four groups
        /// disabled. The login window finds it among the open forms; it is never shown (Load runs
        /// the licence check), so it is entered there as Show would, and taken out after.</summary>
        static void LoggedOut(Action<CW_Alarm.Alarm> test)
        {
            CW_Alarm.Alarm alarm = AlarmHost.Create();
            AlarmHost.Ui_Run(() => alarm.GB_Alarm.Enabled = alarm.GB_Control.Enabled = alarm.GB_DATA.Enabled = alarm.GB_Power.Enabled = false);
            OpenForms("Add", alarm);
            try
            {
                test(alarm);
            }
            finally
            {
                // Removed in finally so that a failed assertion does not leave this window in
                // OpenForms, where a later login window would find it.
                OpenForms("Remove", alarm);
            }
        }

        static void OpenForms(string change, Form form)
        {
            // FormCollection's Add and Remove are not public, so they are looked up by name
            // through reflection. change must be exactly "Add" or "Remove"; any other name makes
            // GetMethod return null, and the Invoke on null then throws.
            AlarmHost.Ui_Run(() => typeof(FormCollection).GetMethod(change, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Application.OpenForms, new object[] { form }));
        }

        static bool LoginOpen()
        {
            return AlarmHost.Ui_Run(() => Application.OpenForms.OfType<CW_Alarm.Alarm_Login>().Any());
        }

        /// <summary>Presses Btn_Login, types the password into the login window and presses OK; a
        /// message box it raises is closed and its text returned.</summary>
        static string Login(CW_Alarm.Alarm alarm, string password)
        {
            // After a refused password the login window stays open, so a second call reuses it
            // instead of pressing Btn_Login again.
            if (!LoginOpen())
            {
                AlarmHost.Press(alarm, "Btn_Login_Click", null, EventArgs.Empty);
            }
            // Last takes the most recently added login window if more than one is open.
            CW_Alarm.Alarm_Login login = AlarmHost.Ui_Run(() => Application.OpenForms.OfType<CW_Alarm.Alarm_Login>().Last());
            AlarmHost.Ui_Run(() => login.TB_Password.Text = password);
            // Begun without waiting for it to finish, because a message box shown from the handler
            // keeps the handler from returning until the box is closed.
            IAsyncResult press = AlarmHost.Ui_Begin(() => AlarmHost.Call(login, "Btn_OK_Click", null, EventArgs.Empty));
            string message = null;
            // Polls every 50 ms. The loop ends when the press returns with no box, leaving message
            // null as on success, or when a box has been found and closed.
            while (!press.IsCompleted && message == null)
            {
                message = AlarmHost.Ui_Run(() =>
                {
                    // Any visible form that is neither the main window nor the login window is
                    // taken as the message box.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is CW_Alarm.Alarm) && !(f is CW_Alarm.Alarm_Login) && f.Visible);
                    if (box == null)
                    {
                        return null;
                    }
                    // Mono's message box draws its text itself and keeps it in this field.
                    string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                    return text;
                });
                System.Threading.Thread.Sleep(50);
            }
            // Waits for the handler to finish once its box is closed, so the caller sees the state
            // the handler leaves behind.
            press.AsyncWaitHandle.WaitOne();
            return message;
        }

        [Fact]
        public void The_days_password_unlocks_the_groups_and_Btn_Login_locks_them_again()
        {
            LoggedOut(alarm =>
            {
                // The password is 913 times (year + month × day) from the local clock, passed as
                // decimal text. A null result means no message box appeared.
                Assert.Null(Login(alarm, Convert.ToString(913 * (DateTime.Now.Year + DateTime.Now.Month * DateTime.Now.Day))));

                Assert.Equal(new[] { true, true, true, true }, Groups(alarm));
                Assert.False(LoginOpen());
                Assert.Equal("退出登录", AlarmHost.Ui_Run(() => alarm.Btn_Login.Text));
                Assert.True(AlarmHost.Ui_Run(() => alarm.Timer_Login.Enabled));
                Assert.True(AlarmHost.WaitUntil(() => alarm.listBox_Alarm.Items.Cast<string>().Any(l => l.StartsWith("管理员登录成功！"))));

                // A second press of Btn_Login while logged in logs out, with no login window
                // opened.
                AlarmHost.Press(alarm, "Btn_Login_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { false, false, false, false }, Groups(alarm));
                Assert.Equal("管理员登录", AlarmHost.Ui_Run(() => alarm.Btn_Login.Text));
            });
        }

        [Fact]
        public void A_wrong_or_empty_password_is_refused()
        {
            LoggedOut(alarm =>
            {
                // The refused password leaves the login window open, and the next Login call types
                // into that same window.
                Assert.Equal("密码错误！", Login(alarm, "12345"));
                Assert.True(LoginOpen());
                Assert.Equal("请输入密码！", Login(alarm, ""));
                // Cancel closes the login window, and after both refusals the groups must still be
                // disabled.
                AlarmHost.Ui_Run(() => AlarmHost.Call(Application.OpenForms.OfType<CW_Alarm.Alarm_Login>().Single(), "Btn_Cancel_Click", null, EventArgs.Empty));
                Assert.False(LoginOpen());
                Assert.Equal(new[] { false, false, false, false }, Groups(alarm));
            });
        }
    }
}
