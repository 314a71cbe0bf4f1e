using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppHelper;
using DevOperate;
using Xunit;

namespace AppClient.Tests
{
    /// <summary>
    /// The tests that run the stand-in device share it; it is stopped when they are done.
    /// </summary>
    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<DeviceCollection>, IDisposable
    {
        public void Dispose()
        {
            TestApp.StopDevice();
        }
    }

    /// <summary>
    /// The program as its start joins it (data, FrmMain, the Connect button), talking to the stand-in
    /// device started on the DevicePort setting of the tests' App.config.
    /// </summary>
    static class TestApp
    {
        const string Exe = "stubs/DspDevice/bin/Debug/net48/DspDevice.exe";
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static Process _device;
        static System.Windows.Forms.Timer _answer;

        /// <summary>Every line the stand-in printed for a command it applied.</summary>
        public static readonly List<string> DeviceLines = new List<string>();

        /// <summary>Starts the stand-in unless it is running.</summary>
        public static Process StartDevice()
        {
            if (_device != null && !_device.HasExited)
                return _device;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, Exe))) dir = Path.GetDirectoryName(dir);
            Process p = Process.Start(new ProcessStartInfo("mono", Exe + " " + ConfigurationManager.AppSettings["DevicePort"])
            { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true });
            ManualResetEvent listening = new ManualResetEvent(false);
            new Thread(() =>
            {
                p.StandardOutput.ReadLine();
                listening.Set();
                for (string l; (l = p.StandardOutput.ReadLine()) != null;)
                    lock (DeviceLines) DeviceLines.Add(l);
            }) { IsBackground = true }.Start();
            listening.WaitOne(10000);
            return _device = p;
        }

        public static void StopDevice()
        {
            if (_device != null && !_device.HasExited) _device.Kill();
        }

        /// <summary>Opens the data and the main window as Program.Main does; connects with the Connect button.</summary>
        public static FrmMain Start(bool connect = true)
        {
            if (CSysMess.CurDevRow != null) DataSend.Disconnect(CSysMess.CurDevRow);
            if (_answer != null) _answer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            CSysMess.SysLang = "L001";
            CSysMess.IsReadVu = true;
            CSysMess.DB = new DbHelper(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "AppClient.sql"));
            FrmMain fm = new FrmMain();
            fm.Show();
            Application.DoEvents();
            if (connect)
            {
                StartDevice();
                Click(fm.Controls["btn_Connect"]);
                Until(() => Mess.Online);
            }
            return fm;
        }

        public static DevMess Mess
        {
            get { return CSysMess.CurDevRow["mess"] as DevMess; }
        }

        public static T Page<T>() where T : Form
        {
            return (T)AppCommon.OpenForm[typeof(T).Name];
        }

        /// <summary>A private or protected field of a form or control.</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        /// <summary>Types text into an UpDownText's box and presses Enter, as a user does.</summary>
        public static void TypeIn(UpDownText u, string text)
        {
            TextBox box = Field<TextBox>(u, "_txt");
            box.Text = text;
            Call(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        /// <summary>A left click as the control receives it.</summary>
        public static void Click(Control c)
        {
            if (c is Button) (c as Button).PerformClick();
            else Call(c, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
            Application.DoEvents();
        }

        /// <summary>Pumps the UI (timers fire through it) until the condition holds or 5 s pass.</summary>
        public static bool Until(Func<bool> done, int ms = 5000)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done() && w.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>Waits for a stand-in line containing text, after the lines already seen.</summary>
        public static bool DeviceSaid(string text, int from = 0)
        {
            return Until(() => { lock (DeviceLines) return DeviceLines.Skip(from).Any(l => l.Contains(text)); });
        }

        public static int DeviceCount
        {
            get { lock (DeviceLines) return DeviceLines.Count; }
        }

        /// <summary>
        /// Answers the next message boxes with the given button, as a user would, until the next
        /// Answer or Start; the returned list receives the text of each box answered.
        /// </summary>
        public static List<string> Answer(DialogResult result)
        {
            List<string> texts = new List<string>();
            if (_answer != null) _answer.Dispose();
            System.Windows.Forms.Timer t = _answer = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(f.GetType().GetFields(Any).Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)).FirstOrDefault(v => !string.IsNullOrEmpty(v)));
                    f.DialogResult = result;
                }
            };
            t.Start();
            return texts;
        }
    }
}
