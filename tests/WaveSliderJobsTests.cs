/*
 * Exercises the waveform, key, slider and wheel windows against the simulated board, mostly
 * through private handlers and fields reached with the Ui helpers. Boxes installs a UI-thread
 * timer that records and closes message boxes while a test is blocked in a pump or modal loop, and
 * Locked prepares a main form with channels locked and optionally tuned one by one. Board tests
 * start a window, pump until enough samples or key states arrive, close it and check through
 * Ui.Board that the board stopped. The last tests build WaveDataForm or SliderTestForm directly to
 * check bit mapping, CSV trimming and threshold calculation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using SELMEDOR;
using WaveForm;
using Xunit;

namespace tests
{
    // 波形（单通道/多通道）、CSV 导出、按键测试、滑条与滑轮测试（模拟板）
    [Collection("board")]
    public class WaveSliderJobsTests
    {
        /// <summary>
        /// The shared board collection keeps these tests from running alongside BoardJobsTests;
        /// Ui.Prepare runs once before the first test of the class.
        /// </summary>
        static WaveSliderJobsTests() { Ui.Prepare(); }

        // 关闭出现的消息框并记下其文字
        static System.Windows.Forms.Timer Boxes(out List<string> texts)
        {
            // A lambda cannot capture an out parameter, so the handler fills the local list, which
            // the caller sees as texts.
            var list = texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so every 100 ms it gets a turn while a
            // test pumps messages or sits in a modal loop.
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The box text is read from its private msgbox_text field by reflection.
                        list.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f));
                        // Only one box is handled per tick; returning right after Close stops the
                        // loop from going on through OpenForms after closing has changed it.
                        f.Close(); return;
                    }
            };
            t.Start();
            // The caller disposes the returned timer, which ends the polling.
            return t;
        }

        // 锁定通道；tune 时逐个调教各通道
        static JaldaNo Locked(bool tune, params string[] chans)
        {
            var f = Ui.Locked(new JaldaNo(), chans);
            // The tune flag sits in the loop condition, so with tune false no tuning window opens.
            for (int k = 0; tune && k < chans.Length; k++)
                Ui.Modal(() => Ui.Call(f, "cs_Click", Ui.Squares(f)[k], EventArgs.Empty), m =>
                {
                    var sf = (SingleChannelTestForm)((SingleChannelTestMainFrom)m).GetTab().TabPages[0].Controls[0];
                    // Each channel's run is started and its window closed only after the td worker
                    // thread has ended, waited for up to 30 s.
                    Ui.Call(sf, "btn_StarStop_Click", null, EventArgs.Empty);
                    Ui.Pump(() => !Ui.Get<Thread>(sf, "td").IsAlive, 30000);
                    m.Close();
                });
            return f;
        }

        // "按键/滑条/滑轮测试" 按钮弹出的菜单：0 滑条、1 按键、2 滑轮
        static void Menu(JaldaNo f, int item)
        {
            Ui.Call(f, "btn_key_slider_test_Click", null, EventArgs.Empty);
            Ui.Get<Button>(f, "btn_key_slider_test").ContextMenuStrip.Items[item].PerformClick();
        }

        static string[] Names(Form w, string chart)
        {
            // Series without points are left out, so only curves that received data are listed.
            return Ui.Get<ChartControl>(w, chart).Series.Cast<Series>().Where(s => s.Points.Count > 0).Select(s => s.Name).ToArray();
        }

        [Fact]
        public void WaveformOfOneChannelDrawsRawAndBaselineAndClosingStopsTheBoard()
        {
            // Channel 1 is locked but not tuned; the waveform is opened from its single-channel
            // tuning form.
            using (var f = Locked(false, "1"))
            {
                // Values are copied out inside the modal callbacks and asserted after the windows
                // have closed.
                string[] names = null; List<string[]> rows = null; bool sampling = false; Thread reader = null; List<double> xs = null;
                Ui.Modal(() => Ui.Call(f, "cs_Click", Ui.Squares(f)[0], EventArgs.Empty), m =>
                {
                    Ui.Modal(() => Ui.Call(((SingleChannelTestMainFrom)m).GetTab().TabPages[0].Controls[0], "btn_WaveData_Click", null, EventArgs.Empty), w =>
                    {
                        Ui.Call(w, "wave_btn_StartStop_Click", null, EventArgs.Empty);
                        var csv = Ui.Get<List<string[]>>(w, "lstCSVData");
                        // Rows 0 and 1 are headers; data rows hold raw, baseline and difference in
                        // columns 0 to 2.
                        Ui.Pump(() => csv.Skip(2).Any(r => int.Parse(r[2]) > 100), 30000);   // 触摸段
                        names = Names(w, "chartControl1");
                        // X values of every point in the first series are collected to check that
                        // no two share an X.
                        xs = Ui.Get<ChartControl>(w, "chartControl1").Series[0].Points.Select(p => Ui.Get<double>(p, "X")).ToList();
                        rows = csv.Skip(2).ToList();
                        // Read while the window is still open, so it shows the board was sampling
                        // before the close.
                        sampling = Ui.Board("single") != null;
                        reader = Ui.Get<Thread>(w, "keystatusThread");
                        w.Close();
                    });
                    m.Close();
                });
                Assert.Equal(new[] { "TK1_RD", "TK1_BL" }, names);
                Assert.Equal(xs.Count, xs.Distinct().Count());                      // 同一次刷新的各点按间隔分开
                Assert.True(sampling);
                // Each data row must hold difference = raw − baseline; for raw 3200 and baseline
                // 3000 that is 200.
                Assert.All(rows, r => Assert.Equal(int.Parse(r[0]) - int.Parse(r[1]), int.Parse(r[2])));
                Assert.Single(rows.Select(r => r[1]).Distinct());                 // 基线不随触摸变化
                Assert.Contains(rows, r => int.Parse(r[2]) > 100);
                // Rows above 100 and below 50 show the capture spans touched and untouched
                // samples.
                Assert.Contains(rows, r => int.Parse(r[2]) < 50);
                Assert.False(reader.IsAlive);                                       // 关闭即停止读取
                Assert.Null(Ui.Board("single"));                                    // 并发送停止命令
            }
        }

        // 一次读取失败（应答丢失）跳过该次、不记 0；连续两次失败（板拔出）提示并关闭窗口
        [Fact]
        public void WaveformSkipsOneFailedReadAndClosesAfterTwo()
        {
            using (var f = Locked(false, "1"))
            {
                List<string> said = null; bool zeroRow = true, running = false, visible = true;
                Ui.Modal(() => Ui.Call(f, "cs_Click", Ui.Squares(f)[0], EventArgs.Empty), m =>
                {
                    Ui.Modal(() => Ui.Call(((SingleChannelTestMainFrom)m).GetTab().TabPages[0].Controls[0], "btn_WaveData_Click", null, EventArgs.Empty), w =>
                    {
                        Ui.Call(w, "wave_btn_StartStop_Click", null, EventArgs.Empty);
                        var csv = Ui.Get<List<string[]>>(w, "lstCSVData");
                        Ui.Pump(() => csv.Count > 10, 30000);
                        // The failure is set only after more than ten rows, so it falls inside a
                        // running capture.
                        USBHIDControl.USBHID.Unanswered = 1;
                        Ui.Pump(() => false, 6000);                                 // 读取超时为 5 s
                        int n = csv.Count;
                        // Ten more rows after the timeout show that reading resumed.
                        Ui.Pump(() => csv.Count > n + 10, 30000);
                        // A raw value of "0" in any data row would mean the failed read was
                        // recorded.
                        zeroRow = csv.Skip(2).Any(r => r[0] == "0");
                        running = Ui.Get<bool>(w, "keystatusThreadRun");
                        try
                        {
                            // The board is detached inside Ui.Modal so the resulting message box
                            // is collected; Attached is restored in finally so later tests see the
                            // board again.
                            said = Ui.Modal(() => { USBHIDControl.USBHID.Attached = false; Ui.Pump(() => !w.Visible, 30000); }, b => b.Close());
                        }
                        finally { USBHIDControl.USBHID.Attached = true; }
                        visible = w.Visible;
                        // If the window did not close itself it is closed here, so the modal loop
                        // ends and the assertions report the failure.
                        if (visible) w.Close();
                    });
                    m.Close();
                });
                Assert.False(zeroRow);
                Assert.True(running);
                Assert.Single(said);
                Assert.False(visible);
            }
        }

        [Fact]
        public void LiveWaveformShowsThresholdPressedKeyAndDataGridAndNeedsAChannel()
        {
            using (var f = Locked(true, "1"))
            {
                // With TK1 locked and tuned, the live waveform button is enabled.
                Assert.True(Ui.Get<Button>(f, "aj_btn_WaveForm").Enabled);
                List<string> boxes;
                string idle = null, lines = null; string[] names = null, cols = null; bool pressed = false, diffShown = true;
                int rows = 0, gate = 0, cleared = -1; object diag = 1; Exception resizeError = null;
                // The Boxes timer closes the box raised by the first start so the test does not
                // block on it.
                using (Boxes(out boxes))
                {
                    Ui.Modal(() => Ui.Call(f, "aj_btn_WaveForm_Click", null, EventArgs.Empty), w =>
                    {
                        var start = Ui.Get<Button>(w, "wave_btn_StartStop");
                        idle = start.Text;
                        Ui.Call(w, "wave_btn_StartStop_Click", null, EventArgs.Empty);   // 未选通道
                        Ui.Pump(() => boxes.Count > 0, 30000);
                        // Appending the text after the failed start gives StartStart only if the
                        // button never switched to a running label.
                        idle += start.Text;
                        // chks index 1 is TK1, and index 2 of cmb_Infor selects difference
                        // display, so only the TK1_DF series gets points.
                        Ui.Get<CheckBox[]>(w, "chks")[1].Checked = true;
                        Ui.Get<ComboBox>(w, "cmb_Infor").SelectedIndex = 2;                // Differ
                        // Record.Exception captures anything thrown by a resize before the first
                        // start; none is expected.
                        resizeError = Record.Exception(() => w.Width += 20);              // 首次开始前改变大小
                        Ui.Call(w, "wave_btn_StartStop_Click", null, EventArgs.Empty);
                        var keys = Ui.Get<Panel>(w, "panel_showbtnstatus");
                        // pressed is assigned inside the pump condition, so it keeps the last
                        // check, true once a TK1 indicator appears in the panel.
                        Ui.Pump(() => pressed = keys.Controls.OfType<Channel>().Any(c => c.Mark == "TK1"), 30000);
                        names = Names(w, "chartControl1");
                        // The Y axis constant lines are joined as name=value; only TK1_TD at the
                        // channel's gate is expected.
                        lines = string.Join(",", ((SwiftPlotDiagram)Ui.Get<ChartControl>(w, "chartControl1").Diagram).AxisY.ConstantLines.Select(l => l.Name + "=" + l.AxisValue));
                        gate = Ui.Get<int[]>(w, "gates")[0];
                        var grid = Ui.Get<DataGridView>(w, "dataGV_DataList");
                        cols = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
                        rows = grid.Rows.Count;
                        // Unticking chk_Diff hides grid column 2, the Diff column.
                        Ui.Get<CheckBox>(w, "chk_Diff").Checked = false;
                        diffShown = grid.Columns[2].Visible;
                        Ui.Call(w, "wave_btn_Clear_Click", null, EventArgs.Empty);
                        cleared = Ui.Get<ChartControl>(w, "chartControl1").Series[0].Points.Count;
                        // The second start click stops the run; the board's diagnosis state is
                        // read afterwards and must be null.
                        Ui.Call(w, "wave_btn_StartStop_Click", null, EventArgs.Empty);
                        diag = Ui.Board("diag");
                        w.Close();
                    });
                }
                Assert.Equal("StartStart", idle);
                Assert.Null(resizeError);
                Assert.Equal(new[] { "Select channels first!" }, boxes);
                Assert.Equal(new[] { "TK1_DF" }, names);
                Assert.True(gate > 0);
                Assert.Equal("TK1_TD=" + gate, lines);
                Assert.True(pressed);
                Assert.Equal(new[] { "CH1 RawData", "CH1 BaseLine", "CH1 Diff" }, cols);
                Assert.InRange(rows, 2, 51);
                Assert.False(diffShown);
                Assert.Equal(0, cleared);
                Assert.Null(diag);
            }
        }

        [Fact]
        public void ExportWritesTheTwoHeaderRowsAndTheCapturedRows()
        {
            string path = Path.Combine(Path.GetTempPath(), "tk-wave-export.csv");
            // File.Delete does not throw for a missing file, so a file left by an earlier run is
            // removed before exporting.
            File.Delete(path);
            // One six-byte parameter row per channel, TK1 then TK2.
            var par = new List<byte[]> { new byte[] { 3, 4, 2, 5, 8, 0 }, new byte[] { 3, 5, 2, 5, 8, 0 } };
            using (new JaldaNo())                                                  // 语言表
            using (var w = new WaveDataForm(-1, false, new[] { 1, 2 }, par, 5000, ""))   // 如 aj_btn_WaveForm 所建
            {
                Ui.Show(w);
                foreach (int ch in new[] { 2, 1 })                                    // 第二次启动前再选 TK1
                {
                    Ui.Get<CheckBox[]>(w, "chks")[ch].Checked = true;
                    Ui.Call(w, "wave_btn_StartStop_Click", null, EventArgs.Empty);
                    // Each start waits for at least one data row past the two headers before
                    // stopping.
                    Ui.Pump(() => Ui.Get<List<string[]>>(w, "lstCSVData").Count > 2, 30000);   // 已有采样行
                    Ui.Call(w, "wave_btn_StartStop_Click", null, EventArgs.Empty);
                }
                List<string> boxes;
                using (Boxes(out boxes))
                {
                    // Ui.Pick(path) is the handler for the modal save dialog, choosing the export
                    // path.
                    Ui.Modal(() => Ui.Call(w, "wave_btn_Export_Click", null, EventArgs.Empty), Ui.Pick(path));   // 保存对话框
                    // The confirmation box can appear after the dialog closes, so pumping
                    // continues until Boxes has recorded it.
                    Ui.Pump(() => boxes.Count > 0, 30000);
                }
                Assert.Equal(new[] { "Data saved." }, boxes);
                var lines = File.ReadAllLines(path);
                // The first line may start with a byte order mark, which is trimmed before
                // comparing.
                Assert.Equal("CH1,CH1,CH1,CH2,CH2,CH2", lines[0].TrimStart('\uFEFF'));
                Assert.Equal("RawData,BaseLine,Diff,RawData,BaseLine,Diff", lines[1]);
                // The file holds every captured row, headers included, one line each.
                Assert.Equal(Ui.Get<List<string[]>>(w, "lstCSVData").Count, lines.Length);
                // The first data line has six numbers: raw, baseline and difference for CH1, then
                // for CH2.
                var r = lines[2].Split(',').Select(int.Parse).ToArray();
                Assert.Equal(6, r.Length);
                Assert.Equal(r[0] - r[1], r[2]);
                Assert.Equal(r[3] - r[4], r[5]);
                Ui.Get<CheckBox[]>(w, "chks")[2].Checked = false;                   // 改选通道后再次启动，不删除已导出的文件
                Ui.Call(w, "wave_btn_StartStop_Click", null, EventArgs.Empty);
                // Start and stop back to back; the exported file must survive the restart.
                Ui.Call(w, "wave_btn_StartStop_Click", null, EventArgs.Empty);
                Assert.True(File.Exists(path));
            }
        }

        [Fact]
        public void KeyTestLightsTheTouchedKeyAndClosingStopsTheReads()
        {
            using (var f = Locked(true, "1", "2"))
            {
                // Item 1 opens the key test window, kept in the keytestform field.
                Menu(f, 1);
                var k = Ui.Get<KeyTestForm>(f, "keytestform");
                var keys = Ui.Get<List<Channel>>(k, "channelLst");
                Assert.Equal(new[] { "TK1", "TK2" }, keys.Select(c => c.Mark));
                var lit = new HashSet<string>();
                // Marks are collected across polls because the two keys need not be lit at the
                // same moment.
                Ui.Pump(() => { lit.UnionWith(keys.Where(c => c.SetStatus).Select(c => c.Mark)); return lit.Count == 2; }, 30000);
                Assert.Equal(2, lit.Count);
                var reader = Ui.Get<Thread>(k, "keystatusThread");
                // Closing the window ends the status reader thread and the board's diagnosis
                // state.
                k.Close();
                Assert.False(reader.IsAlive);
                Assert.Null(Ui.Board("diag"));
            }
        }

        // 滑条刻度 40、滑轮刻度 24，顺序 TK2、TK1：触摸 TK2 为 20 / 0，TK1 为 40 / 12
        [Fact]
        public void SliderAndWheelPositionsFollowTheTouchAlongTheOrder()
        {
            using (var f = Locked(true, "1", "2"))
            {
                List<string> boxes;
                var seen = new HashSet<string>();
                Control.CheckForIllegalCrossThreadCalls = true;                    // 读取线程只经界面线程改控件
                try
                {
                // One Boxes timer serves both passes; b0 records how many boxes came before each
                // pass.
                using (Boxes(out boxes))
                foreach (int type in new[] { 0, 1 })
                {
                    Menu(f, type == 0 ? 0 : 2);
                    var s = Ui.Get<SliderTestForm>(f, type == 0 ? "sliderfrm" : "wheelfrm");
                    var scale = Ui.Get<TextBox>(s, type == 0 ? "textBox_scale" : "tb_scale_wheel");
                    int b0 = boxes.Count;
                    Ui.Call(s, "button_StartOrStop_Click", null, EventArgs.Empty);   // 刻度为空
                    scale.Text = type == 0 ? "40" : "24";
                    Ui.Call(s, "button_StartOrStop_Click", null, EventArgs.Empty);    // 未选管脚
                    // Two boxes are expected here: the scale error and the missing channel order.
                    Ui.Pump(() => boxes.Count == b0 + 2, 30000);
                    foreach (string tk in new[] { "TK2", "TK1" })
                        Ui.Call(s, "LB_Selected", Ui.Get<List<Label>>(s, "labelList").First(l => tk.Equals(l.Tag)), EventArgs.Empty);
                    Ui.Call(s, "button_StartOrStop_Click", null, EventArgs.Empty);
                    var pos = type == 0 ? (Control)Ui.Get<Label>(s, "label_progress") : Ui.Get<PictureBox>(s, "pictureBox2");
                    // The slider shows position/scale in label_progress; the wheel position is
                    // read from pictureBox2's Text.
                    var want = type == 0 ? new[] { "0:20/40", "0:40/40" } : new[] { "1:12" };
                    // Each observed value is stored as type:text; the pump ends once every
                    // expected value for this pass has been seen.
                    Ui.Pump(() => { seen.Add(type + ":" + pos.Text); return want.All(seen.Contains); }, 30000);
                    s.Close();                                                       // 运行中拒绝关闭
                    // The refusal is the third box of this pass, and the window must still be
                    // visible.
                    Ui.Pump(() => boxes.Count == b0 + 3, 30000);
                    Assert.True(s.Visible);
                    Ui.Call(s, "button_StartOrStop_Click", null, EventArgs.Empty);
                    // After stopping, reset empties the window's channel list.
                    Ui.Call(s, "button_reset_Click", null, EventArgs.Empty);
                    Assert.Empty(Ui.Get<List<Channel>>(s, "channelLst"));
                    s.Close();
                    // A "|" marker separates the slider pass's boxes from the wheel pass's.
                    boxes.Add("|");
                }
                }
                finally { Control.CheckForIllegalCrossThreadCalls = false; }
                // seen may also hold positions passed on the way; only the expected ones must be
                // among them.
                Assert.Superset(new HashSet<string> { "0:20/40", "0:40/40", "1:12" }, seen);
                string order = "Select the slider or wheel channels in order first!", running = "The test is running. Stop it before closing the window!";
                Assert.Equal(new[] { "ScaleError!", order, running, "|", "ScaleError!", order, running, "|" }, boxes);
                // The board last received TK2 then TK1 as the channel order.
                Assert.Equal(new List<int> { 2, 1 }, (List<int>)Ui.Board("acOrder"));
            }
        }

        // 阈值 = 第 4 行 × 10 / 100 × 第 10 行，高字节在前，每帧最多 14 个按键
        [Fact]
        public void SliderSendsEveryKeysThresholdInBlocksOfFourteen()
        {
            using (var f = new JaldaNo())
            {
                // Selecting pin 0 gives the window a TK0 label to pick.
                f.pinToChannelLst[0].bSelected = true;
                var result = new List<object[]>();
                // Thirteen rows of 20 columns: row 4 is 5 for every key and other rows hold 300 +
                // 2i, so key i's threshold is 5 × 10 / 100 × (300 + 2i) = 150 + i, e.g. 150 for
                // key 0 and 169 for key 19.
                for (int row = 0; row < 13; row++)
                    result.Add(Enumerable.Range(0, 20).Select(i => (object)(row == 4 ? "5" : (300 + 2 * i).ToString())).ToArray());
                using (var s = new SliderTestForm(f, result, false, 0))
                {
                    Ui.Show(s);
                    Ui.Get<TextBox>(s, "textBox_scale").Text = "40";
                    Ui.Call(s, "LB_Selected", Ui.Get<List<Label>>(s, "labelList").First(l => "TK0".Equals(l.Tag)), EventArgs.Empty);
                    Ui.Call(s, "button_StartOrStop_Click", null, EventArgs.Empty);
                    // The board's threshold list is taken by reference right after the start and
                    // checked once the run is confirmed.
                    var sent = (List<ushort>)Ui.Board("thresholds");
                    // The run is confirmed when the board's channel order is just TK0.
                    Ui.Pump(() => ((List<int>)Ui.Board("acOrder")).SequenceEqual(new[] { 0 }), 30000);
                    Ui.Call(s, "button_StartOrStop_Click", null, EventArgs.Empty);
                    Assert.Equal(Enumerable.Range(0, 20).Select(i => (ushort)(150 + i)), sent);
                }
            }
        }

        // 按键状态字节 4..7 为大端 32 位，第 g 组的位 k 为通道 32g+k
        [Fact]
        public void PressedKeyBitsMapToChannelsOfTheGroup()
        {
            using (var w = new WaveDataForm(-1, false, new[] { 1 }, new List<byte[]> { new byte[6] }, 5000, ""))
            {
                // Group 1 with bytes 4..7 of 0x80, 0x00, 0x04, 0x01 gives 0x80000401: bits 0, 10
                // and 31 are set, so channels 32 + 0, 32 + 10 and 32 + 31.
                Ui.Call(w, "DrawChannStatus", new byte[] { 0xAD, 0x55, 0, 1, 0x80, 0, 0x04, 0x01 }, (byte)1);
                var list = Ui.Get<List<int>>(w, "chanstatuslist");
                Assert.Equal(new[] { 32, 42, 63 }, list);
                // AddOrDelChannel turns the list into indicator controls named TK32, TK42 and
                // TK63.
                Ui.Call(w, "AddOrDelChannel", list);
                Assert.Equal(new[] { "TK32", "TK42", "TK63" }, Ui.Get<Panel>(w, "panel_showbtnstatus").Controls.OfType<Channel>().Select(c => c.Mark));
            }
        }

        // 每个采样成为一行 CSV（空位为空），超过 3000 余行时去掉最早的数据行，两行表头保留
        [Fact]
        public void CsvRowsTakeEverySampleAndTrimmingKeepsTheHeaders()
        {
            using (var w = new WaveDataForm(-1, false, new[] { 1 }, new List<byte[]> { new byte[6] }, 5000, ""))
            {
                var csv = Ui.Get<List<string[]>>(w, "lstCSVData");
                csv.Add(new[] { "CH1" }); csv.Add(new[] { "RawData" });
                // Two headers plus 3000 old rows already exceed the limit once the samples are
                // added.
                for (int i = 0; i < 3000; i++) csv.Add(new[] { "old" });
                var samples = Ui.Get<List<receiveData>>(w, "recvDatalist");
                // The two samples differ only in raw and difference, so the last row shows which
                // one was written last.
                for (int i = 0; i < 2; i++) samples.Add(new receiveData { iDatas = new[] { 7 }, objs = new object[] { 1900 + i, 1800, 100 + i, null } });
                // One timer tick moves the pending samples into CSV rows and trims the list.
                Ui.Call(w, "timer1_Tick", null, EventArgs.Empty);
                // The 3004 rows shrink to 2904: the 100 oldest data rows are removed and the
                // headers stay.
                Assert.Equal(2904, csv.Count);
                Assert.Equal("CH1", csv[0][0]);
                Assert.Equal("RawData", csv[1][0]);
                // The empty fourth slot stays null in the row, and the sample list is emptied.
                Assert.Equal(new[] { "1901", "1800", "101", null }, csv.Last());
                Assert.Empty(samples);
            }
        }
    }
}
