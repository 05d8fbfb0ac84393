using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using SELMEDOR;
using WaveForm;
using Xunit;

namespace tests
{
    // 锁定通道与自动调校、单通道调教、并联组调教、结果列、按键诊断（模拟板，时序为程序自身的 2 s / 400 次）
    [Collection("board")]
    public class BoardJobsTests
    {
        // 程序从 Application.StartupPath（测试时为测试宿主目录）读 resource/，缺时从输出目录复制
        static BoardJobsTests()
        {
            string src = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resource");
            string dst = System.IO.Path.Combine(Application.StartupPath, "resource");
            System.IO.Directory.CreateDirectory(dst);
            foreach (string file in System.IO.Directory.GetFiles(src))
                System.IO.File.Copy(file, System.IO.Path.Combine(dst, System.IO.Path.GetFileName(file)), true);
        }

        static void Pump(Func<bool> done, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        // 模态窗体打开后在其消息循环里执行 act，随后关闭它；CloseBoxes 关闭下一个消息框并计数
        static int boxes;
        static void WhenShown<T>(Action<T> act) where T : Form
        {
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T) { t.Stop(); t.Dispose(); act((T)f); f.Close(); return; }
            };
            t.Start();
        }
        static void CloseBoxes()
        {
            boxes = 0;
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm") { t.Dispose(); boxes++; f.Close(); return; }
            };
            t.Start();
        }

        // 如 FormPin 关闭时所写：这些通道的管脚选为按键（type 1）
        static JaldaNo Locked(JaldaNo f, params string[] chans)
        {
            Ui.Show(f);
            foreach (var p in f.pinToChannelLst)
                if (Array.IndexOf(chans, p.curChannel) >= 0) { p.bSelected = true; p.type = 1; }
            Ui.Call(f, "OpenProject", "", false);
            Ui.Call(f, "btn_LockChannel_Click", null, EventArgs.Empty);
            Pump(() => Ui.Get<bool>(f, "bAjustReadStatusThreadFinish"), 30000);
            Pump(() => false, 300);
            return f;
        }

        // 点击通道方块，在调教窗体中开始调试直到结束；tune 可先改参数
        static SingleChannelTestForm Tune(JaldaNo f, int k, Action<SingleChannelTestMainFrom> tune = null)
        {
            SingleChannelTestForm frm = null;
            SingleChannelTestMainFrom main = null;
            WhenShown<SingleChannelTestMainFrom>(m =>
            {
                main = m;
                frm = (SingleChannelTestForm)m.GetTab().TabPages[0].Controls[0];
                tune?.Invoke(m);
                var btn = Ui.Get<Button>(frm, "sig_btn_StartStop");
                string idle = btn.Text;
                btn.PerformClick();
                Pump(() => btn.Text == idle, 30000);
            });
            Ui.Call(f, "cs_Click", Squares(f)[k], EventArgs.Empty);
            main.Dispose();   // 其中窗体的终结器会置停止标志
            return frm;
        }

        static List<ChannelStatus> Squares(JaldaNo f) { return Ui.Get<List<ChannelStatus>>(f, "csLst"); }

        [Fact]
        public void LockReadsTuningDefaultsShowsSquaresAndUnlocks()
        {
            using (var f = new JaldaNo())
            {
                CloseBoxes();
                Ui.Call(f, "btn_LockChannel_Click", null, EventArgs.Empty);   // 未选通道
                Pump(() => boxes > 0, 3000);
                Assert.Equal(1, boxes);
                Locked(f, "1", "2");
                var ap = Ui.Get<byte[][]>(f, "AjustParameter");
                Assert.Equal(new byte[] { 3, 4, 2, 5, 8, 0, 0 }, ap[0]);
                Assert.Equal(new byte[] { 3, 5, 2, 5, 8, 0, 0 }, ap[1]);
                Assert.False(Ui.Get<Form>(f, "Messageform").Visible);
                Assert.Equal(new[] { "TK1", "TK2" }, Squares(f).ConvertAll(c => c.Mark));
                Assert.Equal("Unlock channels", Ui.Get<Button>(f, "par_btn_LockChannel").Text);
                Assert.False(Ui.Get<Button>(f, "aj_btn_StartStop").Enabled);
                Ui.Call(f, "btn_LockChannel_Click", null, EventArgs.Empty);
                Assert.Equal("Lock channels", Ui.Get<Button>(f, "par_btn_LockChannel").Text);
                Assert.True(Ui.Get<Panel>(f, "panel_Par_Channel").Enabled);
            }
        }

        [Fact]
        public void TuningAChannelFailsWithPoorParametersAndPassesWithTheDefaults()
        {
            using (var f = Locked(new JaldaNo(), "1", "2"))
            {
                var frm = Tune(f, 0, m => Ui.Get<ComboBox>((Form)m.GetTab().TabPages[0].Controls[0], "TKCmb_1").Text = "15");
                Assert.False(frm.bResult);
                Assert.Equal(System.Drawing.Color.Red, Squares(f)[0].SetColor);
                frm = Tune(f, 0, m => Ui.Get<ComboBox>((Form)m.GetTab().TabPages[0].Controls[0], "TKCmb_1").Text = "4");
                Assert.True(frm.bResult);
                Assert.Equal("3,4,2,5,5,0", string.Join(",", frm.retStrs, 0, 6));
                Assert.Equal(System.Drawing.Color.Green, Squares(f)[0].SetColor);
                var grid = Ui.Get<DataGridView>(f, "dataGV_ChannelTest");
                Assert.Equal(frm.retStrs[7], grid.Rows[5].Cells[0].Value);
                Assert.False(Ui.Get<Button>(f, "aj_btn_StartStop").Enabled);   // TK2 还未通过
            }
        }

        [Fact]
        public void TuningAChannelWithItsParallelGroupFillsBothTabs()
        {
            using (var f = new JaldaNo("TKM0-32", "/tmp/S_TouchKeyCFG.h", "1", "1,4,5,6", "Lowpower", "1,4"))
            {
                Ui.Show(f);
                // 如 FormPin 所建：组 5,6 在前，1,4 为第 1 组
                var g = new CombineGroup { name = "Group 5", channels = "5,6" };
                foreach (string c in new[] { "5", "6" })
                {
                    var cc = new CombineChannels { channels = g.channels, currentsignalchan = c };
                    for (int n = 0; n < 13; n++) cc.lstCombineResult.Add("");
                    g.lstCombineChanns.Add(cc);
                }
                f.listCombineChans.Insert(0, g);
                f.listCombineChans[1].groupno = 1;
                Locked(f, "1", "4", "5", "6");
                Assert.Equal(new byte[] { 3, 3, 2, 6, 8, 3, 1 }, Ui.Get<byte[][]>(f, "AjustParameterCombine")[1]);
                CombineForm cf = null;
                var frm = Tune(f, 0, m => cf = (CombineForm)m.GetTab().TabPages[1].Controls[0]);
                Assert.True(frm.bResult && cf.bResult);
                Assert.Equal(1, cf.groupno);
                Assert.Equal("2", frm.retStrs[5]);
                Assert.Equal("3,3,2,6,5,3,1", string.Join(",", cf.retStrs, 0, 7));
                Assert.Equal(cf.retStrs, f.listCombineChans[1].lstCombineChanns[0].lstCombineResult.ToArray());
            }
        }

        [Fact]
        public void ResultColumnsFollowTheTickedBoxes()
        {
            using (var f = Locked(new JaldaNo(), "3"))
            {
                var grid = Ui.Get<DataGridView>(f, "dataGV_ChannelTest");
                Assert.Equal(11, grid.Rows.Count);
                Ui.Get<CheckBox>(f, "td_chk_0").Checked = false;
                Ui.Get<CheckBox>(f, "td_chk_5").Checked = false;
                Assert.Equal(9, grid.Rows.Count);
                Assert.Equal("Resolution", grid.Rows[0].HeaderCell.Value);
                Assert.Equal("CP", grid.Rows[4].HeaderCell.Value);
                Assert.Equal("TK3", grid.Columns[0].HeaderText);
            }
        }

        [Fact]
        public void KeyDiagnosisRunsOnceEveryChannelPassedAndStopsMidway()
        {
            using (var f = Locked(new JaldaNo(), "1", "2"))
            {
                Tune(f, 0);
                Tune(f, 1);
                var start = Ui.Get<Button>(f, "aj_btn_StartStop");
                Assert.True(start.Enabled);
                string idle = start.Text;
                Ui.Call(f, "btn_StartStop_Click", null, EventArgs.Empty);
                Pump(() => start.Text == idle, 40000);
                Assert.Equal("Passed: no crosstalk between the keys.", Ui.Get<Label>(f, "aj_Lab_TestResultInformation").Text);
                Assert.True(Ui.Get<bool>(f, "bKeyDiagnosisCompleted"));
                Ui.Call(f, "btn_StartStop_Click", null, EventArgs.Empty);
                Pump(() => false, 1000);
                Ui.Call(f, "btn_StartStop_Click", null, EventArgs.Empty);   // 中途停止
                Pump(() => start.Text == idle, 5000);
                Assert.Equal(idle, start.Text);
                Assert.Null(typeof(USBHIDControl.USBHID).Assembly.GetType("USBHIDControl.Board")
                    .GetField("diag", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null));
            }
        }

        [Fact]
        public void Len6ToLen6PacksWithTheAnalyzeWidths()
        {
            using (new JaldaNo())
            {
                byte[] packed; string err;
                Assert.True(PublicClass.Len6ToLen6(new byte[] { 1, 2, 3, 4, 5, 6 }, out packed, out err));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, packed);
                var analyze = PublicClass.dtAnalyze;
                try
                {
                    PublicClass.dtAnalyze = analyze.Clone();
                    foreach (int place in new[] { 0, 4, 8, 16, 24, 32 }) PublicClass.dtAnalyze.Rows.Add(place / 4, place);
                    Assert.True(PublicClass.Len6ToLen6(new byte[] { 0x3, 0xA, 0x12, 0x34, 0x56, 0x78 }, out packed, out err));
                    Assert.Equal(new byte[] { 0xA3, 0x12, 0x34, 0x56, 0x78, 0 }, packed);
                    PublicClass.dtAnalyze.Rows.Clear();
                    Assert.False(PublicClass.Len6ToLen6(new byte[6], out packed, out err));
                }
                finally { PublicClass.dtAnalyze = analyze; }
            }
        }

        [Fact]
        public void OptDBValueReadsListRangeAndEditableRange()
        {
            var cmb = new ComboBox();
            PublicClass.OptDBValue(cmb, "#0:Off 10:Ten 30:Thirty", "10");
            Assert.Equal("Ten", cmb.Text);
            Assert.Equal(new[] { "0", "10", "30" }, (string[])cmb.Tag);
            PublicClass.OptDBValue(cmb, "$1-60", "10");
            Assert.Equal(ComboBoxStyle.DropDown, cmb.DropDownStyle);
            Assert.Equal(new object[] { "10", "1-60" }, new System.Collections.ArrayList(cmb.Items).ToArray());
            Assert.Null(cmb.Tag);
            PublicClass.OptDBValue(cmb, "*1-8", "4");
            Assert.Equal(8, cmb.Items.Count);
            Assert.Equal("4", cmb.Text);
            PublicClass.OptDBValue(cmb, "", "");
            Assert.False(cmb.Enabled);
        }

        [Fact]
        public void ComputeValueJudgesTheSampledChannel()
        {
            using (var f = new JaldaNo())
            {
                var drIC = Ui.Get<System.Data.DataRow>(f, "drIC");
                var objs = new object[] { 3, 4, 2, 10, 5, 0, 0, "", "", "", "", "", 8 };
                using (var frm = new SingleChannelTestForm(new SingleChannelTestMainFrom(), drIC, "TK1", objs, new bool[6], 8095, new ushort[16], "TK51-16", 0))
                {
                    ushort[] bl = new ushort[1200], raw = new ushort[1200];
                    for (int i = 0; i < 800; i++) { bl[i] = 3000; raw[i] = (ushort)(i < 400 ? 3000 + i % 3 : 3200); }
                    Assert.True(frm.ComputeValue(bl, raw, 8));
                    Assert.Equal("8", frm.retStrs[12]);
                    Assert.False(frm.ComputeValue(bl, raw, 20));   // 微调值超出 3..12
                    Assert.Equal("20", frm.retStrs[12]);
                }
            }
        }
    }
}
