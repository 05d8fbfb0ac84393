using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WaveForm;
using System.Threading;
using System.Collections.Generic;
using System.Text;

namespace SELMEDOR
{
    /// <summary>
    /// Form for one touch-key channel. It runs alone or together with the groups in
    /// listCombineChans, whose settings and results live in CombineForm tabs on the main form.
    /// </summary>
    public class SingleChannelTestForm : Form
    {
        private const int MAXPARAM = 13;          //设置窗体数组的最大个数

        private const int numOfLeftParam_Old = 5;   //设置左侧值个数  不包含TK时钟 三种分辨率默认值（10bit 12bit 16bit）所影响的字段
        private const int numOfLeftParam_New = 7;   //设置左侧值个数  不包含TK时钟 三种分辨率默认值（10bit 12bit 16bit）所影响的字段
        private const int numofRightParam = 6;    //设置右侧值个数
        
		/// <summary>
		/// Filled by the caller. Entry k belongs to tab page k + 1 of the main form.
		/// </summary>
		public System.Collections.Generic.List<CombineGroup> listCombineChans= new System.Collections.Generic.List<CombineGroup>();
        private System.Windows.Forms.Panel panel_BK;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label sig_lab_ParSet;
        private System.Windows.Forms.Label TKLabel_5;
        private System.Windows.Forms.Label TKLabel_4;
        private System.Windows.Forms.Label TKLabel_3;
        private System.Windows.Forms.Label TKLabel_2;
        private System.Windows.Forms.Label TKLabel_1;
        private System.Windows.Forms.Label TKLabel_0;
        private System.Windows.Forms.ComboBox TKCmb_0;
        private System.Windows.Forms.Label sig_lab_CondInformation;
        private System.Windows.Forms.Label sig_lab_Cond;
        private System.Windows.Forms.TextBox TKTxt_12;
        private System.Windows.Forms.TextBox TKTxt_11;
        private System.Windows.Forms.TextBox TKTxt_10;
        private System.Windows.Forms.TextBox TKTxt_9;
        private System.Windows.Forms.TextBox TKTxt_8;
        private System.Windows.Forms.TextBox TKTxt_7;
        private System.Windows.Forms.ComboBox TKCmb_5;
        private System.Windows.Forms.ComboBox TKCmb_4;
        private System.Windows.Forms.ComboBox TKCmb_3;
        private System.Windows.Forms.ComboBox TKCmb_2;
        private System.Windows.Forms.ComboBox TKCmb_1;
        private System.Windows.Forms.Label TKLabel_12;
        private System.Windows.Forms.Label TKLabel_11;
        private System.Windows.Forms.Label TKLabel_10;
        private System.Windows.Forms.Label TKLabel_9;
        private System.Windows.Forms.Label TKLabel_8;
        private System.Windows.Forms.Label lab_TK;
        private System.Windows.Forms.Label sig_lab_CurrChannel;
        private System.Windows.Forms.Label lab_Information;
        private System.Windows.Forms.Label TKLabel_7;
        private System.Windows.Forms.Button sig_btn_WaveData;
        private System.Windows.Forms.Button sig_btn_StartStop;
        private System.Windows.Forms.Timer timer_Status; 
        private Channel channel_TK;
        private ComboBox TKCmb_6;
        private Label TKLabel_6;
        private ToolTip toolTip1;

        DataRow drIC = null;
        private System.Windows.Forms.ComboBox[] TKCmbs = null;
        private System.Windows.Forms.TextBox[] TKTxts = null;
        private System.Windows.Forms.Label[] TKLabs = null;

        private string strTK = "";

        /// <summary>
        /// Parameter codes and result texts handed back to the main form. GetResult replaces the
        /// array after every analysis.
        /// </summary>
        public string[] retStrs = new string[12];
        public string[][] retStrsForCombine = null;
        public List<bool[]> retStatus = new List<bool[]>();
        /// <summary>
        /// Read by the caller after a run. It is true only if the capture succeeded and every
        /// metric passed.
        /// </summary>
        public bool bResult = false;
        public bool bDone = false;
        private int oErrorCode = -1;
        private string oErrorMsg = "";
        private string setICHA = "0";
        /// <summary>
        /// Passed unchanged to the analysis call.
        /// </summary>
        public int tkType = 0; //0 表示主板  1 表示子板

        public bool[] bStatus = null;
        //修改单TK和组合TK的状态
        public ushort[] uParSettingSingleChannel = new ushort[16];
        private string IC_Type = "";
        private byte[][] AjustParameterCombine = null;

        private SingleChannelTestMainFrom singletestMainfrm = null;

        public bool bSupportExpandParm = false;
        public bool bSupportNewDB = false;
        private ushort VDD = 0;

        Thread td = null;
        private System.ComponentModel.IContainer components = null;

        public SingleChannelTestForm()
        {
            InitializeComponent();
            MultLanguageInit();        	
        }
        public SingleChannelTestForm(SingleChannelTestMainFrom mainfrm
            , DataRow dr
            , string tk
            , object[] objs
            , bool[] bStatus
            , int iTKParameterOption
            , ushort[] uParSetting
            ,string IC_type
            ,int type = 0)
        {
            InitializeComponent();
            tkType = type;
            // uParSetting carries the 13 parameter values followed by VDD at index MAXPARAM, so it
            // must have at least 14 entries.
            VDD = uParSetting[MAXPARAM];

            #region 判断是否为新单TK调试参数设计
            // The DataRow indexer throws for a missing column, and Convert.ToBoolean throws for
            // text that is not a boolean. Either way bSupportNewDB stays false and the 6-combo
            // layout is used.
            try
            {
                if (dr["SupportExpandParam"] != null)
                {
                    bSupportExpandParm = Convert.ToBoolean(dr["SupportExpandParam"].ToString());
                    bSupportNewDB = true;
                }
            }
            catch (Exception)
            {
                bSupportNewDB = false;
            }
            #endregion

            #region 界面排版

            // The two layouts differ only in whether TKCmb_6 and TKLabel_6 take part. TKLabs order
            // defines what bit i of iTKParameterOption means. In the old layout entry 6 is
            // TKLabel_7, so the data row is bit 6 there and bit 7 in the new layout.
            if (bSupportNewDB)
            {
                TKCmbs = new ComboBox[] { TKCmb_0, TKCmb_1, TKCmb_2, TKCmb_3, TKCmb_4, TKCmb_5, TKCmb_6 };
                TKLabs = new Label[] { TKLabel_0, TKLabel_1, TKLabel_2, TKLabel_3, TKLabel_4, TKLabel_5, TKLabel_6, TKLabel_7, TKLabel_8, TKLabel_9, TKLabel_10, TKLabel_11, TKLabel_12 };
                TKTxts = new TextBox[] { TKTxt_7, TKTxt_8, TKTxt_9, TKTxt_10, TKTxt_11, TKTxt_12 };
            }
            else
            {
                TKCmbs = new ComboBox[] { TKCmb_0, TKCmb_1, TKCmb_2, TKCmb_3, TKCmb_4, TKCmb_5 };
                TKLabs = new Label[] { TKLabel_0, TKLabel_1, TKLabel_2, TKLabel_3, TKLabel_4, TKLabel_5, TKLabel_7, TKLabel_8, TKLabel_9, TKLabel_10, TKLabel_11, TKLabel_12 };
                TKTxts = new TextBox[] { TKTxt_7, TKTxt_8, TKTxt_9, TKTxt_10, TKTxt_11, TKTxt_12 };
            }
            #endregion

            singletestMainfrm = mainfrm;
            strTK = tk;
            drIC = dr;
            //为了便于后面读取当前调试的通道，环路ram的值
            lab_TK.Text = strTK;
            channel_TK.Mark = strTK;
            // The array reference is shared with the caller, not copied.
            uParSettingSingleChannel = uParSetting;
            IC_Type = IC_type;

            // Must run before the visibility loop, which compares label texts that SetComboxItem
            // loads from drIC. GetControlValueText below also needs the combo items and Tags set
            // up here.
            SetComboxItem();
            MultLanguageInit();
            try
            {
                int iLen = 0;
                iLen = TKCmbs.Length;
                if (!bSupportNewDB)
                    iLen = 6;
                else
                    iLen = 7;

                #region 界面显示
                // For i < iLen the row is label plus combo i; above that it is label plus result
                // box i - iLen. For example, in the new layout i = 9 shows TKTxt_9, entry 2 of
                // TKTxts.
                for (int i = 0; i < TKLabs.Length; i++)
                {
                    if (((iTKParameterOption >> i) & 1) == 1)
                    {
                        if (i < iLen)  
                        {
                            TKLabs[i].Visible = true;
                            TKCmbs[i].Visible = true;
                        }
                        else
                        {
                            TKLabs[i].Visible = true;
                            TKTxts[i - (iLen)].Visible = true;
                        }

                        //如果是阈值和阈值系数添加鼠标监听事件，让用户知道八位16进制如何分布
                        if ("阈值系数" == TKLabs[i].Text || "阈值" == TKLabs[i].Text)
                        {
                            TKCmbs[i].MouseEnter += new EventHandler(TKCmbs_MouseEnter);
                            TKCmbs[i].MouseLeave += new EventHandler(TKCmbs_Mouseleaved);
                        }
                    }
                }
                #endregion

                this.bStatus = bStatus;
                // objs must hold at least 13 values and bStatus at least 6. objs[6] is read even
                // in the old layout. Combo values are stored codes and are mapped to their display
                // text. Any exception here leaves the remaining boxes as they are.
                if (objs != null)
                {
                    TKCmb_0.Text = GetControlValueText(TKCmb_0, objs[0].ToString());
                    TKCmb_1.Text = GetControlValueText(TKCmb_1, objs[1].ToString());
                    TKCmb_2.Text = GetControlValueText(TKCmb_2, objs[2].ToString());
                    TKCmb_3.Text = GetControlValueText(TKCmb_3, objs[3].ToString());
                    TKCmb_4.Text = GetControlValueText(TKCmb_4, objs[4].ToString());
                    TKCmb_5.Text = GetControlValueText(TKCmb_5, objs[5].ToString());
                    TKCmb_6.Text = GetControlValueText(TKCmb_6, objs[6].ToString());

                    TKTxt_7.Text = objs[7].ToString();
                    //如果有颜色为红色的显示
                    TKTxt_7.ForeColor = !bStatus[0] ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                    TKTxt_8.Text = objs[8].ToString();
                    TKTxt_8.ForeColor = !bStatus[1] ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                    TKTxt_9.Text = objs[9].ToString();
                    TKTxt_9.ForeColor = !bStatus[2] ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                    TKTxt_10.Text = objs[10].ToString();
                    TKTxt_10.ForeColor = !bStatus[3] ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                    TKTxt_11.Text = objs[11].ToString();
                    TKTxt_11.ForeColor = !bStatus[4] ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                    TKTxt_12.Text = objs[12].ToString();
                    TKTxt_12.ForeColor = !bStatus[5] ? System.Drawing.Color.Red : System.Drawing.Color.Black;
                }
            }
            catch (Exception)
            { }

            //设置波形查看按扭显示方式
            if (PublicClass.iWaveFlag == 1)
                sig_btn_WaveData.Visible = false;
        }
        #region 组合TK参数设置窗口设置窗口将阈值系数给显示出来
        //由于TK1阈值系数单位与其它不同，所以需要提醒一下，因定义的八位数，因此特地在此显示16进制的分布
        private void TKCmbs_MouseEnter(object sender, EventArgs e)
        {
            // Shows the threshold hint for 5 seconds on the hovered combo; Mouseleaved hides it
            // early.
            try
            {
                //设置文字提示显示的时间。
                toolTip1.AutomaticDelay = 100;
                toolTip1.Show(PublicClass.GetLanguageInfor("Thredhold"), (ComboBox)sender, 5000);
            }
            catch (Exception)
            { }
        }
        //离开控件时关闭提示窗口
        private void TKCmbs_Mouseleaved(object sender, EventArgs e)
        {
            try
            {
                toolTip1.Hide((ComboBox)sender);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region 设置下拉框选项
        /// <summary>
        /// 设置下拉框选项
        /// </summary>
        private void SetComboxItem()
        {
            try
            {
                for (int i = 0; i < MAXPARAM; i++)
                {
                    string tkLable = "TKLable" + i.ToString();
                    string tkValue = "TKValue" + i.ToString();
                    string tkValue_default = tkValue + "_Default";
                    string text = drIC[tkLable].ToString();

                    #region 标题
                    for (int k = 0; k < TKLabs.Length; k++)
                    {
                        if (TKLabs[k].Name.Replace("TKLabel_", "") == i.ToString())
                        {
                            TKLabs[k].Text = text;
                            break;
                        }
                    }
                    #endregion

                    #region 下拉值
                    ComboBox cbo = null;
                    bool bIsExists = false;
                    for (int k = 0; k < TKCmbs.Length; k++)
                    {
                        if (TKCmbs[k].Name.Replace("TKCmb_", "") == i.ToString())
                        {
                            cbo = TKCmbs[k];
                            bIsExists = true;
                            break;
                        }
                    }

                    // Value columns are read only for indices that have a combo in TKCmbs, so
                    // result rows need only their label column.
                    if (bIsExists)
                    {
                        string strtkValue = drIC[tkValue].ToString();
                        string strtkValue_default = drIC[tkValue_default].ToString();
                        PublicClass.OptDBValue(cbo, strtkValue, strtkValue_default);
                    }
                    #endregion
                }
            }
            catch (Exception)
            { }
        }
        #endregion

        private void btn_WaveData_Click(object sender, EventArgs e)
        {
            List<byte[]> byPar = null;
            // setICHA must be refreshed from TKTxt_12 before GetParInfor, which sends it as byte
            // 4.
            setICHA = TKTxt_12.Text;

            bool bSet = GetParInfor(out byPar,out oErrorMsg);
            if (bSet)
            {
                // strTK must be "TK" followed by a channel number.
                WaveDataForm wformfrm = new WaveDataForm(-1,true,new int[]{ Convert.ToInt32(strTK.Replace("TK","")) }, byPar,VDD,"");
                wformfrm.ShowDialog();
            }
            else
            {
                MessageBox.Show(oErrorMsg);
            }
        }

        /// <summary>
        /// TKTxt_12 is both an input and a result box. Its text is saved into setICHA before all
        /// result boxes are cleared and is then written back, because GetParInfor sends setICHA to
        /// the device.
        /// </summary>
        private void btn_StarStop_Click(object sender, EventArgs e)
        {
            try
            {
                setICHA = TKTxt_12.Text;

                foreach (TextBox txt in TKTxts)
                {
                    txt.Text = "";
                }

                //清掉数据
                TKTxt_12.Text = setICHA;
                sig_lab_CondInformation.Text = "";

            }
            catch
            { }

            // Any group selected on the main form switches to the combined capture; otherwise only
            // this channel runs.
            if (listCombineChans.Count > 0)
                BtnStarStopFuncContainCombine();
            else
                BtnStarStopFunc();
        }

        private void channel_TK_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Toggles the channel icon every 500 ms while a capture runs. Any color other than
        /// LightBlue switches to LightBlue first. The run code disables the timer and sets a final
        /// color.
        /// </summary>
        private void timer_Status_Tick(object sender, EventArgs e)
        {
            if (channel_TK.SetColor == System.Drawing.Color.LightBlue)
            {
                channel_TK.SetColor = System.Drawing.Color.LightPink;                
            }
            else
            {
                channel_TK.SetColor = System.Drawing.Color.LightBlue;
            }
            channel_TK.Refresh();
        }

        private void ShowInformation(string str)
        {
            lab_Information.Text = str;
        }

        private void SetChannelColor(Color color)
        {
            channel_TK.SetColor = color;
            channel_TK.Refresh();
        }
        /// <summary>
        /// Tag holds a string[] of codes parallel to Items. This maps a code to its display text.
        /// It returns "" if the code is not listed, and the code itself when there is no Tag.
        /// </summary>
        private string GetControlValueText(ComboBox c, string value)
        {
            string text = "";
            if (c.Tag != null)
            {
                string[] items = (string[])c.Tag;
                for (int i = 0; i < items.Length; i++)
                {
                    if (string.Equals(items[i], value))
                    {
                        if (c.Items[i] != null)
                            text = c.Items[i].ToString();
                        break;
                    }
                }
            }
            else
                text = value;
            return text;
        }
        /// <summary>
        /// Inverse of GetControlValueText: maps display text to code. It returns "" when the
        /// current text matches no item, and Convert.ToByte then throws on it.
        /// </summary>
        private string GetControlText(ComboBox c)
        {
            string text = "";
            if (c.Tag != null)
            {
                for (int i = 0; i < c.Items.Count; i++)
                {
                    if (string.Equals(c.Items[i].ToString(),c.Text))
                    {
                        string[] items = (string[])c.Tag;
                        if (items != null)
                            text = items[i];
                        break;
                    }
                }
            }
            else
                text = c.Text;
            return text;
        }
        /// <summary>
        /// Runs on the worker thread started by BtnStarStopFunc. The sequence is capture, stop
        /// command, analysis, display, then GetResult so the main form can read retStrs. The
        /// analysis, display and GetResult run on the UI thread through Invoke.
        /// </summary>
        private void Running()
        {
            try
            {
                try
                {
                    string information = "";
                    byte HA = 0;
                    //读取参数
                    ushort[] BaseLine = new ushort[PublicClass.iReadCount];
                    ushort[] RawData = new ushort[PublicClass.iReadCount];

                    // This local bDone shadows the field of the same name, so the field keeps what
                    // BtnStarStopFunc set.
                    bool bDone = PublicClass.SingleChannelTest(lab_Information, out BaseLine, out RawData, out oErrorCode, out oErrorMsg);
                    // bResult starts as the capture outcome and is cleared below by any failing
                    // metric.
                    bResult = bDone;
                    //停止
                    if (bDone)
                    {
                        //停止采样
                        bDone = PublicClass.cmd_touch_singlechannel_stop(out HA, out oErrorCode, out oErrorMsg);
                        if (!bDone && oErrorCode != 0)
                            MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorCode);

                        this.Invoke(new MethodInvoker(delegate ()
                        {
                        // The HA returned by the stop command must reach TKTxt_12 before
                        // TKCFGvalue6 is read from it below. The sixth result value later
                        // overwrites it.
                        TKTxt_12.Text = HA.ToString();
                        information = PublicClass.GetLanguageInfor("sig_step4"); 
                        ShowInformation(information);
                        try
                        {
                            // A new array, so the one the caller handed to the constructor is left
                            // unchanged.
                            bStatus = new bool[6];
                            Touch_Key_Algorithm.TKAlgorithmClass.TKReslult TKTkeyAnalysisReslult = new Touch_Key_Algorithm.TKAlgorithmClass.TKReslult();
                            Touch_Key_Algorithm.TKAlgorithmClass.TKCFG tkCFG = new Touch_Key_Algorithm.TKAlgorithmClass.TKCFG();
                            // Each combo's code must parse as 0–255. An empty or out-of-range code
                            // throws, skips the whole display below and leaves bStatus all false,
                            // but GetResult still runs.
                            tkCFG.TKCFGvalue1 = Convert.ToByte(GetControlText(TKCmb_0));
                            tkCFG.TKCFGvalue2 = Convert.ToByte(GetControlText(TKCmb_1));
                            tkCFG.TKCFGvalue3 = Convert.ToByte(GetControlText(TKCmb_2));
                            tkCFG.TKCFGvalue4 = Convert.ToByte(GetControlText(TKCmb_3));
                            tkCFG.TKCFGvalue5 = Convert.ToByte(GetControlText(TKCmb_4));
                            tkCFG.TKCFGvalue6 = Convert.ToByte(TKTxt_12.Text);
                            TKTkeyAnalysisReslult.condinformation = PublicClass.GetLanguageInfor("sig_lab_condinformation");// 无成功于无成功时的前缀
                            TKTkeyAnalysisReslult.CPCapability = PublicClass.GetLanguageInfor("CPCapability");
                            TKTkeyAnalysisReslult.SNR = PublicClass.GetLanguageInfor("SNR");
                            TKTkeyAnalysisReslult.DiffValue = PublicClass.GetLanguageInfor("DiffValue");
                            TKTkeyAnalysisReslult.DataAjustValue = PublicClass.GetLanguageInfor("DataAjustValue");

                            //多种分辨率 需要传参已知当摩格格数据个数
                            Touch_Key_Algorithm.TKAlgorithmClass.SOCAPI_SingleChannelDebug(JaldaNo.bARMSerieIC, PublicClass.iLG, IC_Type, uParSettingSingleChannel, ref tkCFG, BaseLine,RawData, ref TKTkeyAnalysisReslult, tkType);

                            bStatus[0] = TKTkeyAnalysisReslult.TKreslult1;
                            bStatus[1] = TKTkeyAnalysisReslult.TKreslult2;
                            bStatus[2] = TKTkeyAnalysisReslult.TKreslult3;
                            bStatus[3] = TKTkeyAnalysisReslult.TKreslult4;
                            bStatus[4] = TKTkeyAnalysisReslult.TKreslult5;
                            bStatus[5] = TKTkeyAnalysisReslult.TKreslult6;

                            TKTxt_7.Text = TKTkeyAnalysisReslult.TKreslultvalue1.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult1)
                                TKTxt_7.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_7.ForeColor = System.Drawing.Color.Red;
                                bResult = false;          //2018/01/02 修改  有一个参数为红 成功标志 bResult = false
                            }

                            TKTxt_8.Text = TKTkeyAnalysisReslult.TKreslultvalue2.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult2)
                                TKTxt_8.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_8.ForeColor = System.Drawing.Color.Red;
                                bResult = false;
                            }

                            TKTxt_9.Text = TKTkeyAnalysisReslult.TKreslultvalue3.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult3)
                                TKTxt_9.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_9.ForeColor = System.Drawing.Color.Red;
                                bResult = false;
                            }

                            TKTxt_10.Text = TKTkeyAnalysisReslult.TKreslultvalue4.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult4)
                                TKTxt_10.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_10.ForeColor = System.Drawing.Color.Red;
                                bResult = false;
                            }

                            TKTxt_11.Text = TKTkeyAnalysisReslult.TKreslultvalue5.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult5)
                                TKTxt_11.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_11.ForeColor = System.Drawing.Color.Red;
                                bResult = false;
                            }

                            TKTxt_12.Text = TKTkeyAnalysisReslult.TKreslultvalue6.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult6)
                                TKTxt_12.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_12.ForeColor = System.Drawing.Color.Red;
                                bResult = false;
                            }

                            sig_lab_CondInformation.Text = TKTkeyAnalysisReslult.TKDefiningCondition;
                            timer_Status.Enabled = false;

                            if (bResult)
                            {
                                SetChannelColor(System.Drawing.Color.Green);
                                lab_Information.ForeColor = System.Drawing.Color.Black;
                                sig_lab_CondInformation.ForeColor = System.Drawing.Color.Black;
                                ShowInformation(PublicClass.GetLanguageInfor("当前通道调试成功."));

                                // Falls back to the step text when the lookup yields an empty
                                // string.
                                if (string.IsNullOrEmpty(lab_Information.Text))
                                    ShowInformation(PublicClass.GetLanguageInfor("sig_step5"));
                            }
                            else
                            {
                                SetChannelColor(System.Drawing.Color.Red);
                                lab_Information.ForeColor = System.Drawing.Color.Red;
                                sig_lab_CondInformation.ForeColor = System.Drawing.Color.Red;
                                ShowInformation(PublicClass.GetLanguageInfor("当前通道调试失败."));

                                if (string.IsNullOrEmpty(lab_Information.Text))
                                    ShowInformation(PublicClass.GetLanguageInfor("sig_step5"));

                            }

                            // The "…1" caption marks the idle state. BtnStarStopFunc compares the
                            // caption with it to choose between start and stop, so every exit path
                            // must restore it.
                            sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");


                        }
                        catch (Exception e2)
                        {
                            Console.WriteLine(e2.Message);
                            bResult = false;
                            timer_Status.Enabled = false;
                            sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
                        }


                        //把调试值回传给主界面
                        GetResult();
                        }));
                    }
                    //没调试成功
                    else
                    {
                        //停止采样
                        bDone = PublicClass.cmd_touch_singlechannel_stop(out HA, out oErrorCode, out oErrorMsg);
                        if (!bDone && oErrorCode != 0)
                            MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorCode);

                        this.Invoke(new MethodInvoker(delegate ()
                        {
                        timer_Status.Enabled = false;
                        SetChannelColor(System.Drawing.Color.Yellow);
                        sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
                        }));

                    }
                }
                catch (Exception)
                {
                }
            }
            finally
            {
            }
        }

        private void SigleChannelTestAndCombineRunning()
        {
            // 调试中关闭窗口后 Invoke 会失败，此时结果已无处显示
            try
            {
                SigleChannelTestAndCombine();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 单通道与组合通道一起调试（在工作线程中运行，界面控件经 Invoke 在界面线程中读写）
        /// </summary>
        private bool SigleChannelTestAndCombine()
        {
            //主界面选中的单通道
            int oErrorCode;
            string oErrorMsg;
            bool bDone = false;

            //主界面选中的组合通道
            byte chcount = (byte)(listCombineChans.Count + 1);

            
            //开始调试组合通道
            bDone = PublicClass.cmd_touch_keydiagnosis_start(chcount, out oErrorCode, out oErrorMsg);
            byte[] cmdset = new byte[32];
            cmdset[0] = 0xFF;
            cmdset[1] = 0xFF;
            cmdset[2] = 0x00;
            cmdset[3] = 0x00;
            cmdset[4] = 0x0B;
            cmdset[5] = 0x00;

            // Bytes 6–7 and 8–9 both carry chcount, low byte first. Bytes 10–11 are always 0
            // because chcount is a byte.
            cmdset[6] = (byte)(chcount & 0xFF);
            cmdset[7] = (byte)((chcount & 0xFF00) >> 8);

            cmdset[8] = (byte)(chcount & 0xFF);
            cmdset[9] = (byte)((chcount & 0xFF00) >> 8);

            cmdset[10] = (byte)((chcount & 0xFF0000) >> 16);
            cmdset[11] = (byte)((chcount & 0xFF000000) >> 24);

            //支持多种分辨率
            byte[] bVDD = new byte[2];
            bVDD = BitConverter.GetBytes(VDD);
            cmdset[26] = bVDD[0];
            cmdset[27] = bVDD[1];

            byte[] lenWrite = new byte[2];
            bDone = PublicClass.cmd_CombineChannels_Set(cmdset, out lenWrite, out oErrorCode, out oErrorMsg);
            if (!bDone)
            {
                MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                this.Invoke(new MethodInvoker(delegate ()
                {
                timer_Status.Enabled = false;
                sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
                }));
                return bDone;
            }

            // Index 0 is this form's own channel, numbered from lab_TK. Index i ≥ 1 is group i -
            // 1. Its CombineForm must sit on tab page i of the main form.
            this.Invoke(new MethodInvoker(delegate ()
            {
            for (int i = 0; i < chcount; i++)
            {
                List<byte[]> byPar = null;

                if(i == 0)
                {
                    
                    //获取界面参数，并根据参数设置进行调试
                    bDone = GetParInfor(out byPar, out oErrorMsg);
                    if (bDone)
                    {

                        byte HA = Convert.ToByte(lab_TK.Text.Replace("TK", ""));

                        bDone = PublicClass.cmd_touch_keydiagnosis_setting(byPar[0], HA, out oErrorCode, out oErrorMsg);
                    }
                }
                else
                {
                    // Control.Tag is object, so == compares references here. The CombineForm must
                    // have been tagged with this very channels instance, not an equal copy.
                    foreach(Control ctr in singletestMainfrm.GetTab().TabPages[i].Controls)
                    {
                        if(ctr.Tag == listCombineChans[i - 1].channels)
                        {
                            bDone = ((CombineForm)ctr).GetParInfor(out byPar, out oErrorMsg);
                            if (bDone)
                            {
                                // Groups send their group number as the channel byte instead of a
                                // TK number.
                                byte HA = listCombineChans[i - 1].groupno;
                                
                                bDone = PublicClass.cmd_touch_keydiagnosis_setting(byPar[0], HA, out oErrorCode, out oErrorMsg);
                            }
                            break;
                        }
                    }
                }
            }
            }));
            ushort[][] BaseLines = new ushort[chcount][];
            ushort[][] RawDatas = new ushort[chcount][];
            BaseLines = new ushort[chcount][];
            RawDatas = new ushort[chcount][];
            for (int i = 0; i < chcount; i++)
            {
                BaseLines[i] = new ushort[PublicClass.iReadCount * 3];
                RawDatas[i] = new ushort[PublicClass.iReadCount * 3];
            }

            ushort[] BaseLine = null;
            ushort[] RawData = null;
            //同时采集多个调试通道的数据
            bDone = PublicClass.MultChannelTestEx(lab_Information, chcount, out BaseLine,out RawData, out oErrorCode, out oErrorMsg);

            // The stop button and FormClosing set this flag. When it is set, the captured data is
            // ignored and only the diagnosis stop is sent.
            if (!PublicClass.multiChannelThreadStopFlag)
            {
                //停止
                if (bDone)
                {
                    // Samples arrive interleaved frame by frame: sample j of channel i sits at j *
                    // chcount + i. With chcount = 3, frame 2 fills indices 6, 7 and 8 for channels
                    // 0, 1 and 2. A trailing partial frame is dropped by the integer division.
                    // iFrame must not exceed iReadCount * 3, the size of each per-channel buffer.
                    int iFrame = BaseLine.Length / chcount;
                    for (int j = 0; j < iFrame; j++)
                    {
                        for (int i = 0; i < chcount; i++)
                        {
                            //单个调试通道
                            if (i == 0)
                            {
                                BaseLines[i][j] = BaseLine[j * chcount + i];
                                RawDatas[i][j] = RawData[j * chcount + i];
                            }
                            else
                            {
                                BaseLines[i][j] = BaseLine[j * chcount + i];
                                RawDatas[i][j] = RawData[j * chcount + i];
                            }
                        }
                    }

                    //重新设置组合的通道数 以便读取参考电容数据，否则为0个通道，读出的数据会有问题
                    cmdset = new byte[32];
                    cmdset[0] = 0xFF;
                    cmdset[1] = 0xFF;
                    cmdset[2] = 0x00;
                    cmdset[3] = 0x00;
                    // Same layout as the first set command except byte 4.
                    cmdset[4] = 0x0A;
                    cmdset[5] = 0x00;

                    cmdset[6] = (byte)(chcount & 0xFF);
                    cmdset[7] = (byte)((chcount & 0xFF00) >> 8);

                    cmdset[8] = (byte)(chcount & 0xFF);
                    cmdset[9] = (byte)((chcount & 0xFF00) >> 8);

                    cmdset[10] = (byte)((chcount & 0xFF0000) >> 16);
                    cmdset[11] = (byte)((chcount & 0xFF000000) >> 24);

                    //支持多种分辨率
                    bVDD = new byte[2];
                    bVDD = BitConverter.GetBytes(VDD);
                    cmdset[26] = bVDD[0];
                    cmdset[27] = bVDD[1];

                    lenWrite = new byte[2] { 0x00, 0x00 };
                    bDone = PublicClass.cmd_CombineChannels_Set(cmdset, out lenWrite, out oErrorCode, out oErrorMsg);
                    if (!bDone)
                    {
                        MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                        PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                        timer_Status.Enabled = false;
                        sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
                        }));
                        return bDone;
                    }

                    //获取参考电容数值
                    byte[] adjdata;
                    List<byte> AjustParameterLst = new List<byte>();
                    bDone = PublicClass.cmd_touch_keydiagnosis_read(chcount, out adjdata, out oErrorCode, out oErrorMsg);
                    // The reply must hold exactly 5 bytes per channel, and record i starts at i *
                    // 5. From each record the first 16-bit word is read in BitConverter's machine
                    // order, low byte first on x86/x64, and only its low byte is kept. With
                    // chcount = 2 the reply is 10 bytes and channel 1 reads bytes 5–6. Any other
                    // length leaves the list empty, so no channel reaches ComputeValue and nothing
                    // is shown.
                    if (chcount * 5 == adjdata.Length)
                    {
                        for (int i = 0; i < chcount; i++)
                        {
                            byte value = (byte)BitConverter.ToUInt16(adjdata, i * 5);
                            AjustParameterLst.Add(value);
                        }
                    }

                    //停止采样
                    bDone = PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                    // Channel order matches the setting loop above. bResult ends up holding the
                    // result of the last channel computed.
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                    if (AjustParameterLst.Count != 0)
                    {
                        for (int i = 0; i < AjustParameterLst.Count; i++)
                        {
                            //单个调试通道
                            if (i == 0)
                                bResult = ComputeValue(BaseLines[0], RawDatas[0], AjustParameterLst[0]);
                            else
                            {
                                foreach (Control ctr in singletestMainfrm.GetTab().TabPages[i].Controls)
                                {
                                    if (ctr.Tag == listCombineChans[i - 1].channels)
                                    {
                                        bResult = ((CombineForm)ctr).ComputeValue(BaseLines[i], RawDatas[i], AjustParameterLst[i]);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    }));
                }
                else
                {
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                    PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                    timer_Status.Enabled = false;
                    sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
                    }));
                }
            }
            else
            {
                //停止采样
                bDone = PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                if (oErrorCode != 0)
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorCode);
                if (!bDone && oErrorCode != 0)
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorCode);
                this.Invoke(new MethodInvoker(delegate ()
                {
                timer_Status.Enabled = false;
                SetChannelColor(System.Drawing.Color.Yellow);
                sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
                }));
                return bDone;
            }

            return bDone;
        }


        /// <summary>
        /// 单通道与组合通界面共添加线程，开始调试
        /// </summary>
        private void RunningForCombine()
        {
            try
            {
                try
                {
                    string information = "";
                    byte HA = 0;
                    bool bDone = false;
                    //读取参数
                    ushort[] BaseLine = new ushort[PublicClass.iReadCount];
                    ushort[] RawData = new ushort[PublicClass.iReadCount];
                    ushort[][] BaseLineForCombine;
                    ushort[][] RawDataForCombine;

                    //主界面选中的组合通道

                    bDone = PublicClass.SingleChannelTestCombine(lab_Information,listCombineChans.Count, out BaseLine, out RawData,out BaseLineForCombine,out RawDataForCombine, out oErrorCode, out oErrorMsg);
                    bResult = bDone;
                    //停止
                    if (bDone)
                    {
                        //停止采样
                        bDone = PublicClass.cmd_touch_singlechannel_stop(out HA, out oErrorCode, out oErrorMsg);
                        if (!bDone && oErrorCode != 0)
                            MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorCode);

                        TKCmb_5.Text = HA.ToString();
                        information = PublicClass.GetLanguageInfor("sig_step4"); 
                        ShowInformation(information);
                        try
                        {
                            bStatus = new bool[6];
                            Touch_Key_Algorithm.TKAlgorithmClass.TKReslult TKTkeyAnalysisReslult = new Touch_Key_Algorithm.TKAlgorithmClass.TKReslult();

                            Touch_Key_Algorithm.TKAlgorithmClass.TKCFG tkCFG = new Touch_Key_Algorithm.TKAlgorithmClass.TKCFG();
                            tkCFG.TKCFGvalue1 = Convert.ToByte(GetControlText(TKCmb_0));
                            tkCFG.TKCFGvalue2 = Convert.ToByte(GetControlText(TKCmb_1));
                            tkCFG.TKCFGvalue3 = Convert.ToByte(GetControlText(TKCmb_2));
                            tkCFG.TKCFGvalue4 = Convert.ToByte(GetControlText(TKCmb_3));
                            tkCFG.TKCFGvalue5 = Convert.ToByte(GetControlText(TKCmb_4));
                            tkCFG.TKCFGvalue6 = Convert.ToByte(TKTxt_12.Text);
                            TKTkeyAnalysisReslult.condinformation = PublicClass.GetLanguageInfor("sig_lab_condinformation");// 无成功于无成功时的前缀
                            TKTkeyAnalysisReslult.CPCapability = PublicClass.GetLanguageInfor("CPCapability");
                            TKTkeyAnalysisReslult.SNR = PublicClass.GetLanguageInfor("SNR");
                            TKTkeyAnalysisReslult.DiffValue = PublicClass.GetLanguageInfor("DiffValue");
                            TKTkeyAnalysisReslult.DataAjustValue = PublicClass.GetLanguageInfor("DataAjustValue");


                            //多种分辨率 需要传参已知当摩格格数据个数
                            Touch_Key_Algorithm.TKAlgorithmClass.SOCAPI_SingleChannelDebug(JaldaNo.bARMSerieIC, PublicClass.iLG, IC_Type, uParSettingSingleChannel, ref tkCFG, BaseLine, RawData, ref TKTkeyAnalysisReslult, tkType);


                            bStatus[0] = TKTkeyAnalysisReslult.TKreslult1;
                            bStatus[1] = TKTkeyAnalysisReslult.TKreslult2;
                            bStatus[2] = TKTkeyAnalysisReslult.TKreslult3;
                            bStatus[3] = TKTkeyAnalysisReslult.TKreslult4;
                            bStatus[4] = TKTkeyAnalysisReslult.TKreslult5;
                            bStatus[5] = TKTkeyAnalysisReslult.TKreslult6;

                            TKTxt_7.Text = TKTkeyAnalysisReslult.TKreslultvalue1.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult1)
                                TKTxt_7.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_7.ForeColor = System.Drawing.Color.Red;
                                bResult = false;          //2018/01/02 修改  有一个参数为红 成功标志 bResult = false
                            }

                            TKTxt_8.Text = TKTkeyAnalysisReslult.TKreslultvalue2.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult2)
                                TKTxt_8.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_8.ForeColor = System.Drawing.Color.Red;
                                bResult = false;
                            }

                            TKTxt_9.Text = TKTkeyAnalysisReslult.TKreslultvalue3.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult3)
                                TKTxt_9.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_9.ForeColor = System.Drawing.Color.Red;
                                bResult = false;
                            }

                            TKTxt_10.Text = TKTkeyAnalysisReslult.TKreslultvalue4.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult4)
                                TKTxt_10.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_10.ForeColor = System.Drawing.Color.Red;
                                bResult = false;
                            }

                            TKTxt_11.Text = TKTkeyAnalysisReslult.TKreslultvalue5.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult5)
                                TKTxt_11.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_11.ForeColor = System.Drawing.Color.Red;
                                bResult = false;
                            }

                            TKTxt_12.Text = TKTkeyAnalysisReslult.TKreslultvalue6.ToString();
                            if (TKTkeyAnalysisReslult.TKreslult6)
                                TKTxt_12.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_12.ForeColor = System.Drawing.Color.Red;
                                bResult = false;
                            }

                            sig_lab_CondInformation.Text = TKTkeyAnalysisReslult.TKDefiningCondition;
                            timer_Status.Enabled = false;

                            if (bResult)
                            {
                                SetChannelColor(System.Drawing.Color.Green);
                                lab_Information.ForeColor = System.Drawing.Color.Black;
                                sig_lab_CondInformation.ForeColor = System.Drawing.Color.Black;
                                ShowInformation(PublicClass.GetLanguageInfor("当前通道调试成功."));
                                if(string.IsNullOrEmpty(lab_Information.Text))
                                    ShowInformation(PublicClass.GetLanguageInfor("sig_step5"));
                            }
                            else
                            {
                                SetChannelColor(System.Drawing.Color.Red);
                                lab_Information.ForeColor = System.Drawing.Color.Red;
                                sig_lab_CondInformation.ForeColor = System.Drawing.Color.Red;
                                ShowInformation(PublicClass.GetLanguageInfor("当前通道调试失败."));
                                if(string.IsNullOrEmpty(lab_Information.Text))
                                    ShowInformation(PublicClass.GetLanguageInfor("sig_step5"));
                            }

                            sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");


                        }
                        catch (Exception e2)
                        {
                            Console.WriteLine(e2.Message);
                        }


                        //把调试值回传给主界面
                        GetResult();

                        ShowInformation(PublicClass.GetLanguageInfor("sig_step5"));
                    }
                    //没调试成功
                    else
                    {
                        if (oErrorCode != 0)
                            MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorCode);
                        //停止采样
                        bDone = PublicClass.cmd_touch_singlechannel_stop(out HA, out oErrorCode, out oErrorMsg);
                        if (!bDone && oErrorCode != 0)
                            MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorCode);



                        timer_Status.Enabled = false;
                        SetChannelColor(System.Drawing.Color.Yellow);
                        sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");

                    }
                }
                catch (Exception)
                {
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// 抽离出来的计算函数
        /// </summary>
        public bool ComputeValue(ushort[] BaseLine, ushort[] RawData, byte iChar)
        {
            bool bResult = true;
            try
            {
                try
                {
                    TKTxt_12.Text = iChar.ToString();
                    string information = PublicClass.GetLanguageInfor("sig_step4");
                    ShowInformation(information);
                    bStatus = new bool[6];
                    Touch_Key_Algorithm.TKAlgorithmClass.TKReslult TKTkeyAnalysisReslult = new Touch_Key_Algorithm.TKAlgorithmClass.TKReslult();

                    Touch_Key_Algorithm.TKAlgorithmClass.TKCFG tkCFG = new Touch_Key_Algorithm.TKAlgorithmClass.TKCFG();
                    tkCFG.TKCFGvalue1 = Convert.ToByte(GetControlText(TKCmb_0));
                    tkCFG.TKCFGvalue2 = Convert.ToByte(GetControlText(TKCmb_1));
                    tkCFG.TKCFGvalue3 = Convert.ToByte(GetControlText(TKCmb_2));
                    tkCFG.TKCFGvalue4 = Convert.ToByte(GetControlText(TKCmb_3));
                    tkCFG.TKCFGvalue5 = Convert.ToByte(GetControlText(TKCmb_4));
                    tkCFG.TKCFGvalue6 = Convert.ToByte(TKTxt_12.Text);
                    TKTkeyAnalysisReslult.condinformation = PublicClass.GetLanguageInfor("sig_lab_condinformation");// 无成功于无成功时的前缀
                    TKTkeyAnalysisReslult.CPCapability = PublicClass.GetLanguageInfor("CPCapability");
                    TKTkeyAnalysisReslult.SNR = PublicClass.GetLanguageInfor("SNR");
                    TKTkeyAnalysisReslult.DiffValue = PublicClass.GetLanguageInfor("DiffValue");
                    TKTkeyAnalysisReslult.DataAjustValue = PublicClass.GetLanguageInfor("DataAjustValue");

                    //多种分辨率 需要传参已知当摩格格数据个数
                    Touch_Key_Algorithm.TKAlgorithmClass.SOCAPI_SingleChannelDebug(JaldaNo.bARMSerieIC, PublicClass.iLG, IC_Type, uParSettingSingleChannel, ref tkCFG, BaseLine, RawData, ref TKTkeyAnalysisReslult, tkType);


                    bStatus[0] = TKTkeyAnalysisReslult.TKreslult1;
                    bStatus[1] = TKTkeyAnalysisReslult.TKreslult2;
                    bStatus[2] = TKTkeyAnalysisReslult.TKreslult3;
                    bStatus[3] = TKTkeyAnalysisReslult.TKreslult4;
                    bStatus[4] = TKTkeyAnalysisReslult.TKreslult5;
                    bStatus[5] = TKTkeyAnalysisReslult.TKreslult6;

                    TKTxt_7.Text = TKTkeyAnalysisReslult.TKreslultvalue1.ToString();
                    if (TKTkeyAnalysisReslult.TKreslult1)
                        TKTxt_7.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        TKTxt_7.ForeColor = System.Drawing.Color.Red;
                        bResult = false;          //2018/01/02 修改  有一个参数为红 成功标志 bResult = false
                    }

                    TKTxt_8.Text = TKTkeyAnalysisReslult.TKreslultvalue2.ToString();
                    if (TKTkeyAnalysisReslult.TKreslult2)
                        TKTxt_8.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        TKTxt_8.ForeColor = System.Drawing.Color.Red;
                        bResult = false;
                    }

                    TKTxt_9.Text = TKTkeyAnalysisReslult.TKreslultvalue3.ToString();
                    if (TKTkeyAnalysisReslult.TKreslult3)
                        TKTxt_9.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        TKTxt_9.ForeColor = System.Drawing.Color.Red;
                        bResult = false;
                    }

                    TKTxt_10.Text = TKTkeyAnalysisReslult.TKreslultvalue4.ToString();
                    if (TKTkeyAnalysisReslult.TKreslult4)
                        TKTxt_10.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        TKTxt_10.ForeColor = System.Drawing.Color.Red;
                        bResult = false;
                    }

                    TKTxt_11.Text = TKTkeyAnalysisReslult.TKreslultvalue5.ToString();
                    if (TKTkeyAnalysisReslult.TKreslult5)
                        TKTxt_11.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        TKTxt_11.ForeColor = System.Drawing.Color.Red;
                        bResult = false;
                    }

                    TKTxt_12.Text = TKTkeyAnalysisReslult.TKreslultvalue6.ToString();
                    if (TKTkeyAnalysisReslult.TKreslult6)
                        TKTxt_12.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        TKTxt_12.ForeColor = System.Drawing.Color.Red;
                        bResult = false;
                    }

                    sig_lab_CondInformation.Text = TKTkeyAnalysisReslult.TKDefiningCondition;
                    timer_Status.Enabled = false;

                    if (bResult)
                    {
                        SetChannelColor(System.Drawing.Color.Green);
                        lab_Information.ForeColor = System.Drawing.Color.Black;
                        sig_lab_CondInformation.ForeColor = System.Drawing.Color.Black;
                        ShowInformation(PublicClass.GetLanguageInfor("当前通道调试成功."));
                        if (string.IsNullOrEmpty(lab_Information.Text))
                            ShowInformation(PublicClass.GetLanguageInfor("sig_step5"));
                    }
                    else
                    {
                        SetChannelColor(System.Drawing.Color.Red);
                        lab_Information.ForeColor = System.Drawing.Color.Red;
                        sig_lab_CondInformation.ForeColor = System.Drawing.Color.Red;
                        ShowInformation(PublicClass.GetLanguageInfor("当前通道调试失败."));
                        if(string.IsNullOrEmpty(lab_Information.Text))
                            ShowInformation(PublicClass.GetLanguageInfor("sig_step5"));
                    }

                    sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");

                    //把调试值回传给主界面
                    GetResult();
                }
                catch (Exception e2)
                {
                    Console.WriteLine(e2.Message);
                    bResult = false;
                    timer_Status.Enabled = false;
                    sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
                }
            }
            finally
            {
            }
            return bResult;
        }
        /// <summary>
        /// retStrs has MAXPARAM slots: combo codes first, then the six result texts. The new layout
        /// fills all 13 (7 + 6). The old layout fills 12, with the result texts one slot lower, and
        /// leaves the last slot null.
        /// </summary>
        private bool GetResult()
        {
            bool bset = false;
            try
            {
                //触控参数设置
                retStrs = new string[MAXPARAM];
                for (int i = 0; i < TKCmbs.Length; i++)
                {
                    retStrs[i] = GetControlText(TKCmbs[i]);
                }

                //当前调试通道
                for (int i = 0; i < TKTxts.Length; i++)
                {
                    retStrs[i + TKCmbs.Length] = TKTxts[i].Text;
                }
            }
            catch (Exception)
            { }
            return bset;
        }

        /// <summary>
        /// 开始调试和停止调试按钮
        /// </summary>
        private void BtnStarStopFunc()
        {
            try
            {
                if (sig_btn_StartStop.Text == PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1"))
                {
                    bDone = true;
                    bool bSet = false;

                    bSet = SetSingleChannelPars(out oErrorCode, out oErrorMsg);
                    if (!bSet && oErrorCode != 0)
                    {
                        MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                        return;
                    }

                    sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "2");
                    timer_Status.Enabled = true;

                    // Cleared before the worker starts, since a previous stop or FormClosing
                    // leaves it set.
                    PublicClass.singleChannelThreadStopFlag = false;
                    td = new Thread(new ThreadStart(Running));
                    td.Start();
                }
                else
                {
                    PublicClass.singleChannelThreadStopFlag = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 组合通道里面包含单通道时 开始 停止
        /// </summary>
        private void BtnStarStopFuncContainCombine()
        {
            try
            {
                if (sig_btn_StartStop.Text == PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1"))
                {
                    bDone = true;
                    sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "2");
                    timer_Status.Enabled = true;
                    //程序在此死锁 会卡
                    td = new Thread(new ThreadStart(SigleChannelTestAndCombineRunning));
                    // Same rule for the combined run: the stop flag is cleared before Start.
                    PublicClass.multiChannelThreadStopFlag = false;
                    td.Start();
                }
                else
                {
                    PublicClass.multiChannelThreadStopFlag = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private bool SetSingleChannelPars(out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = -1;
            oErrorMsg = "";
            bool bset = false;
            try
            {
                // lab_TK holds "TK" plus a number that must fit in a byte. A parse failure is
                // caught and returns false with oErrorCode still -1.
                byte HA = Convert.ToByte(lab_TK.Text.Replace("TK", ""));

                List<byte[]> byPar = null;
                bset = GetParInfor(out byPar, out oErrorMsg);
                if(bset)
                {
                    // Only the first buffer from GetParInfor is sent; it never adds more than one.
                    bset = PublicClass.cmd_touch_singlechannel_start(byPar[0], HA, out oErrorCode, out oErrorMsg);
                }
            }
            catch (Exception)
            { }
            return bset;
        }

        private void MultLanguageInit()
        {
            this.Text = PublicClass.GetLanguageInfor("sig_formname");
            sig_lab_ParSet.Text = PublicClass.GetLanguageInfor(sig_lab_ParSet.Name);
            sig_lab_CurrChannel.Text = PublicClass.GetLanguageInfor(sig_lab_CurrChannel.Name);
            sig_lab_Cond.Text = PublicClass.GetLanguageInfor(sig_lab_Cond.Name);
            sig_lab_CondInformation.Text = "";
            sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
            sig_btn_WaveData.Text = PublicClass.GetLanguageInfor("aj_btn_waveform");
        }

        private bool GetParInfor(out List<byte[]> Lstbts6,out string oErrorMsg)
        {
            bool bRet = false;
            Lstbts6 = new List<byte[]>();
            oErrorMsg = "";
            byte[] byptLen6 = null;

            try
            {
                byte[] bytPTLen5 = new byte[6];
                // Reads TKCmbs.Length - 1 combos: five in the old layout, six in the new one. So
                // the 6-byte bytPTLen5 never overflows, and its last byte stays 0 in the old
                // layout. Each value is the Tag code behind the shown item, or the raw text when
                // there is no Tag.
                for (int i = 0; i < TKCmbs.Length - 1; i++)
                {
                    string value = "";
                    if (TKCmbs[i].Tag != null)
                    {
                        for (int j = 0; j < TKCmbs[i].Items.Count; j++)
                        {
                            if (string.Equals(TKCmbs[i].Items[j].ToString(), TKCmbs[i].Text))
                            {
                                string[] items = (string[])TKCmbs[i].Tag;
                                if (items != null)
                                    value = items[j];
                                break;
                            }
                        }
                    }
                    else
                        value = TKCmbs[i].Text;

                    bytPTLen5[i] = Convert.ToByte(value);
                }

                // Byte 4 is always replaced by setICHA, the TKTxt_12 text the caller saved before
                // clearing the boxes. Whatever the fifth combo put at index 4 is discarded.
                // Callers must set setICHA first, and it must parse as 0–255.
                bytPTLen5[4] = Convert.ToByte(setICHA);
                bRet = PublicClass.Len6ToLen6(bytPTLen5, out byptLen6, out oErrorMsg);//byptLen6是将长度5转6的长度6指令（15字节）

                // bSupportExpandParm is only ever set together with bSupportNewDB, so TKCmbs[6]
                // exists here.
                if (bSupportExpandParm)
                {
                    //判断索引
                    byte b1 = Convert.ToByte(TKCmbs[5].Text);//原地第一个图标的值
                    byte b2 = Convert.ToByte(TKCmbs[6].Text);//原来第二个图标的值
                    //按位或 进行
                    byptLen6[5] = (byte)(b1 & 0x0F);//第一个3bit
                    byptLen6[5] |= (byte)((b2 << 4) & 0xF0);//第二个3bit
                }

                Lstbts6.Add(byptLen6);
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }
        private void SingleChannelTestForm_Load(object sender, EventArgs e)
        {
            //设置标题和ICON图片
            string exePath = System.Windows.Forms.Application.StartupPath;

            // The icon is chosen by the localized ToolName. The .ico files must exist under
            // resource next to the executable, since a missing file is not caught here.
            if ("RD" == PublicClass.GetLanguageInfor("ToolName"))
            {
                //winform名称和任务栏图标
                this.Icon = new System.Drawing.Icon(exePath + @"\resource\logo.ico");
            }
            else if("FENTALOR" == PublicClass.GetLanguageInfor("ToolName"))
            {
                //winform名称和任务栏图标
                this.Icon = new System.Drawing.Icon(exePath + @"\resource\my.ico");
            }
            else
                this.Icon = new System.Drawing.Icon(exePath + @"\resource\common.ico");
        }

        private void sig_btn_ViewParallelData_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises both flags so whichever worker is running sees a stop request.
        /// </summary>
        private void SingleChannelTestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PublicClass.multiChannelThreadStopFlag = true;
            PublicClass.singleChannelThreadStopFlag = true;
        }

        /// <summary>
        /// Same as FormClosing, for a form that is collected without being closed.
        /// </summary>
        ~SingleChannelTestForm()
        {
            PublicClass.multiChannelThreadStopFlag = true;
            PublicClass.singleChannelThreadStopFlag = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_BK = new System.Windows.Forms.Panel();
            this.sig_btn_WaveData = new System.Windows.Forms.Button();
            this.sig_btn_StartStop = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sig_lab_CondInformation = new System.Windows.Forms.Label();
            this.sig_lab_Cond = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TKCmb_6 = new System.Windows.Forms.ComboBox();
            this.TKLabel_6 = new System.Windows.Forms.Label();
            this.channel_TK = new WaveForm.Channel();
            this.TKTxt_12 = new System.Windows.Forms.TextBox();
            this.TKTxt_11 = new System.Windows.Forms.TextBox();
            this.TKTxt_10 = new System.Windows.Forms.TextBox();
            this.TKTxt_9 = new System.Windows.Forms.TextBox();
            this.TKTxt_8 = new System.Windows.Forms.TextBox();
            this.TKTxt_7 = new System.Windows.Forms.TextBox();
            this.TKCmb_5 = new System.Windows.Forms.ComboBox();
            this.TKCmb_4 = new System.Windows.Forms.ComboBox();
            this.TKCmb_3 = new System.Windows.Forms.ComboBox();
            this.TKCmb_2 = new System.Windows.Forms.ComboBox();
            this.TKCmb_1 = new System.Windows.Forms.ComboBox();
            this.TKCmb_0 = new System.Windows.Forms.ComboBox();
            this.sig_lab_ParSet = new System.Windows.Forms.Label();
            this.TKLabel_12 = new System.Windows.Forms.Label();
            this.TKLabel_5 = new System.Windows.Forms.Label();
            this.TKLabel_11 = new System.Windows.Forms.Label();
            this.TKLabel_4 = new System.Windows.Forms.Label();
            this.TKLabel_10 = new System.Windows.Forms.Label();
            this.TKLabel_9 = new System.Windows.Forms.Label();
            this.TKLabel_3 = new System.Windows.Forms.Label();
            this.TKLabel_8 = new System.Windows.Forms.Label();
            this.TKLabel_2 = new System.Windows.Forms.Label();
            this.lab_TK = new System.Windows.Forms.Label();
            this.sig_lab_CurrChannel = new System.Windows.Forms.Label();
            this.lab_Information = new System.Windows.Forms.Label();
            this.TKLabel_7 = new System.Windows.Forms.Label();
            this.TKLabel_1 = new System.Windows.Forms.Label();
            this.TKLabel_0 = new System.Windows.Forms.Label();
            this.timer_Status = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_BK.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_BK
            // 
            this.panel_BK.BackColor = System.Drawing.Color.White;
            this.panel_BK.Controls.Add(this.sig_btn_WaveData);
            this.panel_BK.Controls.Add(this.sig_btn_StartStop);
            this.panel_BK.Controls.Add(this.groupBox2);
            this.panel_BK.Controls.Add(this.groupBox1);
            this.panel_BK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_BK.ForeColor = System.Drawing.Color.Black;
            this.panel_BK.Location = new System.Drawing.Point(0, 0);
            this.panel_BK.Name = "panel_BK";
            this.panel_BK.Size = new System.Drawing.Size(826, 402);
            this.panel_BK.TabIndex = 0;
            // 
            // sig_btn_WaveData
            // 
            this.sig_btn_WaveData.Location = new System.Drawing.Point(345, 367);
            this.sig_btn_WaveData.Name = "sig_btn_WaveData";
            this.sig_btn_WaveData.Size = new System.Drawing.Size(95, 23);
            this.sig_btn_WaveData.TabIndex = 1;
            this.sig_btn_WaveData.Text = "数据波形";
            this.sig_btn_WaveData.UseVisualStyleBackColor = true;
            this.sig_btn_WaveData.Click += new System.EventHandler(this.btn_WaveData_Click);
            // 
            // sig_btn_StartStop
            // 
            this.sig_btn_StartStop.Location = new System.Drawing.Point(460, 367);
            this.sig_btn_StartStop.Name = "sig_btn_StartStop";
            this.sig_btn_StartStop.Size = new System.Drawing.Size(95, 23);
            this.sig_btn_StartStop.TabIndex = 0;
            this.sig_btn_StartStop.Text = "启动调试";
            this.sig_btn_StartStop.UseVisualStyleBackColor = true;
            this.sig_btn_StartStop.Click += new System.EventHandler(this.btn_StarStop_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.sig_lab_CondInformation);
            this.groupBox2.Controls.Add(this.sig_lab_Cond);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 252);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(826, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // sig_lab_CondInformation
            // 
            this.sig_lab_CondInformation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_CondInformation.ForeColor = System.Drawing.Color.Red;
            this.sig_lab_CondInformation.Location = new System.Drawing.Point(14, 42);
            this.sig_lab_CondInformation.Name = "sig_lab_CondInformation";
            this.sig_lab_CondInformation.Size = new System.Drawing.Size(734, 46);
            this.sig_lab_CondInformation.TabIndex = 0;
            this.sig_lab_CondInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sig_lab_Cond
            // 
            this.sig_lab_Cond.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_Cond.Location = new System.Drawing.Point(12, 15);
            this.sig_lab_Cond.Name = "sig_lab_Cond";
            this.sig_lab_Cond.Size = new System.Drawing.Size(146, 27);
            this.sig_lab_Cond.TabIndex = 0;
            this.sig_lab_Cond.Text = "界定条件";
            this.sig_lab_Cond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TKCmb_6);
            this.groupBox1.Controls.Add(this.TKLabel_6);
            this.groupBox1.Controls.Add(this.channel_TK);
            this.groupBox1.Controls.Add(this.TKTxt_12);
            this.groupBox1.Controls.Add(this.TKTxt_11);
            this.groupBox1.Controls.Add(this.TKTxt_10);
            this.groupBox1.Controls.Add(this.TKTxt_9);
            this.groupBox1.Controls.Add(this.TKTxt_8);
            this.groupBox1.Controls.Add(this.TKTxt_7);
            this.groupBox1.Controls.Add(this.TKCmb_5);
            this.groupBox1.Controls.Add(this.TKCmb_4);
            this.groupBox1.Controls.Add(this.TKCmb_3);
            this.groupBox1.Controls.Add(this.TKCmb_2);
            this.groupBox1.Controls.Add(this.TKCmb_1);
            this.groupBox1.Controls.Add(this.TKCmb_0);
            this.groupBox1.Controls.Add(this.sig_lab_ParSet);
            this.groupBox1.Controls.Add(this.TKLabel_12);
            this.groupBox1.Controls.Add(this.TKLabel_5);
            this.groupBox1.Controls.Add(this.TKLabel_11);
            this.groupBox1.Controls.Add(this.TKLabel_4);
            this.groupBox1.Controls.Add(this.TKLabel_10);
            this.groupBox1.Controls.Add(this.TKLabel_9);
            this.groupBox1.Controls.Add(this.TKLabel_3);
            this.groupBox1.Controls.Add(this.TKLabel_8);
            this.groupBox1.Controls.Add(this.TKLabel_2);
            this.groupBox1.Controls.Add(this.lab_TK);
            this.groupBox1.Controls.Add(this.sig_lab_CurrChannel);
            this.groupBox1.Controls.Add(this.lab_Information);
            this.groupBox1.Controls.Add(this.TKLabel_7);
            this.groupBox1.Controls.Add(this.TKLabel_1);
            this.groupBox1.Controls.Add(this.TKLabel_0);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(826, 252);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // TKCmb_6
            // 
            this.TKCmb_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_6.FormattingEnabled = true;
            this.TKCmb_6.Location = new System.Drawing.Point(114, 225);
            this.TKCmb_6.Name = "TKCmb_6";
            this.TKCmb_6.Size = new System.Drawing.Size(80, 20);
            this.TKCmb_6.TabIndex = 14;
            this.TKCmb_6.Visible = false;
            // 
            // TKLabel_6
            // 
            this.TKLabel_6.Location = new System.Drawing.Point(12, 223);
            this.TKLabel_6.Name = "TKLabel_6";
            this.TKLabel_6.Size = new System.Drawing.Size(96, 23);
            this.TKLabel_6.TabIndex = 13;
            this.TKLabel_6.Text = "保留";
            this.TKLabel_6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_6.Visible = false;
            // 
            // channel_TK
            // 
            this.channel_TK.BackColor = System.Drawing.Color.White;
            this.channel_TK.BSelect = false;
            this.channel_TK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.channel_TK.Location = new System.Drawing.Point(468, 82);
            this.channel_TK.Mark = "TK0";
            this.channel_TK.Name = "channel_TK";
            this.channel_TK.SetColor = System.Drawing.Color.Green;
            this.channel_TK.SetDrawStyle = false;
            this.channel_TK.SetStatus = false;
            this.channel_TK.Size = new System.Drawing.Size(53, 50);
            this.channel_TK.TabIndex = 12;
            // 
            // TKTxt_12
            // 
            this.TKTxt_12.Location = new System.Drawing.Point(298, 198);
            this.TKTxt_12.Name = "TKTxt_12";
            this.TKTxt_12.Size = new System.Drawing.Size(97, 21);
            this.TKTxt_12.TabIndex = 11;
            this.TKTxt_12.Visible = false;
            // 
            // TKTxt_11
            // 
            this.TKTxt_11.Location = new System.Drawing.Point(298, 170);
            this.TKTxt_11.Name = "TKTxt_11";
            this.TKTxt_11.Size = new System.Drawing.Size(97, 21);
            this.TKTxt_11.TabIndex = 10;
            this.TKTxt_11.Visible = false;
            // 
            // TKTxt_10
            // 
            this.TKTxt_10.Location = new System.Drawing.Point(298, 142);
            this.TKTxt_10.Name = "TKTxt_10";
            this.TKTxt_10.Size = new System.Drawing.Size(97, 21);
            this.TKTxt_10.TabIndex = 9;
            this.TKTxt_10.Visible = false;
            // 
            // TKTxt_9
            // 
            this.TKTxt_9.Location = new System.Drawing.Point(298, 114);
            this.TKTxt_9.Name = "TKTxt_9";
            this.TKTxt_9.Size = new System.Drawing.Size(97, 21);
            this.TKTxt_9.TabIndex = 8;
            this.TKTxt_9.Visible = false;
            // 
            // TKTxt_8
            // 
            this.TKTxt_8.Location = new System.Drawing.Point(298, 86);
            this.TKTxt_8.Name = "TKTxt_8";
            this.TKTxt_8.Size = new System.Drawing.Size(97, 21);
            this.TKTxt_8.TabIndex = 7;
            this.TKTxt_8.Visible = false;
            // 
            // TKTxt_7
            // 
            this.TKTxt_7.Location = new System.Drawing.Point(298, 58);
            this.TKTxt_7.Name = "TKTxt_7";
            this.TKTxt_7.Size = new System.Drawing.Size(97, 21);
            this.TKTxt_7.TabIndex = 6;
            this.TKTxt_7.Visible = false;
            // 
            // TKCmb_5
            // 
            this.TKCmb_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_5.FormattingEnabled = true;
            this.TKCmb_5.Location = new System.Drawing.Point(114, 198);
            this.TKCmb_5.Name = "TKCmb_5";
            this.TKCmb_5.Size = new System.Drawing.Size(80, 20);
            this.TKCmb_5.TabIndex = 5;
            this.TKCmb_5.Visible = false;
            // 
            // TKCmb_4
            // 
            this.TKCmb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_4.FormattingEnabled = true;
            this.TKCmb_4.Location = new System.Drawing.Point(114, 170);
            this.TKCmb_4.Name = "TKCmb_4";
            this.TKCmb_4.Size = new System.Drawing.Size(80, 20);
            this.TKCmb_4.TabIndex = 4;
            this.TKCmb_4.Visible = false;
            // 
            // TKCmb_3
            // 
            this.TKCmb_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_3.FormattingEnabled = true;
            this.TKCmb_3.Location = new System.Drawing.Point(114, 142);
            this.TKCmb_3.Name = "TKCmb_3";
            this.TKCmb_3.Size = new System.Drawing.Size(80, 20);
            this.TKCmb_3.TabIndex = 3;
            this.TKCmb_3.Visible = false;
            // 
            // TKCmb_2
            // 
            this.TKCmb_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_2.FormattingEnabled = true;
            this.TKCmb_2.Location = new System.Drawing.Point(114, 114);
            this.TKCmb_2.Name = "TKCmb_2";
            this.TKCmb_2.Size = new System.Drawing.Size(80, 20);
            this.TKCmb_2.TabIndex = 2;
            this.TKCmb_2.Visible = false;
            // 
            // TKCmb_1
            // 
            this.TKCmb_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_1.FormattingEnabled = true;
            this.TKCmb_1.Location = new System.Drawing.Point(114, 86);
            this.TKCmb_1.Name = "TKCmb_1";
            this.TKCmb_1.Size = new System.Drawing.Size(80, 20);
            this.TKCmb_1.TabIndex = 1;
            this.TKCmb_1.Visible = false;
            // 
            // TKCmb_0
            // 
            this.TKCmb_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_0.FormattingEnabled = true;
            this.TKCmb_0.Location = new System.Drawing.Point(114, 58);
            this.TKCmb_0.Name = "TKCmb_0";
            this.TKCmb_0.Size = new System.Drawing.Size(80, 20);
            this.TKCmb_0.TabIndex = 0;
            this.TKCmb_0.Visible = false;
            // 
            // sig_lab_ParSet
            // 
            this.sig_lab_ParSet.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_ParSet.Location = new System.Drawing.Point(6, 21);
            this.sig_lab_ParSet.Name = "sig_lab_ParSet";
            this.sig_lab_ParSet.Size = new System.Drawing.Size(176, 23);
            this.sig_lab_ParSet.TabIndex = 0;
            this.sig_lab_ParSet.Text = "触控参数设置";
            this.sig_lab_ParSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TKLabel_12
            // 
            this.TKLabel_12.Location = new System.Drawing.Point(208, 197);
            this.TKLabel_12.Name = "TKLabel_12";
            this.TKLabel_12.Size = new System.Drawing.Size(85, 23);
            this.TKLabel_12.TabIndex = 0;
            this.TKLabel_12.Text = "保留";
            this.TKLabel_12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_12.Visible = false;
            // 
            // TKLabel_5
            // 
            this.TKLabel_5.Location = new System.Drawing.Point(12, 197);
            this.TKLabel_5.Name = "TKLabel_5";
            this.TKLabel_5.Size = new System.Drawing.Size(96, 23);
            this.TKLabel_5.TabIndex = 0;
            this.TKLabel_5.Text = "保留";
            this.TKLabel_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_5.Visible = false;
            // 
            // TKLabel_11
            // 
            this.TKLabel_11.Location = new System.Drawing.Point(208, 169);
            this.TKLabel_11.Name = "TKLabel_11";
            this.TKLabel_11.Size = new System.Drawing.Size(85, 23);
            this.TKLabel_11.TabIndex = 0;
            this.TKLabel_11.Text = "变化量";
            this.TKLabel_11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_11.Visible = false;
            // 
            // TKLabel_4
            // 
            this.TKLabel_4.Location = new System.Drawing.Point(12, 169);
            this.TKLabel_4.Name = "TKLabel_4";
            this.TKLabel_4.Size = new System.Drawing.Size(96, 23);
            this.TKLabel_4.TabIndex = 0;
            this.TKLabel_4.Text = "增益";
            this.TKLabel_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_4.Visible = false;
            // 
            // TKLabel_10
            // 
            this.TKLabel_10.Location = new System.Drawing.Point(208, 141);
            this.TKLabel_10.Name = "TKLabel_10";
            this.TKLabel_10.Size = new System.Drawing.Size(85, 23);
            this.TKLabel_10.TabIndex = 0;
            this.TKLabel_10.Text = "信噪比";
            this.TKLabel_10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_10.Visible = false;
            // 
            // TKLabel_9
            // 
            this.TKLabel_9.Location = new System.Drawing.Point(208, 113);
            this.TKLabel_9.Name = "TKLabel_9";
            this.TKLabel_9.Size = new System.Drawing.Size(85, 23);
            this.TKLabel_9.TabIndex = 0;
            this.TKLabel_9.Text = "变化率";
            this.TKLabel_9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_9.Visible = false;
            // 
            // TKLabel_3
            // 
            this.TKLabel_3.Location = new System.Drawing.Point(12, 141);
            this.TKLabel_3.Name = "TKLabel_3";
            this.TKLabel_3.Size = new System.Drawing.Size(96, 23);
            this.TKLabel_3.TabIndex = 0;
            this.TKLabel_3.Text = "参考电压";
            this.TKLabel_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_3.Visible = false;
            // 
            // TKLabel_8
            // 
            this.TKLabel_8.Location = new System.Drawing.Point(208, 85);
            this.TKLabel_8.Name = "TKLabel_8";
            this.TKLabel_8.Size = new System.Drawing.Size(85, 23);
            this.TKLabel_8.TabIndex = 0;
            this.TKLabel_8.Text = "CP";
            this.TKLabel_8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_8.Visible = false;
            // 
            // TKLabel_2
            // 
            this.TKLabel_2.Location = new System.Drawing.Point(12, 113);
            this.TKLabel_2.Name = "TKLabel_2";
            this.TKLabel_2.Size = new System.Drawing.Size(96, 23);
            this.TKLabel_2.TabIndex = 0;
            this.TKLabel_2.Text = "基线调整";
            this.TKLabel_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_2.Visible = false;
            // 
            // lab_TK
            // 
            this.lab_TK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TK.ForeColor = System.Drawing.Color.Red;
            this.lab_TK.Location = new System.Drawing.Point(527, 55);
            this.lab_TK.Name = "lab_TK";
            this.lab_TK.Size = new System.Drawing.Size(51, 23);
            this.lab_TK.TabIndex = 0;
            this.lab_TK.Text = "TK0";
            this.lab_TK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sig_lab_CurrChannel
            // 
            this.sig_lab_CurrChannel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_CurrChannel.Location = new System.Drawing.Point(416, 55);
            this.sig_lab_CurrChannel.Name = "sig_lab_CurrChannel";
            this.sig_lab_CurrChannel.Size = new System.Drawing.Size(106, 23);
            this.sig_lab_CurrChannel.TabIndex = 0;
            this.sig_lab_CurrChannel.Text = "当前调试通道:";
            this.sig_lab_CurrChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_Information
            // 
            this.lab_Information.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Information.ForeColor = System.Drawing.Color.Red;
            this.lab_Information.Location = new System.Drawing.Point(416, 149);
            this.lab_Information.Name = "lab_Information";
            this.lab_Information.Size = new System.Drawing.Size(356, 78);
            this.lab_Information.TabIndex = 0;
            this.lab_Information.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TKLabel_7
            // 
            this.TKLabel_7.Location = new System.Drawing.Point(208, 57);
            this.TKLabel_7.Name = "TKLabel_7";
            this.TKLabel_7.Size = new System.Drawing.Size(85, 23);
            this.TKLabel_7.TabIndex = 0;
            this.TKLabel_7.Text = "数据";
            this.TKLabel_7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_7.Visible = false;
            // 
            // TKLabel_1
            // 
            this.TKLabel_1.Location = new System.Drawing.Point(12, 85);
            this.TKLabel_1.Name = "TKLabel_1";
            this.TKLabel_1.Size = new System.Drawing.Size(96, 23);
            this.TKLabel_1.TabIndex = 0;
            this.TKLabel_1.Text = "分辨率";
            this.TKLabel_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_1.Visible = false;
            // 
            // TKLabel_0
            // 
            this.TKLabel_0.Location = new System.Drawing.Point(12, 57);
            this.TKLabel_0.Name = "TKLabel_0";
            this.TKLabel_0.Size = new System.Drawing.Size(96, 23);
            this.TKLabel_0.TabIndex = 0;
            this.TKLabel_0.Text = "时钟";
            this.TKLabel_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_0.Visible = false;
            // 
            // timer_Status
            // 
            this.timer_Status.Interval = 500;
            this.timer_Status.Tick += new System.EventHandler(this.timer_Status_Tick);
            // 
            // SingleChannelTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 402);
            this.Controls.Add(this.panel_BK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SingleChannelTestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单通道调试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SingleChannelTestForm_FormClosing);
            this.Load += new System.EventHandler(this.SingleChannelTestForm_Load);
            this.panel_BK.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
