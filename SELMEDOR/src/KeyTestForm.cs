/*
 * Shows one key icon per channel mark and lights it while the device reports that key pressed. On
 * load it lays out the keys, sizes keystatus from the highest channel number, sends per-key
 * thresholds, then starts a reader thread and the display timer. The thread polls each 32-channel
 * group into keystatus, and the timer turns those bits into icon states on the UI thread. Closing
 * stops the timer, then ends and joins the thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WaveForm;

namespace SELMEDOR
{
    /// <summary>
    /// 按键测试：每个通道一个按键图标，按下时点亮
    /// </summary>
    public partial class KeyTestForm : Form
    {
        /// <summary>
        /// 按键统计类型（与滑条0、滑轮1相同的按键状态命令）
        /// </summary>
        private const int KEYSTATUS_TYPE = 2;
        private const int numberOfKey = 8;      //每行按键数
        private string[] strMarks = null;
        /// <summary>
        /// Rows of per-key values: row 0 gives the key count, and rows 4 and 10 feed the
        /// thresholds.
        /// </summary>
        private List<object[]> lstChannelTestResult = null;
        /// <summary>
        /// 测试菜单打开时为true：此时未发送按键诊断参数，关闭时也不发送诊断停止
        /// </summary>
        private bool bTested = false;
        private List<Channel> channelLst = new List<Channel>();
        private Thread keystatusThread = null;
        /// <summary>
        /// Cleared by the form on closing, or by the thread itself after a failed read; the loop
        /// checks it before each group.
        /// </summary>
        private bool keystatusThreadRun = false;
        /// <summary>
        /// 读取线程写入、定时器读取：第g项为第g组（通道32g～32g+31）的按下状态，位k为通道32g+k
        /// </summary>
        private uint[] keystatus = null;

        public KeyTestForm(JaldaNo mainfrm, string[] marks, List<object[]> lstResult, bool bTest)
        {
            InitializeComponent();
            strMarks = marks;
            lstChannelTestResult = lstResult;
            bTested = bTest;
            this.Text = PublicClass.GetLanguageInfor("lab_TK_key_name");
        }

        private void KeyTestForm_Load(object sender, EventArgs e)
        {
            // One key per mark, in the order given, eight to a row.
            int maxChannel = 0;
            for (int i = 0; i < strMarks.Length; i++)
            {
                Channel ch = new Channel();
                ch.Mark = strMarks[i];
                ch.SetDrawStyle = true;
                ch.SetStatus = false;
                // Seventy pixels per cell: mark 10 sits in column 2, row 1, at (150, 80).
                ch.Location = new Point((i % numberOfKey) * 70 + 10, (i / numberOfKey) * 70 + 10);
                panel_Keys.Controls.Add(ch);
                channelLst.Add(ch);
                // Marks must be "TK" followed by a number, or the conversion throws here.
                maxChannel = Math.Max(maxChannel, GetChannelNo(strMarks[i]));
            }
            // Height fits whole rows: 10 marks give (10+7)/8 = 2 rows, which is 160 pixels.
            this.ClientSize = new Size(this.ClientSize.Width, ((strMarks.Length + numberOfKey - 1) / numberOfKey) * 70 + 20);
            // One word per 32 channels up to the highest: a highest channel of 40 gives 2 words,
            // so every mark's bit has a slot.
            keystatus = new uint[maxChannel / 32 + 1];

            int err = -1;
            string errString = "";
            // On a failed send the error is shown and neither the thread nor the timer starts, so
            // the icons stay unlit.
            if (!SetKeyStatusPars(out err, out errString))
            {
                MessageBox.Show(PublicClass.GetoErrorCodeInfor(err) + errString);
                return;
            }
            keystatusThreadRun = true;
            keystatusThread = new Thread(new ThreadStart(KeyStatusRunning));
            keystatusThread.Start();
            timer_Status.Enabled = true;
        }

        /// <summary>
        /// 发送按键阈值：与滑条测试相同，开始、设置（每次最多14个按键）、结束
        /// </summary>
        private bool SetKeyStatusPars(out int err, out string errString)
        {
            byte[] data = null;
            // Two bytes per key, high byte first: row 4 at a tenth times row 10, as the slider
            // test computes them.
            int keyCount = lstChannelTestResult[0].Length;
            byte[] bt = new byte[keyCount * 2];
            for (int i = 0; i < keyCount; i++)
            {
                double a = Convert.ToDouble(lstChannelTestResult[4][i]) * 10 / 100;//基准值
                double b = Convert.ToDouble(lstChannelTestResult[10][i]);
                // A row 4 value of 50 and a row 10 value of 3 give 5 × 3 = 15, which is sent as
                // 0x00 then 0x0F.
                byte[] d = BitConverter.GetBytes((ushort)(a * b));
                bt[2 * i] = d[1];
                bt[2 * i + 1] = d[0];
            }
            int part = 14;//14个按键为一次,哪怕错误了也要全部发过去
            bool bResult = PublicClass.cmd_touch_keystatus_start(KEYSTATUS_TYPE, out err, out errString);
            if (bResult)
            {
                for (int j = 0; j < keyCount; j += part)
                {
                    // The last chunk takes what is left: 30 keys go out as 14, 14 and 2.
                    int n = Math.Min(part, keyCount - j);
                    byte[] Item = new byte[n * 2];
                    Array.Copy(bt, j * 2, Item, 0, n * 2);
                    // Every chunk is sent, and whether the stop command follows depends on the
                    // outcome of the last one.
                    bResult = PublicClass.cmd_touch_keystatus_set(KEYSTATUS_TYPE, Item, (byte)n, out data, out err, out errString);
                }
                if (bResult)
                    bResult = PublicClass.cmd_touch_keystatus_stop(KEYSTATUS_TYPE, out err, out errString);
            }
            return bResult;
        }

        /// <summary>
        /// 读取线程：约每50ms读一次按键状态，读取失败则停止
        /// </summary>
        private void KeyStatusRunning()
        {
            byte[] data = null;
            int err = -1;
            string errString = "";
            while (keystatusThreadRun)
            {
                // Group 0 is read directly; groups 1 and up are selected first, as the waveform
                // window reads them.
                for (byte groupno = 0; groupno < keystatus.Length && keystatusThreadRun; groupno++)
                {
                    bool bResult = true;
                    if (groupno > 0)
                        bResult = PublicClass.cmd_touch_keystatus_read_ex(groupno, out data, out err, out errString);
                    if (bResult)
                        bResult = PublicClass.cmd_touch_keystatus_read(out data, out err, out errString);
                    // A failed read, or a reply shorter than the eight bytes used below, ends the
                    // thread, and the icons then keep their last state.
                    if (!bResult || data == null || data.Length < 8)
                    {
                        keystatusThreadRun = false;
                        break;
                    }
                    // Bytes 4 to 7 are one big-endian word, bit k is channel groupno*32+k.
                    keystatus[groupno] = ((uint)data[4] << 24) | ((uint)data[5] << 16) | ((uint)data[6] << 8) | data[7];
                }
                // The pause comes after a full pass, so reads of one group are 50 ms apart plus
                // the time of the whole pass.
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// 刷新按键显示
        /// </summary>
        private void timer_Status_Tick(object sender, EventArgs e)
        {
            foreach (Channel ch in channelLst)
            {
                int no = GetChannelNo(ch.Mark);
                // Channel 37 reads bit 5 of keystatus[1].
                bool bDown = ((keystatus[no / 32] >> (no % 32)) & 1) == 1;
                // Only icons whose state changed are refreshed, which keeps the 50 ms timer from
                // repainting every key.
                if (ch.SetStatus != bDown)
                {
                    ch.SetStatus = bDown;
                    ch.Refresh();
                }
            }
        }

        /// <summary>
        /// 通道号：Mark中"TK"后的数字，如"TK12"为12
        /// </summary>
        private int GetChannelNo(string mark)
        {
            return Convert.ToInt32(mark.Replace("TK", ""));
        }

        /// <summary>
        /// 关闭时停止读取，并停止下位机按键诊断
        /// </summary>
        private void KeyTestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer_Status.Enabled = false;
            // The thread sees the cleared flag at its next check, so Join waits at most for one
            // read and the 50 ms sleep.
            keystatusThreadRun = false;
            if (keystatusThread != null && keystatusThread.IsAlive)
                keystatusThread.Join();
            if (!bTested)
            {
                int oErrorCode = -1;
                string oErrorMsg = "";
                PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
            }
        }
    }
}
