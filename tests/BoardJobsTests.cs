using System;
using System.Diagnostics;
using System.Windows.Forms;
using SELMEDOR;
using Xunit;
using Xunit.Abstractions;

namespace tests
{
    [Collection("board")]
    public class BoardJobsTests
    {
        readonly ITestOutputHelper o;
        public BoardJobsTests(ITestOutputHelper o) { this.o = o; }

        static void Pump(Func<bool> done, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        [Fact]
        public void Explore()
        {
            using (var f = new JaldaNo())
            {
                Ui.Show(f);
                foreach (var p in f.pinToChannelLst)
                    if (p.curChannel == "1" || p.curChannel == "2") { p.bSelected = true; p.type = 1; }
                Ui.Call(f, "OpenProject", "", false);
                var sw = Stopwatch.StartNew();
                Ui.Call(f, "btn_LockChannel_Click", null, EventArgs.Empty);
                Pump(() => Ui.Get<bool>(f, "bAjustReadStatusThreadFinish"), 20000);
                o.WriteLine("finish " + Ui.Get<bool>(f, "bAjustReadStatusThreadFinish") + " " + sw.ElapsedMilliseconds);
                o.WriteLine("msgform visible " + Ui.Get<Form>(f, "Messageform").Visible);
                var ap = Ui.Get<byte[][]>(f, "AjustParameter");
                foreach (var r in ap) o.WriteLine(string.Join(",", r));
            }
        }
    }
}
