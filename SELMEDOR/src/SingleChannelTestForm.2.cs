/*
 * Runs a debug test on one touch-key channel and shows its parameters and results. The constructor
 * fills the parameter combo lists from an IC data row, shows the rows picked by a bit mask, and
 * preloads limit values with pass or fail colours. On a start click, the combo values and the
 * TKTxt_11 text are packed into a 6-byte record and sent with the channel index. Running then
 * works on a worker thread: it runs the chip test, sends the stop command, and passes the
 * algorithm and all control updates to the UI thread through Invoke. A second click only raises
 * the shared PublicClass stop flag, and the public fields retStrs, bStatus, bResult and bDone
 * carry the outcome to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;

namespace SELMEDOR
{
    /// <summary>
    /// Most of the form's data lives in its controls: the combo texts and the TKTxt_11 text are
    /// read back as parameter bytes, so changing what a control shows also changes what gets sent
    /// to the chip.
    /// </summary>
    public class SingleChannelTestForm : Form
    {
        #region 控件
        private Panel panel_BK;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label sig_lab_ParSet;
        private Label TKLabel_5;
        private Label TKLabel_4;
        private Label TKLabel_3;
        private Label TKLabel_2;
        private Label TKLabel_1;
        private Label TKLabel_0;
        private ComboBox TKCmb_0;
        private Label sig_lab_CondInformation;
        private Label sig_lab_Cond;
        /// <summary>
        /// Mark shows the channel name, the timer flashes SetColor while a test runs, and Running
        /// sets a final colour once results arrive.
        /// </summary>
        private WaveForm.Channel channel_TK;
        private TextBox TKTxt_11;
        private TextBox TKTxt_10;
        private TextBox TKTxt_9;
        private TextBox TKTxt_8;
        private TextBox TKTxt_7;
        private TextBox TKTxt_6;
        private ComboBox TKCmb_5;
        private ComboBox TKCmb_4;
        private ComboBox TKCmb_3;
        private ComboBox TKCmb_2;
        private ComboBox TKCmb_1;
        private Label TKLabel_11;
        private Label TKLabel_10;
        private Label TKLabel_9;
        private Label TKLabel_8;
        private Label TKLabel_7;
        private Label lab_TK;
        private Label sig_lab_CurrChannel;
        private Label lab_Information;
        private Label TKLabel_6;
        private Button sig_btn_WaveData;
        private Button sig_btn_StartStop;
        /// <summary>
        /// This timer is created in the components container and ticks on the UI thread; Running
        /// disables it only from inside Invoke.
        /// </summary>
        private System.Windows.Forms.Timer timer_Status;

        #endregion

        #region 变量
        /// <summary>
        /// Only SetComboxItem reads this row, by column name; a null row or a missing column throws
        /// there and the exception is swallowed.
        /// </summary>
        DataRow drIC=null;//IC信息
        /// <summary>
        /// These three arrays are built only by the parameterized constructor; TKTxts entry k holds
        /// the result box for row k + 6.
        /// </summary>
        ComboBox[] TKCmbs=null;
        TextBox[] TKTxts=null;     
        Label[] TKLabs = null;
        /// <summary>
        /// Holds the channel name, such as "TK3"; the number after "TK" is parsed both as the byte
        /// index sent to the chip and as the channel number for the wave view.
        /// </summary>
        string strTK = "";
        /// <summary>
        /// Slots 0 to 5 hold the parameter texts and slots 6 to 11 hold the result texts, as filled
        /// by GetResult.
        /// </summary>
        public string[] retStrs = new string[12];
        public List<bool[]> retStatus = new List<bool[]>();
        /// <summary>
        /// This is true only when the chip test succeeded and all six algorithm checks passed.
        /// </summary>
        public bool bResult = false;
        /// <summary>
        /// This is set to true once the user has tried to start a test.
        /// </summary>
        public bool bDone = false;
        /// <summary>
        /// The worker thread writes these fields through out arguments as well, so their values
        /// after a run come from whichever command ran last.
        /// </summary>
        int oErrorCode = -1; string oErrorMsg = "";
        /// <summary>
        /// Holds a copy of the TKTxt_11 text taken before each packing; GetParInfor turns it into
        /// byte 4, so it must be numeric text from 0 to 255.
        /// </summary>
        string setICHA = "";
        /// <summary>
        /// This value is passed unchanged as the last argument of the algorithm call.
        /// </summary>
        public int tkType = 0;
        /// <summary>
        /// This holds one pass or fail flag for each of TKTxt_6 to TKTxt_11, in that order.
        /// </summary>
        public bool[] bStatus = null;//用于重新设置赋值测试界面失效点

        #endregion

        /// <summary>
        /// The constructor replaces this 16-entry array with the caller's array, and the algorithm
        /// call receives that array without changes.
        /// </summary>
        public ushort[] uParSettingSingleChannel = new ushort[16];
        /// <summary>
        /// This holds the IC type text that is passed to the algorithm call.
        /// </summary>
        string IC_Type = "";
        /// <summary>
        /// Holds the worker that runs Running; a new thread is created on each start and is never
        /// joined.
        /// </summary>
        Thread td = null;
        /// <summary>
        /// The designer container owns timer_Status, so disposing the container also disposes the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #region 初始体
        /// <summary>
        /// Builds only the designer controls and the localized texts; the control arrays and IC
        /// data stay unset, so every parameter row stays hidden.
        /// </summary>
        public SingleChannelTestForm()
        {
            InitializeComponent();
            MultLanguageInit();
        }
        /// <summary>
        /// The order of steps matters: the control arrays must exist before SetComboxItem uses
        /// them, and the combo lists are filled before objs sets the combo texts.
        /// </summary>
        public SingleChannelTestForm(DataRow dr,string tk,object[] objs,bool[] bStatus,int iTKParameterOption,ushort[] uParSetting,string IC_type,int type=0)
        {
            /*
             * dr IC信息
             * tk 当前测试的通道
             * objs 当前通道测试界限值
             * bstatus 是否满足测试条件
             * iTkparameterOption 当前测试的通道个数
             * uParSetting     传入的触控寄存器参数
             * IC_tpye 传入的IC类型
             * type 传入的算法类型
             * 
             */

            InitializeComponent();
            tkType = type;

            #region  控件数组
            // TKCmbs index i matches row i for i from 0 to 5, the same order that GetParInfor and
            // GetResult rely on.
            TKCmbs = new ComboBox[] { TKCmb_0, TKCmb_1, TKCmb_2, TKCmb_3, TKCmb_4, TKCmb_5 };
            TKLabs = new Label[] { TKLabel_0, TKLabel_1, TKLabel_2, TKLabel_3, TKLabel_4, TKLabel_5, TKLabel_6, TKLabel_7,
                                   TKLabel_8, TKLabel_9, TKLabel_10, TKLabel_11 };
            TKTxts = new TextBox[] { TKTxt_6, TKTxt_7, TKTxt_8, TKTxt_9, TKTxt_10, TKTxt_11 };
            #endregion
            strTK = tk;
            drIC = dr;
            lab_TK.Text = strTK;
            channel_TK.Mark = strTK;//设置当前测试的通道值
            uParSettingSingleChannel = uParSetting;
            IC_Type = IC_type;
            // Needs TKLabs and TKCmbs, so it has to stay after the arrays are built.
            SetComboxItem();//根据IC测试条件，动态设置Combox内的属性
            // Runs after SetComboxItem and resets the section labels, the condition text and the
            // button's idle text; row labels taken from the IC table are left alone.
            MultLanguageInit();

            // One catch covers both the row visibility and the value preload, so an exception
            // skips whatever remains of both.
            try
            {
                for (int i = 0; i < 12; i++)
                {
                    // Bit i of iTKParameterOption shows row i. For example, a value of 0x0FC3
                    // shows rows 0, 1 and 6 to 11. Rows 0 to 4 show a label and a combo box, and
                    // rows 6 to 11 show a label and a result box. Bit 5 shows nothing, so TKCmb_5
                    // and TKLabel_5 always stay hidden here.
                    if (((iTKParameterOption >> i) & 1) == 1)//设置参数界面，显示界定条件动态界面及参数选择界面
                    {
                        if (i < 6)
                        {
                            if (i < 5)
                            {
                                TKLabs[i].Visible = true;
                                TKCmbs[i].Visible = true;
                            }
                        }
                        else
                        {
                            TKLabs[i].Visible = true;
                            // Rows 6 to 11 map onto TKTxts entries 0 to 5.
                            TKTxts[i - 6].Visible = true;
                        }
                    }
                }
                #region 根据界限值改变颜色,界定条件在测试过程中生产
                // The caller's array is kept as given, and Running later replaces it with a new
                // array of six results.
                this.bStatus = bStatus;
                // objs needs at least 12 entries and bStatus at least 6. A shorter array throws in
                // the middle of this block, and the empty catch swallows it. With 8 objs, for
                // example, TKTxt_6 and TKTxt_7 are filled and the other boxes keep their previous
                // text.
                if (objs != null)
                {
                    // TKCmb_5 uses the Simple style and accepts any text, whereas TKCmb_0 to
                    // TKCmb_4 are drop-down lists filled by SetComboxItem just before this point.
                    TKCmb_0.Text =objs[0].ToString();
                    TKCmb_1.Text =objs[1].ToString();
                    TKCmb_2.Text =objs[2].ToString();
                    TKCmb_3.Text =objs[3].ToString();
                    TKCmb_4.Text =objs[4].ToString();
                    TKCmb_5.Text =objs[5].ToString();
                    TKTxt_6.Text = objs[6].ToString();
                    // Each bStatus entry colours its result box: true shows black and false shows
                    // red.
                    TKTxt_6.ForeColor = bStatus[0]?Color.Black:Color.Red;
                    TKTxt_7.Text = objs[7].ToString();
                    TKTxt_7.ForeColor = bStatus[1]?Color.Black:Color.Red;
                    TKTxt_8.Text = objs[8].ToString();
                    TKTxt_8.ForeColor = bStatus[2]?Color.Black:Color.Red;
                    TKTxt_9.Text = objs[9].ToString();
                    TKTxt_9.ForeColor = bStatus[3]?Color.Black:Color.Red;
                    TKTxt_10.Text = objs[10].ToString();
                    TKTxt_10.ForeColor = bStatus[4]?Color.Black:Color.Red;
                    TKTxt_11.Text = objs[11].ToString();
                    TKTxt_11.ForeColor = bStatus[5]?Color.Black:Color.Red;
                }
                #endregion
            }
            catch
            { }

            // The waveform button is hidden when the global wave flag is 1.
            if (PublicClass.iWaveFlag == 1)
                sig_btn_WaveData.Visible = false;
        }
        #endregion
        #region 控件动态化
        /// <summary>
        /// Fills row labels and combo lists from the IC row. Each row i reads columns named
        /// "TKLable" + i, "TKValue" + i and "TKValue" + i + "_Default". If a column is missing, the
        /// exception ends the whole loop without any message.
        /// </summary>
        private void SetComboxItem()
        {
            // Rows handled before a failure keep their new labels and lists, while later rows keep
            // their designer text and empty lists.
            try
            {
                #region 设置参数界面显示界面
                for (int i = 0; i < 12; i++)
                {
                    string strLable = "TKLable" + i;
                    string strValue = "TKValue" + i;
                    string strDefault = strValue + "_Default";
                    // Reading through ToString turns a DBNull cell into an empty label rather than
                    // an exception.
                    string strLableName = drIC[strLable].ToString();//IC动态标签
                    for (int t = 0; t < TKLabs.Length; t++)
                    {
                        // TKLabs is built in index order, so the matched t always equals i.
                        if (TKLabs[t].Name.Replace("TKLabel_", "") == i.ToString())
                        {
                            TKLabs[i].Text = strLableName;//动态化标签
                            break;
                        }
                    }
                    ComboBox cmb = null;
                    // Only TKCmb_0 to TKCmb_4 are searched. For rows 5 to 11, cmb is still null
                    // when it is passed to OptDBValue.
                    for (int t = 0; t < TKCmbs.Length - 1; t++)
                    {
                        if (TKCmbs[t].Name.Replace("TKCmb_", "") == i.ToString())
                        {
                            cmb = TKCmbs[t];
                            break;
                        }
                    }

                    // A DBNull cell also becomes empty text here, and OptDBValue receives it as
                    // the item list or default.
                    string strValues = drIC[strValue].ToString();
                    string strDefaultValue = drIC[strDefault].ToString();


                    PublicClass.OptDBValue(cmb, strValues, strDefaultValue);//根据IC查表内的内容动态添加comx下拉列表
                }
                #endregion

            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 控件响应事件
        /// <summary>
        /// Packs the same record a start would use and shows it with the channel number in a modal
        /// WaveDataForm; nothing is sent to the chip here.
        /// </summary>
        private void btn_WaveData_Click(object sender, EventArgs e)
        {
            List<byte[]> lstbts = null;
            // GetParInfor reads setICHA into its fifth byte, so it must be taken from TKTxt_11
            // before the call.
            setICHA = TKTxt_11.Text;
            // This local bResult shadows the public field, so viewing the waveform leaves the
            // form's test result untouched.
            bool bResult = GetParInfor(out lstbts, out oErrorMsg);
            if (bResult)
            {
                // The channel number comes from the label text, so "TK3" becomes 3.
                WaveDataForm frm = new WaveDataForm(true, new int[] { Convert.ToInt32(strTK.Replace("TK", "")) }, lstbts);
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show(oErrorMsg);
            }
        }
        /// <summary>
        /// Start and stop share this button. BtnStarStopFunc decides which action runs from the
        /// button's current text.
        /// </summary>
        private void btn_StarStop_Click(object sender, EventArgs e)
        {
            // The clearing runs on every click, including the click that stops a running test, so
            // stopping also blanks the results shown so far except TKTxt_11.
            try
            {
                #region 暴力点击
                // The result boxes are cleared, but TKTxt_11 is restored afterwards because its
                // text is the value that gets sent as parameter byte 4.
                setICHA = TKTxt_11.Text;
                foreach (TextBox txt in TKTxts)
                {
                    txt.Text = "";
                }
                TKTxt_11.Text = setICHA;
                sig_lab_CondInformation.Text = "";

                #endregion
            }
            catch { }
            // Called outside the try and after the clearing, so the setICHA copied above is the
            // value the start path packs.
            BtnStarStopFunc();
        }
        //画面重绘
        private void channel_TK_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// While a test runs, the channel flashes between light blue and pink every 500 ms. Running
        /// stops the timer before it sets the final colour.
        /// </summary>
        private void timer_Status_Tick(object sender, EventArgs e)
        {
            // Any colour other than light blue turns light blue on the next tick, so a stray tick
            // after a final green would overwrite it.
            if (channel_TK.SetColor == Color.LightBlue)
            {
                channel_TK.SetColor = Color.LightPink;
            }
            else
            {
                channel_TK.SetColor = Color.LightBlue;
            }
            // Refresh repaints right away so each colour change shows before the next tick.
            this.channel_TK.Refresh();
        }
        #endregion

        #region 信息状态显示
        /// <summary>
        /// This touches a control, so it must run on the UI thread; Running calls it only inside
        /// Invoke.
        /// </summary>
        private void ShowInformation(string str)
        {
            lab_Information.Text = str;
        }
        /// <summary>
        /// Like ShowInformation, this must run on the UI thread; Running calls it from inside
        /// Invoke.
        /// </summary>
        private void SetChannelColor(Color color)
        {
            channel_TK.SetColor = color;
            this.channel_TK.Refresh();
        }
        #endregion

        #region 算法线程
        /// <summary>
        /// This runs on thread td, not on the UI thread; the display runs on the UI thread through
        /// Invoke. When the test succeeds, the channel ends green if every check passes and red if
        /// any fails. When the test fails, it ends yellow. In both cases the stop command is still
        /// sent to the chip.
        /// </summary>
        private void Running()
        {
            // A failure anywhere below is swallowed by the inner catch; in that case the timer
            // keeps running and the button keeps its running text.
            try
            {
                try
                {
                    string strInformation = "";
                    byte tkvalue = 0;
                    // These arrays are sized from the global read count, but SingleChannelTest
                    // must assign both out arguments, so its arrays replace them.
                    ushort[] uDatas = new ushort[PublicClass.iReadCount];
                    ushort[] uBasics = new ushort[PublicClass.iReadCount];

                    #region 启动单通道
                    // This call blocks the worker thread until the chip test returns;
                    // lab_Information is handed to it as well.
                    bool bResult = PublicClass.SingleChannelTest(lab_Information, out uDatas, out uBasics, out oErrorCode, out oErrorMsg);
                    // The field starts as the chip test result, and any failed algorithm check
                    // below clears it.
                    this.bResult = bResult;
                    if (bResult)
                    {
                        // The tkvalue returned here is the sixth algorithm input; if the stop
                        // fails, the error is shown but the results are still worked out with
                        // whatever tkvalue holds.
                        bResult = PublicClass.cmd_touch_singlechannel_stop(out tkvalue, out oErrorCode, out oErrorMsg);

                        if (!bResult)
                        {
                            // A failure with error code 0 shows no message box.
                            if (oErrorCode!=0)
                                MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorCode);
                        }
                        // Invoke blocks the worker until the UI thread has run the whole block, so
                        // every control write below happens on the UI thread.
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                        // The value returned by the stop command is shown in TKCmb_5, and line 320
                        // then feeds it to the algorithm as its sixth value.
                        TKCmb_5.Text = tkvalue.ToString();
                        strInformation = PublicClass.GetLanguageInfor("sig_step4");
                        this.ShowInformation(strInformation);

                        try
                        {
                            #region
                            // The array is created before any conversion, so if TKCmb_0 holds bad
                            // text the caller reads six false flags.
                            bStatus = new bool[6];

                            Touch_Key_Algorithm.TKAlgorithmClass.TKReslult tkresult = new Touch_Key_Algorithm.TKAlgorithmClass.TKReslult();
                            Touch_Key_Algorithm.TKAlgorithmClass.TKCFG TKSetValue = new Touch_Key_Algorithm.TKAlgorithmClass.TKCFG();
                            // Convert.ToByte throws for text that is empty, not a number, or above
                            // 255. The catch below then leaves the result boxes and colours
                            // unchanged, but GetResult and step 5 still run.
                            TKSetValue.TKCFGvalue1 = Convert.ToByte(TKCmb_0.Text);
                            TKSetValue.TKCFGvalue2 = Convert.ToByte(TKCmb_1.Text);
                            TKSetValue.TKCFGvalue3 = Convert.ToByte(TKCmb_2.Text);
                            TKSetValue.TKCFGvalue4 = Convert.ToByte(TKCmb_3.Text);
                            TKSetValue.TKCFGvalue5 = Convert.ToByte(TKCmb_4.Text);
                            TKSetValue.TKCFGvalue6 = Convert.ToByte(TKCmb_5.Text);

                            //算法处理   
                            Touch_Key_Algorithm.TKAlgorithmClass.SOCAPI_SingleChannelDebug(PublicClass.iLG, IC_Type, uParSettingSingleChannel, ref TKSetValue,
                                        uDatas, uBasics, ref tkresult, tkType);
                            bStatus[0] = tkresult.TKreslult1;
                            bStatus[1] = tkresult.TKreslult2;
                            bStatus[2] = tkresult.TKreslult3;
                            bStatus[3] = tkresult.TKreslult4;
                            bStatus[4] = tkresult.TKreslult5;
                            bStatus[5] = tkresult.TKreslult6;
                            TKTxt_6.Text = tkresult.TKreslultvalue1.ToString();
                            if (tkresult.TKreslult1) TKTxt_6.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_6.ForeColor = System.Drawing.Color.Red;
                                this.bResult = false;
                            }
                            TKTxt_7.Text = tkresult.TKreslultvalue2.ToString();
                            if (tkresult.TKreslult2) TKTxt_7.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_7.ForeColor = System.Drawing.Color.Red;
                                this.bResult = false;
                            }
                            TKTxt_8.Text =tkresult.TKreslultvalue3.ToString();
                            if (tkresult.TKreslult3) TKTxt_8.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_8.ForeColor = System.Drawing.Color.Red;
                                this.bResult = false;
                            }
                            TKTxt_9.Text =tkresult.TKreslultvalue4.ToString();
                            if (tkresult.TKreslult4) TKTxt_9.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_9.ForeColor = System.Drawing.Color.Red;
                                this.bResult=false;
                            }
                            TKTxt_10.Text = tkresult.TKreslultvalue5.ToString();
                            if (tkresult.TKreslult5) TKTxt_10.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_10.ForeColor = System.Drawing.Color.Red;
                                this.bResult=false;
                            }
                            // The sixth result replaces the TKTxt_11 text, so after a run that
                            // value becomes the setICHA that the next start or wave view packs as
                            // byte 4.
                            TKTxt_11.Text = tkresult.TKreslultvalue6.ToString();
                            if (tkresult.TKreslult6) TKTxt_11.ForeColor = System.Drawing.Color.Black;
                            else
                            {
                                TKTxt_11.ForeColor = System.Drawing.Color.Red;
                                this.bResult=false;
                            }
                            // This shows the algorithm's defining-condition text beneath the
                            // results.
                            sig_lab_CondInformation.Text = tkresult.TKDefiningCondition;
                            this.timer_Status.Enabled = false;
                            // For example, flags true, true, false, true, true, true turn TKTxt_8
                            // red, clear bResult and leave the channel red.
                            if (this.bResult)
                                this.SetChannelColor(System.Drawing.Color.Green);
                            else
                                this.SetChannelColor(Color.Red);
                            // Setting the button back to its "1" text means the next click starts
                            // a new test.
                            sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
                            #endregion
                        }
                        catch(Exception ex)
                        {
                            // In this path no final colour is set, so the channel keeps whichever
                            // flashing colour it had when the timer stopped.
                            Console.WriteLine(ex.Message);
                            this.bResult = false;
                            this.timer_Status.Enabled = false;
                            sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
                        }

                        // GetResult copies the current texts into retStrs so the caller can read
                        // them after the form closes.
                        this.GetResult();
                        // The step 5 text is shown whether or not the algorithm block succeeded.
                        strInformation = PublicClass.GetLanguageInfor("sig_step5");
                        this.ShowInformation(strInformation);
                        }));
                    }
                    else
                    {
                        // A failure with error code 0 shows no message, but the channel still
                        // turns yellow below.
                        if (oErrorCode!=0)
                            System.Windows.Forms.MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorCode);
                        // The stop command is also sent after a failed test, so the chip is told
                        // to end the run either way.
                        bResult = PublicClass.cmd_touch_singlechannel_stop(out tkvalue, out oErrorCode, out oErrorMsg);
                        if (!bResult)
                        {
                            if (oErrorCode != 0)
                                MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorCode);
                        }
                        // Only the timer, the colour and the button are reset here; the result
                        // boxes keep what the click handler left, which is blank except for
                        // TKTxt_11.
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                        timer_Status.Enabled = false;

                        this.SetChannelColor(System.Drawing.Color.Yellow);
                        sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
                        }));

                        
                    }
                    #endregion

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
        /// Fills retStrs with combo texts 0 to 5 in slots 0 to 5 and result texts in slots 6 to 11.
        /// It always returns false.
        /// </summary>
        private bool GetResult()
        {
            bool bRet = false;
            try
            {
                // A new array is assigned, so a reference to retStrs taken earlier keeps the old
                // texts.
                retStrs = new string[12];
                for (int i = 0; i < 6; i++)
                {
                    // Slot 5 takes TKCmb_5, which Running sets to the value returned by the stop
                    // command.
                    retStrs[i] = TKCmbs[i].Text;
                }
                for (int i = 0; i < 6; i++)
                {
                    retStrs[i + 6] = TKTxts[i].Text;
                }
            }
            catch (Exception)
            {

            }
            return bRet;
        }
        #endregion

        #region 功能函数
        /// <summary>
        /// The branch is picked by comparing the button text with the localized idle string, so
        /// MultLanguageInit and Running must set that exact string for the idle state.
        /// </summary>
        private void BtnStarStopFunc()
        {
            try
            {
                // The "1" text means idle, so this click starts a test. The "2" text means
                // running, so this click only raises the stop flag.
                if (sig_btn_StartStop.Text == PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1"))
                {
                    // bDone is set as soon as a start is attempted, even if sending the parameters
                    // then fails.
                    this.bDone = true;
                    // Sending the parameters also parses lab_TK and packs the combo values, so bad
                    // text fails here with code -1, shows a message and returns before any thread
                    // starts.
                    if (!SetSingleChannelPars(out oErrorCode, out oErrorMsg))
                    {
                        // A failure with error code 0 does not return, so the test still starts
                        // after it.
                        if (oErrorCode != 0)
                        {
                            MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                            return;
                        }
                    }
                    // The button switches to its running text only after the start command
                    // succeeded or failed with code 0.
                    sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "2");
                    #region 
                    // The timer starts the light blue and pink flashing, which runs until Running
                    // disables it.
                    this.timer_Status.Enabled = true;
                    // The stop flag is cleared before the thread starts, so a stop request left
                    // over from the previous run cannot end the new one.
                    td = new Thread(new ThreadStart(Running));
                    PublicClass.singleChannelThreadStopFlag = false;
                    // Start returns at once, so the UI stays responsive while Running waits on the
                    // chip.
                    td.Start();
                    #endregion
                }
                else
                {
                    // Only the flag is raised here; the timer, the colour and the idle button text
                    // are reset later by Running when it finishes.
                    PublicClass.singleChannelThreadStopFlag = true;
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Section labels and the button text are looked up by control name, while the form title
        /// and the wave button use fixed keys.
        /// </summary>
        private void MultLanguageInit()
        {
            this.Text = PublicClass.GetLanguageInfor("sig_formname");
            sig_lab_ParSet.Text = PublicClass.GetLanguageInfor(sig_lab_ParSet.Name);
            sig_lab_CurrChannel.Text = PublicClass.GetLanguageInfor(sig_lab_CurrChannel.Name);
            sig_lab_Cond.Text = PublicClass.GetLanguageInfor(sig_lab_Cond.Name);
            sig_lab_CondInformation.Text = "";
            // This idle string is the exact value BtnStarStopFunc compares against to decide
            // between start and stop.
            sig_btn_StartStop.Text = PublicClass.GetLanguageInfor(sig_btn_StartStop.Name + "1");
            sig_btn_WaveData.Text = PublicClass.GetLanguageInfor("aj_btn_waveform");
        }
        /// <summary>
        /// Sends the packed parameters and the channel index to the chip. Exceptions leave the
        /// error code at -1, which makes the caller show a message.
        /// </summary>
        private bool SetSingleChannelPars(out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1; oErrorMsg = "";
            try
            {
                // The channel index comes from the label text, so "TK5" becomes 5. A number above
                // 255 throws and is caught.
                byte index = Convert.ToByte(lab_TK.Text.Replace("TK", ""));
                List<byte[]> lstbts = null;
                // GetParInfor reads setICHA, which the click handler copied from TKTxt_11 just
                // before this call.
                bRet = GetParInfor(out lstbts, out oErrorMsg);
                if (bRet)
                {
                    // When GetParInfor returns true, the list holds exactly one record, the packed
                    // tag, so index 0 is always present here.
                    bRet = PublicClass.cmd_touch_singlechannel_start(lstbts[0], index, out oErrorCode, out oErrorMsg);
                }
            }
            catch (Exception)
            {
            }
            return bRet;
        }
        /// <summary>
        /// Packs the parameters into one 6-byte record. Convert.ToByte throws on bad text and the
        /// catch returns false, but the message text stays empty.
        /// </summary>
        private bool GetParInfor(out List<byte[]> Lstbts6, out string oErrorMsg)
        {
            bool bResult = false;
            // The list is created before the try, so after a conversion failure callers get an
            // empty list rather than null.
            Lstbts6 = new List<byte[]>();
            oErrorMsg = "";
            byte[] tag = null;
            try
            {
                #region 
                // These are the raw bytes before packing; the packed record comes back as tag.
                byte[] Val6 = new byte[6];//界定参数值

                // Bytes 0 to 4 are taken from TKCmb_0 to TKCmb_4, and byte 5 stays 0.
                for (int i = 0; i < TKCmbs.Length - 1; i++)
                {
                    Val6[i] = Convert.ToByte(TKCmbs[i].Text.ToString());
                }
                // Byte 4 is then replaced by setICHA. For example, combo values 1, 2, 3, 4, 9 with
                // setICHA "7" give {1, 2, 3, 4, 7, 0}.
                Val6[4] = Convert.ToByte(setICHA);
                // Len6ToLen6 turns the six raw bytes into tag, and its success alone decides the
                // return value.
                bResult = PublicClass.Len6ToLen6(Val6, out tag, out oErrorMsg);
                // tag is added even when packing failed, so callers must check the return value
                // before using Lstbts6[0].
                Lstbts6.Add(tag);
                #endregion
            }
            catch
            {
            }
            return bResult;
        }
        #endregion
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes timer_Status, because the timer was created
            // inside it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleChannelTestForm));
            this.panel_BK = new System.Windows.Forms.Panel();
            this.sig_btn_WaveData = new System.Windows.Forms.Button();
            this.sig_btn_StartStop = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sig_lab_CondInformation = new System.Windows.Forms.Label();
            this.sig_lab_Cond = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.channel_TK = new WaveForm.Channel();
            this.TKTxt_11 = new System.Windows.Forms.TextBox();
            this.TKTxt_10 = new System.Windows.Forms.TextBox();
            this.TKTxt_9 = new System.Windows.Forms.TextBox();
            this.TKTxt_8 = new System.Windows.Forms.TextBox();
            this.TKTxt_7 = new System.Windows.Forms.TextBox();
            this.TKTxt_6 = new System.Windows.Forms.TextBox();
            this.TKCmb_5 = new System.Windows.Forms.ComboBox();
            this.TKCmb_4 = new System.Windows.Forms.ComboBox();
            this.TKCmb_3 = new System.Windows.Forms.ComboBox();
            this.TKCmb_2 = new System.Windows.Forms.ComboBox();
            this.TKCmb_1 = new System.Windows.Forms.ComboBox();
            this.TKCmb_0 = new System.Windows.Forms.ComboBox();
            this.sig_lab_ParSet = new System.Windows.Forms.Label();
            this.TKLabel_11 = new System.Windows.Forms.Label();
            this.TKLabel_5 = new System.Windows.Forms.Label();
            this.TKLabel_10 = new System.Windows.Forms.Label();
            this.TKLabel_4 = new System.Windows.Forms.Label();
            this.TKLabel_9 = new System.Windows.Forms.Label();
            this.TKLabel_8 = new System.Windows.Forms.Label();
            this.TKLabel_3 = new System.Windows.Forms.Label();
            this.TKLabel_7 = new System.Windows.Forms.Label();
            this.TKLabel_2 = new System.Windows.Forms.Label();
            this.lab_TK = new System.Windows.Forms.Label();
            this.sig_lab_CurrChannel = new System.Windows.Forms.Label();
            this.lab_Information = new System.Windows.Forms.Label();
            this.TKLabel_6 = new System.Windows.Forms.Label();
            this.TKLabel_1 = new System.Windows.Forms.Label();
            this.TKLabel_0 = new System.Windows.Forms.Label();
            this.timer_Status = new System.Windows.Forms.Timer(this.components);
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
            this.panel_BK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel_BK.Name = "panel_BK";
            this.panel_BK.Size = new System.Drawing.Size(757, 471);
            this.panel_BK.TabIndex = 0;
            // 
            // sig_btn_WaveData
            // 
            this.sig_btn_WaveData.Location = new System.Drawing.Point(460, 434);
            this.sig_btn_WaveData.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sig_btn_WaveData.Name = "sig_btn_WaveData";
            this.sig_btn_WaveData.Size = new System.Drawing.Size(127, 29);
            this.sig_btn_WaveData.TabIndex = 1;
            this.sig_btn_WaveData.Text = "数据波形";
            this.sig_btn_WaveData.UseVisualStyleBackColor = true;
            this.sig_btn_WaveData.Click += new System.EventHandler(this.btn_WaveData_Click);
            // 
            // sig_btn_StartStop
            // 
            this.sig_btn_StartStop.Location = new System.Drawing.Point(615, 432);
            this.sig_btn_StartStop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.sig_btn_StartStop.Name = "sig_btn_StartStop";
            this.sig_btn_StartStop.Size = new System.Drawing.Size(127, 29);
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
            this.groupBox2.Location = new System.Drawing.Point(0, 300);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Size = new System.Drawing.Size(757, 125);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // sig_lab_CondInformation
            // 
            this.sig_lab_CondInformation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_CondInformation.ForeColor = System.Drawing.Color.Red;
            this.sig_lab_CondInformation.Location = new System.Drawing.Point(47, 60);
            this.sig_lab_CondInformation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sig_lab_CondInformation.Name = "sig_lab_CondInformation";
            this.sig_lab_CondInformation.Size = new System.Drawing.Size(683, 51);
            this.sig_lab_CondInformation.TabIndex = 0;
            this.sig_lab_CondInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sig_lab_Cond
            // 
            this.sig_lab_Cond.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_Cond.Location = new System.Drawing.Point(16, 21);
            this.sig_lab_Cond.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sig_lab_Cond.Name = "sig_lab_Cond";
            this.sig_lab_Cond.Size = new System.Drawing.Size(195, 39);
            this.sig_lab_Cond.TabIndex = 0;
            this.sig_lab_Cond.Text = "界定条件";
            this.sig_lab_Cond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.channel_TK);
            this.groupBox1.Controls.Add(this.TKTxt_11);
            this.groupBox1.Controls.Add(this.TKTxt_10);
            this.groupBox1.Controls.Add(this.TKTxt_9);
            this.groupBox1.Controls.Add(this.TKTxt_8);
            this.groupBox1.Controls.Add(this.TKTxt_7);
            this.groupBox1.Controls.Add(this.TKTxt_6);
            this.groupBox1.Controls.Add(this.TKCmb_5);
            this.groupBox1.Controls.Add(this.TKCmb_4);
            this.groupBox1.Controls.Add(this.TKCmb_3);
            this.groupBox1.Controls.Add(this.TKCmb_2);
            this.groupBox1.Controls.Add(this.TKCmb_1);
            this.groupBox1.Controls.Add(this.TKCmb_0);
            this.groupBox1.Controls.Add(this.sig_lab_ParSet);
            this.groupBox1.Controls.Add(this.TKLabel_11);
            this.groupBox1.Controls.Add(this.TKLabel_5);
            this.groupBox1.Controls.Add(this.TKLabel_10);
            this.groupBox1.Controls.Add(this.TKLabel_4);
            this.groupBox1.Controls.Add(this.TKLabel_9);
            this.groupBox1.Controls.Add(this.TKLabel_8);
            this.groupBox1.Controls.Add(this.TKLabel_3);
            this.groupBox1.Controls.Add(this.TKLabel_7);
            this.groupBox1.Controls.Add(this.TKLabel_2);
            this.groupBox1.Controls.Add(this.lab_TK);
            this.groupBox1.Controls.Add(this.sig_lab_CurrChannel);
            this.groupBox1.Controls.Add(this.lab_Information);
            this.groupBox1.Controls.Add(this.TKLabel_6);
            this.groupBox1.Controls.Add(this.TKLabel_1);
            this.groupBox1.Controls.Add(this.TKLabel_0);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(757, 300);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // channel_TK
            // 
            this.channel_TK.BackColor = System.Drawing.Color.White;
            this.channel_TK.BSelect = false;
            this.channel_TK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.channel_TK.Location = new System.Drawing.Point(565, 120);
            this.channel_TK.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.channel_TK.Mark = "TK0";
            this.channel_TK.Name = "channel_TK";
            this.channel_TK.SetColor = System.Drawing.Color.LightBlue;
            this.channel_TK.Size = new System.Drawing.Size(67, 62);
            this.channel_TK.TabIndex = 3;
            this.channel_TK.Paint += new System.Windows.Forms.PaintEventHandler(this.channel_TK_Paint);
            // 
            // TKTxt_11
            // 
            this.TKTxt_11.Location = new System.Drawing.Point(348, 248);
            this.TKTxt_11.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKTxt_11.Name = "TKTxt_11";
            this.TKTxt_11.Size = new System.Drawing.Size(128, 25);
            this.TKTxt_11.TabIndex = 11;
            this.TKTxt_11.Visible = false;
            // 
            // TKTxt_10
            // 
            this.TKTxt_10.Location = new System.Drawing.Point(348, 212);
            this.TKTxt_10.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKTxt_10.Name = "TKTxt_10";
            this.TKTxt_10.Size = new System.Drawing.Size(128, 25);
            this.TKTxt_10.TabIndex = 10;
            this.TKTxt_10.Visible = false;
            // 
            // TKTxt_9
            // 
            this.TKTxt_9.Location = new System.Drawing.Point(348, 178);
            this.TKTxt_9.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKTxt_9.Name = "TKTxt_9";
            this.TKTxt_9.Size = new System.Drawing.Size(128, 25);
            this.TKTxt_9.TabIndex = 9;
            this.TKTxt_9.Visible = false;
            // 
            // TKTxt_8
            // 
            this.TKTxt_8.Location = new System.Drawing.Point(348, 142);
            this.TKTxt_8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKTxt_8.Name = "TKTxt_8";
            this.TKTxt_8.Size = new System.Drawing.Size(128, 25);
            this.TKTxt_8.TabIndex = 8;
            this.TKTxt_8.Visible = false;
            // 
            // TKTxt_7
            // 
            this.TKTxt_7.Location = new System.Drawing.Point(348, 108);
            this.TKTxt_7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKTxt_7.Name = "TKTxt_7";
            this.TKTxt_7.Size = new System.Drawing.Size(128, 25);
            this.TKTxt_7.TabIndex = 7;
            this.TKTxt_7.Visible = false;
            // 
            // TKTxt_6
            // 
            this.TKTxt_6.Location = new System.Drawing.Point(348, 72);
            this.TKTxt_6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKTxt_6.Name = "TKTxt_6";
            this.TKTxt_6.Size = new System.Drawing.Size(128, 25);
            this.TKTxt_6.TabIndex = 6;
            this.TKTxt_6.Visible = false;
            // 
            // TKCmb_5
            // 
            this.TKCmb_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.TKCmb_5.FormattingEnabled = true;
            this.TKCmb_5.Location = new System.Drawing.Point(108, 248);
            this.TKCmb_5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKCmb_5.Name = "TKCmb_5";
            this.TKCmb_5.Size = new System.Drawing.Size(128, 24);
            this.TKCmb_5.TabIndex = 5;
            this.TKCmb_5.Text = "0";
            this.TKCmb_5.Visible = false;
            // 
            // TKCmb_4
            // 
            this.TKCmb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_4.FormattingEnabled = true;
            this.TKCmb_4.Location = new System.Drawing.Point(108, 212);
            this.TKCmb_4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKCmb_4.Name = "TKCmb_4";
            this.TKCmb_4.Size = new System.Drawing.Size(128, 23);
            this.TKCmb_4.TabIndex = 4;
            this.TKCmb_4.Visible = false;
            // 
            // TKCmb_3
            // 
            this.TKCmb_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_3.FormattingEnabled = true;
            this.TKCmb_3.Location = new System.Drawing.Point(108, 178);
            this.TKCmb_3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKCmb_3.Name = "TKCmb_3";
            this.TKCmb_3.Size = new System.Drawing.Size(128, 23);
            this.TKCmb_3.TabIndex = 3;
            this.TKCmb_3.Visible = false;
            // 
            // TKCmb_2
            // 
            this.TKCmb_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_2.FormattingEnabled = true;
            this.TKCmb_2.Location = new System.Drawing.Point(108, 142);
            this.TKCmb_2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKCmb_2.Name = "TKCmb_2";
            this.TKCmb_2.Size = new System.Drawing.Size(128, 23);
            this.TKCmb_2.TabIndex = 2;
            this.TKCmb_2.Visible = false;
            // 
            // TKCmb_1
            // 
            this.TKCmb_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_1.FormattingEnabled = true;
            this.TKCmb_1.Location = new System.Drawing.Point(108, 108);
            this.TKCmb_1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKCmb_1.Name = "TKCmb_1";
            this.TKCmb_1.Size = new System.Drawing.Size(128, 23);
            this.TKCmb_1.TabIndex = 1;
            this.TKCmb_1.Visible = false;
            // 
            // TKCmb_0
            // 
            this.TKCmb_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_0.FormattingEnabled = true;
            this.TKCmb_0.Location = new System.Drawing.Point(108, 72);
            this.TKCmb_0.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TKCmb_0.Name = "TKCmb_0";
            this.TKCmb_0.Size = new System.Drawing.Size(128, 23);
            this.TKCmb_0.TabIndex = 0;
            this.TKCmb_0.Visible = false;
            // 
            // sig_lab_ParSet
            // 
            this.sig_lab_ParSet.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_ParSet.Location = new System.Drawing.Point(8, 26);
            this.sig_lab_ParSet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sig_lab_ParSet.Name = "sig_lab_ParSet";
            this.sig_lab_ParSet.Size = new System.Drawing.Size(133, 29);
            this.sig_lab_ParSet.TabIndex = 0;
            this.sig_lab_ParSet.Text = "触控参数设置";
            this.sig_lab_ParSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TKLabel_11
            // 
            this.TKLabel_11.Location = new System.Drawing.Point(256, 246);
            this.TKLabel_11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_11.Name = "TKLabel_11";
            this.TKLabel_11.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_11.TabIndex = 0;
            this.TKLabel_11.Text = "保留";
            this.TKLabel_11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_11.Visible = false;
            // 
            // TKLabel_5
            // 
            this.TKLabel_5.Location = new System.Drawing.Point(16, 246);
            this.TKLabel_5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_5.Name = "TKLabel_5";
            this.TKLabel_5.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_5.TabIndex = 0;
            this.TKLabel_5.Text = "保留";
            this.TKLabel_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_5.Visible = false;
            // 
            // TKLabel_10
            // 
            this.TKLabel_10.Location = new System.Drawing.Point(256, 211);
            this.TKLabel_10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_10.Name = "TKLabel_10";
            this.TKLabel_10.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_10.TabIndex = 0;
            this.TKLabel_10.Text = "变化量";
            this.TKLabel_10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_10.Visible = false;
            // 
            // TKLabel_4
            // 
            this.TKLabel_4.Location = new System.Drawing.Point(16, 211);
            this.TKLabel_4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_4.Name = "TKLabel_4";
            this.TKLabel_4.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_4.TabIndex = 0;
            this.TKLabel_4.Text = "增益";
            this.TKLabel_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_4.Visible = false;
            // 
            // TKLabel_9
            // 
            this.TKLabel_9.Location = new System.Drawing.Point(256, 176);
            this.TKLabel_9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_9.Name = "TKLabel_9";
            this.TKLabel_9.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_9.TabIndex = 0;
            this.TKLabel_9.Text = "信噪比";
            this.TKLabel_9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_9.Visible = false;
            // 
            // TKLabel_8
            // 
            this.TKLabel_8.Location = new System.Drawing.Point(256, 141);
            this.TKLabel_8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_8.Name = "TKLabel_8";
            this.TKLabel_8.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_8.TabIndex = 0;
            this.TKLabel_8.Text = "变化率";
            this.TKLabel_8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_8.Visible = false;
            // 
            // TKLabel_3
            // 
            this.TKLabel_3.Location = new System.Drawing.Point(16, 176);
            this.TKLabel_3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_3.Name = "TKLabel_3";
            this.TKLabel_3.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_3.TabIndex = 0;
            this.TKLabel_3.Text = "参考电压";
            this.TKLabel_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_3.Visible = false;
            // 
            // TKLabel_7
            // 
            this.TKLabel_7.Location = new System.Drawing.Point(256, 106);
            this.TKLabel_7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_7.Name = "TKLabel_7";
            this.TKLabel_7.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_7.TabIndex = 0;
            this.TKLabel_7.Text = "CP";
            this.TKLabel_7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_7.Visible = false;
            // 
            // TKLabel_2
            // 
            this.TKLabel_2.Location = new System.Drawing.Point(16, 141);
            this.TKLabel_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_2.Name = "TKLabel_2";
            this.TKLabel_2.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_2.TabIndex = 0;
            this.TKLabel_2.Text = "基线调整";
            this.TKLabel_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_2.Visible = false;
            // 
            // lab_TK
            // 
            this.lab_TK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TK.ForeColor = System.Drawing.Color.Red;
            this.lab_TK.Location = new System.Drawing.Point(653, 69);
            this.lab_TK.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_TK.Name = "lab_TK";
            this.lab_TK.Size = new System.Drawing.Size(68, 29);
            this.lab_TK.TabIndex = 0;
            this.lab_TK.Text = "TK0";
            this.lab_TK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sig_lab_CurrChannel
            // 
            this.sig_lab_CurrChannel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_CurrChannel.Location = new System.Drawing.Point(504, 69);
            this.sig_lab_CurrChannel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sig_lab_CurrChannel.Name = "sig_lab_CurrChannel";
            this.sig_lab_CurrChannel.Size = new System.Drawing.Size(141, 29);
            this.sig_lab_CurrChannel.TabIndex = 0;
            this.sig_lab_CurrChannel.Text = "当前调试通道:";
            this.sig_lab_CurrChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_Information
            // 
            this.lab_Information.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Information.ForeColor = System.Drawing.Color.Red;
            this.lab_Information.Location = new System.Drawing.Point(505, 186);
            this.lab_Information.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_Information.Name = "lab_Information";
            this.lab_Information.Size = new System.Drawing.Size(236, 86);
            this.lab_Information.TabIndex = 0;
            this.lab_Information.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TKLabel_6
            // 
            this.TKLabel_6.Location = new System.Drawing.Point(256, 71);
            this.TKLabel_6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_6.Name = "TKLabel_6";
            this.TKLabel_6.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_6.TabIndex = 0;
            this.TKLabel_6.Text = "数据";
            this.TKLabel_6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_6.Visible = false;
            // 
            // TKLabel_1
            // 
            this.TKLabel_1.Location = new System.Drawing.Point(16, 106);
            this.TKLabel_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_1.Name = "TKLabel_1";
            this.TKLabel_1.Size = new System.Drawing.Size(91, 29);
            this.TKLabel_1.TabIndex = 0;
            this.TKLabel_1.Text = "分辨率";
            this.TKLabel_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_1.Visible = false;
            // 
            // TKLabel_0
            // 
            this.TKLabel_0.Location = new System.Drawing.Point(16, 71);
            this.TKLabel_0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_0.Name = "TKLabel_0";
            this.TKLabel_0.Size = new System.Drawing.Size(91, 29);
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 471);
            this.Controls.Add(this.panel_BK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SingleChannelTestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单通道调试";
            this.panel_BK.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
