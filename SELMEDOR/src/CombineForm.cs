/*
 * Shows one touch-channel group's parameters, runs a single-channel debug calculation on them and
 * reports whether the channel passes. The constructor collects the designer controls into
 * index-ordered arrays. It fills labels and drop-downs from the IC DataRow, shows only the rows
 * enabled in a parameter bitmask and preloads earlier values. ComputeValue turns the drop-down
 * selections into a TKCFG and passes it, with baseline and raw data, to the touch-key algorithm.
 * It then writes six results into text boxes, sets bStatus, bResult and the channel colour, and
 * snapshots everything into retStrs. GetParInfor packs the same selections into a 6-byte block,
 * which the wave button hands to WaveDataForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SELMEDOR
{
    public partial class CombineForm : Form
    {
        int oErrorCode = -1;
        /// <summary>
        /// Filled through the out parameter of GetParInfor when the wave button is clicked, then
        /// shown in a message box if packing fails.
        /// </summary>
        string oErrorMsg = "";
        /// <summary>
        /// Mirrors the text of TKTxt_12; it is refreshed from that box before GetParInfor stores it
        /// as byte 4 of the parameter block.
        /// </summary>
        string setICHA = "0";
        public int tkType = 0;//0:触控 1:近近感应
        /// <summary>
        /// Six pass flags, one per result box TKTxt_7..TKTxt_12; a false entry paints the matching
        /// box red. ComputeValue replaces the array on each run.
        /// </summary>
        public bool[] bStatus = null;//各项单项

        /// <summary>
        /// uint16数组，代表当前组的参数设置
        /// </summary>
        public ushort[] uParSettingSingleChannel = new ushort[16];

        private string IC_Type = "";
        DataRow drIC = null;
        ComboBox[] TKCmbs = null;
        TextBox[] TKTxts = null;
        Label[] TKLabs = null;
        private string strTK = "";

        /// <summary>
        /// Kept only to pass on to WaveDataForm.
        /// </summary>
        string combinechannels = "";

        #region 对外公开的接口
        /// <summary>
        /// Replaced with a MAXTKPARAM-length array in the constructor and in GetResult, which
        /// stores the seven drop-down values followed by the six text-box values.
        /// </summary>
        public string[] retStrs = new string[12];
        public int groupno = -1;

        /// <summary>
        /// 界定是否通过
        /// </summary>
        public bool bResult = false;
        /// <summary>
        /// 最多触控参数数量
        /// </summary>
        public int MAXTKPARAM = 13;
        #endregion
        /// <summary>
        /// Read from the IC row's SupportExpandParam column; when true, GetParInfor overwrites byte
        /// 5 of the packed block with two nibbles.
        /// </summary>
        public bool bSupportExpandParm = false;

        /// <summary>
        /// 当前组VDD
        /// </summary>
        ushort VDD = 0;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="gn">组号</param>
        /// <param name="cc">组合通道</param>
        /// <param name="dr">当前的IC</param>
        /// <param name="tk">当前通道</param>
        /// <param name="objs">对应通道触控参数</param>
        /// <param name="bStatus">对应通道触控调试状态</param>
        public CombineForm(int gn, string cc, DataRow dr, string tk, object[] objs, bool[] bStatus, int iTKParameterOption, ushort[] uParSetting, string IC_type, int type = 0)
        {
            // Must run first: the control arrays built below reference the designer-created
            // controls.
            InitializeComponent();
            this.tkType = type;
            this.groupno = gn;
            // uParSetting needs at least 14 elements; this read is outside the try block, so a
            // shorter array makes the constructor throw.
            VDD = uParSetting[13];
            // Arrays are ordered so that index i matches the control name suffix; text boxes start
            // at suffix 7, so row i uses TKTxts[i - 7].
            TKCmbs = new ComboBox[] { TKCmb_0, TKCmb_1, TKCmb_2, TKCmb_3, TKCmb_4, TKCmb_5, TKCmb_6 };
            TKLabs = new Label[] { TKLabel_0, TKLabel_1, TKLabel_2, TKLabel_3, TKLabel_4, TKLabel_5, TKLabel_6, TKLabel_7, TKLabel_8, TKLabel_9, TKLabel_10, TKLabel_11, TKLabel_12 };
            TKTxts = new TextBox[] { TKTxt_7, TKTxt_8, TKTxt_9, TKTxt_10, TKTxt_11, TKTxt_12 };

            int Cnt = 0;
            for (int Index = 0; Index < 32; Index++)
            {
                if (((iTKParameterOption >> Index) & 0x01) == 1)
                {
                    Cnt++;
                }
            }

            retStrs = new string[MAXTKPARAM];
            strTK = tk;
            drIC = dr;
            // Convert.ToBoolean on a string accepts only "True" or "False" (any case); other
            // column text throws here, outside the try.
            bSupportExpandParm = Convert.ToBoolean(dr["SupportExpandParam"].ToString());

            lab_TK.Text = strTK;

            // The label shows the group, e.g. gn = 3 gives "Group3", while the channel control is
            // marked with the tk string.
            lab_TK.Text = "Group" + groupno.ToString();
            channel_TK.Mark = strTK;

            this.combinechannels = cc;
            this.uParSettingSingleChannel = uParSetting;
            this.IC_Type = IC_type;
            //为标签和Value绑定数据
            SetComboxItem();
            MultLanguageInit();

            #region 核心功能的参数设定区域
            try
            {
                int iParLen = 0;
                iParLen = TKCmbs.Length;

                // Bit i of iTKParameterOption shows row i. For example, 0x83 sets bits 0, 1 and 7:
                // labels 0 and 1 with TKCmb_0 and TKCmb_1, plus label 7 with TKTxts[0] (TKTxt_7).
                for (int i = 0; i < TKLabs.Length; i++)
                {
                    if (((iTKParameterOption >> i) & 0x01) == 1)
                    {
                        if (i < iParLen)
                        {
                            TKLabs[i].Visible = true;
                            TKCmbs[i].Visible = true;
                        }
                        else
                        {
                            TKLabs[i].Visible = true;
                            TKTxts[i - iParLen].Visible = true;
                        }

                        // Rows whose caption from the DataRow is one of the two threshold texts
                        // get a hover tooltip on their drop-down.
                        if ("阈值系数" == TKLabs[i].Text || "阈值" == TKLabs[i].Text)
                        {
                            TKCmbs[i].MouseEnter += new EventHandler(TKCmbs_MouseEnter);
                            TKCmbs[i].MouseLeave += new EventHandler(TKCmbs_Mouseleaved);
                        }
                    }
                }
                this.bStatus = bStatus;

                // objs needs 13 entries: 0–6 go to the drop-downs, 7–12 to the result boxes,
                // coloured by bStatus[0..5]. Any exception in this block is swallowed, leaving the
                // remaining controls as designed.
                if (objs != null)
                {
                    TKCmb_0.Text = objs[0].ToString();
                    TKCmb_1.Text = objs[1].ToString();
                    TKCmb_2.Text = objs[2].ToString(); TKCmb_3.Text = objs[3].ToString();
                    TKCmb_4.Text = objs[4].ToString(); TKCmb_5.Text = objs[5].ToString();
                    TKCmb_6.Text = objs[6].ToString();

                    TKTxt_7.Text = objs[7].ToString(); TKTxt_7.ForeColor = bStatus[0] == false ? Color.Red : Color.Black;
                    TKTxt_8.Text = objs[8].ToString(); TKTxt_8.ForeColor = bStatus[1] == false ? Color.Red : Color.Black;
                    TKTxt_9.Text = objs[9].ToString(); TKTxt_9.ForeColor = bStatus[2] == false ? Color.Red : Color.Black;
                    TKTxt_10.Text = objs[10].ToString(); TKTxt_10.ForeColor = bStatus[3] == false ? Color.Red : Color.Black;
                    TKTxt_11.Text = objs[11].ToString(); TKTxt_11.ForeColor = bStatus[4] == false ? Color.Red : Color.Black;
                    TKTxt_12.Text = objs[12].ToString(); TKTxt_12.ForeColor = bStatus[5] == false ? Color.Red : Color.Black;
                    setICHA = TKTxt_12.Text;
                }
            }
            catch
            {
            }
            #endregion

            // When PublicClass.iWaveFlag is 1, the wave view cannot be opened from this form.
            if (PublicClass.iWaveFlag == 1) sig_btn_WaveData.Visible = false;
        }


        private void TKCmbs_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Shows the localized threshold hint after 100 ms for 5000 ms next to the hovered
                // drop-down.
                toolTip1.AutomaticDelay = 100;
                toolTip1.Show(PublicClass.GetLanguageInfor("Thredhold"), (ComboBox)sender, 5000);

            }
            catch (Exception)
            {
            }
        }

        private void TKCmbs_Mouseleaved(object sender, EventArgs e)
        {
            try
            {
                toolTip1.Hide((ComboBox)sender);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 设置参数下拉框
        /// </summary>
        private void SetComboxItem()
        {
            // A missing column or other failure ends the loop silently; labels and drop-downs not
            // yet reached keep their designer state.
            try
            {
                // For each row i, the column names are built from the index, e.g. i = 2 gives
                // TKLable2, TKValue2 and TKValue2_Default.
                for (int i = 0; i < TKLabs.Length; i++)
                {
                    string sLabel = "TKLable" + i.ToString();
                    string sValue = "TKValue" + i.ToString();
                    string sDefault = sValue + "_Default";

                    string sLabelText = drIC[sLabel].ToString();

                    // Finds the label whose name suffix equals i; because TKLabs is ordered by
                    // suffix, the match is at j == i.
                    for (int j = 0; j < TKLabs.Length; j++)
                    {
                        if (TKLabs[j].Name.Replace("TKLabel_", "") == i.ToString())
                        {
                            TKLabs[i].Text = sLabelText;
                            break;
                        }
                    }

                    ComboBox tmpcmb = null;
                    bool bFound = false;

                    // Only suffixes 0–6 have a drop-down, so for rows 7–12 bFound stays false and
                    // only the caption is set.
                    for (int j = 0; j < TKCmbs.Length; j++)
                    {
                        if (TKCmbs[j].Name.Replace("TKCmb_", "") == i.ToString())
                        {
                            tmpcmb = TKCmbs[j];
                            bFound = true;
                            break;
                        }
                    }

                    if (bFound)
                    {
                        string sHexValue = drIC[sValue].ToString();
                        string sHexDefaultValue = drIC[sDefault].ToString();
                        // Hands the drop-down and both column strings to PublicClass.OptDBValue to
                        // fill its items and default.
                        PublicClass.OptDBValue(tmpcmb, sHexValue, sHexDefaultValue);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 多语言化
        /// </summary>
        private void MultLanguageInit()
        {
            // Localized texts are looked up mostly by the control's Name, so renaming a control
            // changes its lookup key.
            this.Text = PublicClass.GetLanguageInfor("sig_formname");

            sig_lab_ParSet.Text = PublicClass.GetLanguageInfor(sig_lab_ParSet.Name);
            sig_lab_CurrChannel.Text = PublicClass.GetLanguageInfor(sig_lab_CurrChannel.Name);

            sig_lab_Cond.Text = PublicClass.GetLanguageInfor(sig_lab_Cond.Name);
            // Left empty until ComputeValue writes the algorithm's defining-condition text.
            sig_lab_CondInformation.Text = "";
            sig_btn_WaveData.Text = PublicClass.GetLanguageInfor("aj_btn_waveform");
        }

        /// <summary>
        /// Get TK Contrl ARG Infor
        /// </summary>
        /// <returns></returns>
        public bool GetParInfor(out List<byte[]> Lstbts6, out string oErrorMsg)
        {
            bool ok = false;
            Lstbts6 = new List<byte[]>();
            oErrorMsg = "";
            byte[] bts6 = null;
            try
            {
                // The loop stops at Length - 1, so TKCmb_0..TKCmb_5 fill bts[0..5]; TKCmb_6 is
                // used only in the expanded branch.
                byte[] bts = new byte[6];
                for (int i = 0; i < TKCmbs.Length - 1; i++)
                {
                    string value = "";
                    // A Tag holds a string[] parallel to Items; the shown text is mapped to the
                    // stored value at the same index. For example, Items {"Low","High"} with Tag
                    // {"0","1"} and text "High" give "1". Without a Tag the text is used directly.
                    if (TKCmbs[i].Tag != null)
                    {
                        for (int j = 0; j < TKCmbs[i].Items.Count; j++)
                        {
                            if (string.Equals(TKCmbs[i].Items[j].ToString(), TKCmbs[i].Text))
                            {
                                string[] arr = (string[])TKCmbs[i].Tag;
                                if (arr != null) value = arr[j];
                                break;
                            }
                        }

                    }
                    else value = TKCmbs[i].Text;
                    // A non-numeric value or one above 255 throws; the catch below then returns
                    // false with an empty list and an empty message.
                    bts[i] = Convert.ToByte(value);
                }
                setICHA = TKTxt_12.Text;
                // Byte 4 from the drop-down is replaced by the value in TKTxt_12.
                bts[4] = Convert.ToByte(setICHA);

                // PublicClass.Len6ToLen6 produces the final block and decides ok and the error
                // message.
                ok = PublicClass.Len6ToLen6(bts, out bts6, out oErrorMsg);
                if (this.bSupportExpandParm == true)//如果支持扩展参数8和参数
                {
                    // These use the raw text, not the Tag mapping. Byte 5 becomes TKCmb_5 in the
                    // low nibble and TKCmb_6 in the high nibble, e.g. 3 and 2 give 0x23.
                    byte par8 = Convert.ToByte(TKCmbs[5].Text);
                    byte par8ch = Convert.ToByte(TKCmbs[6].Text);
                    bts6[5] = (byte)((par8 & 0x0f));
                    bts6[5] |= (byte)((par8ch << 4) & 0xf0);
                }
                // The list holds at most one block, for this single group.
                Lstbts6.Add(bts6);
            }
            catch
            {
            }
            return ok;
        }

        /// <summary>
        /// 数据波形
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sig_btn_WaveData_Click(object sender, EventArgs e)
        {
            List<byte[]> Lstbts6 = null;

            setICHA = TKTxt_12.Text;
            bool ok = GetParInfor(out Lstbts6, out oErrorMsg);
            if (ok == true)
            {
                // The channel number is parsed from strTK after removing "TK", e.g. "TK5" gives 5.
                // The dialog is modal.
                WaveDataForm wForm = new WaveDataForm(groupno, true, new int[] { Convert.ToInt32(strTK.Replace("TK", "")) }, Lstbts6, VDD, combinechannels);
                wForm.ShowDialog();
            }
            else
            {
                MessageBox.Show(oErrorMsg);
            }
        }

        /// <summary>
        /// 获取Control值
        /// 此处加判断不要加枚举判断，否则频繁调用
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private string GetControlText(ComboBox c)
        {
            // Same Tag-to-value mapping as in GetParInfor. If the text matches no item, an empty
            // string is returned.
            string strText = "";
            if (c.Tag != null)
            {
                for (int i = 0; i < c.Items.Count; i++)
                {
                    if (string.Equals(c.Items[i].ToString(), c.Text))
                    {
                        string[] arr = (string[])c.Tag;
                        if (arr != null) strText = arr[i];
                        break;
                    }
                }
            }
            else strText = c.Text;

            return strText;
        }

        /// <summary>
        /// 开始计算
        /// </summary>
        /// <param name="BaseLine"></param>
        /// <param name="RawData"></param>
        /// <param name="iChar"></param>
        public bool ComputeValue(ushort[] BaseLine, ushort[] RawData, byte iChar)
        {
            bool ok = true;
            try
            {
                // Written first so that TKCFGvalue6 below reads iChar from the box.
                TKTxt_12.Text = iChar.ToString();
                string sTips = PublicClass.GetLanguageInfor("sig_step4");// "成功加载数据,开始计算...";
                ShowInformation(sTips);

                bStatus = new bool[6];

                Touch_Key_Algorithm.TKAlgorithmClass.TKReslult ret = new Touch_Key_Algorithm.TKAlgorithmClass.TKReslult();

                Touch_Key_Algorithm.TKAlgorithmClass.TKCFG tkcfg = new Touch_Key_Algorithm.TKAlgorithmClass.TKCFG();
                // Five config values come from the mapped drop-down values and the sixth from
                // TKTxt_12; a conversion failure jumps to the catch and the run fails.
                tkcfg.TKCFGvalue1 = Convert.ToByte(GetControlText(TKCmb_0));
                tkcfg.TKCFGvalue2 = Convert.ToByte(GetControlText(TKCmb_1));
                tkcfg.TKCFGvalue3 = Convert.ToByte(GetControlText(TKCmb_2));
                tkcfg.TKCFGvalue4 = Convert.ToByte(GetControlText(TKCmb_3));
                tkcfg.TKCFGvalue5 = Convert.ToByte(GetControlText(TKCmb_4));
                tkcfg.TKCFGvalue6 = Convert.ToByte(TKTxt_12.Text);

                // Localized captions are passed into ret before the algorithm call.
                ret.condinformation = PublicClass.GetLanguageInfor("sig_lab_condinformation"); //"界定条件调试情况:";
                ret.CPCapability = PublicClass.GetLanguageInfor("CPCapability");
                ret.SNR = PublicClass.GetLanguageInfor("SNR");
                ret.DiffValue = PublicClass.GetLanguageInfor("DiffValue");
                ret.DataAjustValue = PublicClass.GetLanguageInfor("DataAjustValue");

                // The algorithm fills ret by reference; tkcfg is also passed by reference.
                Touch_Key_Algorithm.TKAlgorithmClass.SOCAPI_SingleChannelDebug(JaldaNo.bARMSerieIC, PublicClass.iLG, IC_Type, uParSettingSingleChannel, ref tkcfg, BaseLine, RawData, ref ret, this.tkType);

                // Each of the six results follows the same pattern: flag into bStatus, value into
                // its box, and red text plus ok = false on failure. Any single failure fails the
                // channel.
                bStatus[0] = ret.TKreslult1;
                TKTxt_7.Text = ret.TKreslultvalue1.ToString();
                if (ret.TKreslult1 == false) { TKTxt_7.ForeColor = Color.Red; ok = false; }
                else TKTxt_7.ForeColor = Color.Black;

                bStatus[1] = ret.TKreslult2;
                TKTxt_8.Text = ret.TKreslultvalue2.ToString();
                if (ret.TKreslult2 == false) { TKTxt_8.ForeColor = Color.Red; ok = false; }
                else TKTxt_8.ForeColor = Color.Black;

                bStatus[2] = ret.TKreslult3;
                TKTxt_9.Text = ret.TKreslultvalue3.ToString();
                if (ret.TKreslult3 == false) { TKTxt_9.ForeColor = Color.Red; ok = false; }
                else TKTxt_9.ForeColor = Color.Black;

                bStatus[3] = ret.TKreslult4;
                TKTxt_10.Text = ret.TKreslultvalue4.ToString();
                if (ret.TKreslult4 == false) { TKTxt_10.ForeColor = Color.Red; ok = false; }
                else TKTxt_10.ForeColor = Color.Black;

                bStatus[4] = ret.TKreslult5;
                TKTxt_11.Text = ret.TKreslultvalue5.ToString();
                if (ret.TKreslult5 == false) { TKTxt_11.ForeColor = Color.Red; ok = false; }
                else TKTxt_11.ForeColor = Color.Black;

                bStatus[5] = ret.TKreslult6;
                // Overwrites the iChar written earlier with the sixth result value.
                TKTxt_12.Text = ret.TKreslultvalue6.ToString();
                if (ret.TKreslult6 == false) { TKTxt_12.ForeColor = Color.Red; ok = false; }
                else TKTxt_12.ForeColor = Color.Black;

                sig_lab_CondInformation.Text = ret.TKDefiningCondition;
                // Stops the blinking timer so a later tick cannot replace the final pass or fail
                // colour.
                timer_Status.Enabled = false;
                if (ok)
                {
                    SetChannelColor(Color.Green);
                    lab_Information.ForeColor = Color.Black;
                    sig_lab_CondInformation.ForeColor = Color.Black;
                    ShowInformation(PublicClass.GetLanguageInfor("当前通道调试成功."));
                    // The text was just set, so it is empty only when the language lookup returned
                    // nothing; the end-of-run message is then shown instead.
                    if (string.IsNullOrEmpty(lab_Information.Text))
                        ShowInformation(PublicClass.GetLanguageInfor("sig_step5"));//("本次调试过程结束.");
                }
                else
                {
                    SetChannelColor(Color.Red);
                    lab_Information.ForeColor = Color.Red;
                    sig_lab_CondInformation.ForeColor = Color.Red;
                    ShowInformation(PublicClass.GetLanguageInfor("当前通道调试失败."));
                    if (string.IsNullOrEmpty(lab_Information.Text))
                        ShowInformation(PublicClass.GetLanguageInfor("sig_step5"));//("本次调试过程结束.");
                }

                // Snapshots the settings and results into retStrs for the caller.
                GetResult();
            }
            catch (Exception e)
            {
                // Any exception fails the run; finally makes bResult match the returned value on
                // every path.
                ok = false;
                Console.WriteLine(e.Message);
            }
            finally
            {
                bResult = ok;
            }

            return ok;
        }

        #region
        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="str"></param>
        private void ShowInformation(string str)
        {
            lab_Information.Text = str;
        }

        /// <summary>
        /// 设置状态颜色
        /// </summary>
        /// <param name="color"></param>
        private void SetChannelColor(Color color)
        {
            // Refresh forces an immediate redraw with the new colour.
            channel_TK.SetColor = color;
            channel_TK.Refresh();
        }
        #endregion

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        private bool GetResult()
        {
            bool ok = false;
            try
            {
                // The result is the contents of retStrs; the returned flag is never set to true.
                retStrs = new string[MAXTKPARAM];
                for (int i = 0; i < TKCmbs.Length; i++)
                {
                    retStrs[i] = GetControlText(TKCmbs[i]);
                }
                for (int i = 0; i < TKTxts.Length; i++)
                {
                    // Text boxes follow the seven drop-downs, e.g. TKTxts[0] (TKTxt_7) goes to
                    // retStrs[7].
                    retStrs[i + TKCmbs.Length] = TKTxts[i].Text;
                }
            }
            catch (Exception)
            {
            }
            return ok;
        }

        /// <summary>
        /// 状态指示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Status_Tick(object sender, EventArgs e)
        {
            // Alternates light blue and light pink on each tick (500 ms interval); any other
            // current colour switches to light blue first.
            if (channel_TK.SetColor == Color.LightBlue)
            {
                channel_TK.SetColor = Color.LightPink;
            }
            else
            {
                channel_TK.SetColor = Color.LightBlue;
            }
            channel_TK.Refresh();
        }
    }
}
