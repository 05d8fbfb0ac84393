/*
 * Reflection and message-pump helpers shared by the test classes. Get and Call reach private
 * members of forms, and Show and Pump run the WinForms message loop so handlers and background
 * work can finish. Modal answers dialogs opened during a click by polling Application.OpenForms
 * from a timer, and Locked chains these helpers to lock channels as a user would. Prepare must run
 * before any main form is constructed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SELMEDOR;
using WaveForm;
using Xunit;

// 各测试类的窗体共用程序的静态状态（JaldaNo.bARMSerieIC、PublicClass、板），Mono 下多个界面线程并行还会崩溃：逐个运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    // 测试辅助：读取窗体的私有控件/字段，显示窗体并处理消息，代替人应答模态窗口
    static class Ui
    {
        /// <summary>
        /// Walks up the base types, because Type.GetField does not return private fields declared
        /// on a base class. The first match wins, and a name found nowhere throws this namespace's
        /// MissingFieldException.
        /// </summary>
        public static T Get<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // Resolves the method by name alone, so it must not be overloaded; the result is null
            // for void methods.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        public static void Show(Form f)
        {
            f.Show();
            // About 200 ms of DoEvents gives Load and queued handlers time to run; unlike Pump,
            // there is no completion check.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        // 程序从 Application.StartupPath（测试时为测试宿主目录）读 resource/，从输出目录复制过去；
        // 每次构造主界面都会检查更新，只连本机
        public static void Prepare()
        {
            // Set before any form is built, so the update check reaches only the loopback address.
            PublicClass.strFTPIP = "127.0.0.1:9";
            string dst = Path.Combine(Application.StartupPath, "resource");
            Directory.CreateDirectory(dst);
            // Existing files are overwritten, so each run sees the current copy from the output
            // directory.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resource")))
                File.Copy(file, Path.Combine(dst, Path.GetFileName(file)), true);
        }

        // 处理消息直到 done 或超时
        public static void Pump(Func<bool> done, int ms)
        {
            var sw = Stopwatch.StartNew();
            // done is checked first, so a condition that is already true returns at once. On
            // timeout the method returns without failing, and callers assert afterwards.
            while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        // 代替人应答模态窗口：测试线程上的定时器把 click 中依次出现的模态窗口交给 steps（外层已开的不算），返回各窗口的消息文字
        public static List<string> Modal(Action click, params Action<Form>[] steps)
        {
            // Modal forms open before the click are recorded, so only dialogs raised by click are
            // answered.
            var seen = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
            var said = new List<string>();
            // A WinForms Timer ticks on this thread's message loop, which keeps running inside
            // ShowDialog while click blocks, so the handler can act on each new dialog.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && !f.InvokeRequired && !seen.Contains(f) && said.Count < steps.Length)
                    {
                        seen.Add(f);
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        // Message boxes with a private msgbox_text field report that text; other
                        // forms report their caption.
                        said.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        // The step index is the count of dialogs seen so far minus one, so the
                        // steps answer dialogs in the order they appear.
                        steps[said.Count - 1](f);
                    }
            };
            t.Start();
            // Disposing in finally stops the timer even if click throws.
            try { click(); }
            finally { t.Dispose(); }
            return said;
        }

        public static Action<Form> Press(string button)
        {
            return f => Find<Button>(f, b => b.Text == button).PerformClick();
        }

        // 文件对话框：填入文件名，按 Save / Open
        public static Action<Form> Pick(string path)
        {
            return f =>
            {
                // Takes the first editable combo box as the file-name field, then clicks the first
                // Save or Open button.
                Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(f, b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        public static T Find<T>(Control c, Func<T, bool> ok) where T : Control
        {
            foreach (Control k in c.Controls)
            {
                // Searches depth-first, testing a child before its descendants, and returns null
                // only when no control in the subtree matches.
                T r = k is T && ok((T)k) ? (T)k : Find(k, ok);
                if (r != null) return r;
            }
            return null;
        }

        // 如用户：勾选这些通道（已勾选的保留），按"锁定通道"，不应有提示，等自动校准读完、等待窗口关闭
        public static JaldaNo Locked(JaldaNo f, params string[] chans)
        {
            Show(f);
            // Each string is parsed as an index into CHS, and channels already checked stay
            // checked.
            foreach (string c in chans) Get<CheckBox[]>(f, "CHS")[int.Parse(c)].Checked = true;
            // Any dialog during the lock is closed and recorded, so Assert.Empty fails the test if
            // one appears.
            Assert.Empty(Modal(() => Get<Button>(f, "par_btn_LockChannel").PerformClick(), b => b.Close()));
            // Waits up to 30 s for the calibration flag to be set, the ReadStatus thread to end
            // and the waiting form to hide.
            Pump(() => Get<bool>(f, "bAjustReadStatusThreadFinish") && !Get<System.Threading.Thread>(f, "ReadStatus").IsAlive && !Get<Form>(f, "Messageform").Visible, 30000);
            return f;
        }

        // 锁定后的通道方块
        public static List<ChannelStatus> Squares(JaldaNo f) { return Get<List<ChannelStatus>>(f, "csLst"); }

        // 模拟板的静态字段
        public static object Board(string field)
        {
            // Board is not public, so it is found by name in the assembly that defines USBHID and
            // its field is read as a static.
            return typeof(USBHIDControl.USBHID).Assembly.GetType("USBHIDControl.Board")
                .GetField(field, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }
    }

    class MissingFieldException : System.Exception
    {
        public MissingFieldException(string name) : base(name) { }
    }
}
