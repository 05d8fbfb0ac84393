using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SELMEDOR
{
    public partial class WaveDataForm : Form
    {
        private Panel panel1;
        private TabControl tabControl1;
        private TabPage wave_tabPage_Wave;
        private ComboBox cmb_Infor;
        private Label wave_lab_WaveType;
        private Button wave_btn_Export;
        private Button wave_btn_StartStop;
        private Label wave_lab_TKInfor;
        private TabPage wave_tabPage_DataList;
        //自定义控件
        private WaveForm.WaveFormGen waveFormGen;
        private bool bSingle = true;//单通道调试还是自动整定的调试，一个通道还是多个通道
        private int[] iCHS = null;//需要显示的通道
        private System.Windows.Forms.Panel panel_Par_Channel;
        private CheckBox par_chk_reSelect;
        private CheckBox par_ch_31;
        private CheckBox par_ch_15;
        private CheckBox par_ch_23;
        private CheckBox par_ch_7;
        private CheckBox par_ch_30;
        private CheckBox par_ch_14;
        private CheckBox par_ch_22;
        private CheckBox par_ch_6;
        private CheckBox par_ch_29;
        private CheckBox par_ch_13;
        private CheckBox par_ch_21;
        private CheckBox par_ch_5;
        private CheckBox par_ch_28;
        private CheckBox par_ch_12;
        private CheckBox par_ch_20;
        private CheckBox par_ch_4;
        private CheckBox par_ch_27;
        private CheckBox par_ch_11;
        private CheckBox par_ch_19;
        private CheckBox par_ch_3;
        private CheckBox par_ch_26;
        private CheckBox par_ch_10;
        private CheckBox par_ch_25;
        private CheckBox par_ch_9;
        private CheckBox par_ch_18;
        private CheckBox par_ch_24;
        private CheckBox par_ch_2;
        private CheckBox par_ch_17;
        private CheckBox par_ch_8;
        private CheckBox par_ch_16;
        private CheckBox par_ch_1;
        private CheckBox par_ch_0;
        private CheckBox par_chk_allSelect;
        private Label par_Lab_SelChannel;
        private CheckBox[] chks = null;
        private int[] iSelChs = null;//选定的通道
        private int[] iSelChsIdx = null;
        private int[] iDatas = null;//需要显示的值
        private string[] strsTitle = null;//需要显示的标题

        private DataGridView dataGV_DataList;
        private Panel panel2;
        private System.Windows.Forms.Timer timer_Test;
        private List<byte[]> Lstbts6 = null;
        private Button wave_btn_Clear;
        private ComboBox cmb_TimeInt;
        private Label wave_lab_Interval;
      
        //错误代码
        int oErrorCode = -1;
        string oErrorMsg = "";
        string strTitle = "";
        bool bExecpExit = false;

        private bool bHaveInit = false;
        private SaveFileDialog saveFileDialog;
        private string strCSVPath = "";
        private List<string[]> lstCSVData = new List<string[]>();
        private CheckBox chk_Diff;
        private CheckBox chk_BaseLine;
        private CheckBox chk_RawData;
       
        #region 开始的设置
        public WaveDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="bs">是否单通道调试</param>
        /// <param name="iChannels">需要调试的通道</param>
        /// <param name="lst">发送数据的内容</param>
        public WaveDataForm(bool bs, int[] iChannels, List<byte[]> lst)
        {
            InitializeComponent();

            this.chks = new CheckBox[] {par_ch_0,par_ch_1,par_ch_2,par_ch_3,par_ch_4,
                                 par_ch_5,par_ch_6,par_ch_7,par_ch_8,par_ch_9,
                                 par_ch_10,par_ch_11,par_ch_12,par_ch_13,par_ch_14,
                                 par_ch_15,par_ch_16,par_ch_17,par_ch_18,par_ch_19,
                                 par_ch_20,par_ch_21,par_ch_22,par_ch_23,par_ch_24,
                                 par_ch_25,par_ch_26,par_ch_27,par_ch_28,par_ch_29,par_ch_30,par_ch_31};


            bSingle = bs;
            iCHS = iChannels;
            MultLanguageInit();
            InitForm();
            OptChannel();
            Lstbts6 = lst;

            if (!SetParInfor())
            {
                MessageBox.Show(PublicClass.GetLanguageInfor("war_msg_parsetfail") + PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
            }
            else
                strTitle = this.Text;
        }


        

        private void waveFormGen_Paint(object sender, PaintEventArgs e)
        {
            waveFormGen.DrawBGandWave(iDatas, strsTitle, timer_Test.Enabled);
        }

        private void InitForm()
        {
            try
            {
                if (bSingle)
                {
                    wave_lab_TKInfor.Text = PublicClass.GetLanguageInfor(wave_lab_TKInfor.Name + "1");

                    this.cmb_Infor.Items.Clear();
                    this.cmb_Infor.Items.Add("RawData/BaseLine");
                    this.cmb_Infor.Items.Add("Differ");

                }
                else
                {
                    wave_lab_TKInfor.Text = PublicClass.GetLanguageInfor(wave_lab_TKInfor.Name + "2");

                    this.cmb_Infor.Items.Clear();
                    this.cmb_Infor.Items.Add("RawData");
                    this.cmb_Infor.Items.Add("BaseLine");
                    this.cmb_Infor.Items.Add("Differ");
                }
                cmb_Infor.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 添加数据列
        /// </summary>
        private void AddDataListColumns()
        {
            try
            {
                this.dataGV_DataList.Columns.Clear();
                lstCSVData = new List<string[]>();

                string[] strHeader = new string[iSelChs.Length * 3];
                string[] strHeader1 = new string[iSelChs.Length * 3];
                int idx = 0;
                int idx2 = 0;
                for (int i = 0; i < iSelChs.Length; i++)
                {
                    DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
                    col1.Width = 60;
                    col1.Name = "col_CH" + iSelChs[i] + "_1";
                    col1.HeaderText = "CH" + iSelChs[i] + " RawData";

                    DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
                    col2.Width = 60;
                    col2.Name = "col_CH" + iSelChs[i] + "_1";
                    col2.HeaderText = "CH" + iSelChs[i] + " BaseLine";

                    DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
                    col3.Width = 50;
                    col3.Name = "col_CH" + iSelChs[i] + "_1";
                    col3.HeaderText = "CH" + iSelChs[i] + " Diff";

                    this.dataGV_DataList.Columns.Add(col1);
                    this.dataGV_DataList.Columns.Add(col2);
                    this.dataGV_DataList.Columns.Add(col3);

                    strHeader[idx++] = strHeader[idx++] = strHeader[idx++] = "CH" + iSelChs[i];
                    strHeader1[idx2++] = "RawData";
                    strHeader1[idx2++] = "BaseLine";
                    strHeader1[idx2++] = "Diff";
                }

                if (System.IO.File.Exists(strCSVPath))
                {
                    strCSVPath = "";
                }

                lstCSVData.Clear();
                lstCSVData.Add(strHeader);
                lstCSVData.Add(strHeader1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 添加数据行
        /// </summary>
        /// <param name="objs"></param>
        private void AddRows(object[] objs)
        {
            try
            {
                if (dataGV_DataList.Rows.Count > 50)
                {
                    dataGV_DataList.Rows.RemoveAt(0);
                    dataGV_DataList.Rows.Add(objs);
                }
                else
                {
                    dataGV_DataList.Rows.Add(objs);
                }

                dataGV_DataList.FirstDisplayedScrollingRowIndex = dataGV_DataList.Rows.Count - 1;

            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region 定时器触发-显示数据
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                object[] objs = new object[bSingle ? 3 : iSelChsIdx.Length * 3];
                int[] iRtns = null;
                string strRtnMsg = "";

                Console.WriteLine(DateTime.Now.ToShortTimeString() + "=====>>>>>进入读......");
                bool bSucc = PublicClass.ReadUSBData(bSingle, iCHS, out iRtns, out strRtnMsg);
                Console.WriteLine(DateTime.Now.ToShortTimeString() + "<<<<<=====读返回......");

                //读失败的话就停止并关闭窗口
                if (!bSucc)
                {
                    this.Text = strTitle + "   " + strRtnMsg;
                    Console.WriteLine(DateTime.Now.ToShortTimeString() + "<<<<<=====异常......" + this.Text);
                    timer_Test.Enabled = false;

                    bExecpExit = true;
                    MessageBox.Show(strRtnMsg);
                    this.Close();
                    return;

                }
                this.Text = strTitle;

                if (bSingle && strsTitle.Length == 2)//显示rawdata 和 baseline
                {
                    iDatas = new int[2];
                    iDatas[0] = iRtns[0];
                    iDatas[1] = iRtns[1];
                    objs[0] = iRtns[0];
                    objs[1] = iRtns[1];
                    objs[2] = iRtns[0] - iRtns[1];
                }
                else if (bSingle)//显示 rawdata - baseline
                {
                    iDatas = new int[1];
                    iDatas[0] = iRtns[0] - iRtns[1];
                    objs[0] = iRtns[0];
                    objs[1] = iRtns[1];
                    objs[2] = iRtns[0] - iRtns[1];
                }
                else
                {
                    iDatas = new int[iSelChs.Length];
                    int iShowIdx = cmb_Infor.SelectedIndex;//显示类型：0：rawdata，1：baseline，2：raw-base
                    int idx = 0;
                    for (int i = 0; i < iSelChsIdx.Length; i++)
                    {
                        if (iShowIdx < 2)//显示rawdata或baseline
                            iDatas[i] = iRtns[iShowIdx + 2 * iSelChsIdx[i]];
                        else//显示差值
                            iDatas[i] = iRtns[2 * iSelChsIdx[i]] - iRtns[2 * iSelChsIdx[i] + 1];

                        objs[idx++] = iRtns[2 * iSelChsIdx[i]];
                        objs[idx++] = iRtns[2 * iSelChsIdx[i] + 1];
                        objs[idx++] = iRtns[2 * iSelChsIdx[i]] - iRtns[2 * iSelChsIdx[i] + 1];
                    }
                }

                waveFormGen.DrawBGandWave(iDatas, strsTitle, timer_Test.Enabled);
                AddRows(objs);

                string[] strRow = new string[objs.Length];
                for (int i = 0; i < objs.Length; i++)
                {
                    strRow[i] = objs[i].ToString();
                }

                lstCSVData.Add(strRow);

            }
            catch (Exception)
            {

            }
        }
        //初始化通道的选择
        private void OptChannel()
        {
            try
            {
                this.panel_Par_Channel.Enabled = false;
                if (iCHS != null && iCHS.Length > 0)
                {
                    if (bSingle && iCHS.Length == 1)
                    {
                        this.chks[iCHS[0]].Checked = true;
                    }
                    else
                    {
                        if (!bSingle) panel_Par_Channel.Enabled = true;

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
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 通道选择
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
            catch (Exception)
            {
            }
        }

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
            catch (Exception)
            {
            }
        }
        #endregion

        #region 启动和停止
        private void wave_btn_StartStop_Click(object sender, EventArgs e)
        {
            try
            {
                this.Text = strTitle;
                iSelChs = null;
                if (this.wave_btn_StartStop.Text == PublicClass.GetLanguageInfor(wave_btn_StartStop.Name + "1"))
                {
                    List<int> lstChanels = new List<int>();
                    List<int> lstChanelsIdx = new List<int>();
                    List<string> lstTitle = new List<string>();
                    foreach (CheckBox chk in chks)
                    {
                        if (chk.Checked)
                        {
                            lstChanels.Add(Convert.ToInt32(chk.Name.ToString().Replace("par_ch_", "")));
                            lstTitle.Add("TK" + chk.Name.ToString().Replace("par_ch_", ""));

                            for (int i = 0; i < iCHS.Length; i++)
                            {
                                if (Convert.ToInt32(chk.Name.ToString().Replace("par_ch_", "")) == iCHS[i])
                                {
                                    lstChanelsIdx.Add(i);
                                    break;
                                }
                            }
                        }
                    }

                    if (lstChanels.Count == 0)
                    {
                        MessageBox.Show(PublicClass.GetLanguageInfor("wave_msg1"));
                        return;
                    }

                    iSelChs = lstChanels.ToArray();
                    iSelChsIdx = lstChanelsIdx.ToArray();
                    this.cmb_Infor.Enabled = false;

                    if (bHaveInit)
                    {
                        if (!SettingPar())
                        {
                            MessageBox.Show(PublicClass.GetLanguageInfor("wave_set_error"));
                            return;
                        }

                        wave_btn_StartStop.Text = PublicClass.GetLanguageInfor(wave_btn_StartStop.Name + "2");
                        timer_Test.Enabled = true;
                        this.panel_Par_Channel.Enabled = false;

                        return;
                    }

                    int iInt = Convert.ToInt32(this.cmb_TimeInt.Text);
                    timer_Test.Interval = iInt;
                    this.panel_Par_Channel.Enabled = false;

                    if (bSingle)
                    {
                        string[] strs = cmb_Infor.Text.Split('/');
                        this.strsTitle = new string[strs.Length];
                        for (int i = 0; i < strs.Length; i++)
                        {
                            strsTitle[i] = strs[i];
                        }

                    }
                    else
                    {
                        this.strsTitle = lstTitle.ToArray();
                    }

                    if (!SettingPar())
                    {
                        MessageBox.Show(PublicClass.GetLanguageInfor("wave_set_error"));
                        return;
                    }

                    AddDataListColumns();
                    waveFormGen.IWD = strsTitle.Length;
                    waveFormGen.RefreshDatas();

                    wave_btn_StartStop.Text = PublicClass.GetLanguageInfor(wave_btn_StartStop.Name + "2");
                    timer_Test.Enabled = true;


                    bHaveInit = true;
                }
                else
                {
                    bool bSucc = false;
                    if (bSingle)
                    {
                        byte retCh = 0;
                        bSucc = PublicClass.cmd_touch_singlechannel_stop(out retCh, out oErrorCode, out oErrorMsg);

                    }
                    else
                    {
                        bSucc = PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                    }
                    if (!bSucc)
                    {
                        MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                    }

                    wave_btn_StartStop.Text = PublicClass.GetLanguageInfor(wave_btn_StartStop.Name + "1");
                    if (!bSingle)
                        this.panel_Par_Channel.Enabled = true;
                    this.cmb_Infor.Enabled = true;
                    timer_Test.Enabled = false;
                }
            }
            catch (Exception)
            {

            }
        }

        private bool SettingPar()
        {
            bool bSucc = false;
            try
            {
                if (bSingle)//单通道
                {
                    bSucc = PublicClass.cmd_touch_singlechannel_start(Lstbts6[0], (byte)iCHS[0], out oErrorCode, out oErrorMsg);
                }
                else//多通道
                {
                    bSucc = PublicClass.cmd_touch_keydiagnosis_start((byte)iCHS.Length, out oErrorCode, out oErrorMsg);
                    for (int i = 0; i < iCHS.Length; i++)
                    {
                        bSucc = PublicClass.cmd_touch_keydiagnosis_setting(Lstbts6[i], (byte)iCHS[i], out oErrorCode, out oErrorMsg);
                        if (!bSucc)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return bSucc;
        }

       
        #endregion

        private void WaveDataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer_Test.Enabled = false;
            lstCSVData = null;

            try
            {
                if (bExecpExit)
                    return;
                byte retCh = 0;
                if (bSingle)
                    PublicClass.cmd_touch_singlechannel_stop(out retCh, out oErrorCode, out oErrorMsg);
                else
                    PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
            }
            catch { }
        }


        private void wave_btn_Clear_Click(object sender, EventArgs e)
        {
            waveFormGen.RefreshDatas();
            this.waveFormGen.Refresh();
        }

        private void cmb_TimeInt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int iInt = Convert.ToInt32(cmb_TimeInt.Text);
                this.timer_Test.Interval = iInt;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 选中项改变的时候，需要重新初始化调试的设置
        /// </summary>
        private void chkChange(object sender, EventArgs e)
        {
            try
            {
                this.bHaveInit = false;
                ((CheckBox)sender).Checked = ((CheckBox)sender).Checked;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 选中项改变的时候，需要重新初始化调试的设置
        /// </summary>
        private void cmbChange(object sender, EventArgs e)
        {
            this.bHaveInit = false;
        }

        #region 多语言使用
        private void MultLanguageInit()
        {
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
        #endregion

        private void wave_btn_Export_Click(object sender, 
            EventArgs e)
        {
            try
            {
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
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 设置哪些通道需要显示
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="bShow"></param>
        private void SetColumnsStatus(int idx, bool bShow)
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
            catch (Exception ex)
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



        private bool SetParInfor()
        {
            bool bSucc = false;
            try
            {
                oErrorCode = -1;
                oErrorMsg = "";
                if (bSingle)//单通道
                {
                    bSucc = PublicClass.cmd_touch_singlechannel_start(Lstbts6[0], (byte)iCHS[0], out oErrorCode, out oErrorMsg);
                }
                else//多通道
                {
                    bSucc = PublicClass.cmd_touch_keydiagnosis_start((byte)iCHS.Length, out oErrorCode, out oErrorMsg);
                    if(!bSucc) return bSucc;
                    for (int i = 0; i < iCHS.Length; i++)
                    {
                        bSucc = PublicClass.cmd_touch_keydiagnosis_setting(Lstbts6[i], (byte)iCHS[i], out oErrorCode, out oErrorMsg);
                        if (!bSucc)
                        {
                            return bSucc;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return bSucc;
        }


        #region 自动生成代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaveDataForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.wave_tabPage_Wave = new System.Windows.Forms.TabPage();
            this.cmb_TimeInt = new System.Windows.Forms.ComboBox();
            this.panel_Par_Channel = new System.Windows.Forms.Panel();
            this.par_chk_reSelect = new System.Windows.Forms.CheckBox();
            this.par_ch_31 = new System.Windows.Forms.CheckBox();
            this.par_ch_15 = new System.Windows.Forms.CheckBox();
            this.par_ch_23 = new System.Windows.Forms.CheckBox();
            this.par_ch_7 = new System.Windows.Forms.CheckBox();
            this.par_ch_30 = new System.Windows.Forms.CheckBox();
            this.par_ch_14 = new System.Windows.Forms.CheckBox();
            this.par_ch_22 = new System.Windows.Forms.CheckBox();
            this.par_ch_6 = new System.Windows.Forms.CheckBox();
            this.par_ch_29 = new System.Windows.Forms.CheckBox();
            this.par_ch_13 = new System.Windows.Forms.CheckBox();
            this.par_ch_21 = new System.Windows.Forms.CheckBox();
            this.par_ch_5 = new System.Windows.Forms.CheckBox();
            this.par_ch_28 = new System.Windows.Forms.CheckBox();
            this.par_ch_12 = new System.Windows.Forms.CheckBox();
            this.par_ch_20 = new System.Windows.Forms.CheckBox();
            this.par_ch_4 = new System.Windows.Forms.CheckBox();
            this.par_ch_27 = new System.Windows.Forms.CheckBox();
            this.par_ch_11 = new System.Windows.Forms.CheckBox();
            this.par_ch_19 = new System.Windows.Forms.CheckBox();
            this.par_ch_3 = new System.Windows.Forms.CheckBox();
            this.par_ch_26 = new System.Windows.Forms.CheckBox();
            this.par_ch_10 = new System.Windows.Forms.CheckBox();
            this.par_ch_25 = new System.Windows.Forms.CheckBox();
            this.par_ch_9 = new System.Windows.Forms.CheckBox();
            this.par_ch_18 = new System.Windows.Forms.CheckBox();
            this.par_ch_24 = new System.Windows.Forms.CheckBox();
            this.par_ch_2 = new System.Windows.Forms.CheckBox();
            this.par_ch_17 = new System.Windows.Forms.CheckBox();
            this.par_ch_8 = new System.Windows.Forms.CheckBox();
            this.par_ch_16 = new System.Windows.Forms.CheckBox();
            this.par_ch_1 = new System.Windows.Forms.CheckBox();
            this.par_ch_0 = new System.Windows.Forms.CheckBox();
            this.par_chk_allSelect = new System.Windows.Forms.CheckBox();
            this.par_Lab_SelChannel = new System.Windows.Forms.Label();
            this.waveFormGen = new WaveForm.WaveFormGen();
            this.cmb_Infor = new System.Windows.Forms.ComboBox();
            this.wave_lab_Interval = new System.Windows.Forms.Label();
            this.wave_lab_WaveType = new System.Windows.Forms.Label();
            this.wave_btn_Clear = new System.Windows.Forms.Button();
            this.wave_btn_Export = new System.Windows.Forms.Button();
            this.wave_btn_StartStop = new System.Windows.Forms.Button();
            this.wave_lab_TKInfor = new System.Windows.Forms.Label();
            this.wave_tabPage_DataList = new System.Windows.Forms.TabPage();
            this.dataGV_DataList = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chk_Diff = new System.Windows.Forms.CheckBox();
            this.chk_BaseLine = new System.Windows.Forms.CheckBox();
            this.chk_RawData = new System.Windows.Forms.CheckBox();
            this.timer_Test = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.wave_tabPage_Wave.SuspendLayout();
            this.panel_Par_Channel.SuspendLayout();
            this.wave_tabPage_DataList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_DataList)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(923, 652);
            this.panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.wave_tabPage_Wave);
            this.tabControl1.Controls.Add(this.wave_tabPage_DataList);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(923, 652);
            this.tabControl1.TabIndex = 0;
            // 
            // wave_tabPage_Wave
            // 
            this.wave_tabPage_Wave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.wave_tabPage_Wave.Controls.Add(this.cmb_TimeInt);
            this.wave_tabPage_Wave.Controls.Add(this.panel_Par_Channel);
            this.wave_tabPage_Wave.Controls.Add(this.waveFormGen);
            this.wave_tabPage_Wave.Controls.Add(this.cmb_Infor);
            this.wave_tabPage_Wave.Controls.Add(this.wave_lab_Interval);
            this.wave_tabPage_Wave.Controls.Add(this.wave_lab_WaveType);
            this.wave_tabPage_Wave.Controls.Add(this.wave_btn_Clear);
            this.wave_tabPage_Wave.Controls.Add(this.wave_btn_Export);
            this.wave_tabPage_Wave.Controls.Add(this.wave_btn_StartStop);
            this.wave_tabPage_Wave.Controls.Add(this.wave_lab_TKInfor);
            this.wave_tabPage_Wave.Location = new System.Drawing.Point(4, 21);
            this.wave_tabPage_Wave.Name = "wave_tabPage_Wave";
            this.wave_tabPage_Wave.Padding = new System.Windows.Forms.Padding(3);
            this.wave_tabPage_Wave.Size = new System.Drawing.Size(915, 627);
            this.wave_tabPage_Wave.TabIndex = 0;
            this.wave_tabPage_Wave.Text = "波形图";
            // 
            // cmb_TimeInt
            // 
            this.cmb_TimeInt.FormattingEnabled = true;
            this.cmb_TimeInt.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "100"});
            this.cmb_TimeInt.Location = new System.Drawing.Point(494, 19);
            this.cmb_TimeInt.Name = "cmb_TimeInt";
            this.cmb_TimeInt.Size = new System.Drawing.Size(71, 20);
            this.cmb_TimeInt.TabIndex = 53;
            this.cmb_TimeInt.Text = "10";
            this.cmb_TimeInt.TextChanged += new System.EventHandler(this.cmb_TimeInt_TextChanged);
            // 
            // panel_Par_Channel
            // 
            this.panel_Par_Channel.Controls.Add(this.par_chk_reSelect);
            this.panel_Par_Channel.Controls.Add(this.par_ch_31);
            this.panel_Par_Channel.Controls.Add(this.par_ch_15);
            this.panel_Par_Channel.Controls.Add(this.par_ch_23);
            this.panel_Par_Channel.Controls.Add(this.par_ch_7);
            this.panel_Par_Channel.Controls.Add(this.par_ch_30);
            this.panel_Par_Channel.Controls.Add(this.par_ch_14);
            this.panel_Par_Channel.Controls.Add(this.par_ch_22);
            this.panel_Par_Channel.Controls.Add(this.par_ch_6);
            this.panel_Par_Channel.Controls.Add(this.par_ch_29);
            this.panel_Par_Channel.Controls.Add(this.par_ch_13);
            this.panel_Par_Channel.Controls.Add(this.par_ch_21);
            this.panel_Par_Channel.Controls.Add(this.par_ch_5);
            this.panel_Par_Channel.Controls.Add(this.par_ch_28);
            this.panel_Par_Channel.Controls.Add(this.par_ch_12);
            this.panel_Par_Channel.Controls.Add(this.par_ch_20);
            this.panel_Par_Channel.Controls.Add(this.par_ch_4);
            this.panel_Par_Channel.Controls.Add(this.par_ch_27);
            this.panel_Par_Channel.Controls.Add(this.par_ch_11);
            this.panel_Par_Channel.Controls.Add(this.par_ch_19);
            this.panel_Par_Channel.Controls.Add(this.par_ch_3);
            this.panel_Par_Channel.Controls.Add(this.par_ch_26);
            this.panel_Par_Channel.Controls.Add(this.par_ch_10);
            this.panel_Par_Channel.Controls.Add(this.par_ch_25);
            this.panel_Par_Channel.Controls.Add(this.par_ch_9);
            this.panel_Par_Channel.Controls.Add(this.par_ch_18);
            this.panel_Par_Channel.Controls.Add(this.par_ch_24);
            this.panel_Par_Channel.Controls.Add(this.par_ch_2);
            this.panel_Par_Channel.Controls.Add(this.par_ch_17);
            this.panel_Par_Channel.Controls.Add(this.par_ch_8);
            this.panel_Par_Channel.Controls.Add(this.par_ch_16);
            this.panel_Par_Channel.Controls.Add(this.par_ch_1);
            this.panel_Par_Channel.Controls.Add(this.par_ch_0);
            this.panel_Par_Channel.Controls.Add(this.par_chk_allSelect);
            this.panel_Par_Channel.Controls.Add(this.par_Lab_SelChannel);
            this.panel_Par_Channel.Location = new System.Drawing.Point(59, 59);
            this.panel_Par_Channel.Name = "panel_Par_Channel";
            this.panel_Par_Channel.Size = new System.Drawing.Size(843, 46);
            this.panel_Par_Channel.TabIndex = 52;
            // 
            // par_chk_reSelect
            // 
            this.par_chk_reSelect.AutoSize = true;
            this.par_chk_reSelect.Location = new System.Drawing.Point(142, 6);
            this.par_chk_reSelect.Name = "par_chk_reSelect";
            this.par_chk_reSelect.Size = new System.Drawing.Size(48, 16);
            this.par_chk_reSelect.TabIndex = 51;
            this.par_chk_reSelect.Text = "反选";
            this.par_chk_reSelect.UseVisualStyleBackColor = true;
            this.par_chk_reSelect.CheckedChanged += new System.EventHandler(this.par_chk_reSelect_CheckedChanged);
            // 
            // par_ch_31
            // 
            this.par_ch_31.AutoSize = true;
            this.par_ch_31.Enabled = false;
            this.par_ch_31.Location = new System.Drawing.Point(802, 28);
            this.par_ch_31.Name = "par_ch_31";
            this.par_ch_31.Size = new System.Drawing.Size(36, 16);
            this.par_ch_31.TabIndex = 83;
            this.par_ch_31.Text = "31";
            this.par_ch_31.UseVisualStyleBackColor = true;
            this.par_ch_31.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_15
            // 
            this.par_ch_15.AutoSize = true;
            this.par_ch_15.Enabled = false;
            this.par_ch_15.Location = new System.Drawing.Point(802, 6);
            this.par_ch_15.Name = "par_ch_15";
            this.par_ch_15.Size = new System.Drawing.Size(36, 16);
            this.par_ch_15.TabIndex = 67;
            this.par_ch_15.Text = "15";
            this.par_ch_15.UseVisualStyleBackColor = true;
            this.par_ch_15.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_23
            // 
            this.par_ch_23.AutoSize = true;
            this.par_ch_23.Enabled = false;
            this.par_ch_23.Location = new System.Drawing.Point(470, 28);
            this.par_ch_23.Name = "par_ch_23";
            this.par_ch_23.Size = new System.Drawing.Size(36, 16);
            this.par_ch_23.TabIndex = 75;
            this.par_ch_23.Text = "23";
            this.par_ch_23.UseVisualStyleBackColor = true;
            this.par_ch_23.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_7
            // 
            this.par_ch_7.AutoSize = true;
            this.par_ch_7.Enabled = false;
            this.par_ch_7.Location = new System.Drawing.Point(470, 6);
            this.par_ch_7.Name = "par_ch_7";
            this.par_ch_7.Size = new System.Drawing.Size(30, 16);
            this.par_ch_7.TabIndex = 59;
            this.par_ch_7.Text = "7";
            this.par_ch_7.UseVisualStyleBackColor = true;
            this.par_ch_7.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_30
            // 
            this.par_ch_30.AutoSize = true;
            this.par_ch_30.Enabled = false;
            this.par_ch_30.Location = new System.Drawing.Point(759, 28);
            this.par_ch_30.Name = "par_ch_30";
            this.par_ch_30.Size = new System.Drawing.Size(36, 16);
            this.par_ch_30.TabIndex = 82;
            this.par_ch_30.Text = "30";
            this.par_ch_30.UseVisualStyleBackColor = true;
            this.par_ch_30.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_14
            // 
            this.par_ch_14.AutoSize = true;
            this.par_ch_14.Enabled = false;
            this.par_ch_14.Location = new System.Drawing.Point(759, 6);
            this.par_ch_14.Name = "par_ch_14";
            this.par_ch_14.Size = new System.Drawing.Size(36, 16);
            this.par_ch_14.TabIndex = 66;
            this.par_ch_14.Text = "14";
            this.par_ch_14.UseVisualStyleBackColor = true;
            this.par_ch_14.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_22
            // 
            this.par_ch_22.AutoSize = true;
            this.par_ch_22.Enabled = false;
            this.par_ch_22.Location = new System.Drawing.Point(433, 28);
            this.par_ch_22.Name = "par_ch_22";
            this.par_ch_22.Size = new System.Drawing.Size(36, 16);
            this.par_ch_22.TabIndex = 74;
            this.par_ch_22.Text = "22";
            this.par_ch_22.UseVisualStyleBackColor = true;
            this.par_ch_22.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_6
            // 
            this.par_ch_6.AutoSize = true;
            this.par_ch_6.Enabled = false;
            this.par_ch_6.Location = new System.Drawing.Point(433, 6);
            this.par_ch_6.Name = "par_ch_6";
            this.par_ch_6.Size = new System.Drawing.Size(30, 16);
            this.par_ch_6.TabIndex = 58;
            this.par_ch_6.Text = "6";
            this.par_ch_6.UseVisualStyleBackColor = true;
            this.par_ch_6.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_29
            // 
            this.par_ch_29.AutoSize = true;
            this.par_ch_29.Enabled = false;
            this.par_ch_29.Location = new System.Drawing.Point(716, 28);
            this.par_ch_29.Name = "par_ch_29";
            this.par_ch_29.Size = new System.Drawing.Size(36, 16);
            this.par_ch_29.TabIndex = 81;
            this.par_ch_29.Text = "29";
            this.par_ch_29.UseVisualStyleBackColor = true;
            this.par_ch_29.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_13
            // 
            this.par_ch_13.AutoSize = true;
            this.par_ch_13.Enabled = false;
            this.par_ch_13.Location = new System.Drawing.Point(716, 6);
            this.par_ch_13.Name = "par_ch_13";
            this.par_ch_13.Size = new System.Drawing.Size(36, 16);
            this.par_ch_13.TabIndex = 65;
            this.par_ch_13.Text = "13";
            this.par_ch_13.UseVisualStyleBackColor = true;
            this.par_ch_13.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_21
            // 
            this.par_ch_21.AutoSize = true;
            this.par_ch_21.Enabled = false;
            this.par_ch_21.Location = new System.Drawing.Point(396, 28);
            this.par_ch_21.Name = "par_ch_21";
            this.par_ch_21.Size = new System.Drawing.Size(36, 16);
            this.par_ch_21.TabIndex = 73;
            this.par_ch_21.Text = "21";
            this.par_ch_21.UseVisualStyleBackColor = true;
            this.par_ch_21.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_5
            // 
            this.par_ch_5.AutoSize = true;
            this.par_ch_5.Enabled = false;
            this.par_ch_5.Location = new System.Drawing.Point(396, 6);
            this.par_ch_5.Name = "par_ch_5";
            this.par_ch_5.Size = new System.Drawing.Size(30, 16);
            this.par_ch_5.TabIndex = 57;
            this.par_ch_5.Text = "5";
            this.par_ch_5.UseVisualStyleBackColor = true;
            this.par_ch_5.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_28
            // 
            this.par_ch_28.AutoSize = true;
            this.par_ch_28.Enabled = false;
            this.par_ch_28.Location = new System.Drawing.Point(673, 28);
            this.par_ch_28.Name = "par_ch_28";
            this.par_ch_28.Size = new System.Drawing.Size(36, 16);
            this.par_ch_28.TabIndex = 80;
            this.par_ch_28.Text = "28";
            this.par_ch_28.UseVisualStyleBackColor = true;
            this.par_ch_28.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_12
            // 
            this.par_ch_12.AutoSize = true;
            this.par_ch_12.Enabled = false;
            this.par_ch_12.Location = new System.Drawing.Point(673, 6);
            this.par_ch_12.Name = "par_ch_12";
            this.par_ch_12.Size = new System.Drawing.Size(36, 16);
            this.par_ch_12.TabIndex = 64;
            this.par_ch_12.Text = "12";
            this.par_ch_12.UseVisualStyleBackColor = true;
            this.par_ch_12.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_20
            // 
            this.par_ch_20.AutoSize = true;
            this.par_ch_20.Enabled = false;
            this.par_ch_20.Location = new System.Drawing.Point(359, 28);
            this.par_ch_20.Name = "par_ch_20";
            this.par_ch_20.Size = new System.Drawing.Size(36, 16);
            this.par_ch_20.TabIndex = 72;
            this.par_ch_20.Text = "20";
            this.par_ch_20.UseVisualStyleBackColor = true;
            this.par_ch_20.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_4
            // 
            this.par_ch_4.AutoSize = true;
            this.par_ch_4.Enabled = false;
            this.par_ch_4.Location = new System.Drawing.Point(359, 6);
            this.par_ch_4.Name = "par_ch_4";
            this.par_ch_4.Size = new System.Drawing.Size(30, 16);
            this.par_ch_4.TabIndex = 56;
            this.par_ch_4.Text = "4";
            this.par_ch_4.UseVisualStyleBackColor = true;
            this.par_ch_4.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_27
            // 
            this.par_ch_27.AutoSize = true;
            this.par_ch_27.Enabled = false;
            this.par_ch_27.Location = new System.Drawing.Point(630, 28);
            this.par_ch_27.Name = "par_ch_27";
            this.par_ch_27.Size = new System.Drawing.Size(36, 16);
            this.par_ch_27.TabIndex = 79;
            this.par_ch_27.Text = "27";
            this.par_ch_27.UseVisualStyleBackColor = true;
            this.par_ch_27.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_11
            // 
            this.par_ch_11.AutoSize = true;
            this.par_ch_11.Enabled = false;
            this.par_ch_11.Location = new System.Drawing.Point(630, 6);
            this.par_ch_11.Name = "par_ch_11";
            this.par_ch_11.Size = new System.Drawing.Size(36, 16);
            this.par_ch_11.TabIndex = 63;
            this.par_ch_11.Text = "11";
            this.par_ch_11.UseVisualStyleBackColor = true;
            this.par_ch_11.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_19
            // 
            this.par_ch_19.AutoSize = true;
            this.par_ch_19.Enabled = false;
            this.par_ch_19.Location = new System.Drawing.Point(322, 28);
            this.par_ch_19.Name = "par_ch_19";
            this.par_ch_19.Size = new System.Drawing.Size(36, 16);
            this.par_ch_19.TabIndex = 71;
            this.par_ch_19.Text = "19";
            this.par_ch_19.UseVisualStyleBackColor = true;
            this.par_ch_19.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_3
            // 
            this.par_ch_3.AutoSize = true;
            this.par_ch_3.Enabled = false;
            this.par_ch_3.Location = new System.Drawing.Point(322, 6);
            this.par_ch_3.Name = "par_ch_3";
            this.par_ch_3.Size = new System.Drawing.Size(30, 16);
            this.par_ch_3.TabIndex = 55;
            this.par_ch_3.Text = "3";
            this.par_ch_3.UseVisualStyleBackColor = true;
            this.par_ch_3.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_26
            // 
            this.par_ch_26.AutoSize = true;
            this.par_ch_26.Enabled = false;
            this.par_ch_26.Location = new System.Drawing.Point(587, 28);
            this.par_ch_26.Name = "par_ch_26";
            this.par_ch_26.Size = new System.Drawing.Size(36, 16);
            this.par_ch_26.TabIndex = 78;
            this.par_ch_26.Text = "26";
            this.par_ch_26.UseVisualStyleBackColor = true;
            this.par_ch_26.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_10
            // 
            this.par_ch_10.AutoSize = true;
            this.par_ch_10.Enabled = false;
            this.par_ch_10.Location = new System.Drawing.Point(587, 6);
            this.par_ch_10.Name = "par_ch_10";
            this.par_ch_10.Size = new System.Drawing.Size(36, 16);
            this.par_ch_10.TabIndex = 62;
            this.par_ch_10.Text = "10";
            this.par_ch_10.UseVisualStyleBackColor = true;
            this.par_ch_10.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_25
            // 
            this.par_ch_25.AutoSize = true;
            this.par_ch_25.Enabled = false;
            this.par_ch_25.Location = new System.Drawing.Point(544, 28);
            this.par_ch_25.Name = "par_ch_25";
            this.par_ch_25.Size = new System.Drawing.Size(36, 16);
            this.par_ch_25.TabIndex = 77;
            this.par_ch_25.Text = "25";
            this.par_ch_25.UseVisualStyleBackColor = true;
            this.par_ch_25.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_9
            // 
            this.par_ch_9.AutoSize = true;
            this.par_ch_9.Enabled = false;
            this.par_ch_9.Location = new System.Drawing.Point(544, 6);
            this.par_ch_9.Name = "par_ch_9";
            this.par_ch_9.Size = new System.Drawing.Size(30, 16);
            this.par_ch_9.TabIndex = 61;
            this.par_ch_9.Text = "9";
            this.par_ch_9.UseVisualStyleBackColor = true;
            this.par_ch_9.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_18
            // 
            this.par_ch_18.AutoSize = true;
            this.par_ch_18.Enabled = false;
            this.par_ch_18.Location = new System.Drawing.Point(285, 28);
            this.par_ch_18.Name = "par_ch_18";
            this.par_ch_18.Size = new System.Drawing.Size(36, 16);
            this.par_ch_18.TabIndex = 70;
            this.par_ch_18.Text = "18";
            this.par_ch_18.UseVisualStyleBackColor = true;
            this.par_ch_18.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_24
            // 
            this.par_ch_24.AutoSize = true;
            this.par_ch_24.Enabled = false;
            this.par_ch_24.Location = new System.Drawing.Point(507, 28);
            this.par_ch_24.Name = "par_ch_24";
            this.par_ch_24.Size = new System.Drawing.Size(36, 16);
            this.par_ch_24.TabIndex = 76;
            this.par_ch_24.Text = "24";
            this.par_ch_24.UseVisualStyleBackColor = true;
            this.par_ch_24.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_2
            // 
            this.par_ch_2.AutoSize = true;
            this.par_ch_2.Enabled = false;
            this.par_ch_2.Location = new System.Drawing.Point(285, 6);
            this.par_ch_2.Name = "par_ch_2";
            this.par_ch_2.Size = new System.Drawing.Size(30, 16);
            this.par_ch_2.TabIndex = 54;
            this.par_ch_2.Text = "2";
            this.par_ch_2.UseVisualStyleBackColor = true;
            this.par_ch_2.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_17
            // 
            this.par_ch_17.AutoSize = true;
            this.par_ch_17.Enabled = false;
            this.par_ch_17.Location = new System.Drawing.Point(248, 28);
            this.par_ch_17.Name = "par_ch_17";
            this.par_ch_17.Size = new System.Drawing.Size(36, 16);
            this.par_ch_17.TabIndex = 69;
            this.par_ch_17.Text = "17";
            this.par_ch_17.UseVisualStyleBackColor = true;
            this.par_ch_17.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_8
            // 
            this.par_ch_8.AutoSize = true;
            this.par_ch_8.Enabled = false;
            this.par_ch_8.Location = new System.Drawing.Point(507, 6);
            this.par_ch_8.Name = "par_ch_8";
            this.par_ch_8.Size = new System.Drawing.Size(30, 16);
            this.par_ch_8.TabIndex = 60;
            this.par_ch_8.Text = "8";
            this.par_ch_8.UseVisualStyleBackColor = true;
            this.par_ch_8.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_16
            // 
            this.par_ch_16.AutoSize = true;
            this.par_ch_16.Enabled = false;
            this.par_ch_16.Location = new System.Drawing.Point(211, 28);
            this.par_ch_16.Name = "par_ch_16";
            this.par_ch_16.Size = new System.Drawing.Size(36, 16);
            this.par_ch_16.TabIndex = 68;
            this.par_ch_16.Text = "16";
            this.par_ch_16.UseVisualStyleBackColor = true;
            this.par_ch_16.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_1
            // 
            this.par_ch_1.AutoSize = true;
            this.par_ch_1.Enabled = false;
            this.par_ch_1.Location = new System.Drawing.Point(248, 6);
            this.par_ch_1.Name = "par_ch_1";
            this.par_ch_1.Size = new System.Drawing.Size(30, 16);
            this.par_ch_1.TabIndex = 53;
            this.par_ch_1.Text = "1";
            this.par_ch_1.UseVisualStyleBackColor = true;
            this.par_ch_1.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_0
            // 
            this.par_ch_0.AutoSize = true;
            this.par_ch_0.Enabled = false;
            this.par_ch_0.Location = new System.Drawing.Point(211, 6);
            this.par_ch_0.Name = "par_ch_0";
            this.par_ch_0.Size = new System.Drawing.Size(30, 16);
            this.par_ch_0.TabIndex = 52;
            this.par_ch_0.Text = "0";
            this.par_ch_0.UseVisualStyleBackColor = true;
            this.par_ch_0.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_chk_allSelect
            // 
            this.par_chk_allSelect.AutoSize = true;
            this.par_chk_allSelect.Location = new System.Drawing.Point(88, 6);
            this.par_chk_allSelect.Name = "par_chk_allSelect";
            this.par_chk_allSelect.Size = new System.Drawing.Size(48, 16);
            this.par_chk_allSelect.TabIndex = 50;
            this.par_chk_allSelect.Text = "全选";
            this.par_chk_allSelect.UseVisualStyleBackColor = true;
            this.par_chk_allSelect.CheckedChanged += new System.EventHandler(this.par_chk_allSelect_CheckedChanged);
            // 
            // par_Lab_SelChannel
            // 
            this.par_Lab_SelChannel.Location = new System.Drawing.Point(4, 2);
            this.par_Lab_SelChannel.Name = "par_Lab_SelChannel";
            this.par_Lab_SelChannel.Size = new System.Drawing.Size(78, 23);
            this.par_Lab_SelChannel.TabIndex = 49;
            this.par_Lab_SelChannel.Text = "通道选择";
            this.par_Lab_SelChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // waveFormGen
            // 
            this.waveFormGen.IWD = 2;
            this.waveFormGen.IX_ED = 400;
            this.waveFormGen.IX_ST = 0;
            this.waveFormGen.IY_ED = 10;
            this.waveFormGen.IY_ST = 0;
            this.waveFormGen.Location = new System.Drawing.Point(8, 111);
            this.waveFormGen.Name = "waveFormGen";
            this.waveFormGen.Size = new System.Drawing.Size(900, 500);
            this.waveFormGen.TabIndex = 4;
            this.waveFormGen.Paint += new System.Windows.Forms.PaintEventHandler(this.waveFormGen_Paint);
            // 
            // cmb_Infor
            // 
            this.cmb_Infor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Infor.FormattingEnabled = true;
            this.cmb_Infor.Location = new System.Drawing.Point(295, 19);
            this.cmb_Infor.Name = "cmb_Infor";
            this.cmb_Infor.Size = new System.Drawing.Size(100, 20);
            this.cmb_Infor.TabIndex = 3;
            this.cmb_Infor.SelectedIndexChanged += new System.EventHandler(this.cmbChange);
            // 
            // wave_lab_Interval
            // 
            this.wave_lab_Interval.Location = new System.Drawing.Point(401, 18);
            this.wave_lab_Interval.Name = "wave_lab_Interval";
            this.wave_lab_Interval.Size = new System.Drawing.Size(89, 23);
            this.wave_lab_Interval.TabIndex = 2;
            this.wave_lab_Interval.Text = "刷新时间(ms)";
            this.wave_lab_Interval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wave_lab_WaveType
            // 
            this.wave_lab_WaveType.Location = new System.Drawing.Point(189, 18);
            this.wave_lab_WaveType.Name = "wave_lab_WaveType";
            this.wave_lab_WaveType.Size = new System.Drawing.Size(100, 23);
            this.wave_lab_WaveType.TabIndex = 2;
            this.wave_lab_WaveType.Text = "图形类型";
            this.wave_lab_WaveType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wave_btn_Clear
            // 
            this.wave_btn_Clear.Location = new System.Drawing.Point(700, 18);
            this.wave_btn_Clear.Name = "wave_btn_Clear";
            this.wave_btn_Clear.Size = new System.Drawing.Size(95, 23);
            this.wave_btn_Clear.TabIndex = 1;
            this.wave_btn_Clear.Text = "清空";
            this.wave_btn_Clear.UseVisualStyleBackColor = true;
            this.wave_btn_Clear.Click += new System.EventHandler(this.wave_btn_Clear_Click);
            // 
            // wave_btn_Export
            // 
            this.wave_btn_Export.Location = new System.Drawing.Point(807, 18);
            this.wave_btn_Export.Name = "wave_btn_Export";
            this.wave_btn_Export.Size = new System.Drawing.Size(95, 23);
            this.wave_btn_Export.TabIndex = 1;
            this.wave_btn_Export.Text = "导出数据";
            this.wave_btn_Export.UseVisualStyleBackColor = true;
            this.wave_btn_Export.Click += new System.EventHandler(this.wave_btn_Export_Click);
            // 
            // wave_btn_StartStop
            // 
            this.wave_btn_StartStop.Location = new System.Drawing.Point(593, 18);
            this.wave_btn_StartStop.Name = "wave_btn_StartStop";
            this.wave_btn_StartStop.Size = new System.Drawing.Size(95, 23);
            this.wave_btn_StartStop.TabIndex = 1;
            this.wave_btn_StartStop.Text = "启动";
            this.wave_btn_StartStop.UseVisualStyleBackColor = true;
            this.wave_btn_StartStop.Click += new System.EventHandler(this.wave_btn_StartStop_Click);
            // 
            // wave_lab_TKInfor
            // 
            this.wave_lab_TKInfor.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wave_lab_TKInfor.Location = new System.Drawing.Point(18, 17);
            this.wave_lab_TKInfor.Name = "wave_lab_TKInfor";
            this.wave_lab_TKInfor.Size = new System.Drawing.Size(100, 23);
            this.wave_lab_TKInfor.TabIndex = 0;
            this.wave_lab_TKInfor.Text = "单通道调试";
            this.wave_lab_TKInfor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wave_tabPage_DataList
            // 
            this.wave_tabPage_DataList.BackColor = System.Drawing.Color.White;
            this.wave_tabPage_DataList.Controls.Add(this.dataGV_DataList);
            this.wave_tabPage_DataList.Controls.Add(this.panel2);
            this.wave_tabPage_DataList.Location = new System.Drawing.Point(4, 21);
            this.wave_tabPage_DataList.Name = "wave_tabPage_DataList";
            this.wave_tabPage_DataList.Padding = new System.Windows.Forms.Padding(3);
            this.wave_tabPage_DataList.Size = new System.Drawing.Size(915, 627);
            this.wave_tabPage_DataList.TabIndex = 1;
            this.wave_tabPage_DataList.Text = "数据列表";
            // 
            // dataGV_DataList
            // 
            this.dataGV_DataList.AllowUserToAddRows = false;
            this.dataGV_DataList.BackgroundColor = System.Drawing.Color.White;
            this.dataGV_DataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV_DataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGV_DataList.Location = new System.Drawing.Point(3, 31);
            this.dataGV_DataList.Name = "dataGV_DataList";
            this.dataGV_DataList.RowTemplate.Height = 23;
            this.dataGV_DataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV_DataList.Size = new System.Drawing.Size(909, 593);
            this.dataGV_DataList.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chk_Diff);
            this.panel2.Controls.Add(this.chk_BaseLine);
            this.panel2.Controls.Add(this.chk_RawData);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(909, 28);
            this.panel2.TabIndex = 0;
            // 
            // chk_Diff
            // 
            this.chk_Diff.AutoSize = true;
            this.chk_Diff.Checked = true;
            this.chk_Diff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Diff.Location = new System.Drawing.Point(205, 6);
            this.chk_Diff.Name = "chk_Diff";
            this.chk_Diff.Size = new System.Drawing.Size(48, 16);
            this.chk_Diff.TabIndex = 0;
            this.chk_Diff.Text = "Diff";
            this.chk_Diff.UseVisualStyleBackColor = true;
            this.chk_Diff.CheckedChanged += new System.EventHandler(this.chk_Diff_CheckedChanged);
            // 
            // chk_BaseLine
            // 
            this.chk_BaseLine.AutoSize = true;
            this.chk_BaseLine.Checked = true;
            this.chk_BaseLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_BaseLine.Location = new System.Drawing.Point(106, 6);
            this.chk_BaseLine.Name = "chk_BaseLine";
            this.chk_BaseLine.Size = new System.Drawing.Size(72, 16);
            this.chk_BaseLine.TabIndex = 0;
            this.chk_BaseLine.Text = "BaseLine";
            this.chk_BaseLine.UseVisualStyleBackColor = true;
            this.chk_BaseLine.CheckedChanged += new System.EventHandler(this.chk_BaseLine_CheckedChanged);
            // 
            // chk_RawData
            // 
            this.chk_RawData.AutoSize = true;
            this.chk_RawData.Checked = true;
            this.chk_RawData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_RawData.Location = new System.Drawing.Point(15, 7);
            this.chk_RawData.Name = "chk_RawData";
            this.chk_RawData.Size = new System.Drawing.Size(66, 16);
            this.chk_RawData.TabIndex = 0;
            this.chk_RawData.Text = "RawData";
            this.chk_RawData.UseVisualStyleBackColor = true;
            this.chk_RawData.CheckedChanged += new System.EventHandler(this.chk_RawData_CheckedChanged);
            // 
            // timer_Test
            // 
            this.timer_Test.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = "Touch_key_data.CSV";
            this.saveFileDialog.Filter = "CSV File(*.CSV)|*.CSV";
            // 
            // WaveDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(923, 652);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WaveDataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "波形和数据";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WaveDataForm_FormClosed);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.wave_tabPage_Wave.ResumeLayout(false);
            this.panel_Par_Channel.ResumeLayout(false);
            this.panel_Par_Channel.PerformLayout();
            this.wave_tabPage_DataList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_DataList)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }





        #endregion
        #endregion
    }
}
