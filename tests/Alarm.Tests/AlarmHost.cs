using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Alarm.Tests
{
    /// <summary>
    /// Runs every Alarm of the tests on one UI thread with a message loop, so that the panel's
    /// Invoke calls from its worker threads are served. Forms are never shown (Load would run the
    /// licence check) and never closed (FormClosing kills the process).
    /// </summary>
    static class AlarmHost
    {
        static readonly Control Ui = Start();

        static Control Start()
        {
            Control ui = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                ui = new Control();
                IntPtr handle = ui.Handle;
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return ui;
        }

        /// <summary>Runs f on the UI thread.</summary>
        public static T Ui_Run<T>(Func<T> f)
        {
            return (T)Ui.Invoke(f);
        }

        public static void Ui_Run(Action a)
        {
            Ui.Invoke(a);
        }

        /// <summary>Starts a on the UI thread without waiting, for a handler that opens a modal box.</summary>
        public static IAsyncResult Ui_Begin(Action a)
        {
            return Ui.BeginInvoke(a);
        }

        /// <summary>A new main window on the UI thread, its handle made, with today's Password set
        /// by its own Timer_Password_Tick.</summary>
        public static CW_Alarm.Alarm Create()
        {
            // SaveData writes C:\MINEZA.log: under MONO_IOMAP=all, a folder C: in the working directory.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.CurrentDirectory, "C:"));
            return Ui_Run(() =>
            {
                CW_Alarm.Alarm alarm = new CW_Alarm.Alarm();
                IntPtr handle = alarm.Handle;
                Call(alarm, "Timer_Password_Tick", null, EventArgs.Empty);
                return alarm;
            });
        }

        /// <summary>Calls a method of Alarm by name (private too) on the calling thread.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Calls a method of Alarm by name on the UI thread, as a button press would.</summary>
        public static object Press(object target, string name, params object[] args)
        {
            return Ui_Run(() => Call(target, name, args));
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Field(target, name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target, name).SetValue(target, value);
        }

        static FieldInfo Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        /// <summary>Starts one of Alarm's loops on a background thread, so the test run can end.</summary>
        public static Thread Loop(ThreadStart loop)
        {
            Thread thread = new Thread(loop);
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        /// <summary>Records, for each colour change of the labels, whether it ran on the UI thread.</summary>
        public static System.Collections.Generic.List<bool> Painted(object target, params string[] labels)
        {
            System.Collections.Generic.List<bool> onUi = new System.Collections.Generic.List<bool>();
            foreach (string label in labels)
            {
                Get<Control>(target, label).BackColorChanged += (sender, e) => { lock (onUi) { onUi.Add(!Ui.InvokeRequired); } };
            }
            return onUi;
        }

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        public static bool WaitUntil(Func<bool> condition, int timeoutMs = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeoutMs)
            {
                if (Ui_Run(condition))
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }
    }
}
