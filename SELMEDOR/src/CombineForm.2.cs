/*
 * Shows one touch-key group's parameter editor and evaluates its measurements against pass/fail
 * rules. The constructor builds index-ordered control arrays and reads label texts and combo
 * choices from the IC's DataRow. It then uses a bit mask to reveal only the enabled parameter rows
 * and fills them from values passed in by the caller. ComputeValue sends the selected settings
 * plus baseline and raw data to the touch-key algorithm, colours each result box and the channel
 * marker, and snapshots every field into retStrs. GetParInfor packs the combo values and TKTxt_12
 * into a six-byte block, which the wave button passes to WaveDataForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SELMEDOR
{
    public partial class CombineForm : System.Windows.Forms.Form
    {
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private WaveForm.Channel channel_TK;
        private TextBox TKTxt_12;
        private TextBox TKTxt_11;
        private TextBox TKTxt_10;
        private TextBox TKTxt_9;
        private TextBox TKTxt_8;
        private TextBox TKTxt_7;
        private ComboBox TKCmb_5;
        private ComboBox TKCmb_4;
        private ComboBox TKCmb_3;
        private ComboBox TKCmb_2;
        private ComboBox TKCmb_1;
        private ComboBox TKCmb_0;
        private Label TKLabel_12;
        private Label TKLabel_5;
        private Label TKLabel_11;
        private Label TKLabel_4;
        private Label TKLabel_10;
        private Label TKLabel_9;
        private Label TKLabel_3;
        private Label TKLabel_8;
        private Label TKLabel_2;
        private Label lab_TK;
        private Label sig_lab_CurrChannel;
        private Label lab_Information;
        private Label TKLabel_7;
        private Label TKLabel_1;
        private Label TKLabel_0;
        private Label sig_lab_ParSet;
        private Label sig_lab_CondInformation;
        private Label sig_lab_Cond;
        private Button sig_btn_WaveData;
        private Timer timer_Status;
        private ComboBox TKCmb_6;
        private Label TKLabel_6;
        private int oErrorCode = -1;
        private string oErrorMsg = "";
        /// <summary>
        /// Text of TKTxt_12, which GetParInfor packs into byte 4 of the parameter block.
        /// </summary>
        private string setICHA = "0";
        public int tkType = 0;
        public bool[] bStatus = null;
        /// <summary>
        /// The constructor replaces this array with the caller's array, so both share the same
        /// elements; index 13 is read as VDD.
        /// </summary>
        public UInt16[] uParSettingSingleChannel = new UInt16[16];
        string IC_Type = "";
        DataRow drIC = null;
        ComboBox[] TKCmbs = null;
        TextBox[] TKTxts = null;
        Label[] TKLabs = null;
        string strTK = "";
        string combinechannels = "";
        /// <summary>
        /// Replaced by a MAXTKPARAM-sized array in the constructor and in GetResult: slots 0 to 6
        /// hold the combo texts and slots 7 to 12 hold the result box texts.
        /// </summary>
        public string[] retStrs = new string[12];
        public int groupno = -1;
        public bool bResult = false;
        public int MAXTKPARAM = 13;
        public bool bSupportExpandParm = false;

        UInt16 VDD = 0;
        public CombineForm(int gn,string cc, DataRow dr,
                                                string tk, object[] objs, bool[] bStatus,
                                                int iTKParameterOption, UInt16[] uParSetting, string IC_type, int type = 0)
        {
            // The controls must exist before the arrays below capture them, and uParSetting needs
            // at least 14 elements or this throws outside any try.
            InitializeComponent();
            tkType = type;
            groupno = gn;
            VDD = uParSetting[13];
            // Array position equals the parameter index: parameters 0 to 6 are combos, and 7 to 12
            // are the text boxes at TKTxts[index - 7].
            TKCmbs = new ComboBox[] { TKCmb_0, TKCmb_1, TKCmb_2, TKCmb_3, TKCmb_4, TKCmb_5, TKCmb_6 };
            TKLabs = new Label[] { TKLabel_0, TKLabel_1, TKLabel_2, TKLabel_3, TKLabel_4, TKLabel_5, TKLabel_6, TKLabel_7, TKLabel_8, TKLabel_9, TKLabel_10, TKLabel_11, TKLabel_12 };
            TKTxts = new TextBox[] { TKTxt_7, TKTxt_8, TKTxt_9, TKTxt_10, TKTxt_11, TKTxt_12 };

            int j = 0;
            for (int i = 0; i < sizeof(int) * 8; i++)
            {
                if (((iTKParameterOption >> i) & 0x01) == 1)
                {
                    j++;  //有效参数个数
                }
            }

            retStrs = new string[MAXTKPARAM];

            strTK = tk;
            drIC = dr;
            // The DataRow must have a SupportExpandParam column whose text parses as a bool; this
            // switches on the nibble packing in GetParInfor.
            this.bSupportExpandParm = Convert.ToBoolean(dr["SupportExpandParam"].ToString());
            lab_TK.Text = strTK;
            lab_TK.Text = "Group" + groupno.ToString();
            channel_TK.Mark = strTK;
            this.combinechannels = cc;
            this.uParSettingSingleChannel = uParSetting;
            IC_Type = IC_type;
            // Needs drIC and the control arrays set first, and runs before the objs values are
            // applied so the combo texts can match the loaded items.
            SetComboxItem();
            MultLanguageInit();
            try
            {
                int iTKCmbs = 0;
                iTKCmbs = TKCmbs.Length;
                // Bit i of iTKParameterOption shows row i. For example, 0x81 sets bits 0 and 7,
                // which shows TKLabel_0 with TKCmb_0 and TKLabel_7 with TKTxt_7 (7 - 7 = 0).
                for (int i = 0; i < TKLabs.Length; i++)
                {
                    if (((iTKParameterOption >> i) & 0x01) == 1)
                    {
                        if (i < iTKCmbs)
                        {
                            TKLabs[i].Visible = true;
                            TKCmbs[i].Visible = true;
                        }
                        else
                        {
                            TKLabs[i].Visible = true;
                            TKTxts[i - iTKCmbs].Visible = true;
                        }
                    }
                }


                this.bStatus = bStatus;
                // objs needs 13 entries and bStatus needs 6. A throw here is swallowed, which
                // leaves the later controls at their defaults.
                if (objs != null)
                {
                    TKCmb_0.Text = objs[0].ToString();
                    TKCmb_1.Text = objs[1].ToString();
                    TKCmb_2.Text = objs[2].ToString();
                    TKCmb_3.Text = objs[3].ToString();
                    TKCmb_4.Text = objs[4].ToString();
                    TKCmb_5.Text = objs[5].ToString();
                    TKCmb_6.Text = objs[6].ToString();
                    TKTxt_7.Text = objs[7].ToString();
                    // A false flag shows the stored value in red, the same colouring that
                    // ComputeValue uses.
                    TKTxt_7.ForeColor = (bStatus[0] ? Color.Black : Color.Red);
                    TKTxt_8.Text = objs[8].ToString();
                    TKTxt_8.ForeColor = (bStatus[1] ? Color.Black : Color.Red);
                    TKTxt_9.Text = objs[9].ToString();
                    TKTxt_9.ForeColor = (bStatus[2] ? Color.Black : Color.Red);
                    TKTxt_10.Text = objs[10].ToString();
                    TKTxt_10.ForeColor = (bStatus[3] ? Color.Black : Color.Red);
                    TKTxt_11.Text = objs[11].ToString();
                    TKTxt_11.ForeColor = (bStatus[4] ? Color.Black : Color.Red);
                    TKTxt_12.Text = objs[12].ToString();
                    TKTxt_12.ForeColor = (bStatus[5] ? Color.Black : Color.Red);
                    setICHA = TKTxt_12.Text;
                }
            }
            catch { }
            // A global wave flag of 1 hides the waveform button for every group.
            if (PublicClass.iWaveFlag == 1) sig_btn_WaveData.Visible = false;
        }
        /// <summary>
        /// For each parameter i, reads the DataRow columns "TKLable"+i, "TKValue"+i and
        /// "TKValue"+i+"_Default". It uses them to set the label text and to fill the matching
        /// combo through OptDBValue.
        /// </summary>
        void SetComboxItem()
        {
            try
            {
                for (int i = 0; i < TKLabs.Length; i++)
                {
                    string strLabName = "TKLable" + i;
                    string strValueName = "TKValue" + i;
                    string strValueDefult = strValueName + "_Default";

                    string strLab = drIC[strLabName].ToString();
                    for (int j = 0; j < TKLabs.Length; j++)
                    {
                        // The name-suffix match finds the same label as TKLabs[i], because that
                        // array is built in index order.
                        if (TKLabs[j].Name.Replace("TKLabel_", "") == i.ToString())
                        {
                            TKLabs[i].Text = strLab;
                            break;
                        }
                    }

                    // For i of 7 and above no combo has the suffix i, so cmb stays null when it
                    // reaches OptDBValue.
                    System.Windows.Forms.ComboBox cmb = null;
                    for (int j = 0; j < TKCmbs.Length; j++)
                    {
                        if (TKCmbs[j].Name.Replace("TKCmb_", "") == i.ToString())
                        {
                            cmb = TKCmbs[j];
                            break;
                        }
                    }

                    string strComboValue = drIC[strValueName].ToString();
                    string strDefValue = drIC[strValueDefult].ToString();
                    PublicClass.OptDBValue(cmb, strComboValue, strDefValue);

                }
            }
            catch (Exception)
            {
            }
        }
        private void MultLanguageInit()
        {
            // Texts are looked up by key, mostly the control's own Name, so renaming a control
            // changes which string it receives.
            this.Text = PublicClass.GetLanguageInfor("sig_formname");
            sig_lab_ParSet.Text = PublicClass.GetLanguageInfor(sig_lab_ParSet.Name);
            sig_lab_CurrChannel.Text = PublicClass.GetLanguageInfor(sig_lab_CurrChannel.Name);

            sig_lab_Cond.Text = PublicClass.GetLanguageInfor(sig_lab_Cond.Name);
            sig_lab_CondInformation.Text = "";
            sig_btn_WaveData.Text = PublicClass.GetLanguageInfor("aj_btn_waveform");
        }
        #region 公共接口，与原SOC保持一致
        /// <summary>
        /// Returns whatever Len6ToLen6 returns. A parse failure before that call leaves the result
        /// false, and a throw at any point leaves Lstbts6 empty.
        /// </summary>
        public bool GetParInfor(out List<byte[]> Lstbts6, out string oErrorMsg)
        {
            bool result = false;
            Lstbts6 = new List<byte[]>();
            oErrorMsg = "";
            byte[] bTmp = null;
            try
            {
                byte[] bts = new byte[6];
                // Loops over indices 0 to 5 (Length 7 minus 1), so combo 6 is only used by the
                // expanded packing below.
                for (int i = 0; i < TKCmbs.Length - 1; i++) //从0开始
                {
                    bts[i] = (byte)Convert.ToByte(TKCmbs[i].Text.ToString());
                }

                this.setICHA = TKTxt_12.Text;
                // Overwrites the combo 4 value. With combos 0 to 5 set to 1,2,3,4,5,6 and TKTxt_12
                // set to 9, bts becomes {1,2,3,4,9,6}; text that is not numeric or is above 255
                // makes Convert.ToByte throw.
                bts[4] = (byte)Convert.ToByte( setICHA); //从0开始

                result = PublicClass.Len6ToLen6(bts, out bTmp, out oErrorMsg);

                // Packs combo 5 into the low nibble and combo 6 into the high nibble of byte 5.
                // For example, b5 = 3 and b6 = 2 give 0x23, and bits above 4 in either value are
                // masked off.
                if (bSupportExpandParm)
                {
                    byte b5 = Convert.ToByte(TKCmbs[5].Text.ToString()); //从0开始
                    byte b6 = Convert.ToByte(TKCmbs[6].Text.ToString()); //从0开始
                    bTmp[5] = (byte)(b5 & 0x0F);
                    bTmp[5] |= (byte)((b6 << 4) & 0xF0);
                }
                Lstbts6.Add(bTmp);
            }
            catch { }
            return result;
        }
        #endregion
        private void sig_btn_WaveData_Click(object sender, EventArgs e)
        {
            List<byte[]> lstbts6 = null;
            this.setICHA = TKTxt_12.Text;
            // The error text goes into the field oErrorMsg so the message box below can show it.
            bool ret = GetParInfor(out lstbts6, out oErrorMsg);
            if (ret)
            {
                // The channel number comes from the TK mark text; for example "TK3" becomes 3. A
                // mark without a trailing number makes Convert.ToInt32 throw here.
                WaveDataForm f = new WaveDataForm(groupno, true, new int[] { Convert.ToInt32(strTK.Replace("TK","")) }, lstbts6, VDD, combinechannels);
                f.ShowDialog();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(oErrorMsg);
            }
        }

        /// <summary>
        /// Returns true only when all six algorithm flags pass. bResult mirrors the return value
        /// through the finally block, including the false that follows an exception.
        /// </summary>
        public bool ComputeValue(UInt16[] BaseLine, UInt16[] RawData, Byte iChar)
        {
            bool result = true;
            try
            {
                // iChar is written to TKTxt_12 first so that TKCFGvalue6 below is taken from it.
                TKTxt_12.Text = iChar.ToString();
                string status;
                status = PublicClass.GetLanguageInfor("sig_step4");
                ShowInformation(status);

                // A fresh array replaces the one passed to the constructor, so the caller's array
                // keeps the old flags.
                bStatus = new bool[6];
                Touch_Key_Algorithm.TKAlgorithmClass.TKReslult oTKResult = new Touch_Key_Algorithm.TKAlgorithmClass.TKReslult();
                oTKResult = new Touch_Key_Algorithm.TKAlgorithmClass.TKReslult();
                Touch_Key_Algorithm.TKAlgorithmClass.TKCFG TKInfor = new Touch_Key_Algorithm.TKAlgorithmClass.TKCFG();
                TKInfor.TKCFGvalue1 = Convert.ToByte(TKCmb_0.Text);
                TKInfor.TKCFGvalue2 = Convert.ToByte(TKCmb_1.Text);
                TKInfor.TKCFGvalue3 = Convert.ToByte(TKCmb_2.Text);
                TKInfor.TKCFGvalue4 = Convert.ToByte(TKCmb_3.Text);
                TKInfor.TKCFGvalue5 = Convert.ToByte(TKCmb_4.Text);
                TKInfor.TKCFGvalue6 = Convert.ToByte(TKTxt_12.Text);
                // Localised captions are handed to the algorithm inside oTKResult before the call.
                oTKResult.condinformation = PublicClass.GetLanguageInfor("sig_lab_condinformation");
                oTKResult.CPCapability = PublicClass.GetLanguageInfor("CPCapability");
                oTKResult.SNR = PublicClass.GetLanguageInfor("SNR");
                oTKResult.DiffValue = PublicClass.GetLanguageInfor("DiffValue");
                oTKResult.DataAjustValue = PublicClass.GetLanguageInfor("DataAjustValue");

                Touch_Key_Algorithm.TKAlgorithmClass.SOCAPI_SingleChannelDebug(JaldaNo.bARMSerieIC, PublicClass.iLG, IC_Type,
         uParSettingSingleChannel, ref TKInfor, BaseLine, RawData, ref oTKResult,tkType);
                bStatus[0] = oTKResult.TKreslult1;
                bStatus[1] = oTKResult.TKreslult2;
                bStatus[2] = oTKResult.TKreslult3;
                bStatus[3] = oTKResult.TKreslult4;
                bStatus[4] = oTKResult.TKreslult5;
                bStatus[5] = oTKResult.TKreslult6;
                TKTxt_7.Text = oTKResult.TKreslultvalue1.ToString();

                // Each failing flag turns its box red and clears result; all six checks run, so
                // every box gets coloured.
                if (oTKResult.TKreslult1) TKTxt_7.ForeColor = Color.Black;
                else { TKTxt_7.ForeColor = Color.Red; result = false; }
                TKTxt_8.Text = oTKResult.TKreslultvalue2.ToString();

                if (oTKResult.TKreslult2) TKTxt_8.ForeColor = Color.Black;
                else { TKTxt_8.ForeColor = Color.Red; result = false; }
                TKTxt_9.Text = oTKResult.TKreslultvalue3.ToString();

                if (oTKResult.TKreslult3) TKTxt_9.ForeColor = Color.Black;
                else { TKTxt_9.ForeColor = Color.Red; result = false; }
                TKTxt_10.Text = oTKResult.TKreslultvalue4.ToString();

                if (oTKResult.TKreslult4) TKTxt_10.ForeColor = Color.Black;
                else { TKTxt_10.ForeColor = Color.Red; result = false; }
                TKTxt_11.Text = oTKResult.TKreslultvalue5.ToString();

                if (oTKResult.TKreslult5) TKTxt_11.ForeColor = Color.Black;
                else { TKTxt_11.ForeColor = Color.Red; result = false; }
                // TKTxt_12 now holds the algorithm's sixth value, and later GetParInfor calls pack
                // this value rather than iChar.
                TKTxt_12.Text = oTKResult.TKreslultvalue6.ToString();

                if (oTKResult.TKreslult6) TKTxt_12.ForeColor = Color.Black;
                else { TKTxt_12.ForeColor = Color.Red; result = false; }
                sig_lab_CondInformation.Text = oTKResult.TKDefiningCondition;
                // Stopping the blink timer before colouring keeps the next tick from overwriting
                // the green or red verdict.
                timer_Status.Enabled = false;
                if (result) SetChannelColor(Color.Green);
                else SetChannelColor(Color.Red);

                // Its return value is ignored; the call refreshes retStrs from the controls as
                // they now stand.
                GetResult();
                ShowInformation(PublicClass.GetLanguageInfor("sig_step5"));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                result = false;
            }
            finally
            {
                bResult = result;
            }
            return result;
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
        /// retStrs needs TKCmbs to hold at least 7 controls and TKTxts at least 6; with the arrays
        /// built in the constructor, all 13 slots are filled.
        /// </summary>
        private bool GetResult()
        {
            bool result = false;
            try
            {
                retStrs = new string[MAXTKPARAM];
                for (int i = 0; i < 7; i++)
                {
                    retStrs[i] = TKCmbs[i].Text;
                }
                for (int i = 0; i < 6; i++)
                {
                    retStrs[i + 7] = TKTxts[i].Text;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Fires every 500 ms and alternates the marker between light blue and light pink. A marker
        /// in any other colour, such as green, becomes light blue on the first tick.
        /// </summary>
        private void timer_Status_Tick(object sender, EventArgs e)
        {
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
