using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenvaRix.Tests
{
    /// <summary>
    /// Test helpers: the program's settings read as Program.Main reads them, the main window built
    /// as it builds it, native stderr captured, events and messages delivered to controls.
    /// </summary>
    static class Ui
    {
        public static void ReadSettings()
        {
            ParamLists.VersionType = ParamLists.GetSysInfor(ParamLists.TSysInfor.Version_Type);
            ParamLists.ProductName = ParamLists.GetSysInfor(ParamLists.TSysInfor.Product_Name);
            ParamLists.ProductPage = ParamLists.GetSysInfor(ParamLists.TSysInfor.Product_Page);
            ParamLists.SupportURL = ParamLists.GetSysInfor(ParamLists.TSysInfor.Support_URL);
        }

        /// <summary>
        /// A trial main window, shown, with no effect instance left from another test.
        /// </summary>
        public static MainFrm NewMainFrm()
        {
            ReadSettings();
            ParamLists.IsRegist = (int)RegeditStatus.Yue;
            while (VideoEffect.VideoEffectClassRemove(0) == 0) { }
            MainFrm frm = new MainFrm();
            frm.Show();
            Pump();
            return frm;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Calls a protected member such as OnClick, OnMouseDown or DefWndProc.
        /// </summary>
        public static void Call(object target, string method, params object[] args)
        {
            Type type = target.GetType();
            MethodInfo info = null;
            for (; info == null; type = type.BaseType)
            {
                info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            }
            info.Invoke(target, args);
        }

        public static void Mouse(Control c, string method, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            Call(c, method, new MouseEventArgs(button, 1, x, y, 0));
        }

        /// <summary>
        /// Presses and releases an item's button, at the place (the owner's field rect) that the
        /// owner worked out while painting the item.
        /// </summary>
        public static void PressButton(Control item, object owner, string rect)
        {
            item.Refresh();
            System.Drawing.Rectangle r = (System.Drawing.Rectangle)Field(owner, rect);
            Mouse(item, "OnMouseMove", r.X + 5, r.Y + 5);
            Mouse(item, "OnMouseDown", r.X + 5, r.Y + 5);
            Mouse(item, "OnMouseUp", r.X + 5, r.Y + 5);
        }

        public static void Send(Control c, int msg, int wParam = 0, int lParam = 0, string method = "WndProc")
        {
            Message m = Message.Create(c.Handle, msg, new IntPtr(wParam), new IntPtr(lParam));
            Call(c, method, m);
        }

        /// <summary>
        /// Pumps messages until done holds, for ten seconds at the most.
        /// </summary>
        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// What the running Stderr call has captured so far.
        /// </summary>
        public static string Captured()
        {
            using (FileStream fs = new FileStream(capture, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new StreamReader(fs).ReadToEnd();
            }
        }

        private static string capture;

        public static void Pump(int milliseconds = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (DateTime.Now < end);
        }

        /// <summary>
        /// Runs the action with this process's stderr (fd 2, where the native stand-ins write), or
        /// another descriptor, going to a file, and returns what was written; a child process
        /// started by the action is given up to five seconds to write.
        /// </summary>
        public static string Stderr(Action action, int fd = 2)
        {
            string file = Path.GetTempFileName();
            capture = file;
            int saved = dup(fd);
            using (FileStream fs = new FileStream(file, FileMode.Create))
            {
                dup2(fs.SafeFileHandle.DangerousGetHandle().ToInt32(), fd);
                try
                {
                    action();
                }
                finally
                {
                    dup2(saved, fd);
                    close(saved);
                }
            }
            for (int i = 0; fd != 2 && i < 100 && new FileInfo(file).Length == 0; i++)
            {
                Thread.Sleep(50);
            }
            string text = File.ReadAllText(file);
            File.Delete(file);
            return text;
        }

        /// <summary>
        /// Runs the action and answers each MsgBox it opens; returns their texts.
        /// </summary>
        public static List<string> AnswerMsgBoxes(Action action)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.OfType<MsgBox>().FirstOrDefault();
                if (box != null)
                {
                    texts.Add(box.Text + ": " + Find<Label>(box, "Message_Lab").Text);
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return texts;
        }

        public static string TempFile(string name, int width = 16, int height = 16)
        {
            string dir = Path.Combine(Path.GetTempPath(), "fenvarix-tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            if (!name.EndsWith(".avi"))
            {
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(width, height))
                {
                    bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            else
            {
                File.WriteAllText(path, "stand-in media");
            }
            return path;
        }

        [DllImport("libc")]
        private static extern int dup(int fd);
        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);
        [DllImport("libc")]
        private static extern int close(int fd);
    }
}
