/*
 * Main WinForms window that picks a touch IC from a SQLite chip library, shows that IC's parameter
 * combos and selectable TK channels, and runs per-channel tuning and parallel-group tests. Every
 * constructor stores its startup arguments and then calls InitMainForm, which loads the library,
 * selects an IC (firing par_cmb_IC_SelectedIndexChanged to rebuild labels, combos, enabled channel
 * boxes and result headers) and starts a background update check. Once iChannels is set, InitForm
 * builds one status square per channel, and clicking a square runs cs_Click, which opens a modal
 * test dialog and writes its outcome back into the result lists. Position n in iChannels, csLst,
 * AjustParameter, lstResultStatus and every lstResult row all describe the same channel.
 * Parameters round-trip through .tkp text lists: the first line is the IC name, the middle lines
 * are the visible combo values and the last line is the checked channels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Threading;

namespace SELMEDOR
{
    public partial class JaldaNo : Form
    {
        #region 变量定义

        #region 启动参数
        private string strICMode = "";              //IC型号，启动时选中
        private string workmode = "";               //工作类型，par_cmb_0的索引
        private string headerfilepath = "";         //头文件输出路径
        private string HPath = "";                  //导入头文件路径，读取其目录下的MySetting.tkp
        private string importChannel = "";          //导入通道，如"2,5:1,7"
        private string supportlowpower = "";        //"Lowpower"表示低功耗
        private string importcombineChannel = "";   //低功耗并联通道，如"1,4"
        #endregion

        #region 芯片库
        /// <summary>
        /// Filled by GetDBInfor; this file reads its "IC", "Version", "Language" and "Analyze"
        /// tables. It stays null if loading fails, and the IC handlers then skip all work.
        /// </summary>
        private DataSet dsDBInfor = null;
        /// <summary>
        /// 当前选择的IC信息
        /// </summary>
        private DataRow drIC = null;
        private List<string> listCombobox = new List<string>();   //IC型号列表，输入过滤用
        /// <summary>
        /// Set to the IC name each time par_cmb_IC_SelectedIndexChanged finds a matching row, and
        /// compared at the end of that handler to decide whether to clear listCombineChans.
        /// </summary>
        private string lastSelectICName = "";
        private string strMCUVerInfor = "";         //芯片库版本
        /// <summary>
        /// Parsed from the IC row's Type column, with 0 when the column is empty, and passed to
        /// every test dialog opened from cs_Click.
        /// </summary>
        private int TKType = 0;
        /// <summary>
        /// Loaded from the SupportFS column. An empty value keeps the previous IC's setting, and a
        /// parse error or missing column resets it to 0.
        /// </summary>
        public int supportFS = 0;
        private bool bSupportFSNewProtocol = false;
        public bool bSupportParallel = false;
        private bool bSupportCMODCfg = false;
        /// <summary>
        /// Chooses which defaults cs_Click builds: when true, result slots 5 and 6 come from
        /// calibration bytes 5 and 6 instead of 0.
        /// </summary>
        private bool bSupportTKExpandParam = false;
        /// <summary>
        /// 当前IC是否为ARM系列，单通道调试算法使用
        /// </summary>
        public static bool bARMSerieIC = false;
        private UInt64 iChannelPar = 0;             //可用通道，按位
        private int iParameterOption = 0;           //参数选项，按位
        private int iTKParameterOption = 0;         //测试结果选项，按位
        private List<string> disableItems = new List<string>();   //禁用的参数名称
        #endregion

        #region 界面控件
        private CheckBox[] CHS = null;              //通道选择，CHS[n]为TKn
        /// <summary>
        /// A combo's slot index is the number after "par_cmb_" in its control name. The IC handler
        /// fills slots in order, and export and import walk them in the same order.
        /// </summary>
        private ComboBox[] parCmbs = null;
        private Label[] parLabs = null;
        private CheckBox[] chkTDTestPar = null;     //测试结果显示项
        #endregion

        /// <summary>
        /// One entry per non-empty line of the IC row's TKToPin column. SetAllPar sets type to 2
        /// for channels imported with a ":1" marker.
        /// </summary>
        public class PINToTKChannel
        {
            public string TK;
            public string pin;
            public int pinnum;
            public string ICname;
            public bool bSelected;
            public string curChannel; //如果该引脚为空，表示当前引脚修改的通道
            public int type; //0表示非并联，1表示常规并联，2表示近距离并联
        }
        public List<PINToTKChannel> pinToChannelLst = new List<PINToTKChannel>();
        /// <summary>
        /// Parallel channel groups. Each group's channels field is a comma-separated list of
        /// channel numbers without "TK", and a group's position here selects its row in
        /// AjustParameterCombine.
        /// </summary>
        public List<CombineGroup> listCombineChans = new List<CombineGroup>();
        /// <summary>
        /// 最多触控参数数量
        /// </summary>
        public int MAXTKPARAM = 13;

        #region 参数导入
        /// <summary>
        /// Set by InputParInfor so that the IC change handler applies strsLoadLst only after the
        /// new IC's combos have been rebuilt. Otherwise the defaults written by OptDBValue would
        /// replace the imported values.
        /// </summary>
        private bool bLoadPar = false;
        /// <summary>
        /// Lines read from a .tkp file, kept until SetAllPar consumes them. SetAllPar sets it back
        /// to null whether it succeeds or fails.
        /// </summary>
        private List<string> strsLoadLst = null;
        #endregion

        #region 通道调教
        /// <summary>
        /// Channel numbers in display order. It is null until assigned, and while it is null
        /// JaldaNo_Resize does nothing and AddColumns produces an empty grid.
        /// </summary>
        private int[] iChannels = null;             //锁定的通道
        private int[] iOldSelect = null;
        private UInt16[] uParSetting = null;        //设置参数
        private UInt64 iTKChannelPar = 0;
        private int iTKChannelParLen = 0;
        private UInt64 keyChannelMask = 0;      //按键通道，按位
        private UInt64 fsChannelMask = 0;       //近距离通道，按位
        private int numOfKeyChannels = 0;
        private int numOfFSChannels = 0;
        /// <summary>
        /// Indexed [channel position][byte]. cs_Click uses bytes 0 to 4, and bytes 5 and 6 when
        /// expanded parameters are supported, as defaults for channels with no stored result.
        /// </summary>
        private byte[][] AjustParameter = null;     //校准参数
        private byte[][] AjustParameter2 = null;
        /// <summary>
        /// Indexed by a group's position in listCombineChans. It supplies defaults for a
        /// parallel-group tab in the same byte layout as AjustParameter.
        /// </summary>
        private byte[][] AjustParameterCombine = null;
        private Thread ReadStatus = null;
        private bool bAjustReadStatusThreadExit = false;
        private bool bAjustReadStatusThreadFinish = false;
        private MessageForm Messageform = null;
        /// <summary>
        /// One square per locked channel, in iChannels order. Mark is "TK" plus the channel number,
        /// and cs_Click finds the clicked channel's index by matching Mark.
        /// </summary>
        private List<WaveForm.ChannelStatus> csLst = new List<WaveForm.ChannelStatus>();
        /// <summary>
        /// Holds at most one entry per square name because AddTestResult updates an existing name
        /// instead of appending. CheckTestResult compares its count with csLst.
        /// </summary>
        private List<ChannelTestRet> channeltestRetLst = new List<ChannelTestRet>();
        /// <summary>
        /// 测试结果[参数][通道]
        /// </summary>
        private List<object[]> lstResult = null;
        /// <summary>
        /// Per-channel status flags, indexed like csLst. They are handed to the test dialogs and
        /// overwritten from frm.bStatus after a completed run.
        /// </summary>
        private List<bool[]> lstResultStatus = new List<bool[]>();
        private List<object[]> lstCombineResult = new List<object[]>();
        /// <summary>
        /// Bit positions of TKParameterOption that are set, in ascending order. Entry j is the
        /// lstResult row shown in grid row j.
        /// </summary>
        private List<int> lstTKParIdx = new List<int>();
        /// <summary>
        /// Read by AddColumns to map grid rows to lstResult rows.
        /// </summary>
        private List<int> lstSelTKParIdx = null;
        /// <summary>
        /// Grid row titles taken from the IC row's TKLable columns. There is one title per entry of
        /// lstSelTKParIdx.
        /// </summary>
        private string[] strsHeader = null;
        /// <summary>
        /// True only when CheckTestResult reports that every channel's latest run passed.
        /// </summary>
        private bool bChannelTestCompleted = false;
        #endregion

        #region 按键诊断
        /// <summary>
        /// Key diagnosis tiles, rebuilt by InitForm with one tile per entry of iChannels.
        /// </summary>
        private List<WaveForm.Channel> channelLst = new List<WaveForm.Channel>();
        private WaveForm.Channel channelCurrent = null;
        private Thread td = null;
        private bool tdThreadIsRun = false;
        private UInt16[][] iMultDataBaseLine = null;
        private UInt16[][] iMultDataRawData = null;
        private bool bKeyDiagnosisCompleted = false;
        private List<byte[]> ajParLst = null;
        #endregion

        private FormPin pinFrm = null;
        private SliderTestForm sliderfrm = null;
        private SliderTestForm wheelfrm = null;
        private KeyTestForm keytestform = null;

        private int oErrorCode = -1;
        private string oErrorMsg = "";
        #endregion

        #region 构造函数
        /// <summary>
        /// With no startup arguments, strICMode is empty, so OperateDBInfor selects the first IC in
        /// the library.
        /// </summary>
        public JaldaNo()
        {
            InitMainForm();
        }

        /// <summary>
        /// 头文件路径：导入其目录下的MySetting.tkp，生成的头文件写回该路径
        /// </summary>
        public JaldaNo(string strHeaderFile)
        {
            headerfilepath = strHeaderFile;
            HPath = strHeaderFile;
            InitMainForm();
        }

        /// <summary>
        /// Chains to the six-argument constructor with an empty parallel-channel string.
        /// </summary>
        public JaldaNo(string strIC, string strHeaderFile, string strWorkMode, string strChannels, string strLowpower)
            : this(strIC, strHeaderFile, strWorkMode, strChannels, strLowpower, "")
        {
        }

        /// <summary>
        /// IC型号、头文件输出路径、工作类型、通道、低功耗("Lowpower")、低功耗并联通道
        /// </summary>
        public JaldaNo(string strIC, string strHeaderFile, string strWorkMode, string strChannels, string strLowpower, string strCombineChannels)
        {
            // OperateDBInfor reads strICMode and workmode, and the IC change handler reads
            // supportlowpower, so these assignments must happen before InitMainForm.
            strICMode = strIC;
            headerfilepath = strHeaderFile;
            workmode = strWorkMode;
            importChannel = strChannels;
            supportlowpower = strLowpower;
            importcombineChannel = strCombineChannels;
            InitMainForm();
        }

        /// <summary>
        /// 各构造函数共用的启动过程，启动参数须先赋值
        /// </summary>
        private void InitMainForm()
        {
            // Must run first, because the arrays below hold references to controls that
            // InitializeComponent creates.
            InitializeComponent();
            // Holds 48 boxes, so the IC handler checks only bits 0 to 47 of the channel mask.
            CHS = new CheckBox[] { par_ch_0, par_ch_1, par_ch_2, par_ch_3, par_ch_4, par_ch_5, par_ch_6, par_ch_7,
                par_ch_8, par_ch_9, par_ch_10, par_ch_11, par_ch_12, par_ch_13, par_ch_14, par_ch_15,
                par_ch_16, par_ch_17, par_ch_18, par_ch_19, par_ch_20, par_ch_21, par_ch_22, par_ch_23,
                par_ch_24, par_ch_25, par_ch_26, par_ch_27, par_ch_28, par_ch_29, par_ch_30, par_ch_31,
                par_ch_32, par_ch_33, par_ch_34, par_ch_35, par_ch_36, par_ch_37, par_ch_38, par_ch_39,
                par_ch_40, par_ch_41, par_ch_42, par_ch_43, par_ch_44, par_ch_45, par_ch_46, par_ch_47 };
            // 14 combos. The IC handler hides every slot from the last filled one up to index 13.
            parCmbs = new ComboBox[] { par_cmb_0, par_cmb_1, par_cmb_2, par_cmb_3, par_cmb_4, par_cmb_5, par_cmb_6, par_cmb_7, par_cmb_8, par_cmb_9, par_cmb_10, par_cmb_11, par_cmb_12, par_cmb_13 };
            parLabs = new Label[] { par_lab_0, par_lab_1, par_lab_2, par_lab_3, par_lab_4, par_lab_5, par_lab_6, par_lab_7, par_lab_8, par_lab_9, par_lab_10, par_lab_11, par_lab_12, par_lab_13 };
            // 14 boxes, so only bits 0 to 13 of TKParameterOption are examined.
            chkTDTestPar = new CheckBox[] { td_chk_0, td_chk_1, td_chk_2, td_chk_3, td_chk_4, td_chk_5, td_chk_6, td_chk_7, td_chk_8, td_chk_9, td_chk_10, td_chk_11, td_chk_12, td_chk_13 };

            //读取配置文件中的语言：1简体 2繁体 3英文
            try
            {
                // A missing or non-numeric Language setting makes the parse throw, and
                // PublicClass.iLG keeps its previous value.
                PublicClass.iLG = int.Parse(ConfigurationManager.AppSettings["Language"]);
            }
            catch (Exception)
            {
            }
            //芯片库中含语言表，须先于多语言初始化读取
            OperateDBInfor();
            // Runs after OperateDBInfor because the language table it relies on comes from the
            // chip library.
            MultLanguageInit();
            try
            {
                // Takes column 1 of the last Version row. An empty or missing table throws, and
                // the version string stays empty.
                strMCUVerInfor = dsDBInfor.Tables["Version"].Rows[dsDBInfor.Tables["Version"].Rows.Count - 1][1].ToString();
            }
            catch (Exception)
            {
            }

            //检查更新，不阻塞主界面
            Thread thUpdate = new Thread(new ThreadStart(CheckUpdate));
            // A background thread does not keep the process alive after the window closes.
            thUpdate.IsBackground = true;
            thUpdate.Start();
        }

        /// <summary>
        /// 检查更新（每天一次），有新版本时显示下载界面
        /// </summary>
        private void CheckUpdate()
        {
            try
            {
                string softurl = "";
                string mcuurl = "";
                // The whole check runs on the worker thread. Any exception from the download or
                // comparison is swallowed, and nothing is shown.
                PublicClass.DownLoadFTPFile();
                // Returns true when a newer version exists and gives back the software and
                // chip-library download addresses through the out parameters.
                if (PublicClass.CheckUpdataInfor(out softurl, out mcuurl))
                {
                    //主界面句柄创建后才能显示
                    while (!this.IsHandleCreated && !this.IsDisposed)
                        Thread.Sleep(100);
                    // BeginInvoke needs the window handle that the loop above waits for. It runs
                    // the delegate on the UI thread, where DownloadForm is created and shown
                    // without blocking.
                    this.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        DownloadForm downloadform = new DownloadForm(PublicClass.softver2, PublicClass.mcuver2, softurl, mcuurl);
                        downloadform.Show();
                    }));
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 内部方法

        /// <summary>
        /// 根据当前通道信息添加panel_ChannelStatus控件中的当前通道信息
        /// </summary>
        /// <param name="iChannelCount">通道数</param>
        private void AddChannelStatus(int iChannelCount)
        {          
            // Clears the panel but does not add the new squares to it. AdjustChannelStatusLocation
            // does that, and InitForm calls it right after this method.
            panel_ChannelStatus.Controls.Clear();  //删除之前panel_ChannelStatus中的内容
            if (iChannels.Length == 0) return;
            // Square size is the smaller of the panel height and (width minus 5 per channel)
            // divided by the channel count. For example, width 500, height 60 and 4 channels give
            // 480 / 4 = 120 per step, so each square is 60 by 60.
            int iStep = panel_ChannelStatus.Width - 5*iChannels.Length;
            int iStepHeight = panel_ChannelStatus.Height;
            int iChannelStep = iStep / iChannels.Length;
            if (iChannelStep <= iStepHeight)
            {
                iStepHeight = iChannelStep;
            }
            try
            {
                //存储ChannelStatus用于判断是否操作成功
                csLst = new List<WaveForm.ChannelStatus>();
                // csLst is replaced rather than cleared, so squares from an earlier lock are
                // dropped, together with the click handlers attached to them.
                WaveForm.ChannelStatus cs;
                int i = 0;
                // iChannelCount must not exceed iChannels.Length. Otherwise the index throws, and
                // the catch leaves csLst partly filled.
                for (i = 0; i < iChannelCount; i++)
                {
                    cs = new WaveForm.ChannelStatus();
                    cs.Mark = "TK" + iChannels[i];

                    // AdjustChannelStatusLocation overwrites this position and size from
                    // ClientSize on the InitForm path.
                    cs.Location = new Point(i * iChannelStep+4+1, 1);
                    cs.Width = iStepHeight;
                    cs.Height = iStepHeight;
                    // BDefault true marks a square that has never finished a test. cs_Click uses
                    // it to choose the colour after a cancelled dialog.
                    cs.BDefault = true;
                    cs.Text = cs.Mark;

                    cs.Click += new EventHandler(cs_Click);
                    csLst.Add(cs);
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// 锁定通道后按iChannels重新生成通道调教方块、测试结果表及按键诊断通道
        /// </summary>
        private void InitForm()
        {
            // Order matters: squares must exist in csLst before AdjustChannelStatusLocation places
            // them, and AddColumns needs iChannels and strsHeader to build the grid.
            AddChannelStatus(iChannels.Length);
            AdjustChannelStatusLocation();
            AddColumns(iChannels, strsHeader);

            grp_AJZD_Main_Right.Controls.Clear();
            channelLst.Clear();
            int x = 10;
            int y = 20;
            // Tiles are 50 by 50 with a 5 pixel gap and wrap when the next tile would pass the
            // client width. With width 300, tiles sit at x = 10, 65, 120, 175 and 230, and the
            // sixth wraps to x = 10, y = 70.
            for (int i = 0; i < iChannels.Length; i++)
            {
                WaveForm.Channel ch = new WaveForm.Channel();
                ch.Mark = "TK" + iChannels[i];
                ch.SetColor = Color.Green;
                ch.Size = new Size(50, 50);
                //一行放不下时换行
                if (x + ch.Width > grp_AJZD_Main_Right.ClientSize.Width)
                {
                    x = 10;
                    y += ch.Height;
                }
                ch.Location = new Point(x, y);
                x += ch.Width + 5;
                channelLst.Add(ch);
                grp_AJZD_Main_Right.Controls.Add(ch);
            }
        }
        /// <summary>
        /// 添加测试结果到集合中，判读是否添加重复项
        /// </summary>
        /// <param name="retname"></param>
        /// <returns></returns>
        private bool AddTestResult(ChannelTestRet ret)
        {
            // Linear search by name. A matching name has its bSucc overwritten and returns false,
            // and a new name is appended and returns true, so the list keeps only the latest
            // result per channel.
            int count = 0;
            count = channeltestRetLst.Count;
            ChannelTestRet item;
            int i=0;
            for(;i<count;i++)
            {
                item = channeltestRetLst.ElementAt(i);
                if(item.name==ret.name)
                {
                    item.bSucc = ret.bSucc;
                    channeltestRetLst[i].bSucc = ret.bSucc;
                    return false;
                }
            }

            channeltestRetLst.Add(ret);
            return true;
        }
        /// <summary>
        /// 检查单独测试结果，如果全部测试通过则返回true
        /// </summary>
        /// <returns></returns>
        private bool CheckTestResult()
        {
            // Returns false unless there is one result per square. With zero squares and zero
            // results the loop never runs, so the result is still false.
            bool bflag = false;
            int count = 0;
            count = channeltestRetLst.Count;
            if(csLst.Count!=count)
            {
                return bflag;
            }
            ChannelTestRet item;
            // All recorded results must pass. For example, with 3 squares where TK2 first failed
            // and later passed, the result becomes true once TK1 and TK3 have also passed.
            for(int i=0;i<count;i++)
            {
                item = channeltestRetLst.ElementAt(i);
                if(item.bSucc==false)
                {
                    bflag = false;
                    break;
                }
                else
                {
                    bflag = true;
                }
            }
            return bflag;
        }
        /// <summary>
        /// 通道点击事件，调出单独测试模块
        /// </summary> 
        private void cs_Click(object sender, EventArgs e)
        {
            #region 单独通道调节
            try
            {

                // i stays -1 if no square has the sender's Mark. The lookups below then throw, and
                // the catch ends the handler without opening a dialog.
                int i = -1;
                for (int ii = 0; ii < csLst.Count; ii++)
                {
                    if (csLst[ii].Mark == ((WaveForm.ChannelStatus)sender).Mark)
                    {
                        i = ii;
                        break;
                    }
                }
                //获取参数
                object[] retStrs = new object[MAXTKPARAM];
                // An empty first result row for this channel means it has no stored run yet, so
                // defaults come from the calibration bytes. Otherwise, all MAXTKPARAM stored
                // values are reused.
                if (lstResult[0][i] == null || lstResult[0][i].ToString().Length == 0)
                {
                    if (!bSupportTKExpandParam)
                    {
                        // Slots 0 to 3 take calibration bytes 0 to 3, and slot 12 takes byte 4,
                        // which the trailing comment calls fine tuning. Slot 4 is fixed at 5, and
                        // the rest are 0.
                        retStrs[0] = AjustParameter[i][0];
                        retStrs[1] = AjustParameter[i][1];
                        retStrs[2] = AjustParameter[i][2];
                        retStrs[3] = AjustParameter[i][3];
                        retStrs[4] = 5;      //默认值
                        retStrs[5] = 0;
                        retStrs[6] = 0;
                        retStrs[7] = 0;
                        retStrs[8] = 0;
                        retStrs[9] = 0;     //默认值
                        retStrs[10] = 0;
                        retStrs[11] = 0;
                        retStrs[12] = AjustParameter[i][4];        //微调
                    }
                    else
                    {
                        // Same layout as the branch above, except that slots 5 and 6 take
                        // calibration bytes 5 and 6.
                        retStrs[0] = AjustParameter[i][0];
                        retStrs[1] = AjustParameter[i][1];
                        retStrs[2] = AjustParameter[i][2];
                        retStrs[3] = AjustParameter[i][3];
                        retStrs[4] = 5;      //默认值
                        retStrs[5] = AjustParameter[i][5];
                        retStrs[6] = AjustParameter[i][6];
                        retStrs[7] = 0;
                        retStrs[8] = 0;
                        retStrs[9] = 0;     //默认值
                        retStrs[10] = 0;
                        retStrs[11] = 0;
                        retStrs[12] = AjustParameter[i][4];        //微调
                    }
                }
                else
                {

                    for (int ii = 0; ii < MAXTKPARAM; ii++)
                        retStrs[ii] = lstResult[ii][i];
                }

                // The host form gets one tab for this channel and one tab for each parallel group
                // that contains it, all shown in a single modal dialog.
                SingleChannelTestMainFrom form = new SingleChannelTestMainFrom();
                SingleChannelTestForm frm = new SingleChannelTestForm(form, drIC, ((WaveForm.ChannelStatus)sender).Mark, retStrs,
                    lstResultStatus[i], iTKParameterOption, uParSetting, par_cmb_IC.Text, TKType);
                // Makes sure the dialog starts with only the groups that contain this channel.
                if (frm.listCombineChans.Count > 0) frm.listCombineChans.Clear();
                if (listCombineChans.Count > 0)  //通道调教页面添加测试页面
                {
                    // Channel number without the prefix. For example, "TK5" gives "5", which is
                    // then compared with the numbers in each group's comma list.
                    string strnum = ((WaveForm.ChannelStatus)sender).Mark;
                    strnum = strnum.Replace("TK", "");
                    foreach (CombineGroup itemgroup in listCombineChans)
                    {
                        string str = itemgroup.channels;
                        if (!string.IsNullOrEmpty(str))
                        {
                            string[] strschannels = str.Split(',');
                            // Exact element match after splitting. For example, group "2,5"
                            // contains "5" but group "15" does not.
                            if (strschannels.Contains(strnum))
                            {
                                CombineGroup grp = new CombineGroup();
                                grp.channels = itemgroup.channels;
                                grp.name = itemgroup.name;
                                grp.groupno = itemgroup.groupno;
                                // The copy gets one CombineChannels entry per channel in the
                                // group, each with MAXTKPARAM empty result strings. For example,
                                // group "2,5" gets entries "2" and "5".
                                string[] strs = grp.channels.Split(',');
                                if (strs.Length > 0)
                                {
                                    for (int j = 0; j < strs.Length; j++)
                                    {
                                        CombineChannels combinechans = new CombineChannels();
                                        combinechans.bAdjustedSucc = false;
                                        combinechans.channels = grp.channels;
                                        combinechans.channelNo = strs[j];
                                        combinechans.groupno = grp.groupno;
                                        combinechans.name = grp.name;
                                        for (int q = 0; q < MAXTKPARAM; q++)
                                        {
                                            combinechans.lstCombineResult.Add("");
                                        }
                                        grp.lstCombineChanns.Add(combinechans);
                                    }
                                }
                                frm.listCombineChans.Add(grp);
                            }
                        }
                    }
                }
                // Refresh redraws the clicked square before the modal dialog opens.
                csLst[i].Refresh();
                form.Add_TabPage(PublicClass.GetLanguageInfor("通道调教"), frm);
                //点击某个通道要同时打开相同组的并联通道选项卡
                for (int qq = 0; qq < listCombineChans.Count; qq++)
                {
                    // Walks the form's own groups rather than the dialog copies, because stored
                    // group results and the AjustParameterCombine row both belong to the original
                    // group.
                    CombineGroup groupItem = listCombineChans[qq];
                    for (int cc = 0; cc < frm.listCombineChans.Count; cc++)
                    {
                        // The group's own index qq selects the row of AjustParameterCombine
                        // used for defaults below and is the tab's group number.
                        if (groupItem.channels.Equals(frm.listCombineChans[cc].channels) && groupItem.name.Equals(frm .listCombineChans[cc].name))
                        {
                            //将前值赋给combinetestchannel
                            for (int dd=0; dd < groupItem.lstCombineChanns.Count; dd++)
                            {
                                // Finds this channel's entry in the original group. If none
                                // matches, retStrs keeps the values built for the single-channel
                                // tab.
                                if(groupItem.lstCombineChanns[dd].channelNo == ((WaveForm.ChannelStatus)sender).Mark.Replace("TK", ""))
                                {
                                    // An entry with no results, or an empty first result, has
                                    // never been tested in this group, so the group's calibration
                                    // row supplies the defaults.
                                    if (groupItem.lstCombineChanns[dd].lstCombineResult.Count == 0 || groupItem.lstCombineChanns[dd].lstCombineResult[0]=="")
                                    {
                                        if (!bSupportTKExpandParam)
                                        {
                                            retStrs[0] = AjustParameterCombine[qq][0];
                                            retStrs[1] = AjustParameterCombine[qq][1];
                                            retStrs[2] = AjustParameterCombine[qq][2];
                                            retStrs[3] = AjustParameterCombine[qq][3];
                                            retStrs[4] = 5;      //默认值
                                            retStrs[5] = 0;
                                            retStrs[6] = 0;
                                            retStrs[7] = 0;
                                            retStrs[8] = 0;
                                            retStrs[9] = 0;     //默认值
                                            retStrs[10] = 0;
                                            retStrs[11] = 0;
                                            retStrs[12] = AjustParameterCombine[qq][4];        //微调
                                        }
                                        else
                                        {
                                            retStrs[0] = AjustParameterCombine[qq][0];
                                            retStrs[1] = AjustParameterCombine[qq][1];
                                            retStrs[2] = AjustParameterCombine[qq][2];
                                            retStrs[3] = AjustParameterCombine[qq][3];
                                            retStrs[4] = 5;      //默认值
                                            retStrs[5] = AjustParameterCombine[qq][5];
                                            retStrs[6] = AjustParameterCombine[qq][6];
                                            retStrs[7] = 0;
                                            retStrs[8] = 0;
                                            retStrs[9] = 0;     //默认值
                                            retStrs[10] = 0;
                                            retStrs[11] = 0;
                                            retStrs[12] = AjustParameterCombine[qq][4];        //微调
                                        }
                                    }
                                    else
                                    {
                                        // Copies the stored group results for the entry whose
                                        // channelNo equals this channel's number. This is the same
                                        // entry matched above, found again through the group's
                                        // comma list.
                                        string[] strschannels = groupItem.channels.Split(',');
                                        for (int xxx = 0; xxx < strschannels.Length; xxx++)
                                        {
                                            if (strschannels[xxx].Equals(((WaveForm.ChannelStatus)sender).Mark.Replace("TK", "")))
                                            {
                                                for (int d = 0; d < groupItem.lstCombineChanns.Count; d++)
                                                {
                                                    if(strschannels[xxx].Equals(groupItem.lstCombineChanns[d].channelNo))
                                                    {
                                                        for (int id = 0; id < MAXTKPARAM; id++)
                                                        {
                                                            retStrs[id] = groupItem.lstCombineChanns[d].lstCombineResult[id];
                                                        }
                                                        
                                                        break;
                                                    }
                                           
                                                }
                                                break;
                                            }

                                        }
                                    }

                                    break;
                                }
                            }

                            // The group tab receives the group index qq, the comma list and the
                            // same status flags as the single-channel tab.
                            CombineForm frm1 = new CombineForm(qq, groupItem.channels, drIC, ((WaveForm.ChannelStatus)sender).Mark,
                                retStrs, lstResultStatus[i], iTKParameterOption, uParSetting,par_cmb_IC .Text,TKType);
                            // Tag holds the group's own channels string. After the dialog closes,
                            // the tab is found by comparing Control.Tag, an object, with ==, which
                            // is reference equality, so it matches only that same string instance.
                            frm1.Tag = groupItem.channels;
                            form.Add_TabPage(PublicClass.GetLanguageInfor("并联通道") + groupItem.name, frm1);
                            // Opens at most one group tab per group, even if several dialog copies
                            // match.
                            break;
                        }
                    }

                }

                // Blocks until the dialog closes. Everything below reads the dialog's results.
                form.ShowDialog();

                // bDone false means the run was not completed. Results, grid and completion state
                // stay unchanged, and only the colour is restored.
                if (frm.bDone == false)
                {
                    // Only a square that has finished a run and failed (BDefault and BRight both
                    // false) stays red. Squares that were never tested or last passed turn green.
                    if (!csLst[i].BRight && !csLst[i].BDefault)
                    {
                        csLst[i].SetColor = Color.Red;
                    }
                    else
                    {
                        csLst[i].SetColor = Color.Green;
                    }

                    csLst[i].Refresh();

                    return;
                }

                // A completed run clears BDefault and records pass or fail under the square's
                // Mark. A repeat run of the same channel replaces its earlier result.
                ChannelTestRet ret = new ChannelTestRet();
                if (frm.bResult == true)
                {

                    csLst[i].SetColor = Color.Green;
                    csLst[i].BDefault = false;
                    csLst[i].BRight = true;
                    ret.bSucc = true;
                    ret.name = csLst[i].Mark;
                    AddTestResult(ret);

                }
                else
                {
                    csLst[i].SetColor = Color.Red;
                    csLst[i].BDefault = false;
                    csLst[i].BRight = false;

                    ret.bSucc = false;
                    ret.name = csLst[i].Mark;
                    AddTestResult(ret);

                }
                csLst[i].Refresh();
                //记录状态值并记录结果
                for (int j = 0; j < frm.bStatus.Length; j++)
                    lstResultStatus[i][j] = frm.bStatus[j];

                // Stores every returned value in this channel's column of lstResult. The next
                // click reuses them instead of the calibration defaults.
                for (int j = 0; j < MAXTKPARAM; j++)
                {
                    //结果保存
                    lstResult[j][i] = frm.retStrs[j];
                }

                //处理CombineGroup集合中对应的测试页面
                if (listCombineChans.Count > 0)
                {
                    // For each group, finds the dialog tab whose control Tag is that group's
                    // channels string and copies its CombineForm results into this channel's entry
                    // in the original group.
                    for (int ii = 0; ii < listCombineChans.Count; ii++)
                    {
                        CombineGroup group = listCombineChans[ii];

                        for (int x = 0; x < form.GetTab().TabPages.Count; x++)
                        {
                            bool bFlag = false;
                            foreach (Control ctrl in form.GetTab().TabPages[x].Controls)
                            {
                                // Only CombineForm tabs get a Tag in this method, which the cast
                                // below relies on.
                                if (ctrl.Tag == group.channels)
                                {
                                    bFlag = true;
                                    string[] strschannels = group.channels.Split(',');
                                    for (int iii = 0; iii < strschannels.Length; iii++)
                                    {
                                        if (strschannels[iii].Equals(((WaveForm.ChannelStatus)sender).Mark.Replace("TK", "")))
                                        {
                                            for (int d = 0; d < group.lstCombineChanns.Count; d++)
                                            {
                                                if (strschannels[iii].Equals(group.lstCombineChanns[d].channelNo))
                                                {
                                                    for (int id = 0; id < MAXTKPARAM; id++)
                                                    {
                                                        group.lstCombineChanns[d].lstCombineResult[id] =((CombineForm)ctrl).retStrs[id];
                                                    }
                                                    break;
                                                }

                                            }
                                            break;
                                        }

                                    }
                                    break;
                                }
                            }

                            if (bFlag) break;
                        }
                    }

                    //发送按键之后，数据发送成功之后才激活并联通道页面的数据校验按钮
                    grp_AJZD_Main.Enabled = true;
                    // Enabled whenever any parallel group exists after a completed run, whether or
                    // not the run passed.
                    aj_btn_OutputConfig.Enabled = true;

                }



                // Rebuilds the grid so that it shows the values just written to lstResult.
                AddColumns(iChannels, strsHeader);

                // The key diagnosis controls are enabled only after every channel's latest result
                // passes.
                bChannelTestCompleted = CheckTestResult();
                if (bChannelTestCompleted)
                {
                    grp_AJZD_Main.Enabled = true;
                    grp_AJZD_Main_Right.Enabled = true;
                    btn_key_slider_test.Enabled = true;
                    aj_btn_StartStop.Enabled = true;
                    aj_btn_WaveForm.Enabled = true;
                    aj_btn_StartStop.Focus();
                }


            }
            catch (Exception)
            {

            }
            #endregion
        }

       

        /// <summary>
        /// 根据通道数调整datagridview的列宽
        /// </summary>
        /// <param name="iChannelsCount"></param>
        private void AdjustColumnsWidth(int iChannelsCount)
        {
            // Guards against division by zero. With no channels the column widths are left
            // unchanged.
            if (iChannelsCount == 0) return;
            // 120 pixels are held back and the rest is split evenly. For example, a width of 920
            // with 4 channels gives columns 200 pixels wide.
            int i = dataGV_ChannelTest.Size.Width - 120;
            int iStep = i / iChannelsCount;

            try
            {
                for (int j = 0; j < dataGV_ChannelTest.Columns.Count; j++)
                {
                    dataGV_ChannelTest.Columns[j].Width = iStep;


                }
                dataGV_ChannelTest.Refresh();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 生成dataGV_ChannelTest：每个通道一列，每个选中的测试参数一行，值取自lstResult
        /// </summary>
        /// <param name="iChannels">锁定的通道</param>
        /// <param name="strsHeader">行标题，与lstSelTKParIdx一一对应</param>
        private void AddColumns(int[] iChannels, string[] strsHeader)
        {
            try
            {
                dataGV_ChannelTest.Columns.Clear();
                // Columns are cleared first, so a null or empty channel list or missing headers
                // leaves an empty grid.
                if (iChannels == null || iChannels.Length == 0 || strsHeader == null) return;
                for (int i = 0; i < iChannels.Length; i++)
                {
                    dataGV_ChannelTest.Columns.Add("TK" + iChannels[i], "TK" + iChannels[i]);
                    dataGV_ChannelTest.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                for (int j = 0; j < strsHeader.Length; j++)
                {
                    // Row j shows lstResult row lstSelTKParIdx[j]. For example, with
                    // TKParameterOption bits 0 and 2 set, grid row 1 shows lstResult[2].
                    int iRow = dataGV_ChannelTest.Rows.Add();
                    dataGV_ChannelTest.Rows[iRow].HeaderCell.Value = strsHeader[j];
                    //未锁定过通道时没有结果
                    if (lstResult == null) continue;
                    for (int i = 0; i < iChannels.Length; i++)
                    {
                        dataGV_ChannelTest.Rows[iRow].Cells[i].Value = lstResult[lstSelTKParIdx[j]][i];
                    }
                }
                // Widths are recomputed after each rebuild because the new columns start at the
                // default width.
                AdjustColumnsWidth(iChannels.Length);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 重新定位ChannelStatus控件的位置
        /// </summary>
        private void AdjustChannelStatusLocation()
        {
            // Not reached while iChannels is null, because the only caller shown that can run
            // before locking is JaldaNo_Resize, which checks for null first.
            if (iChannels.Length == 0) return;
            // Uses ClientSize and reserves 10 pixels per channel. For example, width 410, height
            // 50 and 4 channels give 370 / 4 = 92 per step, so the squares are 50 by 50.
            int iStep = panel_ChannelStatus.ClientSize.Width-10*iChannels.Length;
            int iStepHeight = panel_ChannelStatus.ClientSize.Height;
            int iChannelStep = iStep / iChannels.Length;
            if (iChannelStep <= iStepHeight)
            {
                iStepHeight = iChannelStep;
            }
            try
            {
                int i = 0;
                // Clears and re-adds every square in csLst order, which is how the squares from
                // AddChannelStatus reach the panel.
                panel_ChannelStatus.Controls.Clear();
                foreach (WaveForm.ChannelStatus cs in csLst)
                {
                    cs.Location = new Point(i * iChannelStep, 1);
                    cs.Width = iStepHeight;
                    cs.Height = iStepHeight;
                    i++;

                    panel_ChannelStatus.Controls.Add(cs);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 重新计算选择通道的控件的位置
        /// </summary>
        private void AdjustChannelLocation()
        {
            if (CHS == null || CHS.Length == 0) return;
            // A throwaway checkbox with a wide sample label sets one cell size, so every channel
            // box gets the same width and height.
            CheckBox chk = new CheckBox();
            chk.Text = "TK100";
            SizeF sizeF = panel_Par_Channel.CreateGraphics().MeasureString("TK100", panel_Par_Channel.Font);
            // Columns that fit across the panel. For example, a preferred width of 55 gives 60
            // pixel cells, and a 400 pixel panel gives 6 columns.
            int iCol = panel_Par_Channel.ClientSize.Width / (chk.PreferredSize.Width + 5);

            int iHeight = chk.PreferredSize.Height+5;
            int iWidth = chk.PreferredSize.Width+5;
            try
            {
                for (int i = 0; i < CHS.Length; i++)
                {
                    // Fills rows left to right. With 6 columns, CHS[13] goes to column 1, row 2.
                    // If the panel is narrower than one cell, iCol is 0, the modulo throws, and
                    // the catch leaves the boxes where they were.
                    CHS[i].Location = new Point((i % iCol) * iWidth, (i / iCol) * iHeight);
                    CHS[i].Size = new Size(iWidth, chk.PreferredSize.Height);
                }
            }
            catch (Exception)
            {

            }

        }



        /// <summary>
        /// 根据当前Main界面大小，重新计算控件大小及位置
        /// </summary>
        private void JaldaNo_Resize(object sender, EventArgs e)
        {
            // Before iChannels is set, resizing lays out nothing, including the channel selection
            // boxes.
            if (iChannels == null)
            {
                return;
            }
            //计算DataGridview中的列宽
             AdjustColumnsWidth(iChannels.Length);
            //计算ChannelStatu通道显示大小
             AdjustChannelStatusLocation();
            //计算通道选择控件在ChannelPanel中的位置
             AdjustChannelLocation();
            
        }

        /// <summary>
        /// 全选/全不选
        /// </summary>
        private void par_chk_allSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < CHS.Length; i++)
                {
                    // Disabled boxes are always forced off, so "select all" never checks a channel
                    // the current IC does not support.
                    if (CHS[i].Enabled)
                        CHS[i].Checked = par_chk_allSelect.Checked;
                    else 
                        CHS[i].Checked = false;
                }
            }
            catch (Exception)
            {

            }       
        }

        private void par_chk_reSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every change of the reselect box, including programmatic ones, and
                // inverts only enabled boxes.
                for (int i = 0; i < CHS.Length; i++)
                {
                    if (CHS[i].Enabled)
                        CHS[i].Checked = !CHS[i].Checked;
                }
            }
            catch (Exception)
            {

            }
        }

        private void 菜单TESTToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #region 数据库处理
        /// <summary>
        /// 连接数据库，获取所有数据,iLG=1中文，0英文
        /// </summary>
        private void GetDBInfor()
        {
            try
            {
                // The language number is passed as a string, and GetDatas returns the whole
                // library as one DataSet.
                SYSQLite.AccessSQLite db = new SYSQLite.AccessSQLite(PublicClass.iLG.ToString());
                dsDBInfor = db.GetDatas();

                // The DataTableCollection indexer returns null for a missing table name, so a
                // library without a language table leaves PublicClass.dtLanguage as it was.
                if (dsDBInfor.Tables["Language"] != null)
                {
                    // Setting the primary key on column 0 makes DataRowCollection.Find usable for
                    // lookups by ID on both shared tables.
                    PublicClass.dtLanguage = dsDBInfor.Tables["Language"];
                    //设置ID为主键，方便查找
                    PublicClass.dtLanguage.PrimaryKey = new DataColumn[] { dsDBInfor.Tables["Language"].Columns[0] };
                }
                if (dsDBInfor.Tables["Analyze"] != null)
                {
                    PublicClass.dtAnalyze = dsDBInfor.Tables["Analyze"];
                    PublicClass.dtAnalyze.PrimaryKey = new DataColumn[] { dsDBInfor.Tables["Analyze"].Columns[0] };
                }

            }
            catch (Exception ex)
            {
                // On failure dsDBInfor stays null, and OperateDBInfor then leaves the IC list
                // empty.
                MessageBox.Show(ex.Message);
            }
        }

        private void OperateDBInfor()
        {
            try
            {
                int i = 0;
                //获取数据库信息
                GetDBInfor();
                if (dsDBInfor != null)
                {
                    par_cmb_IC.Items.Clear();
                    // Both the combo and the filter list are rebuilt from the IC table in row
                    // order.
                    if (listCombobox.Count > 0) listCombobox.Clear();
                    int iSum = dsDBInfor.Tables["IC"].Rows.Count;
                    for (int j = 0; j < iSum; j++)
                    {
                        par_cmb_IC.Items.Add(dsDBInfor.Tables["IC"].Rows[j]["ICName"].ToString());
                        listCombobox.Add(dsDBInfor.Tables["IC"].Rows[j]["ICName"].ToString());

                        // Remembers the last row whose name equals strICMode. With no match or an
                        // empty name, i stays 0, so the first IC is selected.
                        if (strICMode == dsDBInfor.Tables["IC"].Rows[j]["ICName"].ToString())
                        {
                            i = j;
                        }
                    }

                    if (par_cmb_IC.Items.Count > 0)
                    {
                        // Changing SelectedIndex fires par_cmb_IC_SelectedIndexChanged, which
                        // loads that IC's settings, including par_cmb_0's default.
                        par_cmb_IC.SelectedIndex = i;
                        try
                        {
                            // Runs after the IC handler, so the startup work mode replaces the
                            // IC's default. An empty or non-numeric workmode throws, and the
                            // default is kept.
                            par_cmb_0.SelectedIndex = Convert.ToInt32(workmode);
                        }
                        catch (Exception)
                        {

                        }

                    }

                }

            }
            catch (Exception)
            {
                
            }
        }

        #endregion

        #endregion
        #region 界面交互

        /// <summary>
        /// IC型号改变事件，根据当前型号匹配对应的参数、TK标题【需根据数据库中获取值】
        /// </summary>
        private void par_cmb_IC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking these boxes fires their handlers. The all-select handler clears
                // enabled channels, and every box is unchecked again further down.
                par_chk_reSelect.Checked = false;
                par_chk_allSelect.Checked = false;
                // Uses the text after the first colon. For example, "A:B" gives "B", and text with
                // no colon is used whole because IndexOf returns -1.
                string strICName = par_cmb_IC.Text.Substring(par_cmb_IC.Text.IndexOf(':') + 1);
                if (dsDBInfor != null)
                {
                    //第几行
                    int iCount = dsDBInfor.Tables["IC"].Rows.Count;
                    DataRow drSel = null;
                    for (int i = 0; i < iCount; i++)
                    {
                        // Names are compared exactly, and the first matching row wins.
                        if (dsDBInfor.Tables["IC"].Rows[i]["ICName"].ToString() == strICName)
                        {
                            // Since this is set to strICName on a match, the check at the end of
                            // the handler holds for every selection found in the library.
                            lastSelectICName = strICName;
                            drSel = dsDBInfor.Tables["IC"].Rows[i];
                            drIC = drSel;  //保存当前IC信息

                            //Type是否匹配
                            try
                            {
                                string strType = dsDBInfor.Tables["IC"].Rows[i]["Type"].ToString();
                                // An empty Type gives 0. A non-numeric value throws and leaves
                                // TKType at the previous IC's value.
                                if (String.IsNullOrEmpty(strType))
                                {
                                    TKType = 0;
                                }
                                else
                                {
                                    TKType = Convert.ToInt32(strType);
                                }
                            }
                            catch (Exception)
                            {
                            }

                            break;
                        }
                    }

                    if (drSel != null)
                    {
                        //获取参数值

                        #region 获取Check是否选择

                        try
                        {
                            // This pattern repeats for each support flag: a missing column or bad
                            // value resets the flag, while an empty value leaves the previous IC's
                            // setting in place.
                            if (!string.IsNullOrEmpty(drSel["SupportFS"].ToString()))
                                supportFS = Convert.ToInt32(drSel["SupportFS"].ToString());
                        }
                        catch (Exception ex)
                        {
                            supportFS = 0;
                        }

                        try
                        {
                            if (!string.IsNullOrEmpty(drSel["SupportFSNewProtocol"].ToString()))
                                bSupportFSNewProtocol = Convert.ToBoolean(drSel["SupportFSNewProtocol"].ToString());
                        }
                        catch (Exception ex)
                        {
                            bSupportFSNewProtocol = false;
                        }

                        try
                        {
                            if (!string.IsNullOrEmpty(drSel["SupportParallel"].ToString()))
                                bSupportParallel = Convert.ToBoolean(drSel["SupportParallel"].ToString());
                        }
                        catch (Exception ex)
                        {
                            bSupportParallel = false;
                        }

                        try
                        {
                            if (!string.IsNullOrEmpty(drSel["SupportCMODCfg"].ToString()))
                                bSupportCMODCfg = Convert.ToBoolean(drSel["SupportCMODCfg"].ToString());
                        }
                        catch (Exception ex)
                        {
                            bSupportCMODCfg = false;
                        }
                        try
                        {
                            if (!string.IsNullOrEmpty(drSel["SupportExpandParam"].ToString()))
                                bSupportTKExpandParam = Convert.ToBoolean(drSel["SupportExpandParam"].ToString());
                        }
                        catch (Exception)
                        {
                            bSupportTKExpandParam = false;
                        }

                        try
                        {
                            // Unlike the flags above, ARM is reset to false explicitly when its
                            // column is empty.
                            if (!string.IsNullOrEmpty(drSel["ARM"].ToString()))
                                bARMSerieIC = Convert.ToBoolean(drSel["ARM"].ToString());
                            else bARMSerieIC = false;
                        }
                        catch (Exception)
                        {
                            bARMSerieIC = false;
                        }

                        // Used as a bitmask, not a count: bit n enables CHS[n]. A parse failure
                        // here jumps to the outer catch and shows the message, so the rest of the
                        // IC setup is skipped.
                        iChannelPar = Convert.ToUInt64(drSel["ChannelCount"].ToString());
                        // Bits 0 to 15 choose which Lable/Value columns become visible parameter
                        // slots.
                        iParameterOption = Convert.ToInt32(drSel["ParameterOption"].ToString());

                        string str1 = drSel["TKToPin"].ToString();
                        string str2 = drSel["Pins"].ToString();
                        if (pinToChannelLst.Count > 0) pinToChannelLst.Clear();
                        // Each non-empty line is expected to be "TKn:pin". A line without a colon
                        // throws on strstk[1] and ends the handler through the outer catch.
                        string[] strtks = str1.Split('\n');
                        for (int j = 0; j < strtks.Length; j++)
                        {
                            if (strtks[j] == "\n" || strtks[j] == "") continue;
                            else
                            {
                                PINToTKChannel pintotk = new PINToTKChannel();

                                string[] strstk = strtks[j].Split(':');

                                pintotk.TK = strstk[0];
                                pintotk.pin = strstk[1];
                                // Every entry gets the same pin count, parsed from the row's Pins
                                // column.
                                pintotk.pinnum = Convert.ToInt32(str2);
                                pintotk.ICname = strICName;

                                // Removes the first two characters. For example, "TK12" gives
                                // "12", the same form that SetAllPar compares against.
                                string  stringtmp= strstk[0].Substring(2);  //去掉"TK"
                                

                                pintotk.curChannel = stringtmp;

                                pinToChannelLst.Add(pintotk);

                            }
                        }

                        //先将所有选项置为不选
                        foreach (CheckBox ckb in CHS)
                        {
                            // Clears selections left over from the previous IC before enabling
                            // boxes from the new mask.
                            ckb.Checked = false;
                        }
                        int iSum = 0;
                        for (; iSum < CHS.Length; iSum++)
                        {

                            // For example, a mask of 11 (binary 1011) enables TK0, TK1 and TK3 and
                            // disables all others.
                            if (((iChannelPar >> iSum) & 1) == 1)
                            {
                                CHS[iSum].Enabled = true;
                            }
                            else CHS[iSum].Enabled = false;


                        }
                        #endregion

                        #region 设置参数Value值

                        //参数索引
                        int iComboIndex = 0;

                        for (int j = 0; j < 16; j++)
                        {
                            // Each set bit fills the next free slot. For example, a
                            // ParameterOption of 5 sets bits 0 and 2, so slot 0 shows Lable0 and
                            // slot 1 shows Lable2.
                            if (((iParameterOption >> j) & 1) == 1)
                            {
                                // Column names come from the bit number: Lable j for the label,
                                // Value j for the list and Value j_Default for the default.
                                string strLableName = "Lable" + j.ToString();
                                string strValueName = "Value" + j.ToString();
                                string strValueDefault = strValueName + "_Default";

                                string strParaLab = drSel[strLableName].ToString();
                                bool sbLowpower = false;
                                bool sbDisenable = false;
                                for (int jj = 0; jj < parLabs.Length; jj++)
                                {
                                    if (parLabs[jj].Name.Replace("par_lab_", "") == iComboIndex.ToString())
                                    {
                                        // Only the exact string "Lowpower" turns on low-power
                                        // mode.
                                        if (!String.IsNullOrEmpty(supportlowpower) && supportlowpower.Equals("Lowpower"))
                                        {
                                            // Matches the same setting's label in any of the three
                                            // languages. In low-power mode both the label and its
                                            // combo are disabled.
                                            if (strParaLab.Equals("抗干扰设置") || strParaLab.Equals("抗幹擾設置") || strParaLab.Equals("Anti-interference"))
                                            {
                                                parLabs[jj].Visible = true;
                                                parLabs[jj].Enabled = false;
                                                parLabs[jj].Text = strParaLab;
                                                sbLowpower = true;
                                            }
                                            else
                                            {
                                                parLabs[jj].Visible = true;
                                                parLabs[jj].Text = strParaLab;
                                            }
                                        }
                                        else
                                        {
                                            parLabs[jj].Visible = true;
                                            parLabs[jj].Text = strParaLab;
                                        }

                                        // Listed names disable the label and the combo.
                                        if (disableItems.Contains(strParaLab))
                                        {
                                            sbDisenable = true;
                                            parLabs[jj].Enabled = false;
                                        }

                                        break;
                                    }
                                }
                                ComboBox cmbSel = null;

                                for (int jj = 0; jj < parCmbs.Length; jj++)
                                {
                                    // Finds the combo whose name suffix equals the slot index.
                                    if (parCmbs[jj].Name.Replace("par_cmb_", "") == iComboIndex.ToString())
                                    {
                                        cmbSel = parCmbs[jj];
                                        cmbSel.Visible = true;
                                        if (sbDisenable)
                                            cmbSel.Enabled = false;
                                        else cmbSel.Enabled = true;
                                        break;
                                    }
                                }
                                // The next set bit moves to the next slot.
                                iComboIndex++;
                                //获取值
                                string strValue = drSel[strValueName].ToString();
                                // OptDBValue gets the current value and its default so that the
                                // list can be rebuilt when the value is missing.
                                string strValueDef = drSel[strValueDefault].ToString();

                                //需要判断当前值是否存在项中，如果不存在则重新建立列表
                                PublicClass.OptDBValue(cmbSel, strValue, strValueDef);

                                // Disabled after OptDBValue, so low-power mode still shows the
                                // value but prevents changes.
                                if (sbLowpower)
                                {
                                    cmbSel.Enabled = false;
                                }
                            }


                        }
                        //隐藏未使用的参数
                        for (int j = iComboIndex; j < 14; j++)
                        {
                            // Hidden slots are skipped by GetOutputParInfor, so exported files
                            // list only this IC's parameters.
                            parLabs[j].Visible = false;
                            parCmbs[j].Visible = false;
                        }

                        #endregion


                        #region 获取测试通道信息并设置
                        int  iColParCount = 0; //记录当前TK下的参数

                        List<string> strsResultHeader = new List<string>();
                        // Bits 0 to 13 choose which test results appear as grid rows and result
                        // checkboxes.
                        iTKParameterOption = Convert.ToInt32(drSel["TKParameterOption"].ToString());
                        if (lstTKParIdx != null && lstTKParIdx.Count > 0) lstTKParIdx.Clear();
                        for (int j = 0; j < chkTDTestPar.Length; j++)
                        {
                            string strLableName = "TKLable" + j.ToString();
                            if (((iTKParameterOption >> j) & 1) == 1)
                            {
                                // Checkboxes are packed from index 0, so checkbox k shows the k-th
                                // set bit, not bit k.
                                chkTDTestPar[iColParCount].Checked = true;
                                chkTDTestPar[iColParCount].Visible = true;

                                strsResultHeader.Add(drSel[strLableName].ToString());//填至Header
                                chkTDTestPar[iColParCount].Text = drSel[strLableName].ToString();
                                iColParCount++;
                                // Records the bit number, which is the lstResult row shown for
                                // this header.
                                lstTKParIdx.Add(j);
                            }


                        }

                        // Assigns the same List object, not a copy, so clearing lstTKParIdx on the
                        // next IC change also empties lstSelTKParIdx.
                        lstSelTKParIdx = lstTKParIdx;  //对第一次的TKParIdx进行赋值，方便后续对值的处理
                        for (int j = iColParCount; j < chkTDTestPar.Length; j++)
                        {
                            chkTDTestPar[j].Checked = false;
                            chkTDTestPar[j].Visible = false;
                        }
                        strsHeader = strsResultHeader.ToArray();
                        // While iChannels is null, this only clears the grid.
                        AddColumns(iChannels, strsHeader);
                        #endregion
                    }
                }
                if (bLoadPar)
                {
                    // Applies the file imported by InputParInfor after this IC's combos exist.
                    SetAllPar();
                    bLoadPar = false;
                }
                //清空并联通道条目
                if(!string.IsNullOrEmpty(lastSelectICName)&& !string.IsNullOrEmpty(strICName)&& lastSelectICName.Equals(strICName))
                {
                    // Parallel groups belong to the previous IC, so they are dropped once the
                    // selected name is found.
                    if (listCombineChans!= null && listCombineChans.Count > 0)
                    {
                        listCombineChans.Clear();
                    }

                }


            }
            catch (Exception ex)
            {
                // Any exception not caught inside, such as a bad ChannelCount or TKToPin value, is
                // reported here, and the remaining setup is skipped.
                MessageBox.Show(ex.Message);
            }


        }


        /// <summary>
        /// btn_Par_Input点击事件，导入IC参数
        /// </summary>
        private void btn_Par_Input_Click(object sender, EventArgs e)
        {
            // Accepts both extensions and reads either through the same reader.
            openParFile.Filter = "tkp File(*.tkp)|*.tkp|tkpx File (*.tkpx)|*.tkpx";
            openParFile.FileName = "MySetting.tkp";
            if (openParFile.ShowDialog() == DialogResult.OK)
            {
                OptTxtFileClass txtFile = new OptTxtFileClass(openParFile.FileName);
                List<string> strLst = txtFile.ReadParFromFile();
                // Hands the lines to InputParInfor, which may switch the IC before applying them.
                InputParInfor(strLst);
                txtFile = null;
            }
        }
        /// <summary>
        /// par_btn_Output点击事件，导出IC参数
        /// </summary>
        private void par_btn_Output_Click(object sender, EventArgs e)
        {
            saveParFile.Filter = "tkp File(*.tkp)|*.tkp";
            saveParFile.FileName = "MySetting.tkp";
            if (saveParFile.ShowDialog() == DialogResult.OK)
            {
                OptTxtFileClass txtFile = new OptTxtFileClass(saveParFile.FileName);
                // The list layout must stay in step with SetAllPar, which reads it back.
                List<string> strLst = GetOutputParInfor();
                // WriteParToFile reports success as a bool. The message keys are looked up in the
                // language table.
                if (txtFile.WriteParToFile(strLst))
                {
                    MessageBox.Show(PublicClass.GetLanguageInfor("par_msg_outputsucc"));
                }
                else MessageBox.Show(PublicClass.GetLanguageInfor("par_mag_outputfail"));

                txtFile = null;
            }
        }
        private List<string> GetOutputParInfor()
        {
            // For example, with two visible combos and checked channel boxes whose texts are 2 and
            // 5, where 5 is green, the result is [IC, value0, value1, "2,5:1"].
            List<string> strLst = new List<string>();
            string strTemp = "";
            try
            {
                //获取IC型号
                strLst.Add(par_cmb_IC.Text);
                //获取参数值

                for (int i = 0; i < parCmbs.Length; i++)
                {
                    // Visible combos are written in slot order, which is the order SetAllPar
                    // assigns them back.
                    if (parCmbs[i].Visible)
                    {
                        strLst.Add(parCmbs[i].Text);
                    }


                }

                //获取需要检测KEY通道CheckBox.Checked为true
                strTemp = "";
                for (int i = 0; i < CHS.Length; i++)
                {
                    if (CHS[i].Checked)
                    {
                        // A LawnGreen background marks a channel exported with the ":1" suffix.
                        // SetAllPar restores that colour on import.
                        if (CHS[i].BackColor == Color.LawnGreen)
                            strTemp = strTemp + CHS[i].Text + ":1,";
                        else
                            strTemp = strTemp + CHS[i].Text + ",";
                    }
                }
                // Drops the trailing comma. With no channels checked, the last line is an empty
                // string.
                if (strTemp.Length > 0) strTemp = strTemp.Remove(strTemp.Length - 1);
                strLst.Add(strTemp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // After an exception, the partial list is still returned, and the caller writes it.
            return strLst;
        }
        private void InputParInfor(List<string> strLst)
        {
            try
            {
                // Set before the IC may change, so the change handler sees that an import is
                // pending.
                bLoadPar = true;
                strsLoadLst = strLst;
                if (par_cmb_IC.Text == strLst[0])
                {
                    SetAllPar();
                }
                else
                {
                    // If no item matches, nothing is applied. An empty list throws on index 0, and
                    // the bare catch ignores it.
                    for (int i = 0; i < par_cmb_IC.Items.Count; i++)
                    {
                        if (par_cmb_IC.Items[i].ToString() == strLst[0])
                        {
                            // This fires par_cmb_IC_SelectedIndexChanged, which rebuilds the
                            // combos and applies strsLoadLst through SetAllPar.
                            par_cmb_IC.SelectedIndex = i;
                            SetAllPar();
                            break;
                        }
                    }
                }
            }
            catch
            {
            }

        }

        private void SetAllPar()
        {
            try
            {
                for (int i = 1; i < strsLoadLst.Count - 1; i++)
                {
                    if (strsLoadLst[i].Contains(":"))//兼容带序号的参数格式
                    {
                        // Numbered entries keep the part after the first colon. For example,
                        // "3:High" gives "High".
                        parCmbs[i - 1].Text = (strsLoadLst[i].Split(':'))[1];
                    }
                    else
                        parCmbs[i - 1].Text = strsLoadLst[i];
                }

                // Unchecking select all fires its handler, which also clears the enabled channel
                // boxes.
                par_chk_allSelect.Checked = false;
                par_chk_reSelect.Checked = false;

                //先将全选去掉
                for (int i = 0; i < CHS.Length; i++)
                {
                    //串口通道选择
                    CHS[i].Checked = false;
                }
                //导入通道信息
                string[] strResults = strsLoadLst[strsLoadLst.Count - 1].Split(',');
                // The last line is split on commas. For example, "2,5:1,7" checks TK2, TK5 and TK7
                // and marks TK5 green.
                for (int i = 0; i < strResults.Length; i++)
                {
                    // RemoveEmptyEntries means "5:" yields one part. That entry then fails integer
                    // parsing, and the catch drops the rest of the channel list.
                    string[] spitem = strResults[i].Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    if(2==spitem.Length)
                    {
                        // The number must be a valid CHS index from 0 to 47, or the catch stops
                        // the import.
                        CHS[Convert.ToInt32(spitem[0])].Checked = true;
                        if ("1".Equals(spitem[1]))
                        {
                            CHS[Convert.ToInt32(spitem[0])].BackColor= Color.LawnGreen; //根据":1"标记设置通道类型
                            // The pin entry whose curChannel equals the number gets type 2. Only
                            // the first matching entry is changed.
                            for (int ij = 0; ij < pinToChannelLst.Count; ij++)
                            {
                                if (spitem[0] == pinToChannelLst.ElementAt(ij).curChannel)
                                {
                                    pinToChannelLst[ij].type = 2;
                                    break;
                                }
                            }
                        }
                    }
                    else
                     CHS[Convert.ToInt32(strResults[i].Replace("TK", ""))].Checked = true;
                }
                // Cleared so the loaded lines are not applied again. The catch below clears them
                // as well.
                strsLoadLst = null;
            }
            catch
            {
                strsLoadLst = null;
            }


        }
        #endregion

    }
}
