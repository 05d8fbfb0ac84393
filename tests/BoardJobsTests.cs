/*
 * Drives the main form against the simulated board through the Ui helpers. Each test locks
 * channels, opens tuning windows by clicking channel squares, and reads private fields and
 * controls to check parameters, colours, the result grid and button states. Tune is shared by the
 * tuning and diagnosis tests; it returns the tuning form after its window is closed and disposed,
 * so the results can still be read. The last tests call PublicClass and SingleChannelTestForm
 * methods directly with hand-built inputs, and one swaps the static dtAnalyze table and restores
 * it in finally.
 */
using System;
using System.Windows.Forms;
using SELMEDOR;
using Xunit;

namespace tests
{
    // 锁定通道与自动调校、单通道调教、并联组调教、结果列、按键诊断（模拟板，时序为程序自身的 2 s / 400 次）
    [Collection("board")]
    public class BoardJobsTests
    {
        /// <summary>
        /// xUnit runs classes of the same collection one after another, so these tests never share
        /// the simulated board or the static cross-thread flag concurrently; the static constructor
        /// runs Ui.Prepare once before the first test here.
        /// </summary>
        static BoardJobsTests() { Ui.Prepare(); }

        // 点击通道方块，在调教窗体中开始调试直到结束；tune 可先改参数
        static SingleChannelTestForm Tune(JaldaNo f, int k, Action<SingleChannelTestMainFrom> tune = null)
        {
            // main and frm are set inside the modal callback so the caller can dispose main and
            // inspect frm after the modal loop has ended.
            SingleChannelTestForm frm = null;
            SingleChannelTestMainFrom main = null;
            Ui.Modal(() => Ui.Call(f, "cs_Click", Ui.Squares(f)[k], EventArgs.Empty), m =>
            {
                main = (SingleChannelTestMainFrom)m;
                // The first tab hosts the single-channel form; tune runs before the start click,
                // so a changed combo box value is the one the run uses.
                frm = (SingleChannelTestForm)main.GetTab().TabPages[0].Controls[0];
                tune?.Invoke(main);
                var btn = Ui.Get<Button>(frm, "sig_btn_StartStop");
                // The button text before the click is the idle label; the run is over when the
                // text returns to it, waited for up to 30 s.
                string idle = btn.Text;
                Control.CheckForIllegalCrossThreadCalls = true;                    // 调试线程只经界面线程改控件
                // The flag is static and process-wide, so finally resets it even when the pump
                // times out, keeping it out of later tests.
                try
                {
                    btn.PerformClick();
                    Ui.Pump(() => btn.Text == idle, 30000);
                }
                finally { Control.CheckForIllegalCrossThreadCalls = false; }
                // Closing the window ends the modal loop; disposal happens after Ui.Modal returns.
                m.Close();
            });
            main.Dispose();   // 其中窗体的终结器会置停止标志
            return frm;
        }

        [Fact]
        public void LockReadsTuningDefaultsShowsSquaresAndUnlocks()
        {
            using (var f = new JaldaNo())
            {
                var boxes = Ui.Modal(() => Ui.Call(f, "btn_LockChannel_Click", null, EventArgs.Empty), b => b.Close());   // 未选通道
                // Exactly one message box is expected when no channel is selected.
                Assert.Equal(1, boxes.Count);
                // Locking TK1 and TK2 loads one default parameter row per channel; the rows differ
                // only in the second byte, 4 against 5.
                Ui.Locked(f, "1", "2");
                var ap = Ui.Get<byte[][]>(f, "AjustParameter");
                Assert.Equal(new byte[] { 3, 4, 2, 5, 8, 0, 0 }, ap[0]);
                Assert.Equal(new byte[] { 3, 5, 2, 5, 8, 0, 0 }, ap[1]);
                // After locking, the message form is hidden, the squares appear in channel order,
                // the lock button offers unlocking, and diagnosis start stays disabled because no
                // channel has passed yet.
                Assert.False(Ui.Get<Form>(f, "Messageform").Visible);
                Assert.Equal(new[] { "TK1", "TK2" }, Ui.Squares(f).ConvertAll(c => c.Mark));
                Assert.Equal("Unlock channels", Ui.Get<Button>(f, "par_btn_LockChannel").Text);
                Assert.False(Ui.Get<Button>(f, "aj_btn_StartStop").Enabled);
                // Calling the same handler again unlocks and re-enables the channel panel.
                Ui.Call(f, "btn_LockChannel_Click", null, EventArgs.Empty);
                Assert.Equal("Lock channels", Ui.Get<Button>(f, "par_btn_LockChannel").Text);
                Assert.True(Ui.Get<Panel>(f, "panel_Par_Channel").Enabled);
            }
        }

        // 启动参数选的通道（5 为近距离）不打开管脚窗口也按类型锁定
        [Fact]
        public void ChannelsFromTheStartArgumentsLockWithoutChannelSetup()
        {
            // From "2,5:1,7", channels 2 and 7 count as key channels and 5 as the single FS
            // channel, matching the squares TK2, TK5, TK7.
            using (var f = Ui.Locked(new JaldaNo("TKM0-32", "", "0", "2,5:1,7", "normal")))
            {
                Assert.Equal(new[] { "TK2", "TK5", "TK7" }, Ui.Squares(f).ConvertAll(c => c.Mark));
                Assert.Equal(2, Ui.Get<int>(f, "numOfKeyChannels"));
                Assert.Equal(1, Ui.Get<int>(f, "numOfFSChannels"));
            }
        }

        [Fact]
        public void TuningAChannelFailsWithPoorParametersAndPassesWithTheDefaults()
        {
            using (var f = Ui.Locked(new JaldaNo(), "1", "2"))
            {
                // TK1 is tuned twice on the same locked form: with TKCmb_1 at 15 the run fails and
                // the square turns red, then with 4 it passes and turns green.
                var frm = Tune(f, 0, m => Ui.Get<ComboBox>((Form)m.GetTab().TabPages[0].Controls[0], "TKCmb_1").Text = "15");
                Assert.False(frm.bResult);
                Assert.Equal(System.Drawing.Color.Red, Ui.Squares(f)[0].SetColor);
                frm = Tune(f, 0, m => Ui.Get<ComboBox>((Form)m.GetTab().TabPages[0].Controls[0], "TKCmb_1").Text = "4");
                Assert.True(frm.bResult);
                // The passing result keeps 3,4,2,5 but returns 5 as the fifth value where the
                // default was 8; only the first six strings are compared.
                Assert.Equal("3,4,2,5,5,0", string.Join(",", frm.retStrs, 0, 6));
                Assert.Equal(System.Drawing.Color.Green, Ui.Squares(f)[0].SetColor);
                var grid = Ui.Get<DataGridView>(f, "dataGV_ChannelTest");
                // Column 0 (TK1) of grid row 5 shows result string 7.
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
                    var cc = new CombineChannels { channels = g.channels, channelNo = c };
                    for (int n = 0; n < 13; n++) cc.lstCombineResult.Add("");
                    g.lstCombineChanns.Add(cc);
                }
                f.listCombineChans.Insert(0, g);
                // After the insert, the 1,4 group sits at index 1 and is numbered 1, which the
                // combine form reports back as its groupno.
                f.listCombineChans[1].groupno = 1;
                Ui.Locked(f, "1", "4", "5", "6");
                Assert.Equal(new byte[] { 3, 3, 2, 6, 8, 3, 1 }, Ui.Get<byte[][]>(f, "AjustParameterCombine")[1]);
                CombineForm cf = null;
                // Tab 1 holds the combine form for TK1's group; it is captured before the run so
                // its results can be read afterwards.
                var frm = Tune(f, 0, m => cf = (CombineForm)m.GetTab().TabPages[1].Controls[0]);
                Assert.True(frm.bResult && cf.bResult);
                Assert.Equal(1, cf.groupno);
                Assert.Equal("2", frm.retStrs[5]);
                // As for a single channel, the fifth value comes back as 5 instead of 8, while the
                // other six match AjustParameterCombine[1].
                Assert.Equal("3,3,2,6,5,3,1", string.Join(",", cf.retStrs, 0, 7));
                // The combine result lands in the first channel entry of the 1,4 group, not in the
                // inserted 5,6 group.
                Assert.Equal(cf.retStrs, f.listCombineChans[1].lstCombineChanns[0].lstCombineResult.ToArray());
            }
        }

        [Fact]
        public void ResultColumnsFollowTheTickedBoxes()
        {
            using (var f = Ui.Locked(new JaldaNo(), "3"))
            {
                var grid = Ui.Get<DataGridView>(f, "dataGV_ChannelTest");
                // With every box ticked the grid has 11 rows; unticking boxes 0 and 5 removes one
                // row each, leaving 9, with Resolution first and CP at index 4.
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
            using (var f = Ui.Locked(new JaldaNo(), "1", "2"))
            {
                // Both channels must pass before the diagnosis start button is enabled.
                Tune(f, 0);
                Tune(f, 1);
                var start = Ui.Get<Button>(f, "aj_btn_StartStop");
                Assert.True(start.Enabled);
                string idle = start.Text;
                Ui.Call(f, "btn_StartStop_Click", null, EventArgs.Empty);
                // A full diagnosis may take up to 60 s before the button shows its idle text
                // again.
                Ui.Pump(() => start.Text == idle, 60000);
                Assert.Equal("Passed: no crosstalk between the keys.", Ui.Get<Label>(f, "aj_Lab_TestResultInformation").Text);
                Assert.True(Ui.Get<bool>(f, "bKeyDiagnosisCompleted"));
                // The second run is started only to be stopped: the test waits until the board
                // reports diagnosis running, then clicks again.
                Ui.Call(f, "btn_StartStop_Click", null, EventArgs.Empty);
                Ui.Pump(() => Ui.Board("diag") != null, 30000);   // 诊断在板上运行
                Ui.Call(f, "btn_StartStop_Click", null, EventArgs.Empty);   // 中途停止
                Ui.Pump(() => start.Text == idle, 30000);
                Assert.Equal(idle, start.Text);
                Assert.Null(Ui.Board("diag"));
            }
        }

        [Fact]
        public void Len6ToLen6PacksWithTheAnalyzeWidths()
        {
            using (new JaldaNo())
            {
                byte[] packed; string err;
                // With the default dtAnalyze table, six bytes come back unchanged.
                Assert.True(PublicClass.Len6ToLen6(new byte[] { 1, 2, 3, 4, 5, 6 }, out packed, out err));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, packed);
                // dtAnalyze is static, so the original table is kept and restored in finally;
                // DataTable.Clone copies only the schema, giving an empty table to fill.
                var analyze = PublicClass.dtAnalyze;
                try
                {
                    PublicClass.dtAnalyze = analyze.Clone();
                    // Each row pairs place / 4 with place: (0,0), (1,4), (2,8), (4,16), (6,24),
                    // (8,32).
                    foreach (int place in new[] { 0, 4, 8, 16, 24, 32 }) PublicClass.dtAnalyze.Rows.Add(place / 4, place);
                    // At offsets 0 and 4, 0x3 and 0xA share the first byte as 0xA3; 0x12, 0x34,
                    // 0x56 and 0x78 take whole bytes at 8 to 32, so the sixth output byte stays 0.
                    Assert.True(PublicClass.Len6ToLen6(new byte[] { 0x3, 0xA, 0x12, 0x34, 0x56, 0x78 }, out packed, out err));
                    Assert.Equal(new byte[] { 0xA3, 0x12, 0x34, 0x56, 0x78, 0 }, packed);
                    // With no rows left the conversion reports failure.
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
            // A # spec is a fixed list of value:text pairs: value 10 selects the text Ten, and Tag
            // keeps the values in list order.
            PublicClass.OptDBValue(cmb, "#0:Off 10:Ten 30:Thirty", "10");
            Assert.Equal("Ten", cmb.Text);
            Assert.Equal(new[] { "0", "10", "30" }, (string[])cmb.Tag);
            // A $ range leaves the box editable with the current value and the range text as
            // items, and clears the Tag from the previous call.
            PublicClass.OptDBValue(cmb, "$1-60", "10");
            Assert.Equal(ComboBoxStyle.DropDown, cmb.DropDownStyle);
            Assert.Equal(new object[] { "10", "1-60" }, new System.Collections.ArrayList(cmb.Items).ToArray());
            Assert.Null(cmb.Tag);
            // A * range expands 1-8 into eight items and selects 4.
            PublicClass.OptDBValue(cmb, "*1-8", "4");
            Assert.Equal(8, cmb.Items.Count);
            Assert.Equal("4", cmb.Text);
            // An empty spec disables the box.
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
                    // Only the first 800 of 1200 samples are filled: below 400 raw stays within
                    // 3000..3002 over a 3000 baseline, and from 400 to 799 raw is 3200, a
                    // difference of 200.
                    for (int i = 0; i < 800; i++) { bl[i] = 3000; raw[i] = (ushort)(i < 400 ? 3000 + i % 3 : 3200); }
                    Assert.True(frm.ComputeValue(bl, raw, 8));
                    // The fine-tune argument is written into retStrs[12] whether or not the check
                    // passes.
                    Assert.Equal("8", frm.retStrs[12]);
                    Assert.False(frm.ComputeValue(bl, raw, 20));   // 微调值超出 3..12
                    Assert.Equal("20", frm.retStrs[12]);
                }
            }
        }
    }
}
