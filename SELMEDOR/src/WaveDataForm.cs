/*
 * Runs a live waveform view for touch-key channels. The user picks channels and a data type, and
 * Start sends the channel settings to the device. A background thread then reads samples in a loop
 * and queues them. A WinForms timer drains that queue on the UI thread: it plots one series per
 * value on one or two DevExpress swift-plot charts, refreshes a key-press indicator strip, and
 * appends rows to a capped grid and a CSV buffer. The worker and the timer share recvDatalist and
 * chanstatuslist, guarded by recvdatamutex. Stop, or closing the form, ends the thread before the
 * stop command goes out, and Export writes the CSV buffer to a chosen file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using WaveForm;
using System.Threading;
using System.IO;

namespace SELMEDOR
{
    public partial class WaveDataForm : Form
    {
        /// <summary>
        /// Cap on points per chart series; timer1_Tick trims a series once it holds more than this.
        /// The same value is the headroom added above a new Y maximum in the auto-range code. The
        /// CSV buffer trim also compares its row count divided by 3 against it.
        /// </summary>
        private const int MaxPoints = 1000;
        /// <summary>
        /// How many of the oldest points timer1_Tick removes from a series that exceeds MaxPoints,
        /// e.g. 1003 points become 993.
        /// </summary>
        private const int RemovePointsCount = 10;

        /// <summary>
        /// Number of channel check boxes the constructor builds, named TK0 to TK63; channel numbers
        /// from iCHS index straight into that array.
        /// </summary>
        public static int MaxChannelCount = 64;

        /// <summary>
        /// Set by GetThreshold when Differ is shown and get_gate succeeded. GetThreshold and
        /// ResizeChart read it to decide whether threshold lines and the second chart appear.
        /// </summary>
        bool bGetThrehold = false;

        /// <summary>
        /// 线条颜色初始化
        /// </summary>
        List<Color> colorlist = new List<Color>();

        /// <summary>
        /// Threshold values indexed by a channel's position in iCHS. get_gate replaces these
        /// defaults with one value per channel when the diagnosis reply has the expected length.
        /// </summary>
        int[] gates = new int[] { 100, 200, 300, 400, 500, 600 };
        /// <summary>
        /// Milliseconds taken from cmb_TimeInt; timer1_Tick shifts every plotted timestamp back by
        /// this amount.
        /// </summary>
        int intervaltime = 20;
        private bool bHIDIsUsing = false;

        /// <summary>
        /// Set by get_gate and by the key-status polling in ReadUSBData; once it is false, polling
        /// stops for the rest of the run. Start sets it true again.
        /// </summary>
        private bool bRetKeystatus = true;
        /// <summary>
        /// Lowest value seen since the run began, used to put the Y axis minimum 100 below it;
        /// MinData2 is kept equal to it for the second chart.
        /// </summary>
        int MinData1 = 0;
        int MinData2 = 0;
        int MaxData1 = 0;
        int MaxData2 = 0;
        /// <summary>
        /// Pressed channel numbers, collected by DrawChannStatus on the worker thread and drawn,
        /// then cleared, by timer1_Tick. A channel is listed at most once.
        /// </summary>
        List<int> chanstatuslist = new List<int>();

        // 在View.WaveDataForm里线程自己去读数据
        bool keystatusThreadRun = false;
        /// <summary>
        /// Worker running ReadUSBData. keystatusThreadRun is its stop flag and is checked once per
        /// pass, so the thread ends only after its current read returns.
        /// </summary>
        Thread keystatusThread = null;
        receiveData recvdata = null;
        /// <summary>
        /// Guards recvDatalist and chanstatuslist between the worker thread and the UI timer. A
        /// Mutex can be re-entered by the thread that already holds it.
        /// </summary>
        Mutex recvdatamutex = new Mutex();
        /// <summary>
        /// Samples queued by the worker since the last tick, oldest first; timer1_Tick plots all of
        /// them and then clears the list.
        /// </summary>
        List<receiveData> recvDatalist = new List<receiveData>();


        public List<Channel> channelList = new List<Channel>();

        /// <summary>
        /// False until the first sample of a run has set the Y axis minimum. Start and Stop reset
        /// it, so the next run re-centres the axis on its own first value.
        /// </summary>
        bool bstarted = false;
        /// <summary>
        /// True for single-channel runs, which plot raw/baseline or their difference for one
        /// channel. False for multi-channel runs, which have channel choice and key-status polling.
        /// </summary>
        private bool bSingle = true;

        /// <summary>
        /// 可能每组有几个通道组合成几个以逗号分开的寄存器值
        /// </summary>
        public string combinechannels = "";
        /// <summary>
        /// Set by the constructor when a comma-separated channel list is given; in single mode
        /// SettingPar then sends the combine command before starting.
        /// </summary>
        bool bCurrentIsCombine = false;

        /// <summary>
        /// Group number sent in the combine command; in combine runs it is also the only selected
        /// channel and gives the series name.
        /// </summary>
        private int currentGroupNo = -1; // 当前界面操作的组

        #region 变量定义

        /// <summary>
        /// Channels the device is configured for. Their positions index Lstbts6, gates and the
        /// raw/baseline pairs in each sample array.
        /// </summary>
        int[] iCHS = null;

        /// <summary>
        /// Boxes indexed by channel number; in multi mode OptChannel enables just the ones listed
        /// in iCHS.
        /// </summary>
        CheckBox[] chks = null;

        /// <summary>
        /// Channel numbers chosen at Start, used for series and column names; a combine run
        /// replaces them with the group number.
        /// </summary>
        int[] iSelChs = null;
        /// <summary>
        /// Position in iCHS of each chosen channel, used to find its data in a sample. E.g. iCHS
        /// {3,7,9} with TK7 and TK9 checked gives {1,2}.
        /// </summary>
        int[] iSelChsIdx = null;

        /// <summary>
        /// Latest values per series of the first chart, built anew by the worker on each read.
        /// iDatas2 holds baselines for the second chart; it is allocated for RawData/BaseLine with
        /// more than one channel and is null otherwise.
        /// </summary>
        int[] iDatas = null;
        int[] iDatas2 = null;

        /// <summary>
        /// Series titles passed to waveFormGen. In single mode they are the parts of the data type
        /// split at '/', so RawData/BaseLine gives two titles and Differ one. In multi mode they
        /// are the checked box texts.
        /// </summary>
        string[] strsTitle = null;

        #endregion

        /// <summary>
        /// Settings blocks sent by SettingPar, indexed in step with iCHS.
        /// </summary>
        List<byte[]> Lstbts6 = null;

        int oErrorCode = -1;
        String oErrorMsg = "";

        /// <summary>
        /// Form caption saved after localisation and restored at each Start.
        /// </summary>
        string strTitle = "";
        /// <summary>
        /// Set when the worker closes the form after read failures, so FormClosed skips stopping
        /// the thread and sending the stop command.
        /// </summary>
        bool bExecpExit = false;
        /// <summary>
        /// Sent with the combine command and the extended key-status setup, in BitConverter byte
        /// order.
        /// </summary>
        private ushort VDD = 0;
        /// <summary>
        /// 是否正确初始化
        /// </summary>
        bool bHaveInit = false;

        /// <summary>
        /// 批量写CSV数据
        /// </summary>
        string strCSVPath = "";
        /// <summary>
        /// CSV rows for Export: two header rows (channel names, then RawData/BaseLine/Diff), then
        /// one row per sample, trimmed in timer1_Tick.
        /// </summary>
        List<string[]> lstCSVData = new List<string[]>();

        #region

        /// <summary>
        /// Builds only the designer layout; with this constructor chks, iCHS and Lstbts6 stay null.
        /// </summary>
        public WaveDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Changes only the stored group number; the label and the series built earlier are not
        /// redone until the next Start.
        /// </summary>
        public void SetCurrentCombineGroup(int idx)
        {
            currentGroupNo = idx;
        }

        /// <summary>
        /// Sets up the form for group gn in single (bs true) or multi mode over iChannels, with one
        /// settings block per channel in lst. The designer's 48 boxes are removed and
        /// MaxChannelCount new boxes are built, all disabled at first. The order matters: labels
        /// are localised before InitForm overwrites the mode label, and OptChannel needs chks, iCHS
        /// and combinechannels already set.
        /// </summary>
        public WaveDataForm(int gn, bool bs, int[] iChannels, List<byte[]> lst, ushort vdd,String cc = "")
        {
            InitializeComponent();

            InitColor();
            panel_Par_Channel.Controls.Clear();
            chks = new CheckBox[MaxChannelCount];
            CheckBox ch = null;
            for (int i = 0; i < chks.Length; i++)
            {
                ch = new CheckBox();
                // The box text carries the channel number, and Start parses it back by removing
                // "TK", so this prefix must stay.
                ch.Text = "TK" + i.ToString();
                ch.CheckedChanged += new System.EventHandler(this.chkChange);
                panel_Par_Channel.Controls.Add(ch);
                chks[i] = ch;
                chks[i].Enabled = false;
            }
            combinechannels = cc;
            currentGroupNo = gn;
            VDD = vdd;
            if (!String.IsNullOrEmpty(combinechannels)) bCurrentIsCombine = true;
            bSingle = bs;
            iCHS = iChannels;
            MultLanguageInit();
            InitForm();
            OptChannel();
            Lstbts6 = lst;
            strTitle = this.Text;

            if (bSingle)
            {
                par_chk_allSelect.Enabled = false;
                par_chk_reSelect.Enabled = false;
            }
        }

        /// <summary>
        /// Redraws the designer's wave control with the latest values and the running state;
        /// InitChart hides this control and shows the charts instead.
        /// </summary>
        private void waveFormGen_Paint(object sender, PaintEventArgs e)
        {
            waveFormGen.DrawBGandWave(iDatas, strsTitle, timer_Test.Enabled);
        }

        /// <summary>
        /// Stacks the panels top to bottom over the client area: the top bar takes 1/8 of the
        /// height, the channel boxes 80 px, the key indicators 50 px, and the charts the rest.
        /// </summary>
        private void AdjustChannelLocation()
        {
            panel_top.Location = new Point(0, 0);
            panel_top.Size = new Size(this.ClientSize.Width, this.ClientSize.Height / 8);

            panel_Par_Channel.Location = new Point(0, panel_top.Bottom);
            panel_Par_Channel.Size = new Size(this.ClientSize.Width, 80);

            panel_showbtnstatus.Location = new Point(0, panel_Par_Channel.Bottom);
            panel_showbtnstatus.Size = new Size(this.ClientSize.Width, 50);

            panel_bottom.Location = new Point(0, panel_showbtnstatus.Bottom);
            panel_bottom.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - panel_showbtnstatus.Bottom);

            if (chks == null || chks.Length == 0) return;

            // A box sized for the text TK100 sets one grid cell, and every channel box is given
            // that size so the columns line up.
            CheckBox ch = new CheckBox();
            ch.Text = "TK100";
            SizeF size = panel_Par_Channel.CreateGraphics().MeasureString("TK100", panel_Par_Channel.Font);

            // Cells per row. E.g. a 60 px cell (preferred width 55 + 5) in a 900 px panel gives
            // 15, so TK17 lands at column 2, row 1. A panel narrower than one cell gives 0 here;
            // the modulo below then throws into the catch, and the boxes stay where they were.
            int count = panel_Par_Channel.ClientSize.Width / (ch.PreferredSize.Width + 5);
            int height = ch.PreferredSize.Height + 5;

            int iwith = ch.PreferredSize.Width + 5;

            try
            {
                for (int i = 0; i < chks.Length; i++)
                {
                    chks[i].Location = new Point((i % count) * iwith, (i / count) * height);
                    chks[i].Size = new Size(iwith, ch.PreferredSize.Height);
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sets up both charts and fills the data-type list by mode: single mode offers
        /// RawData/BaseLine and Differ, and multi mode adds RawData and BaseLine on their own.
        /// ReadUSBData branches on the combo's index, so the multi order must stay RawData,
        /// BaseLine, Differ, RawData/BaseLine.
        /// </summary>
        private void InitForm()
        {
            InitChart(chartControl1);
            InitChart(chartControl2);

            toolTip_OperationDesc.IsBalloon = true;
            toolTip_OperationDesc.SetToolTip(chartControl1,"waveOperationDecription");

            try
            {
                if (bSingle)
                {
                    // A combine run shows the group's channel list after the localised label.
                    if(bCurrentIsCombine)
                       wave_lab_TKInfor.Text = PublicClass.GetLanguageInfor("并联通道调试")+ " "+combinechannels;
                    else
                        wave_lab_TKInfor.Text = PublicClass.GetLanguageInfor(wave_lab_TKInfor.Name + "1");

                    cmb_Infor.Items.Clear();
                    cmb_Infor.Items.Add("RawData/BaseLine");
                    cmb_Infor.Items.Add("Differ");
                }
                else
                {
                    wave_lab_TKInfor.Text = PublicClass.GetLanguageInfor(wave_lab_TKInfor.Name + "2");

                    cmb_Infor.Items.Clear();
                    cmb_Infor.Items.Add("RawData");
                    cmb_Infor.Items.Add("BaseLine");
                    cmb_Infor.Items.Add("Differ");
                    cmb_Infor.Items.Add("RawData/BaseLine");
                }

                // Selecting an item raises cmbChange, which clears bHaveInit.
                cmb_Infor.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 更细表格列
        /// </summary>
        private void AddDataListColumns()
        {
            // Rebuilds the grid columns and restarts the CSV buffer for the chosen channels. Each
            // channel gets three columns, raw, baseline and difference, matching the triples
            // ReadUSBData writes into objs and SetColumnsStatus steps through.
            try
            {
                dataGV_DataList.Columns.Clear();
                lstCSVData = new List<string[]>();
                string[] headers = new string[iSelChs.Length * 3];
                string[] headers2 = new string[iSelChs.Length * 3];

                int headerindex = 0;
                int headerheaders2 = 0;

                for (int i = 0; i < iSelChs.Length; i++)
                {
                    DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
                    col3.Width = 60;
                    col3.Name = "col_" + "CH" + iSelChs[i].ToString() + "_1";
                    col3.HeaderText = "CH" + iSelChs[i].ToString() + " " + "RawData";

                    DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
                    col4.Width = 60;
                    col4.Name = "col_" + "CH" + iSelChs[i].ToString() + "_1";
                    col4.HeaderText = "CH" + iSelChs[i].ToString() + " " + "BaseLine";

                    DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
                    col5.Width = 50;
                    col5.Name = "col_" + "CH" + iSelChs[i].ToString() + "_1";
                    col5.HeaderText = "CH" + iSelChs[i].ToString() + " " + "Diff";


                    dataGV_DataList.Columns.Add(col3);
                    dataGV_DataList.Columns.Add(col4);
                    dataGV_DataList.Columns.Add(col5);

                    // Each element access takes its index before any value is stored, so all three
                    // slots (e.g. 0, 1 and 2 for the first channel) get the channel name.
                    headers[headerindex++] = headers[headerindex++] = headers[headerindex++] = "CH" + iSelChs[i].ToString();
                    headers2[headerheaders2++] = "RawData";
                    headers2[headerheaders2++] = "BaseLine";
                    headers2[headerheaders2++] = "Diff";
                }
                if (File.Exists(strCSVPath))
                {
                    strCSVPath = "";
                }
                // The two header rows go first; the trim in timer1_Tick starts at index 2 to keep
                // them.
                lstCSVData.Clear();
                lstCSVData.Add(headers);
                lstCSVData.Add(headers2);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 添加一行数据
        /// </summary>
        /// <param name="objs"></param>
        private void AddRows(object[] objs)
        {
            try
            {
                // Keeps the grid at 51 rows: once it holds more than 50, the oldest row is dropped
                // before the new one is added.
                if (dataGV_DataList.Rows.Count > 50)
                {
                    dataGV_DataList.Rows.RemoveAt(0);
                    dataGV_DataList.Rows.Add(objs);
                }
                else
                {
                    dataGV_DataList.Rows.Add(objs);
                }

                // Scrolls so the newest row stays in view.
                dataGV_DataList.FirstDisplayedScrollingRowIndex = dataGV_DataList.Rows.Count - 1;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Worker loop. Each pass reads one sample set, turns it into chart values and a grid/CSV
        /// row, polls key status in multi mode, and queues the result under recvdatamutex for
        /// timer1_Tick. It exits when keystatusThreadRun is cleared, after two failed reads in a
        /// row, or on an exception.
        /// </summary>
        private void ReadUSBData()
        {
            try
            {
                int iExceptions = 0;
                // The data type is read once. The combo is disabled while a run is active, so it
                // cannot change under the loop.
                int sindex = cmb_Infor.SelectedIndex;
                bool bret = false;
                // 在子线程继续读取波形数据
                iDatas2 = null;
                iDatas = null;
                while (keystatusThreadRun)
                {
                    // Sized for all configured channels. In multi mode only three slots per chosen
                    // channel are filled, packed from the left; the rest stay null, which the CSV
                    // conversion in timer1_Tick skips.
                    object[] objs = new object[iCHS.Length * 3];
                    int[] iSamples = null;
                    string message = "";

                    bret = PublicClass.ReadUSBData(bSingle, iCHS, out iSamples, out message, false);
                    bHIDIsUsing = false;

                    if (!bret)
                    {
                        iExceptions++;
                        // Two failed reads in a row end the run and close the form, and any good
                        // read resets the count. bExecpExit tells FormClosed not to send the stop
                        // command. The timer, the message and the close run on the UI thread. A
                        // single failed read gives no samples, so it is skipped.
                        if (iExceptions == 2)
                        {
                            this.Invoke(new MethodInvoker(delegate ()
                            {
                            timer_Test.Enabled = false;
                            bExecpExit = true;
                            MessageBox.Show(message);
                            this.Close();
                            }));
                            keystatusThreadRun = false;
                            return;
                        }
                        continue;
                    }
                    else iExceptions = 0;

                    // With two titles (RawData/BaseLine), single mode plots raw and baseline as
                    // two lines. With one title (Differ) it plots their difference, e.g. raw 520
                    // and baseline 500 give 20. Both cases write all three values to the grid row.
                    if (bSingle && strsTitle.Length == 2)
                    {
                        iDatas = new int[2];
                        iDatas[0] = iSamples[0];
                        iDatas[1] = iSamples[1];

                        objs[0] = iSamples[0];
                        objs[1] = iSamples[1];
                        objs[2] = iSamples[0] - iSamples[1];
                    }
                    else if (bSingle)
                    {
                        iDatas = new int[1];
                        iDatas[0] = iSamples[0] - iSamples[1];

                        objs[0] = iSamples[0];
                        objs[1] = iSamples[1];
                        objs[2] = iSamples[0] - iSamples[1];
                    }
                    else
                    {
                        // Multi mode sizes the value arrays by data type. RawData/BaseLine with
                        // one channel puts raw and baseline side by side in iDatas for one chart;
                        // with more channels, baselines go to iDatas2 for the second chart.
                        if (sindex <= 2) //RawData//BaseLine//Diff
                        {
                            iDatas = new int[iSelChs.Length];
                        }
                        else if (sindex == 3) //RD/BL
                        {
                            if (iSelChs.Length == 1)
                                iDatas = new int[iSelChs.Length + 1];
                            else
                            {
                                iDatas = new int[iSelChs.Length];
                                iDatas2 = new int[iSelChs.Length];
                            }
                        }
                        else
                        {
                            iDatas = new int[iSelChs.Length];
                            iDatas2 = new int[iSelChs.Length];
                        }

                        int iWriteObjIndex = 0;
                        for (int i = 0; i < iSelChsIdx.Length; i++)
                        {
                            // iSamples holds one raw/baseline pair per channel, in iCHS order:
                            // [2k] is raw and [2k+1] is baseline for position k. sindex 0 takes
                            // raw and sindex 1 takes baseline, so position 3 with sindex 1 reads
                            // iSamples[7].
                            if (sindex < 2)
                                iDatas[i] = (int)iSamples[sindex + 2 * iSelChsIdx[i]];
                            else if (sindex == 2)
                                iDatas[i] = iSamples[2 * iSelChsIdx[i]] - iSamples[2 * iSelChsIdx[i] + 1];
                            else if (sindex == 3)
                            {
                                if (1 == iSelChsIdx.Length)
                                {
                                    iDatas[i] = iSamples[2 * iSelChsIdx[i]];
                                    iDatas[i + 1] = iSamples[1 + 2 * iSelChsIdx[i]];
                                }
                                else
                                {
                                    iDatas[i] = iSamples[2 * iSelChsIdx[i]];
                                    iDatas2[i] = iSamples[1 + 2 * iSelChsIdx[i]];
                                }
                            }

                            // 写CSV
                            objs[iWriteObjIndex++] = iSamples[2 * iSelChsIdx[i]];
                            objs[iWriteObjIndex++] = iSamples[2 * iSelChsIdx[i] + 1];
                            objs[iWriteObjIndex++] = iSamples[2 * iSelChsIdx[i]] - iSamples[2 * iSelChsIdx[i] + 1];

                        }

                    }
                    try
                    {
                        // In multi mode, key status is polled while every earlier status command
                        // in the run has succeeded. Group 0 is read directly; groups 1 to 3 are
                        // first selected with the extended command and then read. The first
                        // failure skips the remaining groups.
                        if (!bSingle && bRetKeystatus)
                        {
                            for (byte groupno = 0; groupno < 4; groupno++)
                            {
                                byte[] keystatus = null;
                                if (groupno == 0)
                                {
                                    bRetKeystatus = PublicClass.cmd_touch_keystatus_read(out keystatus, out oErrorCode, out oErrorMsg);
                                    if (bRetKeystatus)
                                    {
                                        DrawChannStatus(keystatus, groupno);
                                    }
                                }
                                else
                                {
                                    if (bRetKeystatus)
                                    {
                                        bRetKeystatus = PublicClass.cmd_touch_keystatus_read_ex(groupno, out keystatus, out oErrorCode, out oErrorMsg);
                                        if (bRetKeystatus)
                                        {
                                            bRetKeystatus = PublicClass.cmd_touch_keystatus_read(out keystatus, out oErrorCode, out oErrorMsg);
                                            if (bRetKeystatus)
                                            {
                                                DrawChannStatus(keystatus, groupno);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        // Each queued item holds arrays created in this pass (iDatas and objs are
                        // allocated anew on every read), so later reads never overwrite what is
                        // waiting in the queue.
                        recvdatamutex.WaitOne();
                        recvdata = new receiveData();
                        recvdata.iDatas = iDatas;
                        recvdata.iDatas2 = iDatas2;
                        recvdata.objs = objs;
                        recvDatalist.Add(recvdata);
                        recvdatamutex.ReleaseMutex();
                    }
                    catch (Exception ex)
                    {
                        recvdatamutex.ReleaseMutex();
                        keystatusThreadRun = false;
                    }


                }
                keystatusThreadRun = false;
            }
            catch (Exception ex)
            {
                keystatusThreadRun = false;
            }

        }

        /// <summary>
        /// 显示按键状态
        /// </summary>

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread and waits until at least two samples are queued. It then holds
            // recvdatamutex while it plots them, widens the Y axes, trims series, refreshes the
            // key indicators and appends grid and CSV rows. Meanwhile the worker blocks when it
            // tries to enqueue.
            try
            {
                if (recvDatalist.Count < 2)
                {
                    return;
                }

                recvdatamutex.WaitOne();

                #region

                SeriesPoint[] pointsToUpdate = null;
                DateTime currnetTime = DateTime.Now;
                // Series j takes iDatas[j] from every queued sample. This relies on GetThreshold
                // having created the series in the same order in which ReadUSBData fills iDatas.
                for (int j = 0; j < chartControl1.Series.Count; j++)
                {
                    pointsToUpdate = new SeriesPoint[recvDatalist.Count];
                    for (int i = 0; i < recvDatalist.Count; i++)
                    {
                        // The samples of one tick are spread evenly over the timer interval, the
                        // newest one intervaltime before the tick.
                        DateTime dt = currnetTime.AddMilliseconds(-1 * intervaltime - (double)timer_Test.Interval * (recvDatalist.Count - 1 - i) / recvDatalist.Count);
                        // E.g. with the default 100 ms timer interval, intervaltime 20 and four
                        // queued samples, the points land 95, 70, 45 and 20 ms before now.
                        pointsToUpdate[i] = new SeriesPoint(dt, new double[] { recvDatalist[i].iDatas[j] });

                        bool badj = false;
                        #region 图形高度自适应
                        // When a value comes within 100 of the maximum, the maximum becomes that
                        // value plus MaxPoints; e.g. a maximum of 100 and a value of 50 give a new
                        // maximum of 1050.
                        if (recvDatalist[i].iDatas[j] > Convert.ToInt32(((SwiftPlotDiagram)chartControl1.Diagram).AxisY.WholeRange.MaxValue) - 100)
                        {
                            ((SwiftPlotDiagram)chartControl1.Diagram).AxisY.WholeRange.MaxValue = recvDatalist[i].iDatas[j] + MaxPoints;

                            badj = true;

                        }
                        // The first value of a run puts the minimum 100 below it. Later, a value
                        // within 100 of the minimum lowers the axis only if it is below the lowest
                        // value seen so far.
                        if ((!bstarted) || recvDatalist[i].iDatas[j] < Convert.ToInt32(((SwiftPlotDiagram)chartControl1.Diagram).AxisY.WholeRange.MinValue) + 100)
                        {
                            if (!bstarted)
                            {
                                MinData1 = MinData2 = recvDatalist[i].iDatas[j];
                            }
                            else
                            {
                                if (recvDatalist[i].iDatas[j] < MinData1)
                                {
                                    MinData1 = MinData2 = recvDatalist[i].iDatas[j];
                                }
                            }
                            
                            bstarted = true;
                            ((SwiftPlotDiagram)chartControl1.Diagram).AxisY.WholeRange.MinValue = MinData1 - 100;
                            badj = true;
                        }
                        // Any change is copied to both charts so their Y scales match.
                        if (badj)
                            SynchronizeYAxisRanges(chartControl1, chartControl2);

                        #endregion 图形高度自适应
                    }
                    AddPoints(chartControl1.Series[j], pointsToUpdate);
                }

                for (int i = 0; i < chartControl1.Series.Count; i++)
                {
                    if (chartControl1.Series[i].Points.Count > MaxPoints)
                    {
                        chartControl1.Series[i].Points.RemoveRange(0, RemovePointsCount);
                    }
                }

                // The second chart is fed only when samples carry iDatas2, that is in
                // multi-channel RawData/BaseLine runs; its series j takes baseline j.
                if (recvDatalist[0].iDatas2 != null)
                {
                    for (int j = 0; j < chartControl2.Series.Count; j++)
                    {
                        pointsToUpdate = new SeriesPoint[recvDatalist.Count];
                        for (int i = 0; i < recvDatalist.Count; i++)
                        {
                            DateTime dt = currnetTime.AddMilliseconds(-1 * intervaltime - (double)timer_Test.Interval * (recvDatalist.Count - 1 - i) / recvDatalist.Count);
                            pointsToUpdate[i] = new SeriesPoint(dt, new double[] { recvDatalist[i].iDatas2[j] });

                            bool badj = false;
                            #region 图形高度自适应
                            if ((!bstarted) || (recvDatalist[i].iDatas2 != null && recvDatalist[i].iDatas2[j] > Convert.ToInt32(((SwiftPlotDiagram)chartControl2.Diagram).AxisY.WholeRange.MaxValue) - 100))
                            {

                                if (!bstarted)
                                {
                                    MinData1 = MinData2 = iDatas[j];
                                }
                                else
                                {
                                    if (iDatas[j] < MinData1)
                                    {
                                        MinData1 = MinData2 = iDatas[j];
                                    }
                                }

                                bstarted = true;
                                ((SwiftPlotDiagram)chartControl2.Diagram).AxisY.WholeRange.MinValue = MinData2 - 100;
                                ((SwiftPlotDiagram)chartControl1.Diagram).AxisY.WholeRange.MinValue = MinData2 - 100;

                                badj = true;

                            }
                            if ((!bstarted) || (recvDatalist[i].iDatas2 != null && recvDatalist[i].iDatas2[j] < Convert.ToInt32(((SwiftPlotDiagram)chartControl2.Diagram).AxisY.WholeRange.MinValue) + 100))
                            {
                                if (!bstarted)
                                {
                                    MinData1 = MinData2 = iDatas[j];
                                }
                                else
                                {
                                    if (iDatas[j] < MinData1)
                                    {
                                        MinData1 = MinData2 = iDatas[j];
                                    }
                                }
                                ((SwiftPlotDiagram)chartControl2.Diagram).AxisY.WholeRange.MinValue = MinData2 - 100;
                                bstarted = true;
                                badj = true;
                            }
                            if (badj)
                                SynchronizeYAxisRanges(chartControl1, chartControl2);
                            #endregion 图形高度自适应
                        }
                        AddPoints(chartControl2.Series[j], pointsToUpdate);

                    }
                }


                for (int i = 0; i < chartControl2.Series.Count; i++)
                {
                    if (chartControl2.Series[i].Points.Count > MaxPoints)
                    {
                        chartControl2.Series[i].Points.RemoveRange(0, RemovePointsCount);
                    }
                }


                // The indicators show every channel pressed in any read since the last tick;
                // clearing the list here starts the next tick's set empty.
                AddOrDelChannel(chanstatuslist);
                chanstatuslist.Clear();
                foreach (receiveData recvdata in recvDatalist)
                {
                    AddRows(recvdata.objs);

                    // Null slots, which are unused channel positions, stay null in the CSV row.
                    string[] arrobjs = new string[recvdata.objs.Length];
                    for (int i = 0; i < recvdata.objs.Length; i++)
                    {
                        if (recvdata.objs[i] != null)
                            arrobjs[i] = recvdata.objs[i].ToString();
                    }
                    lstCSVData.Add(arrobjs);
                    // Once the buffer reaches 3003 rows (3003 / 3 > 1000), the 100 oldest data
                    // rows after the two headers are removed.
                    if (lstCSVData.Count / 3 > MaxPoints)
                        lstCSVData.RemoveRange(2, 100);
                }
                if (recvDatalist.Count > 0)
                {
                    recvDatalist.Clear();
                }
                #endregion
                recvdatamutex.ReleaseMutex();
            }
            catch (Exception ex)
            {
                recvdatamutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Turns a key-status reply into pressed channel numbers for group groupno, 32 channels per
        /// group, so group 1 starts at 32. Bytes before index 4 are skipped, and replies shorter
        /// than 4 bytes are ignored.
        /// </summary>
        private void DrawChannStatus(byte[] keystatusData, byte groupno = 1)
        {
            if (keystatusData == null || keystatusData.Length < 4)
            {
                return;
            }

            int statusno = groupno * 32;

            // chanstatuslist is shown and cleared by timer1_Tick under the same mutex.
            recvdatamutex.WaitOne();
            for (int i = 4; i < keystatusData.Length; i++)
            {
                for (int j = 0, m = 1; j < 8; j++)
                {
                    // Bits are read low to high within a byte, and the status bytes in reverse
                    // order. For an 8-byte reply, i = 4 reads byte 7 for channels base+0..7, i = 5
                    // reads byte 6 for base+8..15, down to byte 4 for base+24..31.
                    bool pressed = (keystatusData[4 + 4 * (i / 4 + 1) - 1 - i] & m) != 0;
                    if (pressed) if(!chanstatuslist.Contains(statusno))chanstatuslist.Add(statusno);
                    m = (m << 1);
                    statusno++;
                }
            }
            recvdatamutex.ReleaseMutex();

        }

        /// <summary>
        /// Gives both charts the union of their Y ranges and applies it to the whole and the
        /// visible range; e.g. [-100, 1050] and [400, 900] both become [-100, 1050].
        /// </summary>
        private void SynchronizeYAxisRanges(ChartControl chart1, ChartControl chart2)
        {
            try
            {
                int min1 = 0;
                int min2 = 0;
                int min = 0;

                int max1 = 0;
                int max2 = 0;
                int max = 0;
                if (chart2.Diagram == null || chart1.Diagram == null) return;

                // Limits pass through text and int parsing, so a limit that does not print as a
                // whole number parses as 0 and pulls the union toward 0.
                int.TryParse(((SwiftPlotDiagram)chart1.Diagram).AxisY.WholeRange.MinValue.ToString(), out min1);
                int.TryParse(((SwiftPlotDiagram)chart2.Diagram).AxisY.WholeRange.MinValue.ToString(), out min2);
                min = Math.Min(min1, min2);

                int.TryParse(((SwiftPlotDiagram)chart1.Diagram).AxisY.WholeRange.MaxValue.ToString(), out max1);
                int.TryParse(((SwiftPlotDiagram)chart2.Diagram).AxisY.WholeRange.MaxValue.ToString(), out max2);
                max = Math.Max(max1, max2);

                ((SwiftPlotDiagram)chart2.Diagram).AxisY.WholeRange.AutoSideMargins = false;

                ((SwiftPlotDiagram)chart1.Diagram).AxisY.WholeRange.SetMinMaxValues(min, max);
                ((SwiftPlotDiagram)chart2.Diagram).AxisY.WholeRange.SetMinMaxValues(min, max);

                ((SwiftPlotDiagram)chart2.Diagram).AxisY.VisualRange.AutoSideMargins = false;
                ((SwiftPlotDiagram)chart1.Diagram).AxisY.VisualRange.SetMinMaxValues(min, max);
                ((SwiftPlotDiagram)chart2.Diagram).AxisY.VisualRange.SetMinMaxValues(min, max);

            }
            catch (Exception ex)
            {
            }
        }
        #endregion 图形

        #region
        /// <summary>
        /// 通道选项处理
        /// </summary>
        private void OptChannel()
        {
            // Enables and checks boxes by mode. Single mode with one channel checks that box and
            // leaves it disabled, so the user cannot change it. Multi mode enables the configured
            // channels, unchecked, together with the panel. A single-mode combine run checks every
            // channel in the comma list.
            try
            {
                if (String.IsNullOrEmpty(combinechannels))
                {
                    if (bSingle)
                    {
                        par_chk_reSelect.Enabled = false;
                        par_chk_allSelect.Enabled = false;
                    }

                    if (iCHS == null || iCHS.Length == 0) return;

                    if (bSingle && iCHS.Length == 1)
                    {
                        chks[iCHS[0]].Checked = true;
                        return;
                    }
                    else
                    {
                        if (!bSingle)
                            panel_Par_Channel.Enabled = true;
                    }
                    for (int i = 0; i < iCHS.Length; i++)
                    {
                        for (int j = 0; j < chks.Length; j++)
                        {
                            if (iCHS[i] == j)
                            {
                                chks[j].Enabled = true;
                                chks[j].Checked = false;
                            }
                        }
                    }
                }
                else //并联通道得到的combinechannels
                {
                    if (bSingle)
                    {
                        string[] strcombinechannels = combinechannels.Split(new char[] { ',' });
                        foreach (String str in strcombinechannels)
                        {
                            // An entry that is not a number, or is above 63, throws, and the catch
                            // leaves the remaining entries unchecked.
                            chks[Convert.ToByte(str)].Checked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Applies the select-all state to enabled boxes only; disabled boxes keep their state.
        /// </summary>
        private void par_chk_allSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < chks.Length; i++)
                {
                    if (chks[i].Enabled)
                        chks[i].Checked = par_chk_allSelect.Checked;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Inverts each enabled box, and each change also fires chkChange.
        /// </summary>
        private void par_chk_reSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < chks.Length; i++)
                {
                    if (chks[i].Enabled)
                        chks[i].Checked = !chks[i].Checked;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Series name suffix for a data type; any other text gives an empty suffix.
        /// </summary>
        private string GetParamNickname(string type)
        {
            string nickname = "";
            if (String.Equals(type, "RawData/BaseLine"))
                nickname = "_RB";
            else if (String.Equals(type, "RawData"))
                nickname = "_RD";
            else if (String.Equals(type, "BaseLine"))
                nickname = "_BL";
            else if (String.Equals(type, "Differ"))
                nickname = "_DF";

            return nickname;
        }

        /// <summary>
        /// 按键状态增加删除
        /// </summary>
        /// <param name="list"></param>
        private void AddOrDelChannel(List<int> list)
        {
            // Brings the indicator strip in line with the pressed list. Existing indicators are
            // marked 0, those still pressed are marked 1, and new ones are added with 1. Unmarked
            // ones are then removed and the rest placed left to right. An empty list removes all
            // indicators at once.
            string markMent = "";
            int markid = -1;

            if (list.Count == 0) panel_showbtnstatus.Controls.Clear();
            else
            {
                for (int i = 0; i < panel_showbtnstatus.Controls.Count; i++)
                {
                    panel_showbtnstatus.Controls[i].Tag = 0;
                }

                foreach (int ins in list)
                {
                    bool bfind = false;
                    for (int j = 0; j < panel_showbtnstatus.Controls.Count; j++)
                    {
                        if (panel_showbtnstatus.Controls[j] is Channel)
                        {
                            markMent = ((Channel)panel_showbtnstatus.Controls[j]).Mark;
                            if (markMent.StartsWith("TK"))
                            {
                                // An indicator's Mark is "TK" plus the channel number, parsed back
                                // here for the match.
                                markid = Convert.ToInt32(markMent.Replace("TK", ""));
                                if (markid == ins)
                                {
                                    panel_showbtnstatus.Controls[j].Tag = 1;
                                    bfind = true;
                                    break;
                                }
                            }
                        }

                    }

                    if (!bfind)
                    {
                        Channel cnn2 = new Channel();

                        try
                        {
                            // Images load from the resource folder beside the executable; a
                            // missing file leaves the indicator without images and the update goes
                            // on.
                            cnn2.imgup = new Bitmap(Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "resource", "btup5.jpg")));
                            cnn2.imgdown = new Bitmap(Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "resource", "btdown1.jpg")));
                        }
                        catch (Exception ex)
                        {
                        }
                        cnn2.SetColor = Color.Green;
                        cnn2.SetDrawStyle = true;
                        cnn2.SetStatus = true;
                        cnn2.Mark = "TK" + ins.ToString();
                        cnn2.Tag = 1;
                        panel_showbtnstatus.Controls.Add(cnn2);
                    }
                }

                for (int j = 0; j < panel_showbtnstatus.Controls.Count; j++)
                {
                    // Stepping j back after a removal keeps the next control from being skipped.
                    // The remaining indicators are placed at x = j * width + 5, e.g. 5, 45 and 85
                    // for 40 px indicators.
                    if (panel_showbtnstatus.Controls[j].Tag == null || (int)panel_showbtnstatus.Controls[j].Tag == 0)
                    {
                        panel_showbtnstatus.Controls.RemoveAt(j);
                        j--;
                    }
                    else
                    {
                        panel_showbtnstatus.Controls[j].Location = new Point(j * panel_showbtnstatus.Controls[j].Width + 5, 0);
                    }
                }

            }
        }
        #endregion 按键指示灯


        /// <summary>
        /// 线条颜色初始化
        /// </summary>
        private void InitColor()
        {
            // Palette of 18 line colours, which GetThreshold assigns in selection order; with more
            // than 18 selected channels, every series keeps the chart's default colours.
            colorlist.Add(Color.FromArgb(67, 99, 216));
            colorlist.Add(Color.FromArgb(245, 130, 49));
            colorlist.Add(Color.FromArgb(66, 212, 244));
            colorlist.Add(Color.FromArgb(255, 255, 0));
            colorlist.Add(Color.FromArgb(0, 255, 0));
            colorlist.Add(Color.FromArgb(0, 0, 255));
            colorlist.Add(Color.FromArgb(240, 50, 230));
            colorlist.Add(Color.FromArgb(250, 190, 212));
            colorlist.Add(Color.FromArgb(70, 153, 144));
            colorlist.Add(Color.FromArgb(220, 190, 255));
            colorlist.Add(Color.FromArgb(154, 99, 36));
            colorlist.Add(Color.FromArgb(128, 0, 0));
            colorlist.Add(Color.FromArgb(170, 255, 195));
            colorlist.Add(Color.FromArgb(255, 225, 25));
            colorlist.Add(Color.FromArgb(60, 180, 75));
            colorlist.Add(Color.FromArgb(230, 25, 75));
            colorlist.Add(Color.FromArgb(169, 169, 169));
            colorlist.Add(Color.FromArgb(245, 130, 49));
        }

        /// <summary>
        /// 获取阈值
        /// </summary>
        /// <returns></returns>
        private bool get_gate()
        {
            // Works in multi mode only. It checks key status, sends the extended status setup with
            // VDD, then reads the diagnosis data. It returns the result of the status steps, so a
            // failed diagnosis read keeps the previous gates and still returns true.
            byte[] data = null;
            byte[] gatedata = null;

            if (!bSingle)
            {
                bRetKeystatus = PublicClass.cmd_touch_keystatus_read(out data, out oErrorCode, out oErrorMsg);

                if (bRetKeystatus)
                {
                    bRetKeystatus = PublicClass.cmd_touch_keystatus_read_ex((Byte)0, VDD, (Byte)13, out data, out oErrorCode, out oErrorMsg);

                    if (bRetKeystatus)
                    {
                        bool bret = PublicClass.cmd_touch_keydiagnosis_read((Byte)iCHS.Length, out gatedata, out oErrorCode, out oErrorMsg);

                        if (bret)
                        {
                            int index = 0;
                            // Each channel has a 5-byte record, and the first two bytes of it give
                            // the gate. E.g. 3 channels need exactly 15 bytes, with gates at
                            // offsets 0, 5 and 10; any other length keeps the old gates.
                            if (iCHS.Length * 5 == gatedata.Length)
                            {
                                gates = new int[iCHS.Length];
                                for (int i = 0; i < gatedata.Length / 5; i++)
                                {
                                    gates[index++] = BitConverter.ToUInt16(gatedata, i * 5);
                                }
                            }
                        }
                    }
                }
                return bRetKeystatus;
            }
            return false;
        }

        /// <summary>
        /// Decides between Start and Stop by comparing the button text with the localised Start
        /// label. Start collects the checked channels, clears both charts, sends the settings,
        /// creates the series, starts the reader thread and the timer, and locks the channel
        /// choice. Stop ends the thread, unlocks the controls and sends the stop command.
        /// </summary>
        private void wave_btn_StartStop_Click(object sender, EventArgs e)
        {
            try
            {
                this.Text = strTitle;
                if (wave_btn_StartStop.Text == PublicClass.GetLanguageInfor(wave_btn_StartStop.Name + "1"))
                {
                    bRetKeystatus = true;
                    List<int> lst1 = new List<int>();
                    List<int> lst2 = new List<int>();
                    List<string> listChannle = new List<string>();

                    foreach (CheckBox chk in chks)
                    {
                        if (chk.Checked)
                        {
                            // The channel number comes from the box text, e.g. "TK7" gives 7, and
                            // its position in iCHS goes into lst2.
                            lst1.Add(Convert.ToInt32(chk.Text.Replace("TK", "")));
                            listChannle.Add(chk.Text);
                            for (int i = 0; i < iCHS.Length; i++)
                            {
                                if (Convert.ToInt32(chk.Text.Replace("TK", "")) == iCHS[i])
                                {
                                    lst2.Add(i);
                                    break;
                                }
                            }
                        }
                    }
                    if (lst1.Count == 0)
                    {
                        MessageBox.Show(PublicClass.GetLanguageInfor("wave_msg1"));
                        return;
                    }
                    iSelChs = lst1.ToArray();
                    iSelChsIdx = lst2.ToArray();
                    if (((SwiftPlotDiagram)chartControl1.Diagram) != null && ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.ConstantLines != null)
                        ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.ConstantLines.Clear();
                    chartControl1.Series.Clear();

                    if (((SwiftPlotDiagram)chartControl2.Diagram) != null && ((SwiftPlotDiagram)(chartControl2.Diagram)).AxisY.ConstantLines != null)
                        ((SwiftPlotDiagram)(chartControl2.Diagram)).AxisY.ConstantLines.Clear();
                    chartControl2.Series.Clear();
                    lst1.Clear();

                    String[] strs = null;
                    if (!String.IsNullOrEmpty(combinechannels))
                    {
                        strs = combinechannels.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (String s in strs)
                        {
                            lst1.Add(Convert.ToInt32(s));
                        }
                    }
                    lst1.Clear();
                    // A combine run plots one series for the whole group, named by its group
                    // number.
                    if (!String.IsNullOrEmpty(combinechannels))
                    {
                        lst1.Add(currentGroupNo);
                        iSelChs = lst1.ToArray();
                    }
                    cmb_Infor.Enabled = false;
                    // After a first run, only the settings are resent, and the titles and grid
                    // columns from that run are kept. cmbChange and chkChange clear bHaveInit to force
                    // the full path again.
                    if (bHaveInit)
                    {
                        if (!SettingPar())
                        {
                            MessageBox.Show(PublicClass.GetLanguageInfor("wave_set_error"));
                            return;
                        }
                        else
                        {
                            GetThreshold();

                            wave_btn_StartStop.Text = PublicClass.GetLanguageInfor(wave_btn_StartStop.Name + "2");
                            timer_Test.Enabled = true;
                            timer_Test.Enabled = true;
                            panel_Par_Channel.Enabled = false;
                            par_chk_allSelect.Enabled = false;
                            par_chk_reSelect.Enabled = false;
                            bstarted = false;
                            ResizeChart();

                            this.recvDatalist.Clear();

                            keystatusThread = new Thread(new ThreadStart(ReadUSBData));
                            keystatusThreadRun = true;
                            keystatusThread.Start();
                            return;
                        }
                    }
                    // Interval text that is not a number throws here, and the catch ends this
                    // Start with nothing sent to the device.
                    intervaltime = Convert.ToInt32(cmb_TimeInt.Text);

                    if (bSingle)
                    {
                        string[] strcom = cmb_Infor.Text.Split(new char[] {'/'} );
                        strsTitle = new string[strcom.Length];
                        for (int i = 0; i < strcom.Length; i++)
                        {
                            strsTitle[i] = strcom[i];
                        }
                    }
                    else
                    {
                        strsTitle = listChannle.ToArray();

                        ResizeChart();
                    }

                    if (!SettingPar())
                    {
                        MessageBox.Show(PublicClass.GetLanguageInfor("wave_set_error"));
                        return;
                    }

                    this.recvDatalist.Clear();
                    GetThreshold();


                    ResizeChart();

                    keystatusThread = new Thread(new ThreadStart(ReadUSBData));
                    keystatusThreadRun = true;
                    keystatusThread.Start();

                    AddDataListColumns();

                    // The wave control gets one track per title.
                    waveFormGen.IWD = strsTitle.Length;
                    waveFormGen.RefreshDatas();
                    wave_btn_StartStop.Text = PublicClass.GetLanguageInfor(wave_btn_StartStop.Name + "2");
                    timer_Test.Enabled = true;
                    bHaveInit = true;
                    panel_Par_Channel.Enabled = false;
                    par_chk_allSelect.Enabled = false;
                    par_chk_reSelect.Enabled = false;
                    bstarted = false;
                }
                else
                {
                    DateTime dt = DateTime.Now;
                    TimeSpan ts = DateTime.Now - dt;
                    // The flag is checked once per pass, so the reader gets up to 5 s, checked
                    // every 20 ms, to finish its current read before the stop command is sent.
                    keystatusThreadRun = false;
                    while (keystatusThread != null && keystatusThread.IsAlive && ts.TotalSeconds <= 5)
                    {
                        ts = DateTime.Now - dt;
                        Thread.Sleep(20);
                    }
                    iSelChs = null;

                    bstarted = false;
                    recvDatalist.Clear();
                    panel_Par_Channel.Enabled = true;
                    par_chk_allSelect.Enabled = true;
                    par_chk_reSelect.Enabled = true;

                    bool b = false;
                    // The stop command depends on the mode, and a failure is reported with the
                    // error text for its code plus the message.
                    if (bSingle)
                    {
                        Byte singlegroupno = 0;
                        b = PublicClass.cmd_touch_singlechannel_stop(out singlegroupno, out oErrorCode, out oErrorMsg);
                    }
                    else
                    {
                        b = PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                    }
                    if (!b)
                    {
                        MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                    }

                    wave_btn_StartStop.Text = PublicClass.GetLanguageInfor(wave_btn_StartStop.Name + "1");
                    if (!bSingle)
                        panel_Par_Channel.Enabled = true;

                    cmb_Infor.Enabled = true;

                    timer_Test.Enabled = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 设置板卡参数，MF值等
        /// </summary>
        private void GetThreshold()
        {
            // Builds the chart series for the chosen channels and data type; for Differ it first
            // reads thresholds from the device and draws them as dashed lines. Start clears both
            // charts beforehand, since AddSerie would otherwise hand back an old series.
            if (string.Equals(cmb_Infor.Text, "Differ"))
            {
                if (!get_gate())
                    bGetThrehold = false;
                else bGetThrehold = true;
            }
            else bGetThrehold = false;

            string strChaneName = "TK";
            SwiftPlotDiagram swiftPlotDiagram;
            // Combine runs name series G plus the group number; other runs use TK plus the channel
            // number, e.g. TK7_RD.
            if (!String.IsNullOrEmpty(combinechannels))
            {
                strChaneName = "G";
            }
            bool bselfdefine = false;
            Color cor = Color.Black;
            for (int i = 0; i < iSelChs.Length; i++)
            {
                if (iSelChs.Length > colorlist.Count)
                    bselfdefine = false;
                else
                {
                    bselfdefine = true;
                    cor = colorlist[i];
                }
                // For RawData/BaseLine with one channel, raw and a red baseline go on the first
                // chart. With more channels, raw lines go on the first chart and baselines on the
                // second, matching iDatas and iDatas2.
                if (String.Equals(cmb_Infor.Text, "RawData/BaseLine"))
                {
                        AddLine(chartControl1, strChaneName + iSelChs[i].ToString() + GetParamNickname("RawData"), cor, bselfdefine, "");

                        if (iSelChs.Length == 1)
                            AddLine(chartControl1, strChaneName + iSelChs[i].ToString() + GetParamNickname("BaseLine"), Color.Red, bselfdefine, "");
                        else if (iSelChs.Length > 1)
                            AddLine(chartControl2, strChaneName + iSelChs[i].ToString() + GetParamNickname("BaseLine"), cor, bselfdefine, "");
                }
                else
                {
                    Series s5 = AddLine(chartControl1, strChaneName + iSelChs[i].ToString() + GetParamNickname(cmb_Infor.Text), cor, bselfdefine, "");

                    // Threshold lines appear in multi mode once gates were read. One channel gets
                    // a red line on the first chart. Several channels get one line each on the
                    // second chart, in the colour of their series, plus a single empty series
                    // there.
                    if (String.Equals(cmb_Infor.Text, "Differ") && bGetThrehold)
                    {
                        if (iSelChs.Length == 1)
                        {
                            if(!bSingle)
                            {
                                if (s5 != null)
                                    AddThreholdLine(chartControl1, strChaneName + iSelChs[i].ToString() + "_TD", Color.Red, gates[iSelChsIdx[i]]);
                            }
                        }
                        else
                        {
                            AddSerie(chartControl2, strChaneName + "_TD");
                            if (!bSingle)
                            {
                                if (s5 != null)
                                    AddThreholdLine(chartControl2, strChaneName + iSelChs[i].ToString() + "_TD", s5.View.Color, gates[iSelChsIdx[i]]);
                            }
                        }
                    }
                }
            }


            //最小值
            swiftPlotDiagram = ((SwiftPlotDiagram)chartControl1.Diagram);
            // Both charts start each run with a Y minimum of -100 and automatic visible ranges,
            // then share one Y scale.
            swiftPlotDiagram.AxisY.VisualRange.MinValue = -100;
            swiftPlotDiagram.AxisY.WholeRange.MinValue = -100;
            swiftPlotDiagram.AxisX.VisualRange.Auto = true;
            swiftPlotDiagram.AxisY.VisualRange.Auto = true;

            swiftPlotDiagram = ((SwiftPlotDiagram)chartControl2.Diagram);
            if (swiftPlotDiagram != null)
            {
                swiftPlotDiagram.AxisY.VisualRange.MinValue = -100;
                swiftPlotDiagram.AxisY.WholeRange.MinValue = -100;
                swiftPlotDiagram.AxisX.VisualRange.Auto = true;
                swiftPlotDiagram.AxisY.VisualRange.Auto = true;
            }
            SynchronizeYAxisRanges(chartControl1, chartControl2);
        }

        /// <summary>
        /// 发送参数设置指令
        /// </summary>
        /// <returns></returns>
        private bool SettingPar()
        {
            // Sends the run's device settings. In single mode, a combine run first sends the
            // 32-byte combine command with the group number at byte 5 and VDD at bytes 26 and 27;
            // a refusal returns false there. It then sends single-channel start with the first
            // settings block. In multi mode it sends start for the channel count, then one
            // settings command per channel in iCHS order, stopping at the first refusal, and
            // returns the result of the last command sent.
            bool b = false;
            try
            {
                if (bSingle)
                {
                    if (bCurrentIsCombine)
                    {
                        Byte[] setcmdbuffer = new Byte[32];
                        setcmdbuffer[0] = 0xFF;
                        setcmdbuffer[1] = 0xFF;
                        setcmdbuffer[2] = 0x00;
                        setcmdbuffer[3] = 0x00;
                        setcmdbuffer[4] = 4;
                        setcmdbuffer[5] = (Byte)currentGroupNo;
                        setcmdbuffer[6] = 1;
                        setcmdbuffer[7] = 0x00;

                        Byte[] vddbytes = new Byte[2];
                        vddbytes = BitConverter.GetBytes(VDD);
                        setcmdbuffer[26] = vddbytes[0];
                        setcmdbuffer[27] = vddbytes[1];

                        Byte[] bReply = new Byte[2];

                        if (!PublicClass.cmd_CombineChannels_Set(setcmdbuffer, out bReply, out oErrorCode, out oErrorMsg))
                        {
                            return false;
                        }
                    }

                    b = PublicClass.cmd_touch_singlechannel_start(Lstbts6[0], (Byte)iCHS[0], out oErrorCode, out oErrorMsg);
                }
                else
                {
                    b = PublicClass.cmd_touch_keydiagnosis_start((Byte)iCHS.Length, out oErrorCode, out oErrorMsg);

                    for (int i = 0; i < iCHS.Length; i++)
                    {
                        b = PublicClass.cmd_touch_keydiagnosis_setting(Lstbts6[i], (Byte)iCHS[i], out oErrorCode, out oErrorMsg);

                        if (!b)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return b;
        }

        private void WaveDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer first means no tick touches the queue while the form shuts down.
            timer_Test.Enabled = false;
            lstCSVData = null;
            try
            {
                if (bExecpExit) return;
                // The reader thread is stopped first, then the stop command goes out.
                keystatusThreadRun = false;
                if (keystatusThread != null) keystatusThread.Join(5000);

                Byte singlegroupno = 0;
                if (bSingle)
                {
                    PublicClass.cmd_touch_singlechannel_stop(out singlegroupno, out oErrorCode, out oErrorMsg);
                }
                else
                    PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Empties only the chart lines; the grid, the CSV buffer and the queued samples are kept.
        /// </summary>
        private void wave_btn_Clear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chartControl1.Series.Count; i++)
            {
                chartControl1.Series[i].Points.Clear();
            }

            for (int i = 0; i < chartControl2.Series.Count; i++)
            {
                chartControl2.Series[i].Points.Clear();
            }
        }

        private void cmb_TimeInt_TextChanged(object sender, EventArgs e)
        {
            // Text that is not a number is ignored, and the previous interval stays.
            try
            {
                intervaltime = Convert.ToInt32(cmb_TimeInt.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 判断参数是否发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkChange(object sender, EventArgs e)
        {
            try
            {
                bHaveInit = false;
                ((CheckBox)sender).Checked = ((CheckBox)sender).Checked;
            }
            catch (Exception ex)
            {
            }
        }

        private void cmbChange(object sender, EventArgs e)
        {
            bHaveInit = false;
        }

        private void MultLanguageInit()
        {
            // Texts come from PublicClass.GetLanguageInfor, keyed by control name. The Start/Stop
            // button and the mode label use the name plus 1 or 2, and Start later compares the
            // button text with these to choose its branch.
            this.Text = PublicClass.GetLanguageInfor("wave_formname");
            wave_tabPage_Wave.Text = PublicClass.GetLanguageInfor(wave_tabPage_Wave.Name);
            wave_tabPage_DataList.Text = PublicClass.GetLanguageInfor(wave_tabPage_DataList.Name);

            par_Lab_SelChannel.Text = PublicClass.GetLanguageInfor(par_Lab_SelChannel.Name);
            par_chk_allSelect.Text = PublicClass.GetLanguageInfor(par_chk_allSelect.Name);
            par_chk_reSelect.Text = PublicClass.GetLanguageInfor(par_chk_reSelect.Name);

            wave_lab_TKInfor.Text = PublicClass.GetLanguageInfor(wave_lab_TKInfor.Name + "1");
            wave_lab_WaveType.Text = PublicClass.GetLanguageInfor(wave_lab_WaveType.Name);
            wave_lab_Interval.Text = PublicClass.GetLanguageInfor(wave_lab_Interval.Name);
            wave_btn_StartStop.Text = PublicClass.GetLanguageInfor(wave_btn_StartStop.Name + "1");
            wave_btn_Clear.Text = PublicClass.GetLanguageInfor(wave_btn_Clear.Name);
            wave_btn_Export.Text = PublicClass.GetLanguageInfor(wave_btn_Export.Name);
        }

        /// <summary>
        /// 数据导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wave_btn_Export_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the buffered rows, headers included, to the chosen file; with nothing
                // buffered, only the done message appears.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    strCSVPath = saveFileDialog.FileName;

                    if (lstCSVData.Count > 0)
                    {
                        CSVClass.WriteCSV(strCSVPath, lstCSVData);
                    }

                    MessageBox.Show(PublicClass.GetLanguageInfor("wav_msg_datasavefinish"));
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows or hides every third column from idx, matching the raw/baseline/diff triples; e.g.
        /// with 2 channels, BaseLine (idx 1) toggles columns 1 and 4.
        /// </summary>
        private void SetColumnsStatus(int idx,bool bShow)
        {
            try
            {
                if (dataGV_DataList.Columns.Count > 0)
                {
                    while (idx < dataGV_DataList.Columns.Count)
                    {
                        dataGV_DataList.Columns[idx].Visible = bShow;
                        idx += 3;
                    }
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine("SetColumnsStatus:" + ex.Message);
            }
        }

        private void chk_RawData_CheckedChanged(object sender, EventArgs e)
        {
            SetColumnsStatus(0, chk_RawData.Checked);
        }

        private void chk_BaseLine_CheckedChanged(object sender, EventArgs e)
        {
            SetColumnsStatus(1, chk_BaseLine.Checked);
        }

        private void chk_Diff_CheckedChanged(object sender, EventArgs e)
        {
            SetColumnsStatus(2, chk_Diff.Checked);
        }

        /// <summary>
        /// 发送一次参数设置指令 
        /// </summary>
        /// <returns></returns>
        private bool SetParInfor()
        {
            // Sends the same device settings as SettingPar in a different order. In single mode
            // the channel is started first, and the combine command goes out only after a
            // successful start. In multi mode it returns at the first refused command, start
            // included. The error fields are reset first, so an old code is not reported.
            bool b = false;
            try
            {
                oErrorCode = -1;
                oErrorMsg = "";
                if (bSingle)
                {
                    b = PublicClass.cmd_touch_singlechannel_start(Lstbts6[0], (Byte)iCHS[0], out oErrorCode, out oErrorMsg);

                    if (b && bCurrentIsCombine)
                    {
                        Byte[] setcmdbuffer = new Byte[32];
                        setcmdbuffer[0] = 0xFF;
                        setcmdbuffer[1] = 0xFF;
                        setcmdbuffer[2] = 0x00;
                        setcmdbuffer[3] = 0x00;
                        setcmdbuffer[4] = 4;
                        setcmdbuffer[5] = (Byte)currentGroupNo;
                        setcmdbuffer[6] = 1;
                        setcmdbuffer[7] = 0x00;

                        Byte[] vddbytes = new Byte[2];
                        vddbytes = BitConverter.GetBytes(VDD);
                        setcmdbuffer[26] = vddbytes[0];
                        setcmdbuffer[27] = vddbytes[1];

                        Byte[] bReply = new Byte[2];

                        if (!PublicClass.cmd_CombineChannels_Set(setcmdbuffer, out bReply, out oErrorCode, out oErrorMsg))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    b = PublicClass.cmd_touch_keydiagnosis_start((Byte)iCHS.Length, out oErrorCode, out oErrorMsg);
                    if (!b) return b;
                    for (int i = 0; i < iCHS.Length; i++)
                    {
                        b = PublicClass.cmd_touch_keydiagnosis_setting(Lstbts6[i], (Byte)iCHS[i], out oErrorCode, out oErrorMsg);

                        if (!b)
                            return b;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return b;
        }

        private void WaveDataForm_Load(object sender, EventArgs e)
        {
            // The icon file is picked by the localised ToolName value and loaded from the resource
            // folder beside the executable.
            string path = Application.StartupPath;
            if (PublicClass.GetLanguageInfor("ToolName")=="RD")
            {
                this.Icon = new Icon(path + "\\resource\\logo.ico");
            }
            else if (PublicClass.GetLanguageInfor("ToolName") == "SOC"){
                this.Icon = new Icon(path + "\\resource\\my.ico");
            }
            else
                this.Icon = new Icon(path + "\\resource\\common.ico");
        }

        private void WaveDataForm_Resize(object sender, EventArgs e)
        {
            // Layout runs first, because ResizeChart sizes the charts against the new width of
            // panel_bottom.
            AdjustChannelLocation();
            ResizeChart();
        }

        private void WaveDataForm_Shown(object sender, EventArgs e)
        {
            AdjustChannelLocation();
            ResizeChart();
        }

        /// <summary>
        /// 合并图例
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="oLeg"></param>
        /// <returns></returns>
        Legend CustomCloneLegend(ChartControl chart, Legend oLeg)
        {
            Legend newLeg = new Legend();
            int w = 32, w2 = w / 2;
            int h = 18, h2 = h / 2;
            int r = 12, r2 = r / 2;
            int lineWeight = 13;
            foreach (Series s in chart.Series)
            {
                Bitmap bmp = new Bitmap(w, h);
                using (Graphics g = Graphics.FromImage(bmp))
                {

                    using (Pen p = new Pen(s.View.Color, lineWeight))
                    {
                        using (SolidBrush sb = new SolidBrush(s.View.Color))
                        {

                            g.DrawLine(p, 0, h2, w, h2);

                            g.FillRectangle(sb, w2 - r2, h2 - r2, r, r);

                            g.DrawString(s.Name, oLeg.Font, sb, w2 - r2, h2 - r2);

                        }
                    }
                }
            }
            return newLeg;
        }

        /// <summary>
        /// 初始化图形
        /// </summary>
        private void InitChart1()
        {
            waveFormGen.Visible = false;
            chartControl1.Visible = true;
            // 设置交叉标签选项               

            chartControl1.CrosshairOptions.ArgumentLineColor = Color.Yellow;
            chartControl1.CrosshairOptions.CrosshairLabelBackColor = Color.Yellow;
            chartControl1.CrosshairOptions.CrosshairLabelMode = CrosshairLabelMode.ShowCommonForAllSeries;
            chartControl1.CrosshairOptions.ShowCrosshairLabels = true;
            chartControl1.CrosshairOptions.HighlightPoints = true;
            chartControl1.CrosshairOptions.ShowArgumentLabels = true;
            chartControl1.CrosshairOptions.ShowArgumentLine = true;
            chartControl1.CrosshairOptions.ShowGroupHeaders = false;
            chartControl1.CrosshairOptions.ShowValueLabels = true;
            chartControl1.CrosshairOptions.SnapMode = CrosshairSnapMode.NearestArgument;
            chartControl1.CrosshairOptions.ShowValueLine = true;
            chartControl1.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            chartControl1.CrosshairOptions.GroupHeaderPattern = "{S}:{V}";
            chartControl1.CrosshairOptions.CrosshairLabelTextOptions.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            chartControl1.RuntimeHitTesting = true;

            //设置legend位置属性
            chartControl1.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Left;
            chartControl1.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
            chartControl1.Legend.Direction = LegendDirection.LeftToRight;
            chartControl1.Legend.BackColor = Color.GreenYellow;
            chartControl1.Legend.MarkerVisible = true;

            chartControl1.CustomDrawCrosshair += new CustomDrawCrosshairEventHandler(chartControl_CustomDrawCrosshair);

            ((SwiftPlotDiagram)(chartControl1.Diagram)).EnableAxisXScrolling = true;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).EnableAxisXZooming = true;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).EnableAxisYScrolling = true;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).EnableAxisYZooming = true;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).ZoomingOptions.UseKeyboardWithMouse = true;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).ZoomingOptions.UseMouseWheel = true;

            //坐标轴样式
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisX.CrosshairAxisLabelOptions.TextColor = Color.Black;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisX.GridLines.Visible = true;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisX.Title.Text = "Value";
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisX.VisibleInPanesSerializable = "-1";

            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.VisualRange.Auto = true;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.Interlaced = true;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.MinorCount = 5;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.Interlaced = true;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.Title.Text = "Value";
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.VisibleInPanesSerializable = "-1";
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.VisualRange.MinValue = 5;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.VisualRange.SideMarginsValue = 1;
            ((SwiftPlotDiagram)(chartControl1.Diagram)).AxisY.VisualRange.SetMinMaxValues(-10, 100);

            if (chartControl1.Series.Count > 0)
            {
                chartControl1.Series[0].Name = "T";
                chartControl1.Series[0].ArgumentScaleType = ScaleType.Numerical;
            }
            this.chartControl1.Dock = DockStyle.Fill;
            panel_bottom.Controls.Add(chartControl1);
        }

        private void InitChart(ChartControl chart)
        {
            // Sets crosshair, legend, zoom and scroll on one chart and puts its Y range at -100 to
            // 100 with fixed side margins. It renames the first designer series to T so AddLine
            // can reuse it, and docks the chart to fill panel_bottom; ResizeChart later docks both
            // charts again.
            waveFormGen.Visible = false;
            chart.Visible = true;
            

            // 设置交叉标签选项               
            chart.CrosshairOptions.ArgumentLineColor = Color.Yellow;
            chart.CrosshairOptions.CrosshairLabelBackColor = Color.Yellow;
            chart.CrosshairOptions.CrosshairLabelMode = CrosshairLabelMode.ShowCommonForAllSeries;
            chart.CrosshairOptions.ShowCrosshairLabels = true;
            chart.CrosshairOptions.HighlightPoints = true;
            chart.CrosshairOptions.ShowArgumentLabels = true;
            chart.CrosshairOptions.ShowArgumentLine = true;
            chart.CrosshairOptions.ShowGroupHeaders = false;
            chart.CrosshairOptions.ShowValueLabels = true;
            chart.CrosshairOptions.SnapMode = CrosshairSnapMode.NearestArgument;
            chart.CrosshairOptions.ShowValueLine = true;
            chart.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            chart.CrosshairOptions.GroupHeaderPattern = "{S}:{V}";
            chart.CrosshairOptions.CrosshairLabelTextOptions.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            chart.RuntimeHitTesting = true;
            //设置legend位置属性
            chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Left;
            chart.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
            chart.Legend.Direction = LegendDirection.LeftToRight;
            chart.Legend.BackColor = Color.GreenYellow;
            chart.Legend.MarkerVisible = true;
            chart.CustomDrawCrosshair += new CustomDrawCrosshairEventHandler(chartControl_CustomDrawCrosshair);

            ((SwiftPlotDiagram)(chart.Diagram)).EnableAxisXScrolling = true;
            ((SwiftPlotDiagram)(chart.Diagram)).EnableAxisXZooming = true;
            ((SwiftPlotDiagram)(chart.Diagram)).EnableAxisYScrolling = true;
            ((SwiftPlotDiagram)(chart.Diagram)).EnableAxisYZooming = true;
            ((SwiftPlotDiagram)(chart.Diagram)).ZoomingOptions.UseKeyboardWithMouse = true;
            ((SwiftPlotDiagram)(chart.Diagram)).ZoomingOptions.UseMouseWheel = true;
            //坐标轴样式
            ((SwiftPlotDiagram)(chart.Diagram)).AxisX.CrosshairAxisLabelOptions.TextColor = Color.Black;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisX.GridLines.Visible = true;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisX.Title.Text = "Value";
            ((SwiftPlotDiagram)(chart.Diagram)).AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisX.VisibleInPanesSerializable = "-1";

            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.WholeRange.Auto = true;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.WholeRange.MinValue = 5;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.WholeRange.SideMarginsValue = 1;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.WholeRange.SetMinMaxValues(-100, 100);
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.WholeRange.AutoSideMargins = false;

            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.Interlaced = true;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.MinorCount = 5;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.Interlaced = true;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.Title.Text = "Value";
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.VisibleInPanesSerializable = "-1";
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.VisualRange.Auto = true;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.VisualRange.MinValue = 5;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.VisualRange.SideMarginsValue = 1;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.VisualRange.SetMinMaxValues(-100, 100);
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.VisualRange.AutoSideMargins = false;
            ((SwiftPlotDiagram)(chart.Diagram)).AxisY.Label.TextPattern = "{V:0}";


            if (chart.Series.Count > 0)
            {
                chart.Series[0].Name = "T";
                chart.Series[0].ArgumentScaleType = ScaleType.Numerical;
            }

            chart.Dock = DockStyle.Fill;
            panel_bottom.Controls.Add(chart);
        }

        private void chartControl_CustomDrawCrosshair(object sender, CustomDrawCrosshairEventArgs e)
        {
        }

        /// <summary>
        /// 添加阈值线
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="name"></param>
        /// <param name="color"></param>
        /// <param name="value"></param>
        private void AddThreholdLine(ChartControl chart, String name, Color color, double value)
        {
            // Dashed constant line at the threshold, labelled name:value and kept out of the
            // legend.
            ConstantLine cl = new ConstantLine();
            cl.AxisValue = value;
            cl.Color = color;
            cl.LineStyle.DashStyle = DashStyle.Dash;
            cl.Name = name;
            cl.ShowBehind = true;
            cl.Title.Text = name + ":" + value.ToString();
            cl.Title.TextColor = color;
            cl.LineStyle.Thickness = 2;
            cl.ShowInLegend = false;

            ((SwiftPlotDiagram)chart.Diagram).AxisY.ConstantLines.Add(cl);

            // A threshold above the Y maximum raises the whole and visible maxima to 100 above it;
            // e.g. 1500 over a maximum of 100 gives 1600.
            if (value > (double)((SwiftPlotDiagram)chart.Diagram).AxisY.WholeRange.MaxValue)
            {
                ((SwiftPlotDiagram)chart.Diagram).AxisY.WholeRange.MaxValue = value + 100;
                ((SwiftPlotDiagram)chart.Diagram).AxisY.VisualRange.MaxValue = value + 100;
            }
        }


        /// <summary>
        /// 添加轴
        /// </summary>
        /// <returns></returns>
        private Series AddSerie(ChartControl chart, String name)
        {
            // Returns the chart's first series if there is one, so repeated calls add at most one
            // series. Otherwise it creates a series with a swift-plot view on a DateTime argument
            // axis.
            DevExpress.XtraCharts.Series series = null;
            bool bchartDouble = false;
            if (chart.Series.Count > 0)
            {
                return chart.Series[0];
            }
            if (!bchartDouble)
            {

                DevExpress.XtraCharts.ViewType type = DevExpress.XtraCharts.ViewType.Line;

                type = ViewType.Line;

                series = new DevExpress.XtraCharts.Series(name, type);
            }

            series.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
                
            SwiftPlotSeriesView sf = new SwiftPlotSeriesView();
            sf.LineStyle.Thickness = 2;
            series.View = sf;
            series.ArgumentScaleType = ScaleType.DateTime;

            if (!bchartDouble)
            {
                chart.Series.Add(series);
            }


            if (name.Equals("T"))
            {
                DateTime currnetTime = new DateTime(1, 1, 1, 0, 0, 0);
                series.Points.AddPoint(currnetTime, 1);
                series.Points.AddPoint(currnetTime + new TimeSpan(0, 0, 1), 1.2);
                series.Points.AddPoint(currnetTime + new TimeSpan(0, 0, 2), 1.4);
                series.Points.AddPoint(currnetTime + new TimeSpan(0, 0, 3), 1.3);
                series.Points.AddPoint(currnetTime + new TimeSpan(0, 0, 4), 1.5);

            }
            series.CrosshairLabelPattern = "{S}:{V}";
            return series;
        }


        /// <summary>
        /// Adds a named series with a swift-plot view and DateTime arguments, drawn in cor when
        /// buseddefinecore is true. If the chart's only series is the placeholder T left by
        /// InitChart, that series is renamed and emptied instead of adding a new one.
        /// </summary>
        private Series AddLine(ChartControl chart, String name, Color cor, bool buseddefinecore, String unit, String linetype = "Normal")
        {
            DevExpress.XtraCharts.Series series = null;
            bool bchartDouble = false;

            if (chart.Series.Count == 1)
            {
                if (chart.Series[0].Name.Equals("T"))
                {
                    series = chart.Series[0];
                    series.Name = name;
                    series.ArgumentScaleType = ScaleType.DateTime;
                    bchartDouble = true;
                    series.Points.Clear();
                }
            }

            if (!bchartDouble)
            {

                DevExpress.XtraCharts.ViewType type = DevExpress.XtraCharts.ViewType.Line;
                if (String.IsNullOrEmpty(linetype))
                    type = ViewType.Line;
                else if (linetype.Equals("Point"))
                    type = ViewType.Point;
                else if (linetype.Equals("Smooth"))
                    type = ViewType.Spline;
                series = new DevExpress.XtraCharts.Series(name, type);
            }

            series.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.DateTime;

            SwiftPlotSeriesView sf = new SwiftPlotSeriesView();
            sf.LineStyle.Thickness = 2;
            series.View = sf;
            // Without a chosen colour, the chart assigns its own.
            if (buseddefinecore)
                series.View.Color = cor;
            series.ArgumentScaleType = ScaleType.DateTime;

            if (!bchartDouble)
            {
                chart.Series.Add(series);
            }


            if (name.Equals("T"))
            {
                DateTime currnetTime = new DateTime(1, 1, 1, 0, 0, 0);
                series.Points.AddPoint(currnetTime, 1);
                series.Points.AddPoint(currnetTime + new TimeSpan(0, 0, 1), 1.2);
                series.Points.AddPoint(currnetTime + new TimeSpan(0, 0, 2), 1.4);
                series.Points.AddPoint(currnetTime + new TimeSpan(0, 0, 3), 1.3);
                series.Points.AddPoint(currnetTime + new TimeSpan(0, 0, 4), 1.5);

            }
            series.CrosshairLabelPattern = "{S}:{V}";
            return series;
        }

        private void AddPoints(Series series, SeriesPoint[] pointsToUpdate)
        {
            // Points are added only to swift-plot or line views; a series with any other view is
            // left unchanged.
            if (series.View is SwiftPlotSeriesViewBase)
                series.Points.AddRange(pointsToUpdate);
            else if (series.View is LineSeriesView)
                series.Points.AddRange(pointsToUpdate);
        }

        private void chartControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click undoes zoom and scroll on both charts by returning their visible
            // ranges to automatic.
            if (e.Button == MouseButtons.Right)
            {
                SwiftPlotDiagram diagram = ((SwiftPlotDiagram)chartControl1.Diagram);
                SwiftPlotDiagram diagram2 = ((SwiftPlotDiagram)chartControl2.Diagram);

                diagram.AxisX.VisualRange.Auto = true;
                diagram.AxisY.VisualRange.Auto = true;
                if (diagram2 != null)
                {
                    diagram2.AxisX.VisualRange.Auto = true;
                    diagram2.AxisY.VisualRange.Auto = true;
                }
            }

        }

        private void chartControl2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                SwiftPlotDiagram diagram = ((SwiftPlotDiagram)chartControl1.Diagram);
                SwiftPlotDiagram diagram2 = ((SwiftPlotDiagram)chartControl2.Diagram);

                diagram.AxisX.VisualRange.Auto = true;
                diagram.AxisY.VisualRange.Auto = true;
                if (diagram2 != null)
                {
                    diagram2.AxisX.VisualRange.Auto = true;
                    diagram2.AxisY.VisualRange.Auto = true;
                }
            }

        }

        /// <summary>
        /// 自动调整图形布局
        /// </summary>
        private void ResizeChart()
        {
            // The split view is used only in multi mode with more than one channel, for
            // RawData/BaseLine or for Differ with thresholds. Before the first Start no channels
            // are chosen (iSelChsIdx is null), and the single chart fills the panel.
            if ((String.Equals(cmb_Infor.Text, "RawData/BaseLine") || String.Equals(cmb_Infor.Text, "Differ")) && !bSingle && iSelChsIdx != null)
            {
                // With one channel every line is on the first chart, so the second chart is
                // hidden.
                if (iSelChsIdx.Length == 1)
                {
                    chartControl2.Visible = false;
                    chartControl1.Dock = DockStyle.Fill;
                    chartControl1.Width = panel_bottom.Width;
                }
                else
                {
                    if (String.Equals(cmb_Infor.Text, "Differ") && bGetThrehold || (String.Equals(cmb_Infor.Text, "RawData/BaseLine")))
                    {
                        chartControl2.Visible = true;
                        chartControl1.Dock = DockStyle.Left;
                        chartControl2.Dock = DockStyle.Right;
                        // Side-by-side halves, e.g. an 820 px panel gives two 405 px charts.
                        chartControl1.Width = panel_bottom.Width / 2 - 5;
                        chartControl2.Width = panel_bottom.Width / 2 - 5;
                    }
                    else
                    {
                        chartControl2.Visible = false;
                        chartControl2.Visible = false;
                        chartControl1.Dock = DockStyle.Fill;
                        chartControl1.Width = panel_bottom.Width;
                    }
                }
            }
            else
            {
                chartControl2.Visible = false;
                chartControl1.Dock = DockStyle.Fill;
                chartControl1.Width = panel_bottom.Width;
            }
        }

        /// <summary>
        /// 操作显示提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wave_btn_StartStop_MouseEnter(object sender, EventArgs e)
        {
            // Shows the localised usage hint at chartControl1 for 5 seconds.
            toolTip_OperationDesc.Show(PublicClass.GetLanguageInfor("waveOperationDecription"), chartControl1, chartControl1.Top,chartControl1.Left,5000);
        }

        private void wave_btn_StartStop_MouseLeave(object sender, EventArgs e)
        {
            toolTip_OperationDesc.Hide(panel_bottom);
        }

        private void chartControl1_Zoom(object sender, ChartZoomEventArgs e)
        {
            // After a zoom on the first chart, its visible X and Y ranges are copied to the
            // second, so both show the same window.
            SwiftPlotDiagram diagram = ((SwiftPlotDiagram)chartControl1.Diagram);
            SwiftPlotDiagram diagram2 = ((SwiftPlotDiagram)chartControl2.Diagram);

            if (diagram2 != null)
            {
                diagram2.AxisX.VisualRange.SetMinMaxValues(diagram.AxisX.VisualRange.MinValue, diagram.AxisX.VisualRange.MaxValue);
                diagram2.AxisY.VisualRange.SetMinMaxValues(diagram.AxisY.VisualRange.MinValue, diagram.AxisY.VisualRange.MaxValue);
            }
        }

        private void chartControl2_Zoom(object sender, ChartZoomEventArgs e)
        {
            // Mirror of the handler above: a zoom on the second chart is copied to the first.
            SwiftPlotDiagram diagram = ((SwiftPlotDiagram)chartControl1.Diagram);
            SwiftPlotDiagram diagram2 = ((SwiftPlotDiagram)chartControl2.Diagram);
            if (diagram2 != null)
            {
                diagram.AxisX.VisualRange.SetMinMaxValues(diagram2.AxisX.VisualRange.MinValue, diagram2.AxisX.VisualRange.MaxValue);
                diagram.AxisY.VisualRange.SetMinMaxValues(diagram2.AxisY.VisualRange.MinValue, diagram2.AxisY.VisualRange.MaxValue);
            }
        }

        private void chartControl1_Scroll(object sender, ChartScrollEventArgs e)
        {
            // A scroll on the first chart moves the second chart's visible window to match.
            SwiftPlotDiagram diagram = ((SwiftPlotDiagram)chartControl1.Diagram);
            SwiftPlotDiagram diagram2 = ((SwiftPlotDiagram)chartControl2.Diagram);
            if (diagram2 != null)
            {
                diagram2.AxisX.VisualRange.SetMinMaxValues(diagram.AxisX.VisualRange.MinValue, diagram.AxisX.VisualRange.MaxValue);
                diagram2.AxisY.VisualRange.SetMinMaxValues(diagram.AxisY.VisualRange.MinValue, diagram.AxisY.VisualRange.MaxValue);
            }
        }

        private void chartControl2_Scroll(object sender, ChartScrollEventArgs e)
        {
            // A scroll on the second chart moves the first chart's visible window to match.
            SwiftPlotDiagram diagram = ((SwiftPlotDiagram)chartControl1.Diagram);
            SwiftPlotDiagram diagram2 = ((SwiftPlotDiagram)chartControl2.Diagram);
            if (diagram != null)
            {
                diagram.AxisX.VisualRange.SetMinMaxValues(diagram2.AxisX.VisualRange.MinValue, diagram2.AxisX.VisualRange.MaxValue);
                diagram.AxisY.VisualRange.SetMinMaxValues(diagram2.AxisY.VisualRange.MinValue, diagram2.AxisY.VisualRange.MaxValue);
            }
        }

     

    }
}
